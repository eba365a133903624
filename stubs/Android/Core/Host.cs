// Stand-in for the Android platform: the device's runtime. It finds the app (its assembly,
// Resource class, Resources/, Assets/ and AndroidManifest.xml), runs the one UI thread, keeps
// the activity stack, the open dialogs, the toasts and the intents handed to other apps, and
// knows when the app's work (the UI thread's and the threads and tasks it starts) has ended.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;

namespace Android
{
    public static class Host
    {
        public static Assembly App { get; private set; }
        public static string AppDir { get; private set; }
        public static string DataDir { get; private set; }
        public static string PackageName { get; private set; } = "app";
        public static string VersionName { get; private set; } = "1.0";
        public static long VersionCode { get; private set; } = 1;
        public static Application Application { get; internal set; }
        public static readonly List<Activity> Activities = new List<Activity>();
        public static readonly List<Dialog> Dialogs = new List<Dialog>();
        public static readonly List<string> Toasts = new List<string>();
        public static readonly List<Intent> Sent = new List<Intent>();
        public static readonly List<string> Notifications = new List<string>();
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        static Thread ui;
        static int busy;
        // The UI thread's execution context carries this mark, and so do the threads, tasks and
        // thread-pool work started from it (and from those): while one runs, the app is at work.
        static readonly AsyncLocal<object> work = new AsyncLocal<object>(Flow);
        static int working;
        [ThreadStatic] static bool counted, waiting;
        static readonly List<Timer> delayed = new List<Timer>();
        public static Tuple<Activity, int, Intent> PendingRequest { get; set; }
        public static Android.Widget.PopupMenu Popup { get; set; }
        public static Exception LastError { get; private set; }

        /// <summary>Loads the app from its folder, keeping its data in dataDir.</summary>
        public static void Load(string appAssemblyPath, string dataDir)
        {
            AppDir = Path.GetDirectoryName(Path.GetFullPath(appAssemblyPath));
            DataDir = Path.GetFullPath(dataDir);
            Directory.CreateDirectory(DataDir);
            // Environment.SpecialFolder.Personal is the app's private folder on a device; Mono
            // reads it from HOME once, when the process starts.
            if (Path.GetFullPath(Environment.GetFolderPath(Environment.SpecialFolder.Personal)).TrimEnd('/') != DataDir.TrimEnd('/'))
                throw new InvalidOperationException("the process must run with HOME=" + DataDir);
            // An app already loaded into this process (a test that references it) is the one started.
            var name = AssemblyName.GetAssemblyName(appAssemblyPath).Name;
            App = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(x => x.GetName().Name == name) ?? Assembly.LoadFrom(appAssemblyPath);
            var manifest = Path.Combine(AppDir, "AndroidManifest.xml");
            if (File.Exists(manifest))
            {
                XNamespace a = "http://schemas.android.com/apk/res/android";
                var root = XDocument.Load(manifest).Root;
                PackageName = (string)root.Attribute("package") ?? PackageName;
                VersionName = (string)root.Attribute(a + "versionName") ?? VersionName;
                VersionCode = long.Parse((string)root.Attribute(a + "versionCode") ?? "1");
            }
            if (ui == null)
            {
                ui = new Thread(Loop) { IsBackground = true, Name = "main" };
                ui.Start();
            }
        }

        /// <summary>Does the device's part of an app start: the Application, then the launcher
        /// activity, with a caller's extras.</summary>
        public static void Start(Android.OS.Bundle extras = null)
        {
            Run(() =>
            {
                var appType = App.GetTypes().FirstOrDefault(t => typeof(Application).IsAssignableFrom(t) && t.GetCustomAttribute<ApplicationAttribute>() != null);
                var app = appType != null ? (Application)Activator.CreateInstance(appType, IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer) : new Application();
                Application = app;
                app.OnCreate();
                var launcher = App.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
                new Intent(app, launcher).PutExtras(extras ?? new Android.OS.Bundle()).Launch(null, -1);
            });
        }

