// Stand-in for the Android platform: the Android-only libraries the app uses (Material
// components, ZXing.Mobile's camera scanner, Glide, SlidingUpPanel, PhotoView, the Android API of
// Xamarin.Essentials, Plugin.Permissions/CurrentActivity, MSAL's Android continuation helper).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Google.Android.Material.Button
{
    public partial class MaterialButton : global::Android.Widget.Button
    {
        /// <summary>
        /// Imitates the Android-only libraries the app uses: Material widgets, a camera barcode
        /// scanner, Glide, a sliding panel, Xamarin.Essentials, the permission and current-activity
        /// plugins, and MSAL's continuation helper. Most members only store values or return the
        /// builder. The text screen feeds input through static hooks: MobileBarcodeScanner.Present
        /// sends a code to the scanner view that called StartScanning, and MediaPicker.Deliver
        /// completes the capture that is waiting. Many setters, options and styling calls are
        /// ignored, so these classes show nothing about how the real widgets draw or animate.
        /// </summary>
        public MaterialButton(Context c) : base(c) { }
        public MaterialButton(Context c, IAttributeSet a) : base(c, a) { }
        /// <summary>
        /// The style attribute s is dropped here, while Material's own three-argument constructor
        /// passes it on.
        /// </summary>
        public MaterialButton(Context c, IAttributeSet a, int s) : base(c, a) { }
        public int IconResource { get; set; }
        /// <summary>
        /// Empty in this stub, unlike Material, which loads and shows the drawable as the button's
        /// icon.
        /// </summary>
        public void SetIconResource(int id) { }
        public global::Android.Content.Res.ColorStateList IconTint { get; set; }
        public global::Android.Content.Res.ColorStateList BackgroundTintList { get; set; }
        public global::Android.Content.Res.ColorStateList StrokeColor { get; set; }
        public int StrokeWidth { get; set; }
        public int CornerRadius { get; set; }
        public global::Android.Graphics.Drawables.Drawable Icon { get; set; }
    }
}

namespace Google.Android.Material.CheckBox
{
    public partial class MaterialCheckBox : global::Android.Widget.CheckBox
    {
        public MaterialCheckBox(Context c) : base(c) { }
        public MaterialCheckBox(Context c, IAttributeSet a) : base(c, a) { }
    }
}

namespace Google.Android.Material.TextView
{
    public partial class MaterialTextView : global::Android.Widget.TextView
    {
        public MaterialTextView(Context c) : base(c) { }
        public MaterialTextView(Context c, IAttributeSet a) : base(c, a) { }
    }
}

namespace Google.Android.Material.Divider
{
    public partial class MaterialDivider : View
    {
        public MaterialDivider(Context c) : base(c) { }
        public MaterialDivider(Context c, IAttributeSet a) : base(c, a) { }
    }
}

namespace Google.Android.Material.Card
{
    public partial class MaterialCardView : FrameLayout
    {
        public MaterialCardView(Context c) : base(c) { }
        public MaterialCardView(Context c, IAttributeSet a) : base(c, a) { }
        public bool Checked { get; set; }
        public bool Checkable { get; set; }
        public float Radius { get; set; }
        public float CardElevation { get; set; }
        public int StrokeWidth { get; set; }
        public global::Android.Graphics.Color StrokeColor { get; set; }
        public void SetCardBackgroundColor(global::Android.Graphics.Color c) { }
        public void SetCardBackgroundColor(global::Android.Content.Res.ColorStateList c) { }
        public void SetStrokeColor(global::Android.Content.Res.ColorStateList c) { }
    }
}

namespace Google.Android.Material.FloatingActionButton
{
    public partial class FloatingActionButton : ImageButton
    {
        public FloatingActionButton(Context c) : base(c) { }
        public FloatingActionButton(Context c, IAttributeSet a) : base(c, a) { }
        public void Show() { Visibility = ViewStates.Visible; }
        public void Hide() { Visibility = ViewStates.Gone; }
        public global::Android.Content.Res.ColorStateList BackgroundTintList { get; set; }
    }
}

