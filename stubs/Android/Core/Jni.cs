// Stand-in for the Android platform: the JNI surface that bound Java classes compile against;
// compile-level only, nothing here reaches a Java VM. What would call into Java throws
// NotSupportedException; only a null handle or a null value is answered without one.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] readonly int i;
        [FieldOffset(0)] readonly IntPtr l;
        /// <summary>
        /// Only int and IntPtr constructors exist here; Mono.Android's JValue also takes bool,
        /// long, double, the other primitives and Java objects.
        /// </summary>
        public JValue(int value) { l = IntPtr.Zero; i = value; }
        public JValue(IntPtr value) { i = 0; l = value; }
    }

    public static class JNINativeWrapper
    {
        // The real one wraps the callback so Java exceptions cross over; with no Java caller the
        // delegate is handed back as it is.
        public static Delegate CreateDelegate(Delegate dlg) { return dlg; }
    }

    public static unsafe class JNIEnv
    {
        static Exception NoVm() { return new NotSupportedException("no Java VM"); }

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) { throw NoVm(); }
        public static string GetClassNameFromInstance(IntPtr jobject) { throw NoVm(); }
        public static IntPtr GetObjectClass(IntPtr jobject) { throw NoVm(); }
        public static IntPtr NewGlobalRef(IntPtr jobject) { throw NoVm(); }
        public static void DeleteGlobalRef(IntPtr jobject) { throw NoVm(); }
        public static void DeleteLocalRef(IntPtr jobject) { throw NoVm(); }
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) { throw NoVm(); }

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) { throw NoVm(); }
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { throw NoVm(); }
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) { throw NoVm(); }
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { throw NoVm(); }
        public static sbyte CallByteMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { throw NoVm(); }
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { throw NoVm(); }
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) { throw NoVm(); }
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { throw NoVm(); }

        public static IntPtr NewArray(byte[] array) { if (array == null) return IntPtr.Zero; throw NoVm(); }
        public static void CopyArray(IntPtr src, byte[] dest) { throw NoVm(); }
        public static void CopyArray(byte[] src, IntPtr dest) { throw NoVm(); }
        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) { if (array_ptr == IntPtr.Zero) return null; throw NoVm(); }
    }

    public class JavaList<T> : JavaList
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) { if (handle == IntPtr.Zero) return null; throw new NotSupportedException("no Java VM"); }
        public static IntPtr ToLocalJniHandle(IList<T> items) { if (items == null) return IntPtr.Zero; throw new NotSupportedException("no Java VM"); }
    }
}

namespace Java.Interop
{
    public interface IJavaPeerable : IDisposable
    {
        JniPeerMembers JniPeerMembers { get; }
    }

    public struct JniObjectReference
    {
        public IntPtr Handle { get; }
    }

    public sealed class JniType
    {
        /// <summary>
        /// Private and empty in this stub, so no JniType can be made; Java.Interop's public
        /// constructor looks up a Java class by its name.
        /// </summary>
        JniType() { }
        public JniObjectReference PeerReference { get { throw new NotSupportedException("no Java VM"); } }
    }

    // The table of a bound type: its JNI class name and managed type. The Java class itself
    // (JniPeerType) would be looked up in the VM.
    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
        }
        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType { get { throw new NotSupportedException("no Java VM"); } }
    }
}

namespace Java.Lang
{
    public partial class Object
    {
        static readonly Java.Interop.JniPeerMembers _members = new Java.Interop.JniPeerMembers("java/lang/Object", typeof(Object));

        public virtual Java.Interop.JniPeerMembers JniPeerMembers { get { return _members; } }
        /// <summary>
        /// Reading this always throws in this stub, through JniPeerType, where Mono.Android returns
        /// the handle of the Java class.
        /// </summary>
        protected virtual IntPtr ThresholdClass { get { return JniPeerMembers.JniPeerType.PeerReference.Handle; } }
        protected virtual Type ThresholdType { get { return JniPeerMembers.ManagedPeerType; } }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            if (handle == IntPtr.Zero) return null;
            throw new NotSupportedException("no Java VM");
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }
    }
}