        static void Flow(AsyncLocalValueChangedArgs<object> e)
        {
            // Only a change of the thread's context: a thread or task of the app starts or ends. The
            // runtime's own service threads (background, outside the pool) are not the app's work.
            if (!e.ThreadContextChanged || OnUiThread) return;
            var t = Thread.CurrentThread;
            if (e.CurrentValue != null && !counted && (!t.IsBackground || t.IsThreadPoolThread))
            {
                counted = true;
                Interlocked.Increment(ref working);
            }
            else if (e.CurrentValue == null && counted)
            {
                if (!waiting) Interlocked.Decrement(ref working);
                counted = waiting = false;
            }
        }

        /// <summary>A device's stand-in tells that the app's thread calling it waits for the device
        /// (a reader polled with nothing in its field): the app is idle meanwhile.</summary>
        public static void WaitsForDevice(bool yes)
        {
            if (!counted || waiting == yes) return;
            waiting = yes;
            if (yes) Interlocked.Decrement(ref working); else Interlocked.Increment(ref working);
        }

        /// <summary>Starts a thread of the device (a reader's) that runs the app's code, as app work.</summary>
        public static void StartThread(Action a) { Run(() => new Thread(() => a()).Start()); }

        static void Loop()
        {
            work.Value = new object();
            foreach (var a in queue.GetConsumingEnumerable())
            {
                try { a(); }
                catch (Exception e)
                {
                    LastError = e;
                    Console.Error.WriteLine("[error] " + e);
                    // As on Android, the app's UnhandledException handlers hear of it (those of the
                    // process that hosts the device, a test runner's, are not the app's); the
                    // stand-in then goes on instead of ending the app.
                    try
                    {
                        var handlers = (Delegate)typeof(AppDomain).GetField("UnhandledException", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(AppDomain.CurrentDomain);
                        foreach (var h in handlers?.GetInvocationList() ?? new Delegate[0])
                            if (h.Method.Module.Assembly == App) h.DynamicInvoke(AppDomain.CurrentDomain, new UnhandledExceptionEventArgs(e, false));
                    }
                    catch { }
                }
                finally { Interlocked.Decrement(ref busy); }
            }
        }

        public static bool OnUiThread { get { return Thread.CurrentThread == ui; } }

        public static void Post(Action a)
        {
            Interlocked.Increment(ref busy);
            queue.Add(a);
        }

        public static void PostDelayed(Action a, long ms)
        {
            lock (delayed)
            {
                Timer timer = null;
                timer = new Timer(_ => { lock (delayed) if (!delayed.Remove(timer)) return; Post(a); timer.Dispose(); });
                delayed.Add(timer);
                timer.Change(ms, Timeout.Infinite);
            }
        }

        /// <summary>The device is reset: the delayed posts not yet due are dropped, their timers stopped.</summary>
        public static void Reset()
        {
            lock (delayed)
            {
                foreach (var t in delayed) t.Dispose();
                delayed.Clear();
            }
        }

        /// <summary>Runs an action on the UI thread and waits for it.</summary>
        public static void Run(Action a)
        {
            if (OnUiThread || ui == null) { a(); return; }
            var done = new ManualResetEventSlim();
            Exception err = null;
            Post(() => { try { a(); } catch (Exception e) { err = e; } finally { done.Set(); } });
            done.Wait();
            if (err != null) throw new TargetInvocationException(err);
        }

        /// <summary>Waits until the UI thread has had nothing to do, and no thread or task that the
        /// app started has run, for quietMs.</summary>
        public static void WaitIdle(int quietMs = 300, int maxMs = 60000)
        {
            var start = DateTime.Now;
            var quietSince = DateTime.Now;
            while ((DateTime.Now - start).TotalMilliseconds < maxMs)
            {
                if (Volatile.Read(ref busy) > 0 || Volatile.Read(ref working) > 0) quietSince = DateTime.Now;
                else if ((DateTime.Now - quietSince).TotalMilliseconds >= quietMs) return;
                Thread.Sleep(20);
            }
            Console.Error.WriteLine("[idle] still at work after " + maxMs + " ms: " + busy + " on the UI thread, " + working + " threads");
        }

        public static Activity Current { get { lock (Activities) return Activities.LastOrDefault(); } }

        public static Dialog TopDialog { get { lock (Dialogs) return Dialogs.LastOrDefault(d => d.IsShowing); } }

        public static void Toast(string text)
        {
            lock (Toasts) Toasts.Add(text);
        }

        // ---- resources ----
        static Type resource;
        public static Type ResourceClass(string category)
        {
            if (resource == null)
                resource = App.GetTypes().First(t => t.Name == "Resource" && t.DeclaringType == null && t.GetNestedTypes().Any(n => n.Name == "Layout"));
            return resource.GetNestedType(category);
        }

        // The names of each category's ids, read once (the first field of a value wins).
        static readonly ConcurrentDictionary<string, Dictionary<int, string>> names = new ConcurrentDictionary<string, Dictionary<int, string>>();
        public static string ResourceName(string category, int id)
        {
            var byId = names.GetOrAdd(category, c =>
            {
                var d = new Dictionary<int, string>();
                foreach (var x in ResourceClass(c)?.GetFields(BindingFlags.Public | BindingFlags.Static).Where(x => x.FieldType == typeof(int)) ?? Enumerable.Empty<FieldInfo>())
                    if (!d.ContainsKey((int)x.GetValue(null))) d[(int)x.GetValue(null)] = x.Name;
                return d;
            });
            return byId.TryGetValue(id, out var name) ? name : null;
        }

        public static int ResourceId(string category, string name)
        {
            var f = ResourceClass(category)?.GetField(name, BindingFlags.Public | BindingFlags.Static);
            return f != null && f.FieldType == typeof(int) ? (int)f.GetValue(null) : 0;
        }

        static Dictionary<string, string> strings;
        public static string GetString(int id)
        {
            if (strings == null)
            {
                strings = new Dictionary<string, string>();
                var f = Path.Combine(AppDir, "Resources", "values", "strings.xml");
                if (File.Exists(f))
                    foreach (var e in XDocument.Load(f).Root.Elements("string"))
                        strings[(string)e.Attribute("name")] = e.Value.Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"");
            }
            var name = ResourceName("String", id);
            if (name == null) throw new Android.Content.Res.Resources.NotFoundException("String resource ID #0x" + id.ToString("x"));
            return strings.TryGetValue(name, out var s) ? s : name;
        }