namespace Google.Android.Material.TextField
{
    public partial class TextInputLayout : LinearLayout
    {
        public TextInputLayout(Context c) : base(c) { }
        public TextInputLayout(Context c, IAttributeSet a) : base(c, a) { }
        public string Hint { get; set; }
        public string Error { get; set; }
        public bool ErrorEnabled { get; set; }
        public string HelperText { get; set; }
        public EditText EditText { get { return Walk().OfType<EditText>().FirstOrDefault(); } }
        public TextInputLayout(Context c, IAttributeSet a, int s) : base(c, a) { }
        public int EndIconMode { get; set; }
        public string SuffixText { get; set; }
        public bool EndIconVisible { get; set; }
        public int BoxBackgroundMode { get; set; }
        public const int BoxBackgroundOutline = 2, BoxBackgroundFilled = 1, BoxBackgroundNone = 0;
        public void SetBoxCornerRadii(float a, float b, float c, float d) { }
        public bool HintEnabled { get; set; }
        public global::Android.Content.Res.ColorStateList BoxStrokeColorStateList { get; set; }
        public void SetBoxStrokeColorStateList(global::Android.Content.Res.ColorStateList c) { }
        public global::Android.Graphics.Color BoxStrokeColor { get; set; }
        public global::Android.Graphics.Color BoxBackgroundColor { get; set; }
        public void SetStartIconDrawable(int id) { }
        public void SetEndIconDrawable(int id) { }
        public event EventHandler EndIconClick;
        View.IOnClickListener endIconListener;
        public void SetEndIconOnClickListener(View.IOnClickListener l) { endIconListener = l; }
        /// <summary>A click on the field's box presses its end icon, when it has one.</summary>
        public override bool PerformClick()
        {
            // In Material, clicking the layout does not run the end icon's listener. Here, a click
            // on the box stands in for a click on the icon.
            if (endIconListener == null && EndIconClick == null) return base.PerformClick();
            EndIconClick?.Invoke(this, EventArgs.Empty);
            if (endIconListener != null)
            {
                // Material nests the icon: icon, end icon frame, end layout, input frame, layout.
                View icon = this;
                for (int i = 0; i < 4; i++) { var c = i < 3 ? new global::Android.Widget.FrameLayout(Context) : (View)new global::Android.Widget.ImageButton(Context); c.Parent = (IViewParent)icon; icon = c; }
                endIconListener.OnClick(icon);
            }
            return true;
        }
        protected internal override void Apply(global::Android.Views.XmlAttributes attrs) { var h = attrs.Get("hint"); if (h != null) Hint = Host.StringValue(h); }
        public override string Describe() { return "TextInputLayout" + (Hint != null ? " \"" + Hint + "\"" : "") + (Error != null ? " !" + Error : "") + (string.IsNullOrEmpty(HelperText) ? "" : " - " + HelperText); }
    }

    public partial class TextInputEditText : EditText
    {
        public TextInputEditText(Context c) : base(c) { }
        public TextInputEditText(Context c, IAttributeSet a) : base(c, a) { }
    }

    public partial class MaterialAutoCompleteTextView : AutoCompleteTextView
    {
        public MaterialAutoCompleteTextView(Context c) : base(c) { }
        public MaterialAutoCompleteTextView(Context c, IAttributeSet a) : base(c, a) { }
        public MaterialAutoCompleteTextView(Context c, IAttributeSet a, int s) : base(c, a) { }
        public MaterialAutoCompleteTextView(IntPtr h, global::Android.Runtime.JniHandleOwnership t) : base(h, t) { }
        public void SetSimpleItems(string[] items) { Adapter = new ArrayAdapter(Context, 0, items); }
    }
}

