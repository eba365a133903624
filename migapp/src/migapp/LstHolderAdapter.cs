/*
 * Binds Manutenzione records to rows of a RecyclerView. LstHolderAdapter inflates ManLstView rows
 * and builds an LstHolder for each one. It passes the holder three private relays that turn taps
 * on the row, on the element code and on the notes header into ItemClick, ElementClick and
 * NotesClick with the row's layout position. On each bind the adapter stores the holder back on
 * the record and may refill the record's element list from a local query. It then sets every
 * label's text, visibility, colours and icons from the record and from Global.Sicur, so a recycled
 * holder keeps no earlier row's state.
 */
using System;
using System.Linq;
using System.Collections.Generic;


using Android.Graphics;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Text;

using AndroidX.RecyclerView.Widget;
using Android.Runtime;
using Android.OS;
using Java.Lang;
using Android.Graphics.Drawables;
using System.Data;
using Google.Android.Material.Divider;
using Google.Android.Material.TextView;

namespace migapp
{
    /// <summary>
    /// Looks up every sub-view of one ManLstView row once, at construction, and wires the click
    /// handlers. Each handler reads LayoutPosition when the tap happens, so the position passed out
    /// matches the row's place in the current layout even after items move.
    /// </summary>
    public class LstHolder : RecyclerView.ViewHolder //ViewHolder/Controller
    {
        //Riferimenti            
        public TextView DateMan { get; private set; }
        public TextView ElemMan { get; private set; }
        public TextView Localita { get; private set; }
        public TextView Prior { get; private set; }
        public TextView LblGuastTemplateMan { get; private set; }
        public TextView TypeMan { get; private set; }
        public TextView DescElem { get; private set; }
        public TextView lblDatePausa { get; private set; }
        public TextView LblOdlState { get; private set; }

        public TextView LblNoteRichiesta { get; private set; }
        public TextView LblNoteApprovazione { get; private set; }
        public TextView LblNoteConferma { get; private set; }
        public TextView LblNoteConsuntivazione { get; private set; }
        public TextView LblNoteValidazione { get; private set; }
        public ImageView Aggrega { get; private set; }
        public Context Context { get; private set; }
        public migapp.Classes.CardDoubleOutlined wrapLayout { get; private set; }
        /// <summary>
        /// Size of label0 in pixels as inflated, kept so a bind can restore it after an earlier
        /// bind shrank the label to 10sp.
        /// </summary>
        public float Label0TextSize { get; private set; }
        public LinearLayout SuspendLayout { get; private set; }
        public LinearLayout NoteLayout { get; private set; }
        public RelativeLayout Clickable { get; private set; }
        public MaterialTextView NoteLabel { get; private set; }
        public MaterialDivider Divider0 { get; private set; }
        public MaterialDivider Divider1 { get; private set; }
        public MaterialDivider Divider2 { get; private set; }
        public MaterialDivider Divider3 { get; private set; }

