// Stand-in for the Android platform: Android.Content and Android.OS basics.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;

namespace Android.Content
{
    public partial class Context : Java.Lang.Object
    {
        public Context() { }
        public Context(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }
        public virtual Context ApplicationContext { get { return Host.Application; } }
        public virtual string PackageName { get { return Host.PackageName; } }
        public virtual PackageManager PackageManager { get { return new PackageManager(); } }
        public virtual Resources Resources { get { return new Resources(); } }
        public virtual AssetManager Assets { get { return new AssetManager(); } }
        public virtual ContentResolver ContentResolver { get { return new ContentResolver(); } }
        /// <summary>
        /// Any id gives a new blank ColorDrawable in this stub, unlike Android, which loads the
        /// resource and throws Resources.NotFoundException for an unknown id.
        /// </summary>
        public Android.Graphics.Drawables.Drawable GetDrawable(int id) { return new Android.Graphics.Drawables.ColorDrawable(); }
        /// <summary>
        /// Any id gives black here, where Android reads the color resource and throws
        /// Resources.NotFoundException for an unknown id.
        /// </summary>
        public Android.Graphics.Color GetColor(int id) { return Android.Graphics.Color.Black; }
        public string GetString(int resId) { return Host.GetString(resId); }
        public string GetString(int resId, params Java.Lang.Object[] args) { return string.Format(Java(Host.GetString(resId)), args.Select(a => (object)a?.ToString()).ToArray()); }
        internal static string Java(string format)
        {
            // %1$s / %s placeholders become {0}.
            int n = 0;
            // Only %s and %d, bare or with a position, become .NET placeholders. Other Java
            // specifiers such as %% or %.2f stay as literal text here, while Android formats them.
            return System.Text.RegularExpressions.Regex.Replace(format.Replace("{", "{{").Replace("}", "}}"), @"%(?:(\d+)\$)?[sd]", m => "{" + (m.Groups[1].Success ? int.Parse(m.Groups[1].Value) - 1 : n++) + "}");
        }
        public virtual Java.IO.File FilesDir { get { return new Java.IO.File(Host.DataDir); } }
        public virtual Java.IO.File CacheDir { get { return new Java.IO.File(Path.Combine(Host.DataDir, "cache")); } }
        public virtual Java.IO.File GetExternalFilesDir(string type)
        {
            var d = Path.Combine(Host.DataDir, "external", type ?? "");
            Directory.CreateDirectory(d);
            return new Java.IO.File(d);
        }
        public virtual void StartActivity(Intent intent) { intent.Launch(this as Activity, -1); }
        public virtual void StartActivity(Type type) { StartActivity(new Intent(this, type)); }
        /// <summary>
        /// The options bundle is ignored in this stub.
        /// </summary>
        public void StartActivity(Intent intent, Android.OS.Bundle options) { StartActivity(intent); }
        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) { return SharedPreferences.Open(name); }
        public virtual object GetSystemService(string name) { return SystemServices.Get(name); }
        public const string ClipboardService = "clipboard";
        public const string InputMethodService = "input_method";
        public const string NotificationService = "notification";
        public const string JobSchedulerService = "jobscheduler";
        public const string NfcService = "nfc";
        public const string ConnectivityService = "connectivity";
        public const string LayoutInflaterService = "layout_inflater";
        /// <summary>
        /// Does nothing in this stub, whereas Android records the grant for the other package.
        /// </summary>
        public virtual void GrantUriPermission(string toPackage, Android.Net.Uri uri, ActivityFlags modeFlags) { }
        /// <summary>
        /// The intent is only recorded. No broadcast receiver is called, as it would be on Android.
        /// </summary>
        public virtual void SendBroadcast(Intent intent) { lock (Host.Sent) Host.Sent.Add(intent); }
        public virtual Android.Content.Res.Resources.Theme Theme { get { return new Android.Content.Res.Resources.Theme(); } }
        public Android.Content.Res.TypedArray ObtainStyledAttributes(Android.Util.IAttributeSet set, int[] attrs) { return new Android.Content.Res.TypedArray(set); }
    }

    public enum FileCreationMode { Private = 0, Append = 32768 }

    internal static class SystemServices
    {
        static readonly Dictionary<string, object> services = new Dictionary<string, object>();
        public static object Get(string name)
        {
            lock (services)
            {
                if (!services.TryGetValue(name, out var s))
                {
                    // Names not listed here, connectivity among them, give null in this stub, and
                    // that null is cached. Android returns a ConnectivityManager for the
                    // connectivity service.
                    switch (name)
                    {
                        case Context.ClipboardService: s = new ClipboardManager(); break;
                        case Context.InputMethodService: s = new Android.Views.InputMethods.InputMethodManager(); break;
                        case Context.NotificationService: s = new NotificationManager(); break;
                        case Context.JobSchedulerService: s = new Android.App.Job.JobScheduler(); break;
                        case Context.NfcService: s = new Android.Nfc.NfcManager(); break;
                        case Context.LayoutInflaterService: s = new Android.Views.LayoutInflater(Host.Application); break;
                    }
                    services[name] = s;
                }
                return s;
            }
        }
    }

    public class ContextWrapper : Context { }


    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 1, GrantWriteUriPermission = 2, NoHistory = 0x40000000, SingleTop = 0x20000000,
        NewTask = 0x10000000, NewDocument = 0x00080000, ClearWhenTaskReset = 0x00080000, ClearTop = 0x04000000, ClearTask = 0x00008000, ReorderToFront = 0x00020000, NoAnimation = 0x00010000
    }

    public partial class Intent : Java.Lang.Object, IParcelable
    {
        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context context, Type type) { Component = type; }
        public Intent(Intent o) { Action = o.Action; Component = o.Component; Data = o.Data; Type = o.Type; extras = new Bundle(o.extras); }
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ActionOpenDocument = "android.intent.action.OPEN_DOCUMENT";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionPick = "android.intent.action.PICK";
        public const string CategoryOpenable = "android.intent.category.OPENABLE";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraAllowMultiple = "android.intent.extra.ALLOW_MULTIPLE";
        public const string ExtraMimeTypes = "android.intent.extra.MIME_TYPES";
        public const string ExtraInitialIntents = "android.intent.extra.INITIAL_INTENTS";
        public Type Component { get; set; }
        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; set; }
        public ActivityFlags Flags { get; set; }
        public ClipData ClipData { get; set; }
        public readonly List<string> Categories = new List<string>();
        Bundle extras = new Bundle();
        public Bundle Extras { get { return extras.Count == 0 ? null : extras; } }
        public Intent PutExtra(string k, string v) { extras.PutString(k, v); return this; }
        public Intent PutExtra(string k, bool v) { extras.PutBoolean(k, v); return this; }
        public Intent PutExtra(string k, int v) { extras.PutInt(k, v); return this; }
        public Intent PutExtra(string k, long v) { extras.PutLong(k, v); return this; }
        public Intent PutExtra(string k, double v) { extras.PutDouble(k, v); return this; }
        /// <summary>
        /// A float is kept as a double here, so GetDoubleExtra reads it back. Android keeps the
        /// float type apart.
        /// </summary>
        public Intent PutExtra(string k, float v) { extras.PutDouble(k, v); return this; }
        public Intent PutExtra(string k, Bundle v) { extras.PutBundle(k, v); return this; }
        public Intent PutExtra(string k, string[] v) { extras.Put(k, v); return this; }
        public Intent PutExtra(string k, int[] v) { extras.Put(k, v); return this; }
        public Intent PutExtra(string k, byte[] v) { extras.Put(k, v); return this; }
        public Intent PutExtra(string k, IParcelable v) { extras.Put(k, v); return this; }
        public Intent PutExtra(string k, IParcelable[] v) { extras.Put(k, v); return this; }
        public Intent PutExtras(Bundle b) { extras.PutAll(b); return this; }
        public Intent PutExtras(Intent src) { extras.PutAll(src.extras); return this; }
        public Intent PutStringArrayListExtra(string k, IList<string> v) { extras.Put(k, v); return this; }
        public Intent PutIntegerArrayListExtra(string k, IList<Java.Lang.Integer> v) { extras.Put(k, v); return this; }
        public string GetStringExtra(string k) { return extras.GetString(k); }
        public bool GetBooleanExtra(string name, bool defaultValue) { return extras.GetBoolean(name, defaultValue); }
        public int GetIntExtra(string k, int d) { return extras.GetInt(k, d); }
        public long GetLongExtra(string k, long d) { return extras.GetLong(k, d); }
        public double GetDoubleExtra(string k, double d) { return extras.GetDouble(k, d); }
        public Bundle GetBundleExtra(string k) { return extras.GetBundle(k); }
        public string[] GetStringArrayExtra(string k) { return extras.Raw(k) as string[]; }
        public int[] GetIntArrayExtra(string k) { return extras.Raw(k) as int[]; }
        public byte[] GetByteArrayExtra(string k) { return extras.Raw(k) as byte[]; }
        public IList<string> GetStringArrayListExtra(string k) { return extras.Raw(k) as IList<string>; }
        public T GetParcelableExtra<T>(string k) where T : class { return extras.Raw(k) as T; }
        public bool HasExtra(string k) { return extras.ContainsKey(k); }
        public Intent SetFlags(ActivityFlags f) { Flags = f; return this; }
        public Intent AddFlags(ActivityFlags f) { Flags |= f; return this; }
        public Intent SetAction(string a) { Action = a; return this; }
        public Intent SetType(string t) { Type = t; return this; }
        public Intent SetData(Android.Net.Uri u) { Data = u; return this; }
        public Intent SetDataAndType(Android.Net.Uri u, string t) { Data = u; Type = t; return this; }
        public Intent AddCategory(string c) { Categories.Add(c); return this; }
        public Intent SetClass(Context c, Type t) { Component = t; return this; }
        /// <summary>
        /// Returns the target itself here, whereas Android wraps it in a new chooser intent.
        /// </summary>
        public static Intent CreateChooser(Intent target, string title) { return target; }

        /// <summary>Starts what the intent names: an activity of the app, or, for an intent to
        /// another app (a viewer, installer, file picker), records it.</summary>
        internal void Launch(Activity from, int requestCode)
        {
            // An intent that names no activity of the app is recorded rather than resolved, so no
            // ActivityNotFoundException is thrown. Android throws one when nothing can handle the
            // intent.
            if (Component == null || !typeof(Activity).IsAssignableFrom(Component))
            {
                lock (Host.Sent) Host.Sent.Add(this);
                if (from != null && requestCode >= 0) Host.PendingRequest = Tuple.Create(from, requestCode, this);
                return;
            }
            Host.Run(() => Activity.Create(Component, this, from, requestCode));
        }
    }

    public interface IParcelable { }

    public interface IDialogInterface { void Dismiss(); void Cancel(); }

    public interface IDialogInterfaceOnClickListener { void OnClick(IDialogInterface dialog, int which); }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        bool GetBoolean(string key, bool defValue);
        long GetLong(string key, long defValue);
        bool Contains(string key);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor Remove(string key);
        ISharedPreferencesEditor Clear();
        bool Commit();
        void Apply();
    }

    /// <summary>Preferences kept as a small key=value file in the app's data folder.</summary>
    internal class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        readonly string path;
        readonly Dictionary<string, string> values = new Dictionary<string, string>();
        SharedPreferences(string path)
        {
            this.path = path;
            if (File.Exists(path))
                foreach (var line in File.ReadAllLines(path))
                {
                    int i = line.IndexOf('=');
                    if (i > 0) values[line.Substring(0, i)] = Uri.UnescapeDataString(line.Substring(i + 1));
                }
        }
        static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();
        public static SharedPreferences Open(string name)
        {
            lock (open)
            {
                var p = Path.Combine(Host.DataDir, "shared_prefs", name + ".prefs");
                if (!open.TryGetValue(p, out var s)) open[p] = s = new SharedPreferences(p);
                return s;
            }
        }
        string Get(string k) { lock (values) return values.TryGetValue(k, out var v) ? v : null; }
        ISharedPreferencesEditor Set(string k, string v) { lock (values) { if (v == null) values.Remove(k); else values[k] = v; } return this; }
        public string GetString(string key, string defValue) { return Get(key) ?? defValue; }
        public int GetInt(string key, int defValue) { var v = Get(key); return v == null ? defValue : int.Parse(v); }
        public bool GetBoolean(string key, bool defValue) { var v = Get(key); return v == null ? defValue : bool.Parse(v); }
        public long GetLong(string key, long defValue) { var v = Get(key); return v == null ? defValue : long.Parse(v); }
        public bool Contains(string key) { return Get(key) != null; }
        /// <summary>
        /// Edit returns the preferences themselves, so puts are visible at once. Android's editor
        /// holds changes until Commit or Apply.
        /// </summary>
        public ISharedPreferencesEditor Edit() { return this; }
        public ISharedPreferencesEditor PutString(string key, string value) { return Set(key, value); }
        public ISharedPreferencesEditor PutInt(string key, int value) { return Set(key, value.ToString()); }
        public ISharedPreferencesEditor PutBoolean(string key, bool value) { return Set(key, value.ToString()); }
        public ISharedPreferencesEditor PutLong(string key, long value) { return Set(key, value.ToString()); }
        public ISharedPreferencesEditor Remove(string key) { return Set(key, null); }
        public ISharedPreferencesEditor Clear() { lock (values) values.Clear(); return this; }
        public bool Commit() { Apply(); return true; }
        /// <summary>
        /// Writes at once on the caller's thread, whereas Android's Apply writes to disk in the
        /// background.
        /// </summary>
        public void Apply()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            lock (values) File.WriteAllLines(path, values.Select(kv => kv.Key + "=" + Uri.EscapeDataString(kv.Value)));
        }
    }

    public class ClipData : Java.Lang.Object
    {
        public ClipData(string label, string text) { Label = label; Text = text; }
        public string Label { get; }
        public string Text { get; }
        public static ClipData NewPlainText(string label, string text) { return new ClipData(label, text); }
        public int ItemCount { get { return Uris.Count; } }
        public readonly List<Android.Net.Uri> Uris = new List<Android.Net.Uri>();
        public Item GetItemAt(int i) { return new Item(Uris[i]); }
        public class Item : Java.Lang.Object
        {
            public Item(Android.Net.Uri uri) { Uri = uri; }
            public Android.Net.Uri Uri { get; }
        }
    }

    public class ClipboardManager : Java.Lang.Object
    {
        public ClipData PrimaryClip { get; set; }
        internal static ClipboardManager Device { get { return (ClipboardManager)SystemServices.Get(Context.ClipboardService); } }
    }

    public class ContentResolver : Java.Lang.Object
    {
        /// <summary>
        /// The uri's path is opened as a local file in this stub. Android goes through the content
        /// provider that owns the uri.
        /// </summary>
        public Java.IO.InputStream OpenInputStream(Android.Net.Uri uri) { return new Java.IO.FileInputStream(uri.Path); }
        /// <summary>
        /// Always null here, as though no provider answered.
        /// </summary>
        public Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder) { return null; }
        public Stream OpenOutputStream(Android.Net.Uri uri) { return File.Create(uri.Path); }
        public string GetType(Android.Net.Uri uri) { return null; }
    }

    public class ActivityNotFoundException : Exception { public ActivityNotFoundException() { } public ActivityNotFoundException(string m) : base(m) { } }

    public static class ContentUris
    {
        public static Android.Net.Uri WithAppendedId(Android.Net.Uri uri, long id) { return Android.Net.Uri.Parse(uri + "/" + id); }
    }

    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(Context context, Java.Lang.Class cls) { Type = cls.Type; }
        public Type Type { get; }
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public string GetString(int id) { return Host.GetString(id); }
        public Android.Util.DisplayMetrics DisplayMetrics { get { return new Android.Util.DisplayMetrics(); } }
        public Configuration Configuration { get { return new Configuration(); } }
        public Android.Graphics.Drawables.Drawable GetDrawable(int id, Resources.Theme theme) { return new Android.Graphics.Drawables.ColorDrawable(); }
        public Android.Graphics.Drawables.Drawable GetDrawable(int id) { return new Android.Graphics.Drawables.ColorDrawable(); }
        public Android.Graphics.Color GetColor(int id, Resources.Theme theme) { return Android.Graphics.Color.Black; }
        public int GetColor(int id) { return 0; }
        public int GetDimensionPixelSize(int id) { return 0; }
        public int GetIdentifier(string name, string type, string package) { return 0; }
        public class Theme : Java.Lang.Object
        {
            /// <summary>
            /// Always false here, so no attribute is resolved, where Android resolves theme
            /// attributes.
            /// </summary>
            public bool ResolveAttribute(int resid, Android.Util.TypedValue outValue, bool resolveRefs) { return false; }
            public TypedArray ObtainStyledAttributes(Android.Util.IAttributeSet set, int[] attrs, int defStyleAttr, int defStyleRes) { return new TypedArray(set); }
            public TypedArray ObtainStyledAttributes(int[] attrs) { return new TypedArray(null); }
        }
        public class NotFoundException : Exception { public NotFoundException(string m) : base(m) { } }
    }

    public class Configuration : Java.Lang.Object { }

    public class AssetManager : Java.Lang.Object
    {
        public Stream Open(string name) { return File.OpenRead(Host.AssetPath(name)); }
    }

    public class TypedArray : Java.Lang.Object
    {
        readonly Android.Util.IAttributeSet set;
        public TypedArray(Android.Util.IAttributeSet set) { this.set = set; }
        /// <summary>
        /// Every getter returns null or its default whatever the attribute set holds, where Android
        /// reads the styled attributes.
        /// </summary>
        public string GetString(int index) { return null; }
        public int GetInt(int index, int def) { return def; }
        public bool GetBoolean(int index, bool def) { return def; }
        public int GetColor(int index, int def) { return def; }
        public float GetDimension(int index, float def) { return def; }
        public int GetResourceId(int index, int def) { return def; }
        public void Recycle() { }
    }

    public class ColorStateList : Java.Lang.Object
    {
        public static ColorStateList ValueOf(Android.Graphics.Color c) { return new ColorStateList(); }
    }
}
