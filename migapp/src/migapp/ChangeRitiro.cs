/*
 * Shows one pickup request, read from the local store by its IdRitiro extra, and lets the user
 * change its dispatch and pickup dates, suppliers, note, waste code quantities, containers, photos
 * and state. Most edits follow one path: a connectivity check, a call on Global.GlobalService, and
 * then the matching LocalQuery update only if the service call succeeded, with a loading dialog
 * shown around the work and results posted back through RunOnUiThread. Edits that add or remove
 * waste code or container rows restart the activity with its own Intent, because OnCreate builds
 * those rows only once. Pickers are launched with StartActivityForResult, and the request code
 * also tells OnActivityResult what the result means. Two nested adapters show the present and
 * absent photo galleries, and a nested viewer activity pages through the same photos full screen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.Core.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager2.Widget;
using BumpTech.GlideLib;
using BumpTech.GlideLib.Requests;
using BumpTech.GlideLib.Load.Engines;
using BumpTech.GlideLib.Load.Resources.Bitmap;
using Google.Android.Material.Button;
using Google.Android.Material.Card;
using migapp.Helpers;
using Xamarin.Essentials;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace migapp
{
    /// <summary>
    /// ScreenSize and Orientation in ConfigurationChanges keep the activity instance alive on
    /// rotation, so the rows built in OnCreate, the selection lists and the picked date fields
    /// below survive a turn of the device. AdjustPan pans the window instead of resizing it when
    /// the soft keyboard opens for the note or a quantity box.
    /// </summary>
    [Activity(Label = "MIGApp", Icon = "@drawable/Icon", Theme = "@style/MIGTheme", WindowSoftInputMode = SoftInput.AdjustPan,
    ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation)]
    public class ChangeRitiro : InitActivity
    {

        /// <summary>
        /// Request id from the IdRitiro extra. It goes as a string to every service call and as an
        /// int to every LocalQuery call, and it is passed on to ArchivList, CerFragView,
        /// ChiudiRitiro and the photo viewer.
        /// </summary>
        int IdRitiro;
        /// <summary>
        /// Dispatch and pickup date fields. Their text is either empty or a date formatted with
        /// "g". The delete buttons test for an empty string before asking the service to clear the
        /// date.
        /// </summary>
        EditText InvioDate, RitiroDate;
        /// <summary>
        /// Supplier fields hold codes, not names. OnCreate fills them from CodTrasp, CodInter and
        /// CodDest, and OnActivityResult writes the Codice returned by the supplier picker.
        /// </summary>
        EditText TxtTrasportatore, TxtIntermediario, TxtDestinatario;
        /// <summary>
        /// Col_CerCheck holds the view ids of the waste code checkboxes and Col_CerDesc those of
        /// their description lines, both in build order. CERCol holds the IdCer values now ticked.
        /// It starts null and is created on the first CERSelection. Inside OnCreate a local layout
        /// of the same name hides this field.
        /// </summary>
        List<int> Col_CerCheck, Col_CerDesc, CERCol;
        /// <summary>
        /// Delete button for ticked waste codes. CERSelection shows it while CERCol has at least
        /// one id and hides it again when the list empties.
        /// </summary>
        ImageButton CERCestino;
        /// <summary>
        /// Select-all box for waste codes. It is hidden when the request has no waste code rows,
        /// and CERSelection keeps it ticked only while every box is ticked.
        /// </summary>
        CheckBox AllCER;
        /// <summary>
        /// Expand toggle for waste code descriptions. It is shown once a description line exists,
        /// and its icon swaps between plus and minus.
        /// </summary>
        ImageButton ExpandCER;
        /// <summary>
        /// True while waste code descriptions are shown. It starts false to match the descriptions,
        /// which are built with Gone.
        /// </summary>
        bool F_VisCER = false;
        /// <summary>
        /// IdCer values in the order the rows were built. OpenCerDialog copies them into the
        /// PosList extra for CerFragView.
        /// </summary>
        List<int> PosCER;

        /// <summary>
        /// Container counterparts of the waste code lists: checkbox view ids, description view ids,
        /// and the container Id values now ticked. CONTCol also starts null and is created by
        /// CONTSelection.
        /// </summary>
        List<int> Col_CONTCheck, Col_CONTDesc, CONTCol;
        /// <summary>
        /// Delete button for ticked containers, driven by CONTSelection in the same way as
        /// CERCestino.
        /// </summary>
        ImageButton CONTCestino;
        CheckBox AllCONT;
        ImageButton ExpandCONT;
        /// <summary>
        /// True while container descriptions are shown. ExpandAllCONT flips it after each toggle.
        /// </summary>
        bool F_VisCONT = false;

        /// <summary>
        /// Next view id for a row checkbox. Waste code boxes take ids first, then container boxes,
        /// all in build order. With 3 waste codes and 2 containers, the waste code boxes get 101 to
        /// 103 and the container boxes 104 and 105.
        /// </summary>
        int CtrIds = 101;
        /// <summary>
        /// Glide options shared by both galleries and by newly uploaded photos. OnCreate sets them
        /// before any thumbnail loads.
        /// </summary>
        RequestOptions myOptions = new RequestOptions();
        /// <summary>
        /// State read from the request row. It decides what OnCreate shows, which targets
        /// ShowStatusDialog offers, and whether quantity boxes and gallery long press stay active.
        /// </summary>
        Global.StatoRitiro F_Stato;

        /// <summary>
        /// Current adapters of the present and absent galleries. Each is replaced whenever its
        /// gallery is rebuilt, and SaveSendPittogramma appends new thumbnails to the one that is
        /// current.
        /// </summary>
        GalRitirAdapter_pres galRitiriAdapter_Pres;
        GalRitirAdapter_ass galRitiriAdapter_Ass;
        /// <summary>
        /// File names of the selected photos, one list per gallery. Each adapter constructor
        /// replaces its list with a new empty one, and the delete handlers send these names to the
        /// service and use them in the local delete.
        /// </summary>
        public List<string> imgSel_Pres, imgSel_Ass;

        /// <summary>
        /// DataStato holds the date and time chosen for a state change, built across OnDateSet and
        /// OnTimeSet. DataAppoggio does the same for the dispatch and pickup dates. Inside
        /// OnCreate, a local TextView named DataStato hides this field.
        /// </summary>
        DateTime DataStato, DataAppoggio;
        /// <summary>
        /// Target state chosen in StatoDialogPressed. It is read only after the date and time
        /// dialogs, when OnTimeSet calls ConfermaPianificaOrChiudi.
        /// </summary>
        Global.StatoRitiro NextStatus;

        /// <summary>
        /// Back always goes to the request list and finishes this screen, whatever screen opened
        /// it.
        /// </summary>
        public override void OnBackPressed()
        {
            var Activity = new Intent(this, typeof(ListaRichiesteRifiuti));
            // Finish runs first and the list screen starts after it. base.OnBackPressed is not
            // called, so the default back handling never runs on this screen.
            Finish();
            StartActivity(Activity);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // SetContentView must come before every FindViewById below. The connectivity thread
            // started next touches only the ActionBar subtitle.
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ChangeRitiro);

            // The connectivity check runs off the UI thread. Only the subtitle update goes back to
            // the UI thread.
            new Thread(new ThreadStart(() =>
            {
                var IsConn = Global.IsConn();
                RunOnUiThread(() =>
                {
                    if(IsConn)
                        ActionBar.Subtitle = "Online";
                    else  ActionBar.Subtitle = "Offline";
                });
            })).Start();

            // -1 marks a missing extra. The screen then shows an error and builds nothing.
            IdRitiro = Intent.GetIntExtra("IdRitiro", -1);
            if (IdRitiro == -1)
            {
                // Returning here leaves the layout on screen with no handlers attached and no rows
                // built.
                Global.PopDialog(this, "Error GetIntExtra", true);
                return;
            }

            // GUI BEGIN
            myOptions.EncodeQuality(20).SkipMemoryCache(true).Downsample(DownsampleStrategy.AtMost).InvokeDiskCacheStrategy(DiskCacheStrategy.None);
            // Every thumbnail is scaled to fit within 170 by 170 pixels and centred. GetView gives
            // each grid cell the same 170 size. With the options set on the line above, thumbnails
            // are kept in neither Glide's memory cache nor its disk cache.
            myOptions.Override(170, 170).FitCenter();

            TextView Statotxt = FindViewById<TextView>(Resource.Id.Statotxt);
            // This local TextView hides the DateTime field DataStato for the rest of OnCreate.
            // Below, DataStato.Text means the label, not the state date.
            TextView DataStato = FindViewById<TextView>(Resource.Id.DataStato);
            var EmessoCard = FindViewById<MaterialCardView>(Resource.Id.EmessoCard);
            TextView StatoEmessotxt = FindViewById<TextView>(Resource.Id.StatoEmessotxt);
            TextView StatoConftxt = FindViewById<TextView>(Resource.Id.StatoConftxt);
            TextView StatoProgtxt = FindViewById<TextView>(Resource.Id.StatoProgtxt);
            var DateInvioLayout = FindViewById<RelativeLayout>(Resource.Id.DateInvioLayout);
            InvioDate = FindViewById<EditText>(Resource.Id.InvioDate);
            var DelDateInvioBtn = FindViewById<ImageButton>(Resource.Id.DelDateInvioBtn);
            var DateRitiroLayout = FindViewById<RelativeLayout>(Resource.Id.DateRitiroLayout);
            RitiroDate = FindViewById<EditText>(Resource.Id.RitiroDate);
            var DelDateRitiroBtn = FindViewById<ImageButton>(Resource.Id.DelDateRitiroBtn);
            var ContFornitoriCard = FindViewById<MaterialCardView>(Resource.Id.ContFornitoriCard);
            TxtTrasportatore = FindViewById<EditText>(Resource.Id.TxtTrasportatore);
            TxtIntermediario = FindViewById<EditText>(Resource.Id.TxtIntermediario);
            TxtDestinatario = FindViewById<EditText>(Resource.Id.TxtDestinatario);
            var NotaCard = FindViewById<MaterialCardView>(Resource.Id.NotaCard);
            var TxtNota = FindViewById<EditText>(Resource.Id.TxtNota);
            CERCestino = FindViewById<ImageButton>(Resource.Id.CERCestino);
            AllCER = FindViewById<CheckBox>(Resource.Id.AllCER);
            // This local layout hides the CERCol field inside OnCreate. Rows are added to the
            // layout, while the field keeps the ticked ids.
            var CERCol = FindViewById<LinearLayout>(Resource.Id.CERCol);
            var AddCERBtn = FindViewById<ImageButton>(Resource.Id.AddCERBtn);
            ExpandCER = FindViewById<ImageButton>(Resource.Id.ExpandCER);
            // The quantity editor button opens CerFragView. It stays hidden unless at least one
            // waste code row exists, because the row loop below is the only place that shows it.
            var EditQtasBtn = FindViewById<ImageButton>(Resource.Id.EditQtasBtn);
            EditQtasBtn.Click += OpenCerDialog;
            CONTCestino = FindViewById<ImageButton>(Resource.Id.CONTCestino);
            AllCONT = FindViewById<CheckBox>(Resource.Id.AllCONT);
            // This local layout hides the CONTCol field in the same way, and container rows are
            // added to it.
            var CONTCol = FindViewById<LinearLayout>(Resource.Id.CONTCol);
            var AddCONTBtn = FindViewById<ImageButton>(Resource.Id.AddCONTBtn);
            ExpandCONT = FindViewById<ImageButton>(Resource.Id.ExpandCONT);
            // Photo widgets come in two sets. Pres is the present set and Ass the absent set, and
            // each set has a delete button, a progress bar, an add button and a grid.
            var DelBtnPres = (ImageButton)FindViewById(Resource.Id.DelBtnPres);
            var DelBtnAss = (ImageButton)FindViewById(Resource.Id.DelBtnAss);
            var progressAllegPres = (ProgressBar)FindViewById(Resource.Id.progressAllegPres);
            var BtnAddAllegatiPres = (ImageButton)FindViewById(Resource.Id.BtnAddAllegatiPres);
            var gridviewPres = (GridView)FindViewById(Resource.Id.GallPresnti);
            var progressAllegAss = (ProgressBar)FindViewById(Resource.Id.progressAllegAss);
            var BtnAddAllegatiAss = (ImageButton)FindViewById(Resource.Id.BtnAddAllegatiAss);
            var gridviewAss = (GridView)FindViewById(Resource.Id.GallAssenti);
            // This button is hidden for closed requests, so no state change can start from them.
            MaterialButton ModifyRitiroBtn = (MaterialButton)FindViewById(Resource.Id.ModifyRitiroBtn);

            // Type 2 clears the dispatch date and type 3 clears the pickup date. The empty test
            // skips the service call when there is nothing to clear.
            DelDateInvioBtn.Click += delegate
            {
                if(InvioDate.Text != "")
                    DelDataInvioRitiro(2);
            };
            // Same guard for the pickup date, with type 3 passed to DelDataInvioRitiro.
            DelDateRitiroBtn.Click += delegate
            {
                if (RitiroDate.Text != "")
                    DelDataInvioRitiro(3);
            };

            // Type 0 starts the dispatch chain and type 1 the pickup chain. Each chain runs date
            // picker, time picker, then the save.
            InvioDate.Click += delegate
            {
                SetDataInvioRitiro(0);
            };
            RitiroDate.Click += delegate
            {
                SetDataInvioRitiro(1);
            };

            // The select-all boxes use Click, not CheckedChange. So when CERSelection or
            // CONTSelection sets Checked from code, no bulk select or unselect starts.
            AllCER.Click += SelectAllCER;
            ExpandCER.Click += ExpandAllCER;
            CERCestino.Click += DelCER;
            AllCONT.Click += SelectAllCONT;
            ExpandCONT.Click += ExpandAllCONT;
            CONTCestino.Click += DelCONT;

            TxtTrasportatore.Click += delegate
            {
                // Types 5, 6 and 7 serve both as the picker's type and as the request code.
                // OnActivityResult turns them back into carrier, broker and destination.
                TxtDetailClick((int)Global.Archive.RIF_ForniTrasp);
            };
            TxtIntermediario.Click += delegate
            {
                TxtDetailClick((int)Global.Archive.RIF_ForniInterm);
            };
            TxtDestinatario.Click += delegate
            {
                TxtDetailClick((int)Global.Archive.RIF_ForniDest);
            };

            // The note uses Done as its action key. The EditorAction handler below saves only on
            // that action.
            TxtNota.ImeOptions = ImeAction.Done;
            TxtNota.SetRawInputType(InputTypes.ClassText);
            // prevNota is the note's last saved value. It is set again after the request row is
            // read, so the first fallback is the stored note, not the layout's initial text.
            string prevNota = TxtNota.Text;
            // On Done the note is saved. If it succeeds, the text turns green and becomes the new
            // fallback. If it fails, the text goes back to the last saved value and turns red.
            TxtNota.EditorAction += (object sender, TextView.EditorActionEventArgs e) => {
                if (e.ActionId == ImeAction.Done)
                {
                    // TxtNotaChanged runs on the UI thread inside this handler. It returns true
                    // only when both the service and the local store accepted the note.
                    if (TxtNotaChanged(TxtNota.Text))
                    {
                        prevNota = TxtNota.Text;
                        TxtNota.SetTextColor(new Color(45, 145, 51));
                    }
                    else
                    {
                        TxtNota.Text = prevNota;
                        TxtNota.SetTextColor(new Color(204, 72, 72));
                    }
                }
                // Focus and keyboard are released for any editor action, not only Done.
                TxtNota.ClearFocus();
                Global.HideKeyboard(this);
            };

            // DATA TO SHOW
            var d = LocalQuery.GetRitiro(IdRitiro);
            // A row for IdRitiro must exist in the local store. With no row, Rows[0] throws before
            // any view is filled.
            var ritiro = d.Tables["Ritiri"].Rows[0];
            // The waste code and container rows of this request come from the same DataSet as the
            // request row, in tables Ritiri_CER and Ritiri_CONT.
            var cerRows = d.Tables["Ritiri_CER"];
            var contRows = d.Tables["Ritiri_CONT"];

            // Document series and number make up the action bar title.
            string RifAlfDoc = ritiro["RifAlfDoc"].ToString();
            string RifNumDoc = ritiro["RifNumDoc"].ToString();
            // "*" marks a request without an alphabetic series. The title then shows only the
            // number.
            if (RifAlfDoc == "*")
                ActionBar.Title = GetString(Resource.String.NumRichRit) + " " + RifNumDoc;
            else
                ActionBar.Title = GetString(Resource.String.NumRichRit) + " " + RifAlfDoc + " " + RifNumDoc;

            // A date and its time column are joined into one string before parsing. "g" shows
            // short date and time in the device culture. An empty date gives an empty text.
            var dataEmis = (ritiro["DataEmis"].ToString() == "") ? "" : Global.SqlToDateTime(ritiro["DataEmis"].ToString() + " " + ritiro["OraEmis"].ToString()).ToString("g");
            // An empty date stays as the empty string, so the switch below can leave its history
            // line blank and hide it afterwards.
            var dataConf = (ritiro["DataConf"].ToString() == "") ? "" : Global.SqlToDateTime(ritiro["DataConf"].ToString() + " " + ritiro["OraConf"].ToString()).ToString("g");
            var dataProg = (ritiro["DataProg"].ToString() == "") ? "" : Global.SqlToDateTime(ritiro["DataProg"].ToString() + " " + ritiro["OraProg"].ToString()).ToString("g");
            var dataChiu = (ritiro["DataChiu"].ToString() == "") ? "" : Global.SqlToDateTime(ritiro["DataChiu"].ToString() + " " + ritiro["OraChiu"].ToString()).ToString("g");
            var dataInvio = (ritiro["DataInvio"].ToString() == "") ? "" : Global.SqlToDateTime(ritiro["DataInvio"].ToString() + " " + ritiro["OraInvio"].ToString()).ToString("g");
            var dataRitiro = (ritiro["DataRitiro"].ToString() == "") ? "" : Global.SqlToDateTime(ritiro["DataRitiro"].ToString() + " " + ritiro["OraRitiro"].ToString()).ToString("g");
            // Supplier codes and the note. On closed requests, whether they are empty decides if
            // the supplier and note cards are shown.
            var CodTrasp = ritiro["CodTrasp"].ToString();
            var CodInter = ritiro["CodInter"].ToString();
            var CodDest = ritiro["CodDest"].ToString();
            var Nota = ritiro["Nota"].ToString();

            TxtTrasportatore.Text = CodTrasp;
            TxtIntermediario.Text = CodInter;
            TxtDestinatario.Text = CodDest;
            // Assigning prevNota here updates the variable the EditorAction handler captured, so a
            // failed first save goes back to the stored note.
            TxtNota.Text = prevNota = Nota;

            // The state is read as an integer. Later checks compare it with >= Chiuso, so they
            // rely on the enum order Emesso, Confermato, Programmato, Chiuso.
            F_Stato = (Global.StatoRitiro)Convert.ToInt32(ritiro["F_Stato"]);
            // Each state shows its own date next to the state name. Dates of earlier states go
            // into the history lines of EmessoCard.
            switch (F_Stato)
            {
                case Global.StatoRitiro.Emesso:
                    Statotxt.Text = GetString(Resource.String.Emesso);
                    DataStato.Text = dataEmis;
                    // An issued request has no history and no dispatch or pickup date yet, so the
                    // card and both date layouts are hidden.
                    EmessoCard.Visibility = ViewStates.Gone;
                    DateInvioLayout.Visibility = ViewStates.Gone;
                    DateRitiroLayout.Visibility = ViewStates.Gone;
                    break;
                case Global.StatoRitiro.Confermato:
                    Statotxt.Text = GetString(Resource.String.Confermato);
                    DataStato.Text = dataConf;
                    if (dataEmis != "")
                        StatoEmessotxt.Text = GetString(Resource.String.Emesso) + ": " + dataEmis;
                    // A confirmed request shows the dispatch date field but not yet the pickup
                    // date field.
                    InvioDate.Text = dataInvio;
                    DateRitiroLayout.Visibility = ViewStates.Gone;
                    break;
                case Global.StatoRitiro.Programmato:
                    Statotxt.Text = GetString(Resource.String.Programmato);
                    DataStato.Text = dataProg;
                    if (dataEmis != "")
                        StatoEmessotxt.Text = GetString(Resource.String.Emesso) + ": " + dataEmis;
                    if (dataConf != "")
                        StatoConftxt.Text = GetString(Resource.String.Confermato) + ": " + dataConf;
                    // A scheduled request shows both date fields and leaves them editable through
                    // their click and delete handlers.
                    InvioDate.Text = dataInvio;
                    RitiroDate.Text = dataRitiro;
                    break;
                // Every state not listed above is treated as closed: nothing can be edited, and
                // empty cards are hidden.
                default:
                    Statotxt.Text = GetString(Resource.String.Chiuso);
                    ModifyRitiroBtn.Visibility = ViewStates.Gone;
                    DataStato.Text = dataChiu;
                    if (dataEmis != "")
                        StatoEmessotxt.Text = GetString(Resource.String.Emesso) + ": " + dataEmis;
                    if (dataConf != "")
                        StatoConftxt.Text = GetString(Resource.String.Confermato) + ": " + dataConf;
                    if (dataProg != "")
                        StatoProgtxt.Text = GetString(Resource.String.Programmato) + ": " + dataProg;
                    InvioDate.Text = dataInvio;
                    RitiroDate.Text = dataRitiro;
                    // Joining the three codes tests that all of them are empty in one comparison.
                    // For example "", "", "" gives "" and hides the card, while "", "X1", "" keeps
                    // it.
                    if ((CodTrasp + CodInter + CodDest) == "")
                        ContFornitoriCard.Visibility = ViewStates.Gone;
                    // The supplier fields still show their codes, but they are marked not
                    // clickable.
                    TxtTrasportatore.Clickable = false;
                    TxtIntermediario.Clickable = false;
                    TxtDestinatario.Clickable = false;
                    TxtNota.Enabled = false;
                    if (Nota == "")
                        NotaCard.Visibility = ViewStates.Gone;
                    InvioDate.Clickable = false;
                    // Invisible, not Gone, keeps the space of the delete buttons, so the date
                    // fields keep their position.
                    DelDateInvioBtn.Visibility = ViewStates.Invisible;
                    RitiroDate.Clickable = false;
                    DelDateRitiroBtn.Visibility = ViewStates.Invisible;
                    // With both add buttons gone, and long press not wired by the adapters for
                    // closed requests, the galleries of a closed request can only be viewed.
                    BtnAddAllegatiPres.Visibility = ViewStates.Gone;
                    BtnAddAllegatiAss.Visibility = ViewStates.Gone;
                    break;
            }
            // The history card is hidden when none of its three lines got any text. Each empty
            // line is also hidden on its own.
            if (StatoEmessotxt.Text == "" && StatoConftxt.Text == "" && StatoProgtxt.Text == "")
                EmessoCard.Visibility = ViewStates.Gone;
            if (StatoEmessotxt.Text == "")
                StatoEmessotxt.Visibility = ViewStates.Gone;
            if (StatoConftxt.Text == "")
                StatoConftxt.Visibility = ViewStates.Gone;
            if (StatoProgtxt.Text == "")
                StatoProgtxt.Visibility = ViewStates.Gone;

            // These lists are created even when there are no rows, so the select-all, expand and
            // dialog handlers always see an empty list rather than null.
            Col_CerCheck = new List<int>();
            Col_CerDesc = new List<int>();
            PosCER = new List<int>();
            // With no waste codes, only the select-all box is hidden here. The quantity editor and
            // expand buttons keep their layout visibility.
            if (cerRows.Rows.Count > 0)
            {
                EditQtasBtn.Visibility = ViewStates.Visible;

                foreach (DataRow r in cerRows.Rows)
                {

                    // Each waste code gets an outer vertical row: a horizontal line with checkbox,
                    // code, quantity and unit, then the description hidden below it. The Changing
                    // transition animates the row when its description is shown or hidden.
                    var CerRow = new LinearLayout(this) { LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent), Orientation = Orientation.Vertical };
                    CerRow.LayoutTransition = new LayoutTransition();
                    CerRow.LayoutTransition.EnableTransitionType(LayoutTransitionType.Changing);
                    var CerRow1 = new LinearLayout(this) { LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent), Orientation = Orientation.Horizontal };
                    CerRow1.SetPadding(0, 16, 0, 0);
                    // The checkbox tag is the numeric IdCer. CERSelection converts it back with
                    // Convert.ToInt32 and adds it to the CERCol field.
                    var CerCheck = new CheckBox(this) { Tag = Convert.ToInt32(r["IdCer"]) };
                    // The "1111" prefix keeps this tag apart from the container rows, which use
                    // "2222". The quantity editor gets the same tag so QtaCERChanged can recover
                    // IdCer from it.
                    var CerCod = new TextView(this) { TextSize = 18, TransitionName = "1111" + Convert.ToString(r["IdCer"]), Tag = "1111" + Convert.ToInt32(r["IdCer"]) };
                    // GenerateViewId gives each description its own id, so ExpandAllCER can find
                    // it later with FindViewById.
                    var CerDesc = new TextView(this) { TextSize = 15, Id = View.GenerateViewId() };
                    // PosCER gets IdCer in display order. OpenCerDialog later passes it on
                    // unchanged.
                    PosCER.Add(Convert.ToInt32(r["IdCer"]));
                    Col_CerDesc.Add(CerDesc.Id);
                    // These ids come from one counter shared with the container checkboxes and
                    // start at 101, so every checkbox gets its own id. SelectAllCER and
                    // SelectAllCONT later find the boxes with FindViewById using these ids.
                    CerCheck.Id = CtrIds; CtrIds++;
                    Col_CerCheck.Add(CerCheck.Id);
                    // CheckedChange also fires when SelectAllCER sets Checked from code, so bulk
                    // selection goes through CERSelection too.
                    CerCheck.CheckedChange += CERSelection;
                    CerCod.Text = r["CodCer"].ToString();
                    CerCod.SetTextColor(new Color(38, 38, 38));
                    CerCod.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent, 1);
                    CerDesc.Text = Convert.ToString(r["DescCer"]);
                    CerDesc.SetTextColor(new Color(38, 38, 38));
                    CerDesc.Visibility = ViewStates.Gone;
                    CerDesc.SetPadding(20, 0, 0, 0);
                    // This tag must keep the exact "1111" + IdCer form, because QtaCERChanged
                    // strips four characters from it to get the id.
                    var CerQty = new EditText(this) { Tag = "1111" + Convert.ToInt32(r["IdCer"]) };
                    // TxtQta is the same object as CerQty. The handler below captures TxtQta and
                    // its own prevQta, one pair per row.
                    var TxtQta = CerQty;
                    TxtQta.ImeOptions = ImeAction.Done;
                    TxtQta.SetTextColor(new Color(38, 38, 38));
                    TxtQta.SetMinimumWidth(100);
                    TxtQta.SetMinimumHeight(90);
                    TxtQta.InputType = InputTypes.NumberFlagDecimal;
                    TxtQta.SetPaddingRelative(8, 0, 5, 8);
                    TextViewCompat.SetTextAppearance(TxtQta, 16974331);
                    TxtQta.Selected = false;
                    CerRow1.FocusableInTouchMode = true;
                    // The box starts with the quantity stored locally for this waste code and
                    // request. The next line keeps that value as the fallback.
                    TxtQta.Text = LocalQuery.GetQtaCER(Convert.ToInt32(r["IdCer"]), IdRitiro);
                    string prevQta = TxtQta.Text;
                    // Each quantity box keeps its own last saved value in prevQta. A failed save
                    // restores it and shows it in red.
                    TxtQta.EditorAction += (object sender, TextView.EditorActionEventArgs e) => {
                        if (e.ActionId == ImeAction.Done)
                        {
                            // The tag is passed as a string so QtaCERChanged can strip its prefix
                            // and recover IdCer.
                            if (QtaCERChanged(TxtQta.Text, TxtQta.Tag.ToString()))
                            {
                                prevQta = TxtQta.Text;
                                TxtQta.SetTextColor(new Color(45, 145, 51));
                            }
                            else
                            {
                                TxtQta.Text = prevQta;
                                TxtQta.SetTextColor(new Color(204, 72, 72));
                            }
                        }
                        TxtQta.ClearFocus();
                        Global.HideKeyboard(this);
                    };
                    // The unit of measure follows the quantity on the same inner line, as plain
                    // text.
                    var CerMis = new TextView(this);
                    CerMis.SetPaddingRelative(8, 0, 5, 8);
                    TextViewCompat.SetTextAppearance(CerMis, 16974331);
                    CerMis.Text = r["UnitaMis"].ToString();
                    var CerRow2 = new LinearLayout(this) { LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent), Orientation = Orientation.Horizontal };
                    CerRow2.AddView(TxtQta);
                    CerRow2.AddView(CerMis);
                    CerRow1.AddView(CerCheck);
                    CerRow1.AddView(CerCod);
                    CerRow1.AddView(CerRow2);
                    // Once the request is closed, quantities are read-only and shown in the normal
                    // text colour.
                    if (F_Stato >= Global.StatoRitiro.Chiuso)
                    {
                        TxtQta.Enabled = false;
                        TxtQta.SetTextColor(new Color(38, 38, 38));
                    }
                    CerRow.AddView(CerRow1);
                    CerRow.AddView(CerDesc);
                    // Rows are added in DataTable order, which is also the order of PosCER,
                    // Col_CerCheck and Col_CerDesc.
                    CERCol.AddView(CerRow);
                }
                // Every row adds one description id, so this holds whenever the loop ran at least
                // once.
                if (Col_CerDesc.Count > 0)
                    ExpandCER.Visibility = ViewStates.Visible;
            }
            else
            {
                AllCER.Visibility = ViewStates.Gone;
            }
            // The connectivity check runs on a worker thread. The picker opens on the UI thread
            // only when online. Otherwise a no-connection dialog is shown.
            AddCERBtn.Click += delegate
            {
                Dialog Load = Global.Loading(this, GetString(Resource.String.Loading));
                Load.Show();
                new Thread(new ThreadStart(() =>
                {
                    var IsConn = Global.IsConn();
                    RunOnUiThread(() =>
                    {
                        if (IsConn)
                        {
                            Load.Dismiss();
                            SelectCERFromList();
                        }
                        else
                        {
                            Load.Dismiss();
                            Global.PopDialog(this, GetString(Resource.String.NoConn), false);
                        }
                    });
                })).Start();
            };

            Col_CONTCheck = new List<int>();
            Col_CONTDesc = new List<int>();
            // Containers use the same row layout as waste codes, except that the quantity is
            // read-only text and there is no quantity editor button.
            if (contRows.Rows.Count > 0)
            {
                foreach (DataRow r in contRows.Rows)
                {

                    var CONTRow = new LinearLayout(this) { LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent), Orientation = Orientation.Vertical };
                    CONTRow.LayoutTransition = new LayoutTransition();
                    CONTRow.LayoutTransition.EnableTransitionType(LayoutTransitionType.Changing);
                    var CONTRow1 = new LinearLayout(this) { LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent), Orientation = Orientation.Horizontal };
                    CONTRow1.SetPadding(0, 16, 0, 0);
                    // The checkbox tag is the container Id. CONTSelection adds it to CONTCol, and
                    // DelCONT sends those ids to the service.
                    var CONTCheck = new CheckBox(this) { Tag = Convert.ToInt32(r["Id"]) };
                    // Containers use the "2222" prefix so their tags and transition names never
                    // equal a waste code row's, even when the numeric ids match.
                    var CONTCod = new TextView(this) { TextSize = 18, TransitionName = "2222" + Convert.ToString(r["Id"]), Tag = "2222" + Convert.ToInt32(r["Id"]) };
                    var CONTDesc = new TextView(this) { TextSize = 15, Id = View.GenerateViewId() };
                    Col_CONTDesc.Add(CONTDesc.Id);
                    // This uses the same counter as the waste code checkboxes, so container ids
                    // continue after them and never repeat one.
                    CONTCheck.Id = CtrIds; CtrIds++;
                    Col_CONTCheck.Add(CONTCheck.Id);
                    CONTCheck.CheckedChange += CONTSelection;
                    // Display text joins Matricola and Codice with " - ". For example, Matricola
                    // "M01" and Codice "C7" show as "M01 - C7".
                    CONTCod.Text = r["Matricola"].ToString() + " - " + Convert.ToString(r["Codice"]);
                    CONTCod.SetTextColor(new Color(38, 38, 38));
                    CONTCod.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent, 1);
                    CONTDesc.Text = Convert.ToString(r["Descrizione"]);
                    CONTDesc.SetTextColor(new Color(38, 38, 38));
                    CONTDesc.Visibility = ViewStates.Gone;
                    CONTDesc.SetPadding(20, 0, 0, 0);
                    // Container quantity is a TextView, not an editor. It shows the stored
                    // quantity, a space, and the unit.
                    var CONTQty = new TextView(this);
                    CONTQty.SetPaddingRelative(8, 0, 5, 8);
                    TextViewCompat.SetTextAppearance(CONTQty, 16974331);
                    CONTQty.Text = LocalQuery.GetQtaCONT(Convert.ToInt32(r["Id"]), IdRitiro) + " " + r["UnitaMis"].ToString();
                    var CONTRow2 = new LinearLayout(this) { LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent), Orientation = Orientation.Horizontal };
                    CONTRow2.AddView(CONTQty);
                    CONTRow1.AddView(CONTCheck);
                    CONTRow1.AddView(CONTCod);
                    CONTRow1.AddView(CONTRow2);
                    CONTRow.AddView(CONTRow1);
                    CONTRow.AddView(CONTDesc);
                    CONTCol.AddView(CONTRow);
                }
                if (Col_CONTDesc.Count > 0)
                    ExpandCONT.Visibility = ViewStates.Visible;
            }
            else
            {
                AllCONT.Visibility = ViewStates.Gone;
            }
            // Same online check as the waste code add button, but it opens the container picker.
            AddCONTBtn.Click += delegate
            {
                Dialog Load = Global.Loading(this, GetString(Resource.String.Loading));
                Load.Show();
                new Thread(new ThreadStart(() =>
                {
                    var IsConn = Global.IsConn();
                    RunOnUiThread(() =>
                    {
                        if (IsConn)
                        {
                            Load.Dismiss();
                            SelectCONTFromList();
                        }
                        else
                        {
                            Load.Dismiss();
                            Global.PopDialog(this, GetString(Resource.String.NoConn), false);
                        }
                    });
                })).Start();
            };

            // Each gallery gets its own DBManager. The same instance is reused by the gallery's
            // delete handler and by every rebuild.
            DBManager dBManager = new DBManager();
            dBManager.AutoInit();
            // MakeGallPresenti returns at once. Its thumbnails arrive later from its worker
            // thread.
            MakeGallPresenti(dBManager);
            // This handler calls the service and the local store directly on the UI thread, with
            // the loading dialog shown around them.
            DelBtnPres.Click += delegate
            {
                Dialog Load = Global.Loading(this, GetString(Resource.String.Loading));
                Load.Show();
                bool IsConn = Global.IsConn();
                string ErrMsg = "";
                if (IsConn)
                {
                    // The web service deletes first. The local rows are removed only after it
                    // succeeds, with F_Escludi 0 marking the present-photo set.
                    if (Global.GlobalService.DeletePittogrammi(Settings.Database, Settings.Username, Settings.Password, IdRitiro.ToString(), 0, imgSel_Pres.ToArray(), ref ErrMsg))
                    {
                        // The connection opens only after the service accepted the delete, and it
                        // is closed on both the rollback and the commit paths.
                        dBManager.OpenConnection();
                        // All local deletes run in one transaction. The first error stops the loop
                        // and rolls back every local delete.
                        dBManager.BeginTrans();
                        foreach (var img in imgSel_Pres)
                        {
                            // Single quotes in the file name are doubled so the name stays one SQL
                            // string literal. For example, "a'b.jpg" becomes 'a''b.jpg'.
                            dBManager.Execute("DELETE FROM Ritiri_PITT WHERE NomeFile='" + img.Replace("'", "''") + "' AND IdRichRitiro=" + IdRitiro.ToString() + " AND F_Escludi=0");
                            if (dBManager.HasError)
                                break;
                        }
                        // HasError still reflects the failed statement after the break, so this
                        // branch rolls back and no local photo row is removed.
                        if (dBManager.HasError)
                        {
                            dBManager.RollbackTrans();
                            dBManager.CloseConnection();
                            Global.PopDialog(this, "Error DeletePittogrammi", true);
                        }
                        else
                        {
                            dBManager.CommitTrans();
                            dBManager.CloseConnection();
                            // After a delete the gallery leaves selection mode. Delete is hidden,
                            // add is shown, and the grid waits behind the progress bar until the
                            // rebuild adds its first image.
                            DelBtnPres.Visibility = ViewStates.Gone;
                            BtnAddAllegatiPres.Visibility = ViewStates.Visible;
                            gridviewPres.Visibility = ViewStates.Gone;
                            progressAllegPres.Visibility = ViewStates.Visible;
                            // The selection is cleared before the rebuild. Otherwise names of
                            // deleted photos would stay in the list.
                            imgSel_Pres.Clear();
                            // The rebuild creates a new adapter, whose constructor replaces
                            // imgSel_Pres with a new empty list.
                            MakeGallPresenti(dBManager);
                        }
                    }
                    else
                        Global.PopDialog(this, "Error ServiceDeletePittogrammi - " + ErrMsg, true);
                }
                else
                {
                    Load.Dismiss();
                    Global.PopDialog(this, GetString(Resource.String.NoConn), false);
                }
                Load.Dismiss();
            };
            // The popup is anchored to the present-photo add button and offers camera or gallery.
            PopupMenu PopUpMenuPittPres = new PopupMenu(this, BtnAddAllegatiPres);
            // PopupMenu has no public switch to show item icons. This reads the private mPopup
            // helper and calls its setForceShowIcon by reflection. It depends on that private
            // field and method name in the platform class.
            Java.Lang.Reflect.Field field = PopUpMenuPittPres.Class.GetDeclaredField("mPopup");
            field.Accessible = true;
            Java.Lang.Object menuPopupHelper = field.Get(PopUpMenuPittPres);
            Java.Lang.Reflect.Method setForceIcons = menuPopupHelper.Class.GetDeclaredMethod(
                    "setForceShowIcon", new Java.Lang.Class[]{Java.Lang.Boolean.Type});
            setForceIcons.Invoke(menuPopupHelper, new Java.Lang.Object[] { true });
            // Inflate runs after the reflection call. The two items are then found by id and given
            // icons and localised titles.
            PopUpMenuPittPres.Inflate(Resource.Menu.Add_Photo_menu);
            IMenuItem firstPitPres = PopUpMenuPittPres.Menu.FindItem(Resource.Id.addPhoto);
            IMenuItem secondPitPres = PopUpMenuPittPres.Menu.FindItem(Resource.Id.addGallery);
            firstPitPres.SetIcon(Resource.Drawable.iteCamera);
            secondPitPres.SetIcon(Resource.Drawable.iteLibrary);
            firstPitPres.SetTitle(GetString(Resource.String.AcquisisciFoto));
            secondPitPres.SetTitle(GetString(Resource.String.ScegliFotoGalleria));
            // The add button only opens the menu. The actual action runs from MenuItemClick.
            BtnAddAllegatiPres.Click += delegate
            {
                PopUpMenuPittPres.Show();
            };
            PopUpMenuPittPres.MenuItemClick += (s, arg) =>
            {
                // Items are matched by ItemId. The first item takes a photo with the camera, the
                // second picks from the gallery.
                if (arg.Item.ItemId == firstPitPres.ItemId)
                    AddPittogrammiPhoto((int)PitAss.PIT_PRES);
                else if(arg.Item.ItemId == secondPitPres.ItemId)
                    AddPittogrammiGallery((int)PitAss.PIT_PRES);
            };

            // The absent gallery uses a separate DBManager instance for its loader and its delete
            // handler.
            DBManager dBManager2 = new DBManager();
            dBManager2.AutoInit();
            MakeGallAssenti(dBManager2);
            // Delete for the absent set works like the present-photo delete, using imgSel_Ass,
            // dBManager2 and the Ass widgets.
            DelBtnAss.Click += delegate
            {
                Dialog Load = Global.Loading(this, GetString(Resource.String.Loading));
                Load.Show();
                bool IsConn = Global.IsConn();
                string ErrMsg = "";
                if (IsConn)
                {
                    // This mirrors the present-photo delete with flag 1, so only rows with
                    // F_Escludi=1 are removed below.
                    if (Global.GlobalService.DeletePittogrammi(Settings.Database, Settings.Username, Settings.Password, IdRitiro.ToString(), 1, imgSel_Ass.ToArray(), ref ErrMsg))
                    {
                        dBManager2.OpenConnection();
                        dBManager2.BeginTrans();
                        foreach (var img in imgSel_Ass)
                        {
                            // Doubling quotes keeps names such as "x'y.jpg" inside the literal, as
                            // in the present-photo delete.
                            dBManager2.Execute("DELETE FROM Ritiri_PITT WHERE NomeFile='" + img.Replace("'", "''") + "' AND IdRichRitiro=" + IdRitiro.ToString() + " AND F_Escludi=1");
                            if (dBManager2.HasError)
                                break;
                        }
                        if (dBManager2.HasError)
                        {
                            dBManager2.RollbackTrans();
                            dBManager2.CloseConnection();
                            Global.PopDialog(this, "Error DeletePittogrammi", true);
                        }
                        else
                        {
                            dBManager2.CommitTrans();
                            dBManager2.CloseConnection();
                            // The absent gallery goes back to non-selection mode the same way, and
                            // the rebuild replaces imgSel_Ass.
                            DelBtnAss.Visibility = ViewStates.Gone;
                            BtnAddAllegatiAss.Visibility = ViewStates.Visible;
                            gridviewAss.Visibility = ViewStates.Gone;
                            progressAllegAss.Visibility = ViewStates.Visible;
                            imgSel_Ass.Clear();
                            MakeGallAssenti(dBManager2);
                        }
                    }
                    else
                        Global.PopDialog(this, "Error ServiceDeletePittogrammi - "+ ErrMsg, true);
                }
                else
                {
                    Load.Dismiss();
                    Global.PopDialog(this, GetString(Resource.String.NoConn), false);
                }
                Load.Dismiss();
            };
            // The popup is anchored to the absent-photo add button.
            PopupMenu PopUpMenuPittAss = new PopupMenu(this, BtnAddAllegatiAss);
            // This uses the same reflection as the present-photo menu to force icons on.
            Java.Lang.Reflect.Field field2 = PopUpMenuPittAss.Class.GetDeclaredField("mPopup");
            field2.Accessible = true;
            Java.Lang.Object menuPopupHelper2 = field2.Get(PopUpMenuPittAss);
            Java.Lang.Reflect.Method setForceIcons2 = menuPopupHelper2.Class.GetDeclaredMethod(
                    "setForceShowIcon", new Java.Lang.Class[] { Java.Lang.Boolean.Type });
            setForceIcons2.Invoke(menuPopupHelper2, new Java.Lang.Object[] { true });
            PopUpMenuPittAss.Inflate(Resource.Menu.Add_Photo_menu);
            IMenuItem firstPitAss = PopUpMenuPittAss.Menu.FindItem(Resource.Id.addPhoto);
            IMenuItem secondPitAss = PopUpMenuPittAss.Menu.FindItem(Resource.Id.addGallery);
            firstPitAss.SetIcon(Resource.Drawable.iteCamera);
            secondPitAss.SetIcon(Resource.Drawable.iteLibrary);
            firstPitAss.SetTitle(GetString(Resource.String.AcquisisciFoto));
            secondPitAss.SetTitle(GetString(Resource.String.ScegliFotoGalleria));
            BtnAddAllegatiAss.Click += delegate
            {
                PopUpMenuPittAss.Show();
            };
            // Same item mapping as the present menu, with PIT_ASS as both the flag and the request
            // code.
            PopUpMenuPittAss.MenuItemClick += (s, arg) =>
            {
                if (arg.Item.ItemId == firstPitAss.ItemId)
                    AddPittogrammiPhoto((int)PitAss.PIT_ASS);
                else if(arg.Item.ItemId == secondPitAss.ItemId)
                    AddPittogrammiGallery((int)PitAss.PIT_ASS);
            };

            // The state button leads to ShowStatusDialog, then a date picker and a time picker,
            // and ends in ConfermaPianificaOrChiudi.
            ModifyRitiroBtn.Click += ShowStatusDialog;
        }

        /// <summary>
        /// type 0 picks a dispatch date and any other value a pickup date. The callbacks pass the
        /// day to SetTimeInvioRitiro with 0 or 1.
        /// </summary>
        void SetDataInvioRitiro(int type)
        {
            DatePickerDialog d;
            var Today = DateTime.Today;
            // DatePickerDialog counts months from zero, so the current month is passed as Month -
            // 1.
            if (type == 0)
                d = new DatePickerDialog(this, OnDataInvioSet, Today.Year, Today.Month - 1, Today.Day);
            else
                d = new DatePickerDialog(this, OnDataRitiroSet, Today.Year, Today.Month - 1, Today.Day);
            d.SetTitle(GetString(Resource.String.IT_Date));
            d.DatePicker.MinDate = Today.Millisecond;
            d.Show();
        }
        /// <summary>
        /// Builds local midnight of the chosen day. DateSetEventArgs.Date is already a DateTime
        /// with a one-based month, so no adjustment is needed here.
        /// </summary>
        void OnDataInvioSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            var date = new DateTime(e.Date.Year, e.Date.Month, e.Date.Day, 0, 0, 0, DateTimeKind.Local);
            SetTimeInvioRitiro(date, 0);
        }
        /// <summary>
        /// Same as OnDataInvioSet, but passes type 1 so the pickup time callback is used.
        /// </summary>
        void OnDataRitiroSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            var date = new DateTime(e.Date.Year, e.Date.Month, e.Date.Day, 0, 0, 0, DateTimeKind.Local);
            SetTimeInvioRitiro(date, 1);
        }

        void SetTimeInvioRitiro(DateTime Date, int type)
        {
            // DataAppoggio keeps the chosen day until the time dialog returns. Both the dispatch
            // and the pickup flows use this one field.
            DataAppoggio = Date;
            TimePickerDialog h;
            var Today = DateTime.Today;
            // type 0 leads to OnTimeInvioSet and type 1 to OnTimeRitiroSet. Both use a 24-hour
            // picker.
            if (type == 0)
                h = new TimePickerDialog(this, OnTimeInvioSet, Today.Hour, Today.Minute, true);
            else
                h = new TimePickerDialog(this, OnTimeRitiroSet, Today.Hour, Today.Minute, true);
            h.SetTitle(GetString(Resource.String.IT_Time));
            h.Show();
        }
        /// <summary>
        /// Completes the dispatch date with the picked time, then saves it on a worker thread.
        /// </summary>
        void OnTimeInvioSet(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            // Seconds are fixed at zero. For example, 14:30 picked on the held day gives that day
            // at 14:30:00 local time.
            DataAppoggio = new DateTime(DataAppoggio.Year, DataAppoggio.Month, DataAppoggio.Day, e.HourOfDay, e.Minute, 0, DateTimeKind.Local);
            string ErrMsg = "";
            Dialog Load = Global.Loading(this, GetString(Resource.String.Loading));
            Load.Show();
            // Every result, success or error, is posted back through RunOnUiThread, which also
            // closes the loading dialog.
            new Thread(new ThreadStart(delegate {
                bool IsConn = Global.IsConn();
                if (IsConn)
                {
                    // Type 0 is the dispatch date. The service is updated first and the local
                    // store only after it succeeds, so the two stay matched on success.
                    if (Global.GlobalService.SetDataInvioRitiro(Settings.Database, Settings.Username, Settings.Password, IdRitiro.ToString(), DataAppoggio, 0, ref ErrMsg))
                    {
                        if (LocalQuery.SetDataInvioRitiro(IdRitiro, DataAppoggio, 0, ref ErrMsg))
                        {
                            RunOnUiThread(() => {
                                Load.Dismiss();
                                // The field shows the saved value in "g" format, the same format
                                // OnCreate uses.
                                InvioDate.Text = DataAppoggio.ToString("g");
                            });
                        }
                        else
                        {
                            // Here the service accepted the date but the local save failed. Only
                            // ErrMsg is shown, and the field keeps its previous text.
                            RunOnUiThread(() => {
                                Load.Dismiss();
                                Global.PopDialog(this, ErrMsg, true);
                            });
                        }
                    }
                    else
                    {
                        RunOnUiThread(() => {
                            Load.Dismiss();
                            Global.PopDialog(this, ErrMsg, true);
                        });
                    }
                }
                else
                {
                    RunOnUiThread(() => {
                        Load.Dismiss();
                        Global.PopDialog(this, GetString(Resource.String.NoConn), false);
                    });
                }
            })).Start();
        }
        /// <summary>
        /// Completes the pickup date with the picked time and saves it with type 1, updating
        /// RitiroDate on success.
        /// </summary>
        void OnTimeRitiroSet(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            DataAppoggio = new DateTime(DataAppoggio.Year, DataAppoggio.Month, DataAppoggio.Day, e.HourOfDay, e.Minute, 0, DateTimeKind.Local);
            string ErrMsg = "";
            Dialog Load = Global.Loading(this, GetString(Resource.String.Loading));
            Load.Show();
            new Thread(new ThreadStart(delegate {
                bool IsConn = Global.IsConn();
                if (IsConn)
                {
                    // Type 1 is the pickup date and follows the same order: service first, then
                    // the local store.
                    if (Global.GlobalService.SetDataInvioRitiro(Settings.Database, Settings.Username, Settings.Password, IdRitiro.ToString(), DataAppoggio, 1, ref ErrMsg))
                    {
                        if (LocalQuery.SetDataInvioRitiro(IdRitiro, DataAppoggio, 1, ref ErrMsg))
                        {
                            RunOnUiThread(() => {
                                Load.Dismiss();
                                RitiroDate.Text = DataAppoggio.ToString("g");
                            });
                        }
                        else
                        {
                            RunOnUiThread(() => {
                                Load.Dismiss();
                                Global.PopDialog(this, ErrMsg, true);
                            });
                        }
                    }
                    else
                    {
                        RunOnUiThread(() => {
                            Load.Dismiss();
                            Global.PopDialog(this, ErrMsg, true);
                        });
                    }
                }
                else
                {
                    RunOnUiThread(() => {
                        Load.Dismiss();
                        Global.PopDialog(this, GetString(Resource.String.NoConn), false);
                    });
                }
            })).Start();
        }
        /// <summary>
        /// type is 2 or 3, as passed by the dispatch and pickup delete buttons.
        /// </summary>
        void DelDataInvioRitiro(int type)
        {
            string ErrMsg = "";
            Dialog Load = Global.Loading(this, GetString(Resource.String.Loading));
            Load.Show();
            new Thread(new ThreadStart(delegate {
                bool IsConn = Global.IsConn();
                if (IsConn)
                {
                    // Clearing sends the zero DateTime with type 2 (dispatch) or 3 (pickup). Types
                    // 0 and 1 set those same dates.
                    if (Global.GlobalService.SetDataInvioRitiro(Settings.Database, Settings.Username, Settings.Password, IdRitiro.ToString(), new DateTime(), type, ref ErrMsg))
                    {
                        // The local store receives the same zero date and type as the service, and
                        // only after the service succeeded.
                        if (LocalQuery.SetDataInvioRitiro(IdRitiro, new DateTime(), type, ref ErrMsg))
                        {
                            RunOnUiThread(() => {
                                Load.Dismiss();
                                // Type 2 clears the dispatch date field; type 3 clears the pickup
                                // date field.
                                if (type == 2)
                                    InvioDate.Text = "";
                                else
                                    RitiroDate.Text = "";
                            });
                        }
                        else
                        {
                            RunOnUiThread(() => {
                                Load.Dismiss();
                                Global.PopDialog(this, ErrMsg, true);
                            });
                        }
                    }
                    else
                    {
                        RunOnUiThread(() => {
                            Load.Dismiss();
                            Global.PopDialog(this, ErrMsg, true);
                        });
                    }
                }
                else
                {
                    RunOnUiThread(() => {
                        Load.Dismiss();
                        Global.PopDialog(this, GetString(Resource.String.NoConn), false);
                    });
                }
            })).Start();
        }
        /// <summary>
        /// type is 5, 6 or 7, depending on which supplier field was tapped.
        /// </summary>
        void TxtDetailClick(int type)
        {
            Dialog Load = Global.Loading(this, GetString(Resource.String.Loading));
            Load.Show();
            new Thread(new ThreadStart(() =>
            {
                var IsConn = Global.IsConn();
                RunOnUiThread(() =>
                {
                    if (IsConn)
                    {
                        var Activity = new Intent(this, typeof(ArchivList));
                        // ArchivList receives the type as its Type extra. The same number comes
                        // back as requestCode.
                        Activity.PutExtra("Type", type);
                        Load.Dismiss();
                        // The request code equals the type, so OnActivityResult's 5 to 7 branch
                        // can tell which field to fill.
                        StartActivityForResult(Activity, type);
                    }
                    else
                    {
                        Load.Dismiss();
                        Global.PopDialog(this, GetString(Resource.String.NoConn), false);
                    }
                });
            })).Start();
        }
        /// <summary>
        /// Saves the note synchronously on the calling thread and reports the outcome, which the
        /// EditorAction handler uses to colour and restore the text. Any failure shows a dialog and
        /// returns false.
        /// </summary>
        bool TxtNotaChanged(string value)
        {
            string ErrMsg = "";
            Dialog Load = Global.Loading(this, GetString(Resource.String.Loading));
            Load.Show();
            bool IsConn = Global.IsConn();
            if (IsConn)
            {
                if (Global.GlobalService.SaveNotaRitiro(Settings.Database, Settings.Username, Settings.Password, IdRitiro.ToString(), value, ref ErrMsg))
                {
                    // LocalQuery.SaveNotaRitiro runs only after the service has accepted the note.
                    var res = LocalQuery.SaveNotaRitiro(IdRitiro, value);
                    if (!res)
                    {
                        Load.Dismiss();
                        Global.PopDialog(this, "Error SaveNotaRitiro", true);
                        return false;
                    }
                }
                else
                {
                    Load.Dismiss();
                    Global.PopDialog(this, "Error ServiceSaveNotaRitiro - " + ErrMsg, true);
                    return false;
                }
            }
            else
            {
                Load.Dismiss();
                Global.PopDialog(this, GetString(Resource.String.NoConn), false);
                return false;
            }
            // Both saves succeeded. The loading dialog closes and true is returned.
            Load.Dismiss();
            return true;
        }

        /// <summary>
        /// Builds the list of target states from F_Stato. The order of arr must match the index
        /// mapping in StatoDialogPressed.
        /// </summary>
        void ShowStatusDialog(object sender, EventArgs e)
        {
            AlertDialog.Builder AlertBuilder = new AlertDialog.Builder(this);
            AlertBuilder.SetTitle(GetString(Resource.String.ToWhichStatus));
            string[] arr;
            // The offered targets are only states after the current one. Programmato offers only
            // Closed.
            switch (F_Stato)
            {
                // From Emesso all three later states are offered. Index 0 is Confermato, 1 is
                // Programmato and 2 is Chiuso.
                case Global.StatoRitiro.Emesso:
                    arr = new string[] { GetString(Resource.String.Confirm), GetString(Resource.String.Client_Programmed), GetString(Resource.String.Closed) };
                    break;
                case Global.StatoRitiro.Confermato:
                    arr = new string[] { GetString(Resource.String.Client_Programmed), GetString(Resource.String.Closed) };
                    break;
                // Programmato and every other state land here. Closed requests never reach this
                // dialog, because their button is hidden.
                default:
                    arr = new string[] { GetString(Resource.String.Closed) };
                    break;
            }
            // SetItems shows a plain list. A tap calls StatoDialogPressed with the chosen index in
            // e.Which.
            AlertBuilder.SetItems(arr, StatoDialogPressed);
            AlertBuilder.Show();
        }
        void StatoDialogPressed(object sender, DialogClickEventArgs e)
        {
            // The sender is the dialog showing the list. It is closed before the date picker
            // opens.
            var c = (Dialog)sender;
            c.Dismiss();
            // e.Which is an index into the list built by ShowStatusDialog, which gets shorter as
            // the state advances. From Confermato, index 0 is Programmato and 1 is Chiuso. From
            // Programmato, index 0 is Chiuso.
            switch (e.Which)
            {
                // Index 0 is always the state right after F_Stato: Emesso gives Confermato,
                // Confermato gives Programmato, and anything else gives Chiuso.
                case 0:
                    switch (F_Stato)
                    {
                        case Global.StatoRitiro.Emesso:
                            NextStatus = Global.StatoRitiro.Confermato;
                            break;
                        case Global.StatoRitiro.Confermato:
                            NextStatus = Global.StatoRitiro.Programmato;
                            break;
                        default:
                            NextStatus = Global.StatoRitiro.Chiuso;
                            break;
                    }
                    break;
                // Index 1 appears only in the lists for Emesso and Confermato. Its default branch
                // still maps to Chiuso.
                case 1:
                    switch (F_Stato)
                    {
                        case Global.StatoRitiro.Emesso:
                            NextStatus = Global.StatoRitiro.Programmato;
                            break;
                        case Global.StatoRitiro.Confermato:
                            NextStatus = Global.StatoRitiro.Chiuso;
                            break;
                        default:
                            NextStatus = Global.StatoRitiro.Chiuso;
                            break;
                    }
                    break;
                // Index 2 appears only in the three-item list from Emesso, where it means Chiuso.
                // The other branches give Chiuso as well.
                case 2:
                    switch (F_Stato)
                    {
                        case Global.StatoRitiro.Emesso:
                            NextStatus = Global.StatoRitiro.Chiuso;
                            break;
                        case Global.StatoRitiro.Confermato:
                            NextStatus = Global.StatoRitiro.Chiuso;
                            break;
                        default:
                            NextStatus = Global.StatoRitiro.Chiuso;
                            break;
                    }
                    break;
            }
            // Whatever the target, a date and then a time are asked before anything is saved.
            DateAsk();
        }

        /// <summary>
        /// DateAsk and HourAsk chain the date and time pickers for the state change. OnTimeSet then
        /// carries out the change.
        /// </summary>
        void DateAsk()
        {
            // The month is passed as Month - 1 because the picker counts months from zero, as in
            // SetDataInvioRitiro.
            DatePickerDialog d = new DatePickerDialog(this, OnDateSet, DateTime.Today.Year, DateTime.Today.Month - 1, DateTime.Today.Day);
            d.SetTitle(GetString(Resource.String.IT_Date));
            d.DatePicker.MinDate = DateTime.Today.Millisecond;
            d.Show();
        }
        void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // DataStato holds the picked day between the date dialog and the time dialog.
            // OnTimeSet then adds hour and minute.
            DataStato = new DateTime(e.Date.Year, e.Date.Month, e.Date.Day, 0, 0, 0, DateTimeKind.Local);
            HourAsk();
        }

        void HourAsk()
        {
            // A 24-hour time picker. OnTimeSet adds its hour and minute to DataStato.
            TimePickerDialog t = new TimePickerDialog(this, OnTimeSet, DateTime.Today.Hour, DateTime.Today.Minute, true);
            t.SetTitle(GetString(Resource.String.IT_Time));
            t.Show();
        }
        /// <summary>
        /// Seconds are fixed at zero. For example, 09:15 picked on the held day gives that day at
        /// 09:15:00 local time.
        /// </summary>
        void OnTimeSet(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            DataStato = new DateTime(DataStato.Year, DataStato.Month, DataStato.Day, e.HourOfDay, e.Minute, 0, DateTimeKind.Local);
            ConfermaPianificaOrChiudi(NextStatus);
        }

        /// <summary>
        /// Checks the waste code rows, then either hands closing to Chiudi or advances the state on
        /// the service and locally.
        /// </summary>
        void ConfermaPianificaOrChiudi(Global.StatoRitiro NextStato)
        {
            string ErrMsg = "";
            // Advancing needs at least one waste code row. No row may have a quantity stored as
            // the text "0".
            var d = Global.Gdbmgr.GetDataSet("SELECT Qta, CodCer FROM Ritiri_CER WHERE IdRichRitiro=" + IdRitiro.ToString());
            if (d.Tables[0].Rows.Count == 0)
            {
                Global.PopDialog(this, GetString(Resource.String.NoArtRhLikeN), true);
                return;
            }
            else
            {
                foreach (DataRow r in d.Tables[0].Rows)
                {
                    // Only a stored text of exactly "0" stops the change. For example, a row
                    // holding "0" is refused with a dialog, while "5" passes.
                    if (r["Qta"].ToString() == "0")
                    {
                        Global.PopDialog(this, GetString(Resource.String.CERWthQNtZ), true);
                        return;
                    }
                }
            }

            // Closing does not go through AvanzaStatoRitiro here. Chiudi asks the service whether
            // the request may close and then opens ChiudiRitiro.
            if (NextStato == Global.StatoRitiro.Chiuso)
            {
                Chiudi();
                return;
            }
            // The service must accept the new state before the local copy changes. If the local
            // update then fails, the message asks for a sync, because the server has already moved
            // on.
            if (Global.GlobalService.AvanzaStatoRitiro(Settings.Database, Settings.Username, Settings.Password, IdRitiro.ToString(), (int)NextStato, DataStato, ref ErrMsg, "", "", "", "", "", 0, false))
            {
                // LocalQuery applies the same target state and date to the local row, and only
                // after the service accepted it.
                if (LocalQuery.AvanzaStatoRitiro(IdRitiro, NextStato, DataStato, ref ErrMsg))
                {
                    // The screen restarts so every control is shown again for the new state.
                    StartActivity(Intent);
                    // Finish runs after StartActivity, and a fade replaces the default transition
                    // between the old and new instances.
                    Finish();
                    OverridePendingTransition(Android.Resource.Animation.FadeIn, Android.Resource.Animation.FadeOut);
                }
                else
                    Global.PopDialog(this, ErrMsg + " - Sync Required", true);
            }
            else
                Global.PopDialog(this, ErrMsg, true);
        }

        /// <summary>
        /// Runs the close check on a worker thread. On approval it asks a yes or no question, with
        /// the text WantClsResPaper, and opens ChiudiRitiro with the answer in ShowPit.
        /// </summary>
        void Chiudi()
        {
            Dialog Load = Global.Loading(this, GetString(Resource.String.Loading));
            Load.Show();
            new Thread(new ThreadStart(delegate {

                bool IsConn = Global.IsConn();
                string ErrMsg = "";
                if (IsConn)
                {
                    // The server checks whether the request may be closed before the closing
                    // screen opens. On refusal its message is shown and nothing else happens.
                    if (!Global.GlobalService.CheckAvanzaStatoRitiro(Settings.Database, Settings.Username, Settings.Password, IdRitiro.ToString(), ref ErrMsg))
                    {
                        RunOnUiThread(() => {
                            Load.Dismiss();
                            Global.PopDialog(this, ErrMsg, true);
                        });
                        // This return ends the worker thread. The request stays in its current
                        // state and no screen opens.
                        return;
                    }
                    RunOnUiThread(() => {
                        Load.Dismiss();
                        // The Intent is built before the question. Each button adds ShowPit to it
                        // before starting it.
                        var Activity = new Intent(this, typeof(ChiudiRitiro));
                        Activity.PutExtra("IdRitiro", IdRitiro);
                        // The chosen date is passed in round-trip "O" format so ChiudiRitiro can
                        // parse it back exactly.
                        Activity.PutExtra("DataChiusa", DataStato.ToString("O"));
                        // The question uses the item_dialog layout, with a text, an info icon and
                        // Yes and No buttons.
                        Dialog dialog = new Dialog(this);
                        dialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
                        // The dialog cannot be cancelled, so the user must answer Yes or No. Each
                        // answer sets ShowPit and opens the closing screen.
                        dialog.SetCancelable(false);
                        dialog.SetContentView(Resource.Layout.item_dialog);
                        TextView ItemText = (TextView)dialog.FindViewById(Resource.Id.ItemDialogText);
                        ItemText.Text = this.GetString(Resource.String.WantClsResPaper);
                        TextViewCompat.SetTextAppearance(ItemText, Android.Resource.Style.TextAppearanceDeviceDefaultSmall);
                        ItemText.Gravity = GravityFlags.Center;
                        ItemText.SetTextColor(new Android.Graphics.Color(0, 0, 0));
                        MaterialButton BtnYes = (MaterialButton)dialog.FindViewById(Resource.Id.BtnYes);
                        BtnYes.Text = this.GetString(Resource.String.YesAdd);
                        MaterialButton BtnNo = (MaterialButton)dialog.FindViewById(Resource.Id.BtnNo);
                        BtnNo.Text = "No";
                        var d = dialog.FindViewById<ImageView>(Resource.Id.ItemDialogInfoImage);
                        d.SetImageResource(Resource.Drawable.popInfo);
                        BtnYes.Click += delegate {
                            Activity.PutExtra("ShowPit", true);
                            dialog.Dismiss();
                            // This screen is not finished here, so it stays under ChiudiRitiro in
                            // the back stack.
                            this.StartActivity(Activity);
                        };
                        BtnNo.Click += delegate {
                            Activity.PutExtra("ShowPit", false);
                            dialog.Dismiss();
                            this.StartActivity(Activity);
                        };
                        // A transparent window background removes the dialog's default window
                        // background behind item_dialog.
                        dialog.Window.SetBackgroundDrawable(new Android.Graphics.Drawables.ColorDrawable(Android.Graphics.Color.Transparent));
                        dialog.Show();
                    });
                }
                else
                {
                    RunOnUiThread(() => {
                        Load.Dismiss();
                        Global.PopDialog(this, ErrMsg, true);
                    });
                }
            })).Start();
        }

        void OpenCerDialog(object sender, EventArgs e)
        {
            // The ids are copied in display order into an int[], because an Intent extra needs an
            // array, not a List.
            int[] PosArray = new int[PosCER.Count];
            int i = 0;
            foreach (var c in PosCER)
            {
                PosArray[i] = c;
                i++;
            }

            // CerFragView gets the request id and the ids in display order. It is started without
            // a request code, so no result comes back here.
            var Intent = new Intent(this, typeof(CerFragView));
            Intent.PutExtra("IdRitiro", IdRitiro);
            Intent.PutExtra("PosList", PosArray);
            StartActivity(Intent);
        }

        /// <summary>
        /// Keeps CERCol in step with the waste code checkboxes, and updates the delete button and
        /// the select-all box.
        /// </summary>
        void CERSelection(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (CERCol == null) CERCol = new List<int>();
            CheckBox b = (CheckBox)sender;
            // The tag set in OnCreate is the numeric IdCer, so it converts straight to int.
            int CerId = Convert.ToInt32(b.Tag);
            // CheckedChange fires only when the state really changes, so each id is added once and
            // removed once.
            if (e.IsChecked)
                CERCol.Add(CerId);
            else
                CERCol.Remove(CerId);
            // For example, with 4 waste codes, ticking the fourth makes the count 4 and ticks
            // AllCER. Unticking one leaves 3 and unticks AllCER.
            if (CERCol.Count > 0)
            {
                CERCestino.Visibility = ViewStates.Visible;
                // AllCER follows the individual boxes. Setting Checked from code does not raise
                // its Click, so this does not call SelectAllCER again.
                if (CERCol.Count == Col_CerCheck.Count)
                    AllCER.Checked = true;
                else
                    AllCER.Checked = false;
            }
            else
            {
                CERCestino.Visibility = ViewStates.Gone;
                AllCER.Checked = false;
            }
        }

        bool QtaCERChanged(string value, string tag)
        {
            // The tag is "1111" followed by the waste code id, set when the quantity editor is
            // built. Remove(0, 4) drops that four-character prefix, so the tag "1111235" gives
            // IdCer 235. If the prefix length changes in OnCreate, this offset must change with
            // it.
            int IdCer = Convert.ToInt32(tag.Remove(0, 4));
            string ErrMsg = "";
            Dialog Load = Global.Loading(this, GetString(Resource.String.Loading));
            Load.Show();
            bool IsConn = Global.IsConn();
            if (IsConn)
            {
                // The quantity is sent exactly as typed. The service and LocalQuery.SetQtaCER
                // receive the same string.
                if (Global.GlobalService.SetQtaCER(Settings.Database, Settings.Username, Settings.Password, IdRitiro.ToString(), IdCer.ToString(), value, ref ErrMsg))
                {
                    var res = LocalQuery.SetQtaCER(IdRitiro, IdCer, value);
                    if (!res)
                    {
                        Load.Dismiss();
                        Global.PopDialog(this, "Error SetQtaCER", true);
                        return false;
                    }
                }
                else
                {
                    Load.Dismiss();
                    Global.PopDialog(this, "Error ServiceSetQtaCER - " + ErrMsg, true);
                    return false;
                }
            }
            else
            {
                Load.Dismiss();
                Global.PopDialog(this, GetString(Resource.String.NoConn), false);
                return false;
            }
            Load.Dismiss();
            return true;
        }

        /// <summary>
        /// Shows or hides every waste code description at once. The flag F_VisCER decides which.
        /// </summary>
        void ExpandAllCER(object sender, EventArgs e)
        {
            ImageButton b = (ImageButton)sender;
            if (Col_CerDesc.Count > 0)
            {
                foreach (var c in Col_CerDesc)
                {
                    // The ids come from GenerateViewId in OnCreate, so FindViewById returns the
                    // matching description line.
                    TextView txt = FindViewById<TextView>(c);
                    if (!F_VisCER)
                    {
                        txt.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        txt.Visibility = ViewStates.Gone;
                    }
                }
                // The flag flips after the loop, so every description follows the same state. The
                // button icon shows minus while they are expanded.
                F_VisCER = !F_VisCER;
                if (F_VisCER)
                {
                    b.SetImageResource(Resource.Drawable.minus);
                }
                else
                {
                    b.SetImageResource(Resource.Drawable.plus);
                }
            }
        }

        void DelCER(object sender, EventArgs e)
        {
            // Deletion needs at least one ticked waste code. Otherwise an "Empty collection"
            // notice is shown.
            if (CERCol != null && CERCol.Count > 0)
            {
                Dialog Load = Global.Loading(this, GetString(Resource.String.Loading));
                Load.Show();
                new Thread(new ThreadStart(() =>
                {
                    var IsConn = Global.IsConn();
                    RunOnUiThread(() =>
                    {
                        if (IsConn)
                        {
                            string ErrMsg = "";
                            // The service deletes first. The local rows are removed only if it
                            // succeeds, and the screen then restarts to rebuild the rows.
                            if (Global.GlobalService.DeleteRitiroCER(Settings.Database, Settings.Username, Settings.Password, IdRitiro.ToString(), CERCol.ToArray(), ref ErrMsg))
                            {
                                // LocalQuery.DeleteCER gets the same CERCol list of IdCer values
                                // that was sent to the service.
                                if (LocalQuery.DeleteCER(CERCol, IdRitiro))
                                {
                                    Load.Dismiss();
                                    StartActivity(Intent);
                                    Finish();
                                    OverridePendingTransition(Android.Resource.Animation.FadeIn, Android.Resource.Animation.FadeOut);
                                }
                                else
                                {
                                    Global.PopDialog(this, "Error in DeleteCER", true);
                                }
                            }
                            else
                            {
                                Load.Dismiss();
                                Global.PopDialog(this, "Error in ServiceDeleteRitiroCer - " + ErrMsg, false);
                            }
                        }
                        else
                        {
                            Load.Dismiss();
                            Global.PopDialog(this, GetString(Resource.String.NoConn), false);
                        }
                    });
                })).Start();
            }
            else
                Global.PopDialog(this, "Empty collection", true);
        }

        /// <summary>
        /// Opens ArchivList to pick several waste codes at once. OnActivityResult receives the
        /// IdCer, Codice and Descrizione arrays.
        /// </summary>
        void SelectCERFromList()
        {
            var Activity = new Intent(this, typeof(ArchivList));
            // Type 8 opens the list in multiple mode to pick waste codes. The same 8 is the
            // request code handled in OnActivityResult.
            Activity.PutExtra("Type", (int)Global.Archive.RIF_CERWListaPres);
            Activity.PutExtra("IdRitiro", IdRitiro);
            Activity.PutExtra("Multiple", true);
            StartActivityForResult(Activity, (int)Global.Archive.RIF_CERWListaPres);
            // The list slides up while this screen leaves to the left.
            OverridePendingTransition(Resource.Animation.list_slide_in_up, Resource.Animation.default_close_to_left);
        }

        /// <summary>
        /// Sets every waste code box to the state of the select-all box. Each real change runs
        /// CERSelection, which updates CERCol and the delete button.
        /// </summary>
        void SelectAllCER(object sender, EventArgs e)
        {
            CheckBox c = (CheckBox)sender;
            if (c.Checked)
            {
                // Setting each box raises CheckedChange only when its state really changes.
                // CERSelection therefore never adds the same id twice.
                foreach (var value in Col_CerCheck)
                {
                    CheckBox b = FindViewById<CheckBox>(value);
                    b.Checked = true;
                }
            }
            else
            {
                foreach (var value in Col_CerCheck)
                {
                    CheckBox b = FindViewById<CheckBox>(value);
                    b.Checked = false;
                }
            }
        }

        /// <summary>
        /// Keeps CONTCol in step with the container checkboxes, and updates the container delete
        /// button and select-all box.
        /// </summary>
        void CONTSelection(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (CONTCol == null) CONTCol = new List<int>();
            CheckBox b = (CheckBox)sender;
            // The tag is the container Id set in OnCreate.
            int ContId = Convert.ToInt32(b.Tag);
            if (e.IsChecked)
                CONTCol.Add(ContId);
            else
                CONTCol.Remove(ContId);
            // For example, with 2 containers, ticking both ticks AllCONT. Unticking one shows the
            // delete button still but unticks AllCONT.
            if (CONTCol.Count > 0)
            {
                CONTCestino.Visibility = ViewStates.Visible;
                // The select-all box is ticked only when every container box is ticked.
                if (CONTCol.Count == Col_CONTCheck.Count)
                    AllCONT.Checked = true;
                else
                    AllCONT.Checked = false;
            }
            else
            {
                CONTCestino.Visibility = ViewStates.Gone;
                AllCONT.Checked = false;
            }
        }

        /// <summary>
        /// Shows or hides every container description at once, then flips F_VisCONT and swaps the
        /// icon.
        /// </summary>
        void ExpandAllCONT(object sender, EventArgs e)
        {
            ImageButton b = (ImageButton)sender;
            if (Col_CONTDesc.Count > 0)
            {
                foreach (var c in Col_CONTDesc)
                {
                    TextView txt = FindViewById<TextView>(c);
                    if (!F_VisCONT)
                    {
                        txt.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        txt.Visibility = ViewStates.Gone;
                    }
                }
                F_VisCONT = !F_VisCONT;
                if (F_VisCONT)
                {
                    b.SetImageResource(Resource.Drawable.minus);
                }
                else
                {
                    b.SetImageResource(Resource.Drawable.plus);
                }
            }
        }

        /// <summary>
        /// Deletes the ticked containers when there is at least one. Otherwise it shows the "Empty
        /// collection" notice.
        /// </summary>
        void DelCONT (object sender, EventArgs e)
        {
            if (CONTCol != null && CONTCol.Count > 0)
            {
                Dialog Load = Global.Loading(this, GetString(Resource.String.Loading));
                Load.Show();
                new Thread(new ThreadStart(() =>
                {
                    var IsConn = Global.IsConn();
                    RunOnUiThread(() =>
                    {
                        if (IsConn)
                        {
                            string ErrMsg = "";
                            // Containers are deleted on the service first, then locally, and the
                            // screen restarts on success.
                            if (Global.GlobalService.DeleteRitiroCONT(Settings.Database, Settings.Username, Settings.Password, IdRitiro.ToString(), CONTCol.ToArray(), ref ErrMsg))
                            {
                                // LocalQuery.DeleteCONT gets the same CONTCol ids that the service
                                // deleted.
                                if (LocalQuery.DeleteCONT(CONTCol, IdRitiro))
                                {
                                    Load.Dismiss();
                                    StartActivity(Intent);
                                    Finish();
                                    OverridePendingTransition(Android.Resource.Animation.FadeIn, Android.Resource.Animation.FadeOut);
                                }
                                else
                                {
                                    Global.PopDialog(this, "Error in DeleteCONT", true);
                                }
                            }
                            else
                            {
                                Load.Dismiss();
                                Global.PopDialog(this, "Error in ServiceDeleteRitiroCONT - " + ErrMsg, false);
                            }
                        }
                        else
                        {
                            Load.Dismiss();
                            Global.PopDialog(this, GetString(Resource.String.NoConn), false);
                        }
                    });
                })).Start();
            }
            else
                Global.PopDialog(this, "Empty collection", true);
        }

        /// <summary>
        /// Opens ArchivList to pick several containers. OnActivityResult receives the Id,
        /// Matricola, Codice, Descrizione, Qta and CodUM arrays.
        /// </summary>
        void SelectCONTFromList()
        {
            var Activity = new Intent(this, typeof(ArchivList));
            // Type 9 with request code 9 returns containers, handled by the code 9 branch of
            // OnActivityResult.
            Activity.PutExtra("Type", (int)Global.Archive.RIF_ContenitoriWListaPres);
            Activity.PutExtra("IdRitiro", IdRitiro);
            Activity.PutExtra("Multiple", true);
            StartActivityForResult(Activity, (int)Global.Archive.RIF_ContenitoriWListaPres);
            OverridePendingTransition(Resource.Animation.list_slide_in_up, Resource.Animation.default_close_to_left);
        }

        /// <summary>
        /// Sets every container box to the state of the select-all box. Each real change runs
        /// CONTSelection.
        /// </summary>
        void SelectAllCONT(object sender, EventArgs e)
        {
            CheckBox c = (CheckBox)sender;
            if (c.Checked)
            {
                foreach (var value in Col_CONTCheck)
                {
                    CheckBox b = FindViewById<CheckBox>(value);
                    b.Checked = true;
                }
            }
            else
            {
                foreach (var value in Col_CONTCheck)
                {
                    CheckBox b = FindViewById<CheckBox>(value);
                    b.Checked = false;
                }
            }
        }

        /// <summary>
        /// Loads the present photos (F_Escludi 0) of this request into a new adapter on the gallery
        /// grid. Rows are read on a worker thread, and each thumbnail is added on the UI thread.
        /// </summary>
        public void MakeGallPresenti(DBManager dBManager)
        {
            var DelBtn = (ImageButton)FindViewById(Resource.Id.DelBtnPres);
            var progressAlleg = (ProgressBar)FindViewById(Resource.Id.progressAllegPres);
            var BtnAddAllegati = (ImageButton)FindViewById(Resource.Id.BtnAddAllegatiPres);
            bool vis = false;
            // The add button stays hidden while thumbnails load. vis records whether it was
            // visible before, so it comes back only in that case. On closed requests it was gone
            // and stays gone.
            if (BtnAddAllegati.Visibility == ViewStates.Visible)
            {
                vis = true;
                BtnAddAllegati.Visibility = ViewStates.Gone;
            }
            var gridview = (GridView)FindViewById(Resource.Id.GallPresnti);
            new Thread(new ThreadStart(delegate
            {
                // The adapter stores this same list object and fills it through AddImage. The list
                // is only reached through the adapter, which is created on the UI thread.
                List<Tuple<ImageView, string>> thumbs = new List<Tuple<ImageView, string>>();
                // The adapter is created in a posted UI action. Posts from this thread run in
                // order, so the adapter exists before any later image action calls AddImage.
                RunOnUiThread(() => {
                    galRitiriAdapter_Pres = new GalRitirAdapter_pres(this, ref thumbs, IdRitiro, F_Stato, DelBtn, BtnAddAllegati);
                    gridview.Adapter = galRitiriAdapter_Pres;
                });
                // The connection is opened on the worker thread and closed after every row has
                // been read and posted.
                dBManager.OpenConnection();
                using (var d = LocalQuery.GetPITT_Ritiri(IdRitiro, (int)PitAss.PIT_PRES, dBManager))
                {
                    foreach (DataRow row in d.Tables[0].Rows)
                    {
                        try
                        {
                            // Each photo is stored as Base64 text in FileBinary. A row that fails
                            // to decode shows its error and the loop goes on with the next row.
                            byte[] Arr = Base64.Decode(row["FileBinary"].ToString(), Base64Flags.Default);
                            string name = Convert.ToString(row["NomeFile"]);
                            RunOnUiThread(() => {
                                var imageView = new ImageView(this);
                                // Glide decodes the bytes into the new ImageView using the shared
                                // options, so the thumbnail is at most 170 by 170.
                                Glide.With(this).AsBitmap().Load(Arr).Apply(myOptions).Into(new BumpTech.GlideLib.Requests.Target.BitmapImageViewTarget(imageView));
                                galRitiriAdapter_Pres.AddImage(new Tuple<ImageView, string>(imageView, name));
                                galRitiriAdapter_Pres.NotifyDataSetChanged();
                                // The progress bar is swapped for the grid on the first image that
                                // arrives, not after all have loaded.
                                if (progressAlleg.Visibility == ViewStates.Visible)
                                {
                                    progressAlleg.Visibility = ViewStates.Gone;
                                    gridview.Visibility = ViewStates.Visible;
                                }
                                // The add button comes back only if it was visible when loading
                                // began.
                                if (vis && BtnAddAllegati.Visibility == ViewStates.Gone)
                                    BtnAddAllegati.Visibility = ViewStates.Visible;
                            });
                        }
                        catch (Exception e)
                        {
                            // A failing row shows its message on the UI thread, and the loop
                            // continues with the next row.
                            RunOnUiThread(() => {
                                Global.PopDialog(this, e.Message, true);
                            });
                        }
                    }
                    // This runs after the loop as well, so with zero photos the progress bar is
                    // still hidden and the empty grid shown.
                    RunOnUiThread(() => {
                        if (progressAlleg.Visibility == ViewStates.Visible)
                        {
                            progressAlleg.Visibility = ViewStates.Gone;
                            gridview.Visibility = ViewStates.Visible;
                        }
                        if (vis && BtnAddAllegati.Visibility == ViewStates.Gone)
                            BtnAddAllegati.Visibility = ViewStates.Visible;
                    });
                }
                // The connection closes after the final UI post, even though some posted image
                // actions may still be waiting to run.
                dBManager.CloseConnection();
            })).Start();
        }
        /// <summary>
        /// A selected photo is marked by its background colour and its file name is kept in
        /// imgSel_Pres. The delete and add buttons swap depending on whether anything is selected.
        /// </summary>
        static void whenSelected_Pres(int IdStorico, Tuple<ImageView, string> img, Context context, ImageButton DelButton, ImageButton AddAlleg)
        {
            if (((ChangeRitiro)context).imgSel_Pres.Contains(img.Item2))
            {
                img.Item1.SetBackgroundColor(Color.Transparent);
                ((ChangeRitiro)context).imgSel_Pres.Remove(img.Item2);
            }
            else
            {
                // A tint marks a selected thumbnail, and a transparent background clears it.
                img.Item1.SetBackgroundColor(Color.Rgb(127, 174, 185));
                ((ChangeRitiro)context).imgSel_Pres.Add(img.Item2);
            }
            // With anything selected, delete replaces add. With nothing selected, add comes back.
            if (((ChangeRitiro)context).imgSel_Pres.Count > 0)
            {
                DelButton.Visibility = ViewStates.Visible;
                AddAlleg.Visibility = ViewStates.Gone;
            }
            else
            {
                DelButton.Visibility = ViewStates.Gone;
                AddAlleg.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Loads the absent photos (F_Escludi 1) into a new adapter, in the same way as
        /// MakeGallPresenti.
        /// </summary>
        public void MakeGallAssenti(DBManager dBManager)
        {
            var DelBtn = (ImageButton)FindViewById(Resource.Id.DelBtnAss);
            var progressAlleg = (ProgressBar)FindViewById(Resource.Id.progressAllegAss);
            var BtnAddAllegati = (ImageButton)FindViewById(Resource.Id.BtnAddAllegatiAss);
            bool vis = false;
            // vis has the same role as in MakeGallPresenti: restore the add button only if it was
            // visible before loading began.
            if (BtnAddAllegati.Visibility == ViewStates.Visible)
            {
                vis = true;
                BtnAddAllegati.Visibility = ViewStates.Gone;
            }
            var gridview = (GridView)FindViewById(Resource.Id.GallAssenti);
            new Thread(new ThreadStart(delegate
            {
                // The list handed to the adapter, which fills it through AddImage.
                List<Tuple<ImageView, string>> thumbs = new List<Tuple<ImageView, string>>();
                RunOnUiThread(() => {
                    galRitiriAdapter_Ass = new GalRitirAdapter_ass(this, ref thumbs, IdRitiro, F_Stato, DelBtn, BtnAddAllegati);
                    gridview.Adapter = galRitiriAdapter_Ass;
                });
                // The connection stays open while the rows are read and is closed after the final
                // post.
                dBManager.OpenConnection();
                using (var d = LocalQuery.GetPITT_Ritiri(IdRitiro, (int)PitAss.PIT_ASS, dBManager))
                {
                    foreach (DataRow row in d.Tables[0].Rows)
                    {
                        try
                        {
                            // Photos are stored as Base64 text, as in the present gallery. A bad
                            // row shows an error and the loop moves on.
                            byte[] Arr = Base64.Decode(row["FileBinary"].ToString(), Base64Flags.Default);
                            string name = Convert.ToString(row["NomeFile"]);
                            RunOnUiThread(() => {
                                var imageView = new ImageView(this);
                                Glide.With(this).AsBitmap().Load(Arr).Apply(myOptions).Into(new BumpTech.GlideLib.Requests.Target.BitmapImageViewTarget(imageView));
                                galRitiriAdapter_Ass.AddImage(new Tuple<ImageView, string>(imageView, name));
                                galRitiriAdapter_Ass.NotifyDataSetChanged();
                                if (progressAlleg.Visibility == ViewStates.Visible)
                                {
                                    progressAlleg.Visibility = ViewStates.Gone;
                                    gridview.Visibility = ViewStates.Visible;
                                }
                                if (vis && BtnAddAllegati.Visibility == ViewStates.Gone)
                                    BtnAddAllegati.Visibility = ViewStates.Visible;
                            });
                        }
                        catch (Exception e)
                        {
                            RunOnUiThread(() => {
                                Global.PopDialog(this, e.Message, true);
                            });
                        }
                    }
                    // This also runs when there are no rows, so the progress bar never stays on an
                    // empty absent-photo gallery.
                    RunOnUiThread(() => {
                        if (progressAlleg.Visibility == ViewStates.Visible)
                        {
                            progressAlleg.Visibility = ViewStates.Gone;
                            gridview.Visibility = ViewStates.Visible;
                        }
                        if (vis && BtnAddAllegati.Visibility == ViewStates.Gone)
                            BtnAddAllegati.Visibility = ViewStates.Visible;
                    });
                }
                dBManager.CloseConnection();
            })).Start();
        }
        /// <summary>
        /// This is the same toggle as for present photos, but it works on the imgSel_Ass list.
        /// </summary>
        static void whenSelected_Ass(int IdStorico, Tuple<ImageView, string> img, Context context, ImageButton DelButton, ImageButton AddAlleg)
        {
            // Same toggle as whenSelected_Pres, on imgSel_Ass.
            if (((ChangeRitiro)context).imgSel_Ass.Contains(img.Item2))
            {
                img.Item1.SetBackgroundColor(Color.Transparent);
                ((ChangeRitiro)context).imgSel_Ass.Remove(img.Item2);
            }
            else
            {
                img.Item1.SetBackgroundColor(Color.Rgb(127, 174, 185));
                ((ChangeRitiro)context).imgSel_Ass.Add(img.Item2);
            }
            if (((ChangeRitiro)context).imgSel_Ass.Count > 0)
            {
                DelButton.Visibility = ViewStates.Visible;
                AddAlleg.Visibility = ViewStates.Gone;
            }
            else
            {
                DelButton.Visibility = ViewStates.Gone;
                AddAlleg.Visibility = ViewStates.Visible;
            }
        }
            
        /// <summary>
        /// Grid adapter for present photos (F_Escludi 0). The ImageViews are created once and
        /// returned as they are, so convertView is never used.
        /// </summary>
        class GalRitirAdapter_pres : BaseAdapter
        {
            /// <summary>
            /// imgs is the same list the loader created. AddImage appends to it, so Count grows as
            /// thumbnails arrive.
            /// </summary>
            List<Tuple<ImageView, string>> imgs;
            readonly Context context;
            readonly int IdRitiro;
            /// <summary>
            /// control becomes true after the first GetView call for position 0.
            /// </summary>
            bool control;
            /// <summary>
            /// State captured when the gallery is built. It decides whether long press, and
            /// therefore selection, is wired.
            /// </summary>
            Global.StatoRitiro F_stato;
            ImageButton DelButton;
            ImageButton AddAlleg;
            /// <summary>
            /// The constructor also gives the activity a new empty imgSel_Pres, so every rebuild
            /// starts with no selection.
            /// </summary>
            public GalRitirAdapter_pres(Context context, ref List<Tuple<ImageView, string>> thumbs, int IdRitiro, Global.StatoRitiro F_stato, ImageButton DelButton, ImageButton AddAlleg)
            {
                this.context = context;
                this.imgs = thumbs;
                this.IdRitiro = IdRitiro;
                this.F_stato = F_stato;
                this.DelButton = DelButton;
                ((ChangeRitiro)context).imgSel_Pres = new List<string>();
                this.AddAlleg = AddAlleg;
            }
            public override int Count => imgs.Count;

            public void AddImage(Tuple<ImageView, string> imageView)
            {
                imgs.Add(imageView);
            }

            /// <summary>
            /// GetView reads imgs directly, so GetItem and GetItemId return fixed values.
            /// </summary>
            public override Java.Lang.Object GetItem(int position)
            {
                return null;
            }
            public override long GetItemId(int position)
            {
                return 0;
            }
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                // 170 matches the Glide override, so each cell is the same size as its bitmap.
                imgs[position].Item1.LayoutParameters = new LinearLayout.LayoutParams(170, 170);
                // GetView for position 0 can run several times while the grid measures itself.
                // After the first pass, the control flag skips wiring position 0 again. The
                // HasOnClickListeners check keeps any item from gaining a second Click or
                // LongClick handler when its view is rebuilt.
                if (position != 0 || !control)
                {

                    if (!imgs[position].Item1.HasOnClickListeners)
                    {
                        // The handler captures position. A tap reads imgs[position] when it
                        // happens.
                        imgs[position].Item1.Click += (object sender, EventArgs e) =>
                        {
                            // While any photo is selected, a tap toggles selection instead of
                            // opening the viewer. This keeps multi-select going after the first
                            // long press.
                            if (((ChangeRitiro)context).imgSel_Pres.Count > 0)
                                whenSelected_Pres(IdRitiro, imgs[position], context, DelButton, AddAlleg);
                            else
                            {
                                // The viewer gets the tapped position. This screen finishes before
                                // the viewer starts, and the viewer's back key starts a new
                                // ChangeRitiro.
                                var Activity = new Intent(context, typeof(SliderRitiroGalleryFragment));
                                Activity.PutExtra("IdRitiro", IdRitiro);
                                Activity.PutExtra("Type", (int)PitAss.PIT_PRES);
                                Activity.PutExtra("Position", position);
                                ((Activity)context).Finish();
                                context.StartActivity(Activity);
                            }
                        };
                        // Long press starts selection only while the request is not closed, so
                        // closed requests cannot enter delete mode.
                        if (F_stato < Global.StatoRitiro.Chiuso)
                        {
                            imgs[position].Item1.LongClick += (object sender, View.LongClickEventArgs e) =>
                            {
                                whenSelected_Pres(IdRitiro, imgs[position], context, DelButton, AddAlleg);
                            };
                        }
                    }
                }
                // This is set after position 0 has been wired, so later layout passes for position
                // 0 skip the block above.
                if (position == 0)
                    control = true;
                // The same ImageView is returned for a position every time, and each view stays
                // tied to its position.
                return imgs[position].Item1;
            }
        }

        /// <summary>
        /// Grid adapter for absent photos (F_Escludi 1). It behaves the same as the present-photo
        /// adapter.
        /// </summary>
        class GalRitirAdapter_ass : BaseAdapter
        {
            /// <summary>
            /// Same fields as the present-photo adapter, used for the absent set.
            /// </summary>
            List<Tuple<ImageView, string>> imgs;
            readonly Context context;
            readonly int IdRitiro;
            bool control;
            Global.StatoRitiro F_stato;
            ImageButton DelButton;
            ImageButton AddAlleg;
            /// <summary>
            /// The constructor gives the activity a new empty imgSel_Ass.
            /// </summary>
            public GalRitirAdapter_ass(Context context, ref List<Tuple<ImageView, string>> thumbs, int IdRitiro, Global.StatoRitiro F_stato, ImageButton DelButton, ImageButton AddAlleg)
            {
                this.context = context;
                this.imgs = thumbs;
                this.IdRitiro = IdRitiro;
                this.F_stato = F_stato;
                this.DelButton = DelButton;
                ((ChangeRitiro)context).imgSel_Ass = new List<string>();
                this.AddAlleg = AddAlleg;
            }
            public override int Count => imgs.Count;

            public void AddImage(Tuple<ImageView, string> imageView)
            {
                imgs.Add(imageView);
            }

            public override Java.Lang.Object GetItem(int position)
            {
                return null;
            }
            public override long GetItemId(int position)
            {
                return 0;
            }
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                imgs[position].Item1.LayoutParameters = new LinearLayout.LayoutParams(170, 170);
                // This follows the same rule as the present-photo adapter: wire position 0 only
                // once, and attach handlers only to views that have none yet.
                if (position != 0 || !control)
                {

                    if (!imgs[position].Item1.HasOnClickListeners)
                    {
                        // A tap toggles selection while any absent photo is selected. Otherwise it
                        // opens the viewer.
                        imgs[position].Item1.Click += (object sender, EventArgs e) =>
                        {
                            if (((ChangeRitiro)context).imgSel_Ass.Count > 0)
                                whenSelected_Ass(IdRitiro, imgs[position], context, DelButton, AddAlleg);
                            else
                            {
                                // The viewer opens on the absent set at the tapped position, and
                                // this screen finishes first.
                                var Activity = new Intent(context, typeof(SliderRitiroGalleryFragment));
                                Activity.PutExtra("IdRitiro", IdRitiro);
                                Activity.PutExtra("Type", (int)PitAss.PIT_ASS);
                                Activity.PutExtra("Position", position);
                                ((Activity)context).Finish();
                                context.StartActivity(Activity);
                            }
                        };
                        if (F_stato < Global.StatoRitiro.Chiuso)
                        {
                            imgs[position].Item1.LongClick += (object sender, View.LongClickEventArgs e) =>
                            {
                                whenSelected_Ass(IdRitiro, imgs[position], context, DelButton, AddAlleg);
                            };
                        }
                    }
                }
                if (position == 0)
                    control = true;
                return imgs[position].Item1;
            }
        }

        /// <summary>
        /// The viewer is a separate activity nested in this class, with its own Activity attribute.
        /// The gallery adapters start it, and its back key starts ChangeRitiro again.
        /// </summary>
        [Activity(Label = "MIGApp", Icon = "@drawable/Icon", Theme = "@style/MIGTheme.NoBar", ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation)]
        public class SliderRitiroGalleryFragment : FragmentActivity
        {
            /// <summary>
            /// mPager pages full-size photos. mPageAdapter is a LavorSlideAdapter fed one Base64
            /// string and one file name per page.
            /// </summary>
            private ViewPager2 mPager;
            private LavorSlideAdapter mPageAdapter;
            /// <summary>
            /// Request id and photo set (0 present, 1 absent) taken from the extras.
            /// </summary>
            int IdRitiro, Type;
            protected override void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.swipe_layout);
                // Missing extras default to 0, and Type 0 is the present set.
                IdRitiro = Intent.GetIntExtra("IdRitiro", 0);
                Type = Intent.GetIntExtra("Type", 0);
                var Pos = Intent.GetIntExtra("Position", 0);
                var progressFragAlleg = (ProgressBar)FindViewById(Resource.Id.progressFragAlleg);

                mPager = (ViewPager2)FindViewById(Resource.Id.vwpSlide);
                // Two pages on each side stay created, so short swipes do not reload the decoded
                // images.
                mPager.OffscreenPageLimit = 2;
                // The query runs on a worker thread with its own DBManager.
                new Thread(new ThreadStart(() =>
                {
                    DBManager dBManager = new DBManager();
                    dBManager.AutoInit();
                    dBManager.OpenConnection();
                    var d = LocalQuery.GetPITT_Ritiri(IdRitiro, Type, dBManager);
                    // The connection closes once the DataSet is filled. The rows are read from it
                    // afterwards.
                    dBManager.CloseConnection();
                    
                    var ImageList = new List<Tuple<string, string>>();
                    // Pages are added one by one on the UI thread. The pager jumps to the tapped
                    // position once that page has been added.
                    mPageAdapter = new LavorSlideAdapter(SupportFragmentManager, Lifecycle, ImageList);

                    RunOnUiThread(() => {
                        mPager.Adapter = mPageAdapter;
                    });
                    // i counts the pages added. It changes only inside UI actions, which run in
                    // order, so during the action for the row at index Pos it equals Pos.
                    var i = 0;
                    foreach (DataRow row in d.Tables[0].Rows)
                    {
                        RunOnUiThread(() => {
                            mPageAdapter.AddImage(new Tuple<string, string>(row["FileBinary"].ToString(), Convert.ToString(row["NomeFile"])));
                            mPageAdapter.NotifyDataSetChanged();
                            // For example, tapping the third thumbnail passes Pos 2, and the pager
                            // jumps to it without animation once the third page is added.
                            if (i == Pos)
                                mPager.SetCurrentItem(Pos, false);
                            if (progressFragAlleg.Visibility == ViewStates.Visible)
                                progressFragAlleg.Visibility = ViewStates.Gone;
                            i++;
                        });
                    }
                })).Start();
            }

            public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
            {
                if (keyCode == Keycode.Back)
                {
                    // A new ChangeRitiro is started because the calling screen finished itself
                    // before opening this viewer.
                    var Activity = new Intent(this, typeof(ChangeRitiro));
                    Activity.PutExtra("IdRitiro", IdRitiro);
                    Finish();
                    StartActivity(Activity);
                    // After starting the new screen, Back returns false, and base.OnKeyDown is
                    // skipped.
                    return false;
                }
                return base.OnKeyDown(keyCode, e);
            }
        }

        /// <summary>
        /// Takes a photo with the Xamarin.Essentials MediaPicker and uploads it on a worker thread.
        /// F_Escludi is 0 or 1, as passed from the menus.
        /// </summary>
        async void AddPittogrammiPhoto(int F_Escludi)
        {
            try
            {
                // Devices without a camera stop here, before any dialog or thread starts.
                if (!MediaPicker.IsCaptureSupported)
                {
                    Global.PopDialog(this, "No camera available", true);
                    return;
                }

                // A null result ends the method with no dialog and no thread.
                FileResult photo = await MediaPicker.CapturePhotoAsync();
                if (photo != null)
                {
                    Dialog Load = Global.Loading(this, GetString(Resource.String.Loading));
                    Load.Show();
                    new Thread(new ThreadStart(delegate
                    {
                        var IsConn = Global.IsConn();
                        if (IsConn)
                        {
                            // Once online, the loading text changes to the sending message.
                            RunOnUiThread(() => {
                                ((TextView)Load.FindViewById(Resource.Id.loadingtxt)).Text = GetString(Resource.String.IT_SendPhoto);
                            });
                            try
                            {
                                // A copy is saved to the device media with a random GUID name
                                // before the upload, so the photo is kept on the device as well.
                                Global.SaveFileResultToMedia(this, photo, Guid.NewGuid().ToString() + ".jpg");
                                var stream = new System.IO.MemoryStream();
                                // Blocking on .Result is done inside this worker thread, not on
                                // the UI thread.
                                photo.OpenReadAsync().Result.CopyTo(stream);
                                var array = stream.ToArray();
                                // SaveSendPittogramma runs on this worker thread and posts its own
                                // UI work, including the new thumbnail.
                                SaveSendPittogramma(F_Escludi, array);
                                RunOnUiThread(() => {
                                    Load.Dismiss();
                                });
                            } catch (Exception e) {
                                RunOnUiThread(() => {
                                    Load.Dismiss();
                                    Global.PopDialog(this, e.Message, true);
                                });
                            }
                        }
                        else
                        {
                            RunOnUiThread(() => {
                                Load.Dismiss();
                                Global.PopDialog(this, GetString(Resource.String.NoConn), false);
                            });
                        }
                    })).Start();
                }
            }
            catch (Exception e)
            {
                // Errors raised before the worker thread starts, such as from CapturePhotoAsync,
                // are shown here.
                Global.PopDialog(this, e.Message, true);
            }
        }

        /// <summary>
        /// Opens a chooser for gallery images. The result returns to OnActivityResult with
        /// F_Escludi as the request code.
        /// </summary>
        void AddPittogrammiGallery(int F_Escludi)
        {
            var Intent = new Intent(Android.Content.Intent.ActionGetContent);
            Intent.SetType("image/*");
            Intent.PutExtra(Intent.ExtraAllowMultiple, true);
            // The F_Escludi extra is also put on both intents, but OnActivityResult reads the flag
            // from requestCode.
            Intent.PutExtra("F_Escludi", F_Escludi);
            var Intent2 = new Intent(Intent.ActionPick, MediaStore.Images.Media.ExternalContentUri);
            Intent2.SetType("image/*");
            Intent2.PutExtra(Intent.ExtraAllowMultiple, true);
            Intent2.PutExtra("F_Escludi", F_Escludi);
            // The chooser offers ACTION_GET_CONTENT and also adds ACTION_PICK on MediaStore images
            // as an extra option. Both allow multiple selection.
            var chooserIntent = Intent.CreateChooser(Intent, "Select photo");
            var intentArray = new Intent[] { Intent2 };
            chooserIntent.PutExtra(Intent.ExtraInitialIntents, intentArray);
            // The request code is F_Escludi, 0 or 1. OnActivityResult passes requestCode straight
            // to SaveSendPittogramma, so these two codes must not be used for anything else.
            StartActivityForResult(chooserIntent, F_Escludi);
        }

        /// <summary>
        /// Uploads one JPEG byte array, stores it locally and appends its thumbnail to the matching
        /// gallery. It is called from worker threads and posts all UI work.
        /// </summary>
        void SaveSendPittogramma(int F_Escludi, byte[] array)
        {
            string ErrMsg = "";
            string Data = (Global.DateTimeToSql(DateTime.Now)).Replace(" ", "");
            // The name joins a fixed prefix, the flag, a random number from 0 to 999 and the date
            // and time with spaces removed. For example: "Image_0_523_<date><time>.jpg". Two
            // uploads in the same second can get the same name, which the local insert reports as
            // a constraint violation.
            string name = "Image_" + F_Escludi.ToString() + "_" + Convert.ToString(new Random().Next(1000)) + "_" + Data + ".jpg";
            // The service receives the photo first. The local row and the thumbnail are added only
            // after it succeeds.
            if (Global.GlobalService.AddPittogramma(Settings.Database, Settings.Username, Settings.Password, IdRitiro.ToString(), F_Escludi, array, name, ref ErrMsg))
            {
                // A separate DBManager is opened just for this insert and closed right after it.
                DBManager d = new DBManager();
                d.AutoInit();
                d.OpenConnection();
                var res = LocalQuery.AddPittogramma(IdRitiro, F_Escludi, array, name, d);
                d.CloseConnection();
                // res.Item1 tells whether the insert succeeded, and res.Item2 holds its error
                // text.
                if (res.Item1)
                {
                    RunOnUiThread(() => {
                        var imageView = new ImageView(this);
                        Glide.With(this).AsBitmap().Load(array).Apply(myOptions).Into(new BumpTech.GlideLib.Requests.Target.BitmapImageViewTarget(imageView));
                        // A new thumbnail is appended to the open adapter, so the photo shows
                        // without rebuilding the whole gallery.
                        if(F_Escludi == (int)PitAss.PIT_PRES)
                        {
                            galRitiriAdapter_Pres.AddImage(new Tuple<ImageView, string>(imageView, name));
                            galRitiriAdapter_Pres.NotifyDataSetChanged();
                        }
                        else
                        {
                            galRitiriAdapter_Ass.AddImage(new Tuple<ImageView, string>(imageView, name));
                            galRitiriAdapter_Ass.NotifyDataSetChanged();
                        }
                    });
                }
                else
                {
                    // The local store reports a duplicate with a message containing "constraint
                    // violation". That case shows an "already attached" notice instead of a
                    // generic error.
                    if (res.Item2.Contains("constraint violation"))
                    {
                        RunOnUiThread(() => {
                            Global.PopDialog(this, GetString(Resource.String.AlreadyAlleg), false);
                        });
                        return;
                    }
                    else
                    {
                        RunOnUiThread(() => {
                            Global.PopDialog(this, "Error AddAllegato", true);
                        });
                        return;
                    }
                }
            }
            else
            {
                RunOnUiThread(() => {
                    Global.PopDialog(this, "Error - " + ErrMsg, true);
                });
            }
        }

        /// <summary>
        /// Handles every result started from this screen. The photo, supplier, waste code and
        /// container launches each pass a request code that names their result.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Android.App.Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // A cancelled result or missing data skips everything, including the loading dialog.
            if (data != null && resultCode == Android.App.Result.Ok)
            {
                // "Codice" is read both ways. Supplier pickers (5 to 7) return one string, while
                // the waste code and container pickers (8, 9) return an array.
                var codice = data.GetStringExtra("Codice");
                var codices = data.GetStringArrayExtra("Codice");
                string ErrMsg = "";
                Dialog Load = Global.Loading(this, GetString(Resource.String.Loading));
                Load.Show();
                // All handling runs on a worker thread. UI updates and dialogs are posted back.
                new Thread(new ThreadStart(delegate
                {
                    bool IsConn = Global.IsConn();
                    if (IsConn)
                    {
                        // Codes 0 and 1 are photo picks, and the code is the F_Escludi value
                        // itself. Codes 5 to 7 are supplier fields, 8 is waste codes, and 9 is
                        // containers.
                        if (requestCode == (int)PitAss.PIT_PRES || requestCode == (int)PitAss.PIT_ASS)
                        {
                            RunOnUiThread(() => {
                                Load.FindViewById<TextView>(Resource.Id.loadingtxt).Text = GetString(Resource.String.IT_SendPhoto);
                            });
                            // A single pick arrives in data.Data. A multiple pick arrives in
                            // ClipData, handled below.
                            if (data.Data != null)
                            {
                                try
                                {
                                    byte[] Arr;
                                    // GetBitmap decodes the picked image into a bitmap before it
                                    // is compressed.
                                    using (var bitmap = MediaStore.Images.Media.GetBitmap(ContentResolver, data.Data))
                                    using (var streamBitmap = new System.IO.MemoryStream())
                                    {
                                        // Picked images are re-encoded as JPEG at quality 80
                                        // before upload, whatever format they had.
                                        bitmap.Compress(Bitmap.CompressFormat.Jpeg, 80, streamBitmap);
                                        Arr = streamBitmap.ToArray();
                                    }
                                    // requestCode is 0 or 1 here and is passed as the F_Escludi
                                    // flag.
                                    SaveSendPittogramma(requestCode, Arr);
                                    Arr = null;
                                }
                                catch (Exception e)
                                {
                                    RunOnUiThread(() => {
                                        Global.PopDialog(this, e.Message, true);
                                    });
                                }
                            }
                            else if (data.ClipData != null)
                            {
                                try
                                {
                                    using (ClipData clipData = data.ClipData)
                                    {
                                        // Each clip item is uploaded on its own, so an error on one
                                        // does not undo the earlier uploads.
                                        for (int i = 0; i < clipData.ItemCount; i++)
                                        {
                                            string PathtoUri = Global.GetPathFromUri(this, clipData.GetItemAt(i).Uri);
                                            byte[] Arr;
                                            using (var bitmap = MediaStore.Images.Media.GetBitmap(ContentResolver, clipData.GetItemAt(i).Uri))
                                            using (var streamBitmap = new System.IO.MemoryStream())
                                            {
                                                bitmap.Compress(Bitmap.CompressFormat.Jpeg, 80, streamBitmap);
                                                Arr = streamBitmap.ToArray();
                                            }
                                            SaveSendPittogramma(requestCode, Arr);
                                            Arr = null;
                                        }
                                    }
                                }
                                catch (Exception e)
                                {
                                    RunOnUiThread(() => {
                                        Global.PopDialog(this, e.Message, true);
                                    });
                                }
                            }
                        }
                        else if (requestCode >= (int)Global.Archive.RIF_ForniTrasp && requestCode <= (int)Global.Archive.RIF_ForniDest)
                        {
                            // The code is the field type as well: 5 carrier, 6 broker, 7
                            // destination. It goes to the service and local store as is. These
                            // values must match TxtDetailClick.
                            if (Global.GlobalService.SaveForniRitiro(Settings.Database, Settings.Username, Settings.Password, IdRitiro.ToString(), codice, requestCode, ref ErrMsg))
                            {
                                // Here the service saved the supplier. If the local save fails,
                                // the error text comes from Global.Gdbmgr.
                                if (LocalQuery.SaveForniRitiro(IdRitiro, codice, requestCode))
                                {
                                    // The field updated matches the request code, the same type
                                    // TxtDetailClick sent.
                                    if (requestCode == (int)Global.Archive.RIF_ForniTrasp)
                                    {
                                        RunOnUiThread(() => {
                                            TxtTrasportatore.Text = codice;
                                        });
                                    } else if (requestCode == (int)Global.Archive.RIF_ForniInterm)
                                    {
                                        RunOnUiThread(() => {
                                            TxtIntermediario.Text = codice;
                                        });
                                    }
                                    else if (requestCode == (int)Global.Archive.RIF_ForniDest)
                                    {
                                        RunOnUiThread(() => {
                                            TxtDestinatario.Text = codice;
                                        });
                                    }
                                }
                                else
                                {
                                    RunOnUiThread(() => {
                                        Global.PopDialog(this, Global.Gdbmgr.ErrorMessage, true);
                                    });
                                }
                            }
                        }
                        else if (requestCode == (int)Global.Archive.RIF_CERWListaPres)
                        {
                            // The picker returns IdCer, Codice (read above as codices) and
                            // Descrizione arrays, which go together to LocalQuery.InsertRitiroCER.
                            int[] arr = data.GetIntArrayExtra("IdCer");
                            string[] Description = data.GetStringArrayExtra("Descrizione");
                            // An empty selection is rejected before any service call.
                            if (arr.Length > 0)
                            {
                                // Only the ids go to the service. The local insert also stores
                                // codes and descriptions.
                                if (Global.GlobalService.InsertRitiroCER(Settings.Database, Settings.Username, Settings.Password, IdRitiro.ToString(), arr, ref ErrMsg))
                                {
                                    if (LocalQuery.InsertRitiroCER(IdRitiro, arr.ToList(), codices.ToList(), Description.ToList(), ref ErrMsg))
                                    {
                                        RunOnUiThread(() => {
                                            // The screen restarts with its own Intent, because the
                                            // waste code and container rows are built only once in
                                            // OnCreate.
                                            StartActivity(Intent);
                                            Finish();
                                            OverridePendingTransition(Android.Resource.Animation.FadeIn, Android.Resource.Animation.FadeOut);
                                        });
                                    }
                                    else
                                    {
                                        RunOnUiThread(() => {
                                            Global.PopDialog(this, "Error InsertRitiroCER - " + ErrMsg, true);
                                        });
                                    }
                                }
                                else
                                {
                                    RunOnUiThread(() => {
                                        Global.PopDialog(this, "Error ServiceInsertRitiroCER - " + ErrMsg, true);
                                    });
                                }
                            }
                            else
                            {
                                RunOnUiThread(() => {
                                    Global.PopDialog(this, "Error GetIntExtra", true);
                                });
                            }
                        }
                        else if (requestCode == (int)Global.Archive.RIF_ContenitoriWListaPres)
                        {
                            // The container picker returns parallel extras Id, Matricola,
                            // Descrizione, Qta and CodUM, along with Codice read above.
                            int[] arr = data.GetIntArrayExtra("Id");
                            string[] matricola = data.GetStringArrayExtra("Matricola");
                            string[] Description = data.GetStringArrayExtra("Descrizione");
                            string[] Qta = data.GetStringArrayExtra("Qta");
                            string[] CodUM = data.GetStringArrayExtra("CodUM");
                            if (arr.Length > 0)
                            {
                                // Only the ids go to the service. The local insert gets every
                                // returned array.
                                if (Global.GlobalService.InsertRitiroCONT(Settings.Database, Settings.Username, Settings.Password, IdRitiro.ToString(), arr, ref ErrMsg))
                                {
                                    if (LocalQuery.InsertRitiroCONT(IdRitiro, arr.ToList(), matricola.ToList(), codices.ToList(), Description.ToList(), Qta.ToList(), CodUM.ToList(), ref ErrMsg))
                                    {
                                        RunOnUiThread(() => {
                                            // This restarts the screen so that OnCreate builds the
                                            // new container rows.
                                            StartActivity(Intent);
                                            Finish();
                                            OverridePendingTransition(Android.Resource.Animation.FadeIn, Android.Resource.Animation.FadeOut);
                                        });
                                    }
                                    else
                                    {
                                        RunOnUiThread(() => {
                                            Global.PopDialog(this, "Error InsertRitiroCONT - " + ErrMsg, true);
                                        });
                                    }
                                }
                                else
                                {
                                    RunOnUiThread(() => {
                                        Global.PopDialog(this, "Error ServiceInsertRitiroCONT - " + ErrMsg, true);
                                    });
                                }
                            }
                            else
                            {
                                RunOnUiThread(() => {
                                    Global.PopDialog(this, "Error GetIntExtra", true);
                                });
                            }
                        }
                        // The loading dialog closes here for every request code, after whichever
                        // branch ran.
                        RunOnUiThread(() => {
                            Load.Dismiss();
                        });
                    }
                    else
                    {
                        RunOnUiThread(() => {
                            Load.Dismiss();
                            Global.PopDialog(this, GetString(Resource.String.NoConn), false);
                        });
                    }
                })).Start();
            }
        }

        /// <summary>
        /// Tag scans are ignored on this screen.
        /// </summary>
        public override void TAGScanned(string text)
        {
        }
    }
}