namespace Google.Android.Material.BottomNavigation
{
    public partial class BottomNavigationView : FrameLayout
    {
        public BottomNavigationView(Context c) : base(c) { Menu = new global::Android.Views.Menu(c); }
        public BottomNavigationView(Context c, IAttributeSet a) : base(c, a) { Menu = new global::Android.Views.Menu(c); }
        public IMenu Menu { get; }
        int selected;
        public int SelectedItemId
        {
            get { return selected; }
            // The id is stored even when no menu item matches, and Handled is ignored. In
            // Material, a listener that returns false leaves the selection unchanged.
            set { selected = value; var item = Menu.FindItem(value); if (item != null) ItemSelected?.Invoke(this, new NavigationItemSelectedEventArgs(true, item)); }
        }
        public event EventHandler<NavigationItemSelectedEventArgs> ItemSelected;
        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected { add { ItemSelected += value; } remove { ItemSelected -= value; } }
        public void InflateMenu(int res) { new MenuInflater(Context).Inflate(res, Menu); }
        public global::Google.Android.Material.Badge.BadgeDrawable GetOrCreateBadge(int id) { return badges.TryGetValue(id, out var b) ? b : badges[id] = new global::Google.Android.Material.Badge.BadgeDrawable(); }
        public global::Google.Android.Material.Badge.BadgeDrawable GetBadge(int id) { return badges.TryGetValue(id, out var b) ? b : null; }
        public void RemoveBadge(int id) { badges.Remove(id); }
        readonly Dictionary<int, global::Google.Android.Material.Badge.BadgeDrawable> badges = new Dictionary<int, global::Google.Android.Material.Badge.BadgeDrawable>();
        public int LabelVisibilityMode { get; set; }
        protected internal override void Apply(global::Android.Views.XmlAttributes attrs)
        {
            var m = attrs.Get("menu");
            if (m != null) InflateMenu(Host.ResourceId("Menu", m.Substring(6)));
        }
        public override string Describe()
        {
            return "BottomNavigationView " + string.Join(" ", ((global::Android.Views.Menu)Menu).Items.Where(i => i.IsVisible).Select(i => "[" + Host.ResourceName("Id", i.ItemId) + (i.ItemId == selected ? "*" : "") + (badges.TryGetValue(i.ItemId, out var b) && b.Visible ? " " + b.Number : "") + "]"));
        }
        public class NavigationItemSelectedEventArgs : EventArgs { public NavigationItemSelectedEventArgs(bool h, IMenuItem i) { Handled = h; Item = i; } public bool Handled { get; set; } public IMenuItem Item { get; } }
    }
}

namespace Google.Android.Material.Badge
{
    public class BadgeDrawable : global::Android.Graphics.Drawables.Drawable
    {
        public int Number { get; set; }
        public bool Visible { get; set; } = true;
        public void SetVisible(bool v) { Visible = v; }
        /// <summary>
        /// Here this sets 0. In Material, clearing removes the number so the badge shows none.
        /// </summary>
        public void ClearNumber() { Number = 0; }
        public int BackgroundColor { get; set; }
    }
}

