/*
 * Binds lists of work items to Android RecyclerView rows and reports edits back through events.
 * LavorListAdapter shows each LavoroItem with a control chosen by its Tipologia, either a status
 * list or a numeric field. It also keeps a selection in two lists that change together, and raises
 * events when status, value or selection change. Lavor_RicamListAdapter and Lavor_OpeListAdapter
 * show simpler rows with one switch each, and MovList only holds views. Each control handler finds
 * its row by climbing a fixed number of parents to the row view (none for the card click) and
 * asking the RecyclerView for that view's adapter position, so each layout's nesting depth is part
 * of the contract. Binding detaches listeners before restoring control values and reattaches them
 * afterwards, so restoring a recycled row does not reach these handlers.
 */
using System;
using Android.Content;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using AndroidX.AppCompat.Widget;
using Android.Widget;
using System.Collections.Generic;
using System.Linq;

using Android.Content.Res;
using Android.Text;
using migapp;
using migapp.Classes;
using static migapp.Global;
using Android.Util;

/// <summary>
/// Keeps the caller's list by reference, so Clear, AddItem and the removals also change that list.
/// Every mutator ends with NotifyDataSetChanged, which makes all visible rows rebind.
/// </summary>
public class LavorListAdapter : RecyclerView.Adapter {
    private List<LavoroItem> objects;
    Context context;
    /// <summary>
    /// SelectedIds is used for membership tests by Id, and SelectedLavor holds the matching items
    /// for GetSelectedLavors and CheckedChange. Every method that changes one of them changes the
    /// other in the same call.
    /// </summary>
    List<int> SelectedIds;
    List<LavoroItem> SelectedLavor;
    /// <summary>
    /// disabled locks every editable control and hides the selection checkboxes. Checkboxes show
    /// only when actionVisible is true and disabled is false.
    /// </summary>
    bool disabled;
    bool actionVisible;
    RecyclerView recyclerView;