        public static string StringValue(string value)
        {
            if (value != null && value.StartsWith("@string/"))
            {
                var id = ResourceId("String", value.Substring(8));
                return id != 0 ? GetString(id) : value.Substring(8);
            }
            return value;
        }

        public static string ResourceFile(string folder, string category, int id)
        {
            var name = ResourceName(category, id);
            if (name == null) throw new Android.Content.Res.Resources.NotFoundException(category + " resource ID #0x" + id.ToString("x"));
            return Path.Combine(AppDir, "Resources", folder, name + ".xml");
        }

        public static string AssetPath(string name) { return Path.Combine(AppDir, "Assets", name); }

        /// <summary>Finds the class that a layout tag names: a framework short name, a Java
        /// qualified name of a bound library, or an app class by its full name.</summary>
        static List<Type> viewTypes;
        public static Type ViewType(string tag)
        {
            var all = viewTypes ?? (viewTypes = new[] { typeof(Host).Assembly, App }.SelectMany(a => a.GetTypes()).Where(t => typeof(Android.Views.View).IsAssignableFrom(t)).ToList());
            if (!tag.Contains("."))
                return all.FirstOrDefault(t => t.Name == tag && (t.Namespace == "Android.Widget" || t.Namespace == "Android.Views"))
                    ?? all.FirstOrDefault(t => t.Name == tag);
            var cs = tag.StartsWith("com.google.android.material.") ? "Google.Android.Material." + tag.Substring(28) : tag;
            return all.FirstOrDefault(t => string.Equals(t.FullName, cs, StringComparison.OrdinalIgnoreCase))
                ?? all.FirstOrDefault(t => t.Name == tag.Substring(tag.LastIndexOf('.') + 1));
        }
    }
}
