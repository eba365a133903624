// Stand-in for the Android platform: the AndroidX libraries (fragments, RecyclerView, pagers,
// AppCompat and Core helpers).
using System;
using System.Collections.Generic;
using System.Linq;
using Android;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace AndroidX.Annotations
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class RequiresApiAttribute : Attribute { public int Api { get; set; } }
}

namespace AndroidX.Lifecycle
{
    public class Lifecycle : Java.Lang.Object { }
}

namespace AndroidX.Fragment.App
{
    public partial class Fragment : Java.Lang.Object
    {
        public Fragment() { }
        public Bundle Arguments { get; set; }
        public View View { get; private set; }
        public FragmentActivity Activity { get; internal set; }
        public Context Context { get { return Activity; } }
        public bool IsAdded { get { return Activity != null; } }
        public bool IsVisible { get { return View != null && View.IsShown; } }
        public bool IsResumed { get; private set; }
        public string Tag { get; internal set; }
        /// <summary>
        /// A new FragmentManager is made on every read, with its own empty fragment list, so
        /// fragments added through one read are not found through the next; in AndroidX a fragment
        /// keeps one child manager.
        /// </summary>
        public FragmentManager ChildFragmentManager { get { return new FragmentManager(Activity); } }
        public FragmentManager FragmentManager { get { return Activity?.SupportFragmentManager; } }
        public FragmentManager ParentFragmentManager { get { return Activity?.SupportFragmentManager; } }
        public Android.Content.Res.Resources Resources { get { return Activity?.Resources; } }
        public AndroidX.Lifecycle.Lifecycle Lifecycle { get; } = new AndroidX.Lifecycle.Lifecycle();
        public LayoutInflater LayoutInflater { get { return new LayoutInflater(Activity); } }
        public View RequireView() { return View ?? throw new InvalidOperationException("Fragment did not return a View."); }
        public FragmentActivity RequireActivity() { return Activity ?? throw new InvalidOperationException("Fragment not attached to an activity."); }
        public Context RequireContext() { return RequireActivity(); }
        public string GetString(int id) { return Host.GetString(id); }
        public virtual void OnAttach(Context context) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data) { }
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) { return false; }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }
        public virtual void SetMenuVisibility(bool menuVisible) { }
        public virtual bool UserVisibleHint { get; set; }
        /// <summary>
        /// The argument is ignored and HasOptionsMenu is not set by this call; in AndroidX,
        /// SetHasOptionsMenu(true) makes the fragment take part in the options menu.
        /// </summary>
        public void SetHasOptionsMenu(bool has) { }
        public bool HasOptionsMenu { get; set; }
        public virtual void StartActivity(Intent intent) { Activity.StartActivity(intent); }
        public virtual void StartActivityForResult(Intent intent, int requestCode) { Activity.StartActivityForResult(intent, requestCode); }
        public void RunOnUiThread(Action a) { Activity.RunOnUiThread(a); }

        /// <summary>Attaches the fragment and builds its view, as a fragment transaction does.</summary>
        internal View Attach(FragmentActivity activity, ViewGroup container)
        {
            if (View != null) return View;
            Activity = activity;
            OnAttach(activity);
            OnCreate(null);
            View = OnCreateView(new LayoutInflater(activity), container, null);
            if (View != null) OnViewCreated(View, null);
            OnActivityCreated(null);
            OnStart();
            Resume();
            return View;
        }

        internal void Resume() { if (!IsResumed) { IsResumed = true; OnResume(); } }
        internal void Pause() { if (IsResumed) { IsResumed = false; OnPause(); } }
    }

    public partial class DialogFragment : Fragment
    {
        public Android.App.Dialog Dialog { get; private set; }
        public virtual Android.App.Dialog OnCreateDialog(Bundle savedInstanceState) { return new Android.App.Dialog(Activity); }
        public void Show(FragmentManager manager, string tag)
        {
            Activity = manager.Activity;
            Dialog = OnCreateDialog(null);
            var v = Attach(manager.Activity, null);
            if (v != null) Dialog.SetContentView(v);
            Dialog.Show();
        }
        public void Dismiss() { Dialog?.Dismiss(); }
        public bool Cancelable { get; set; }
    }

    public partial class FragmentManager : Java.Lang.Object
    {
        internal FragmentManager(FragmentActivity activity) { Activity = activity; }
        internal FragmentActivity Activity { get; }
        internal readonly List<Fragment> fragments = new List<Fragment>();
        public IList<Fragment> Fragments { get { return fragments; } }
        public FragmentTransaction BeginTransaction() { return new FragmentTransaction(this); }
        public Fragment FindFragmentByTag(string tag) { return fragments.FirstOrDefault(f => f.Tag == tag); }
        public Fragment FindFragmentById(int id) { return fragments.FirstOrDefault(f => f.View?.Parent is View p && p.Id == id); }
        public bool ExecutePendingTransactions() { return true; }
        /// <summary>
        /// PopBackStack does nothing and BackStackEntryCount is always 0, since no back stack is
        /// kept; in AndroidX the back key and PopBackStack undo transactions added with
        /// AddToBackStack.
        /// </summary>
        public void PopBackStack() { }
        public int BackStackEntryCount { get { return 0; } }
    }

    public partial class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<Action> ops = new List<Action>();
        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }
        public FragmentTransaction Replace(int containerId, Fragment f) { return Replace(containerId, f, null); }
        public FragmentTransaction Replace(int containerId, Fragment f, string tag)
        {
            ops.Add(() =>
            {
                var c = (ViewGroup)manager.Activity.FindViewById(containerId);
                foreach (var old in manager.fragments.Where(x => x.View?.Parent == c).ToList()) { old.Pause(); manager.fragments.Remove(old); }
                c.RemoveAllViews();
                f.Tag = tag;
                manager.fragments.Add(f);
                var v = f.Attach(manager.Activity, c);
                if (v != null) c.AddView(v);
            });
            return this;
        }
        public FragmentTransaction Add(int containerId, Fragment f) { return Add(containerId, f, null); }
        public FragmentTransaction Add(int containerId, Fragment f, string tag)
        {
            ops.Add(() =>
            {
                var c = (ViewGroup)manager.Activity.FindViewById(containerId);
                f.Tag = tag;
                manager.fragments.Add(f);
                var v = f.Attach(manager.Activity, c);
                if (v != null) c.AddView(v);
            });
            return this;
        }
        public FragmentTransaction Remove(Fragment f) { ops.Add(() => { manager.fragments.Remove(f); (f.View?.Parent as ViewGroup)?.RemoveView(f.View); }); return this; }
        /// <summary>
        /// The name is ignored and nothing is recorded, so the transaction cannot later be popped
        /// as it can be in AndroidX.
        /// </summary>
        public FragmentTransaction AddToBackStack(string name) { return this; }
        public FragmentTransaction SetTransition(int t) { return this; }
        public FragmentTransaction SetCustomAnimations(int a, int b) { return this; }
        /// <summary>
        /// The queued operations run at once, on the calling thread and in the order they were
        /// added, and the result is always 0. In AndroidX, Commit schedules the transaction for the
        /// main thread and returns a back stack id, or a negative number when the transaction was
        /// not added to the back stack.
        /// </summary>
        public int Commit() { foreach (var o in ops) o(); return 0; }
        public int CommitAllowingStateLoss() { return Commit(); }
        public void CommitNow() { Commit(); }
    }

    public partial class FragmentActivity : Android.App.Activity
    {
        FragmentManager manager;
        public FragmentManager SupportFragmentManager { get { return manager ?? (manager = new FragmentManager(this)); } }
        public AndroidX.Lifecycle.Lifecycle Lifecycle { get; } = new AndroidX.Lifecycle.Lifecycle();
    }
}