namespace Google.Android.Material.Tabs
{
    public partial class TabLayout : FrameLayout
    {
        public TabLayout(Context c) : base(c) { }
        public TabLayout(Context c, IAttributeSet a) : base(c, a) { }
        readonly List<Tab> tabs = new List<Tab>();
        public int TabCount { get { return tabs.Count; } }
        public Tab GetTabAt(int i) { return i >= 0 && i < tabs.Count ? tabs[i] : null; }
        public Tab NewTab() { return new Tab(this); }
        /// <summary>
        /// Material's AddTab(t) selects the first tab added to an empty bar and fires the selection
        /// event. Here the position just stays at its initial 0 and no event fires.
        /// </summary>
        public void AddTab(Tab t) { tabs.Add(t); }
        public void AddTab(Tab t, int position) { tabs.Insert(position, t); }
        public void AddTab(Tab t, bool setSelected) { tabs.Add(t); if (setSelected) SelectedTabPosition = tabs.Count - 1; }
        /// <summary>
        /// The selected position is kept here. In Material, removing all tabs leaves no selection,
        /// so the position reads -1.
        /// </summary>
        public void RemoveAllTabs() { tabs.Clear(); }
        public int SelectedTabPosition { get; internal set; }
        public event EventHandler<TabSelectedEventArgs> TabSelected;
        /// <summary>
        /// The event fires even when the tab is already selected, while Material reports that case
        /// to the reselected callback.
        /// </summary>
        internal void Select(Tab t) { SelectedTabPosition = tabs.IndexOf(t); TabSelected?.Invoke(this, new TabSelectedEventArgs(t)); t.selected?.Invoke(); }
        public override string Describe() { return "TabLayout " + string.Join(" ", tabs.Select((t, i) => "[" + t.Text + (i == SelectedTabPosition ? "*" : "") + "]")); }
        public class Tab : Java.Lang.Object
        {
            internal Tab(TabLayout parent) { Parent = parent; }
            public TabLayout Parent { get; }
            public string Text { get; set; }
            public int Position { get { return Parent.tabs.IndexOf(this); } }
            internal Action selected;
            public Tab SetText(string t) { Text = t; return this; }
            public Tab SetIcon(int id) { return this; }
            public global::Google.Android.Material.Badge.BadgeDrawable OrCreateBadge { get { return Badge ?? (Badge = new global::Google.Android.Material.Badge.BadgeDrawable()); } }
            public global::Google.Android.Material.Badge.BadgeDrawable Badge { get; private set; }
            public void RemoveBadge() { Badge = null; }
            public void Select() { Parent.Select(this); }
        }
        public class TabSelectedEventArgs : EventArgs { public TabSelectedEventArgs(Tab t) { Tab = t; } public Tab Tab { get; } }
    }

    public class TabLayoutMediator : Java.Lang.Object
    {
        readonly TabLayout tabs;
        readonly AndroidX.ViewPager2.Widget.ViewPager2 pager;
        readonly ITabConfigurationStrategy strategy;
        public TabLayoutMediator(TabLayout tabs, AndroidX.ViewPager2.Widget.ViewPager2 pager, ITabConfigurationStrategy strategy) { this.tabs = tabs; this.pager = pager; this.strategy = strategy; }
        public void Attach()
        {
            tabs.RemoveAllTabs();
            for (int i = 0; i < (pager.Adapter?.ItemCount ?? 0); i++)
            {
                var t = tabs.NewTab();
                int pos = i;
                t.selected = () => pager.CurrentItem = pos;
                strategy.OnConfigureTab(t, i);
                tabs.AddTab(t);
            }
            // The tab bar follows the pager's page.
            if (callback == null) pager.RegisterOnPageChangeCallback(callback = new PageCallback { tabs = tabs });
            callback.OnPageSelected(pager.CurrentItem);
        }
        PageCallback callback;
        class PageCallback : AndroidX.ViewPager2.Widget.ViewPager2.OnPageChangeCallback
        {
            internal TabLayout tabs;
            public override void OnPageSelected(int position) { if (position != tabs.SelectedTabPosition) tabs.GetTabAt(position)?.Select(); }
        }
        public interface ITabConfigurationStrategy { void OnConfigureTab(TabLayout.Tab tab, int position); }
    }
}

