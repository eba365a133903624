/*
 * Supplies rows for two views of a tree of nodes. CustomSearchTreeList, an ArrayAdapter of (id,
 * code, description) tuples, inflates a TreeListCell for each row. It shows a forward arrow only
 * when LocalQuery.GetNodes returns a result for the id, and it tags the arrow button and the row
 * layout with the id so that the caller's shared handlers can tell rows apart. TreeHolderAdapter
 * binds TreeItem records to recycled TreeHolder rows. A row tap raises ItemClick with the node's
 * ID, Path and PathId, and the path button opens a dialog that lists the backslash-separated path
 * one level per line, each line indented one tab deeper than the last.
 */
using Android.App;
using Android.Content;
using Android.Database;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Data;
using Android.Views;
using Android.Graphics;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.Card;
using AndroidX.Lifecycle;
using Google.Android.Material.Button;
using Android.Provider;
using Java.Lang;
using static Android.Util.TypedValue;
using DataSet = System.Data.DataSet;

namespace migapp
{
    public class CustomSearchTreeList : ArrayAdapter<Tuple<int, string, string>>
    {
        Activity context;
        List<View> list = new List<View>();
        /// <summary>
        /// Supplied by the caller and attached to each row's arrow button. The sender is the
        /// button, whose Tag holds the node id.
        /// </summary>
        private EventHandler NextBtn_Click;
        /// <summary>
        /// Attached to each row's linearLayoutTree. The sender's Tag holds the node id.
        /// </summary>
        private EventHandler GoNew_Click;

        /// <summary>
        /// GetView is overridden, so the base adapter's own row rendering is not used.
        /// </summary>
        public CustomSearchTreeList(Activity context, IList<Tuple<int, string, string>> objects, EventHandler NextBtn_Click, EventHandler GoNew_Click) : base(context,
           global::Android.Resource.Id.Text1, objects)
        {
            this.context = context;
            this.NextBtn_Click = NextBtn_Click;
            this.GoNew_Click = GoNew_Click;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // convertView is ignored and a fresh view is inflated on every call. As a result, the
            // handlers attached below land on a new view each time and never stack up on a reused
            // one.
            View view = context.LayoutInflater.Inflate(Resource.Layout.TreeListCell, null);
            Tuple<int, string, string> arg = GetItem(position);

            // Only the most recently inflated view is kept in this list.
            list.Clear();
            list.Add(view);

            // A non-null result means the node has children, so the arrow is shown. On null the
            // button becomes Invisible, which keeps its space in the layout, yet its click handler
            // is still attached.
            var temp = LocalQuery.GetNodes(arg.Item1);

            if (temp != null)
            {
                view.FindViewById<ImageButton>(Resource.Id.treeListRightBtn).SetImageResource(Resource.Drawable.RightArrow);
            }
            else
            {
                view.FindViewById<ImageButton>(Resource.Id.treeListRightBtn).Visibility = ViewStates.Invisible;
            }

            // Tuple Item1 is the node id. Storing it in Tag lets the shared handler identify the
            // row it was tapped on.
            view.FindViewById<ImageButton>(Resource.Id.treeListRightBtn).Tag = arg.Item1;
            view.FindViewById<ImageButton>(Resource.Id.treeListRightBtn).Click += NextBtn_Click;

            view.FindViewById<TextView>(Resource.Id.treeListCodice).Text = arg.Item2;

            // The value is trimmed first, so a whitespace-only description also hides the label.
            if (arg.Item3.Trim() == "")
            {
                view.FindViewById<TextView>(Resource.Id.treeListDesc).Visibility = ViewStates.Gone;
            }
            else
            {
                view.FindViewById<TextView>(Resource.Id.treeListDesc).Text = arg.Item3;
            }

            view.FindViewById<LinearLayout>(Resource.Id.linearLayoutTree).Tag = arg.Item1;
            view.FindViewById<LinearLayout>(Resource.Id.linearLayoutTree).Click += GoNew_Click;

            return view;
        }
    }