namespace AndroidX.AppCompat.App
{
    public partial class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
    {
        public Android.App.ActionBar SupportActionBar { get { return ActionBar; } }
        /// <summary>
        /// The toolbar is ignored, and SupportActionBar stays the activity's own ActionBar; in
        /// AppCompat this call makes the toolbar the activity's action bar.
        /// </summary>
        public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar) { }
    }

    public partial class AlertDialog : Android.App.AlertDialog
    {
        public AlertDialog(Context context) : base(context) { }
    }
}

namespace AndroidX.AppCompat.Widget
{
    public class Toolbar : ViewGroup { public Toolbar(Context c) : base(c) { } public Toolbar(Context c, IAttributeSet a) : base(c, a) { } public string Title { get; set; } }

    public partial class SearchView : Android.Widget.SearchView
    {
        public SearchView(Context c) : base(c) { }
        public SearchView(Context c, IAttributeSet a) : base(c, a) { }
    }

    public partial class AppCompatMultiAutoCompleteTextView : MultiAutoCompleteTextView
    {
        public AppCompatMultiAutoCompleteTextView(Context c) : base(c) { }
        public AppCompatMultiAutoCompleteTextView(Context c, IAttributeSet a) : base(c, a) { }
    }
}

namespace AndroidX.ConstraintLayout.Widget
{
    public class ConstraintLayout : ViewGroup
    {
        public ConstraintLayout(Context c) : base(c) { }
        public ConstraintLayout(Context c, IAttributeSet a) : base(c, a) { }
        public ConstraintLayout(Context c, IAttributeSet a, int s) : base(c, a) { }
        public ConstraintLayout(Context c, IAttributeSet a, int s, int r) : base(c, a) { }
        public ConstraintLayout(IntPtr h, Android.Runtime.JniHandleOwnership t) : base(h, t) { }
    }
}