namespace Google.Android.Material.Snackbar
{
    public class Snackbar : Java.Lang.Object
    {
        string text;
        public static Snackbar Make(View view, string text, int duration) { return new Snackbar { text = text }; }
        public static Snackbar Make(Context context, View view, string text, int duration) { return new Snackbar { text = text }; }
        public const int LengthShort = -1, LengthLong = 0, LengthIndefinite = -2;
        /// <summary>
        /// The action is dropped, so the bar gets no button. Material adds an action button that
        /// runs the callback.
        /// </summary>
        public Snackbar SetAction(string t, Action<View> a) { return this; }
        public Snackbar SetActionTextColor(global::Android.Graphics.Color c) { return this; }
        View view;
        /// <summary>The bar, with its message view (Material's snackbar_text id, as the app names it).</summary>
        public View View
        {
            get
            {
                if (view != null) return view;
                var bar = new LinearLayout(Host.Application);
                bar.AddView(new global::Android.Widget.TextView(Host.Application) { Id = Host.ResourceId("Id", "snackbar_text"), Text = text });
                return view = bar;
            }
        }
        /// <summary>
        /// Shown as a toast through Host. Dismiss does nothing, and the duration given to Make is
        /// ignored.
        /// </summary>
        public void Show() { Host.Toast(text); }
        public void Dismiss() { }
    }
}

namespace Google.Android.Material.Shape
{
    public class ShapeAppearanceModel : Java.Lang.Object
    {
        public static Builder InvokeBuilder() { return new Builder(); }
        public Builder ToBuilder() { return new Builder(); }
        public class Builder : Java.Lang.Object
        {
            /// <summary>
            /// Every corner setter ignores its arguments, and Build returns a blank model.
            /// </summary>
            public Builder SetAllCorners(CornerTreatment t) { return this; }
            public Builder SetAllCorners(int family, float size) { return this; }
            public Builder SetAllCornerSizes(float size) { return this; }
            public Builder SetTopLeftCorner(CornerTreatment t) { return this; }
            public Builder SetTopRightCorner(CornerTreatment t) { return this; }
            public Builder SetBottomLeftCorner(CornerTreatment t) { return this; }
            public Builder SetBottomRightCorner(CornerTreatment t) { return this; }
            public ShapeAppearanceModel Build() { return new ShapeAppearanceModel(); }
        }
    }
    public class CornerTreatment : Java.Lang.Object { }
    public class RoundedCornerTreatment : CornerTreatment { public RoundedCornerTreatment() { } public RoundedCornerTreatment(float r) { } }
    public class MaterialShapeDrawable : global::Android.Graphics.Drawables.Drawable
    {
        public MaterialShapeDrawable() { }
        public MaterialShapeDrawable(ShapeAppearanceModel m) { }
        public global::Android.Content.Res.ColorStateList FillColor { get; set; }
        public void SetStroke(float w, global::Android.Graphics.Color c) { }
        public void SetStroke(float w, int c) { }
        public void SetFillColor(global::Android.Content.Res.ColorStateList c) { }
        public float Elevation { get; set; }
        public void InitializeElevationOverlay(Context c) { }
        public void ApplyTheme(global::Android.Content.Res.Resources.Theme t) { }
    }
}

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions : Java.Lang.Object
    {
        public bool UseFrontCameraIfAvailable { get; set; }
        public bool TryHarder { get; set; }
        public List<ZXing.BarcodeFormat> PossibleFormats { get; set; }
        public bool AutoRotate { get; set; }
    }

    public class MobileBarcodeScanner : Java.Lang.Object
    {
        public static void Initialize(Application app) { }
        internal static ZXingSurfaceView Scanning;
        /// <summary>Shows a code to the camera of the scanner view that is scanning.</summary>
        public static bool Present(string code)
        {
            var s = Scanning;
            if (s == null) return false;
            Host.Run(() => s.Deliver(code));
            return true;
        }
    }

    /// <summary>The camera preview that decodes codes; the camera sees what the text screen shows it.</summary>
    public class ZXingSurfaceView : View
    {
        public ZXingSurfaceView(Context context, MobileBarcodeScanningOptions options) : base(context) { Options = options; }
        public MobileBarcodeScanningOptions Options { get; }
        Action<ZXing.Result> callback;
        public void StartScanning(Action<ZXing.Result> scanResultCallback) { callback = scanResultCallback; MobileBarcodeScanner.Scanning = this; }
        public void StartScanning(Action<ZXing.Result> scanResultCallback, MobileBarcodeScanningOptions options) { StartScanning(scanResultCallback); }
        public void StopScanning() { if (MobileBarcodeScanner.Scanning == this) MobileBarcodeScanner.Scanning = null; callback = null; }
        public void PauseAnalysis() { }
        public void ResumeAnalysis() { }
        internal void Deliver(string code) { callback?.Invoke(new ZXing.Result(code, null, null, ZXing.BarcodeFormat.QR_CODE)); }
        public override string Describe() { return "Camera (scanning: type barcode <code>)"; }
    }
}

