// Stand-in for the Android platform: Android.OS, Android.Text, Android.Util, Android.Net.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.OS
{
    public enum BuildVersionCodes { M = 23, N = 24, O = 26, P = 28, Q = 29, R = 30, S = 31, Tiramisu = 33, UpsideDownCake = 34 }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// Fixed at API 34 and release "14", unlike Android, where these report the running
            /// device.
            /// </summary>
            public static BuildVersionCodes SdkInt { get { return BuildVersionCodes.UpsideDownCake; } }
            public static string Release { get { return "14"; } }
        }
        public static string Model { get { return "stand-in"; } }
        public static string Manufacturer { get { return "stand-in"; } }
        public static string Serial { get { return "0"; } }
    }

    public partial class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public Bundle() { }
        public Bundle(Bundle b) { if (b != null) PutAll(b); }
        public int Count { get { return values.Count; } }
        public bool IsEmpty { get { return values.Count == 0; } }
        public ICollection<string> KeySet() { return values.Keys; }
        public bool ContainsKey(string k) { return values.ContainsKey(k); }
        public void Put(string k, object v) { values[k] = v; }
        public Java.Lang.Object Get(string k) { return values.TryGetValue(k, out var v) ? v as Java.Lang.Object ?? (v is string s ? (Java.Lang.Object)s : v is bool b ? b : v is int i ? (Java.Lang.Object)i : new Boxed(v)) : null; }
        internal object Raw(string k) { return values.TryGetValue(k, out var v) ? v : null; }
        public void PutAll(Bundle b) { foreach (var kv in b.values) values[kv.Key] = kv.Value; }
        public void Remove(string k) { values.Remove(k); }
        public void Clear() { values.Clear(); }
        public void PutString(string k, string v) { values[k] = v; }
        public void PutInt(string k, int v) { values[k] = v; }
        public void PutLong(string k, long v) { values[k] = v; }
        public void PutBoolean(string k, bool v) { values[k] = v; }
        public void PutDouble(string k, double v) { values[k] = v; }
        public void PutFloat(string k, float v) { values[k] = v; }
        public void PutBundle(string k, Bundle v) { values[k] = v; }
        public void PutStringArray(string k, string[] v) { values[k] = v; }
        public void PutIntArray(string k, int[] v) { values[k] = v; }
        public void PutByteArray(string k, byte[] v) { values[k] = v; }
        public void PutStringArrayList(string k, IList<string> v) { values[k] = v; }
        public void PutIntegerArrayList(string k, IList<Java.Lang.Integer> v) { values[k] = v; }
        public string GetString(string k) { return Raw(k) as string; }
        public string GetString(string k, string d) { return Raw(k) as string ?? d; }
        public int GetInt(string k) { return GetInt(k, 0); }
        public int GetInt(string k, int d) { var v = Raw(k); return v is int i ? i : d; }
        public long GetLong(string k) { return GetLong(k, 0); }
        /// <summary>
        /// An int stored under the key is widened and returned here. Android's getLong returns the
        /// default when the stored type differs. GetDouble and GetFloat likewise cross between
        /// float and double in this stub.
        /// </summary>
        public long GetLong(string k, long d) { var v = Raw(k); return v is long l ? l : v is int i ? i : d; }
        public bool GetBoolean(string k) { return GetBoolean(k, false); }
        public bool GetBoolean(string k, bool d) { var v = Raw(k); return v is bool b ? b : d; }
        public double GetDouble(string k) { return GetDouble(k, 0); }
        public double GetDouble(string k, double d) { var v = Raw(k); return v is double x ? x : v is float f ? f : d; }
        public float GetFloat(string k) { var v = Raw(k); return v is float f ? f : v is double x ? (float)x : 0; }
        public Bundle GetBundle(string k) { return Raw(k) as Bundle; }
        public string[] GetStringArray(string k) { return Raw(k) as string[]; }
        public int[] GetIntArray(string k) { return Raw(k) as int[]; }
        public byte[] GetByteArray(string k) { return Raw(k) as byte[]; }
        public IList<string> GetStringArrayList(string k) { return Raw(k) as IList<string>; }
        public IList<Java.Lang.Integer> GetIntegerArrayList(string k) { return Raw(k) as IList<Java.Lang.Integer>; }
        class Boxed : Java.Lang.Object { readonly object v; public Boxed(object v) { this.v = v; } public override string ToString() { return v?.ToString(); } }
    }

    public partial class Looper : Java.Lang.Object
    {
        public static Looper MainLooper { get; } = new Looper();
        /// <summary>
        /// Prepare does nothing, so a background thread gets null here even after calling it. On
        /// Android, Prepare gives that thread its own looper.
        /// </summary>
        public static Looper MyLooper() { return Host.OnUiThread ? MainLooper : null; }
        public static void Prepare() { }
    }

    public partial class Handler : Java.Lang.Object
    {
        public Handler() { }
        /// <summary>
        /// The looper is ignored, and every post from any Handler goes through Host.
        /// </summary>
        public Handler(Looper looper) { }
        public Handler(Action<Message> handler) { this.handler = handler; }
        readonly Action<Message> handler;
        public bool Post(Action a) { Host.Post(a); return true; }
        public bool Post(Java.Lang.IRunnable r) { Host.Post(r.Run); return true; }
        public bool PostDelayed(Action a, long ms) { Host.PostDelayed(a, ms); return true; }
        public bool PostDelayed(Java.Lang.IRunnable r, long ms) { Host.PostDelayed(r.Run, ms); return true; }
        /// <summary>
        /// Both remove methods do nothing here, so an action that was already posted or delayed
        /// still runs. On Android, pending callbacks are taken off the queue.
        /// </summary>
        public void RemoveCallbacks(Action a) { }
        public void RemoveCallbacksAndMessages(Java.Lang.Object token) { }
        public bool SendMessage(Message m) { Host.Post(() => HandleMessage(m)); return true; }
        public bool SendEmptyMessage(int what) { return SendMessage(new Message { What = what }); }
        public virtual void HandleMessage(Message msg) { handler?.Invoke(msg); }
    }

    public class ResultReceiver : Java.Lang.Object
    {
        public ResultReceiver(Handler handler) { }
        protected virtual void OnReceiveResult(int resultCode, Bundle resultData) { }
    }

    public partial class Message : Java.Lang.Object
    {
        public int What { get; set; }
        public int Arg1 { get; set; }
        public int Arg2 { get; set; }
        public Java.Lang.Object Obj { get; set; }
        public Bundle Data { get; set; } = new Bundle();
        public static Message Obtain() { return new Message(); }
    }

    public static partial class StrictMode
    {
        /// <summary>
        /// Both policies are accepted and ignored.
        /// </summary>
        public static void SetVmPolicy(VmPolicy policy) { }
        public static void SetThreadPolicy(ThreadPolicy policy) { }
        public sealed class VmPolicy : Java.Lang.Object
        {
            public sealed class Builder : Java.Lang.Object
            {
                public VmPolicy Build() { return new VmPolicy(); }
            }
        }
        public sealed class ThreadPolicy : Java.Lang.Object
        {
            public sealed class Builder : Java.Lang.Object
            {
                public Builder PermitAll() { return this; }
                public ThreadPolicy Build() { return new ThreadPolicy(); }
            }
        }
    }

    public static partial class Environment
    {
        public static string DirectoryDownloads { get { return "Download"; } }
        public static string DirectoryPictures { get { return "Pictures"; } }
        public static string DirectoryDocuments { get { return "Documents"; } }
        public static string DirectoryDcim { get { return "DCIM"; } }
        public static Java.IO.File ExternalStorageDirectory { get { return new Java.IO.File(System.IO.Path.Combine(Host.DataDir, "external")); } }
        public static Java.IO.File GetExternalStoragePublicDirectory(string type) { return new Java.IO.File(System.IO.Path.Combine(Host.DataDir, "external", type)); }
    }
}