namespace AndroidX.CardView.Widget
{
    public class CardView : FrameLayout { public CardView(Context c) : base(c) { } public CardView(Context c, IAttributeSet a) : base(c, a) { } public float Radius { get; set; } public float CardElevation { get; set; } public void SetCardBackgroundColor(Android.Graphics.Color c) { } }
}

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        /// <summary>
        /// Every id gives Color.Black here, while AndroidX looks up the colour resource for the id.
        /// </summary>
        public static Android.Graphics.Color GetColor(Context c, int id) { return Android.Graphics.Color.Black; }
        /// <summary>
        /// Every id gives a new empty ColorDrawable instead of the drawable resource.
        /// </summary>
        public static Android.Graphics.Drawables.Drawable GetDrawable(Context c, int id) { return new Android.Graphics.Drawables.ColorDrawable(); }
        /// <summary>
        /// Every permission is reported as Granted; on a device the result is Denied until the
        /// permission has been granted.
        /// </summary>
        public static Android.Content.PM.Permission CheckSelfPermission(Context c, string permission) { return Android.Content.PM.Permission.Granted; }
        public static Android.Content.Res.ColorStateList GetColorStateList(Context c, int id) { return new Android.Content.Res.ColorStateList(); }
    }
    public static class FileProvider
    {
        /// <summary>
        /// The authority is ignored and a file URI of the path comes back; AndroidX's FileProvider
        /// returns a content URI under the given authority.
        /// </summary>
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file) { return Android.Net.Uri.FromFile(file); }
    }
}

namespace AndroidX.Core.Content.PM
{
    public static class PackageInfoCompat
    {
        public static long GetLongVersionCode(Android.Content.PM.PackageInfo info) { return info.LongVersionCode; }
    }
}

namespace AndroidX.Core.App
{
    public static class ActivityCompat
    {
        public static void RequestPermissions(Android.App.Activity a, string[] permissions, int requestCode) { a.RequestPermissions(permissions, requestCode); }
        /// <summary>
        /// The result is always false, so an app never takes its rationale branch here.
        /// </summary>
        public static bool ShouldShowRequestPermissionRationale(Android.App.Activity a, string permission) { return false; }
    }
}

namespace AndroidX.Core.Widget
{
    public static class TextViewCompat
    {
        public static void SetTextAppearance(TextView tv, int resId) { }
        public static void SetAutoSizeTextTypeWithDefaults(TextView tv, int type) { }
    }
    public class NestedScrollView : FrameLayout { public NestedScrollView(Context c) : base(c) { } public NestedScrollView(Context c, IAttributeSet a) : base(c, a) { } }
}