    public LavorListAdapter(Context context, RecyclerView recyclerView, List<LavoroItem> obj, bool disabled, bool actionVisible) {
        objects = obj;
        this.context = context;
        SelectedIds = new List<int>();
        SelectedLavor = new List<LavoroItem>();
        this.recyclerView = recyclerView;
        this.disabled = disabled;
        this.actionVisible = actionVisible;
    }


    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType) {
        View view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.lavor_list, parent, false);
        // The holder receives actionVisible && !disabled, the same condition that shows the
        // selection checkbox in OnBindViewHolder.
        LavorList lavor_list = new LavorList(context, view, actionVisible && !disabled);
        return lavor_list;
    }

    /// <summary>
    /// Holders are recycled, so every property that a branch below may change is first reset here.
    /// The typed controls are hidden and the suffix is emptied, and only the branch for the item's
    /// Tipologia makes its own control visible again.
    /// </summary>
    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position) {
        LavorList list = holder as LavorList;
        list.LblCodLavor.Text = objects[position].Codice;
        list.LblDescLavor.Text = objects[position].Descrizione;

        if (string.IsNullOrEmpty(objects[position].Descrizione)) {
            list.LblDescLavor.Visibility = ViewStates.Gone;
        } else {
            list.LblDescLavor.Visibility = ViewStates.Visible;
        }

        list.SwitchSvolto.Enabled = !disabled;
        list.SpinnerSvolto.Enabled = !disabled;
        list.TxtQtaLavor.Enabled = !disabled;

        //svolto
        list.SwitchSvolto.Visibility = ViewStates.Gone;
        list.SpinnerSvolto0.Visibility = ViewStates.Gone;
        //qta ricam
        list.TxtQtaLavor0.Visibility = ViewStates.Gone;
        list.TxtQtaLavor0.SuffixText = "";

        //remove listener per evitare che si animi al ricaricamento della lista
        list.SwitchSvolto.CheckedChange -= SwitchSvolto_CheckedChange;
        list.SpinnerSvolto.ItemClick -= SpinnerSvolto_ItemClick;
        list.TxtQtaLavor.TextChanged -= TxtQtaLavor_TextChanged;

        // Density converts dp to pixels: at density 2.0 the 130 dp column becomes 260 pixels.
        float dp = list.ItemView.Context.Resources.DisplayMetrics.Density;
        list.linearLayout4.LayoutParameters.Width = (int)(130 * dp);

        // NonIsp and Ispettivo show the status list with different options, RegMisura and
        // RegContatore show the numeric field, and any other type leaves every typed control
        // hidden.
        switch (objects[position].Tipologia) {
            case F_TipLavor.NonIsp:
                list.SpinnerSvolto0.Visibility = ViewStates.Visible;
                list.SpinnerSvolto0.Hint = context.GetString(Resource.String.svolto_mask);
                // The array order defines the index passed to setSelectedIndex below. Each
                // ListItem's ID is the F_Do value that SpinnerSvolto_ItemClick casts back, so
                // reordering this array means updating the index switch too.
                ListItem[] listN = {
                    new ListItem(F_Do.NA, "N/A"),
                    new ListItem(F_Do.NonFatto, "No"),
                    new ListItem(F_Do.Fatto, context.GetString(Resource.String.lb_Fatto)),
                };
                list.SpinnerSvolto.Adapter = new ListItemAdapter(context, Android.Resource.Layout.SimpleListItemActivated1, listN);

                F_Do values_status = objects[position].Status;
                // Maps the stored status to its array position; for example NonFatto selects index
                // 1. A status missing from this list, such as CheckOk, makes no setSelectedIndex
                // call.
                switch (values_status) {
                    case F_Do.NA:
                        list.SpinnerSvolto.setSelectedIndex(0);
                        break;
                    case F_Do.NonFatto:
                        list.SpinnerSvolto.setSelectedIndex(1);
                        break;
                    case F_Do.Fatto:
                        list.SpinnerSvolto.setSelectedIndex(2);
                        break;
                }
                break;
            case F_TipLavor.Ispettivo:
                list.SpinnerSvolto0.Visibility = ViewStates.Visible;
                list.SpinnerSvolto0.Hint = context.GetString(Resource.String.check_mask);
                // This list drops Fatto and adds CheckOk and CheckKO, so indices 2 and 3 stand for
                // different statuses than in the NonIsp list.
                ListItem[] listI = {
                        new ListItem(F_Do.NA, "N/A"),
                        new ListItem(F_Do.NonFatto, context.GetString(Resource.String.no_st)),
                        new ListItem(F_Do.CheckOk, "OK"),
                        new ListItem(F_Do.CheckKO, "KO"),
                    };
                list.SpinnerSvolto.Adapter = new ListItemAdapter(context, Android.Resource.Layout.SimpleListItemActivated1, listI);

                switch (objects[position].Status) {
                    case F_Do.NA:
                        list.SpinnerSvolto.setSelectedIndex(0);
                        break;
                    case F_Do.NonFatto:
                        list.SpinnerSvolto.setSelectedIndex(1);
                        break;
                    case F_Do.CheckOk:
                        list.SpinnerSvolto.setSelectedIndex(2);
                        break;
                    case F_Do.CheckKO:
                        list.SpinnerSvolto.setSelectedIndex(3);
                        break;
                }
                break;
            case F_TipLavor.RegMisura:
            case F_TipLavor.RegContatore:
                list.TxtQtaLavor0.Visibility = ViewStates.Visible;
                // The invariant culture writes a dot separator, for example 12.5, and an unset
                // value leaves the field empty. The TextChanged listener is detached at this
                // point, so this assignment does not store anything back.
                list.TxtQtaLavor.Text = (objects[position].ValoreRegis.HasValue ? objects[position].ValoreRegis.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : "");
                // SuffixText was emptied above, so only measuring rows show a unit.
                list.TxtQtaLavor0.SuffixText = objects[position].UnitaMis;
                break;
            default:
                break;
        }

        // Listeners are reattached only after all values are restored, so the assignments above
        // never reach the handlers.
        list.SwitchSvolto.CheckedChange += SwitchSvolto_CheckedChange;
        list.SpinnerSvolto.ItemClick += SpinnerSvolto_ItemClick;
        list.TxtQtaLavor.TextChanged += TxtQtaLavor_TextChanged;

        if (!actionVisible || disabled) {
            list.ChkSelected.Visibility = ViewStates.Gone;
        } else {
            list.ChkSelected.Visibility = ViewStates.Visible;
        }

        //remove listener per evitare che si animi al ricaricamento della lista
        list.ChkSelected.CheckedChange -= ChkSelected_CheckedChange;

        // The checked state comes from SelectedIds by item Id rather than from the view, so
        // selection survives recycling.
        list.ChkSelected.Checked = SelectedIds.Contains(objects[position].Id);

        //settare listener 
        list.ChkSelected.CheckedChange += ChkSelected_CheckedChange;

        // Removing before adding leaves exactly one ItemView_Click subscription on a recycled
        // card, so one tap raises ItemClick once.
        list.wrapLayout.Click -= ItemView_Click;
        list.wrapLayout.Click += ItemView_Click;

        // A row whose item has an error message gets a fixed tinted background.
        if (!string.IsNullOrEmpty(objects[position].ErrorMessage)) {
            list.wrapLayout.SetBackgroundColor(new Android.Graphics.Color(217, 153, 159));
        } else {
            // The default Color has all components zero, which is fully transparent, so a recycled
            // row loses any earlier error tint.
            list.wrapLayout.SetBackgroundColor(new Android.Graphics.Color());
        }
    }

    //COMBO
    private void SpinnerSvolto_ItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e) {
        // The cast chain climbs five parents from the drop-down to the row view, so that
        // GetChildAdapterPosition receives a direct child of the RecyclerView. Changing the
        // lavor_list nesting means changing this depth.
        int position = recyclerView.GetChildAdapterPosition((View)((View)((View)((View)((View)sender).Parent).Parent).Parent).Parent);

        migapp.Classes.DropDownView combo = (sender as migapp.Classes.DropDownView);
        // The item's ID was built from an F_Do value in OnBindViewHolder, so it casts straight
        // back to a status.
        F_Do fase = (F_Do)combo.selectedItem.ID;

        objects[position].Status = fase;

        // If the row is selected, its entry in SelectedLavor is found by Id and given the same
        // status. GetSelectedLavors and later CheckedChange events then report the new value.
        if (SelectedIds.Contains(objects[position].Id)) {
            LavoroItem selectedLavors = SelectedLavor.Cast<LavoroItem>()
                      .Where(Lavors => Lavors.Id == objects[position].Id).FirstOrDefault();
            if (selectedLavors != null) {
                selectedLavors.Status = fase;
            }
        }

        // StatusChanged is raised only after both lists are updated, so subscribers read
        // consistent data.
        OnStatusChanged(objects[position].Id, fase);
    }
    private void SwitchSvolto_CheckedChange(object sender, Android.Widget.CompoundButton.CheckedChangeEventArgs e) {
        // Climbs four parents from the switch to the row view. Checked maps to Fatto and unchecked
        // to NonFatto, so N/A cannot be set from here.
        int position = recyclerView.GetChildAdapterPosition((View)((View)((View)((View)sender).Parent).Parent).Parent);

        F_Do fase = e.IsChecked ? F_Do.Fatto : F_Do.NonFatto;

        objects[position].Status = fase;

        if (SelectedIds.Contains(objects[position].Id)) {
            LavoroItem selectedLavors = SelectedLavor.Cast<LavoroItem>()
                      .Where(Lavors => Lavors.Id == objects[position].Id).FirstOrDefault();
            if (selectedLavors != null) {
                selectedLavors.Status = fase;
            }
        }

        OnStatusChanged(objects[position].Id, fase);
    }

    //QTA RICAM
    private void TxtQtaLavor_TextChanged(object sender, TextChangedEventArgs e) {
        // Climbs six parents from the text field to the row view.
        int position = recyclerView.GetChildAdapterPosition((View)((View)((View)((View)((View)((View)sender).Parent).Parent).Parent).Parent).Parent);


        // An empty field stores null. Text that fails to parse also stores null, so the item never
        // keeps an earlier number.
        if (e.Text.ToString().Length == 0) {
            objects[position].ValoreRegis = (decimal?)null;
        } else {
            // Read through ToNum and parsed with the invariant culture to match how the value is
            // written back in OnBindViewHolder; for example "12,5" becomes 12.5.
            objects[position].ValoreRegis = Decimal.TryParse(Extensions.ToNum(e.Text.ToString()), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out decimal val) ? val : (decimal?)null;
        }

        // Copies the new value into the selected entry with the same Id, so the selection reports
        // what the row shows.
        if (SelectedIds.Contains(objects[position].Id)) {
            LavoroItem selectedLavors = SelectedLavor.Cast<LavoroItem>()
                      .Where(Lavors => Lavors.Id == objects[position].Id).FirstOrDefault();
            if (selectedLavors != null) {
                selectedLavors.ValoreRegis = objects[position].ValoreRegis;
            }
        }

        // ValueChanged fires for every text change, including those that leave the value null.
        OnTextChanged(objects[position].Id, objects[position].ValoreRegis);
    }

    private void ChkSelected_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e) {
        // Climbs three parents from the checkbox. OnBindViewHolder sets Checked with this listener
        // detached, so only user taps arrive here and a rebind does not add the item a second
        // time.
        int position = recyclerView.GetChildAdapterPosition((View)((View)((View)sender).Parent).Parent);

        if (e.IsChecked) {
            SelectedIds.Add(objects[position].Id);
            SelectedLavor.Add(objects[position]);
        } else if (SelectedIds.Contains(objects[position].Id)) {
            SelectedIds.Remove(objects[position].Id);
            SelectedLavor.Remove(objects[position]);
        }

        OnChanged(objects[position].Id, e.IsChecked);
    }

    private void ItemView_Click(object sender, System.EventArgs e) {
        // The card is itself the row view, so its position needs no parent climbing.
        int position = recyclerView.GetChildAdapterPosition((View)sender);
        OnClick(position);
    }

    public override int ItemCount => objects.Count;


    /// <summary>
    /// Also empties the caller's list, because objects is that same list, and drops the whole
    /// selection.
    /// </summary>
    public void Clear() {
        objects.Clear();
        SelectedIds.Clear();
        SelectedLavor.Clear();

        this.NotifyDataSetChanged();
    }

    public void ClearSelected() {
        SelectedIds.Clear();
        SelectedLavor.Clear();

        this.NotifyDataSetChanged();
    }

    public void AddItem(LavoroItem Item) {
        objects.Add(Item);

        this.NotifyDataSetChanged();
    }

    public void RemoveItem(LavoroItem Item) {
        objects.Remove(Item);

        // Selection entries for the removed item go too, so no selected Id refers to a row that is
        // gone.
        SelectedIds.Remove(Item.Id);
        SelectedLavor.Remove(Item);

        this.NotifyDataSetChanged();
    }

    public void RemoveItems(List<LavoroItem> Items) {
        // Iterates a copy, so a caller may pass GetSelectedLavors() or GetList() itself. Removing
        // from the list being enumerated would otherwise throw.
        foreach (LavoroItem Item in Items.ToList()) {
            objects.Remove(Item);

            SelectedIds.Remove(Item.Id);
            SelectedLavor.Remove(Item);
        }
        this.NotifyDataSetChanged();
    }

    public void ChangeAll(List<LavoroItem> Items) {
        // Empties the outgoing list item by item and drops each item's selection entry. Only then
        // is objects switched to Items, which the adapter holds by reference from that point on.
        List<LavoroItem> itemToRemove = new List<LavoroItem>(objects);

        foreach (LavoroItem Item in itemToRemove) {
            objects.Remove(Item);

            SelectedIds.Remove(Item.Id);
            SelectedLavor.Remove(Item);
        }

        objects = Items;
        this.NotifyDataSetChanged();
    }

    public void SelectAllItems() {
        // SelectedLavor becomes a new list of the same items. A list obtained earlier from
        // GetSelectedLavors or a CheckedChange event stops tracking the selection after this.
        SelectedLavor = objects.ToList();

        SelectedIds.Clear();
        foreach (LavoroItem lavor in SelectedLavor) {
            SelectedIds.Add(lavor.Id);
        }

        this.NotifyDataSetChanged();
    }

    public void DeselectAllItems() {
        SelectedLavor.Clear();
        SelectedIds.Clear();

        this.NotifyDataSetChanged();
    }

    void OnClick(int position) {
        ItemClick?.Invoke(this, position);
    }

    /// <summary>
    /// ListSelectedLavor is the adapter's own list, not a snapshot, so it keeps changing as the
    /// selection changes.
    /// </summary>
    void OnChanged(int ChangedId, bool status) {
        CheckedChange?.Invoke(this, new SelectedLavorEventArgs{
            ChangedId = ChangedId, 
            ChangedChecked = status, 
            ListSelectedLavor = this.SelectedLavor});
    }

    void OnStatusChanged(int IdLavor, F_Do F_do) {
        StatusChanged?.Invoke(this, new LavorStatusChangedEventArgs {
            Id = IdLavor,
            status = F_do
        });
    }

    void OnTextChanged(int IdLavor, decimal? value) {
        ValueChanged?.Invoke(this, new LavorValueChangedEventArgs {
            Id = IdLavor,
            value = value
        });
    }

    /// <summary>
    /// Returns the live list. Changes made through it appear on screen only after the adapter is
    /// notified.
    /// </summary>
    public List<LavoroItem> GetList() {
        return objects;
    }

    public List<LavoroItem> GetSelectedLavors() {
        return SelectedLavor;
    }


    /// <summary>
    /// The int argument is the adapter position of the tapped card.
    /// </summary>
    public event EventHandler<int> ItemClick;

    public event EventHandler<SelectedLavorEventArgs> CheckedChange;

    public class SelectedLavorEventArgs : EventArgs {
        public int ChangedId { get; set; }
        public bool ChangedChecked { get; set; }
        public List<LavoroItem> ListSelectedLavor { get; set; }
    }

    public event EventHandler<LavorStatusChangedEventArgs> StatusChanged;


    public class LavorStatusChangedEventArgs : EventArgs {
        public int Id { get; set; }
        public F_Do status { get; set; }
    }

    public event EventHandler<LavorValueChangedEventArgs> ValueChanged;
    public class LavorValueChangedEventArgs : EventArgs {
        public int Id { get; set; }
        public decimal? value { get; set; }
    }
}

