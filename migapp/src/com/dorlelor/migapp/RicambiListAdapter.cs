/*
 * Binds a list of spare-part items to RecyclerView rows, showing code, description, unit suffix
 * and an editable quantity, plus a selection checkbox when actions are visible and the list is not
 * disabled. Quantity edits and checkbox toggles are written straight back into the bound items and
 * the selection lists, then raised again as TextChanged and CheckedChange events, while row taps
 * become ItemClick with the adapter position. The selection is kept twice, as Ids and as item
 * references, and every method that changes data updates both before calling NotifyDataSetChanged.
 * Event handlers recover a row's position from the sending view through the RecyclerView given to
 * the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Content;
using Android.Runtime;
using System.Globalization;
using migapp;

namespace com.dorlelor.migapp
{
    public class RicambiListAdapter : RecyclerView.Adapter
    {
        public event EventHandler<int> ItemClick;
        public event EventHandler<SelectedRicamEventArgs> CheckedChange;
        public event EventHandler<RicamTextChangedEventArgs> TextChanged;

        /// <summary>
        /// This is the list passed in, not a copy, so Clear, AddItem and the Remove methods change
        /// the caller's list too, and GetList returns it.
        /// </summary>
        List<RicambioItem> objects;
        Context context;

        /// <summary>
        /// SelectedIds and SelectedRicams describe the same selection: binding uses the Ids to
        /// restore checkbox state on recycled rows, while the events and GetSelectedRicams hand out
        /// the item list.
        /// </summary>
        List<int> SelectedIds;
        List<RicambioItem> SelectedRicams;

        bool disabled;
        bool actionVisible;

        RecyclerView recyclerView;

        public RicambiListAdapter(Context context, RecyclerView recyclerView, List<RicambioItem> obj, bool disabled, bool actionVisible)
        {
            this.objects = obj;
            this.context = context;
            this.SelectedIds = new List<int>();
            this.SelectedRicams = new List<RicambioItem>();
            this.recyclerView = recyclerView;
            this.disabled = disabled;
            this.actionVisible = actionVisible;
        }

        // Create new views (invoked by the layout manager)
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            //setup your view here
            View view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ListRicambi, parent, false);
            RicamList viewHolder = new RicamList(context, view, this.actionVisible && !disabled);

            return viewHolder;
        }

        // Replace the contents of a view (invoked by the layout manager)
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var ricamList = holder as RicamList;
            ricamList.LblCodRicam.Text = objects[position].Codice;
            ricamList.LblDescRicam.Text = objects[position].Descrizione;

            if (string.IsNullOrEmpty(objects[position].Descrizione))
            {
                ricamList.LblDescRicam.Visibility = ViewStates.Gone;
            }
            else
            {
                ricamList.LblDescRicam.Visibility = ViewStates.Visible;
            }

            ricamList.TxtQtaRicam.Enabled = !this.disabled;
            ricamList.TxtQtaRicam0.SuffixText = objects[position].UMis;

            // The handler is detached while the quantity is written, so filling a recycled row is
            // not taken as a user edit that would rewrite Qta and raise TextChanged for the item
            // being bound.
            ricamList.TxtQtaRicam.TextChanged -= TxtQtaRicam_TextChanged;
            // Invariant formatting matches the invariant parsing in the handler and in ChangeText,
            // so 2.5m shows as "2.5", and a null Qta shows an empty field.
            ricamList.TxtQtaRicam.Text = objects[position].Qta.HasValue ? objects[position].Qta.Value.ToString(CultureInfo.InvariantCulture) : "";
            ricamList.TxtQtaRicam.TextChanged += TxtQtaRicam_TextChanged;

            if (!actionVisible || disabled)
            {
                ricamList.ChkSelected.Visibility = ViewStates.Gone;
            }
            else
            {
                ricamList.ChkSelected.Visibility = ViewStates.Visible;
            }

            // For the same reason, setting Checked from SelectedIds must not add the item to the
            // selection or remove it.
            ricamList.ChkSelected.CheckedChange -= ChkSelected_CheckedChange;
            ricamList.ChkSelected.Checked = SelectedIds.Contains(objects[position].Id);
            ricamList.ChkSelected.CheckedChange += ChkSelected_CheckedChange;

            //bind the click event:
            ricamList.wrapLayout.Click -= ItemView_Click;
            // Removing the handler first keeps exactly one subscription, however often a holder is
            // rebound.
            ricamList.wrapLayout.Click += ItemView_Click;

            //reset colors
            ricamList.wrapLayout.SetBackgroundColor(new Color());
        }

        private void TxtQtaRicam_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            // The sender is the EditText, and five Parent steps reach the row view the
            // RecyclerView tracks, so this count must match the nesting in the ListRicambi layout.
            var position = recyclerView.GetChildAdapterPosition((View)((View)sender).Parent.Parent.Parent.Parent.Parent);

            decimal qta;
            // Empty or unparsable text clears Qta; otherwise the text is read through ToNum as an
            // invariant-culture decimal, so "2,5" gives 2.5 and "" gives null.
            if (e.Text.Any() && decimal.TryParse(e.Text.ToString(), out qta))
            {
                objects[position].Qta = Convert.ToDecimal(Extensions.ToNum(e.Text.ToString()), CultureInfo.InvariantCulture);
            }
            else
            {
                objects[position].Qta = null;
            }

            //aggiorno la qta anche nell'oggetto selezionato
            if (SelectedIds.Contains(objects[position].Id))
            {
                // The selected entry is matched by Id and gets the same Qta, so GetSelectedRicams
                // reports the edited quantity.
                RicambioItem ricams = SelectedRicams.Cast<RicambioItem>().Where(Ricams => Ricams.Id == objects[position].Id).FirstOrDefault();
                if (ricams != null)
                {
                    ricams.Qta = objects[position].Qta;
                }
            }

            // The raw text is passed on, not the parsed value, together with the item's DefMag.
            OnTextChanged(objects[position].Id, e.Text.ToString(), objects[position].DefMag);
        }

        private void ChkSelected_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            // The checkbox sits two levels below the row view, hence two Parent steps.
            var position = recyclerView.GetChildAdapterPosition((View)((View)sender).Parent.Parent);

            if (e.IsChecked)
            {
                // Checking adds the item to both selection lists, while unchecking removes it only
                // if its Id is present, so unchecking an unselected item changes nothing.
                SelectedIds.Add(objects[position].Id);
                SelectedRicams.Add(objects[position]);
            }
            else
            {
                if (SelectedIds.Contains(objects[position].Id))
                {
                    SelectedIds.Remove(objects[position].Id);
                    SelectedRicams.Remove(objects[position]);
                }
            }

            // This is raised after the lists change, so handlers see the updated selection in
            // ListSelectedRicams.
            OnChanged(objects[position].Id, e.IsChecked);
        }

        private void ItemView_Click(object sender, EventArgs e)
        {
            // wrapLayout must be the row's own view for this position lookup to find the row.
            var position = this.recyclerView.GetChildAdapterPosition((View)sender);

            OnClick(position);
        }

        public override int ItemCount
        {
            get { return objects.Count; }
        }

        public void Clear()
        {
            objects.Clear();
            this.SelectedIds.Clear();
            this.SelectedRicams.Clear();

            NotifyDataSetChanged();
        }
        public void ClearSelected()
        {
            SelectedIds.Clear();
            SelectedRicams.Clear();

            NotifyDataSetChanged();
        }
        public void AddItem(RicambioItem Item)
        {
            objects.Add(Item);

            NotifyDataSetChanged();
        }
        public void RemoveItem(RicambioItem Item)
        {
            objects.Remove(Item);
            this.SelectedIds.Remove(Item.Id);
            this.SelectedRicams.Remove(Item);

            NotifyDataSetChanged();
        }
        public void RemoveItems(List<RicambioItem> Items)
        {
            // The loop runs over a copy, so passing the adapter's own list from GetList does not
            // break enumeration while items are removed.
            foreach(RicambioItem Item in Items.ToList())
            {
                objects.Remove(Item);
                this.SelectedIds.Remove(Item.Id);
                this.SelectedRicams.Remove(Item);
            }
            
            NotifyDataSetChanged();
        }
        
        /// <summary>
        /// Removes the selection entries of every current item and empties the current list in
        /// place, then takes Items as the new list without copying it.
        /// </summary>
        public void ChangeAll(List<RicambioItem> Items)
        {
            List<RicambioItem> tmpObjects = new List<RicambioItem>(objects);
            
            // The loop walks tmpObjects, because removing from objects while enumerating it would
            // throw.
            foreach (var item in tmpObjects)
            {
                objects.Remove(item);
                this.SelectedIds.Remove(item.Id);
                this.SelectedRicams.Remove(item);
            }

            objects = Items;


            NotifyDataSetChanged();
        }
        public void SelectAllItems()
        {
            // SelectedRicams is replaced by a new list, so a list obtained earlier from
            // GetSelectedRicams or from an event no longer follows the selection.
            this.SelectedRicams = objects.ToList();
            this.SelectedIds.Clear();

            foreach (RicambioItem ricambioItem in SelectedRicams)
            {
                this.SelectedIds.Add(ricambioItem.Id);
            }

            NotifyDataSetChanged();
        }
        public void DeselectAllItems()
        {
            SelectedRicams.Clear();
            SelectedIds.Clear();

            NotifyDataSetChanged();
        }

        void OnClick(int position)
        {
            ItemClick?.Invoke(this, position);
        }

        void OnChanged(int ChangedId, bool status)
        {
            // ListSelectedRicams is the adapter's live list, not a snapshot.
            CheckedChange?.Invoke(this, new SelectedRicamEventArgs() { ChangedId = ChangedId, ChangedChecked = status, ListSelectedRicams = SelectedRicams });
        }

        void OnTextChanged(int IdRicam, string text, int? defMag)
        {
            TextChanged?.Invoke(this, new RicamTextChangedEventArgs() { Id = IdRicam, text = text, defMag = defMag });
        }

        public void ChangeText(int idRicam, string text)
        {
            // idRicam must be in the list, and non-empty text must parse as an invariant decimal
            // such as "1.5", otherwise this throws; unlike the edit handler, this method refreshes
            // every row afterwards.
            RicambioItem ricambio = objects.Cast<RicambioItem>().Where(Ricams => Ricams.Id == idRicam).FirstOrDefault();

            if (string.IsNullOrEmpty(text))
            {
                ricambio.Qta = null;
            }
            else
            {
                ricambio.Qta = Convert.ToDecimal(text, CultureInfo.InvariantCulture);
            }

            //aggiorno la qta anche nell'oggetto selezionato
            if (SelectedIds.Contains(idRicam))
            {
                RicambioItem ricams = SelectedRicams.Cast<RicambioItem>().Where(Ricams => Ricams.Id == idRicam).FirstOrDefault();
                if (ricams != null)
                {
                    ricams.Qta = ricambio.Qta;
                }
            }
           
            NotifyDataSetChanged();
        }

        public List<RicambioItem> GetList()
        {
            return this.objects;
        }
        public List<RicambioItem> GetSelectedRicams()
        {
            return this.SelectedRicams;
        }


        /// <summary>
        /// Payload of CheckedChange: the toggled Id, its new checked state and the current
        /// selection list.
        /// </summary>
        public class SelectedRicamEventArgs : EventArgs
        {
            public int ChangedId { get; set; }
            public bool ChangedChecked { get; set; }
            public List<RicambioItem> ListSelectedRicams { get; set; }
        }

        public class RicamTextChangedEventArgs : EventArgs
        {
            public int Id { get; set; }
            public string text { get; set; }
            public int? defMag { get; set; }
        }
    }
}
