// Stand-in for the Android platform: Android.App (activities, application, dialogs).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public bool Exported { get; set; }
        public string Name { get; set; }
        public string ParentActivity { get; set; }
        public Type ParentActivityType { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public bool AllowBackup { get; set; }
        public string Label { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public string Name { get; set; }
        public string Permission { get; set; }
        public bool Exported { get; set; }
    }

    public partial class Application : ContextWrapper
    {
        public Application() { }
        public Application(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { }
        public static Context Context { get { return Host.Application; } }
        public virtual void OnCreate() { }
        public virtual void OnTerminate() { }
        internal readonly List<IActivityLifecycleCallbacks> callbacks = new List<IActivityLifecycleCallbacks>();
        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks cb) { callbacks.Add(cb); }
        public interface IActivityLifecycleCallbacks
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityDestroyed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivitySaveInstanceState(Activity activity, Bundle outState);
            void OnActivityStarted(Activity activity);
            void OnActivityStopped(Activity activity);
        }
        internal static void Each(Action<IActivityLifecycleCallbacks> a)
        {
            if (Host.Application != null) foreach (var c in Host.Application.callbacks.ToList()) a(c);
        }
    }

    public partial class Activity : ContextWrapper
    {
        public Activity() { }
        public Activity(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { }
        public Intent Intent { get; set; }
        public View ContentView { get; private set; }
        public bool IsFinishing { get; private set; }
        public bool IsDestroyed { get; private set; }
        public string Title { get; set; }
        public ActionBar ActionBar { get; } = new ActionBar();
        public Window Window { get { return window ?? (window = new Window(this)); } }
        Window window;
        public IMenu Menu { get; private set; }
        public Activity Parent { get { return null; } }
        public LayoutInflater LayoutInflater { get { return new LayoutInflater(this); } }
        public Application Application { get { return Host.Application; } }
        public IWindowManager WindowManager { get { return new WindowManagerImpl(); } }
        public View CurrentFocus { get { return focused; } }
        internal View focused;
        public MenuInflater MenuInflater { get { return new MenuInflater(this); } }
        public override Context ApplicationContext { get { return Host.Application; } }
        internal Activity caller;
        internal int requestCode = -1;
        Result resultCode = Result.Canceled;
        Intent resultData;

        internal static void Create(Type type, Intent intent, Activity from, int requestCode)
        {
            var a = (Activity)Activator.CreateInstance(type);
            a.Intent = intent;
            a.caller = from;
            a.requestCode = requestCode;
            a.Title = type.GetCustomAttributes(typeof(ActivityAttribute), false).Cast<ActivityAttribute>().FirstOrDefault()?.Label ?? type.Name;
            var prev = Host.Current;
            lock (Host.Activities) Host.Activities.Add(a);
            prev?.Pause();
            // The saved state is always null here, unlike Android, which passes the saved bundle
            // when an activity is recreated.
            a.OnCreate(null);
            if (a.IsFinishing) return;
            a.OnStart();
            a.Resume();
            a.BuildMenu(); // the action bar makes the options menu once the screen is up
            if (prev != null && !prev.IsFinishing) prev.OnStop();
        }

        bool resumed;
        void Resume()
        {
            if (resumed) return;
            resumed = true;
            OnResume();
            OnPostResume();
        }
        void Pause()
        {
            if (!resumed) return;
            resumed = false;
            OnPause();
        }

        // As on Android, the base methods tell the Application's lifecycle callbacks.
        protected virtual void OnCreate(Bundle savedInstanceState) { Application.Each(c => c.OnActivityCreated(this, savedInstanceState)); }
        protected virtual void OnStart() { Application.Each(c => c.OnActivityStarted(this)); }
        protected virtual void OnResume() { Application.Each(c => c.OnActivityResumed(this)); }
        protected virtual void OnPostResume() { }
        protected virtual void OnPause() { Application.Each(c => c.OnActivityPaused(this)); }
        protected virtual void OnStop() { Application.Each(c => c.OnActivityStopped(this)); }
        protected virtual void OnRestart() { }
        protected virtual void OnDestroy() { Application.Each(c => c.OnActivityDestroyed(this)); }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnSaveInstanceState(Bundle outState) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }
        public virtual bool OnCreateOptionsMenu(IMenu menu) { return true; }
        public virtual bool OnPrepareOptionsMenu(IMenu menu) { return true; }
        public virtual bool OnOptionsItemSelected(IMenuItem item) { return false; }
        public virtual void OnBackPressed() { Finish(); }
        // The back key goes to OnKeyDown first; left to the base, it is the back press.
        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e) { if (keyCode != Keycode.Back) return false; OnBackPressed(); return true; }
        public virtual void OnWindowFocusChanged(bool hasFocus) { }
        public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }

        /// <summary>The options menu as the action bar shows it.</summary>
        public IMenu BuildMenu()
        {
            var m = new Menu(this);
            OnCreateOptionsMenu(m);
            OnPrepareOptionsMenu(m);
            Menu = m;
            return m;
        }
        /// <summary>
        /// This does nothing in this stub, unlike Android, which calls OnCreateOptionsMenu and
        /// OnPrepareOptionsMenu again. The menu changes only when BuildMenu runs.
        /// </summary>
        public void InvalidateOptionsMenu() { }

        public virtual void SetContentView(int layoutResID) { SetContentView(LayoutInflater.Inflate(layoutResID, null)); }
        public virtual void SetContentView(View view)
        {
            ContentView = view;
            // The window's content frame (android.R.id.content) holds the content view.
            contentFrame = new FrameLayout(this) { Id = Android.Resource.Id.Content };
            contentFrame.AddView(view);
        }
        FrameLayout contentFrame;
        public T FindViewById<T>(int id) where T : View { return (T)FindViewById(id); }
        public View FindViewById(int id) { return contentFrame?.FindViewById(id); }

        public void RunOnUiThread(Action action) { if (Host.OnUiThread) action(); else Host.Post(action); }
        public virtual void StartActivityForResult(Intent intent, int requestCode) { intent.Launch(this, requestCode); }
        public virtual void StartActivityForResult(Type type, int requestCode) { StartActivityForResult(new Intent(this, type), requestCode); }
        public void SetResult(Result resultCode) { this.resultCode = resultCode; }
        public void SetResult(Result resultCode, Intent data) { this.resultCode = resultCode; resultData = data; }
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            // The stand-in device grants what the app asks for.
            Host.Post(() => OnRequestPermissionsResult(requestCode, permissions, permissions.Select(p => Android.Content.PM.Permission.Granted).ToArray()));
        }
        /// <summary>
        /// Every permission reads as granted in this stub, unlike Android, which reports Denied
        /// until the user grants it.
        /// </summary>
        public Android.Content.PM.Permission CheckSelfPermission(string permission) { return Android.Content.PM.Permission.Granted; }
        /// <summary>
        /// This is always false in this stub, so rationale branches never run.
        /// </summary>
        public bool ShouldShowRequestPermissionRationale(string permission) { return false; }
        public void OverridePendingTransition(int enterAnim, int exitAnim) { }
        /// <summary>
        /// Empty in this stub, unlike Android, which destroys the activity and creates it again.
        /// </summary>
        public virtual void Recreate() { }

        public virtual void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            Host.Run(() =>
            {
                bool wasTop = Host.Current == this;
                lock (Host.Activities) Host.Activities.Remove(this);
                lock (Host.Dialogs) Host.Dialogs.RemoveAll(d => d.Context == this);
                Pause();
                OnStop();
                OnDestroy();
                IsDestroyed = true;
                var back = Host.Current;
                if (caller != null && requestCode >= 0 && !caller.IsFinishing)
                    caller.OnActivityResult(requestCode, resultCode, resultData);
                if (wasTop && back != null)
                {
                    back.OnRestart();
                    back.OnStart();
                    back.Resume();
                }
            });
        }

        public void FinishAffinity()
        {
            foreach (var a in Host.Activities.ToList().AsEnumerable().Reverse()) a.Finish();
        }

        public void FinishAndRemoveTask() { FinishAffinity(); }

        /// <summary>Hands a picked file (or a cancel, for null) to the activity that asked for
        /// one with StartActivityForResult.</summary>
        public static bool DeliverPick(string path)
        {
            var p = Host.PendingRequest;
            if (p == null) return false;
            Host.PendingRequest = null;
            Intent data = null;
            if (path != null) data = new Intent().SetData(Android.Net.Uri.FromFile(new Java.IO.File(path)));
            Host.Run(() => p.Item1.OnActivityResult(p.Item2, path != null ? Result.Ok : Result.Canceled, data));
            return true;
        }
    }

    public class ActivityOptions : Java.Lang.Object
    {
        public static ActivityOptions MakeCustomAnimation(Context context, int enterResId, int exitResId) { return new ActivityOptions(); }
        public static ActivityOptions MakeSceneTransitionAnimation(Activity activity) { return new ActivityOptions(); }
        public static ActivityOptions MakeSceneTransitionAnimation(Activity activity, View sharedElement, string sharedElementName) { return new ActivityOptions(); }
        public Bundle ToBundle() { return new Bundle(); }
    }

    public class ActionBar : Java.Lang.Object
    {
        public string Title { get; set; }
        public string Subtitle { get; set; }
        public void SetDisplayHomeAsUpEnabled(bool b) { }
        public void SetHomeButtonEnabled(bool b) { }
        public void SetDisplayShowHomeEnabled(bool b) { }
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable d) { }
        public void SetIcon(int resId) { }
        public void Hide() { }
        public void Show() { }
        /// <summary>
        /// Always 0 in this stub, unlike Android, which gives the bar's real height in pixels.
        /// </summary>
        public int Height { get { return 0; } }
    }

    public partial class Dialog : Java.Lang.Object, IDialogInterface
    {
        public Dialog(Context context) { Context = context; }
        public Dialog(Context context, int themeResId) { Context = context; }
        public Context Context { get; }
        public bool IsShowing { get; private set; }
        public View ContentView { get; protected set; }
        public string Title { get; set; }
        public Window Window { get { return window ?? (window = new Window(Context)); } }
        Window window;
        public bool Cancelable { get; private set; } = true;
        public event EventHandler DismissEvent;
        public event EventHandler CancelEvent;
        public event EventHandler ShowEvent;
        public bool RequestWindowFeature(int featureId) { return true; }
        public void SetCancelable(bool flag) { Cancelable = flag; }
        /// <summary>
        /// Ignored in this stub, unlike Android, where this decides whether a touch outside cancels
        /// the dialog.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool flag) { }
        public void SetTitle(string title) { Title = title; }
        public virtual void SetContentView(int layoutResID) { ContentView = new LayoutInflater(Context).Inflate(layoutResID, null); }
        public virtual void SetContentView(View view) { ContentView = view; }
        public T FindViewById<T>(int id) where T : View { return (T)ContentView?.FindViewById(id); }
        public View FindViewById(int id) { return ContentView?.FindViewById(id); }
        bool created;
        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnStop() { }
        public virtual void OnBackPressed() { if (Cancelable) Cancel(); }
        public virtual void Create() { if (!created) { created = true; OnCreate(null); } }
        public virtual void Show()
        {
            // A window needs a live activity (Android's WindowManager refuses a destroyed one's).
            if (Context is Activity a && a.IsDestroyed) throw new WindowManagerBadTokenException("Unable to add window -- token is not valid; is your activity running?");
            Host.Run(() =>
            {
                Create();
                if (IsShowing) return;
                IsShowing = true;
                lock (Host.Dialogs) Host.Dialogs.Add(this);
                OnStart();
                ShowEvent?.Invoke(this, EventArgs.Empty);
            });
        }
        public virtual void Dismiss()
        {
            Host.Run(() =>
            {
                if (!IsShowing) return;
                IsShowing = false;
                lock (Host.Dialogs) Host.Dialogs.Remove(this);
                OnStop();
                DismissEvent?.Invoke(this, EventArgs.Empty);
            });
        }
        public virtual void Cancel() { CancelEvent?.Invoke(this, EventArgs.Empty); Dismiss(); }
        /// <summary>
        /// This dismisses the dialog in this stub, firing DismissEvent. Android's Hide only hides
        /// the window and keeps the dialog, which can be shown again.
        /// </summary>
        public void Hide() { Dismiss(); }
    }

    public partial class AlertDialog : Dialog
    {
        public AlertDialog(Context context) : base(context) { }
        public string Message { get; set; }
        internal readonly Dictionary<int, Tuple<string, EventHandler<DialogClickEventArgs>>> buttons = new Dictionary<int, Tuple<string, EventHandler<DialogClickEventArgs>>>();
        internal string[] items;
        internal EventHandler<DialogClickEventArgs> itemClick;
        public void SetMessage(string message) { Message = message; }
        public void SetButton(int which, string text, EventHandler<DialogClickEventArgs> handler) { buttons[which] = Tuple.Create(text, handler); }
        /// <summary>
        /// Always null in this stub, unlike Android, which returns the button once the dialog is
        /// shown.
        /// </summary>
        public Button GetButton(int which) { return null; }
        /// <summary>Presses a button: -1 positive, -2 negative, -3 neutral.</summary>
        public void Press(int which)
        {
            Host.Run(() =>
            {
                Dismiss();
                if (buttons.TryGetValue(which, out var b)) b.Item2?.Invoke(this, new DialogClickEventArgs(which));
            });
        }
        public void PickItem(int i) { Host.Run(() => { Dismiss(); itemClick?.Invoke(this, new DialogClickEventArgs(i)); }); }
        public IEnumerable<string> ButtonTexts { get { return buttons.OrderByDescending(b => b.Key).Select(b => b.Key + "=" + b.Value.Item1); } }
        public IEnumerable<string> Items { get { return items ?? new string[0]; } }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog d;
            public Builder(Context context) { d = new AlertDialog(context); }
            /// <summary>
            /// The theme argument is ignored in this stub.
            /// </summary>
            public Builder(Context context, int theme) : this(context) { }
            public Builder SetTitle(string t) { d.Title = t; return this; }
            public Builder SetTitle(int id) { d.Title = Host.GetString(id); return this; }
            public Builder SetMessage(string m) { d.Message = m; return this; }
            public Builder SetMessage(int id) { d.Message = Host.GetString(id); return this; }
            public Builder SetCancelable(bool c) { d.SetCancelable(c); return this; }
            /// <summary>
            /// The icon is dropped in this stub, so the dialog keeps no icon.
            /// </summary>
            public Builder SetIcon(int id) { return this; }
            public Builder SetIcon(Android.Graphics.Drawables.Drawable dr) { return this; }
            public Builder SetView(View v) { d.ContentView = v; return this; }
            public Builder SetView(int layout) { d.ContentView = new LayoutInflater(d.Context).Inflate(layout, null); return this; }
            public Builder SetPositiveButton(string t, EventHandler<DialogClickEventArgs> h) { d.SetButton(-1, t, h); return this; }
            public Builder SetPositiveButton(string t, IDialogInterfaceOnClickListener l) { d.SetButton(-1, t, (s, e) => l?.OnClick(d, e.Which)); return this; }
            public Builder SetCustomTitle(View v) { d.Title = (v as TextView)?.Text; return this; }
            public Builder SetNegativeButton(string t, EventHandler<DialogClickEventArgs> h) { d.SetButton(-2, t, h); return this; }
            public Builder SetNeutralButton(string t, EventHandler<DialogClickEventArgs> h) { d.SetButton(-3, t, h); return this; }
            public Builder SetPositiveButton(int t, EventHandler<DialogClickEventArgs> h) { return SetPositiveButton(Host.GetString(t), h); }
            public Builder SetNegativeButton(int t, EventHandler<DialogClickEventArgs> h) { return SetNegativeButton(Host.GetString(t), h); }
            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> h) { d.items = items; d.itemClick = h; return this; }
            public Builder SetOnDismissListener(IDialogInterfaceOnDismissListener l) { d.DismissEvent += (s, e) => l.OnDismiss(d); return this; }
            public AlertDialog Create() { return d; }
            public AlertDialog Show() { d.Show(); return d; }
        }
    }

    public interface IDialogInterfaceOnDismissListener { void OnDismiss(IDialogInterface dialog); }
}