/// <summary>
/// Row holder for the lavor_ricam_list layout. When canClick is true, a tap on the row performs a
/// click on the switch, which toggles it and so reaches the adapter's CheckedChange handler.
/// </summary>
public class Lavor_RicamList : RecyclerView.ViewHolder {
    public TextView LblCodiceDesc { get; private set; }
    public Switch SwitchSvolto { get; private set; }

    public Google.Android.Material.Card.MaterialCardView wrapLayout { get; private set; }

    public Android.Widget.RelativeLayout linearLayout4 { get; private set; }


    public Lavor_RicamList(Context context, View view, bool canClick) : base(view) {
        LblCodiceDesc = (TextView)view.FindViewById(Resource.Id.LblCodiceDesc);
        SwitchSvolto = (Switch)view.FindViewById(Resource.Id.SwitchSvolto);

        wrapLayout = (Google.Android.Material.Card.MaterialCardView)view.FindViewById(Resource.Id.wrapLayout);

        linearLayout4 = (Android.Widget.RelativeLayout)view.FindViewById(Resource.Id.linearLayout4);

        if (canClick) {
            view.Click += (sender, e) => {
                SwitchSvolto.PerformClick();
            };
        }
    }
}

/// <summary>
/// Row data for Lavor_RicamListAdapter. Checked is written back by the switch handler, so the state
/// survives recycling.
/// </summary>
public class Lav_RicamItem {
    public int IdCodRicam;
    public string Codice;
    public string Descrizione;

