// Stand-in for the Android platform: Android.Views (the view tree, inflation from the app's
// Resources/layout, menus and windows).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0, CenterHorizontal = 1, Left = 3, Right = 5, CenterVertical = 16, Top = 48, Bottom = 80,
        Center = 17, Start = 8388611, End = 8388613, FillHorizontal = 7, FillVertical = 112, Fill = 119, ClipHorizontal = 8
    }

    public interface IViewParent { IViewParent Parent { get; } }

    public partial class View : Java.Lang.Object, IViewParent
    {
        public View(Context context) { Context = context; }
        /// <summary>
        /// The attribute set is ignored here, so nothing is read from it, unlike Android's View,
        /// which reads its layout attributes in this constructor.
        /// </summary>
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }
        /// <summary>
        /// Nothing is set here, so Context stays null, unlike the platform constructor, which wraps
        /// an existing Java object.
        /// </summary>
        public View(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { }
        public Context Context { get; internal set; }
        public virtual int Id { get; set; } = -1;
        public virtual ViewStates Visibility { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public bool Clickable { get; set; }
        public bool Focusable { get; set; }
        public bool Selected { get; set; }
        public bool Activated { get; set; }
        public float Alpha { get; set; } = 1;
        public float Elevation { get; set; }
        public float TranslationX { get; set; }
        public float TranslationY { get; set; }
        public float Rotation { get; set; }
        public float ScaleX { get; set; } = 1;
        public float ScaleY { get; set; } = 1;
        /// <summary>
        /// Size and position always read 0 in this stub, unlike Android, where they give the
        /// laid-out values.
        /// </summary>
        public int Width { get { return 0; } }
        public int Height { get { return 0; } }
        public int MeasuredWidth { get { return 0; } }
        public int MeasuredHeight { get { return 0; } }
        public int Left { get { return 0; } }
        public int Top { get { return 0; } }
        public Java.Lang.Object Tag { get; set; }
        public IViewParent Parent { get; internal set; }
        public string TransitionName { get; set; }
        public bool FocusableInTouchMode { get; set; }
        public LayerType LayerType { get; set; }
        /// <summary>
        /// Ids here start above 0x00ff0000 and never wrap, unlike Android's GenerateViewId, which
        /// counts from 1 and wraps before 0x01000000.
        /// </summary>
        static int nextId = 0x00ff0000;
        public static int GenerateViewId() { return System.Threading.Interlocked.Increment(ref nextId); }
        public void SetPaddingRelative(int s, int t, int e, int b) { }
        /// <summary>
        /// Every view here starts with match-parent by wrap-content params, unlike Android, where
        /// LayoutParameters stays null until a parent assigns them.
        /// </summary>
        public ViewGroup.LayoutParams LayoutParameters { get; set; } = new ViewGroup.LayoutParams(-1, -2);
        public Android.Graphics.Drawables.Drawable Background { get; set; }
        public View RootView { get { View v = this; while (v.Parent is View p) v = p; return v; } }
        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<FocusChangeEventArgs> FocusChange;
        public event EventHandler<TouchEventArgs> Touch;
        public event EventHandler<KeyEventArgs> KeyPress;
        public bool HasOnClickListeners { get { return Click != null || clickListener != null; } }
        IOnClickListener clickListener;
        public void SetOnClickListener(IOnClickListener l) { clickListener = l; }
        public void SetOnLongClickListener(IOnLongClickListener l) { LongClick += (s, e) => e.Handled = l.OnLongClick(this); }
        /// <summary>
        /// The listener is dropped, so touches never reach it, unlike Android, which keeps it and
        /// calls it for each touch event.
        /// </summary>
        public void SetOnTouchListener(IOnTouchListener l) { }
        public virtual bool PerformClick()
        {
            // A disabled view returns false here without running handlers, unlike Android's
            // PerformClick, which calls the click listener whatever the enabled state.
            if (!Enabled) return false;
            Click?.Invoke(this, EventArgs.Empty);
            clickListener?.OnClick(this);
            return Click != null || clickListener != null;
        }
        public bool PerformLongClick() { var e = new LongClickEventArgs(true); LongClick?.Invoke(this, e); return LongClick != null; }
        public bool CallOnClick() { return PerformClick(); }
        public T FindViewById<T>(int id) where T : View { return (T)FindViewById(id); }
        public virtual View FindViewById(int id) { return Id == id ? this : null; }
        public View FindViewWithTag(Java.Lang.Object tag) { return Walk().FirstOrDefault(v => Equals(v.Tag, tag)); }
        public virtual IEnumerable<View> Walk() { yield return this; }
        public bool Post(Action a) { Host.Post(a); return true; }
        public bool PostDelayed(Action a, long ms) { Host.PostDelayed(a, ms); return true; }
        // The activity's focused view (its CurrentFocus) is the one that last asked for focus.
        public bool RequestFocus() { if (Context is Android.App.Activity a) a.focused = this; return true; }
        public void ClearFocus() { if (Context is Android.App.Activity a && a.focused == this) a.focused = null; }
        public bool IsShown { get { return IsShownIn(null); } }
        /// <summary>
        /// Always false here, unlike Android, where it is true when this view or a descendant holds
        /// focus.
        /// </summary>
        public bool HasFocus { get { return false; } }
        public IBinder WindowToken { get { return null; } }
        public void SetBackgroundColor(Android.Graphics.Color c) { }
        public void SetBackgroundResource(int id) { }
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable d) { Background = d; }
        public void SetPadding(int l, int t, int r, int b) { }
        public void SetMinimumHeight(int h) { }
        public void SetMinimumWidth(int w) { }
        public void SetLayerType(LayerType t, Android.Graphics.Paint p) { }
        public void SetWillNotDraw(bool b) { }
        public void Invalidate() { }
        public void RequestLayout() { }
        public void StartAnimation(Android.Views.Animations.Animation a) { }
        public void ClearAnimation() { }
        public void Measure(int w, int h) { }
        public void BringToFront() { }
        public void SetX(float x) { }
        public void SetY(float y) { }
        public ViewPropertyAnimator Animate() { return new ViewPropertyAnimator(); }
        protected virtual void OnDraw(Android.Graphics.Canvas canvas) { }
        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) { }
        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh) { }
        protected void SetMeasuredDimension(int w, int h) { }
        public static View Inflate(Context context, int resource, ViewGroup root) { return new LayoutInflater(context).Inflate(resource, root); }

        /// <summary>One line for the text screen.</summary>
        public virtual string Describe() { return GetType().Name; }

        public interface IOnClickListener { void OnClick(View v); }
        public interface IOnLongClickListener { bool OnLongClick(View v); }
        public interface IOnTouchListener { bool OnTouch(View v, MotionEvent e); }
        public class LongClickEventArgs : EventArgs { public LongClickEventArgs(bool handled) { Handled = handled; } public bool Handled { get; set; } }
        public class FocusChangeEventArgs : EventArgs { public FocusChangeEventArgs(bool hasFocus) { HasFocus = hasFocus; } public bool HasFocus { get; } }
        public class TouchEventArgs : EventArgs { public MotionEvent Event { get; set; } public bool Handled { get; set; } }
        public class KeyEventArgs : EventArgs { public Keycode KeyCode { get; set; } public KeyEvent Event { get; set; } public bool Handled { get; set; } }
        /// <summary>
        /// The mode is dropped and the size comes back unchanged, unlike Android, which packs the
        /// mode into the top two bits.
        /// </summary>
        public static class MeasureSpec { public static int MakeMeasureSpec(int size, MeasureSpecMode mode) { return size; } }
    }

    public interface IWindowManager { Display DefaultDisplay { get; } WindowMetrics CurrentWindowMetrics { get; } }
    public class WindowManagerBadTokenException : Exception { public WindowManagerBadTokenException(string m) : base(m) { } }
    internal class WindowManagerImpl : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay { get { return new Display(); } }
        public WindowMetrics CurrentWindowMetrics { get { return new WindowMetrics(); } }
    }
    public class Display : Java.Lang.Object { public void GetMetrics(DisplayMetrics m) { } public void GetRealMetrics(DisplayMetrics m) { } }
    public class WindowMetrics : Java.Lang.Object
    {
        /// <summary>
        /// A fixed 1080 by 1920 rectangle, unlike Android, which gives the window's real bounds.
        /// </summary>
        public Android.Graphics.Rect Bounds { get { return new Android.Graphics.Rect(0, 0, 1080, 1920); } }
        public WindowInsets WindowInsets { get { return new WindowInsets(); } }
    }
    public class WindowInsets : Java.Lang.Object
    {
        public Android.Graphics.Insets GetInsetsIgnoringVisibility(int typeMask) { return new Android.Graphics.Insets(); }
        public static class Type { public static int SystemBars() { return 519; } public static int NavigationBars() { return 2; } public static int StatusBars() { return 1; } }
    }

    public enum MeasureSpecMode { Unspecified = 0, Exactly = 1073741824, AtMost = -2147483648 }
    public enum LayerType { None = 0, Software = 1, Hardware = 2 }
    public interface IBinder { }
    public class MotionEvent : Java.Lang.Object { public MotionEventActions Action { get; set; } public float GetX() { return 0; } public float GetY() { return 0; } }
    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }
    public class ViewPropertyAnimator : Java.Lang.Object
    {
        public ViewPropertyAnimator Alpha(float v) { return this; }
        public ViewPropertyAnimator TranslationY(float v) { return this; }
        public ViewPropertyAnimator TranslationX(float v) { return this; }
        public ViewPropertyAnimator Rotation(float v) { return this; }
        public ViewPropertyAnimator SetDuration(long ms) { return this; }
        /// <summary>
        /// The end action runs at once and Start does nothing, unlike Android, which runs it after
        /// the animation has finished.
        /// </summary>
        public ViewPropertyAnimator WithEndAction(Java.Lang.IRunnable r) { r.Run(); return this; }
        public void Start() { }
    }

    public partial class ViewGroup : View
    {
        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }
        public ViewGroup(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }
        protected readonly List<View> children = new List<View>();
        public int ChildCount { get { return children.Count; } }
        public View GetChildAt(int i) { return i >= 0 && i < children.Count ? children[i] : null; }
        public virtual void AddView(View child) { AddView(child, -1); }
        public virtual void AddView(View child, int index)
        {
            // A child that already has a parent is moved here, unlike Android, which throws
            // IllegalStateException when it is added again.
            if (child.Parent is ViewGroup old) old.children.Remove(child);
            child.Parent = this;
            if (index < 0 || index > children.Count) children.Add(child); else children.Insert(index, child);
        }
        public void AddView(View child, LayoutParams p) { child.LayoutParameters = p; AddView(child); }
        public virtual void AddView(View child, int index, LayoutParams p) { child.LayoutParameters = p; AddView(child, index); }
        /// <summary>
        /// The width and height are ignored here, unlike Android, which gives the child layout
        /// params of that size.
        /// </summary>
        public void AddView(View child, int w, int h) { AddView(child); }
        public virtual void RemoveView(View child) { children.Remove(child); child.Parent = null; }
        public void RemoveViewAt(int i) { RemoveView(children[i]); }
        public virtual void RemoveAllViews() { foreach (var c in children) c.Parent = null; children.Clear(); }
        public int IndexOfChild(View v) { return children.IndexOf(v); }
        public Android.Animation.LayoutTransition LayoutTransition { get; set; }
        public override View FindViewById(int id)
        {
            if (Id == id) return this;
            foreach (var c in children) { var v = c.FindViewById(id); if (v != null) return v; }
            return null;
        }
        public override IEnumerable<View> Walk() { yield return this; foreach (var c in children) foreach (var v in c.Walk()) yield return v; }
        public IEnumerable<View> Children { get { return children; } }
        /// <summary>Whether a visible child is on the screen (a closed sliding panel is not).</summary>
        internal virtual bool Shows(View child) { return true; }

        public partial class LayoutParams : Java.Lang.Object
        {
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public LayoutParams(LayoutParams source) : this(source.Width, source.Height) { }
            public int Width { get; set; }
            public int Height { get; set; }
            public const int MatchParent = -1;
            public const int WrapContent = -2;
            public const int FillParent = -1;
        }

        public partial class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public MarginLayoutParams(LayoutParams source) : base(source) { }
            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }
            public void SetMargins(int l, int t, int r, int b) { LeftMargin = l; TopMargin = t; RightMargin = r; BottomMargin = b; }
        }
    }

    /// <summary>Attributes of one layout element.</summary>
    public class XmlAttributes : Java.Lang.Object, IAttributeSet
    {
        public XmlAttributes(XElement e)
        {
            foreach (var a in e.Attributes()) Values[a.Name.LocalName] = a.Value;
        }
        public readonly Dictionary<string, string> Values = new Dictionary<string, string>();
        public string Get(string name) { return Values.TryGetValue(name, out var v) ? v : null; }
        public int AttributeCount { get { return Values.Count; } }
        public string GetAttributeValue(string ns, string name) { return Get(name); }
    }

    public partial class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;
        public LayoutInflater(Context context) { this.context = context; }
        public Context Context { get { return context; } }
        public static LayoutInflater From(Context context) { return new LayoutInflater(context); }
        public View Inflate(int resource, ViewGroup root) { return Inflate(resource, root, root != null); }
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var file = Host.ResourceFile("layout", "Layout", resource);
            if (!File.Exists(file)) throw new InvalidOperationException("Layout file missing: " + Path.GetFileName(file));
            var v = Build(XDocument.Load(file).Root);
            if (root != null && attachToRoot) { root.AddView(v); return root; }
            return v;
        }

        View Build(XElement e)
        {
            if (e.Name.LocalName == "include")
            {
                var name = ((string)e.Attributes().First(a => a.Name.LocalName == "layout")).Substring(8);
                var inc = Inflate(Host.ResourceId("Layout", name), null, false);
                var id = e.Attributes().FirstOrDefault(a => a.Name.LocalName == "id");
                if (id != null) inc.Id = IdOf(id.Value);
                return inc;
            }
            // A merge root becomes a FrameLayout here, unlike Android, which adds the merge's
            // children straight into the given root and requires that root.
            if (e.Name.LocalName == "merge") e.Name = "FrameLayout";
            var type = Host.ViewType(e.Name.LocalName) ?? typeof(View);
            var attrs = new XmlAttributes(e);
            View v;
            var ctor2 = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            if (ctor2 != null) v = (View)ctor2.Invoke(new object[] { context, attrs });
            else v = (View)Activator.CreateInstance(type, context);
            var idv = attrs.Get("id");
            if (idv != null) v.Id = IdOf(idv);
            switch (attrs.Get("visibility")) { case "gone": v.Visibility = ViewStates.Gone; break; case "invisible": v.Visibility = ViewStates.Invisible; break; }
            if (attrs.Get("enabled") == "false") v.Enabled = false;
            v.Apply(attrs);
            if (v is ViewGroup g)
                foreach (var c in e.Elements()) g.AddView(Build(c));
            return v;
        }

        static int IdOf(string value)
        {
            var name = value.Substring(value.IndexOf('/') + 1);
            if (value.StartsWith("@android:id/")) return Android.Resource.Id.ByName(name);
            return Host.ResourceId("Id", name);
        }
    }

    public partial class View
    {
        /// <summary>Takes the attributes of its layout element that hold state.</summary>
        protected internal virtual void Apply(XmlAttributes attrs) { }
    }

    public partial class Window : Java.Lang.Object
    {
        public Window(Context context) { Context = context; }
        public Context Context { get; }
        /// <summary>
        /// The activity's content view stands in for the decor view, and a window for any other
        /// context gives null, unlike Android, whose decor view is the window's own top-level view.
        /// </summary>
        public View DecorView { get { return (Context as Android.App.Activity)?.ContentView; } }
        public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable d) { }
        public void SetBackgroundDrawableResource(int id) { }
        public void SetLayout(int w, int h) { }
        public void SetSoftInputMode(SoftInput mode) { }
        public void SetGravity(GravityFlags g) { }
        public void AddFlags(WindowManagerFlags f) { }
        public void ClearFlags(WindowManagerFlags f) { }
        public void SetFlags(WindowManagerFlags f, WindowManagerFlags mask) { }
        public void SetStatusBarColor(Android.Graphics.Color c) { }
        public void SetNavigationBarColor(Android.Graphics.Color c) { }
        public void SetWindowAnimations(int id) { }
        public void RequestFeature(WindowFeatures f) { }
        public Android.Views.InputMethods.IWindowInsetsController InsetsController { get { return null; } }
    }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(-1, -2) { }
        public int WindowAnimations { get; set; }
        public GravityFlags Gravity { get; set; }
        public float DimAmount { get; set; }
    }

    [Flags] public enum WindowManagerFlags { KeepScreenOn = 128, Fullscreen = 1024, DimBehind = 2, NotTouchable = 16, TranslucentStatus = 67108864, DrawsSystemBarBackgrounds = -2147483648 }
    public enum WindowFeatures { NoTitle = 1, ActionBar = 8, IndeterminateProgress = 5, ContentTransitions = 12 }
    [Flags] public enum SoftInput { StateHidden = 2, StateAlwaysHidden = 3, StateVisible = 4, AdjustResize = 16, AdjustPan = 32, AdjustNothing = 48 }
    public enum Keycode { Back = 4, Enter = 66, Menu = 82, Search = 84, Unknown = 0 }
    public enum KeyEventActions { Down = 0, Up = 1 }
    public class KeyEvent : Java.Lang.Object { public KeyEventActions Action { get; set; } public Keycode KeyCode { get; set; } }

    public interface IMenu
    {
        IMenuItem FindItem(int id);
        IMenuItem Add(int groupId, int itemId, int order, string title);
        IMenuItem Add(string title);
        int Size();
        IMenuItem GetItem(int index);
        void Clear();
        void RemoveItem(int id);
    }

    public interface IMenuItem
    {
        int ItemId { get; }
        string TitleFormatted { get; }
        IMenuItem SetVisible(bool visible);
        IMenuItem SetEnabled(bool enabled);
        IMenuItem SetTitle(string title);
        IMenuItem SetIcon(int iconRes);
        IMenuItem SetChecked(bool c);
        IMenuItem SetShowAsAction(ShowAsAction a);
        bool IsVisible { get; }
        bool IsEnabled { get; }
        bool IsChecked { get; }
        Java.Lang.Object Title { get; }
    }

    [Flags] public enum ShowAsAction { Never = 0, IfRoom = 1, Always = 2, WithText = 4 }

    public class Menu : Java.Lang.Object, IMenu
    {
        public Menu(Context context) { Context = context; }
        public Context Context { get; }
        public readonly List<MenuItem> Items = new List<MenuItem>();
        public IMenuItem FindItem(int id) { return Items.FirstOrDefault(i => i.ItemId == id); }
        public IMenuItem Add(int groupId, int itemId, int order, string title) { var i = new MenuItem(itemId, title); Items.Add(i); return i; }
        public IMenuItem Add(string title) { return Add(0, 0, 0, title); }
        public int Size() { return Items.Count; }
        public IMenuItem GetItem(int index) { return Items[index]; }
        public void Clear() { Items.Clear(); }
        public void RemoveItem(int id) { Items.RemoveAll(i => i.ItemId == id); }
    }

    public class MenuItem : Java.Lang.Object, IMenuItem
    {
        public MenuItem(int id, string title) { ItemId = id; TitleFormatted = title; }
        public int ItemId { get; }
        public string TitleFormatted { get; private set; }
        public Java.Lang.Object Title { get { return TitleFormatted; } }
        public bool IsVisible { get; private set; } = true;
        public bool IsEnabled { get; private set; } = true;
        public bool IsChecked { get; private set; }
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
        public IMenuItem SetEnabled(bool enabled) { IsEnabled = enabled; return this; }
        public IMenuItem SetTitle(string title) { TitleFormatted = title; return this; }
        public IMenuItem SetIcon(int iconRes) { return this; }
        public IMenuItem SetChecked(bool c) { IsChecked = c; return this; }
        public IMenuItem SetShowAsAction(ShowAsAction a) { return this; }
    }

    public class MenuInflater : Java.Lang.Object
    {
        readonly Context context;
        public MenuInflater(Context context) { this.context = context; }
        public void Inflate(int menuRes, IMenu menu)
        {
            var file = Host.ResourceFile("menu", "Menu", menuRes);
            XNamespace a = "http://schemas.android.com/apk/res/android";
            foreach (var e in XDocument.Load(file).Descendants("item"))
            {
                var id = (string)e.Attribute(a + "id");
                // Only the id, title and visibility are read here, and group and order are always
                // 0, unlike Android, which also applies the item's other attributes.
                var item = menu.Add(0, id == null ? 0 : Host.ResourceId("Id", id.Substring(id.IndexOf('/') + 1)), 0, Host.StringValue((string)e.Attribute(a + "title")));
                if ((string)e.Attribute(a + "visible") == "false") item.SetVisible(false);
            }
        }
    }
}

namespace Android.Views.Animations
{
    public class Animation : Java.Lang.Object
    {
        public long Duration { get; set; }
        public bool FillAfter { get; set; }
        public event EventHandler<AnimationEndEventArgs> AnimationEnd;
        public class AnimationEndEventArgs : EventArgs { }
    }
    public static class AnimationUtils
    {
        /// <summary>
        /// An empty Animation comes back for any id, unlike Android, which loads the animation
        /// resource and throws for an unknown one.
        /// </summary>
        public static Animation LoadAnimation(Context context, int id) { return new Animation(); }
    }
}
