/*
 * The managed face of the Java class com/handheld/UHF/CommendManager, in the form the binding
 * generator gives it. Each method names its Java method and JNI signature, and its connector: the
 * Get…Handler method of ICommendManagerInvoker (in this assembly, UHF) that builds the delegate a
 * Java caller reaches. The members are the invoker's public methods.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Handheld.UHF
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.handheld.UHF']/class[@name='CommendManager']"
	[Register ("com/handheld/UHF/CommendManager", "", "Com.Handheld.UHF.ICommendManagerInvoker")]
	public partial interface ICommendManager : IJavaObject, IJavaPeerable {
		// byte checkSum(byte[] p0)
		[Register ("checkSum", "([B)B", "GetCheckSum_arrayBHandler:Com.Handheld.UHF.ICommendManagerInvoker, UHF")]
		sbyte CheckSum (byte[] p0);

		// void close()
		[Register ("close", "()V", "GetCloseHandler:Com.Handheld.UHF.ICommendManagerInvoker, UHF")]
		void Close ();

		// byte[] getFirmware()
		[Register ("getFirmware", "()[B", "GetGetFirmwareHandler:Com.Handheld.UHF.ICommendManagerInvoker, UHF")]
		byte[] GetFirmware ();

		// java.util.List inventoryRealTime()
		[Register ("inventoryRealTime", "()Ljava/util/List;", "GetInventoryRealTimeHandler:Com.Handheld.UHF.ICommendManagerInvoker, UHF")]
		global::System.Collections.Generic.IList<byte[]>? InventoryRealTime ();

		// boolean lock6C(byte[] p0, int p1, int p2)
		[Register ("lock6C", "([BII)Z", "GetLock6C_arrayBIIHandler:Com.Handheld.UHF.ICommendManagerInvoker, UHF")]
		bool Lock6C (byte[] p0, int p1, int p2);

		// byte[] readFrom6C(int p0, int p1, int p2, byte[] p3)
		[Register ("readFrom6C", "(III[B)[B", "GetReadFrom6C_IIIarrayBHandler:Com.Handheld.UHF.ICommendManagerInvoker, UHF")]
		byte[] ReadFrom6C (int p0, int p1, int p2, byte[] p3);

		// void selectEPC(byte[] p0)
		[Register ("selectEPC", "([B)V", "GetSelectEPC_arrayBHandler:Com.Handheld.UHF.ICommendManagerInvoker, UHF")]
		void SelectEPC (byte[] p0);

		// boolean setBaudrate()
		[Register ("setBaudrate", "()Z", "GetSetBaudrateHandler:Com.Handheld.UHF.ICommendManagerInvoker, UHF")]
		bool SetBaudrate ();

		// int setFrequency(int p0, int p1, int p2)
		[Register ("setFrequency", "(III)I", "GetSetFrequency_IIIHandler:Com.Handheld.UHF.ICommendManagerInvoker, UHF")]
		int SetFrequency (int p0, int p1, int p2);

		// boolean setOutputPower(int p0)
		[Register ("setOutputPower", "(I)Z", "GetSetOutputPower_IHandler:Com.Handheld.UHF.ICommendManagerInvoker, UHF")]
		bool SetOutputPower (int p0);

		// void setSensitivity(int p0)
		[Register ("setSensitivity", "(I)V", "GetSetSensitivity_IHandler:Com.Handheld.UHF.ICommendManagerInvoker, UHF")]
		void SetSensitivity (int p0);

		// boolean writeTo6C(byte[] p0, int p1, int p2, int p3, byte[] p4)
		[Register ("writeTo6C", "([BIII[B)Z", "GetWriteTo6C_arrayBIIIarrayBHandler:Com.Handheld.UHF.ICommendManagerInvoker, UHF")]
		bool WriteTo6C (byte[] p0, int p1, int p2, int p3, byte[] p4);

	}
}