        public LstHolder(View view, Action<int> listener, Action<int> ElemClick, Action<int> NoteClick) : base(view)
        {
            DateMan = view.FindViewById<TextView>(Resource.Id.LblDataOra);
            ElemMan = view.FindViewById<TextView>(Resource.Id.LblCodElem);

            DescElem = view.FindViewById<TextView>(Resource.Id.LblDescElem);
            Prior = view.FindViewById<TextView>(Resource.Id.LblPriori);
            LblGuastTemplateMan = view.FindViewById<TextView>(Resource.Id.LblGuastTemplateMan);
            Localita = view.FindViewById<TextView>(Resource.Id.LblLocalitaIndirizzo);

            lblDatePausa = view.FindViewById<TextView>(Resource.Id.lblDatePausa);



            Aggrega = view.FindViewById<ImageView>(Resource.Id.imgAggregato);
            SuspendLayout = view.FindViewById<LinearLayout>(Resource.Id.suspendLayout);
            NoteLayout = view.FindViewById<LinearLayout>(Resource.Id.NoteLayout);
            LblOdlState = view.FindViewById<TextView>(Resource.Id.LblManStato);
            LblNoteRichiesta = view.FindViewById<TextView>(Resource.Id.LblNoteRichiesta);
            LblNoteApprovazione = view.FindViewById<TextView>(Resource.Id.LblNoteApprovazione);
            LblNoteConferma = view.FindViewById<TextView>(Resource.Id.LblNoteConferma);
            LblNoteConsuntivazione = view.FindViewById<TextView>(Resource.Id.LblNoteConsuntivazione);
            LblNoteValidazione = view.FindViewById<TextView>(Resource.Id.LblNoteValid);
            wrapLayout = view.FindViewById<migapp.Classes.CardDoubleOutlined>(Resource.Id.CardDouble);
            Label0TextSize = wrapLayout.label0.TextSize;
            NoteLabel = view.FindViewById<MaterialTextView>(Resource.Id.NoteLabel);
            Divider0 = view.FindViewById<MaterialDivider>(Resource.Id.Divider0);
            Divider1 = view.FindViewById<MaterialDivider>(Resource.Id.Divider1);
            Divider2 = view.FindViewById<MaterialDivider>(Resource.Id.Divider2);
            Divider3 = view.FindViewById<MaterialDivider>(Resource.Id.Divider3);

            Context = view.Context;

            Clickable = view.FindViewById<RelativeLayout>(Resource.Id.clickable);

            Clickable.Click += (sender, e) => listener(base.LayoutPosition);

            // The element code gets a click handler and underline only when Global.Sicur is false.
            // Assigning PaintFlags replaces the label's paint flags with the underline flag alone.
            if (!Global.Sicur)
            {
                ElemMan.Click += (sender, e) => ElemClick(base.LayoutPosition);
                ElemMan.PaintFlags = PaintFlags.UnderlineText;
            }

            // The notes header only reports the tap; the adapter never changes isExpanded itself
            // and only reads it when binding.
            NoteLabel.Click += (sender, e) => NoteClick(base.LayoutPosition);
        }
    }


    /// <summary>
    /// Adapter over an IList of Manutenzione. Besides the list it keeps a Context for strings,
    /// colours and drawables, and three events that mirror the holder's click targets.
    /// </summary>
    public class LstHolderAdapter : RecyclerView.Adapter
    {
        //che sono gli elementi della lista
        IList<Manutenzione> objects;
        public event EventHandler<int> ItemClick;
        public event EventHandler<int> ElementClick;
        public event EventHandler<int> NotesClick;
        Context context;
        public LstHolderAdapter(Context context, IList<Manutenzione> obj)
        {
            objects = obj;
            this.context = context;
        }