namespace AndroidX.Core.View
{
    public static class ViewCompat
    {
        public static void SetElevation(Android.Views.View v, float e) { v.Elevation = e; }
        public static void SetBackgroundTintList(Android.Views.View v, Android.Content.Res.ColorStateList c) { }
    }
}

namespace AndroidX.SwipeRefreshLayout.Widget
{
    public class SwipeRefreshLayout : ViewGroup
    {
        public SwipeRefreshLayout(Context c) : base(c) { }
        public SwipeRefreshLayout(Context c, IAttributeSet a) : base(c, a) { }
        public bool Refreshing { get; set; }
        public event EventHandler Refresh;
        public void SetColorSchemeColors(params int[] colors) { }
        public void SetColorSchemeResources(params int[] colors) { }
        /// <summary>The pull-to-refresh gesture.</summary>
        public void Pull() { Refreshing = true; Refresh?.Invoke(this, EventArgs.Empty); }
    }
}

namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView : ViewGroup
    {
        public RecyclerView(Context c) : base(c) { }
        public RecyclerView(Context c, IAttributeSet a) : base(c, a) { }
        Adapter adapter;
        public LayoutManager GetLayoutManager() { return layoutManager; }
        LayoutManager layoutManager;
        public void SetLayoutManager(LayoutManager lm) { layoutManager = lm; }
        public Adapter GetAdapter() { return adapter; }
        public void SetAdapter(Adapter a) { adapter = a; if (a != null) a.recycler = this; }
        public bool HasFixedSize { get; set; }
        public void SetHasFixedSize(bool b) { }
        public void SetItemViewCacheSize(int n) { }
        public void AddItemDecoration(ItemDecoration d) { }
        public void AddOnScrollListener(OnScrollListener l) { }
        /// <summary>
        /// No scrolling takes place: every row is bound whenever Holders runs, whatever the
        /// position.
        /// </summary>
        public void ScrollToPosition(int p) { }
        public void SmoothScrollToPosition(int p) { }
        public bool NestedScrollingEnabled { get; set; }
        ItemAnimator itemAnimator = new DefaultItemAnimator();
        public ItemAnimator GetItemAnimator() { return itemAnimator; }
        public void SetItemAnimator(ItemAnimator a) { itemAnimator = a; }
        // A row's own views (those just tapped) are found among the rows last laid out.
        public int GetChildAdapterPosition(View child) { var h = (shown ?? Holders()).FindIndex(x => x.ItemView.Walk().Any(v => v == child)); return h >= 0 ? h : Holders().FindIndex(x => x.ItemView.Walk().Any(v => v == child)); }
        // The rows last laid out are the children.
        public new View GetChildAt(int i) { var h = shown ?? Holders(); return i >= 0 && i < h.Count ? h[i].ItemView : null; }
        List<ViewHolder> shown;
        /// <summary>Long-presses row n: the first of its views that takes a long click.</summary>
        public void LongTap(int n) { var row = Holders()[n].ItemView; if (!row.Walk().Any(v => v.ReachableIn(row) && v.PerformLongClick())) throw new ArgumentException("the row takes no long press"); }

        readonly List<Tuple<ViewHolder, int>> made = new List<Tuple<ViewHolder, int>>();

        /// <summary>The rows as the adapter makes them now: one holder per position.</summary>
        public List<ViewHolder> Holders()
        {
            var l = new List<ViewHolder>();
            if (adapter == null) return l;
            for (int i = 0; i < adapter.ItemCount; i++)
            {
                // A row once made stays and is bound again, as on a device (so a handler of the
                // row finds it with GetChildAdapterPosition).
                int type = adapter.GetItemViewType(i);
                var h = i < made.Count && made[i].Item1.owner == adapter && made[i].Item2 == type ? made[i].Item1 : adapter.OnCreateViewHolder(this, type);
                if (i < made.Count) made[i] = Tuple.Create(h, type); else made.Add(Tuple.Create(h, type));
                h.position = i;
                h.owner = adapter;
                adapter.OnBindViewHolder(h, i);
                l.Add(h);
            }
            shown = l;
            return l;
        }

        public IEnumerable<string> Rows()
        {
            return Holders().Select(h => string.Join(" | ", h.ItemView.Walk().Where(x => x.IsShownIn(h.ItemView)).OfType<TextView>().Select(t => t.Text).Where(s => !string.IsNullOrEmpty(s))));
        }

        /// <summary>Taps row n: the row's own click handler, as a finger on the row would (or
        /// the row's view with the id name given).</summary>
        public void Tap(int n, string viewId = null)
        {
            var h = Holders()[n];
            if (viewId != null)
            {
                var v = h.ItemView.Walk().FirstOrDefault(x => x.Id == Host.ResourceId("Id", viewId)) ?? throw new ArgumentException("no " + viewId + " in the row");
                if (!v.ReachableIn(h.ItemView)) throw new ArgumentException(viewId + " is not shown or disabled");
                if (!v.PerformClick()) throw new ArgumentException(viewId + " does nothing");
                return;
            }
            if (!h.ItemView.PerformClick())
            {
                var clickable = h.ItemView.Walk().FirstOrDefault(v => v.HasOnClickListeners && v.ReachableIn(h.ItemView));
                if (clickable == null) throw new ArgumentException("the row does nothing");
                clickable.PerformClick();
            }
        }

        public abstract partial class Adapter : Java.Lang.Object
        {
            internal RecyclerView recycler;
            public abstract int ItemCount { get; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public virtual void OnBindViewHolder(ViewHolder holder, int position, IList<Java.Lang.Object> payloads) { OnBindViewHolder(holder, position); }
            public virtual int GetItemViewType(int position) { return 0; }
            public virtual long GetItemId(int position) { return position; }
            public virtual void OnAttachedToRecyclerView(RecyclerView rv) { }
            public bool HasStableIds { get; set; }
            /// <summary>
            /// Each Notify method here does nothing. Rows still show new data because Holders calls
            /// OnBindViewHolder again for every position each time it is called.
            /// </summary>
            public void NotifyDataSetChanged() { }
            public void NotifyItemChanged(int p) { }
            public void NotifyItemChanged(int p, Java.Lang.Object payload) { }
            public void NotifyItemInserted(int p) { }
            public void NotifyItemRemoved(int p) { }
            public void NotifyItemRangeChanged(int p, int n) { }
            public void NotifyItemRangeRemoved(int p, int n) { }
            public void NotifyItemRangeInserted(int p, int n) { }
            public void NotifyItemMoved(int a, int b) { }
        }

        public abstract partial class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) { ItemView = itemView; }
            public View ItemView { get; }
            internal int position = -1;
            internal Adapter owner;
            public int AdapterPosition { get { return position; } }
            public int LayoutPosition { get { return position; } }
            public int BindingAdapterPosition { get { return position; } }
            public int AbsoluteAdapterPosition { get { return position; } }
            /// <summary>
            /// The value is always 0, unlike AndroidX, where it is the view type the adapter gave
            /// for the row.
            /// </summary>
            public int ItemViewType { get { return 0; } }
            public bool IsRecyclable { get; set; }
            public void SetIsRecyclable(bool b) { }
        }

        public abstract class LayoutManager : Java.Lang.Object { }
        public abstract class ItemDecoration : Java.Lang.Object { }
        public abstract class ItemAnimator : Java.Lang.Object { }
        public abstract class OnScrollListener : Java.Lang.Object
        {
            public virtual void OnScrolled(RecyclerView rv, int dx, int dy) { }
            public virtual void OnScrollStateChanged(RecyclerView rv, int newState) { }
        }
    }

    public abstract class SimpleItemAnimator : RecyclerView.ItemAnimator { public bool SupportsChangeAnimations { get; set; } }
    public class DefaultItemAnimator : SimpleItemAnimator { }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public LinearLayoutManager(Context c) { }
        public LinearLayoutManager(Context c, int orientation, bool reverse) { }
        public const int Vertical = 1, Horizontal = 0;
        /// <summary>
        /// Both methods always return 0 and ItemCount is always 0, whatever the list holds;
        /// AndroidX returns the real positions, or NO_POSITION when nothing is laid out.
        /// </summary>
        public int FindFirstVisibleItemPosition() { return 0; }
        public int FindLastVisibleItemPosition() { return 0; }
        public int ItemCount { get { return 0; } }
        public void ScrollToPositionWithOffset(int p, int o) { }
        public bool StackFromEnd { get; set; }
        public bool ReverseLayout { get; set; }
    }

    /// <summary>
    /// The span count is ignored; no grid is laid out.
    /// </summary>
    public class GridLayoutManager : LinearLayoutManager { public GridLayoutManager(Context c, int span) : base(c) { } }

    public class DividerItemDecoration : RecyclerView.ItemDecoration { public DividerItemDecoration(Context c, int orientation) { } public const int Vertical = 1; }
}

