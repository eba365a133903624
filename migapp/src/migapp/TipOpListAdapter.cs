/*
 * Shows TipOpItem entries, each with a whole-number quantity field, plus a checkbox for
 * multi-select when actions are visible and editing is allowed. The selection is kept twice, as
 * Ids in SelectedIds and as item references in SelectedTipOp, and the methods that remove or clear
 * items update both. Quantity edits are parsed into the item, copied to its selected entry and
 * reported through ValueChanged. Checkbox changes are reported through CheckedChange together with
 * the live selection list, and rows with an ErrorMessage are tinted. LavorList and LavoroItem hold
 * the row views and data for a similar list.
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
using Newtonsoft.Json;
using Android.Content.Res;
using Android.Widget;
using Android.Text;
using Android.Util;
using System.Globalization;

namespace migapp
{
    public class TipOpList : RecyclerView.ViewHolder
    {
        public CheckBox ChkSelected { get; private set; }
        public TextView LblCodTipOp { get; private set; }
        public TextView LblDescTipOp { get; private set; }
        public TextInputLayout TxtQtaTipOp0 { get; private set; }
        public TextInputEditText TxtQtaTipOp { get; private set; }
        public MaterialCardView wrapLayout { get; private set; }
        public RelativeLayout linearLayout4 { get; private set; }


        public TipOpList(Context context, View view, bool canClick) : base(view)
        {
            ChkSelected = view.FindViewById<CheckBox>(Resource.Id.checkBox1);
            LblCodTipOp = view.FindViewById<TextView>(Resource.Id.LblCodTipOp);
            LblDescTipOp = view.FindViewById<TextView>(Resource.Id.LblDescTipOp);
            TxtQtaTipOp = view.FindViewById<TextInputEditText>(Resource.Id.textFieldQuantTipOp);
            TxtQtaTipOp0 = view.FindViewById<TextInputLayout>(Resource.Id.textField3TipOp);
            wrapLayout = view.FindViewById<MaterialCardView>(Resource.Id.MC_TipOp);
            linearLayout4 = view.FindViewById<RelativeLayout>(Resource.Id.linearLayout4);

            // When canClick is true, a tap anywhere on the row toggles the checkbox through
            // PerformClick, which raises CheckedChange just as a direct tap would.
            if (canClick)
                view.Click += delegate
            {
                ChkSelected.PerformClick();
            };
        }
    }
    /// <summary>
    /// Qta is null when the field is empty or does not hold a whole number; a non-empty
    /// ErrorMessage tints the row.
    /// </summary>
    public class TipOpItem
    {
        public int Id;
        public string Codice;
        public string Descrizione;
        public int? Qta;
        public string ErrorMessage;
    }
    public class TipOpListAdapter : RecyclerView.Adapter
    {
        private List<TipOpItem> objects;
        private Context context;
        /// <summary>
        /// SelectedIds and SelectedTipOp describe the same selection; SelectedIds answers lookups
        /// by Id, and SelectedTipOp is the list that callers receive.
        /// </summary>
        private List<int> SelectedIds;
        private List<TipOpItem> SelectedTipOp;
        private bool disabled;
        private bool actionVisible;
        private RecyclerView recyclerView;

        public event EventHandler<int> ItemClick;
        public event EventHandler<SelectedTipOpEventArgs> CheckedChange;
        public event EventHandler<TipOpValueChangedEventArgs> ValueChanged;

        public TipOpListAdapter(Context context, RecyclerView recyclerView, List<TipOpItem> obj, bool disabled, bool actionVisible)
        {
            objects = obj;
            this.context = context;
            SelectedIds = new List<int>();
            SelectedTipOp = new List<TipOpItem>();
            this.recyclerView = recyclerView;
            this.disabled = disabled;
            this.actionVisible = actionVisible;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.list_tipop_elem_lavoro, parent, false);
            // Row taps toggle the checkbox only when it is shown, which matches the visibility
            // rule in OnBindViewHolder.
            var vh = new TipOpList(context, itemView, (actionVisible && !disabled));
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            TipOpList item = holder as TipOpList;
            item.LblCodTipOp.Text = objects[position].Codice;
            item.LblDescTipOp.Text = objects[position].Descrizione;
            if (String.IsNullOrEmpty(objects[position].Descrizione))
            {
                item.LblDescTipOp.Visibility = ViewStates.Gone;
            }
            else
            {
                item.LblDescTipOp.Visibility = ViewStates.Visible;
            }

            item.TxtQtaTipOp.Enabled = !disabled;
            // The handler is detached while the text is filled in, so binding does not write back
            // into the model or raise ValueChanged; this also keeps one handler per reused holder.
            item.TxtQtaTipOp.TextChanged -= TxtQtaTipOp_TextChanged;
            // Converts 130 density-independent pixels to pixels: on a screen with density 2.0 the
            // width is 130 × 2.0 = 260, and the cast drops any fraction.
            var scale = item.ItemView.Context.Resources.DisplayMetrics.Density;
            item.linearLayout4.LayoutParameters.Width = (int)(130 * scale);
            // The invariant culture is used so the text read back with int.TryParse in
            // TxtQtaTipOp_TextChanged parses the same way on every device locale.
            item.TxtQtaTipOp.Text = objects[position].Qta.HasValue ? objects[position].Qta.Value.ToString(NumberFormatInfo.InvariantInfo) : "";
            item.TxtQtaTipOp.TextChanged += TxtQtaTipOp_TextChanged;
            if (!actionVisible || disabled) { item.ChkSelected.Visibility = ViewStates.Gone; } else { item.ChkSelected.Visibility = ViewStates.Visible; }
            // The handler is detached while Checked is restored; otherwise binding a selected row
            // on a reused holder would fire it and add the Id to both selection lists again.
            item.ChkSelected.CheckedChange -= ChkSelected_CheckedChange;
            item.ChkSelected.Checked = SelectedIds.Contains(objects[position].Id);
            item.ChkSelected.CheckedChange += ChkSelected_CheckedChange;
            item.wrapLayout.Click -= ItemView_Click;
            item.wrapLayout.Click += ItemView_Click;
            // A null or empty ErrorMessage sets the default Color value, which a reused holder
            // needs after it has shown an error row.
            if (!String.IsNullOrEmpty(objects[position].ErrorMessage))
            {
                item.wrapLayout.SetBackgroundColor(new Color(217, 153, 159));
            }
            else
            {
                item.wrapLayout.SetBackgroundColor(new Color());
            }
        }

        /// <summary>
        /// Walks up five parents from the edit text to the row view; the depth matches the nesting
        /// in list_tipop_elem_lavoro. This runs on every text change.
        /// </summary>
        private void TxtQtaTipOp_TextChanged(object sender, TextChangedEventArgs e)
        {
            int position = recyclerView.GetChildAdapterPosition((((((sender as TextView).
                Parent as View).Parent as View).Parent as View).Parent as View).Parent as View);

            // Clearing the field stores null, not 0.
            if (e.Text.ToString().Length == 0)
            {
                objects[position].Qta = null;
            }
            else
            {
                // Text that is not a whole number, or is too large for an int, is stored as an
                // empty quantity.
                objects[position].Qta = int.TryParse(e.Text.ToString(), NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out int qta) ? qta : (int?)null;
            }

            // Keeps the selection in step: the SelectedTipOp entry with the same Id gets the new
            // quantity, whether or not it is the same object.
            if (SelectedIds.Contains(objects[position].Id))
            {
                var result = SelectedTipOp.Cast<TipOpItem>().Where(items => items.Id == objects[position].Id).FirstOrDefault();
                if (result != null)
                {
                    result.Qta = objects[position].Qta;
                }
            }

            // Raised on every change, including text that parsed to null.
            OnTextChanged(objects[position].Id, objects[position].Qta);

        }

        /// <summary>
        /// Two parent steps from the checkbox reach the row view. Checking adds to both lists
        /// without a duplicate check, so repeated Ids are kept out only by the detach in
        /// OnBindViewHolder; unchecking removes the item only when its Id is present.
        /// </summary>
        private void ChkSelected_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            int position = recyclerView.GetChildAdapterPosition(((sender as CheckBox).Parent as View).
                            Parent as View);

            if (e.IsChecked)
            {
                SelectedIds.Add(objects[position].Id);
                SelectedTipOp.Add(objects[position]);
            }
            else
            {
                if (SelectedIds.Contains(objects[position].Id))
                {
                    SelectedIds.Remove(objects[position].Id);
                    SelectedTipOp.Remove(objects[position]);
                }
            }

            OnChanged(objects[position].Id, e.IsChecked);
        }

        private void ItemView_Click(object sender, EventArgs e)
        {
            int position = recyclerView.GetChildAdapterPosition(sender as View);
            OnClick(position);
        }

        public override int ItemCount
        {
            get { return objects.Count; }
        }

        /// <summary>
        /// Empties the selection as well as the items, then redraws.
        /// </summary>
        public void Clear()
        {
            objects.Clear();
            SelectedIds.Clear();
            SelectedTipOp.Clear();
            NotifyDataSetChanged();
        }

        public void ClearSelected()
        {
            SelectedIds.Clear();
            SelectedTipOp.Clear();
            NotifyDataSetChanged();
        }

        public void AddItem(TipOpItem Item)
        {
            objects.Add(Item);
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Removes the item from objects and SelectedTipOp by reference and from SelectedIds by Id
        /// value; List.Remove drops only the first match in each.
        /// </summary>
        public void RemoveItem(TipOpItem Item)
        {
            objects.Remove(Item);
            SelectedIds.Remove(Item.Id);
            SelectedTipOp.Remove(Item);
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Loops over a copy, so the list returned by GetList or GetSelectedTipOp can itself be
        /// passed in.
        /// </summary>
        public void RemoveItems(List<TipOpItem> Items)
        {
            foreach (var cItem in Items.ToList())
            {
                objects.Remove(cItem);
                SelectedIds.Remove(cItem.Id);
                SelectedTipOp.Remove(cItem);
            }
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Empties the current backing list in place, including the list first passed to the
        /// constructor, drops those items from the selection, and then uses Items itself as the new
        /// backing list. For example, with objects [A, B], A selected and ChangeAll([C]), the
        /// selection becomes empty and the adapter shares the caller's [C].
        /// </summary>
        public void ChangeAll(List<TipOpItem> Items)
        {
            var toRemove = new List<TipOpItem>(objects);
            foreach (var cItem in toRemove)
            {
                objects.Remove(cItem);
                SelectedIds.Remove(cItem.Id);
                SelectedTipOp.Remove(cItem);
            }
            objects = Items;
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Replaces SelectedTipOp with a new list of every current item, so a list obtained earlier
        /// from GetSelectedTipOp or a CheckedChange event no longer follows the selection;
        /// SelectedIds is refilled in the same order.
        /// </summary>
        public void SelectAllItems()
        {
            SelectedTipOp = objects.ToList();
            SelectedIds.Clear();
            foreach (var cItem in SelectedTipOp)
            {
                SelectedIds.Add(cItem.Id);
            }
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Clears the existing lists in place, so earlier references to SelectedTipOp also see them
        /// empty.
        /// </summary>
        public void DeselectAllItems()
        {
            SelectedTipOp.Clear();
            SelectedIds.Clear();
            NotifyDataSetChanged();
        }

        void OnClick(int position)
        {
            ItemClick?.Invoke(this, position);
        }

        void OnChanged(int ChangedId, bool status)
        {
            // ListSelectedTipOp is the live SelectedTipOp list, not a copy.
            CheckedChange?.Invoke(this, new SelectedTipOpEventArgs { ChangedId = ChangedId, ChangedChecked = status, ListSelectedTipOp = SelectedTipOp });
        }

        void OnTextChanged(int idTipOp,int? value)
        {
            ValueChanged?.Invoke(this, new TipOpValueChangedEventArgs { Id= idTipOp, value= value });
        }

        public List<TipOpItem> GetList()
        {
            return objects;
        }

        /// <summary>
        /// Returns the live list; changes made through it are not copied to SelectedIds.
        /// </summary>
        public List<TipOpItem> GetSelectedTipOp()
        {
            return SelectedTipOp;
        }

        public class SelectedTipOpEventArgs : EventArgs
        {
            public int ChangedId { get; set; }
            public bool ChangedChecked { get; set; }
            public List<TipOpItem> ListSelectedTipOp { get; set; }
        }

        public class TipOpValueChangedEventArgs : EventArgs
        {
            public int Id { get; set; }
            public int? value { get; set; }
        }
    }
    /// <summary>
    /// Holds the views of one LavoroItem row, including a switch, a dropdown and a quantity field;
    /// when canClick is true, a row tap toggles the checkbox as in TipOpList.
    /// </summary>
    public class LavorList : RecyclerView.ViewHolder
    {
        public CheckBox ChkSelected { get; private set; }
        public TextView LblCodLavor { get; private set; }
        public TextView LblDescLavor { get; private set; }
        public Switch SwitchSvolto { get; private set; }
        public TextInputLayout SpinnerSvolto0 { get; private set; }
        public migapp.Classes.DropDownView SpinnerSvolto { get; private set; }
        public TextInputLayout TxtQtaLavor0 { get; private set; }
        public TextInputEditText TxtQtaLavor { get; private set; }
        public MaterialCardView wrapLayout { get; private set; }
        public RelativeLayout linearLayout4 { get; private set; }


        public LavorList(Context context, View view, bool canClick) : base(view)
        {
            ChkSelected = view.FindViewById<CheckBox>(Resource.Id.checkBox1);
            LblCodLavor = view.FindViewById<TextView>(Resource.Id.LblCodLavor);
            LblDescLavor = view.FindViewById<TextView>(Resource.Id.LblDescLavor);
            SwitchSvolto = view.FindViewById<Switch>(Resource.Id.switchSvolto);
            SpinnerSvolto = view.FindViewById<migapp.Classes.DropDownView>(Resource.Id.SpinnerSvolto);
            SpinnerSvolto0 = view.FindViewById<TextInputLayout>(Resource.Id.textField8Svolto);
            TxtQtaLavor = view.FindViewById<TextInputEditText>(Resource.Id.textFieldQuantLavor);
            TxtQtaLavor0 = view.FindViewById<TextInputLayout>(Resource.Id.textField5Lavor);
            wrapLayout = view.FindViewById<MaterialCardView>(Resource.Id.MC_Lavori);
            linearLayout4 = view.FindViewById<RelativeLayout>(Resource.Id.linearLayout4);

            if (canClick)
                view.Click += delegate
                {
                    ChkSelected.PerformClick();
                };
        }
    }

    /// <summary>
    /// Data for one LavorList row; UniId and ValoreRegis are nullable, so code that reads them must
    /// handle a missing value.
    /// </summary>
    public class LavoroItem
    {
        public int Id;
        public int? UniId;
        public string Codice;
        public string Descrizione;
        public decimal? ValoreRegis;
        public string UnitaMis;
        public Global.F_Do Status;
        public Global.F_TipLavor Tipologia;
        public string ErrorMessage;
    }

}
