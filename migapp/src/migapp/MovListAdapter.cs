/*
 * RecyclerView adapters, view holders and row data types for three lists: stock movements
 * (Movimento), registrations (Registrazione) and RegisODLItem measurement rows, plus a holder and
 * item type for spare parts. Each adapter keeps the caller's list by reference, fills a holder in
 * OnBindViewHolder and finds the row of a tapped view with GetChildAdapterPosition before reading
 * objects at that index. Selection state lives in the adapter: MovListAdapter keeps a list of Ids,
 * RegisListAdapter one clicked item, and RegisODLListAdapter an Id list and an item list kept in
 * step. Handlers are detached before values are set from code and attached again afterwards, so
 * binding never counts as user input. Several mutators leave the NotifyDataSetChanged call to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.Card;
using static migapp.Global;

namespace migapp
{
    /// <summary>
    /// Shows Movimento rows as checkable cards and keeps a multi-selection by movement Id, which
    /// survives view recycling because binding reads it back.
    /// </summary>
    public class MovListAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// This is the list passed to the constructor, not a copy, so Clear and AddItem change the
        /// caller's list too.
        /// </summary>
        List<Movimento> objects;
        Context context;
        /// <summary>
        /// Holds Movimento.Id values, not positions, so a selection stays tied to the movement when
        /// rows move; the same list object is handed to ItemClick and ItemLongClick handlers.
        /// </summary>
        List<Int32> Selected;
        RecyclerView recyclerView;
        /// <summary>
        /// Both events send the live Selected list, so a handler sees later changes unless it
        /// copies the list.
        /// </summary>
        public event EventHandler<List<Int32>> ItemLongClick;
        public event EventHandler<List<Int32>> ItemClick;

        public MovListAdapter(Context context, RecyclerView recyclerView, List<Movimento> obj)
        {
            objects = obj;
            this.context = context;
            Selected = new List<Int32>();
            this.recyclerView = recyclerView;
        }

        /// <summary>
        /// Click handlers are attached once here, when the holder is created, rather than on each
        /// bind, so a recycled view never gets a second subscription.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.custom_mov_row, parent, false);
            MovList vh = new MovList(context, itemView);
            itemView.Click += ItemView_Click;
            itemView.LongClick += ItemView_LongClick;
            return vh;
        }

        /// <summary>
        /// Every field set here is set on each bind, because a recycled holder still carries the
        /// previous row's text, colours and checked state.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            MovList vh = holder as MovList;

            // Causes not listed clear label0 so a recycled holder shows no stale text.
            switch (objects[position].Causale)
            {
                case CausaliMovimenti.AltriIngressi:
                    vh.wrapLayout.label0.Text = context.GetString(Resource.String.lblMovCaricoAltro);
                    break;
                case CausaliMovimenti.AltreUscite:
                    vh.wrapLayout.label0.Text = context.GetString(Resource.String.lblMovScaricoAltro);
                    break;
                case CausaliMovimenti.AggiornamentoSaldi:
                    vh.wrapLayout.label0.Text = context.GetString(Resource.String.lblMovAggiornaSaldi);
                    break;
                default:
                    vh.wrapLayout.label0.Text = "";
                    break;
            }

            // Label colours and bold style are reapplied on every bind, not only at creation.
            vh.wrapLayout.setLabel0Color(context.Resources.GetColor(Resource.Color.dark_blue, context.Theme));
            vh.wrapLayout.setLabel0Style(Android.Graphics.TypefaceStyle.Bold);
            vh.wrapLayout.setLabel1Color(context.Resources.GetColor(Resource.Color.dark_blue, context.Theme));
            vh.wrapLayout.setLabel1Style(Android.Graphics.TypefaceStyle.Bold);
            vh.LblCodRicam.Text = context.GetString(Resource.String.colRicambio) + ": " + objects[position].CodRicam;
            // The "d" format gives the short date pattern of the current culture, so the same date
            // prints differently on devices with different locales.
            vh.wrapLayout.label1.Text = objects[position].Data.ToString("d");
            vh.LblCodMag.Text = context.GetString(Resource.String.lblMagazzino) + ": " + objects[position].CodMag;
            vh.LblQtaRicam.Text = context.GetString(Resource.String.colRicamQta) + ": " + objects[position].Qta;

            ((MaterialCardView)vh.ItemView).Checked = Selected.Contains(objects[position].Id);
        }

        /// <summary>
        /// A long press toggles the row in and out of the selection, whether or not anything is
        /// already selected, and is the only way to start a selection.
        /// </summary>
        void ItemView_LongClick(object sender, View.LongClickEventArgs e)
        {
            // The sender is the row view that was inflated in OnCreateViewHolder, so its adapter
            // position indexes objects; the cast to MaterialCardView below relies on that row root
            // being a card.
            var pos = recyclerView.GetChildAdapterPosition((View)sender);
            if (Selected.Contains(objects[pos].Id))
            {
                Selected.Remove(objects[pos].Id);
                MaterialCardView viewHolder = (MaterialCardView)sender;
                viewHolder.Checked = false;
                OnLongClick();
            }
            else
            {
                Selected.Add(objects[pos].Id);
                MaterialCardView viewHolder = (MaterialCardView)sender;
                viewHolder.Checked = true;
                OnLongClick();
            }
        }

        /// <summary>
        /// A tap changes the selection only once at least one row is selected; with an empty
        /// selection it does nothing and raises no event.
        /// </summary>
        void ItemView_Click(object sender, EventArgs e)
        {
            var pos = recyclerView.GetChildAdapterPosition((View)sender);
            if (Selected.Count > 0)
            {
                if (Selected.Contains(objects[pos].Id))
                {
                    Selected.Remove(objects[pos].Id);
                    MaterialCardView viewHolder = (MaterialCardView)sender;
                    viewHolder.Checked = false;
                    OnClick();
                }
                else
                {
                    Selected.Add(objects[pos].Id);
                    MaterialCardView viewHolder = (MaterialCardView)sender;
                    viewHolder.Checked = true;
                    OnClick();
                }
            }
        }

        /// <summary>
        /// The count is read from the list on each call, so items added through AddItem show up
        /// after the caller notifies the adapter.
        /// </summary>
        public override int ItemCount { get => objects.Count; }

        /// <summary>
        /// Empties the caller's list and the selection but does not notify the RecyclerView; the
        /// caller must do it before the next layout.
        /// </summary>
        public void Clear()
        {
            objects.Clear();
            Selected.Clear();
        }

        /// <summary>
        /// Unchecks every card on the next bind because NotifyDataSetChanged rebinds all rows
        /// against the now empty Id list.
        /// </summary>
        public void ClearSelected()
        {
            Selected.Clear();
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Appends without notifying, so the new row is not drawn until the caller calls a Notify
        /// method.
        /// </summary>
        public void AddItem(Movimento movimento)
        {
            objects.Add(movimento);
        }

        /// <summary>
        /// Updates the quantity of the first movement whose Id matches; an unknown Id is ignored,
        /// and the row shows the new value only after the caller notifies the adapter.
        /// </summary>
        public void UpdateItem(int IdMov, Double Qta)
        {
            var movSel = objects.Cast<Movimento>().Where(Moviment => Moviment.Id == IdMov).FirstOrDefault();
            if (movSel != null)
            {
                movSel.Qta = Qta;
            }

        }

        void OnLongClick()
        {
            ItemLongClick?.Invoke(this, Selected);
        }

        void OnClick()
        {
            ItemClick?.Invoke(this, Selected);
        }
    }

    /// <summary>
    /// Holds the views of one registration row; the card is made checkable so the adapter can mark
    /// rows through Checked.
    /// </summary>
    public class RegisList : RecyclerView.ViewHolder
    {
        public TextView LblCodRegis { get; private set; }

        public TextView LblElemento { get; private set; }

        public TextView LblTAG { get; private set; }

        public TextView LblValore { get; private set; }

        public LinearLayout LnrContAss { get; private set; }

        public TextView LblCodConta { get; private set; }

        public TextView LblValoreCont { get; private set; }

        public MaterialCardView WrapLayout { get; private set; }

        /// <summary>
        /// The context argument is not read here; every view is looked up once from the inflated
        /// row.
        /// </summary>
        public RegisList(Context context, View view) : base(view)
        {
            LblCodRegis = (TextView)view.FindViewById(Resource.Id.LblCodRegis);
            LblElemento = (TextView)view.FindViewById(Resource.Id.LblElemento);
            LblTAG = (TextView)view.FindViewById(Resource.Id.LblTAG);
            LblValore = (TextView)view.FindViewById(Resource.Id.LblValore);
            WrapLayout = (MaterialCardView)view.FindViewById(Resource.Id.wrap_item);
            LnrContAss = (LinearLayout)view.FindViewById(Resource.Id.lnrContAss);
            LblCodConta = (TextView)view.FindViewById(Resource.Id.LblCodConta);
            LblValoreCont = (TextView)view.FindViewById(Resource.Id.LblValoreCont);

            WrapLayout.Checkable = true;
        }
    }

    /// <summary>
    /// Plain data for one registration row; IdContAss set to -1 makes the adapter hide the
    /// associated counter block, and ToSync drives the card's checked mark.
    /// </summary>
    public class Registrazione
    {
        public Boolean ToSync;
        public migapp.Global.TipRegis Tipo;
        public int Id;
        public int IdStruttur;
        public String Codice;
        public String CodStruttur;
        public String DescStruttur;
        public String TAGStruttur;
        public String PathStrutt;
        public String TAG;
        public String Data;
        public String Valore;
        public int IdContAss;
        public String CodContAss;
        public String ValContAss;
        public Decimal? MinVal;
        public Decimal? MaxVal;
    }

    /// <summary>
    /// Shows Registrazione rows and reports the item the user tapped; rows flagged ToSync are drawn
    /// checked.
    /// </summary>
    public class RegisListAdapter : RecyclerView.Adapter
    {
        List<Registrazione> objects;
        Context context;
        /// <summary>
        /// Null until the first tap, then the last tapped item, which is what ItemClick receives.
        /// </summary>
        Registrazione Selected;
        RecyclerView recyclerView;
        public event EventHandler<Registrazione> ItemLongClick;
        public event EventHandler<Registrazione> ItemClick;

        /// <summary>
        /// Selected is left null and objects is the caller's list, not a copy.
        /// </summary>
        public RegisListAdapter(Context context, RecyclerView recyclerView, List<Registrazione> obj)
        {
            objects = obj;
            this.recyclerView = recyclerView;
            this.context = context;
        }

        /// <summary>
        /// Unlike MovListAdapter, no handler is attached here; the card's click handler is wired
        /// during binding.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.custom_regis_row, parent, false);

            RegisList vh = new RegisList(context, itemView);
            return vh;
        }

        /// <summary>
        /// Each optional part is shown or hidden on every bind so a recycled row does not keep the
        /// previous row's visibility.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            RegisList vh = holder as RegisList;

            if (String.IsNullOrEmpty(objects[position].CodStruttur))
            {
                vh.LblElemento.Visibility = ViewStates.Gone;
            }
            else
            {
                vh.LblElemento.Visibility = ViewStates.Visible;
            }

            if (String.IsNullOrEmpty(objects[position].Valore))
            {
                vh.LblValore.Visibility = ViewStates.Gone;
            }
            else
            {
                vh.LblValore.Visibility = ViewStates.Visible;
            }

            vh.LblCodRegis.Text = objects[position].Codice;
            // Prefixes the structure code with its TAG in brackets when one is set, for example
            // TAGStruttur "P1" and CodStruttur "A10" give "[P1] A10".
            vh.LblElemento.Text = (!String.IsNullOrEmpty(objects[position].TAGStruttur) ? "[" + objects[position].TAGStruttur + "] " : "") + objects[position].CodStruttur;
            vh.LblTAG.Text = objects[position].TAG;
            // Invisible, unlike Gone above, keeps the label's space in the layout, so rows without
            // a TAG line up with rows that have one.
            if (objects[position].TAG.Length == 0)
            {
                vh.LblTAG.Visibility = ViewStates.Invisible;
            }
            else
            {
                vh.LblTAG.Visibility = ViewStates.Visible;
            }

            vh.LblValore.Text = objects[position].Valore;

            // -1 marks a registration with no associated counter, which hides the counter code and
            // value block.
            if (objects[position].IdContAss != -1)
            {
                vh.LnrContAss.Visibility = ViewStates.Visible;
                vh.LblCodConta.Text = objects[position].CodContAss;
                vh.LblValoreCont.Text = objects[position].ValContAss;
            }
            else
            {
                vh.LnrContAss.Visibility = ViewStates.Gone;
            }

            // Removing before adding leaves exactly one subscription per card however many times
            // the holder is rebound.
            vh.WrapLayout.Click -= ItemView_Click;
            vh.WrapLayout.Click += ItemView_Click;

            if (objects[position].ToSync)
            {
                vh.WrapLayout.Checked = true;
            }
            else
            {
                vh.WrapLayout.Checked = false;
            }
        }

        /// <summary>
        /// Stores the tapped item in Selected before raising ItemClick, so handlers get the item
        /// and not its position.
        /// </summary>
        void ItemView_Click(object sender, EventArgs e)
        {
            var pos = recyclerView.GetChildAdapterPosition((View)sender);
            Selected = objects[pos];
            OnClick();
        }

        public override int ItemCount { get => objects.Count; }

        /// <summary>
        /// Appends without notifying; the caller must tell the RecyclerView about the new row.
        /// </summary>
        public void AddItem(Registrazione registraz)
        {
            objects.Add(registraz);
        }

        public void RemoveItem(Registrazione registraz)
        {
            objects.Remove(registraz);
        }

        /// <summary>
        /// Swaps in a new list reference and rebinds every row; the old list is left untouched.
        /// </summary>
        public void ChangeList(List<Registrazione> objects)
        {
            this.objects = objects;
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Finds the row by both registration Id and structure Id, then records the new value, date
        /// and counter value and sets ToSync so the row is drawn checked once the caller notifies;
        /// no match leaves the list unchanged.
        /// </summary>
        public void UpdateItem(int IdReg, int IdStruttur, String Valore, String data, String valContAss)
        {
            var regSel = objects.Cast<Registrazione>().Where(Regis => Regis.Id == IdReg && Regis.IdStruttur == IdStruttur).FirstOrDefault();
            if (regSel != null)
            {
                regSel.Valore = Valore;
                regSel.Data = data;
                regSel.ToSync = true;
                regSel.ValContAss = valContAss;
            }
        }

        void OnLongClick()
        {
            ItemLongClick?.Invoke(this, Selected);
        }

        void OnClick()
        {
            ItemClick?.Invoke(this, Selected);
        }
    }

    /// <summary>
    /// Holds the views of one measurement row: a selection checkbox, code, description and value
    /// field, plus an optional counter block with its own value field.
    /// </summary>
    public class RegisODLList : RecyclerView.ViewHolder
    {
        public CheckBox ChkSelected { get; private set; }

        public TextView LblCodMiCo { get; private set; }

        public TextView LblDescMiCo { get; private set; }

        public Google.Android.Material.TextField.TextInputLayout TxtValMiCo0 { get; private set; }

        public Google.Android.Material.TextField.TextInputEditText TxtValMiCo { get; private set; }

        public ImageView imgConnect { get; private set; }

        public RelativeLayout layoutCodContatore { get; private set; }

        public RelativeLayout layoutValContatore { get; private set; }

        public TextView LblCodConta { get; private set; }

        public TextView LblDescConta { get; private set; }

        public Google.Android.Material.TextField.TextInputLayout TxtValConta0 { get; private set; }

        public Google.Android.Material.TextField.TextInputEditText TxtValConta { get; private set; }

        public MaterialCardView wrapLayout { get; private set; }

        public RegisODLList(Context context, View view, Boolean canClick) : base(view)
        {
            ChkSelected = (CheckBox)view.FindViewById(Resource.Id.chkSelected);
            LblCodMiCo = (TextView)view.FindViewById(Resource.Id.lblCodMis);
            LblDescMiCo = (TextView)view.FindViewById(Resource.Id.lblDescMis);
            TxtValMiCo = (Google.Android.Material.TextField.TextInputEditText)view.FindViewById(Resource.Id.txtValMis);
            TxtValMiCo0 = (Google.Android.Material.TextField.TextInputLayout)view.FindViewById(Resource.Id.txtValMis0);

            imgConnect = (ImageView)view.FindViewById(Resource.Id.ImgConnect);
            layoutCodContatore = (RelativeLayout)view.FindViewById(Resource.Id.layoutCodContatore);
            layoutValContatore = (RelativeLayout)view.FindViewById(Resource.Id.layoutValContatore);
            LblCodConta = (TextView)view.FindViewById(Resource.Id.lblCodConta);
            LblDescConta = (TextView)view.FindViewById(Resource.Id.lblDescConta);
            TxtValConta = (Google.Android.Material.TextField.TextInputEditText)view.FindViewById(Resource.Id.txtValConta);
            TxtValConta0 = (Google.Android.Material.TextField.TextInputLayout)view.FindViewById(Resource.Id.txtValConta0);

            wrapLayout = (MaterialCardView)view.FindViewById(Resource.Id.wrap_item);

            // When the row may be acted on, a tap anywhere on it clicks the checkbox, which
            // toggles it and runs the adapter's CheckedChange handler just like a direct tap.
            if (canClick)
            {
                view.Click += (sender, e) =>
                {
                    ChkSelected.PerformClick();
                };
            }
        }
    }

    /// <summary>
    /// Data for one measurement row; a non-null IdConta makes the counter block visible, and a
    /// non-empty ErrorMessage tints the card.
    /// </summary>
    public class RegisODLItem
    {
        public int Id;
        public Boolean F_Conta;
        public String CodiceMiCo;
        public String DescrizioneMiCo;
        public Decimal? Val;
        public String UMis;
        public String ErrorMessage;
        public int? IdConta;
        public String CodiceConta;
        public String DescrizioneConta;
        public Decimal? ValConta;
        public String UMisConta;
    }

    /// <summary>
    /// Binds editable measurement rows, writes typed values back into the items, and keeps a
    /// checkbox selection as both Ids and item references.
    /// </summary>
    public class RegisODLListAdapter : RecyclerView.Adapter
    {
        List<RegisODLItem> objects;
        Context context;
        /// <summary>
        /// SelectedIds and SelectedRegis are kept in step: each add, remove or clear touches both,
        /// binding reads only the Ids, and callers read the items.
        /// </summary>
        List<int> SelectedIds;
        List<RegisODLItem> SelectedRegis;
        /// <summary>
        /// disabled blocks editing and selection; actionVisible must also be true before the
        /// checkbox shows and row taps toggle it.
        /// </summary>
        Boolean disabled;
        Boolean actionVisible;
        RecyclerView recyclerView;
        /// <summary>
        /// ItemClick carries the adapter position of the tapped card, not the item Id.
        /// </summary>
        public event EventHandler<int> ItemClick;
        public event EventHandler<SelectedRegisODLEventArgs> CheckedChange;
        public event EventHandler<RegisTextChangedEventArgs> TextMiCoChanged;
        public event EventHandler<RegisTextChangedEventArgs> TextContaChanged;

        public class SelectedRegisODLEventArgs : EventArgs
        {
            public int ChangedId { get; set; }
            public Boolean ChangedChecked { get; set; }
            public List<RegisODLItem> ListSelectedRegis { get; set; }
        }

        public class RegisTextChangedEventArgs : EventArgs
        {
            public int Id { get; set; }
            public Boolean F_Conta { get; set; }
            public String text { get; set; }
        }

        public RegisODLListAdapter(Context context, RecyclerView recyclerView, List<RegisODLItem> obj, Boolean disabled, Boolean actionVisible)
        {
            objects = obj;
            this.context = context;
            SelectedIds = new List<Int32>();
            SelectedRegis = new List<RegisODLItem>();
            this.recyclerView = recyclerView;
            this.disabled = disabled;
            this.actionVisible = actionVisible;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.custom_regis_odl_row, parent, false);

            // canClick is fixed when the holder is created, so a change to disabled or
            // actionVisible after that would not alter existing holders.
            RegisODLList vh = new RegisODLList(context, itemView, actionVisible && !disabled);
            return vh;
        }

        /// <summary>
        /// Every text handler and the checkbox handler is detached while its value is set from the
        /// item and attached again afterwards, so binding does not write back into objects or raise
        /// events.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            RegisODLList vh = holder as RegisODLList;

            vh.LblCodMiCo.Text = objects[position].CodiceMiCo;
            vh.LblDescMiCo.Text = objects[position].DescrizioneMiCo;
            if (String.IsNullOrEmpty(objects[position].DescrizioneMiCo))
            {
                vh.LblDescMiCo.Visibility = ViewStates.Gone;
            }
            else
            {
                vh.LblDescMiCo.Visibility = ViewStates.Visible;
            }

            vh.TxtValMiCo.Enabled = !disabled;
            // The unit of measure is shown as the input field's suffix, not in the typed text.
            vh.TxtValMiCo0.SuffixText = objects[position].UMis;
            vh.TxtValMiCo.TextChanged -= TxtValMiCo_TextChanged;
            // Formatting with the invariant culture matches the parse in TxtValMiCo_TextChanged,
            // so a value of 12.5 shows as "12.5" and reads back as 12.5 on any locale.
            vh.TxtValMiCo.Text = objects[position].Val != null ? objects[position].Val.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : "";
            vh.TxtValMiCo.TextChanged += TxtValMiCo_TextChanged;

            // The counter block is bound only when the item has a counter; otherwise the link icon
            // and both counter layouts are hidden.
            if (objects[position].IdConta != null)
            {
                vh.layoutCodContatore.Visibility = ViewStates.Visible;
                vh.layoutValContatore.Visibility = ViewStates.Visible;
                vh.imgConnect.Visibility = ViewStates.Visible;

                vh.LblCodConta.Text = objects[position].CodiceConta;
                vh.LblDescConta.Text = objects[position].DescrizioneConta;
                if (String.IsNullOrEmpty(objects[position].DescrizioneConta))
                {
                    vh.LblDescConta.Visibility = ViewStates.Gone;
                }
                else
                {
                    vh.LblDescConta.Visibility = ViewStates.Visible;
                }

                vh.TxtValConta.Enabled = !disabled;
                vh.TxtValConta0.SuffixText = objects[position].UMisConta;
                vh.TxtValConta.TextChanged -= TxtValConta_TextChanged;
                vh.TxtValConta.Text = objects[position].ValConta != null ? objects[position].ValConta.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : "";
                vh.TxtValConta.TextChanged += TxtValConta_TextChanged;
            }
            else
            {
                vh.imgConnect.Visibility = ViewStates.Gone;
                vh.layoutCodContatore.Visibility = ViewStates.Gone;
                vh.layoutValContatore.Visibility = ViewStates.Gone;
            }

            // The checkbox is hidden unless actions are visible and the list is enabled, the same
            // condition that sets canClick on the holder.
            if (!actionVisible || disabled)
            {
                vh.ChkSelected.Visibility = ViewStates.Gone;
            }
            else
            {
                vh.ChkSelected.Visibility = ViewStates.Visible;
            }
            // Detaching first keeps the programmatic Checked assignment from running
            // ChkSelected_CheckedChange, which would add or remove the row from the selection and
            // raise CheckedChange during scrolling.
            vh.ChkSelected.CheckedChange -= ChkSelected_CheckedChange;
            vh.ChkSelected.Checked = SelectedIds.Contains(objects[position].Id);
            vh.ChkSelected.CheckedChange += ChkSelected_CheckedChange;

            // Removing then adding keeps a single card click subscription across rebinds.
            vh.wrapLayout.Click -= ItemView_Click;
            vh.wrapLayout.Click += ItemView_Click;
            // A non-empty ErrorMessage tints the card with a fixed RGB colour so rows with errors
            // stand out.
            if (!String.IsNullOrEmpty(objects[position].ErrorMessage))
            {
                vh.wrapLayout.SetBackgroundColor(new Android.Graphics.Color(217, 153, 159));
            }
            else
            {
                // The default Color has zero alpha, which clears the tint left by an error row
                // when the holder is reused.
                vh.wrapLayout.SetBackgroundColor(new Android.Graphics.Color());
            }
        }

        /// <summary>
        /// Stores the typed text as the item's Val, mirrors it into the selected item, and raises
        /// TextMiCoChanged with the raw text.
        /// </summary>
        private void TxtValMiCo_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            // The EditText is five parents below the row view in custom_regis_odl_row, so any
            // change to that nesting breaks this position lookup.
            var position = recyclerView.GetChildAdapterPosition((View)((View)((View)((View)((View)((EditText)sender).Parent).Parent).Parent).Parent).Parent);
            // An empty field stores null rather than zero.
            if (e.Text.ToString().Length == 0)
            {
                objects[position].Val = null;
            }
            else
            {
                // Input is parsed with the invariant culture, so "12.5" is read as 12.5 whatever
                // the device locale; text that is not a number, such as a lone "-", clears the
                // reading to null.
                objects[position].Val = Decimal.TryParse(e.Text.ToString(), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out Decimal val) ? val : (Decimal?)null;
            }

            // SelectedRegis is filled from objects in the shown code; this keeps the value of the
            // selected entry equal to the row's value.
            if (SelectedIds.Contains(objects[position].Id))
            {
                var RegSel = SelectedRegis.Cast<RegisODLItem>().Where(Reg => Reg.Id == objects[position].Id).FirstOrDefault();
                if (RegSel != null)
                {
                    RegSel.Val = objects[position].Val;
                }
            }
            // The event passes the unparsed text and the row's F_Conta flag.
            OnValChanged(objects[position].Id, objects[position].F_Conta, e.Text.ToString());
        }

        /// <summary>
        /// Same flow as TxtValMiCo_TextChanged, but for the counter value: it writes ValConta and
        /// raises TextContaChanged.
        /// </summary>
        private void TxtValConta_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            // Uses the same five-parent walk as the measurement field, so both fields must stay at
            // that depth in the layout.
            var position = recyclerView.GetChildAdapterPosition((View)((View)((View)((View)((View)((EditText)sender).Parent).Parent).Parent).Parent).Parent);
            if (e.Text.ToString().Length == 0)
            {
                objects[position].ValConta = null;
            }
            else
            {
                objects[position].ValConta = Decimal.TryParse(e.Text.ToString(), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out Decimal val) ? val : (Decimal?)null;
            }

            if (SelectedIds.Contains(objects[position].Id))
            {
                var RegSel = SelectedRegis.Cast<RegisODLItem>().Where(Reg => Reg.Id == objects[position].Id).FirstOrDefault();
                if (RegSel != null)
                {
                    RegSel.ValConta = objects[position].ValConta;
                }
            }
            // TextContaChanged always reports F_Conta as false, whatever the item's own flag.
            OnValContaChanged(objects[position].Id, e.Text.ToString());
        }

        /// <summary>
        /// Runs when the user checks a box directly or through a row tap; bind-time changes are
        /// excluded by the detach in OnBindViewHolder.
        /// </summary>
        private void ChkSelected_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            // The checkbox sits two parents below the row view in the layout.
            var position = recyclerView.GetChildAdapterPosition((View)((View)((CheckBox)sender).Parent).Parent);
            if (e.IsChecked)
            {
                SelectedIds.Add(objects[position].Id);
                SelectedRegis.Add(objects[position]);
            }
            else
            {
                // The Id check keeps an uncheck from removing anything when the row was not
                // selected.
                if (SelectedIds.Contains(objects[position].Id))
                {
                    SelectedIds.Remove(objects[position].Id);
                    SelectedRegis.Remove(objects[position]);
                }
            }
            OnChanged(objects[position].Id, e.IsChecked);
        }

        void ItemView_Click(object sender, EventArgs e)
        {
            var pos = recyclerView.GetChildAdapterPosition((View)sender);
            OnClick(pos);
        }

        /// <summary>
        /// Empties the old list object item by item, drops those items from the selection, then
        /// adopts Items by reference and rebinds.
        /// </summary>
        public void ChangeAll(List<RegisODLItem> Items)
        {
            var tmp = new List<RegisODLItem>(objects);

            foreach (RegisODLItem s in tmp)
            {
                // Removing from objects also empties the list the caller passed in before, because
                // it is the same object.
                objects.Remove(s);
                SelectedIds.Remove(s.Id);
                SelectedRegis.Remove(s);
            }
            // Selections of items not in the old list survive, since only old items were removed
            // from the two selection lists.
            objects = Items;
            NotifyDataSetChanged();
        }

        public override int ItemCount { get => objects.Count; }

        /// <summary>
        /// Unlike MovListAdapter.Clear, this one notifies the RecyclerView itself.
        /// </summary>
        public void Clear()
        {
            objects.Clear();
            SelectedIds.Clear();
            SelectedRegis.Clear();
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Rebinding after the clear unchecks all visible boxes without raising CheckedChange,
        /// since binding detaches that handler.
        /// </summary>
        public void ClearSelected()
        {
            SelectedIds.Clear();
            SelectedRegis.Clear();
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Appends and rebinds every row; the item is not selected.
        /// </summary>
        public void AddItem(RegisODLItem Item)
        {
            objects.Add(Item);
            NotifyDataSetChanged();
        }

        /// <summary>
        /// List.Remove drops only the first matching Id, which matches the one Add per check in
        /// ChkSelected_CheckedChange.
        /// </summary>
        public void RemoveItem(RegisODLItem Item)
        {
            objects.Remove(Item);
            SelectedIds.Remove(Item.Id);
            SelectedRegis.Remove(Item);
            NotifyDataSetChanged();

        }

        /// <summary>
        /// Iterates a copy so that Items may be the adapter's own list or its selection list
        /// without failing on modification during the loop.
        /// </summary>
        public void RemoveItems(List<RegisODLItem> Items)
        {
            foreach (RegisODLItem s in Items.ToList())
            {
                objects.Remove(s);
                SelectedIds.Remove(s.Id);
                SelectedRegis.Remove(s);
            }
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Puts every current item into a new SelectedRegis list and rebuilds SelectedIds from it,
        /// so lists returned earlier by GetSelectedRegis no longer follow the selection.
        /// </summary>
        public void SelectAllItems()
        {
            SelectedRegis = objects.ToList();
            SelectedIds.Clear();
            foreach (RegisODLItem i in SelectedRegis)
            {
                SelectedIds.Add(i.Id);
            }
            NotifyDataSetChanged();
        }

        public void DeselectAllItems()
        {
            SelectedRegis.Clear();
            SelectedIds.Clear();
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Forwards the card position unchanged to ItemClick subscribers.
        /// </summary>
        void OnClick(int position)
        {
            ItemClick?.Invoke(this, position);
        }

        /// <summary>
        /// Handlers receive the live SelectedRegis list, which later checks, clears and removals
        /// keep changing.
        /// </summary>
        void OnChanged(int ChangedId, Boolean status)
        {
            CheckedChange?.Invoke(this, new SelectedRegisODLEventArgs()
            {
                ChangedId = ChangedId,
                ChangedChecked = status,
                ListSelectedRegis = SelectedRegis
            });
        }

        /// <summary>
        /// Wraps the row Id, its F_Conta flag and the raw text for TextMiCoChanged.
        /// </summary>
        void OnValChanged(int IdRegis, Boolean F_Conta, String text)
        {
            TextMiCoChanged?.Invoke(this, new RegisTextChangedEventArgs()
            {
                Id = IdRegis,
                F_Conta = F_Conta,
                text = text
            });
        }

        void OnValContaChanged(int IdRegis, String text)
        {
            TextContaChanged?.Invoke(this, new RegisTextChangedEventArgs()
            {
                Id = IdRegis,
                F_Conta = false,
                text = text
            });
        }

        /// <summary>
        /// Returns the adapter's list itself, with the values typed so far already written in.
        /// </summary>
        public List<RegisODLItem> GetList()
        {
            return objects;
        }

        /// <summary>
        /// Returns the current selection list object; SelectAllItems replaces it, while the other
        /// mutators change it in place.
        /// </summary>
        public List<RegisODLItem> GetSelectedRegis()
        {
            return SelectedRegis;
        }
    }

    /// <summary>
    /// Holds the views of one spare part row: a selection checkbox, code, description and quantity
    /// field with its unit suffix layout.
    /// </summary>
    public class RicamList : RecyclerView.ViewHolder
    {
        public CheckBox ChkSelected { get; private set; }

        public TextView LblCodRicam { get; private set; }

        public TextView LblDescRicam { get; private set; }

        public Google.Android.Material.TextField.TextInputEditText TxtQtaRicam { get; private set; }

        public Google.Android.Material.TextField.TextInputLayout TxtQtaRicam0 { get; private set; }

        public MaterialCardView wrapLayout { get; private set; }

        /// <summary>
        /// The context argument is unused; views are looked up once from the inflated row.
        /// </summary>
        public RicamList(Context context, View view, Boolean canClick) : base(view)
        {
            ChkSelected = (CheckBox)view.FindViewById(Resource.Id.chkSelected);
            LblCodRicam = (TextView)view.FindViewById(Resource.Id.lblCodRicam);
            LblDescRicam = (TextView)view.FindViewById(Resource.Id.lblDescRicam);
            TxtQtaRicam = (Google.Android.Material.TextField.TextInputEditText)view.FindViewById(Resource.Id.txtQtaRicam);
            TxtQtaRicam0 = (Google.Android.Material.TextField.TextInputLayout)view.FindViewById(Resource.Id.txtQtaRicam0);

            wrapLayout = (MaterialCardView)view.FindViewById(Resource.Id.wrap_item);


            // As in RegisODLList, a tap on the row clicks the checkbox so both gestures follow one
            // path.
            if (canClick)
            {
                view.Click += (sender, e) =>
                {
                    ChkSelected.PerformClick();
                };
            }
        }
    }

    /// <summary>
    /// Data for one spare part row; Qta and DefMag are nullable, so a missing quantity or default
    /// warehouse stays distinct from zero.
    /// </summary>
    public class RicambioItem
    {
        public int Id;
        public String Codice;
        public String Descrizione;
        public Decimal? Qta;
        public String UMis;
        public Int32? DefMag;
    }
}