namespace BumpTech.GlideLib
{
    /// <summary>Image loading only decorates: the request hands the target the bitmap as is.</summary>
    public class Glide : Java.Lang.Object
    {
        public static RequestManager With(Context context) { return new RequestManager(); }
        public static RequestManager With(View view) { return new RequestManager(); }
        public static RequestManager With(AndroidX.Fragment.App.Fragment f) { return new RequestManager(); }
    }
    public class RequestManager : Java.Lang.Object
    {
        public RequestBuilder AsBitmap() { return new RequestBuilder(); }
        public RequestBuilder Load(object model) { return new RequestBuilder().Load(model); }
    }
    public class RequestBuilder : Java.Lang.Object
    {
        object model;
        public RequestBuilder Load(object m) { model = m; return this; }
        /// <summary>
        /// Options, sizing, cropping and placeholders are ignored. Only the model set by Load is
        /// used.
        /// </summary>
        public RequestBuilder Apply(Requests.RequestOptions o) { return this; }
        public RequestBuilder Override(int w, int h) { return this; }
        public RequestBuilder CenterCrop() { return this; }
        public RequestBuilder Placeholder(int id) { return this; }
        /// <summary>
        /// Loads nothing into the view, unlike Glide.
        /// </summary>
        public void Into(ImageView view) { }
        public void Into(Requests.Target.BitmapImageViewTarget target)
        {
            // Only byte arrays and paths to existing files give an image. URLs and any other model
            // leave the target untouched, where Glide would fetch them.
            byte[] data = model as byte[] ?? (model is string s && File.Exists(s) ? File.ReadAllBytes(s) : null);
            if (data != null) target.View.SetImageBitmap(global::Android.Graphics.BitmapFactory.DecodeByteArray(data, 0, data.Length));
        }
    }
}

namespace BumpTech.GlideLib.Requests
{
    public class RequestOptions : Java.Lang.Object
    {
        public RequestOptions Override(int w, int h) { return this; }
        public RequestOptions Override(int size) { return this; }
        public RequestOptions CenterCrop() { return this; }
        public RequestOptions FitCenter() { return this; }
        public RequestOptions Placeholder(int id) { return this; }
        public RequestOptions Error(int id) { return this; }
        public RequestOptions SkipMemoryCache(bool b) { return this; }
        public RequestOptions EncodeQuality(int q) { return this; }
        public RequestOptions InvokeDiskCacheStrategy(Load.Engines.DiskCacheStrategy s) { return this; }
        public RequestOptions SetDiskCacheStrategy(Load.Engines.DiskCacheStrategy s) { return this; }
        public RequestOptions Downsample(Load.Resources.Bitmap.DownsampleStrategy s) { return this; }
        public RequestOptions InvokeDownsample(Load.Resources.Bitmap.DownsampleStrategy s) { return this; }
    }
}

namespace BumpTech.GlideLib.Requests.Target
{
    public class BitmapImageViewTarget : Java.Lang.Object
    {
        public BitmapImageViewTarget(ImageView view) { View = view; }
        public ImageView View { get; }
    }
}

namespace BumpTech.GlideLib.Load.Engines
{
    public class DiskCacheStrategy : Java.Lang.Object { public static readonly DiskCacheStrategy None = new DiskCacheStrategy(), All = new DiskCacheStrategy(), Automatic = new DiskCacheStrategy(); }
}

