// Stand-in for the Android platform: Android.Widget.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public enum ToastLength { Short = 0, Long = 1 }
    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public partial class Toast : Java.Lang.Object
    {
        string text;
        public View View { get; set; }
        public int Duration { get; set; }
        public static Toast MakeText(Context context, string text, ToastLength duration) { return new Toast { text = text }; }
        public static Toast MakeText(Context context, int resId, ToastLength duration) { return new Toast { text = Host.GetString(resId) }; }
        public Toast(Context context) { }
        Toast() { }
        public void SetGravity(GravityFlags gravity, int x, int y) { }
        public void SetText(string s) { text = s; }
        /// <summary>
        /// Unlike Android, which draws the toast on screen for its duration, this stub hands the
        /// text to Host.Toast. When no text was set, it uses the non-empty texts of the TextViews
        /// under View, joined by spaces.
        /// </summary>
        public void Show()
        {
            var t = text;
            if (t == null && View != null) t = string.Join(" ", View.Walk().OfType<TextView>().Select(v => v.Text).Where(s => !string.IsNullOrEmpty(s)));
            Host.Toast(t);
        }
        public void Cancel() { }
    }

    public partial class TextView : View
    {
        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }
        public TextView(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }
        string text = "";
        public virtual string Text
        {
            get { return text; }
            // Events fire here only when the stored text changes, so setting the same text raises
            // nothing. BeforeTextChanged is never raised, and watchers get only AfterTextChanged.
            // Android calls all three watcher callbacks on every SetText, even for unchanged text.
            set
            {
                var before = text;
                text = value ?? "";
                if (before != text)
                {
                    TextChanged?.Invoke(this, new Android.Text.TextChangedEventArgs(text, 0, before.Length, text.Length));
                    AfterTextChanged?.Invoke(this, new Android.Text.AfterTextChangedEventArgs(new Android.Text.Editable(text)));
                    foreach (var w in watchers) w.AfterTextChanged(new Android.Text.Editable(text));
                }
            }
        }
        public Java.Lang.ICharSequence TextFormatted { get { return new Android.Text.Editable(text); } set { Text = value?.ToString(); } }
        public string Hint { get; set; }
        public GravityFlags Gravity { get; set; }
        public float TextSize { get; set; }
        public Android.Text.InputTypes InputType { get; set; }
        public Android.Views.InputMethods.ImeAction ImeOptions { get; set; }
        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
        public Android.Graphics.Typeface Typeface { get; set; }
        public Android.Graphics.PaintFlags PaintFlags { get; set; }
        public Android.Text.Method.ITransformationMethod TransformationMethod { get; set; }
        /// <summary>
        /// Counts pieces split at '\n', so "" gives 1 and "a\nb" gives 2. Android counts laid-out
        /// lines, including wrapped ones, and reports 0 before layout.
        /// </summary>
        public int LineCount { get { return text.Split('\n').Length; } }
        public int CompoundDrawablePadding { get; set; }
        public int CurrentTextColor { get { return textColor; } }
        /// <summary>
        /// Starts as black here, while on Android the default text color comes from the theme.
        /// </summary>
        int textColor = Android.Graphics.Color.Black;
        public void SetCompoundDrawablesRelativeWithIntrinsicBounds(Android.Graphics.Drawables.Drawable s, Android.Graphics.Drawables.Drawable t, Android.Graphics.Drawables.Drawable e, Android.Graphics.Drawables.Drawable b) { }
        public void SetCompoundDrawablesRelativeWithIntrinsicBounds(int s, int t, int e, int b) { }
        public void SetRawInputType(Android.Text.InputTypes t) { }
        public void SetWidth(int px) { }
        public string Error { get; set; }
        public bool Focusable2 { get; set; }
        public event EventHandler<Android.Text.TextChangedEventArgs> TextChanged;
        public event EventHandler<Android.Text.AfterTextChangedEventArgs> AfterTextChanged;
        public event EventHandler<Android.Text.TextChangedEventArgs> BeforeTextChanged;
        public event EventHandler<EditorActionEventArgs> EditorAction;
        readonly List<Android.Text.ITextWatcher> watchers = new List<Android.Text.ITextWatcher>();
        public void AddTextChangedListener(Android.Text.ITextWatcher w) { watchers.Add(w); }
        public void RemoveTextChangedListener(Android.Text.ITextWatcher w) { watchers.Remove(w); }
        public void SetText(string s, BufferType type) { Text = s; }
        public void SetText(int resId) { Text = Host.GetString(resId); }
        public void SetTextColor(Android.Graphics.Color c) { textColor = c; }
        /// <summary>
        /// A color state list is ignored, so CurrentTextColor keeps its old value; Android applies
        /// the list's default color.
        /// </summary>
        public void SetTextColor(Android.Content.Res.ColorStateList c) { }
        public void SetTextSize(ComplexUnitType unit, float size) { TextSize = size; }
        public void SetTypeface(Android.Graphics.Typeface tf, Android.Graphics.TypefaceStyle style) { }
        public void SetTextAppearance(int resId) { }
        public void SetTextIsSelectable(bool b) { }
        public void SetCompoundDrawablesWithIntrinsicBounds(int l, int t, int r, int b) { }
        public void SetCompoundDrawablesWithIntrinsicBounds(Android.Graphics.Drawables.Drawable l, Android.Graphics.Drawables.Drawable t, Android.Graphics.Drawables.Drawable r, Android.Graphics.Drawables.Drawable b) { }
        public void SetLines(int n) { }
        public void SetMaxLines(int n) { }
        public void SetSingleLine(bool b) { }
        public void SetHintTextColor(Android.Graphics.Color c) { }
        public void SetError(string s, Android.Graphics.Drawables.Drawable d) { Error = s; }
        public void SetSelection(int i) { }
        public void SelectAll() { }
        public void Append(string s) { Text = Text + s; }
        public void SetTextKeepState(string s) { Text = s; }
        /// <summary>Presses the keyboard's action key on this field.</summary>
        public void OnEditorAction(Android.Views.InputMethods.ImeAction action) { EditorAction?.Invoke(this, new EditorActionEventArgs(action)); }
        protected internal override void Apply(XmlAttributes attrs)
        {
            var t = attrs.Get("text");
            if (t != null) text = Host.StringValue(t);
            var h = attrs.Get("hint");
            if (h != null) Hint = Host.StringValue(h);
            foreach (var f in (attrs.Get("inputType") ?? "").Split('|'))
                switch (f)
                {
                    case "number": InputType |= Android.Text.InputTypes.ClassNumber; break;
                    case "numberDecimal": InputType |= Android.Text.InputTypes.ClassNumber | Android.Text.InputTypes.NumberFlagDecimal; break;
                    case "numberSigned": InputType |= Android.Text.InputTypes.ClassNumber | Android.Text.InputTypes.NumberFlagSigned; break;
                }
        }
        /// <summary>What a keyboard can type into the field: a number field takes digits, with
        /// its flags one decimal separator and a leading sign; other fields take any text.</summary>
        internal string Typeable(string s)
        {
            if (((int)InputType & 15) != (int)Android.Text.InputTypes.ClassNumber) return s;
            var sb = new System.Text.StringBuilder();
            foreach (var c in s)
                if (c >= '0' && c <= '9' || (c == '.' || c == ',') && InputType.HasFlag(Android.Text.InputTypes.NumberFlagDecimal) && sb.ToString().IndexOfAny(new[] { '.', ',' }) < 0
                    || (c == '-' || c == '+') && InputType.HasFlag(Android.Text.InputTypes.NumberFlagSigned) && sb.Length == 0) sb.Append(c);
            return sb.ToString();
        }
        public override string Describe() { return GetType().Name + " \"" + Text + "\"" + (string.IsNullOrEmpty(Hint) ? "" : " (" + Hint + ")") + (Error != null ? " !" + Error : ""); }
        public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }
        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(Android.Views.InputMethods.ImeAction a) { ActionId = a; }
            public Android.Views.InputMethods.ImeAction ActionId { get; }
            public KeyEvent Event { get { return null; } }
            public bool Handled { get; set; }
        }
    }

    public partial class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public EditText(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }
        public EditText(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }
        public Android.Text.IEditable EditableText { get { return new Android.Text.Editable(Text); } }
    }

    public partial class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Button(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }
        public Button(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public partial class CompoundButton : Button
    {
        public CompoundButton(Context context) : base(context) { }
        public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public CompoundButton(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }
        bool isChecked;
        public bool Checked
        {
            get { return isChecked; }
            set { if (isChecked != value) { isChecked = value; CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value)); } }
        }
        public void Toggle() { Checked = !Checked; }
        /// <summary>
        /// Returns true whenever the button is enabled, even with no click listener. Android's
        /// CompoundButton returns whether a click listener ran.
        /// </summary>
        public override bool PerformClick() { if (!Enabled) return false; Toggle(); base.PerformClick(); return true; }
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;
        /// <summary>
        /// Each call adds another handler, so listeners set earlier keep firing. On Android the new
        /// listener replaces the old one.
        /// </summary>
        public void SetOnCheckedChangeListener(IOnCheckedChangeListener l) { CheckedChange += (s, e) => l.OnCheckedChanged(this, e.IsChecked); }
        protected internal override void Apply(XmlAttributes attrs) { base.Apply(attrs); isChecked = attrs.Get("checked") == "true"; }
        public override string Describe() { return base.Describe() + (Checked ? " [x]" : " [ ]"); }
        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
        public interface IOnCheckedChangeListener { void OnCheckedChanged(CompoundButton b, bool isChecked); }
    }

    public partial class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public CheckBox(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }
    }

    public partial class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }
        public Switch(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public partial class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }
        public ImageView(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }
        public Android.Graphics.Drawables.Drawable Drawable { get; private set; }
        public Android.Graphics.Bitmap Bitmap { get; private set; }
        /// <summary>
        /// Leaves Drawable as it was; Android loads and shows the resource's drawable.
        /// </summary>
        public void SetImageResource(int resId) { }
        /// <summary>
        /// Only Bitmap is stored; Drawable is left unchanged. On Android the bitmap becomes the
        /// view's drawable.
        /// </summary>
        public void SetImageBitmap(Android.Graphics.Bitmap bm) { Bitmap = bm; }
        public void SetImageDrawable(Android.Graphics.Drawables.Drawable d) { Drawable = d; }
        public void SetImageURI(Android.Net.Uri uri) { }
        public void SetColorFilter(Android.Graphics.Color c) { }
        public void SetColorFilter(Android.Graphics.ColorFilter f) { }
        public void SetScaleType(ScaleType t) { }
        public void SetAdjustViewBounds(bool b) { }
        public void ClearColorFilter() { }
        public sealed class ScaleType : Java.Lang.Object
        {
            public static readonly ScaleType CenterCrop = new ScaleType(), FitCenter = new ScaleType(), FitXy = new ScaleType(), CenterInside = new ScaleType(), Center = new ScaleType();
        }
        protected internal override void Apply(XmlAttributes attrs)
        {
            // Art is a blank placeholder; an animation list is an AnimationDrawable.
            var src = attrs.Get("src") ?? attrs.Get("srcCompat");
            if (src != null) Drawable = src.StartsWith("@anim/") ? new Android.Graphics.Drawables.AnimationDrawable() : new Android.Graphics.Drawables.Drawable();
        }
        public override string Describe() { return GetType().Name + (Bitmap != null ? " (image)" : ""); }
    }

    public partial class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ImageButton(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }
    }

    public partial class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public int Progress { get; set; }
        public int Max { get; set; } = 100;
        public bool Indeterminate { get; set; }
    }

    public partial class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }
        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int w, int h) : base(w, h) { }
            public LayoutParams(int w, int h, GravityFlags g) : base(w, h) { Gravity = g; }
            public GravityFlags Gravity { get; set; }
        }
    }

    public partial class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public void FullScroll(FocusSearchDirection d) { }
        public void ScrollTo(int x, int y) { }
        public void SmoothScrollTo(int x, int y) { }
    }

    public partial class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public enum FocusSearchDirection { Up = 33, Down = 130 }

    public partial class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }
        public LinearLayout(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }
        public Orientation Orientation { get; set; }
        public void SetGravity(GravityFlags g) { }
        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int w, int h) : base(w, h) { }
            public LayoutParams(int w, int h, float weight) : base(w, h) { Weight = weight; }
            public LayoutParams(ViewGroup.LayoutParams p) : base(p) { }
            public float Weight { get; set; }
            public GravityFlags Gravity { get; set; }
        }
    }

    public partial class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public RelativeLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }
        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int w, int h) : base(w, h) { }
            public void AddRule(LayoutRules verb) { }
            public void AddRule(LayoutRules verb, int subject) { }
        }
    }

    public enum LayoutRules { CenterInParent = 13, AlignParentBottom = 12, AlignParentTop = 10, AlignParentRight = 11, AlignParentLeft = 9, Below = 3, CenterHorizontal = 14 }

    // ---- adapters ----
    public interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }
    public interface IListAdapter : IAdapter { }
    public interface ISpinnerAdapter : IAdapter { }
    public interface IFilterable { Filter Filter { get; } }
    public class Filter : Java.Lang.Object { }

    public abstract partial class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        public BaseAdapter() { }
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) { return GetView(position, convertView, parent); }
        public virtual bool HasStableIds { get { return false; } }
        public event EventHandler Changed;
        public void NotifyDataSetChanged() { Changed?.Invoke(this, EventArgs.Empty); }
        public void NotifyDataSetInvalidated() { }
    }

    public abstract partial class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) { return null; }
    }

    public partial class ArrayAdapter : BaseAdapter, IFilterable
    {
        protected readonly Context context;
        internal readonly IList items;
        public ArrayAdapter(Context context, int resource) : this(context, resource, new List<object>()) { }
        public ArrayAdapter(Context context, int resource, IList objects) { this.context = context; items = objects; }
        public ArrayAdapter(Context context, int resource, int textViewResourceId, IList objects) : this(context, resource, objects) { }
        public ArrayAdapter(Context context, int resource, Array objects) : this(context, resource, new ArrayList(objects)) { }
        public override int Count { get { return items.Count; } }
        public override Java.Lang.Object GetItem(int position) { return items[position]?.ToString(); }
        public override long GetItemId(int position) { return position; }
        public Context Context { get { return context; } }
        public void Add(object o) { items.Add(o); NotifyDataSetChanged(); }
        public void Clear() { items.Clear(); NotifyDataSetChanged(); }
        public void AddAll(IEnumerable c) { foreach (var o in c) items.Add(o); NotifyDataSetChanged(); }
        public int GetPosition(object o) { return items.IndexOf(o); }
        public void SetDropDownViewResource(int resource) { }
        /// <summary>
        /// Each read returns a new empty Filter that filters nothing, where Android's ArrayAdapter
        /// filter narrows the items by prefix.
        /// </summary>
        public Filter Filter { get { return new Filter(); } }
        /// <summary>
        /// Builds a fresh TextView for every call, ignoring convertView and the layout resource
        /// given to the constructor. Android inflates that resource and reuses convertView when it
        /// can.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var tv = new TextView(context) { Id = Android.Resource.Id.Text1 };
            tv.Text = items[position]?.ToString();
            return tv;
        }
        /// <summary>
        /// Gives an empty adapter, since the string array resource is never read. Android fills the
        /// adapter with that array.
        /// </summary>
        public static ArrayAdapter CreateFromResource(Context context, int textArrayResId, int textViewResId) { return new ArrayAdapter(context, textViewResId); }
    }

    public partial class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int resource) : base(context, resource, new List<T>()) { }
        public ArrayAdapter(Context context, int resource, IList<T> objects) : base(context, resource, (IList)new List<T>(objects)) { }
        public ArrayAdapter(Context context, int resource, T[] objects) : base(context, resource, (IList)new List<T>(objects)) { }
        public ArrayAdapter(Context context, int resource, int textViewResourceId, IList<T> objects) : base(context, resource, (IList)new List<T>(objects)) { }
        public new T GetItem(int position) { return (T)items[position]; }
    }

    public partial class AdapterView : ViewGroup
    {
        public AdapterView(Context context) : base(context) { }
        public AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;
        public event EventHandler<NothingSelectedEventArgs> NothingSelected;
        public int SelectedItemPosition { get; private set; } = -1;
        public Java.Lang.Object SelectedItem { get { return SelectedItemPosition >= 0 ? AdapterItems?.GetItem(SelectedItemPosition) : null; } }
        /// <summary>
        /// Returns the position here, not the adapter's GetItemId for it as Android does. The two
        /// agree only for adapters whose ids equal their positions, such as ArrayAdapter.
        /// </summary>
        public long SelectedItemId { get { return SelectedItemPosition; } }
        internal IAdapter AdapterItems;
        public void SetSelection(int position) { Select(position); }
        public virtual void Select(int position)
        {
            bool changed = SelectedItemPosition != position;
            SelectedItemPosition = position;
            if (changed) ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, null, position, position));
        }
        /// <summary>Taps row n; a row whose views take clicks themselves gets the click (the
        /// first clickable view in it, or the view with the id name given).</summary>
        public virtual void Tap(int position, string viewId = null)
        {
            var row = AdapterItems?.GetView(position, null, this);
            // A row with its own click handler takes the touch, as on a device.
            if (viewId == null && row != null && row.HasOnClickListeners) { row.PerformClick(); return; }
            var clickable = row?.Walk().FirstOrDefault(v => (viewId != null ? v.Id == Host.ResourceId("Id", viewId) : v.HasOnClickListeners) && v.ReachableIn(row));
            if (clickable != null && (viewId != null || ItemClick == null)) { clickable.PerformClick(); return; }
            if (viewId != null) throw new ArgumentException("no " + viewId + " in the row");
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, row, position, position));
        }
        public void LongTap(int position)
        {
            var row = AdapterItems?.GetView(position, null, this);
            if (row != null && row.PerformLongClick()) return;
            ItemLongClick?.Invoke(this, new ItemLongClickEventArgs(true, this, row, position, position));
        }
        public IEnumerable<string> Rows()
        {
            if (AdapterItems == null) yield break;
            for (int i = 0; i < AdapterItems.Count; i++)
            {
                var v = AdapterItems.GetView(i, null, this);
                yield return string.Join(" | ", v.Walk().Where(x => x.Visibility == ViewStates.Visible).OfType<TextView>().Select(t => t.Text).Where(s => !string.IsNullOrEmpty(s)));
            }
        }
        public override string Describe() { return GetType().Name + (SelectedItemPosition >= 0 ? " selected " + SelectedItemPosition : ""); }
        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; } public View View { get; } public int Position { get; } public long Id { get; }
        }
        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; } public View View { get; } public int Position { get; } public long Id { get; }
        }
        public class ItemLongClickEventArgs : EventArgs
        {
            public ItemLongClickEventArgs(bool handled, AdapterView parent, View view, int position, long id) { Handled = handled; Parent = parent; View = view; Position = position; Id = id; }
            public bool Handled { get; set; } public AdapterView Parent { get; } public View View { get; } public int Position { get; } public long Id { get; }
        }
        public class NothingSelectedEventArgs : EventArgs { }
    }

    public partial class ListView : AdapterView
    {
        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public IListAdapter Adapter { get { return AdapterItems as IListAdapter; } set { AdapterItems = value; } }
        public ChoiceMode ChoiceMode { get; set; }
        /// <summary>
        /// Does nothing here, so CheckedItemPosition just follows the selection. Android keeps
        /// checked state apart from selection and honours the choice mode.
        /// </summary>
        public void SetItemChecked(int position, bool value) { }
        public int CheckedItemPosition { get { return SelectedItemPosition; } }
        public void SmoothScrollToPosition(int p) { }
    }

    public enum ChoiceMode { None = 0, Single = 1, Multiple = 2 }

    public partial class GridView : AdapterView
    {
        public GridView(Context context) : base(context) { }
        public GridView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public IListAdapter Adapter { get { return AdapterItems as IListAdapter; } set { AdapterItems = value; } }
        public int NumColumns { get; set; }
    }

    public partial class Spinner : AdapterView
    {
        public Spinner(Context context) : base(context) { }
        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ISpinnerAdapter Adapter { get { return AdapterItems as ISpinnerAdapter; } set { AdapterItems = value; if (value != null && value.Count > 0 && SelectedItemPosition < 0) Select(0); } }
        public override void Tap(int position, string viewId = null) { Select(position); }
    }

    public partial class AutoCompleteTextView : EditText
    {
        public AutoCompleteTextView(Context context) : base(context) { }
        public AutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AutoCompleteTextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }
        public AutoCompleteTextView(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }
        IListAdapter adapter;
        public IListAdapter Adapter { get { return adapter; } set { adapter = value; } }
        public void SetAdapter(IListAdapter a) { adapter = a; }
        public int Threshold { get; set; }
        public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;
        public event EventHandler<AdapterView.ItemSelectedEventArgs> ItemSelected;
        public void SetText(string text, bool filter) { base.Text = text; }
        public void ShowDropDown() { }
        public void DismissDropDown() { }
        public void PerformFiltering(string text, int keyCode) { }
        /// <summary>Picks row n of the drop-down.</summary>
        public void Pick(int position)
        {
            base.Text = adapter.GetItem(position)?.ToString();
            ItemClick?.Invoke(this, new AdapterView.ItemClickEventArgs(null, null, position, position));
            ItemSelected?.Invoke(this, new AdapterView.ItemSelectedEventArgs(null, null, position, position));
        }
        public IEnumerable<string> Rows()
        {
            if (adapter == null) yield break;
            for (int i = 0; i < adapter.Count; i++) yield return adapter.GetItem(i)?.ToString();
        }
    }

    public class MultiAutoCompleteTextView : AutoCompleteTextView
    {
        public MultiAutoCompleteTextView(Context c) : base(c) { }
        public MultiAutoCompleteTextView(Context c, IAttributeSet a) : base(c, a) { }
        public interface ITokenizer { }
        public class CommaTokenizer : Java.Lang.Object, ITokenizer { }
        public void SetTokenizer(ITokenizer t) { }
    }

    public partial class NumberPicker : LinearLayout
    {
        public NumberPicker(Context context) : base(context) { }
        public NumberPicker(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public int MinValue { get; set; }
        public int MaxValue { get; set; }
        int value;
        /// <summary>
        /// Every set raises ValueChanged, even for the same number, and the value is not clamped to
        /// MinValue and MaxValue. On Android, setting Value clamps or wraps it and notifies no
        /// listener, since only user input raises the change event.
        /// </summary>
        public int Value { get { return value; } set { var old = this.value; this.value = value; ValueChanged?.Invoke(this, new ValueChangeEventArgs(old, value)); } }
        public bool WrapSelectorWheel { get; set; }
        /// <summary>
        /// Always null here, whatever SetDisplayedValues was given; Android returns the array last
        /// set.
        /// </summary>
        public string[] GetDisplayedValues() { return null; }
        public void SetDisplayedValues(string[] v) { }
        public DescendantFocusability DescendantFocusability { get; set; }
        public event EventHandler<ValueChangeEventArgs> ValueChanged;
        public class ValueChangeEventArgs : EventArgs { public ValueChangeEventArgs(int o, int n) { OldVal = o; NewVal = n; } public int OldVal { get; } public int NewVal { get; } }
        public override string Describe() { return "NumberPicker " + Value; }
    }

    public enum DescendantFocusability { BeforeDescendants = 131072, AfterDescendants = 262144, BlockDescendants = 393216 }

    public partial class SearchView : LinearLayout
    {
        public SearchView(Context context) : base(context) { }
        public SearchView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public string Query { get; private set; } = "";
        public string QueryHint { get; set; }
        public bool Iconified { get; set; }
        /// <summary>
        /// Here submit raises QueryTextSubmit even for an empty query. Android submits only when
        /// submit is true and the query is not empty.
        /// </summary>
        public void SetQuery(string q, bool submit)
        {
            Query = q ?? "";
            QueryTextChange?.Invoke(this, new QueryTextChangeEventArgs(true, Query));
            if (submit) QueryTextSubmit?.Invoke(this, new QueryTextSubmitEventArgs(true, Query));
        }
        public void SetIconifiedByDefault(bool b) { }
        public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;
        public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;
        public event EventHandler<CloseEventArgs> Close;
        public event EventHandler SearchClick;
        public void SetMaxWidth(int px) { }
        /// <summary>A click on the search icon opens the field.</summary>
        public override bool PerformClick() { Iconified = false; SearchClick?.Invoke(this, EventArgs.Empty); return true; }
        public void OnActionViewCollapsed() { Query = ""; Close?.Invoke(this, new CloseEventArgs(false)); }
        public class CloseEventArgs : EventArgs { public CloseEventArgs(bool h) { Handled = h; } public bool Handled { get; set; } }
        public class QueryTextChangeEventArgs : EventArgs { public QueryTextChangeEventArgs(bool h, string t) { Handled = h; NewText = t; } public bool Handled { get; set; } public string NewText { get; } }
        public class QueryTextSubmitEventArgs : EventArgs { public QueryTextSubmitEventArgs(bool h, string t) { Handled = h; Query = t; } public bool Handled { get; set; } public string Query { get; } }
        public override string Describe() { return "SearchView \"" + Query + "\""; }
    }

    public partial class PopupMenu : Java.Lang.Object
    {
        readonly Context context;
        public PopupMenu(Context context, View anchor) { this.context = context; Menu = new Android.Views.Menu(context); }
        public IMenu Menu { get; }
        public MenuInflater MenuInflater { get { return new MenuInflater(context); } }
        public void Inflate(int menuRes) { MenuInflater.Inflate(menuRes, Menu); }
        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;
        public void Show() { Host.Popup = this; }
        public void Dismiss() { if (Host.Popup == this) Host.Popup = null; }
        public void Pick(int itemId) { Dismiss(); MenuItemClick?.Invoke(this, new MenuItemClickEventArgs(true, Menu.FindItem(itemId))); }
        public class MenuItemClickEventArgs : EventArgs { public MenuItemClickEventArgs(bool h, IMenuItem i) { Handled = h; Item = i; } public bool Handled { get; set; } public IMenuItem Item { get; } }
    }
}