    public bool Checked;
}

/// <summary>
/// Works like LavorListAdapter but with one on/off switch per row and no selection. The switch
/// state lives in each item's Checked field, and StatusChanged reports it by IdCodRicam.
/// </summary>
public class Lavor_RicamListAdapter : RecyclerView.Adapter {

    private List<Lav_RicamItem> objects;
    private Context context;

    private bool disabled;
    RecyclerView recyclerView;

    public Lavor_RicamListAdapter(Context context, RecyclerView recyclerView, List<Lav_RicamItem> obj, bool disabled) {
        objects = obj;
        this.context = context;
        this.recyclerView = recyclerView;
        this.disabled = disabled;
    }

    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType) {
        View view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.lavor_ricam_list, parent, false);
        // Rows accept taps only when the list is not disabled.
        Lavor_RicamList lavor_list = new Lavor_RicamList(context, view, !disabled);
        return lavor_list;
    }

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position) {
        Lavor_RicamList list = holder as Lavor_RicamList;

        // Appends the description in parentheses unless it is blank; for example Codice "C1" with
        // Descrizione "Base" gives "C1 (Base)", and a blank description gives "C1".
        list.LblCodiceDesc.Text = objects[position].Codice + (string.IsNullOrWhiteSpace(objects[position].Descrizione) ? "" : (" (" + objects[position].Descrizione + ")"));

        list.SwitchSvolto.Enabled = !disabled;

        //svolto
        list.SwitchSvolto.Visibility = ViewStates.Gone;

        //remove listener per evitare che si animi al ricaricamento della lista
        list.SwitchSvolto.CheckedChange -= SwitchSvolto_CheckedChange;

        // The column width is set to 130 dp here and again to 100 dp below. Only the later value
        // is in place at layout, which is 200 pixels at density 2.0.
        float dp = list.ItemView.Context.Resources.DisplayMetrics.Density;
        list.linearLayout4.LayoutParameters.Width = (int)(130 * dp);


        list.SwitchSvolto.Visibility = ViewStates.Visible;
        // Set while the listener is detached, so restoring the state does not raise StatusChanged.
        list.SwitchSvolto.Checked = objects[position].Checked;
        list.linearLayout4.LayoutParameters.Width = (int)(100 * dp);

        list.SwitchSvolto.CheckedChange += SwitchSvolto_CheckedChange;

        list.wrapLayout.Click -= ItemView_Click;
        list.wrapLayout.Click += ItemView_Click;

    }

    private void SwitchSvolto_CheckedChange(object sender, Android.Widget.CompoundButton.CheckedChangeEventArgs e) {
        // Climbs four parents from the switch to the row view, matching the lavor_ricam_list
        // nesting.
        int position = recyclerView.GetChildAdapterPosition((View)((View)((View)((View)sender).Parent).Parent).Parent);

        // The switch state is stored before the event, so subscribers reading GetList see it.
        objects[position].Checked = e.IsChecked;

        OnStatusChanged(objects[position].IdCodRicam, e.IsChecked);
    }

    private void ItemView_Click(object sender, System.EventArgs e) {
        int position = recyclerView.GetChildAdapterPosition((View)sender);
        OnClick(position);
    }

    void OnClick(int position) {
        ItemClick?.Invoke(this, position);
    }

    public override int ItemCount => objects.Count;


    /// <summary>
    /// Also empties the caller's list, because objects is that same list.
    /// </summary>
    public void Clear() {
        objects.Clear();

        this.NotifyDataSetChanged();
    }

    public void AddItem(Lav_RicamItem Item) {
        objects.Add(Item);

        this.NotifyDataSetChanged();
    }

    public void RemoveItem(Lav_RicamItem Item) {
        objects.Remove(Item);

        this.NotifyDataSetChanged();
    }

    public void RemoveItems(List<Lav_RicamItem> Items) {
        // Iterates a copy, so passing GetList() itself does not modify the list being enumerated.
        foreach (Lav_RicamItem Item in Items.ToList()) {
            objects.Remove(Item);
        }
        this.NotifyDataSetChanged();
    }

    public void ChangeAll(List<Lav_RicamItem> Items) {
        // Empties the outgoing list, then holds Items by reference from that point on.
        List<Lav_RicamItem> itemToRemove = new List<Lav_RicamItem>(objects);

        foreach (Lav_RicamItem Item in itemToRemove) {
            objects.Remove(Item);
        }

        objects = Items;
        this.NotifyDataSetChanged();
    }

    void OnStatusChanged(int IdRicam, bool Checked) {
        StatusChanged?.Invoke(this, new Lavor_RicamStatusChangedEventArgs {
            IdCodRicam = IdRicam,
            Checked = Checked
        });
    }

    public List<Lav_RicamItem> GetList() {
        return objects;
    }


    public event EventHandler<int> ItemClick;

    public event EventHandler<Lavor_RicamStatusChangedEventArgs> StatusChanged;

    public class Lavor_RicamStatusChangedEventArgs : EventArgs {
        public int IdCodRicam { get; set; }
        public bool Checked { get; set; }
    }

}

