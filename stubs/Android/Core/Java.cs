// Stand-in for the Android platform: the Java base types that bound classes derive from.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public partial class Object : IDisposable
    {
        public Object() { }
        public Object(IntPtr handle, JniHandleOwnership transfer) { Handle = handle; }
        public IntPtr Handle { get; protected set; }
        public void Dispose() { Dispose(true); }
        protected virtual void Dispose(bool disposing) { }
        public static implicit operator Object(string s) { return new String(s); }
        public static implicit operator Object(bool b) { return new Boolean(b); }
        public static implicit operator Object(int i) { return new Integer(i); }
        public static explicit operator string(Object o) { return o?.ToString(); }
        public T JavaCast<T>() where T : class { return this as T; }
        public Class Class { get { return new Class(GetType()); } }
    }

    public class String : Object
    {
        readonly string value;
        public String(string value) { this.value = value; }
        public override string ToString() { return value; }
    }

    public class Boolean : Object
    {
        public Boolean(bool value) { BooleanValue = value; }
        public bool BooleanValue { get; }
        public static readonly Boolean True = new Boolean(true);
        public static readonly Boolean False = new Boolean(false);
        public static Class Type { get { return new Class(typeof(bool)); } }
        public override string ToString() { return BooleanValue ? "true" : "false"; }
    }

    public class Integer : Object, IConvertible
    {
        public Integer(int value) { IntValue = value; }
        public int IntValue { get; }
        public override string ToString() { return IntValue.ToString(); }
        // As Java.Lang.Number in Xamarin.Android: Convert.ToInt32(view.Tag) and the like read it.
        IConvertible V { get { return IntValue; } }
        public TypeCode GetTypeCode() { return TypeCode.Int32; }
        public bool ToBoolean(IFormatProvider p) { return V.ToBoolean(p); } public byte ToByte(IFormatProvider p) { return V.ToByte(p); }
        public char ToChar(IFormatProvider p) { return V.ToChar(p); } public DateTime ToDateTime(IFormatProvider p) { return V.ToDateTime(p); }
        public decimal ToDecimal(IFormatProvider p) { return V.ToDecimal(p); } public double ToDouble(IFormatProvider p) { return V.ToDouble(p); }
        public short ToInt16(IFormatProvider p) { return V.ToInt16(p); } public int ToInt32(IFormatProvider p) { return IntValue; }
        public long ToInt64(IFormatProvider p) { return IntValue; } public sbyte ToSByte(IFormatProvider p) { return V.ToSByte(p); }
        public float ToSingle(IFormatProvider p) { return IntValue; } public string ToString(IFormatProvider p) { return V.ToString(p); }
        public object ToType(Type t, IFormatProvider p) { return V.ToType(t, p); } public ushort ToUInt16(IFormatProvider p) { return V.ToUInt16(p); }
        public uint ToUInt32(IFormatProvider p) { return V.ToUInt32(p); } public ulong ToUInt64(IFormatProvider p) { return V.ToUInt64(p); }
    }

    public class Exception : System.Exception
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }

    public interface IRunnable { void Run(); }

    public class Runnable : Object, IRunnable
    {
        readonly Action action;
        public Runnable(Action action) { this.action = action; }
        public void Run() { action(); }
    }

    public class Class : Object
    {
        public Class(Type type) { Type = type; }
        public Type Type { get; }
        public static Class FromType(Type type) { return new Class(type); }
        public string Name { get { return Type.FullName; } }
        public string SimpleName { get { return Type.Name; } }
        public Java.Lang.Reflect.Field GetDeclaredField(string name) { return new Java.Lang.Reflect.Field(); }
        public Java.Lang.Reflect.Method GetDeclaredMethod(string name, params Class[] parameterTypes) { return new Java.Lang.Reflect.Method(); }
    }
}

namespace Java.Lang.Reflect
{
    // Reflection into the platform's private fields only reaches decoration (menu icons): a no-op.
    public class Field : Java.Lang.Object
    {
        public bool Accessible { get; set; }
        public Java.Lang.Object Get(Java.Lang.Object o) { return new Java.Lang.Object(); }
    }

    public class Method : Java.Lang.Object
    {
        public Java.Lang.Object Invoke(Java.Lang.Object o, params Java.Lang.Object[] args) { return null; }
    }
}

namespace Java.Interop
{
    public static class JavaObjectExtensions
    {
        public static T JavaCast<T>(this Java.Lang.Object o) where T : class { return o as T; }
    }
}
