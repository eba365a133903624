/*
 * Lets managed code call a Java object of class com/handheld/UHF/CommendManager through the
 * ICommendManager interface, and lets Java call a managed implementation through the same methods.
 * Each managed method looks up its Java method ID on first use and caches it. It packs the
 * arguments into a stack-allocated JValue array, calls through JNIEnv, and converts the result
 * back to a managed value. Byte-array arguments are copied into fresh Java arrays before the call
 * and copied back afterwards, so changes made on the Java side reach the caller's array. The
 * static n_ functions and Get…Handler methods run in the other direction: each turns a Java call
 * into a call on the managed object found for the Java this pointer. The constructor must run
 * first, because every method lookup uses the class reference it pins.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Handheld.UHF
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.handheld.UHF']/class[@name='CommendManager']"
	[global::Android.Runtime.Register ("com/handheld/UHF/CommendManager", DoNotGenerateAcw=true)]
	internal class ICommendManagerInvoker : global::Java.Lang.Object, global::Com.Handheld.UHF.ICommendManager {

		/// <summary>
		/// Peer-member table keyed by the JNI class name; it supplies the declared class handle
		/// behind java_class_ref and the managed type behind ThresholdType.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/handheld/UHF/CommendManager", typeof (ICommendManagerInvoker));

		/// <summary>
		/// Global reference to the runtime class of the wrapped instance, which may be a subclass
		/// of CommendManager; it is set in the constructor and released in Dispose, and every
		/// GetMethodID call resolves against it.
		/// </summary>
		IntPtr class_ref;
		/// <summary>
		/// The declared CommendManager class, used only by the instance check in Validate.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the instance's own runtime class rather than the declared class, matching the
		/// class used for method ID lookups.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed object for a JNI handle; transfer states whether the caller's
		/// reference is handed over or left alone.
		/// </summary>
		public static new global::Com.Handheld.UHF.ICommendManager? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Handheld.UHF.ICommendManager?> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle, so a handle of the wrong Java type
		/// throws InvalidCastException and no wrapper is built; the message names the actual class
		/// and com.handheld.UHF.CommendManager.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.handheld.UHF.CommendManager"));
			return handle;
		}

		/// <summary>
		/// Frees the class reference at most once: zeroing it makes a second Dispose skip the
		/// delete, and base disposal then releases the instance handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate is applied to the handle before the base constructor stores it, so Handle is
		/// already set when the class lookup below runs.
		/// </summary>
		public ICommendManagerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference that is only valid in the current native
			// frame, so it is promoted to a global reference that outlives the call, and the local
			// one is freed straight away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The callback delegate is static and built once for all instances, while the method ID
		/// field is per instance because it is resolved against that instance's class_ref.
		/// </summary>
		static Delegate cb_checkSum_arrayB;
		IntPtr id_checkSum_arrayB;

		/// <summary>
		/// Entry point for a Java caller. It finds the managed object without taking ownership of
		/// the handle, copies the Java array into a managed array, runs the managed method, then
		/// writes any changes back into the Java array.
		/// </summary>
		static sbyte n_CheckSum_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Handheld.UHF.ICommendManager __this = global::Java.Lang.Object.GetObject<global::Com.Handheld.UHF.ICommendManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = __this.CheckSum (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		// byte checkSum(byte[] p0)
		public unsafe sbyte CheckSum (byte[] p0)
		{
			// The lookup runs once per instance. "([B)B" means a byte array in and a Java byte
			// out; Java bytes are signed, so the result is an sbyte, and 0xF0 arrives as -16.
			if (id_checkSum_arrayB == IntPtr.Zero)
				id_checkSum_arrayB = JNIEnv.GetMethodID (class_ref, "checkSum", "([B)B");
			// Copies the managed array into a new Java array; the copy is what the Java method
			// sees and may change.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			sbyte __ret = JNIEnv.CallByteMethod (Handle, id_checkSum_arrayB, __args);
			// Java-side edits are copied back into p0, and the local reference is then freed so
			// that repeated calls, for example in a polling loop, do not fill the local reference
			// table.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		/// <summary>
		/// Builds the JNI-callable delegate on first request and reuses it afterwards; the cast
		/// picks the marshalling shape, here object in and byte out.
		/// </summary>
		static Delegate? GetCheckSum_arrayBHandler ()
		{
			if (cb_checkSum_arrayB == null)
				cb_checkSum_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_B) n_CheckSum_arrayB);
			return cb_checkSum_arrayB;
		}

		static Delegate cb_close;
		IntPtr id_close;

		/// <summary>
		/// Forwards a Java call of close to the managed object; there is nothing to marshal.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Handheld.UHF.ICommendManager __this = global::Java.Lang.Object.GetObject<global::Com.Handheld.UHF.ICommendManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}

		// void close()
		public unsafe void Close ()
		{
			// "()V" means no arguments and no return value; the Java close runs on the wrapped
			// instance.
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			JNIEnv.CallVoidMethod (Handle, id_close);
		}

		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		static Delegate cb_getFirmware;
		IntPtr id_getFirmware;

		static IntPtr n_GetFirmware (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Handheld.UHF.ICommendManager __this = global::Java.Lang.Object.GetObject<global::Com.Handheld.UHF.ICommendManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed result is turned into a new Java array, and its local reference is
			// returned to the Java caller.
			return JNIEnv.NewArray (__this.GetFirmware ());
		}

		// byte[] getFirmware()
		public unsafe byte[] GetFirmware ()
		{
			if (id_getFirmware == IntPtr.Zero)
				id_getFirmware = JNIEnv.GetMethodID (class_ref, "getFirmware", "()[B");
			// The returned local reference is handed to GetArray with TransferLocalRef, so it is
			// released once the bytes are copied into a new managed byte[].
			return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getFirmware), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate GetGetFirmwareHandler ()
		{
			if (cb_getFirmware == null)
				cb_getFirmware = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFirmware);
			return cb_getFirmware;
		}

		static Delegate cb_inventoryRealTime;
		IntPtr id_inventoryRealTime;

		static IntPtr n_InventoryRealTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Handheld.UHF.ICommendManager __this = global::Java.Lang.Object.GetObject<global::Com.Handheld.UHF.ICommendManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed list is converted to a new local Java list reference for the Java caller
			// to receive.
			return global::Android.Runtime.JavaList<byte[]>.ToLocalJniHandle (__this.InventoryRealTime ());
		}

		// java.util.List inventoryRealTime()
		public unsafe global::System.Collections.Generic.IList<byte[]>? InventoryRealTime ()
		{
			if (id_inventoryRealTime == IntPtr.Zero)
				id_inventoryRealTime = JNIEnv.GetMethodID (class_ref, "inventoryRealTime", "()Ljava/util/List;");
			// The returned java.util.List reference is taken over and wrapped as IList of byte
			// arrays; the nullable return type covers a null list from Java.
			return global::Android.Runtime.JavaList<byte[]>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_inventoryRealTime), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetInventoryRealTimeHandler ()
		{
			if (cb_inventoryRealTime == null)
				cb_inventoryRealTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_InventoryRealTime);
			return cb_inventoryRealTime;
		}

		static Delegate cb_lock6C_arrayBII;
		IntPtr id_lock6C_arrayBII;

		/// <summary>
		/// Like the checkSum callback, but with two plain ints passed through as they are after the
		/// array is copied in.
		/// </summary>
		static bool n_Lock6C_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Handheld.UHF.ICommendManager __this = global::Java.Lang.Object.GetObject<global::Com.Handheld.UHF.ICommendManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = __this.Lock6C (p0, p1, p2);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		// boolean lock6C(byte[] p0, int p1, int p2)
		public unsafe bool Lock6C (byte[] p0, int p1, int p2)
		{
			if (id_lock6C_arrayBII == IntPtr.Zero)
				id_lock6C_arrayBII = JNIEnv.GetMethodID (class_ref, "lock6C", "([BII)Z");
			// The array is copied in first and then placed as argument 0; p1 and p2 follow in the
			// order of the signature "([BII)Z".
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			// The Java boolean result is returned unchanged after any edits to the array are
			// copied back into p0.
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_lock6C_arrayBII, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static Delegate GetLock6C_arrayBIIHandler ()
		{
			if (cb_lock6C_arrayBII == null)
				cb_lock6C_arrayBII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_Z) n_Lock6C_arrayBII);
			return cb_lock6C_arrayBII;
		}

		static Delegate cb_readFrom6C_IIIarrayB;
		IntPtr id_readFrom6C_IIIarrayB;

		/// <summary>
		/// The managed result is converted to a Java array before p3 is copied back, so the
		/// returned array and the in/out argument stay separate objects.
		/// </summary>
		static IntPtr n_ReadFrom6C_IIIarrayB (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3)
		{
			global::Com.Handheld.UHF.ICommendManager __this = global::Java.Lang.Object.GetObject<global::Com.Handheld.UHF.ICommendManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p3 = (byte[]?) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.NewArray (__this.ReadFrom6C (p0, p1, p2, p3));
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			return __ret;
		}

		// byte[] readFrom6C(int p0, int p1, int p2, byte[] p3)
		public unsafe byte[] ReadFrom6C (int p0, int p1, int p2, byte[] p3)
		{
			if (id_readFrom6C_IIIarrayB == IntPtr.Zero)
				id_readFrom6C_IIIarrayB = JNIEnv.GetMethodID (class_ref, "readFrom6C", "(III[B)[B");
			// Only p3 is an array; the three ints fill slots 0–2 ahead of it, matching
			// "(III[B)[B".
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			// The result is a separate array from p3; its local reference is taken over and copied
			// into a new managed array.
			byte[] __ret = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_readFrom6C_IIIarrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// Any changes the Java method made to its copy of p3 are copied back into the caller's
			// array.
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
			return __ret;
		}

		static Delegate GetReadFrom6C_IIIarrayBHandler ()
		{
			if (cb_readFrom6C_IIIarrayB == null)
				cb_readFrom6C_IIIarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIIL_L) n_ReadFrom6C_IIIarrayB);
			return cb_readFrom6C_IIIarrayB;
		}

		static Delegate cb_selectEPC_arrayB;
		IntPtr id_selectEPC_arrayB;

		static void n_SelectEPC_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Handheld.UHF.ICommendManager __this = global::Java.Lang.Object.GetObject<global::Com.Handheld.UHF.ICommendManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// There is no return value, so after the call the only effect to carry back is any
			// change to the array.
			__this.SelectEPC (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		// void selectEPC(byte[] p0)
		public unsafe void SelectEPC (byte[] p0)
		{
			// "([B)V" means one byte array in and nothing returned; the array is still copied back
			// in case the Java side changed it.
			if (id_selectEPC_arrayB == IntPtr.Zero)
				id_selectEPC_arrayB = JNIEnv.GetMethodID (class_ref, "selectEPC", "([B)V");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_selectEPC_arrayB, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetSelectEPC_arrayBHandler ()
		{
			if (cb_selectEPC_arrayB == null)
				cb_selectEPC_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SelectEPC_arrayB);
			return cb_selectEPC_arrayB;
		}

		static Delegate cb_setBaudrate;
		IntPtr id_setBaudrate;

		static bool n_SetBaudrate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Handheld.UHF.ICommendManager __this = global::Java.Lang.Object.GetObject<global::Com.Handheld.UHF.ICommendManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetBaudrate ();
		}

		// boolean setBaudrate()
		public unsafe bool SetBaudrate ()
		{
			if (id_setBaudrate == IntPtr.Zero)
				id_setBaudrate = JNIEnv.GetMethodID (class_ref, "setBaudrate", "()Z");
			// Takes no arguments, so no JValue array is built and the Java boolean is returned as
			// it is.
			return JNIEnv.CallBooleanMethod (Handle, id_setBaudrate);
		}

		static Delegate GetSetBaudrateHandler ()
		{
			if (cb_setBaudrate == null)
				cb_setBaudrate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_SetBaudrate);
			return cb_setBaudrate;
		}

		static Delegate cb_setFrequency_III;
		IntPtr id_setFrequency_III;

		static int n_SetFrequency_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::Com.Handheld.UHF.ICommendManager __this = global::Java.Lang.Object.GetObject<global::Com.Handheld.UHF.ICommendManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetFrequency (p0, p1, p2);
		}

		// int setFrequency(int p0, int p1, int p2)
		public unsafe int SetFrequency (int p0, int p1, int p2)
		{
			// "(III)I" means three ints in and an int out; the int comes back with no conversion.
			if (id_setFrequency_III == IntPtr.Zero)
				id_setFrequency_III = JNIEnv.GetMethodID (class_ref, "setFrequency", "(III)I");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			return JNIEnv.CallIntMethod (Handle, id_setFrequency_III, __args);
		}

		static Delegate GetSetFrequency_IIIHandler ()
		{
			if (cb_setFrequency_III == null)
				cb_setFrequency_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_I) n_SetFrequency_III);
			return cb_setFrequency_III;
		}

		static Delegate cb_setOutputPower_I;
		IntPtr id_setOutputPower_I;

		static bool n_SetOutputPower_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Handheld.UHF.ICommendManager __this = global::Java.Lang.Object.GetObject<global::Com.Handheld.UHF.ICommendManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetOutputPower (p0);
		}

		// boolean setOutputPower(int p0)
		public unsafe bool SetOutputPower (int p0)
		{
			// One int goes in and a boolean comes back; p0 is passed through without any range
			// check on this side.
			if (id_setOutputPower_I == IntPtr.Zero)
				id_setOutputPower_I = JNIEnv.GetMethodID (class_ref, "setOutputPower", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod (Handle, id_setOutputPower_I, __args);
		}

		static Delegate GetSetOutputPower_IHandler ()
		{
			if (cb_setOutputPower_I == null)
				cb_setOutputPower_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_SetOutputPower_I);
			return cb_setOutputPower_I;
		}

		static Delegate cb_setSensitivity_I;
		IntPtr id_setSensitivity_I;

		static void n_SetSensitivity_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Handheld.UHF.ICommendManager __this = global::Java.Lang.Object.GetObject<global::Com.Handheld.UHF.ICommendManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetSensitivity (p0);
		}

		// void setSensitivity(int p0)
		public unsafe void SetSensitivity (int p0)
		{
			// Passes p0 to the Java method and returns nothing, so any failure can only show up as
			// a Java exception raised through JNIEnv.
			if (id_setSensitivity_I == IntPtr.Zero)
				id_setSensitivity_I = JNIEnv.GetMethodID (class_ref, "setSensitivity", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setSensitivity_I, __args);
		}

		static Delegate GetSetSensitivity_IHandler ()
		{
			if (cb_setSensitivity_I == null)
				cb_setSensitivity_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetSensitivity_I);
			return cb_setSensitivity_I;
		}

		static Delegate cb_writeTo6C_arrayBIIIarrayB;
		IntPtr id_writeTo6C_arrayBIIIarrayB;

		/// <summary>
		/// Both arrays are copied from Java before the managed call and written back afterwards,
		/// each one only if it is non-null.
		/// </summary>
		static bool n_WriteTo6C_arrayBIIIarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, IntPtr native_p4)
		{
			global::Com.Handheld.UHF.ICommendManager __this = global::Java.Lang.Object.GetObject<global::Com.Handheld.UHF.ICommendManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p4 = (byte[]?) JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = __this.WriteTo6C (p0, p1, p2, p3, p4);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			if (p4 != null)
				JNIEnv.CopyArray (p4, native_p4);
			return __ret;
		}

		// boolean writeTo6C(byte[] p0, int p1, int p2, int p3, byte[] p4)
		public unsafe bool WriteTo6C (byte[] p0, int p1, int p2, int p3, byte[] p4)
		{
			if (id_writeTo6C_arrayBIIIarrayB == IntPtr.Zero)
				id_writeTo6C_arrayBIIIarrayB = JNIEnv.GetMethodID (class_ref, "writeTo6C", "([BIII[B)Z");
			// Both arrays are converted before the call; p0 fills slot 0 and p4 fills slot 4,
			// around the three ints, matching "([BIII[B)Z".
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p4 = JNIEnv.NewArray (p4);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (native_p4);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_writeTo6C_arrayBIIIarrayB, __args);
			// Each array is copied back and freed on its own, so a null p0 does not stop p4 from
			// being handled, and the other way round.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			if (p4 != null) {
				JNIEnv.CopyArray (native_p4, p4);
				JNIEnv.DeleteLocalRef (native_p4);
			}
			return __ret;
		}

		static Delegate GetWriteTo6C_arrayBIIIarrayBHandler ()
		{
			if (cb_writeTo6C_arrayBIIIarrayB == null)
				cb_writeTo6C_arrayBIIIarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIIL_Z) n_WriteTo6C_arrayBIIIarrayB);
			return cb_writeTo6C_arrayBIIIarrayB;
		}

	}
}