/// <summary>
/// Reuses the lavor_ricam_list layout, so the name label is found by the LblCodiceDesc id. A row
/// tap toggles the switch when canClick is true.
/// </summary>
public class Lavor_OpeList : RecyclerView.ViewHolder {
    public TextView LblMatrNomeCogn { get; private set; }
    public Switch SwitchSvolto { get; private set; }

    public Google.Android.Material.Card.MaterialCardView wrapLayout { get; private set; }

    public Android.Widget.RelativeLayout linearLayout4 { get; private set; }


    public Lavor_OpeList(Context context, View view, bool canClick) : base(view) {
        LblMatrNomeCogn = (TextView)view.FindViewById(Resource.Id.LblCodiceDesc);
        SwitchSvolto = (Switch)view.FindViewById(Resource.Id.SwitchSvolto);

        wrapLayout = (Google.Android.Material.Card.MaterialCardView)view.FindViewById(Resource.Id.wrapLayout);

        linearLayout4 = (Android.Widget.RelativeLayout)view.FindViewById(Resource.Id.linearLayout4);

        if (canClick) {
            view.Click += (sender, e) => {
                SwitchSvolto.PerformClick();
            };
        }
    }
}

/// <summary>
/// Row data for Lavor_OpeListAdapter. Checked mirrors the row's switch.
/// </summary>
public class Lav_OpeItem {
    public int IdStoOper;
    public string Matricola;
    public string Cognome;
    public string Nome;