namespace Android.Views
{
    public partial class View
    {
        /// <summary>Shown up to root (a list's row; null: the screen).</summary>
        internal bool IsShownIn(View root)
        {
            View v = this;
            while (v != null) { if (v.Visibility != ViewStates.Visible) return false; if (v == root) return true; if (v.Parent is ViewGroup g && !g.Shows(v)) return false; v = v.Parent as View; }
            return true;
        }
        /// <summary>Whether a device user can reach the view in the row: shown there and enabled.</summary>
        internal bool ReachableIn(View row) { return IsShownIn(row) && Enabled; }
    }
}

namespace AndroidX.ViewPager.Widget
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public abstract bool IsViewFromObject(View view, Java.Lang.Object obj);
        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) { return null; }
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object obj) { }
        public virtual int GetItemPosition(Java.Lang.Object obj) { return -1; }
        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) { return null; }
        public void NotifyDataSetChanged() { }
        public const int PositionNone = -2, PositionUnchanged = -1;
    }

    public class ViewPager : ViewGroup
    {
        public ViewPager(Context c) : base(c) { }
        public ViewPager(Context c, IAttributeSet a) : base(c, a) { }
        PagerAdapter adapter;
        int current;
        public PagerAdapter Adapter
        {
            get { return adapter; }
            set { adapter = value; RemoveAllViews(); if (value != null && value.Count > 0) value.InstantiateItem(this, current = 0); }
        }
        public int CurrentItem
        {
            get { return current; }
            set
            {
                // A value out of range is ignored and the page stays as it is; AndroidX's
                // ViewPager clamps it to the first or last page.
                if (adapter == null || value < 0 || value >= adapter.Count) return;
                RemoveAllViews();
                current = value;
                adapter.InstantiateItem(this, value);
                PageSelected?.Invoke(this, new PageSelectedEventArgs(value));
            }
        }
        public void SetCurrentItem(int item, bool smooth) { CurrentItem = item; }
        public int OffscreenPageLimit { get; set; }
        public event EventHandler<PageSelectedEventArgs> PageSelected;
        public class PageSelectedEventArgs : EventArgs { public PageSelectedEventArgs(int p) { Position = p; } public int Position { get; } }
    }
}