        /// <summary>
        /// Both overloads store the given list reference without copying it and redraw every row.
        /// </summary>
        public void ChangeList(IList<Manutenzione> objects)
        {
            this.objects = objects;
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Also writes the new count into PageTitle through format, whose {0} receives
        /// objects.Count; with format "Tasks ({0})" and 4 items the title reads "Tasks (4)".
        /// </summary>
        public void ChangeList(IList<Manutenzione> objects, TextView PageTitle, string format)
        {
            this.objects = objects;
            PageTitle.Text = string.Format(format, objects.Count);
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Returns the holder stored on the record by the last OnBindViewHolder call for it, that
        /// is, whichever holder drew that record most recently.
        /// </summary>
        public LstHolder getView(int position)
        {
            return objects[position].View;
        }


        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ManLstView, parent, false);

            // The holder receives the three private relays rather than the events, so subscribers
            // attached later are still reached.
            LstHolder viewholder = new LstHolder(view, OnClick, ElemClick, NoteClick);
            return viewholder;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            LstHolder list = holder as LstHolder;
            // Records the holder on the item so getView can find it by position later.
            objects[position].View = list;


            // With Global.Sicur the card header shows DescElem with RifAlfNum; otherwise it shows
            // EtichettaMan with RifAlfNum.
            if (Global.Sicur)
            {
                // Long descriptions of 30 or more characters get a smaller 10sp label. Shorter text
                // gets back the size the label had when the holder was built.
                if (objects[position].DescElem.Length >= 30)
                    list.wrapLayout.label0.SetTextSize(Android.Util.ComplexUnitType.Sp, 10);
                else
                    list.wrapLayout.label0.SetTextSize(Android.Util.ComplexUnitType.Px, list.Label0TextSize);
                list.wrapLayout.setText(objects[position].DescElem, objects[position].RifAlfNum);
            }
            else
            {
                list.wrapLayout.setText(objects[position].EtichettaMan, objects[position].RifAlfNum);
            }


            // This runs a local query and refills OdlSingElementi on every bind with the element
            // codes found.
            if (objects[position].ODLSing)
            {
                // The record's id is passed as text, and the first table's CodStr column supplies
                // one element code per row.
                DataSet DS = LocalQuery.GetODLStoStrut(objects[position].id.ToString());
                // With no rows, the record's existing OdlSingElementi, CodElem and DescElem stay
                // as they were.
                if (DS.Tables[0].Rows.Count > 0)
                {
                    objects[position].OdlSingElementi.Clear();
                    foreach (DataRow dr in DS.Tables[0].Rows)
                    {
                        objects[position].OdlSingElementi.Add(dr["CodStr"].ToString());
                    }
                    // Replacing CodElem and blanking DescElem here changes the later steps of this
                    // same bind: ElemMan shows the StrElements text and, outside Sicur, DescElem
                    // is hidden. The header above is already set, so with Sicur the first bind
                    // still shows the earlier DescElem and later binds show the emptied one.
                    objects[position].CodElem = context.GetString(Resource.String.StrElements);
                    objects[position].DescElem = "";
                }
            }

            // Both header labels are set to the same colour and bold style on every bind.
            list.wrapLayout.setLabel0Color(context.Resources.GetColor(Resource.Color.redRIPalColor, context.Theme));
            list.wrapLayout.setLabel0Style(TypefaceStyle.Bold);
            list.wrapLayout.setLabel1Color(context.Resources.GetColor(Resource.Color.redRIPalColor, context.Theme));
            list.wrapLayout.setLabel1Style(TypefaceStyle.Bold);

            // F_New 0 shows no dot, 2 shows shape_dot_one, and any other value, including 1 or a
            // negative, shows shape_dot_two.
            if (objects[position].F_New == 0)
                list.wrapLayout.setDotDrawable(0);
            else if (objects[position].F_New == 2)
                list.wrapLayout.setDotDrawable(Resource.Drawable.shape_dot_one);
            else
                list.wrapLayout.setDotDrawable(Resource.Drawable.shape_dot_two);





            // Every space in the short date-time text becomes a line break, so date and time land
            // on separate lines, and a time with an AM/PM marker splits into three lines.
            list.DateMan.Text = objects[position].DataOra.ToString("g").Replace(" ", "\n");
            if (string.IsNullOrEmpty(objects[position].CodElem))
                list.ElemMan.Visibility = ViewStates.Gone;
            else
            {
                list.ElemMan.Visibility = ViewStates.Visible;
                list.ElemMan.Text = objects[position].CodElem;
            }

            // Gray is the starting value passed by ref to GeneraStatoMan, which returns the
            // label's string resource id. Whatever colour statecolor holds afterwards tints the
            // state text, the check icons and the card stroke below.
            Color statecolor = Color.Gray;
            list.LblOdlState.Text = context.GetString(Global.GeneraStatoMan(objects[position].F_Stato, ref statecolor));
            list.LblOdlState.SetTextColor(statecolor);
            // Clears any icon first, because the holder may come from a row that had one; only the
            // branches below add one back.
            list.LblOdlState.SetCompoundDrawablesRelativeWithIntrinsicBounds(null, null, null, null);
            // In state 1 an approved record gets a check in the state colour. An unapproved one
            // gets an eye icon in generalIconColor only when approval is required and the user
            // cannot approve; otherwise it gets no icon.
            if (objects[position].F_Stato == 1)
            {
                if (objects[position].F_Approvato)
                {
                    Drawable dr = context.GetDrawable(Resource.Drawable.round_done_24);
                    dr.SetColorFilter(new PorterDuffColorFilter(statecolor, PorterDuff.Mode.SrcIn));
                    list.LblOdlState.SetCompoundDrawablesRelativeWithIntrinsicBounds(dr, null, null, null);
                }
                else if (Global.GPermessi.RequiredApprovazione && !Global.GPermessi.CanApprove)
                {
                    Drawable dr = context.GetDrawable(Resource.Drawable.round_visibility_24);
                    dr.SetColorFilter(new PorterDuffColorFilter(context.Resources.GetColor(Resource.Color.generalIconColor, context.Theme), PorterDuff.Mode.SrcIn));
                    list.LblOdlState.SetCompoundDrawablesRelativeWithIntrinsicBounds(dr, null, null, null);
                }
                // In state 1 the padding is set even when no icon was added; the Controllato and
                // Validato branches set it only together with the check.
                list.LblOdlState.CompoundDrawablePadding = 8;
            }
            else if (objects[position].F_Stato == (int)Global.ODLState.Controllato)
            {
                if (objects[position].F_ProgApprovata)
                {
                    Drawable dr = context.GetDrawable(Resource.Drawable.round_done_24);
                    dr.SetColorFilter(new PorterDuffColorFilter(statecolor, PorterDuff.Mode.SrcIn));
                    list.LblOdlState.SetCompoundDrawablesRelativeWithIntrinsicBounds(dr, null, null, null);
                    list.LblOdlState.CompoundDrawablePadding = 8;
                }
            }
            else if (objects[position].F_Stato == (int)Global.ODLState.Validato)
            {
                if (objects[position].F_Validato)
                {
                    Drawable dr = context.GetDrawable(Resource.Drawable.round_done_24);
                    dr.SetColorFilter(new PorterDuffColorFilter(statecolor, PorterDuff.Mode.SrcIn));
                    list.LblOdlState.SetCompoundDrawablesRelativeWithIntrinsicBounds(dr, null, null, null);
                    list.LblOdlState.CompoundDrawablePadding = 8;
                }
            }

            // The card outline uses the same colour as the state label, with a width of 2.5.
            list.wrapLayout.setStroke((float)2.5, statecolor);

            if (objects[position].F_Sospeso)
            {
                list.SuspendLayout.Visibility = ViewStates.Visible;
                // With no suspension date, lblDatePausa is left empty.
                if (objects[position].DataSospesa.HasValue)
                {
                    list.lblDatePausa.Text = objects[position].DataSospesa.Value.ToString("g").Replace(" ", "\n");
                }
                else
                    list.lblDatePausa.Text = "";
            }
            else
                list.SuspendLayout.Visibility = ViewStates.Gone;

            // Outside Sicur the description line shows only when DescElem has non-blank text; a
            // whitespace-only description counts as empty.
            if (!Global.Sicur)
            {
                if (objects[position].DescElem.Trim() != "")
                {
                    list.DescElem.Text = objects[position].DescElem;
                    list.DescElem.Visibility = ViewStates.Visible;
                }
                else
                {
                    list.DescElem.Visibility = ViewStates.Gone;
                }
            }

            // With Sicur the description line is always hidden and the location line is considered
            // instead; otherwise the location line is always hidden.
            if (Global.Sicur)
            {
                list.DescElem.Visibility = ViewStates.Gone;

                // The location line hides only when Indirizzo and Localita are both blank after
                // trimming; either one alone is enough to show it.
                if (objects[position].Indirizzo.Trim() + objects[position].Localita.Trim() == "")
                    list.Localita.Visibility = ViewStates.Gone;
                else
                {
                    list.Localita.Visibility = ViewStates.Visible;
                    // Localita appears in bold with a fixed font colour, followed after a space by
                    // Indirizzo in small text.
                    string dpHTML = "<font COLOR='#d32f2f'><b>" + objects[position].Localita + "</b></font> <small>" + objects[position].Indirizzo + "</small>";
                    // SdkInt 24 and up takes the overload with legacy mode flags; older versions
                    // use the obsolete single-argument form, whose warning is suppressed.
                    if ((int)Android.OS.Build.VERSION.SdkInt >= 24)
                    {
                        list.Localita.TextFormatted = Html.FromHtml(dpHTML, FromHtmlOptions.ModeLegacy);
                    }
                    else
                    {
                        #pragma warning disable CS0618
                        list.Localita.TextFormatted = Html.FromHtml(dpHTML);
                        #pragma warning restore CS0618
                    }
                }
            }
            else
            {
                list.Localita.Visibility = ViewStates.Gone;
            }

            // GuasTempl and, below, Priorita each collapse their label when the text is null,
            // empty or whitespace.
            if (string.IsNullOrWhiteSpace(objects[position].GuasTempl))
                list.LblGuastTemplateMan.Visibility = ViewStates.Gone;
            else
            {
                list.LblGuastTemplateMan.Visibility = ViewStates.Visible;
                list.LblGuastTemplateMan.Text = objects[position].GuasTempl;
            }

            if (string.IsNullOrWhiteSpace(objects[position].Priorita))
                list.Prior.Visibility = ViewStates.Gone;
            else
            {
                list.Prior.Visibility = ViewStates.Visible;
                list.Prior.Text = objects[position].Priorita;
            }

            // An IdTemplPre of -1 hides the marker. Any other value gets a colour seeded by it, so
            // records sharing an IdTemplPre show the same colour.
            if (objects[position].IdTemplPre != -1)
            {
                // Seeding Random with the id makes the first Next call repeat for the same id,
                // giving a stable colour across binds.
                Random Rnd = new Random(objects[position].IdTemplPre);
                int colorItem = Rnd.Next();
                // Next is non-negative, and the masks take its low 24 bits as red, green and blue;
                // for 0x12345678 that is red 0x34 (52), green 0x56 (86) and blue 0x78 (120).
                int red = (colorItem & 0x00FF0000) >> 16,
                    green = (colorItem & 0x0000FF00) >> 8,
                    blue = colorItem & 0x000000FF;
                Color color = new Color(red, green, blue);
                list.Aggrega.SetBackgroundColor(color);
                list.Aggrega.Visibility = ViewStates.Visible;
            }
            else
            {
                list.Aggrega.Visibility = ViewStates.Gone;
            }

            // The notes header appears when at least one of the five notes is non-blank; with
            // none, both the header and the notes area are hidden.
            if (!string.IsNullOrWhiteSpace(objects[position].NoteRic) || !string.IsNullOrWhiteSpace(objects[position].NoteApprov) || !string.IsNullOrWhiteSpace(objects[position].NoteConf) || !string.IsNullOrWhiteSpace(objects[position].NoteCons) || !string.IsNullOrWhiteSpace(objects[position].NoteValid))
            {
                list.NoteLabel.Visibility = ViewStates.Visible;
                // Each note line shows only for a non-blank note, while all five texts are written
                // below whether visible or not.
                if (!string.IsNullOrWhiteSpace(objects[position].NoteRic))
                    list.LblNoteRichiesta.Visibility = ViewStates.Visible;
                else
                    list.LblNoteRichiesta.Visibility = ViewStates.Gone;
                if (!string.IsNullOrWhiteSpace(objects[position].NoteApprov))
                    list.LblNoteApprovazione.Visibility = ViewStates.Visible;
                else
                    list.LblNoteApprovazione.Visibility = ViewStates.Gone;
                if (!string.IsNullOrWhiteSpace(objects[position].NoteConf))
                    list.LblNoteConferma.Visibility = ViewStates.Visible;
                else
                    list.LblNoteConferma.Visibility = ViewStates.Gone;
                if (!string.IsNullOrWhiteSpace(objects[position].NoteCons))
                    list.LblNoteConsuntivazione.Visibility = ViewStates.Visible;
                else
                    list.LblNoteConsuntivazione.Visibility = ViewStates.Gone;
                if (!string.IsNullOrWhiteSpace(objects[position].NoteValid))
                    list.LblNoteValidazione.Visibility = ViewStates.Visible;
                else
                    list.LblNoteValidazione.Visibility = ViewStates.Gone;

                // Each line is a localized caption, a colon and a space, then the note text.
                list.LblNoteRichiesta.Text = context.GetString(Resource.String.fmtATag_Asserzione)+": " + objects[position].NoteRic;
                list.LblNoteApprovazione.Text = context.GetString(Resource.String.Approval)+": " + objects[position].NoteApprov;
                list.LblNoteConferma.Text = context.GetString(Resource.String.Confirmation)+": " + objects[position].NoteConf;
                list.LblNoteConsuntivazione.Text = context.GetString(Resource.String.Accounting)+": " + objects[position].NoteCons;
                list.LblNoteValidazione.Text = context.GetString(Resource.String.Validation)+": " + objects[position].NoteValid;

                // A divider shows between two neighbouring notes only when both are non-blank:
                // with NoteRic and NoteApprov set and NoteConf blank, Divider0 shows and Divider1
                // hides. Notes separated by a blank one, such as NoteRic and NoteConf with
                // NoteApprov blank, get no divider between them.
                if (string.IsNullOrWhiteSpace(objects[position].NoteRic) || string.IsNullOrWhiteSpace(objects[position].NoteApprov))
                    list.Divider0.Visibility = ViewStates.Gone;
                else
                    list.Divider0.Visibility = ViewStates.Visible;
                if (string.IsNullOrWhiteSpace(objects[position].NoteApprov) || string.IsNullOrWhiteSpace(objects[position].NoteConf))
                    list.Divider1.Visibility = ViewStates.Gone;
                else
                    list.Divider1.Visibility = ViewStates.Visible;
                if (string.IsNullOrWhiteSpace(objects[position].NoteConf) || string.IsNullOrWhiteSpace(objects[position].NoteCons))
                    list.Divider2.Visibility = ViewStates.Gone;
                else
                    list.Divider2.Visibility = ViewStates.Visible;
                if (string.IsNullOrWhiteSpace(objects[position].NoteCons) || string.IsNullOrWhiteSpace(objects[position].NoteValid))
                    list.Divider3.Visibility = ViewStates.Gone;
                else
                    list.Divider3.Visibility = ViewStates.Visible;

                // isExpanded decides both the notes area and the arrow: expanded shows the notes
                // with the expand-less icon, collapsed hides them with the expand-more icon.
                if (objects[position].isExpanded)
                {
                    list.NoteLayout.Visibility = ViewStates.Visible;
                    list.NoteLabel.SetCompoundDrawablesRelativeWithIntrinsicBounds(Resource.Drawable.round_expand_less_24, 0, 0, 0);
                }
                else
                {
                    list.NoteLayout.Visibility = ViewStates.Gone;
                    list.NoteLabel.SetCompoundDrawablesRelativeWithIntrinsicBounds(Resource.Drawable.round_expand_more_24, 0, 0, 0);
                }

            }
            else
            {
                list.NoteLabel.Visibility = ViewStates.Gone;
                list.NoteLayout.Visibility = ViewStates.Gone;
            }
        }

        public override int ItemCount => objects.Count;


        /// <summary>
        /// Uses the record's id as the item id instead of the position.
        /// </summary>
        public override long GetItemId(int position)
        {
            return objects[position].id;
        }

        public Manutenzione getManutenzione(int position)
        {
            return objects[position];
        }


        /// <summary>
        /// These relays re-raise holder taps on the matching event with this adapter as sender;
        /// with no subscribers nothing happens.
        /// </summary>
        void OnClick(int position)
        {
            ItemClick?.Invoke(this, position);
        }

        void ElemClick(int position)
        {
            ElementClick?.Invoke(this, position);
        }
        void NoteClick(int position)
        {
            NotesClick?.Invoke(this, position);
        }


    }
}