    public bool Checked;
}

/// <summary>
/// Same row handling as Lavor_RicamListAdapter, inflating the same layout, but for items keyed by
/// IdStoOper.
/// </summary>
public class Lavor_OpeListAdapter : RecyclerView.Adapter {

    private List<Lav_OpeItem> objects;
    private Context context;

    private bool disabled;
    RecyclerView recyclerView;

    public Lavor_OpeListAdapter(Context context, RecyclerView recyclerView, List<Lav_OpeItem> obj, bool disabled) {
        objects = obj;
        this.context = context;
        this.recyclerView = recyclerView;
        this.disabled = disabled;
    }

    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType) {
        View view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.lavor_ricam_list, parent, false);
        Lavor_OpeList lavor_list = new Lavor_OpeList(context, view, !disabled);
        return lavor_list;
    }

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position) {
        Lavor_OpeList list = holder as Lavor_OpeList;

        // The blank test runs on Cognome and Nome joined together. For example Matricola "M01",
        // Cognome "A" and Nome "B" give "M01 (A B)", and two blank names give "M01".
        list.LblMatrNomeCogn.Text = objects[position].Matricola + (string.IsNullOrWhiteSpace(objects[position].Cognome + objects[position].Nome) ? "" : (" (" + objects[position].Cognome + " " + objects[position].Nome + ")"));

        list.SwitchSvolto.Enabled = !disabled;

        //svolto
        list.SwitchSvolto.Visibility = ViewStates.Gone;

        //remove listener per evitare che si animi al ricaricamento della lista
        list.SwitchSvolto.CheckedChange -= SwitchSvolto_CheckedChange;

        float dp = list.ItemView.Context.Resources.DisplayMetrics.Density;
        list.linearLayout4.LayoutParameters.Width = (int)(130 * dp);


        list.SwitchSvolto.Visibility = ViewStates.Visible;
        // Set while the listener is detached, so rebinding raises no StatusChanged.
        list.SwitchSvolto.Checked = objects[position].Checked;
        list.linearLayout4.LayoutParameters.Width = (int)(100 * dp);

        list.SwitchSvolto.CheckedChange += SwitchSvolto_CheckedChange;

        list.wrapLayout.Click -= ItemView_Click;
        list.wrapLayout.Click += ItemView_Click;

    }

    private void SwitchSvolto_CheckedChange(object sender, Android.Widget.CompoundButton.CheckedChangeEventArgs e) {
        // The layout is the same as the Ricam rows, so the climb is the same four parents.
        int position = recyclerView.GetChildAdapterPosition((View)((View)((View)((View)sender).Parent).Parent).Parent);

        objects[position].Checked = e.IsChecked;

        OnStatusChanged(objects[position].IdStoOper, e.IsChecked);
    }

    private void ItemView_Click(object sender, System.EventArgs e) {
        int position = recyclerView.GetChildAdapterPosition((View)sender);
        OnClick(position);
    }

    void OnClick(int position) {
        ItemClick?.Invoke(this, position);
    }

    public override int ItemCount => objects.Count;


    public void Clear() {
        // Also empties the caller's list, because objects is that same list.
        objects.Clear();

        this.NotifyDataSetChanged();
    }

    public void AddItem(Lav_OpeItem Item) {
        objects.Add(Item);

        this.NotifyDataSetChanged();
    }

    public void RemoveItem(Lav_OpeItem Item) {
        objects.Remove(Item);

        this.NotifyDataSetChanged();
    }

    public void RemoveItems(List<Lav_OpeItem> Items) {
        // Iterates a copy, so passing GetList() itself does not modify the list being enumerated.
        foreach (Lav_OpeItem Item in Items.ToList()) {
            objects.Remove(Item);
        }
        this.NotifyDataSetChanged();
    }

    public void ChangeAll(List<Lav_OpeItem> Items) {
        // Empties the outgoing list, then holds Items by reference from that point on.
        List<Lav_OpeItem> itemToRemove = new List<Lav_OpeItem>(objects);

        foreach (Lav_OpeItem Item in itemToRemove) {
            objects.Remove(Item);
        }

        objects = Items;
        this.NotifyDataSetChanged();
    }

    void OnStatusChanged(int IdOper, bool Checked) {
        StatusChanged?.Invoke(this, new Lavor_OpeStatusChangedEventArgs {
            IdStoOper = IdOper,
            Checked = Checked
        });
    }

    public List<Lav_OpeItem> GetList() {
        return objects;
    }


    public event EventHandler<int> ItemClick;

    public event EventHandler<Lavor_OpeStatusChangedEventArgs> StatusChanged;

    public class Lavor_OpeStatusChangedEventArgs : EventArgs {
        public int IdStoOper { get; set; }
        public bool Checked { get; set; }
    }

}

/// <summary>
/// Holds three labels and the outlined card of a row. It attaches no handlers, so all binding and
/// clicks are left to whoever uses it.
/// </summary>
public class MovList : RecyclerView.ViewHolder {
    public TextView LblCodRicam { get; private set; }
    public TextView LblCodMag { get; private set; }
    public TextView LblQtaRicam { get; private set; }

    public CardDoubleOutlined wrapLayout { get; private set; }

    public MovList(Context context, View view) : base(view) {
        LblCodRicam = (TextView)view.FindViewById(Resource.Id.LblCodRicam);
        LblCodMag = (TextView)view.FindViewById(Resource.Id.LblCodMag);
        LblQtaRicam = (TextView)view.FindViewById(Resource.Id.LblQtaRicam);

        wrapLayout = (CardDoubleOutlined)view.FindViewById(Resource.Id.wrapLayout);
    }
}
