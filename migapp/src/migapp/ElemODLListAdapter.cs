/*
 * Lists ElemODLItem entries as cards, each with a three-choice dropdown that records the entry's
 * status. ElemODLList builds the dropdown with the choices in the order N/A, yes, no, and
 * OnBindViewHolder maps Status to the same indexes 0, 1 and 2. When the user picks a choice,
 * SpinnerSvolto_ItemClick finds the row, writes the chosen status into the item and raises
 * StatusChanged with the item Id. A tap on the card raises ItemClick with the row position. The
 * add and remove methods change the caller's list in place and then redraw the whole list.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.Card;
using Google.Android.Material.TextField;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Android.Content.Res;
using Android.Widget;

namespace migapp
{
    /// <summary>
    /// Holds the views of one ElemODLItem row; the dropdown's choices are set once per holder, not
    /// on every bind.
    /// </summary>
    public class ElemODLList : RecyclerView.ViewHolder
    {
        public TextView LblCodElem { get; private set; }
        public TextView LblDescElem { get; private set; }
        public migapp.Classes.DropDownView SpinnerSvolto { get; private set; }
        public TextInputLayout SpinnerSvolto0 { get; private set; } //Contenitore spinner Svolto
        public MaterialCardView wrapLayout { get; private set; }

        public ElemODLList(Context context, View view) : base(view)
        {
            LblCodElem = view.FindViewById<TextView>(Resource.Id.LblCodElem);
            LblDescElem = view.FindViewById<TextView>(Resource.Id.LblDescElem);
            SpinnerSvolto0 = view.FindViewById<TextInputLayout>(Resource.Id.textField8Svolto);
            SpinnerSvolto = view.FindViewById<migapp.Classes.DropDownView>(Resource.Id.SpinnerSvolto);
            wrapLayout = view.FindViewById<MaterialCardView>(Resource.Id.MC_ElemODL);
            // The choice order gives index 0 for NA, 1 for Fatto and 2 for NonFatto, which the
            // switch in OnBindViewHolder relies on. Each ListItem's first argument is the Status
            // value that SpinnerSvolto_ItemClick reads back.
            SpinnerSvolto.Adapter = new ListItemAdapter(context, Android.Resource.Layout.SimpleListItemActivated1, new ListItem[] {
                    new ListItem(Global.Elem_F_Do.NA, "N/A"),
                    new ListItem(Global.Elem_F_Do.Fatto, context.GetString(Resource.String.si)),
                    new ListItem(Global.Elem_F_Do.NonFatto, "No"),
                });
        }
    }

    public class ElemODLItem
    {
        public int Id;
        public string Codice;
        public string Descrizione;
        public Global.Elem_F_Do Status;
    }

    public class ElemODLListAdapter : RecyclerView.Adapter
    {
        private List<ElemODLItem> objects;
        private Context context;
        private bool disabled;
        private bool actionVisible;
        private RecyclerView recyclerView;

        public event EventHandler<int> ItemClick;
        public event EventHandler<ElemStatusChangedEventArgs> StatusChanged;

        public ElemODLListAdapter(Context context, RecyclerView recyclerView, List<ElemODLItem> obj, bool disabled, bool actionVisible)
        {
            objects = obj;
            this.context = context;
            this.recyclerView = recyclerView;
            this.disabled = disabled;
            this.actionVisible = actionVisible;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.list_elem_odl, parent, false);
            var vh = new ElemODLList(context, itemView);
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            ElemODLList item = holder as ElemODLList;
            item.LblCodElem.Text = objects[position].Codice;
            item.LblDescElem.Text = objects[position].Descrizione;
            // A null or empty description hides the label, so the row shows only the code.
            if (String.IsNullOrEmpty(objects[position].Descrizione))
            {
                item.LblDescElem.Visibility = ViewStates.Gone;
            }
            else
            {
                item.LblDescElem.Visibility = ViewStates.Visible;
            }

            // disabled is fixed in the constructor, so every row is either read-only or editable.
            item.SpinnerSvolto.Enabled = !disabled;

            // The handler is detached while the stored status is restored, so any ItemClick raised
            // by setSelectedIndex is not treated as a user choice; detaching first also stops
            // handlers piling up on reused holders.
            item.SpinnerSvolto.ItemClick -= SpinnerSvolto_ItemClick;
            switch (objects[position].Status)
            {
                case Global.Elem_F_Do.NA: item.SpinnerSvolto.setSelectedIndex(0); break;
                case Global.Elem_F_Do.Fatto: item.SpinnerSvolto.setSelectedIndex(1); break;
                case Global.Elem_F_Do.NonFatto: item.SpinnerSvolto.setSelectedIndex(2); break;
                // Any other status leaves the dropdown on the index it already shows.
                default: break;
            }
            item.SpinnerSvolto.ItemClick += SpinnerSvolto_ItemClick;

            item.wrapLayout.Click -= ItemView_Click;
            item.wrapLayout.Click += ItemView_Click;

        }

        /// <summary>
        /// Walks up five parents from the dropdown to the row view known to the RecyclerView; this
        /// depth matches the nesting in list_elem_odl, and changing that layout changes which view
        /// is found.
        /// </summary>
        private void SpinnerSvolto_ItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            int position = recyclerView.GetChildAdapterPosition((((((sender as View).Parent as View).
                               Parent as View).Parent as View).Parent as View).Parent as View);

            migapp.Classes.DropDownView spinner = sender as migapp.Classes.DropDownView;
            // The cast back works because the ListItem IDs were built from Elem_F_Do values.
            Global.Elem_F_Do status = (Global.Elem_F_Do)spinner.selectedItem.ID;
            objects[position].Status = status;

            OnStatusChanged(objects[position].Id, status);
        }

        /// <summary>
        /// Reports the position, not the Id, and that position refers to the current contents of
        /// objects.
        /// </summary>
        private void ItemView_Click(object sender, EventArgs e)
        {
            int position = recyclerView.GetChildAdapterPosition(sender as View);
            OnClick(position);
        }

        public override int ItemCount
        {
            get { return objects.Count; }
        }

        public void Clear()
        {
            objects.Clear();
            NotifyDataSetChanged();
        }

        public void AddItem(ElemODLItem Item)
        {
            objects.Add(Item);
            NotifyDataSetChanged();
        }

        public void RemoveItem(ElemODLItem Item)
        {
            objects.Remove(Item);
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Loops over a copy of Items, so the list from GetList can itself be passed in without
        /// changing a collection while it is enumerated. Items are removed by reference, because
        /// ElemODLItem does not override Equals.
        /// </summary>
        public void RemoveItems(List<ElemODLItem> Items)
        {
            foreach (var cItem in Items.ToList())
            {
                objects.Remove(cItem);
            }
            NotifyDataSetChanged();
        }

        void OnClick(int position)
        {
            ItemClick?.Invoke(this, position);
        }

        void OnStatusChanged(int IdElem, Global.Elem_F_Do F_do)
        {
            StatusChanged?.Invoke(this, new ElemStatusChangedEventArgs { Id= IdElem, status= F_do });
        }

        /// <summary>
        /// Returns the live backing list; changes made through it are not followed by
        /// NotifyDataSetChanged.
        /// </summary>
        public List<ElemODLItem> GetList()
        {
            return objects;
        }

        public class ElemStatusChangedEventArgs : EventArgs
        {
            public int Id { get; set; }
            public Global.Elem_F_Do status { get; set; }
        }
    }

}