namespace Android.Text
{
    public interface IEditable : Java.Lang.ICharSequence { }
    public class Editable : Java.Lang.Object, IEditable
    {
        readonly string s;
        public Editable(string s) { this.s = s ?? ""; }
        public override string ToString() { return s; }
        public int Length() { return s.Length; }
        public IEnumerator<char> GetEnumerator() { return s.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return s.GetEnumerator(); }
    }
    public interface ITextWatcher
    {
        void AfterTextChanged(IEditable s);
        void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after);
        void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count);
    }
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string text, int start, int before, int after) { Text = text; Start = start; BeforeCount = before; AfterCount = after; }
        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }
    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable e) { Editable = e; }
        public IEditable Editable { get; }
    }
    [Flags]
    public enum InputTypes
    {
        Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3, ClassDatetime = 4, NumberFlagDecimal = 8192, NumberFlagSigned = 4096,
        TextVariationPassword = 128, TextFlagMultiLine = 131072, TextFlagNoSuggestions = 524288, TextFlagCapCharacters = 4096, TextVariationVisiblePassword = 144
    }
    public enum FromHtmlOptions { ModeLegacy = 0, ModeCompact = 63 }
    public static class Html
    {
        /// <summary>
        /// Only &lt;br&gt; and &lt;br/&gt; become line feeds and every other tag is stripped. The
        /// flags are ignored, entities such as &amp;amp; stay as written, and no styling is kept,
        /// unlike Android's Html.
        /// </summary>
        public static Java.Lang.ICharSequence FromHtml(string source, FromHtmlOptions flags) { return new Editable(System.Text.RegularExpressions.Regex.Replace(source.Replace("<br>", "\n").Replace("<br/>", "\n"), "<[^>]+>", "")); }
        public static Java.Lang.ICharSequence FromHtml(string source) { return FromHtml(source, FromHtmlOptions.ModeLegacy); }
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod { }
    public interface ITransformationMethod { }
    public class ScrollingMovementMethod : Java.Lang.Object, IMovementMethod { public static IMovementMethod Instance { get; } = new ScrollingMovementMethod(); }
    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod { public static IMovementMethod Instance { get; } = new LinkMovementMethod(); }
    public class PasswordTransformationMethod : Java.Lang.Object, ITransformationMethod { public static PasswordTransformationMethod Instance { get; } = new PasswordTransformationMethod(); }
    public class HideReturnsTransformationMethod : Java.Lang.Object, ITransformationMethod { public static HideReturnsTransformationMethod Instance { get; } = new HideReturnsTransformationMethod(); }
}