namespace AndroidX.ViewPager2.Adapter
{
    public abstract class FragmentStateAdapter : AndroidX.RecyclerView.Widget.RecyclerView.Adapter
    {
        protected FragmentStateAdapter(AndroidX.Fragment.App.FragmentActivity activity) { Manager = activity.SupportFragmentManager; }
        protected FragmentStateAdapter(AndroidX.Fragment.App.Fragment fragment) { Manager = fragment.ChildFragmentManager; }
        protected FragmentStateAdapter(AndroidX.Fragment.App.FragmentManager manager, AndroidX.Lifecycle.Lifecycle lifecycle) { Manager = manager; }
        internal AndroidX.Fragment.App.FragmentManager Manager { get; }
        internal readonly Dictionary<int, AndroidX.Fragment.App.Fragment> made = new Dictionary<int, AndroidX.Fragment.App.Fragment>();
        public abstract AndroidX.Fragment.App.Fragment CreateFragment(int position);
        /// <summary>
        /// This always throws, so a FragmentStateAdapter works only inside ViewPager2, which builds
        /// its pages through Page instead of view holders. In AndroidX it creates a holder that
        /// hosts the fragment.
        /// </summary>
        public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType) { throw new NotSupportedException(); }
        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position) { }
        public virtual bool ContainsItem(long itemId) { return itemId >= 0 && itemId < ItemCount; }
        internal AndroidX.Fragment.App.Fragment Page(int position)
        {
            if (!made.TryGetValue(position, out var f)) made[position] = f = CreateFragment(position);
            return f;
        }
    }
}