namespace BumpTech.GlideLib.Load.Resources.Bitmap
{
    public class DownsampleStrategy : Java.Lang.Object { public static readonly DownsampleStrategy CenterInside = new DownsampleStrategy(), AtMost = new DownsampleStrategy(), FitCenter = new DownsampleStrategy(); }
}

namespace Com.Sothree.Slidinguppanel
{
    public class SlidingUpPanelLayout : ViewGroup
    {
        public SlidingUpPanelLayout(Context c) : base(c) { }
        public SlidingUpPanelLayout(Context c, IAttributeSet a) : base(c, a) { }
        PanelState state = PanelState.Collapsed;
        public PanelState GetPanelState() { return state; }
        public void SetPanelState(PanelState s) { state = s; }
        public int PanelHeight { get; set; }
        public bool TouchEnabled { get; set; }
        public void SetDragView(View v) { }
        public sealed class PanelState : Java.Lang.Object
        {
            readonly string name;
            PanelState(string n) { name = n; }
            public static readonly PanelState Expanded = new PanelState("expanded"), Collapsed = new PanelState("collapsed"), Anchored = new PanelState("anchored"), Hidden = new PanelState("hidden"), Dragging = new PanelState("dragging");
            public override string ToString() { return name; }
        }
        public new class LayoutParams : ViewGroup.MarginLayoutParams { public LayoutParams(int w, int h) : base(w, h) { } }
        // The sliding panel (the second child) is out of sight while collapsed or hidden.
        internal override bool Shows(View child) { return child != GetChildAt(1) || (state != PanelState.Collapsed && state != PanelState.Hidden); }
        public override string Describe() { return "SlidingUpPanel " + state; }
    }
}

namespace ImageViews.Photo
{
    public class PhotoView : ImageView
    {
        public PhotoView(Context c) : base(c) { }
        public PhotoView(Context c, IAttributeSet a) : base(c, a) { }
        public bool Zoomable { get; set; }
        public float MaximumScale { get; set; }
    }
}

namespace Xamarin.Essentials
{
    public static class Platform
    {
        /// <summary>
        /// Both Init overloads and OnRequestPermissionsResult are empty. CurrentActivity is taken
        /// from Host rather than tracked through Init.
        /// </summary>
        public static void Init(Activity activity, Bundle bundle) { }
        public static void Init(Application app) { }
        public static Activity CurrentActivity { get { return Host.Current; } }
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, global::Android.Content.PM.Permission[] grantResults) { }
    }

    /// <summary>Preferences kept in the app's data folder.</summary>
    public static class Preferences
    {
        static ISharedPreferences Store { get { return SharedPreferences.Open(Host.PackageName + ".xamarinessentials"); } }
        public static string Get(string key, string defaultValue) { return Store.GetString(key, defaultValue); }
        public static int Get(string key, int defaultValue) { return Store.GetInt(key, defaultValue); }
        public static bool Get(string key, bool defaultValue) { return Store.GetBoolean(key, defaultValue); }
        public static long Get(string key, long defaultValue) { return Store.GetLong(key, defaultValue); }
        public static void Set(string key, string value) { Store.Edit().PutString(key, value).Apply(); }
        public static void Set(string key, int value) { Store.Edit().PutInt(key, value).Apply(); }
        public static void Set(string key, bool value) { Store.Edit().PutBoolean(key, value).Apply(); }
        public static void Set(string key, long value) { Store.Edit().PutLong(key, value).Apply(); }
        public static void Remove(string key) { Store.Edit().Remove(key).Apply(); }
        public static void Clear() { Store.Edit().Clear().Apply(); }
        public static bool ContainsKey(string key) { return Store.Contains(key); }
    }

    public class FileResult : Java.Lang.Object
    {
        public FileResult(string fullPath) { FullPath = fullPath; }
        public string FullPath { get; }
        public string FileName { get { return Path.GetFileName(FullPath); } }
        /// <summary>
        /// Always "image/jpeg", whatever the file is. Xamarin.Essentials derives the type from the
        /// file.
        /// </summary>
        public string ContentType { get { return "image/jpeg"; } }
        public Task<Stream> OpenReadAsync() { return Task.FromResult<Stream>(File.OpenRead(FullPath)); }
    }

    /// <summary>The camera: a capture waits for the photo file the text screen hands it.</summary>
    public static class MediaPicker
    {
        /// <summary>
        /// Always true here. Xamarin.Essentials checks whether the device can take photos.
        /// </summary>
        public static bool IsCaptureSupported { get { return true; } }
        internal static TaskCompletionSource<FileResult> Pending;
        public static Task<FileResult> CapturePhotoAsync(MediaPickerOptions options = null)
        {
            Pending = new TaskCompletionSource<FileResult>();
            return Pending.Task;
        }
        /// <summary>
        /// Waits for a delivered file, as a capture does, instead of opening a gallery.
        /// </summary>
        public static Task<FileResult> PickPhotoAsync(MediaPickerOptions options = null) { return CapturePhotoAsync(options); }
        /// <summary>Hands the photo (or null: cancelled) to the capture that waits.</summary>
        public static bool Deliver(string path)
        {
            var p = Pending;
            if (p == null) return false;
            Pending = null;
            p.SetResult(path == null ? null : new FileResult(path));
            return true;
        }
    }

    public class MediaPickerOptions { public string Title { get; set; } }
}