namespace Java.Lang
{
    public interface ICharSequence : IEnumerable<char> { }
}

namespace Android.Util
{
    public interface IAttributeSet { }
    public static class Log
    {
        /// <summary>
        /// Only Error writes anything, to standard error. The other levels discard the message, and
        /// all of them return 0 rather than a byte count.
        /// </summary>
        public static int Debug(string tag, string msg) { return 0; }
        public static int Info(string tag, string msg) { return 0; }
        public static int Warn(string tag, string msg) { return 0; }
        public static int Error(string tag, string msg) { Console.Error.WriteLine("[" + tag + "] " + msg); return 0; }
        public static int Verbose(string tag, string msg) { return 0; }
    }
    [Flags] public enum Base64Flags { Default = 0, NoPadding = 1, NoWrap = 2, Crlf = 4, UrlSafe = 8 }
    public static class Base64
    {
        /// <summary>Android's Base64: Default wraps at 76 characters with a line feed.</summary>
        public static string EncodeToString(byte[] input, Base64Flags flags)
        {
            var s = Convert.ToBase64String(input);
            if (flags.HasFlag(Base64Flags.UrlSafe)) s = s.Replace('+', '-').Replace('/', '_');
            if (flags.HasFlag(Base64Flags.NoPadding)) s = s.TrimEnd('=');
            if (flags.HasFlag(Base64Flags.NoWrap)) return s;
            var sb = new System.Text.StringBuilder();
            // Crlf is ignored, so lines always end in '\n', where Android would use "\r\n".
            for (int i = 0; i < s.Length; i += 76) sb.Append(s, i, Math.Min(76, s.Length - i)).Append('\n');
            return sb.ToString();
        }
        public static byte[] Encode(byte[] input, Base64Flags flags) { return System.Text.Encoding.ASCII.GetBytes(EncodeToString(input, flags)); }
        public static byte[] Decode(string str, Base64Flags flags)
        {
            var s = new string(str.Where(c => !char.IsWhiteSpace(c)).ToArray()).Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(s.PadRight(s.Length + (4 - s.Length % 4) % 4, '='));
        }
        public static byte[] Decode(byte[] input, Base64Flags flags) { return Decode(System.Text.Encoding.ASCII.GetString(input), flags); }
    }
    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>
        /// Every value is fixed, at density 1, 160 dpi and 1080×1920, whatever the device would
        /// report.
        /// </summary>
        public float Density { get { return 1; } }
        public int DensityDpi { get { return 160; } }
        public int WidthPixels { get { return 1080; } }
        public int HeightPixels { get { return 1920; } }
        public float ScaledDensity { get { return 1; } }
        public float Xdpi { get { return 160; } }
    }
    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3 }
    public class TypedValue : Java.Lang.Object
    {
        public int Data { get; set; }
        public int ResourceId { get; set; }
        /// <summary>
        /// The value comes back unchanged for every unit. Android scales pt by Xdpi/72 even at
        /// density 1, so 72pt would give 160, not 72.
        /// </summary>
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) { return value; }
        /// <summary>
        /// Returns data unchanged instead of decoding Android's packed complex dimension.
        /// </summary>
        public static int ComplexToDimensionPixelSize(int data, DisplayMetrics metrics) { return data; }
    }
}

namespace Android.Net
{
    public partial class Uri : Java.Lang.Object
    {
        readonly string text;
        Uri(string text) { this.text = text; }
        public static Uri Parse(string s) { return new Uri(s); }
        public static Uri FromFile(Java.IO.File f) { return new Uri("file://" + f.AbsolutePath); }
        public string Path { get { return text.StartsWith("file://") ? text.Substring(7) : text.StartsWith("content://") ? text.Substring(10) : text; } }
        public string Scheme { get { int i = text.IndexOf(':'); return i > 0 ? text.Substring(0, i) : null; } }
        public string LastPathSegment { get { return System.IO.Path.GetFileName(Path); } }
        public string Authority { get { return null; } }
        public override string ToString() { return text; }
        public static readonly Uri Empty = new Uri("");
    }
}