namespace AndroidX.ViewPager2.Widget
{
    /// <summary>Shows one page at a time: the current page's fragment view is its child.</summary>
    public partial class ViewPager2 : ViewGroup
    {
        public ViewPager2(Context c) : base(c) { }
        public ViewPager2(Context c, IAttributeSet a) : base(c, a) { }
        AndroidX.RecyclerView.Widget.RecyclerView.Adapter adapter;
        int current = -1;
        readonly List<OnPageChangeCallback> callbacks = new List<OnPageChangeCallback>();
        public AndroidX.RecyclerView.Widget.RecyclerView.Adapter Adapter
        {
            get { return adapter; }
            set { adapter = value; current = -1; RemoveAllViews(); if (value != null && value.ItemCount > 0) Show(0); }
        }
        public int CurrentItem { get { return current; } set { SetCurrentItem(value, true); } }
        /// <summary>
        /// The smooth flag is ignored. An index out of range, or the current page, changes nothing
        /// and calls no OnPageSelected; AndroidX's ViewPager2 clamps an index that is out of range.
        /// </summary>
        public void SetCurrentItem(int item, bool smooth) { if (adapter != null && item >= 0 && item < adapter.ItemCount && item != current) Show(item); }
        public int OffscreenPageLimit { get; set; }
        public bool UserInputEnabled { get; set; } = true;
        public int Orientation { get; set; }
        public void RegisterOnPageChangeCallback(OnPageChangeCallback cb) { callbacks.Add(cb); }
        public void UnregisterOnPageChangeCallback(OnPageChangeCallback cb) { callbacks.Remove(cb); }
        public void SetPageTransformer(IPageTransformer t) { }

        void Show(int position)
        {
            current = position;
            RemoveAllViews();
            if (adapter is AndroidX.ViewPager2.Adapter.FragmentStateAdapter fsa)
            {
                foreach (var f in fsa.made.Values) f.Pause();
                var page = fsa.Page(position);
                if (!fsa.Manager.fragments.Contains(page)) fsa.Manager.fragments.Add(page);
                var v = page.View ?? page.Attach(fsa.Manager.Activity, this);
                page.Resume();
                if (v != null) AddView(v);
            }
            else if (adapter != null)
            {
                var h = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(position));
                adapter.OnBindViewHolder(h, position);
                AddView(h.ItemView);
            }
            foreach (var cb in callbacks.ToList()) cb.OnPageSelected(position);
        }

        public IEnumerable<AndroidX.Fragment.App.Fragment> Pages()
        {
            return adapter is AndroidX.ViewPager2.Adapter.FragmentStateAdapter fsa ? fsa.made.Values : Enumerable.Empty<AndroidX.Fragment.App.Fragment>();
        }

        public override string Describe() { return "ViewPager2 page " + current + " of " + (adapter?.ItemCount ?? 0); }

        public abstract class OnPageChangeCallback : Java.Lang.Object
        {
            public virtual void OnPageSelected(int position) { }
            public virtual void OnPageScrolled(int position, float offset, int offsetPixels) { }
            public virtual void OnPageScrollStateChanged(int state) { }
        }
        public interface IPageTransformer { void TransformPage(View page, float position); }
    }
}
