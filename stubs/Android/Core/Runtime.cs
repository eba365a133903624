// Stand-in for the Android platform: Android.Runtime.
using System;

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
        public int ApiSince { get; set; }
    }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }

    public class JavaList : Java.Lang.Object, System.Collections.IEnumerable
    {
        readonly System.Collections.ArrayList items = new System.Collections.ArrayList();
        public void Add(object o) { items.Add(o); }
        public int Count { get { return items.Count; } }
        /// <summary>
        /// The indexer here can only read, unlike Xamarin.Android's JavaList, whose indexer can
        /// also set an element.
        /// </summary>
        public object this[int i] { get { return items[i]; } }
        public System.Collections.IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }
}