namespace Xamarin.Controls
{
    /// <summary>The signature pad; the text screen's "sign" action draws a signature on it.</summary>
    public class SignaturePadView : LinearLayout
    {
        public SignaturePadView(Context c) : base(c) { }
        public SignaturePadView(Context c, IAttributeSet a) : base(c, a) { }
        public string CaptionText { get; set; }
        public string SignaturePromptText { get; set; }
        public string ClearLabelText { get; set; }
        public bool IsBlank { get; private set; } = true;
        public void Sign() { IsBlank = false; }
        public void Clear() { IsBlank = true; }
        public global::Android.Graphics.Bitmap GetImage(bool shouldCrop, bool keepAspectRatio)
        {
            // Both arguments are ignored. A signed pad gives a fixed 300 by 100 bitmap whose bytes
            // hold only a caption text.
            return IsBlank ? null : new global::Android.Graphics.Bitmap(300, 100) { Encoded = System.Text.Encoding.ASCII.GetBytes("signature of " + CaptionText) };
        }
        public override string Describe() { return "SignaturePad \"" + CaptionText + "\"" + (IsBlank ? " (blank)" : " (signed)"); }
    }
}

namespace Plugin.Permissions
{
    public class PermissionsImplementation
    {
        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();
        /// <summary>
        /// Empty, so permission results reported here reach no request.
        /// </summary>
        public void OnRequestPermissionsResult(int requestCode, string[] permissions, global::Android.Content.PM.Permission[] grantResults) { }
    }
}

namespace Plugin.CurrentActivity
{
    public class CrossCurrentActivity
    {
        public static CrossCurrentActivity Current { get; } = new CrossCurrentActivity();
        public Activity Activity { get; set; }
        /// <summary>
        /// Empty, unlike the plugin, which tracks the current activity from the application's
        /// lifecycle. Here Activity keeps whatever was last assigned to it.
        /// </summary>
        public void Init(Application app) { }
    }
}

namespace Microsoft.Identity.Client
{
    /// <summary>MSAL's Android hand-back of the sign-in activity's result.</summary>
    public static class AuthenticationContinuationHelper
    {
        /// <summary>
        /// Empty, so the sign-in activity's result is not handed on, unlike MSAL, which completes
        /// the waiting interactive sign-in with it.
        /// </summary>
        public static void SetAuthenticationContinuationEventArgs(int requestCode, Result resultCode, Intent data) { }
    }
}