    public class TreeItem
    {
        public int ID { get; set; }
        public string Codice { get; set; }
        public string Descrizione { get; set; }
        public string Path { get; set; }
        public string PathId { get; set; }
    }

    public class TreeHolder : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder
    {
        public TextView TxtCodice { get; private set; }
        public TextView TxtDesc { get; private set; }
        public MaterialButton BtnPath { get; private set; }
        public MaterialCardView MaterialCardView { get; private set; }

        /// <summary>
        /// LayoutPosition is read at click time, so a recycled holder reports the row it currently
        /// shows.
        /// </summary>
        public TreeHolder(View view, Action<int> listener) : base(view)
        {
            TxtCodice = view.FindViewById<TextView>(Resource.Id.treeListCodice);
            TxtDesc = view.FindViewById<TextView>(Resource.Id.treeListDesc);
            BtnPath = view.FindViewById<MaterialButton>(Resource.Id.btnPath);
            MaterialCardView = view.FindViewById<MaterialCardView>(Resource.Id.treeMaterialCardView);
            view.Click += (sender, e) => listener(base.LayoutPosition);
        }
    }

    public class TreeHolderAdapter : RecyclerView.Adapter
    {
        private IList<TreeItem> objects;
        private RecyclerView recyclerView;
        private Context context;

        /// <summary>
        /// The payload is an array of three items: [0] is the int ID, [1] is Path and [2] is
        /// PathId.
        /// </summary>
        public event EventHandler<object[]> ItemClick;

        public TreeHolderAdapter(IList<TreeItem> obj, RecyclerView recyclerView, Context context)
        {
            objects = obj;
            this.recyclerView = recyclerView;
            this.context = context;
        }
        /// <summary>
        /// Swaps the whole list and redraws every row.
        /// </summary>
        public void ChangeList(IList<TreeItem> objects)
        {
            this.objects = objects;
            NotifyDataSetChanged();
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.TreeListCell, parent, false);
            TreeHolder vh = new TreeHolder(itemView, OnClick);
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            TreeHolder vh = holder as TreeHolder;
            vh.TxtCodice.Text = objects[position].Codice;

            if (string.IsNullOrEmpty(objects[position].Descrizione))
            {
                vh.TxtDesc.Visibility = ViewStates.Gone;
            }
            else
            {
                vh.TxtDesc.Visibility = ViewStates.Visible;
                vh.TxtDesc.Text = objects[position].Descrizione;
            }

            // Removing the handler before adding it leaves a recycled holder with exactly one
            // subscription. Without the removal, each rebind would add another handler and one tap
            // would open several dialogs.
            vh.BtnPath.Click -= BtnPath_Click;
            vh.BtnPath.Click += BtnPath_Click;
        }

        private void BtnPath_Click(object sender, EventArgs e)
        {
            // The row view is taken to be two parents above the button, so this relies on the
            // nesting in TreeListCell. GetChildAdapterPosition then maps that view to its index in
            // objects.
            var idx = recyclerView.GetChildAdapterPosition((sender as View).Parent.Parent as View);
            // Example: Path "A\B\C" gives the string "A\n\tB\n\t\tC\n", with i counting from 0 to
            // 2 and adding one more tab per level.
            var paths = objects[idx].Path.Split('\\');
            string str = "";
            int i = 0;
            foreach (var path in paths)
            {
                str += new string(Convert.ToChar("\t"), i) + path + "\n";
                i++;
            }
            // Shows the indented path as left-aligned small text with the Information drawable.
            Global.PopDialog(context, str, Resource.Drawable.Information, global::Android.Resource.Style.TextAppearanceSmall, GravityFlags.Left, true, false, null, null, false);
        }
        public override int ItemCount => objects.Count;
        private void OnClick(int position)
        {
            ItemClick?.Invoke(this, new object[] { objects[position].ID, objects[position].Path, objects[position].PathId });
        }
        /// <summary>
        /// Returns the int ID. Its capitalisation differs from RecyclerView.Adapter.GetItemId, so
        /// it does not override that method.
        /// </summary>
        public int GetItemID(int position)
        {
            return objects[position].ID;
        }
    }
}
