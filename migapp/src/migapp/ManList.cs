/*
 * Shows the locally stored maintenance jobs (Manutenzione) in a RecyclerView and lets the user
 * narrow them with a text search, a tag scan, a grouping toggle and a slide-up filter panel.
 * OnCreate wires the views and calls the static MakeView, which loads rows on a worker thread,
 * builds ListMans and fills ListMansFiltered by testing each job with IsVisible against the single
 * FiltroPers row. The panel's choices are applied in memory by BtnSearchFilter_Click and written
 * back to FiltroPers by SaveFilter, so LoadFilter and IsVisible restore them on the next load. The
 * job lists, the adapter and the grouping and sort toggles are static, so every instance shares
 * them, and the handlers rely on MakeView having created them.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Com.Sothree.Slidinguppanel;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Android.Material.FloatingActionButton;
using Plugin.Permissions;
using AndroidX.RecyclerView.Widget;
using Android.Graphics;
using AndroidX.AppCompat.Widget;
using System.Data;
using Google.Android.Material.Button;
using Google.Android.Material.CheckBox;
using Google.Android.Material.TextField;
using Android.Util;
using Android.Net;
using System.Threading;
using Android.Content.PM;
using System.Globalization;
using SearchView = Android.Widget.SearchView;

namespace migapp
{
    /// <summary>
    /// Because Orientation and ScreenSize are listed in ConfigurationChanges, rotating the device
    /// does not recreate the activity and the static lists survive. Android calls
    /// OnConfigurationChanged instead, which recomputes the search field width.
    /// </summary>
    [Activity(Label = "ManList", Icon = "@drawable/Icon", Theme = "@style/MIGTheme.NoBar", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class ManList : InitActivity, View.IOnClickListener
    {
        LinearLayout TitLayout;
        /// <summary>
        /// Keeps the "{0}" placeholder unformatted. The handlers pass it to mAdapter.ChangeList
        /// with the total count of ListMans appended in parentheses.
        /// </summary>
        string PTitle = "";
        ImageButton ScanCode;
        SearchView SearchV;
        ImageButton btnOrder, btnGroup;
        FloatingActionButton BtnFilter;
        /// <summary>
        /// Every job loaded by the last MakeView call, whatever the filters. Each filter pass and
        /// the text search start again from this list.
        /// </summary>
        static List<Manutenzione> ListMans;
        /// <summary>
        /// The list the adapter shows. Click handlers index it by adapter position, so it must be
        /// the list last given to the adapter.
        /// </summary>
        static List<Manutenzione> ListMansFiltered;
        ImageView imgChkFilter;
        static LstHolderAdapter mAdapter;
        /// <summary>
        /// Holds the list kind read from the Intent and compared with TIPOMAN values. A value above
        /// zero also enables the Stato filter in LoadFilter, IsVisible and SaveFilter.
        /// </summary>
        int ODL;
        string IdStruttur; // Può filtrare le manutenzioni per struttura
        /// <summary>
        /// Flipped by every call to ShowHideOnlyAggregati. MakeView reads it after a reload to
        /// rebuild the grouped view.
        /// </summary>
        static bool viewAggrega; // Visualizza solo Man con IdTemplPre != -1
        /// <summary>
        /// The current direction of OrderList: true after an odd number of taps. MakeView resets it
        /// to false when called with updated set.
        /// </summary>
        public static bool reverseFilter = false;
        public static string textFilter = "";
        /// <summary>
        /// TAGScanned forwards the scanned text to this callback. It is reassigned just before each
        /// AskScanDialog opens, so the scan lands in the search box or in the filter field the user
        /// tapped.
        /// </summary>
        Action<string> AfterScan;
        TextView PageTitle;
        SlidingUpPanelLayout SlideUp;
        MaterialAutoCompleteTextView FilterSpnPeriodo, FilterSpnAssegnamento;
        AppCompatMultiAutoCompleteTextView FilterSpnTipologia, FilterSpnStato;
        /// <summary>
        /// The position of a label in these arrays is the code stored in FiltroPers and tested in
        /// IsVisible. The order of the entries therefore must match the switch cases and the code
        /// checks.
        /// </summary>
        string[] SpnPeriodoArrText, SpnAssegnamentoArrText, SpnTipologiaArrText, SpnStatoArrText;
        /// <summary>
        /// Maps an array position to its label for each selected Tipologia entry. SaveFilter stores
        /// the keys, and the values build the text shown in the field.
        /// </summary>
        Dictionary<int, string> DictSpnTipologia = new Dictionary<int, string>();
        Dictionary<int, string> DictSpnStato = new Dictionary<int, string>();
        TextInputEditText FilterTxtElement, FilterTxtNumMan, FilterTxtData;
        MaterialCheckBox FilterAValle, FilterFinoA;
        /// <summary>
        /// The adapter position of the job opened last, or -1 when none. OnResume uses it to
        /// refresh that single row after returning from the detail screen.
        /// </summary>
        int ItemClicked = -1;

        /// <summary>
        /// When the filter panel is open, Back only collapses it. When the panel is closed, Back
        /// leaves the activity.
        /// </summary>
        public override void OnBackPressed()
        {
            if (SlideUp.GetPanelState() == SlidingUpPanelLayout.PanelState.Expanded)
            {
                SlideUp.SetPanelState(SlidingUpPanelLayout.PanelState.Collapsed);
            }
            else
            {
                base.OnBackPressed();
            }
        }
		/// <summary>
		/// Stays false until the first OnResume after OnCreate. The initial resume then only arms
		/// the flag, so the row refresh runs only when returning from another screen.
		/// </summary>
		bool shouldExecuteOnResume;
		protected override void OnCreate(Bundle savedInstanceState)
        {
			shouldExecuteOnResume = false;
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ManList);
            viewAggrega = false;

            // Any exception from the reader's firmware query is swallowed, so the list still opens
            // when the query fails.
            try
            {
                Global.uhfManager.GetFirmware();
            }
            catch { }

            FloatingActionButton BtnAdd = (FloatingActionButton)FindViewById(Resource.Id.fabBtnAdd);
            var PageSub = (TextView)FindViewById(Resource.Id.pageSubtitle);
            PageTitle = FindViewById<TextView>(Resource.Id.title);
            imgChkFilter = (ImageView)FindViewById(Resource.Id.chkfilter);

            // When the Intent has no "ODL" extra, the kind defaults to TIPOMAN.ODL. The add button
            // is hidden for any positive kind or when the user lacks create permission.
            ODL = Intent.GetIntExtra("ODL", (int)TIPOMAN.ODL);
            if ((ODL > 0) || !Global.GPermessi.CanCreate)
            {
                BtnAdd.Visibility = ViewStates.Gone;
            }
            // May be null. MakeView then loads jobs without restricting them to one element.
            IdStruttur = Intent.GetStringExtra("IdStruttur");
            if (ODL == (int)TIPOMAN.ODS)
            {
                PTitle = "{0} " + GetString(Resource.String.manutenzioni);
            }
            else if (ODL == (int)TIPOMAN.ODL)
            {
                PTitle = "{0} " + GetString(Resource.String.ordini_di_lavoro);
            }
            else
            {
                PTitle = "{0} " + GetString(Resource.String.attivita_senza_ordine);
            }

            // The connectivity check runs on a worker thread, and only the label update is posted
            // back to the UI thread.
            new Thread(() =>
            {
                var IsConn = Global.IsConn();
                RunOnUiThread(() =>
                {
                    if (IsConn)
                    {
                        PageSub.Text = "Online";
                    }
                    else
                    {
                        PageSub.Text = "Offline";
                    }
                    PageSub.Visibility = ViewStates.Visible;
                });
            }).Start();
            BtnAdd.Click += (object sender, EventArgs e) =>
            {
                var intent = new Intent(this, typeof(SearchElem));
                intent.PutExtra("Mode", (int)MODE.CREATE);
                StartActivity(intent);
            };

            TitLayout = FindViewById<LinearLayout>(Resource.Id.TitleLayout);
            SearchV = FindViewById<SearchView>(Resource.Id.search);
            ScanCode = FindViewById<ImageButton>(Resource.Id.scancode);
            btnGroup = FindViewById<ImageButton>(Resource.Id.btngroup);
            btnOrder = FindViewById<ImageButton>(Resource.Id.btnorder);
            btnOrder.Click += OrderList;
            // A scan from the toolbar is submitted as the search query. SetQuery with submit true
            // also raises QueryTextChange, so the list is filtered by the scanned text.
            ScanCode.Click += (object sender, EventArgs e) =>
            {
                AfterScan = (x) => {
                    SearchV.SetQuery(x, true);
                };
                new AskScanDialog(this, this).Show();
            };
            SearchV.QueryTextChange += SearchV_QueryTextChange;
            SearchV.SearchClick += SearchV_SearchClick;
            SearchV.Close += SearchV_Close;
            // The widest the search box may grow is the screen width less 30, 40 and 30 dp for the
            // neighbouring controls and 5 extra pixels. OnConfigurationChanged repeats the same
            // calculation after a rotation.
            SearchV.SetMaxWidth(Resources.DisplayMetrics.WidthPixels - Global.DpToPx(this, 30) - Global.DpToPx(this, 40) - Global.DpToPx(this, 30) - 5);

            btnGroup.Click += delegate
            {
                ShowHideOnlyAggregati(this, FindViewById<LinearLayout>(Resource.Id.LinearLegend), SearchV, btnOrder, PageTitle, ODL);
            };

            // Finestre di filtro
            SlideUp = (SlidingUpPanelLayout)FindViewById(Resource.Id.sliding);
            // Touch dragging is off, so the panel opens and closes only through the filter button,
            // the arrow, the search and reset buttons, and Back.
            SlideUp.TouchEnabled = false;
            RelativeLayout panel = (RelativeLayout)FindViewById(Resource.Id.dragView);
            // The panel is as wide as the screen and two thirds as tall. For example, a 1920 px
            // tall screen gives 1920 / 1.5 = 1280 px.
            SlidingUpPanelLayout.LayoutParams mainViewLayoutParams = new SlidingUpPanelLayout.LayoutParams(Global.getScreenWidth(this), Convert.ToInt32(Global.getScreenHeight(this) / 1.5));
            panel.LayoutParameters = mainViewLayoutParams;

            ImageButton BtnArrowDown = (ImageButton)FindViewById(Resource.Id.btnArrowDown);
            BtnArrowDown.Click += (object sender, EventArgs e) => {
                // The panel state changes inside the HideKeyboard callback, after the keyboard has
                // been dealt with.
                Global.HideKeyboard(this, (m) =>
                {
                    SlideUp.SetPanelState(SlidingUpPanelLayout.PanelState.Collapsed);
                });
            };

            BtnFilter = (FloatingActionButton)FindViewById(Resource.Id.fabBtnFilter);
            BtnFilter.Click += (s, e) => {
                Global.HideKeyboard(this, (m) =>
                {
                    SlideUp.SetPanelState(SlidingUpPanelLayout.PanelState.Expanded);
                });
            };

            MaterialButton BtnSearchFilter = (MaterialButton)FindViewById(Resource.Id.btnSearchFilter);
            // The no-argument call uses the default save=true, so a search from the panel also
            // writes the filter to FiltroPers.
            BtnSearchFilter.Click += (object sender, EventArgs e) => {
                BtnSearchFilter_Click();
                Global.HideKeyboard(this, (m) =>
                {
                    SlideUp.SetPanelState(SlidingUpPanelLayout.PanelState.Collapsed);
                });
            };

            MaterialButton BtnResetFilter = (MaterialButton)FindViewById(Resource.Id.btnResetFilter);
            BtnResetFilter.Click += BtnResetFilter_Click;

            // Entry 0 is empty and means no period restriction. Entries 1 to 3 match cases 1 to 3
            // of the Periodo switch in IsVisible and BtnSearchFilter_Click.
            SpnPeriodoArrText = new string[] { "", GetString(Resource.String.oggi), GetString(Resource.String.attivita_pregresse), GetString(Resource.String.questo_mese) };
            FilterSpnPeriodo = (MaterialAutoCompleteTextView)FindViewById(Resource.Id.FilterSpnPeriodo);
            ArrayAdapter adapter2 = new ArrayAdapter(this, Android.Resource.Layout.SimpleListItemActivated1, SpnPeriodoArrText);
            FilterSpnPeriodo.Adapter = adapter2;

            // Entry 0 is empty and means any assignment. Entries 1 to 3 are "mine", "created by
            // me" and "free", matching the Assegnamento cases.
            SpnAssegnamentoArrText = new string[] { "", GetString(Resource.String.assegnate_a_me), GetString(Resource.String.create_da_me), GetString(Resource.String.libere)};
            FilterSpnAssegnamento = (MaterialAutoCompleteTextView)FindViewById(Resource.Id.FilterSpnAssegnamento);
            ArrayAdapter adapter3 = new ArrayAdapter(this, Android.Resource.Layout.SimpleListItemActivated1, SpnAssegnamentoArrText);
            FilterSpnAssegnamento.Adapter = adapter3;

            // Multi-select field. Index 0 is the "all" entry that lets every job through. Indexes
            // 1 to 4 are tested against F_TipMan and F_TipPrev.
            SpnTipologiaArrText = new string[] { GetString(Resource.String.tutti), GetString(Resource.String.programmate), GetString(Resource.String.guasti), GetString(Resource.String.tempo), GetString(Resource.String.condizione) };
            FilterSpnTipologia = (AppCompatMultiAutoCompleteTextView)FindViewById(Resource.Id.FilterSpnTipologia);
            ArrayAdapter adapter5 = new ArrayAdapter(this, Android.Resource.Layout.SimpleListItemActivated1, SpnTipologiaArrText);
            FilterSpnTipologia.Adapter = adapter5;
            FilterSpnTipologia.SetTokenizer(new MultiAutoCompleteTextView.CommaTokenizer());

            // Has no empty entry: index 0 keeps jobs with F_Stato 2 and index 1 keeps jobs with
            // F_Stato 3.
            SpnStatoArrText = new string[] { GetString(Resource.String.eseguite), GetString(Resource.String.non_eseguite)};
            FilterSpnStato = (AppCompatMultiAutoCompleteTextView)FindViewById(Resource.Id.FilterSpnStato);
            ArrayAdapter adapter4 = new ArrayAdapter(this, Android.Resource.Layout.SimpleListItemActivated1, SpnStatoArrText);
            FilterSpnStato.Adapter = adapter4;
            FilterSpnStato.SetTokenizer(new MultiAutoCompleteTextView.CommaTokenizer());

            FilterTxtElement = (TextInputEditText)FindViewById(Resource.Id.FilterTxtElement);
            FilterTxtNumMan = (TextInputEditText)FindViewById(Resource.Id.FilterTxtNumMan);
            FilterAValle = (MaterialCheckBox)FindViewById(Resource.Id.chkAvalle);
            FilterFinoA = (MaterialCheckBox)FindViewById(Resource.Id.chkFinoA);
            FilterTxtData = (TextInputEditText)FindViewById(Resource.Id.FilterTxtData);
            TextInputLayout Scan0 = (TextInputLayout)FindViewById(Resource.Id.pathIcon);
            TextInputLayout Scan1 = (TextInputLayout)FindViewById(Resource.Id.pathIcon2);
            // Both end icons call OnClick, which decides from the parent layout which field
            // receives the scan.
            Scan0.SetEndIconOnClickListener(this);
            Scan1.SetEndIconOnClickListener(this);

            // MakeView dismisses this dialog once the rows are loaded or the query fails.
            Android.App.Dialog load = Global.Loading(this, "Loading");
            load.Show();

            // Init is true, so MakeView creates the adapter and attaches it. updated is false, so
            // sort order and query are left as they are.
            MakeView(this, ODL, IdStruttur, false, true, load);

            // Fills the panel widgets from FiltroPers. MakeView reads the same row directly, so
            // loading does not wait for the widgets.
            LoadFilter();
            // For ODS lists the Stato field and its enclosing layout are disabled. This matches
            // the ODL>0 checks that ignore the Stato filter elsewhere.
            if (ODL == (int)TIPOMAN.ODS)
            {
                FilterSpnStato.Enabled = false;
                ((TextInputLayout)FilterSpnStato.Parent.Parent).Enabled = false;
            }

            // A period and a specific date exclude each other. Choosing a period clears the date
            // and "FinoA", and choosing the empty entry only drops focus.
            FilterSpnPeriodo.ItemClick += (sender, e) => {
                if (e.Position == 0)
                {
                    FilterSpnPeriodo.ClearFocus();
                }
                else
                {
                    FilterTxtData.Text = "";
                    FilterFinoA.Checked = false;
                }
            };

            // The picker opens on today. Its month argument is zero-based, so one is subtracted
            // from DateTime.Month. Choosing a date clears the period field.
            FilterTxtData.Click += (sender, e) => {
                DateTime dateTime = DateTime.Today;
                DatePickerDialog datePicker = new DatePickerDialog(this, (c, i) =>
                {
                    FilterTxtData.Text = i.Date.ToShortDateString();
                    FilterSpnPeriodo.Text = "";
                }, dateTime.Year, dateTime.Month - 1, dateTime.Day);
                datePicker.DatePicker.MinDate = dateTime.Millisecond;
                datePicker.Show();
            };

            FilterSpnAssegnamento.ItemClick += (sender, e) => {
                if (e.Position == 0)
                {
                    FilterSpnAssegnamento.ClearFocus();
                }
            };

            FilterSpnTipologia.ItemClick += MultiCompleteClickTipologia;
            FilterSpnStato.ItemClick += MultiCompleteClickStato;
        }

        /// <summary>
        /// Each tap toggles one entry: tapping position 2 and then 3 gives keys {2,3} and text
        /// "Guasti, Tempo" (labels as in the resources), and tapping 2 again leaves only "Tempo".
        /// The whole text is rebuilt from the dictionary, replacing what the tokenizer inserted.
        /// </summary>
        protected void MultiCompleteClickTipologia(object sender, AdapterView.ItemClickEventArgs e)
        {
            if (DictSpnTipologia.ContainsKey(e.Position))
            {
                DictSpnTipologia.Remove(e.Position);
            }
            else
            {
                DictSpnTipologia.Add(e.Position, SpnTipologiaArrText[e.Position]);
            }
            ((AppCompatMultiAutoCompleteTextView)sender).Text = string.Join(", ", DictSpnTipologia.Values);
            // When the last selection is removed, the field loses focus so its dropdown closes.
            if (string.IsNullOrWhiteSpace(((AppCompatMultiAutoCompleteTextView)sender).Text))
            {
                ((AppCompatMultiAutoCompleteTextView)sender).ClearFocus();
            }
        }

        /// <summary>
        /// Same toggle logic as MultiCompleteClickTipologia, applied to the two Stato entries and
        /// DictSpnStato.
        /// </summary>
        protected void MultiCompleteClickStato(object sender, AdapterView.ItemClickEventArgs e)
        {
            if (DictSpnStato.ContainsKey(e.Position))
            {
                DictSpnStato.Remove(e.Position);
            }
            else
            {
                DictSpnStato.Add(e.Position, SpnStatoArrText[e.Position]);
            }
            ((AppCompatMultiAutoCompleteTextView)sender).Text = string.Join(", ", DictSpnStato.Values);
            if (string.IsNullOrWhiteSpace(((AppCompatMultiAutoCompleteTextView)sender).Text))
            {
                ((AppCompatMultiAutoCompleteTextView)sender).ClearFocus();
            }
        }

        protected override void OnResume()
        {
			base.OnResume();
			if (shouldExecuteOnResume) // Necessario per evitare caricamenti infiniti
			{
				// Evidenzia la man appena uscita se ci sono state delle modifiche
				if (ItemClicked != -1)
				{
					// Re-reads the opened job from the local database and copies its status, dates
					// and notes onto the same Manutenzione object the adapter holds, then redraws
					// only that row. Rows[0] assumes the job still exists locally.
					var man = mAdapter.getManutenzione(ItemClicked);
					int manid = man.id;
					DataSet ds = LocalQuery.GetMan(manid);
					DataRow r = ds.Tables[0].Rows[0];
					man.F_New = Convert.ToInt32(r["F_New"]);
					man.F_Stato = Convert.ToInt32(r["F_Stato"]);
					man.F_Sospeso = Convert.ToInt32(r["F_Sospeso"]) == 1;
					man.F_Approvato = Convert.ToInt32(r["F_Approvato"]) == 1;
					if (man.F_Approvato)
					{
						man.DataApprov = Convert.ToDateTime(r["DataApprov"]);
						man.NoteApprov = r["NoteApprov"].ToString();
					}
					if (man.F_Sospeso) // memorizza DataSospesa per la riapertura
					{
						man.DataSospesa = LocalQuery.getLastDataSospensioneAttiva(manid);
					}
					// After execution has started (F_Stato above 1), the job is dated by its
					// execution start CDataI/COraI, otherwise by the requested DataRic/OraRic. The
					// time is padded to four digits, so 930 becomes "0930".
					if (man.F_Stato > 1)
					{
						man.DataOra = Global.SqlToDateTime(r["CDataI"] + " " + Convert.ToInt32(r["COraI"]).ToString("0000"));
						man.Data = Convert.ToInt32(r["CDataI"]);
						man.Ora = Convert.ToInt32(r["COraI"]); //cambia la data nella man se l'esecuzione è stata iniziata.
					}
					else
					{
						man.DataOra = Global.SqlToDateTime(r["DataRic"] + " " + Convert.ToInt32(r["OraRic"]).ToString("0000"));
						man.Data = Convert.ToInt32(r["DataRic"]);
						man.Ora = Convert.ToInt32(r["OraRic"]);
					}
					man.F_Validato = Convert.ToInt32(r["F_Validato"]) == 1;
					man.F_ProgApprovata = Convert.ToInt32(r["F_ProgApprovata"]) == 1;
					man.NoteValid = r["NoteValidazione"].ToString();
					man.NoteConf = r["NotaConf"].ToString();
					man.NoteCons = r["NotaCons"].ToString();
					// ItemClicked goes back to -1, so a later resume without opening a job does
					// not refresh again.
					mAdapter.NotifyItemChanged(ItemClicked);
					ItemClicked = -1;
				}
			}
			else
			{
				shouldExecuteOnResume = true;
			}
        }

        /// <summary>
        /// Clears every widget and both selection dictionaries, then calls
        /// BtnSearchFilter_Click(true). This shows the whole list again and also saves the empty
        /// filter to FiltroPers.
        /// </summary>
        private void BtnResetFilter_Click(object sender, EventArgs e)
        {
            FilterSpnPeriodo.SetText("", false);
            FilterSpnAssegnamento.SetText("", false);
            DictSpnTipologia.Clear();
            DictSpnStato.Clear();
            FilterSpnTipologia.SetText("", false);
            FilterSpnStato.SetText("", false);
            FilterTxtElement.Text = "";
            FilterTxtData.Text = "";
            FilterTxtNumMan.Text = "";
            FilterAValle.Checked = false;
            FilterFinoA.Checked = false;
            BtnSearchFilter_Click(true);
            Global.HideKeyboard(this, (m) =>
            {
                SlideUp.SetPanelState(SlidingUpPanelLayout.PanelState.Collapsed);
            });
            CheckFilterState();
        }

        /// <summary>
        /// Reads the first FiltroPers row, so that table is expected to hold one row. Periodo and
        /// Assegnamento are stored as indexes into the label arrays. Tipologia and Stato are
        /// comma-separated indexes such as "2,3", which become dictionary keys, and "-1" entries
        /// are skipped.
        /// </summary>
        private void LoadFilter()
        {
            var Tabfiltro = Global.Gdbmgr.GetDataSet("SELECT * FROM FiltroPers").Tables[0].Rows[0];
            FilterTxtElement.Text= Tabfiltro["CodElem"].ToString();
            FilterTxtData.Text= Tabfiltro.IsNull("Data") ? "" : Convert.ToDateTime(Tabfiltro["Data"]).ToShortDateString();
            FilterTxtNumMan.Text= Tabfiltro["NumMan"].ToString();
            FilterAValle.Checked = Convert.ToInt32(Tabfiltro["AValle"]) == 1;
            FilterFinoA.Checked = Convert.ToInt32(Tabfiltro["FinoA"]) == 1;
            FilterSpnPeriodo.SetText(SpnPeriodoArrText[Convert.ToInt32(Tabfiltro["Periodo"])], false);
            FilterSpnAssegnamento.SetText(SpnAssegnamentoArrText[Convert.ToInt32(Tabfiltro["Assegnamento"])], false);
            if (!string.IsNullOrWhiteSpace(Tabfiltro["Tipologia"].ToString()))
            {
                DictSpnTipologia.Clear();
                foreach (string i in Tabfiltro["Tipologia"].ToString().Split(',', StringSplitOptions.RemoveEmptyEntries))
                {
                    if (i == "-1")
                    {
                        continue;
                    }
                    DictSpnTipologia.Add(int.Parse(i), SpnTipologiaArrText[int.Parse(i)]);
                }
                FilterSpnTipologia.SetText(string.Join(", ", DictSpnTipologia.Values), false);
            }
            if (!string.IsNullOrWhiteSpace(Tabfiltro["Stato"].ToString()) && ODL>0) // Qui disabilita il filtro Stato se MAN singola
            {
                DictSpnStato.Clear();
                foreach (string i in Tabfiltro["Stato"].ToString().Split(',', StringSplitOptions.RemoveEmptyEntries))
                {
                    if (i == "-1")
                    {
                        continue;
                    }
                    DictSpnStato.Add(int.Parse(i), SpnStatoArrText[int.Parse(i)]);
                }
                FilterSpnStato.SetText(string.Join(", ", DictSpnStato.Values), false);
            }
            // Updates the filter button icon from the values just loaded.
            CheckFilterState();
        }

        /// <summary>
        /// The filter counts as active when any text field, checkbox "AValle" or dropdown is
        /// non-empty. "FinoA" is left out because it only applies together with a date, and the
        /// date is already checked.
        /// </summary>
        private void CheckFilterState()
        {
            if (FilterTxtElement.Text.Length > 0 || FilterTxtNumMan.Text.Length > 0 || FilterAValle.Checked || FilterSpnPeriodo.Text != "" || FilterSpnAssegnamento.Text != "" || FilterSpnStato.Text != "" || FilterSpnTipologia.Text != "" || FilterTxtData.Text != "")
            {
                BtnFilter.SetImageDrawable(GetDrawable(Resource.Drawable.ic_filter));
                imgChkFilter.Visibility = ViewStates.Visible;
            }
            else
            {
                BtnFilter.SetImageDrawable(GetDrawable(Resource.Drawable.ic_filter_remove));
                imgChkFilter.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Tests one job against the saved FiltroPers row while MakeView loads, returning false at
        /// the first criterion it fails. Order: date or period, assignment, Tipologia, Stato,
        /// element, document number.
        /// </summary>
        private static bool IsVisible(DataRow Filtro, Manutenzione man, int ODL)
        {
            // Data
            //               = 0, Oggi   = 1, Pregresse    = 2, Questo mese = 3
            /*         Predicate parameter          |          Filtro["Periodo"] selected
            =========================================================================  */
            // item.Data                             ALL = 0
            // item.Data == Today                                       Oggi = 1
            // item.Data <= Today                                                       Pregresse = 2
            // item.Data >= Firstday && <= Lastday                                                                     Questo mese = 3


            //_______Ottimizzazione se inserita la data_______
            if (!Filtro.IsNull("Data"))
            {
                // With "FinoA" set, jobs dated on or before the chosen day pass. Otherwise only
                // jobs on exactly that day pass. A saved date replaces the period check entirely.
                if (Convert.ToInt32(Filtro["FinoA"]) == 1)
                {
                    if (man.DataOra.Date > Convert.ToDateTime(Filtro["Data"]).Date)
                    {
                        return false;
                    }
                }
                else
                {
                    if (man.DataOra.Date != Convert.ToDateTime(Filtro["Data"]).Date)
                    {
                        return false;
                    }
                }
            }
            //_______________________________________________

            else
            {
                switch (Convert.ToInt32(Filtro["Periodo"]))  //0 All; 1 Oggi; 2 Pregresse; 3Questo mese
                {
                    default:
                        break;
                    case 1: // Oggi
                        // man.Data is a yyyyMMdd integer, so it compares numerically with today
                        // formatted the same way. A job on the 5th against today the 12th of the
                        // same month gives a smaller number, so Pregresse keeps it and Oggi drops
                        // it.
                        if (man.Data != Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd")))
                        {
                            return false;
                        }
                        break;
                    case 2: // Pregresse
                        if (man.Data > Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd")))
                        {
                            return false;
                        }
                        break;
                    case 3: // Questo Mese
                        // Keeps jobs whose yyyyMMdd value lies between the first and last day of
                        // the current month, both included.
                        if (man.Data < Convert.ToInt32((Extensions.FirstDayOfMonth(DateTime.Now)).ToString("yyyyMMdd"))
                            || man.Data > Convert.ToInt32((Extensions.LastDayOfMonth(DateTime.Now)).ToString("yyyyMMdd")))
                        {
                            return false;
                        }
                        break;
                }
            }

            // Assegnamento / Lavorazioni da eseguire
            //                  = 0, Mie    = 1,    Create = 2,     Libere = 3
            /*         Predicate parameter          |        Filtro["Assegnamento"] selected 
            ==========================================================================*/
            // none                                  Tutte = 0
            // each(x).eq(me)                                  Mie = 1
            // x.Resp.eq(me)                                                 Create = 2
            // x.each(x).isEmpty()                                                              Libere = 3

            switch (Convert.ToInt32(Filtro["Assegnamento"]))
            {
                default:
                    break;
                case 1: // Mie
                    // Operator ids are strings split from ConcatOperatori, so the match is an
                    // exact list-element comparison with the user's id as text.
                    if (man.IdOperatori == null)
                    {
                        return false;
                    }
                    else
                    {
                        if (!man.IdOperatori.Contains(Global.GIdAnaPers.ToString()))
                        {
                            return false;
                        }
                    }
                    break;
                case 2: // Create
                    if (man.IdResponsabile != Global.GIdAnaPers.ToString())
                    {
                        return false;
                    }
                    break;
                case 3: // Libere
                    // A job counts as free when it has no operator list or the list is empty.
                    if (man.IdOperatori != null && man.IdOperatori.Any())
                    {
                        return false;
                    }
                    break;
            }

            // Tipologia
            if (!string.IsNullOrWhiteSpace(Filtro["Tipologia"].ToString()))
            {
                List<string> TipologyList = Filtro["Tipologia"].ToString().Split(',', StringSplitOptions.RemoveEmptyEntries).ToList();
                bool OrValidator = false;
                // The Tipologia codes are indexes into SpnTipologiaArrText, and any selected code
                // may match. Code 0 (labelled "all") lets every job through.
                if (TipologyList.Contains("0")) { OrValidator = true; } // Tutti
                // Example: a job with F_TipMan 0 and F_TipPrev 3, tested against saved codes
                // "1,3". Code 1 fails, code 3 matches, and the OR makes the job pass.
                if (TipologyList.Contains("1")) { OrValidator |= (man.F_TipMan == 0 && man.F_TipPrev == 0); } // Programmia Standard
                if (TipologyList.Contains("2")) { OrValidator |= man.F_TipMan == 1; } // Guasto
                if (TipologyList.Contains("3")) { OrValidator |= (man.F_TipMan == 0 && man.F_TipPrev == 3); } // Programmia Tempo
                if (TipologyList.Contains("4")) { OrValidator |= (man.F_TipMan == 0 && man.F_TipPrev == 5); } // Programmia Condizione

                if (!OrValidator)
                {
                    return false;
                }
            }

            // Stato (Disabilitato se MAN singola)
            if (!string.IsNullOrWhiteSpace(Filtro["Stato"].ToString()) && ODL>0)
            {
                // Code 0 keeps jobs with F_Stato 2, code 1 keeps F_Stato 3, and selecting both
                // keeps either.
                List<string> StatoList = Filtro["Stato"].ToString().Split(',', StringSplitOptions.RemoveEmptyEntries).ToList();
                bool OrValidator = false;
                if (StatoList.Contains("0")) { OrValidator |= man.F_Stato == 2; }    // Eseguite
                if (StatoList.Contains("1")) { OrValidator |= man.F_Stato == 3; }    // Non Eseguite

                if (!OrValidator)
                {
                    return false;
                }
            }

            // Element --> Cerca per codice (else Path Codice)
            //                  ,stringxSearch
            /*         Predicate parameter          |        Filtro["CodElem"]
            ==========================================================================*/
            // none                                  "" <empty>
            // x.Elem.contains(CodiceSearch)          Value
            if (!string.IsNullOrEmpty(Filtro["CodElem"].ToString()) && man.OdlSingElementi.Count > 0)
            {
                if (!man.OdlSingElementi.Contains(Filtro["CodElem"].ToString()))
                {
                    return false;
                }
            }

            // Apply Case per la condizione se ODL Singolo
            if (man.OdlSingElementi.Count == 0)
            {
                // "AValle" matches the element anywhere along the job's path, including
                // descendants. Without it, the code is matched as a case-insensitive substring of
                // the job's own element code.
                if (Convert.ToInt32(Filtro["AValle"]) == 1) // Cerca a valle ancestor path esteso o CONTAINS CodElem
                {
                    if (man.PathCodice != null) // From Locals
                    {
                        if (!man.PathCodice.Contains(Filtro["CodElem"].ToString()))
                        {
                            return false;
                        }
                    }
                    else // From Server
                    {
                        // Looks up the PathId of the element with that code. The job passes when
                        // its PathId equals it or contains it followed by "-": filter path "4-17"
                        // keeps "4-17" and "4-17-23" but not "4-170". An unknown code drops the
                        // job. The query runs once for each job that reaches this branch.
                        DataTable RIdentStrutturServer = Global.Gdbmgr.GetDataTable("SELECT PathId FROM Struttur WHERE Codice='" + (Filtro["CodElem"].ToString().ToSql()) + "'");
                        if (RIdentStrutturServer.Rows.Count > 0)
                        {
                            if (!man.PathId.Contains(RIdentStrutturServer.Rows[0]["PathId"].ToString() + "-") && man.PathId != RIdentStrutturServer.Rows[0]["PathId"].ToString())
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    if (!man.CodElem.Contains(Filtro["CodElem"].ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        return false;
                    }
                }
            }

            // RifAlfNum
            //                   RifAlfNum.contains(stringxSearch)
            /*         Predicate parameter          |        Filtro["NumMan"]
            ==========================================================================*/

            // x.RifAlfNum.contains()                 None (valore contenuto in ogni)

            if (!man.RifAlfNum.Contains(Filtro["NumMan"].ToString(), StringComparison.OrdinalIgnoreCase))
            {
                return false;

            }

            return true; //Passa
        }

        /// <summary>
        /// Maps the dropdown texts back to array indexes, where -1 (text not in the array) becomes
        /// 0. Selection keys are joined as "2,3". A date is saved as a quoted SQL date with its
        /// "FinoA" flag and forces Periodo to 0; with no date, Data is NULL and "FinoA" 0. Stato is
        /// updated only for ODL&gt;0 and otherwise keeps its stored value.
        /// </summary>
        private void SaveFilter()
        {
            int Periodo = Array.IndexOf(SpnPeriodoArrText, FilterSpnPeriodo.Text);
            int Assegnamento = Array.IndexOf(SpnAssegnamentoArrText, FilterSpnAssegnamento.Text);
            string Tipologia = "";
            string Stato = "";
            if (Periodo < 0) { Periodo = 0; }
            if (Assegnamento < 0) { Assegnamento = 0; }
            if (DictSpnTipologia.Any())
            {
                Tipologia = string.Join(",", DictSpnTipologia.Keys);
            }
            if (DictSpnStato.Any())
            {
                Stato = string.Join(",", DictSpnStato.Keys);
            }

            string Data = "NULL";
            string FinoA = "0";
            if (!string.IsNullOrEmpty(FilterTxtData.Text))
            {
                Data = "'" + Convert.ToDateTime(FilterTxtData.Text).ToSQLDate() + "'";
                FinoA = FilterFinoA.Checked ? "1" : "0";
                Periodo = 0;
            }
            Global.Gdbmgr.Execute("UPDATE FiltroPers SET CodElem='" + FilterTxtElement.Text.ToSql() + "', NumMan='" + FilterTxtNumMan.Text.ToSql() + "', Periodo="
                + Periodo + ", Assegnamento=" + Assegnamento + ", Data=" + Data
                + ", Tipologia='" + Tipologia + (ODL>0? "', Stato='" + Stato:"" ) + "', AValle=" + (FilterAValle.Checked ? "1" : "0") + ", FinoA=" + FinoA
                );
            // A failed update only shows the database error. The in-memory filter has already been
            // applied.
            if (Global.Gdbmgr.HasError)
            {
                Global.PopDialog(this, "Errore nel salvataggio del filtro - " + Global.Gdbmgr.ErrorMessage, true);
            }
        }

        /// <summary>
        /// Rebuilds ListMansFiltered from the full ListMans, so any text search or grouped view is
        /// discarded. Each FindAll pass narrows the previous result, in this order: assignment,
        /// date or period, Tipologia, Stato, element, element path or code, document number.
        /// </summary>
        private void BtnSearchFilter_Click(bool save = true)
        {
            int Periodo = Array.IndexOf(SpnPeriodoArrText, FilterSpnPeriodo.Text);
            int Assegnamento = Array.IndexOf(SpnAssegnamentoArrText, FilterSpnAssegnamento.Text);
            string Elemen = FilterTxtElement.Text;
            string NumMan = FilterTxtNumMan.Text;
            bool Avalle = FilterAValle.Checked;

            // Assegnamento
            ListMansFiltered = ListMans.FindAll(item =>
            {
                switch (Assegnamento)
                {
                    case 1: // Assegnate a me
                        if (item.IdOperatori == null)
                        {
                            return false;
                        }
                        else
                        {
                            return item.IdOperatori.Contains(Global.GIdAnaPers.ToString());
                        }
                    case 2: // Create da me
                        return item.IdResponsabile == Global.GIdAnaPers.ToString();
                    case 3: // Libere
                        return (item.IdOperatori == null || !item.IdOperatori.Any());
                    default:
                        return true; //Passa
                }
            });

            // Data Start, End Period
            DateTime? Data = null;
            // Convert.ToDateTime parses with the current culture, the same culture
            // ToShortDateString used to write the field.
            if (!string.IsNullOrEmpty(FilterTxtData.Text))
            {
                Data = Convert.ToDateTime(FilterTxtData.Text);
            }

            bool FinoA = FilterFinoA.Checked;
            if (Data!=null)
            {
                ListMansFiltered = ListMansFiltered.FindAll(item =>
                {
                    if (!FinoA)
                    {
                        return item.DataOra.Date == Data.Value.Date;
                    }
                    else
                    {
                        return item.DataOra.Date <= Data.Value.Date;
                    }
                });
            }
            else
            {
                // Periodo
                ListMansFiltered = ListMansFiltered.FindAll(item =>
                {
                    switch (Periodo)
                    {
                        case 1: // Oggi
                            return item.Data == Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd"));
                        case 2: // Pregresse
                            return item.Data <= Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd"));
                        case 3: // Questo Mese
                            return item.Data >= Convert.ToInt32((Extensions.FirstDayOfMonth(DateTime.Now)).ToString("yyyyMMdd")) && item.Data <= Convert.ToInt32((Extensions.LastDayOfMonth(DateTime.Now)).ToString("yyyyMMdd"));
                        default:
                            return true; //Passa
                    }
                });
            }

            // Tipologia
            if (DictSpnTipologia.Any())
            {
                ListMansFiltered = ListMansFiltered.FindAll(item =>
                {
                    bool OrValidator = false;
                    if (DictSpnTipologia.ContainsKey(0)) { OrValidator = true; } // Tutti
                    if (DictSpnTipologia.ContainsKey(1)) { OrValidator |= (item.F_TipMan == 0 && item.F_TipPrev == 0); } // Programmia Standard
                    if (DictSpnTipologia.ContainsKey(2)) { OrValidator |= item.F_TipMan == 1; } // Guasto
                    if (DictSpnTipologia.ContainsKey(3)) { OrValidator |= (item.F_TipMan == 0 && item.F_TipPrev == 3); } // Programmia Tempo
                    if (DictSpnTipologia.ContainsKey(4)) { OrValidator |= (item.F_TipMan == 0 && item.F_TipPrev == 5); } // Programmia Condizione
                    return OrValidator;
                });
            }

            // Stato
            if (DictSpnStato.Count > 0)
            {
                ListMansFiltered = ListMansFiltered.FindAll(item =>
                {
                    bool OrValidator = false;
                    if (DictSpnStato.ContainsKey(0)) { OrValidator |= item.F_Stato == 2; } // Eseguite
                    if (DictSpnStato.ContainsKey(1)) { OrValidator |= item.F_Stato == 3; } // Non eseguite
                    return OrValidator;
                });
            }

            // Element
            ListMansFiltered = ListMansFiltered.FindAll(item =>
            {
                // Jobs with no element list always pass this pass. The next pass applies the path
                // or code rule to them.
                return !string.IsNullOrEmpty(Elemen) ? (item.OdlSingElementi.Count <= 0 || item.OdlSingElementi.Contains(Elemen)) : true; // Cerca per codice (else Path Codice)
            });

            // Apply Case per la condizione se ODL Singolo
            ListMansFiltered = ListMansFiltered.FindAll(item =>
            {
                if (item.OdlSingElementi.Count == 0)
                {
                    if (Avalle) // Cerca a valle ancestor path esteso o CONTAINS CodElem
                    {
                        if (item.PathCodice != null) // From Locals
                        {
                            return item.PathCodice.Contains(Elemen);
                        }
                        else // From Server
                        {
                            // COLLATE NOCASE makes the element code lookup case-insensitive. The
                            // PathId test that follows is the same prefix rule as in IsVisible.
                            DataTable RIdentStrutturServer = Global.Gdbmgr.GetDataTable("SELECT PathId FROM Struttur WHERE Codice='" + (Elemen.ToSql()) + "' COLLATE NOCASE");
                            if (RIdentStrutturServer.Rows.Count > 0)
                            {
                                return item.PathId.Contains(RIdentStrutturServer.Rows[0]["PathId"].ToString() + "-") || item.PathId == RIdentStrutturServer.Rows[0]["PathId"].ToString();
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        return item.CodElem.Contains(Elemen, StringComparison.OrdinalIgnoreCase);
                    }
                }
                return true;
            });

            // RifAlfNum
            ListMansFiltered = ListMansFiltered.FindAll(item =>
            {
                return item.RifAlfNum.Contains(NumMan, StringComparison.OrdinalIgnoreCase);
            });

            // Refresh List
            mAdapter.ChangeList(ListMansFiltered,PageTitle,PTitle+" (" + ListMans.Count + ")");
            // The icon is set to ic_down, the one OrderList shows for ascending order.
            btnOrder.SetImageResource(Resource.Drawable.ic_down);
            // The handler is detached while the search view collapses, so a query-text change
            // raised by collapsing does not re-filter ListMans and replace the list just built.
            SearchV.QueryTextChange -= SearchV_QueryTextChange;
            SearchV.Iconified = true;
            SearchV.Iconified = true;
            SearchV.QueryTextChange += SearchV_QueryTextChange;

            // The group button is only made visible here when grouped jobs remain. It is not
            // hidden when none remain.
            if(ListMansFiltered.Where(x => x.IdTemplPre != -1).Count()>0)
			{
                btnGroup.Visibility = ViewStates.Visible;
            }

            Global.HideKeyboard(this, (m) =>
            {
                SlideUp.SetPanelState(SlidingUpPanelLayout.PanelState.Collapsed);
            });
            if (save)
            {
                SaveFilter();
            }
            CheckFilterState();
        }

        /// <summary>
        /// Runs instead of recreation because of the activity's ConfigurationChanges, and resizes
        /// the search box for the new width.
        /// </summary>
        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            SearchV.SetMaxWidth(Resources.DisplayMetrics.WidthPixels - Global.DpToPx(this, 30) - Global.DpToPx(this, 40) - Global.DpToPx(this, 30) - 5);
        }

        /// <summary>
        /// Sorts ListMansFiltered in place. Ascending order is by F_Stato, then F_New descending,
        /// then DataOra. Reverse order flips F_Stato and DataOra, but F_New stays descending in
        /// both.
        /// </summary>
        private void OrderList(Object sender, EventArgs e)
        {
            reverseFilter = !reverseFilter;
            if (reverseFilter)
            {
                ListMansFiltered.Sort(delegate (Manutenzione x, Manutenzione y)
                {
                    int c = y.F_Stato.CompareTo(x.F_Stato);
                    c = c != 0 ? c : y.F_New.CompareTo(x.F_New);
                    if (c != 0)
                    {
                        return c;
                    }

                    return (y.DataOra).CompareTo(x.DataOra);
                });
                mAdapter.ChangeList(ListMansFiltered, PageTitle, PTitle + " (" + ListMans.Count + ")");
                btnOrder.SetImageResource(Resource.Drawable.ic_up);
            }
            else
            {
                ListMansFiltered.Sort(delegate (Manutenzione x, Manutenzione y)
                {
                    int c = x.F_Stato.CompareTo(y.F_Stato);
                    c = c != 0 ? c : y.F_New.CompareTo(x.F_New);
                    if (c != 0)
                    {
                        return c;
                    }

                    return (x.DataOra).CompareTo(y.DataOra);
                });
                mAdapter.ChangeList(ListMansFiltered, PageTitle, PTitle + " (" + ListMans.Count + ")");
                btnOrder.SetImageResource(Resource.Drawable.ic_down);
            }
        }

        /// <summary>
        /// Static so that MakeView can rebuild the grouped view after a reload. It builds the title
        /// pattern from ODL itself because it has no access to the instance's PTitle.
        /// </summary>
        private static void ShowHideOnlyAggregati(Activity current, LinearLayout LinearLegend, SearchView Search, ImageButton Order, TextView PageTitle, int ODL)
        {
            string PT;
            if (ODL == (int)TIPOMAN.ODS)
            {
                PT = "{0} " + current.GetString(Resource.String.manutenzioni);
            }
            else if (ODL == (int)TIPOMAN.ODL)
            {
                PT = "{0} " + current.GetString(Resource.String.ordini_di_lavoro);
            }
            else
            {
                PT = "{0} " + current.GetString(Resource.String.attivita_senza_ordine);
            }

            // Mostra/Nascondi aggregati
            viewAggrega = !viewAggrega;
            // Grouped mode keeps jobs with a template (IdTemplPre not -1), sorted by template and
            // then state. It hides search and ordering and builds a legend with one row per
            // template.
            if (viewAggrega)
            {
                LinearLegend.RemoveAllViews(); // Reset
                IEnumerable<Manutenzione> query = ListMans.Where(x => x.IdTemplPre != -1);
                ListMansFiltered = query.ToList();
                ListMansFiltered.Sort(delegate (Manutenzione x, Manutenzione y)
                {
                    int c = x.IdTemplPre.CompareTo(y.IdTemplPre);
                    if (c != 0)
                    {
                        return c;
                    }
                    return (x.F_Stato).CompareTo(y.F_Stato);
                });
                mAdapter.ChangeList(ListMansFiltered, PageTitle, PT + " (" + ListMans.Count + ")");
                LinearLegend.Visibility = ViewStates.Visible;
                Search.Visibility = ViewStates.Gone;
                Order.Visibility = ViewStates.Gone;

                // Each legend row describes a template through the first job of its group, taking
                // its label, completion and sample percentage.
                IEnumerable<Manutenzione> query2 = ListMansFiltered.GroupBy(x => x.IdTemplPre).Select(x => x.FirstOrDefault());
                foreach (var man in query2)
                {
                    // Seeding Random with the template id gives the same colour for the same
                    // template on each rebuild. The channels come from the low three bytes:
                    // 0x00ABCDEF gives r=0xAB, g=0xCD, b=0xEF.
                    int random = new Random(man.IdTemplPre).Next();
                    int r = (random >> 16) & 0xFF;
                    int g = (random >> 8) & 0xFF;
                    int b = (random) & 0xFF;
                    Color randcolor = new Color(r, g, b);
                    LinearLayout layout = new LinearLayout(current)
                    {
                        Orientation = Orientation.Horizontal
                    };
                    layout.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);

                    LinearLayout.LayoutParams radiusParam = new LinearLayout.LayoutParams(Global.DpToPx(current, 15), Global.DpToPx(current, 15));
                    radiusParam.SetMargins(10, 0, 0, 0);
                    radiusParam.Gravity = GravityFlags.CenterVertical;

                    ImageView radius = new ImageView(current)
                    {
                        LayoutParameters = radiusParam
                    };
                    radius.SetBackgroundColor(randcolor);

                    TextView templ = new TextView(current)
                    {
                        Text = man.GuasTempl.Substring(man.GuasTempl.LastIndexOf(": ") + 2)
                    };
                    templ.SetTextAppearance(16974331);
                    templ.SetPadding(5, 0, 0, 0);

                    TextView testo = new TextView(current)
                    {
                        Text = current.GetString(Resource.String.completamento) + ": " + man.Completamento + "% "
                    };
                    testo.SetTextAppearance(16974331);
                    // The sample percentage is appended only when strictly between 0 and 100.
                    if (man.Campione < 100 && man.Campione > 0)
                    {
                        testo.Text += " - " + current.GetString(Resource.String.campione) + ": " + man.Campione + "%";
                    }
                    testo.SetPadding(5, 0, 0, 0);

                    layout.AddView(radius);
                    layout.AddView(templ);
                    layout.AddView(testo);

                    LinearLegend.AddView(layout);
                }
                Global.PopToast(current, current.GetString(Resource.String.only_collected_man), ToastLength.Short, Color.Green, GravityFlags.Bottom, 0, -10);
            }
            else
            {
                // Leaving grouped mode shows the whole ListMans object itself, not a copy. A later
                // OrderList therefore also reorders ListMans.
                ListMansFiltered = ListMans;
                mAdapter.ChangeList(ListMansFiltered, PageTitle, PT + " (" + ListMans.Count + ")");
                LinearLegend.Visibility = ViewStates.Gone;
                Search.Visibility = ViewStates.Visible;
                Order.Visibility = ViewStates.Visible;
                Global.PopToast(current, current.GetString(Resource.String.all_man), ToastLength.Short, Color.Green, GravityFlags.Bottom, 0, -10);
            }
        }

        /// <summary>
        /// Marks the close as handled and collapses the view itself. It restores the title, hides
        /// the scan button and shows the group button again when grouped jobs are in the current
        /// list.
        /// </summary>
        void SearchV_Close(object sender, SearchView.CloseEventArgs e)
        {
            TitLayout.Visibility = ViewStates.Visible;
            e.Handled = true;
            if (ListMansFiltered.Where(x => x.IdTemplPre != -1).Count() > 0)
            {
                btnGroup.Visibility = ViewStates.Visible;
            }
            ScanCode.Visibility = ViewStates.Gone;
            SearchV.OnActionViewCollapsed();
        }
        /// <summary>
        /// While searching, the title and group button give way to the scan button.
        /// </summary>
        void SearchV_SearchClick(object sender, EventArgs eventArgs)
        {
            TitLayout.Visibility = ViewStates.Gone;
            btnGroup.Visibility = ViewStates.Gone;
            ScanCode.Visibility = ViewStates.Visible;
        }
        /// <summary>
        /// Filters the whole ListMans on every keystroke, so panel filters are not combined with
        /// the text search. With Global.Sicur set it searches address, locality, number and
        /// description, otherwise element list (exact), element code, number and description. Empty
        /// text matches every job.
        /// </summary>
        void SearchV_QueryTextChange(Object sender, SearchView.QueryTextChangeEventArgs e)
        {
            textFilter = e.NewText;
            ListMansFiltered = ListMans.FindAll(item =>
            {
                return Global.Sicur ? (item.Indirizzo.Contains(textFilter, StringComparison.CurrentCultureIgnoreCase) || item.Localita.Contains(textFilter, StringComparison.CurrentCultureIgnoreCase)
                || item.RifAlfNum.Contains(textFilter, StringComparison.CurrentCultureIgnoreCase) || item.DescElem.Contains(textFilter, StringComparison.CurrentCultureIgnoreCase)) :
                (item.OdlSingElementi.Contains(textFilter)
                || item.CodElem.Contains(textFilter, StringComparison.CurrentCultureIgnoreCase) || item.RifAlfNum.Contains(textFilter, StringComparison.CurrentCultureIgnoreCase) || item.DescElem.Contains(textFilter, StringComparison.CurrentCultureIgnoreCase));
            });
            mAdapter.ChangeList(ListMansFiltered, PageTitle, PTitle + " (" + ListMans.Count + ")");
            e.Handled = true;
        }

        /// <summary>
        /// Resets ListMans on the calling thread, then loads on a worker thread. Init true creates
        /// the adapter and its handlers, Init false reuses the existing adapter. updated resets
        /// sort direction and search query. Load, when given, is dismissed at the end.
        /// </summary>
        public static void MakeView(Activity current, int ODL, string idStruttur, bool updated, bool Init = true, Android.App.Dialog Load = null)
        {
            TextView PageTitle = current.FindViewById<TextView>(Resource.Id.title);
            ListMans = new List<Manutenzione>();
            RecyclerView recyclerView = (RecyclerView)current.FindViewById(Resource.Id.lstviewMan);
            LinearLayoutManager layoutManager = new LinearLayoutManager(current);
            recyclerView.SetLayoutManager(layoutManager);

            Thread thread = new Thread(() =>
            {
                string title;
                if (ODL == (int)TIPOMAN.ODS)
                {
                    title = "{0} " + current.GetString(Resource.String.manutenzioni);
                }
                else if (ODL == (int)TIPOMAN.ODL)
                {
                    title = "{0} " + current.GetString(Resource.String.ordini_di_lavoro);
                }
                else
                {
                    title = "{0} " + current.GetString(Resource.String.attivita_senza_ordine);
                }

                if (updated)
                {
                    reverseFilter = false;
                    textFilter = "";
                    current.RunOnUiThread(() =>
                    {
                        current.FindViewById<ImageButton>(Resource.Id.btnorder).SetImageResource(Resource.Drawable.ic_down);
                        current.FindViewById<SearchView>(Resource.Id.search).SetQuery("", false);
                    });
                }

                DataTable manTable;
                // Query Man
                if (string.IsNullOrEmpty(idStruttur)) // Manutenzioni
                {
                    // The state sets passed to LocalQuery.GetAllMan depend on ODL. When an element
                    // id is given, all four states are loaded for that element.
                    if (ODL == (int)TIPOMAN.ODS) // Stato Manutenzioni
                    {
                        manTable = LocalQuery.GetAllMan(new int[] { 1 });
                    }
                    else if (ODL == (int)TIPOMAN.ODL) // Stato OdL
                    {
                        manTable = LocalQuery.GetAllMan(new int[] { 2, 3, 5 });
                    }
                    else // Entrambi
                    {
                        manTable = LocalQuery.GetAllMan(new int[] { 1, 2, 3, 5 }, true);
                    }
                }
                else
                {
                    manTable = LocalQuery.GetAllMan(new int[] { 1, 2, 3, 5 },false,idStruttur);
                }

                // The adapter is created on the worker thread, but it is attached to the
                // RecyclerView only on the UI thread further down.
                if (Init)
                {
                    ListMansFiltered = new List<Manutenzione>();
                    mAdapter = new LstHolderAdapter(current, ListMansFiltered);
                    // Records the position for OnResume, then opens the detail screen with a
                    // shared-element transition from label0, or label1 when Global.Sicur is set.
                    // The cast means MakeView with Init must be given a ManList.
                    mAdapter.ItemClick += (object sender, int pos) =>
                    {
                        int manId = ListMansFiltered[pos].id;
                        ((ManList)current).ItemClicked = pos;
                        Intent i = new Intent(current, typeof(ChangeManNew));
                        i.PutExtra("IdMan", manId);
                        i.PutExtra("ODL", ODL);
                        Android.App.ActivityOptions v = ActivityOptions.MakeSceneTransitionAnimation(current, mAdapter.getView(pos).wrapLayout.label0, "manType");
                        if (Global.Sicur)
                        {
                            v = ActivityOptions.MakeSceneTransitionAnimation(current, mAdapter.getView(pos).wrapLayout.label1, "manType");
                        }
                        current.StartActivity(i, v.ToBundle());
                    };

                    if (!Global.Sicur)
                    {
                        // Shows the element's path as indented lines. Each level adds one tab, so
                        // ["A","B","C"] becomes "A\n\tB\n\t\tC\n". Jobs with their own element
                        // list ignore the click.
                        mAdapter.ElementClick += (object sender, int pos) =>
                        {
                            if (ListMansFiltered[pos].OdlSingElementi.Count == 0)
                            {
                                List<string> PathArray = LocalQuery.GetPathCodice(ListMansFiltered[pos].IdElem);
                                if (PathArray == null)
                                {
                                    Global.PopDialog(current, "Error GetPathCodice", true);
                                    return;
                                }

                                string pathCodice = "";
                                int i = 0;
                                foreach (string value in PathArray)
                                {
                                    pathCodice += (new string(Convert.ToChar("\t"), i) + value + "\n");
                                    i++;
                                }

                                Global.PopDialog(current, pathCodice, Resource.Drawable.ic_information,
                                    Android.Resource.Style.TextAppearanceSmall, GravityFlags.Left);
                            }
                        };
                    }
                    // Toggles the expanded notes of one job and redraws only that row.
                    mAdapter.NotesClick += (object sender, int pos) =>
                    {
                        ListMansFiltered[pos].isExpanded = !ListMansFiltered[pos].isExpanded;
                        current.RunOnUiThread(() =>
                        {
                            mAdapter.NotifyItemChanged(pos);
                        });
                    };

                    // Change animations are turned off so rows redrawn by NotifyItemChanged do not
                    // animate.
                    current.RunOnUiThread(() =>
                    {
                        ((SimpleItemAnimator)recyclerView.GetItemAnimator()).SupportsChangeAnimations = false;
                        recyclerView.HasFixedSize = true;
                        recyclerView.SetAdapter(mAdapter);
                    });
                }
                else
                {
                    // A reload without Init gives the adapter a new empty list at once, and the
                    // loop below fills that same list.
                    ListMansFiltered = new List<Manutenzione>();
                    current.RunOnUiThread(() =>
                    {
                        mAdapter.ChangeList(ListMansFiltered, PageTitle, title + " (" + ListMans.Count + ")");
                    });
                }

                // A null table means the query failed, so the error from the database manager is
                // shown instead.
                if (manTable == null)
                {
                    current.RunOnUiThread(() =>
                    {
                        Load?.Dismiss();
                        Global.PopDialog(current, Global.Gdbmgr.ErrorMessage, true);
                    });
                }
                else
                {
                    // The filter row is read once and applied to every job through IsVisible.
                    DataRow Filtro = Global.Gdbmgr.GetDataSet("SELECT * FROM FiltroPers").Tables[0].Rows[0];

                    // If mapping any row throws, its message is shown and the loop stops. Jobs
                    // added before that row remain in both lists.
                    foreach (DataRow r in manTable.Rows)
                    {
                        //Man Changes
                        Manutenzione man = new Manutenzione();
                        try
                        {
                            man.id = Convert.ToInt32(r["StoId"]);
                            man.F_Stato = Convert.ToInt32(r["F_Stato"]);
                            man.F_New = Convert.ToInt32(r["F_New"]);
                            man.F_Sospeso = Convert.ToInt32(r["F_Sospeso"]) == 1;
                            man.F_Validato = Convert.ToInt32(r["F_Validato"]) == 1;
                            man.F_ProgApprovata = Convert.ToInt32(r["F_ProgApprovata"]) == 1;
                            man.NoteValid = r["NoteValidazione"].ToString();
                            man.NoteCons = r["NotaCons"].ToString();
                            man.IdElem = Convert.ToInt32(r["IdStruttur"]);
                            man.CodElem = r["CodStrut"].ToString();
                            man.DescElem = r["DescStrut"].ToString();
                            man.PathId = r["PathId"].ToString();
                            // OdlSingElementi always starts empty here, so every job loaded by
                            // this method takes the path or code branch of the element filter.
                            man.ODLSing = Convert.ToInt32(r["QtaElem"]) > 0;
                            man.OdlSingElementi = new List<string>();
                            // "12,15" becomes ["12","15"], and an empty value gives an empty list,
                            // which the "free" assignment filter treats as unassigned.
                            man.IdOperatori = r["ConcatOperatori"].ToString().Split(',', StringSplitOptions.RemoveEmptyEntries).ToList();
                            man.IdResponsabile = r["IdResp"].ToString();
                            // Only aggregated jobs get a template id and statistics. The others
                            // get -1, the value that grouping, the group button and the legend
                            // test against.
                            if (Convert.ToInt32(r["F_Aggrega"]) == 1)
                            {
                                man.IdTemplPre = Convert.ToInt32(r["IdTemplPre"]);
                                if (!r.IsNull("Campione"))
                                {
                                    man.Campione = Convert.ToDouble(r["Campione"], CultureInfo.InvariantCulture);
                                }
                                if (!r.IsNull("Completamento"))
                                {
                                    man.Completamento = Convert.ToInt32(r["Completamento"]);
                                }
                            }
                            else
                            {
                                man.IdTemplPre = -1;
                                man.Campione = -1;
                                man.Completamento = -1;
                            }
                            if (man.F_Sospeso && !r.IsNull("DataSosp"))
                            {
                                man.DataSospesa = Convert.ToDateTime(r["DataSosp"]);
                            }
                            if (Global.Sicur)
                            {
                                man.Indirizzo = r["Indirizzo"].ToString();
                                man.Localita = r["Localita"].ToString();
                            }
                            if (!(r["IdPriorita"] is DBNull))
                            {
                                man.Priorita = current.GetString(Resource.String.priorita) + ": " + r["CodPrior"];
                            }

                            // Failure jobs show their failure mode, others their template code.
                            // When neither value is present, GuasTempl keeps whatever the
                            // Manutenzione constructor gives it.
                            if (Convert.ToInt32(r["F_TipMan"]) == 1) // Se Guasto guarda il modo guasto
                            {
                                if (Convert.ToString(r["IdModoGuas"]).Trim() != "")
                                {
                                    man.GuasTempl = current.GetString(Resource.String.modo_guasto) + ": " + r["CodGuast"];
                                }
                            }
                            else if (Convert.ToString(r["CodTemplPre"]).Trim() != "")
                            {
                                man.GuasTempl = "Template: " + r["CodTemplPre"];
                            }


                            // Non-preventive jobs get F_TipPrev -1. No Tipologia code checks for
                            // -1, so a corrective job (F_TipMan 1) still matches code 2, which
                            // only looks at F_TipMan.
                            if (r["F_TipPrev"] is DBNull) // Se non è prev puoi assegnarlo inconsistente
                            {
                                man.F_TipPrev = -1;
                            }
                            else
                            {
                                man.F_TipPrev = Convert.ToInt32(r["F_TipPrev"]);
                            }

                            // "*" means no alphabetic prefix. With RifNumDoc appended later, "OT"
                            // and 42 give "OT 42", while "*" and 42 give "42".
                            if (r["RifAlfDoc"].ToString() == "*")
                            {
                                man.RifAlfNum = "";
                            }
                            else
                            {
                                man.RifAlfNum = r["RifAlfDoc"] + " ";
                            }

                            man.F_TipMan = Convert.ToInt32(r["F_TipMan"]);
                            man.EtichettaMan = current.GetString(Global.GeneraEtichettaMan(Convert.ToInt32(r["F_TipMan"]), 1, man.F_TipPrev, Convert.ToInt32(r["F_Aggrega"])));
                            man.RifAlfNum += Convert.ToString(r["RifNumDoc"]);
                            man.NoteRic = r["NotaRic"].ToString();
                            man.NoteConf = r["NotaConf"].ToString();

                            // Same date choice as in OnResume: execution start once F_Stato is
                            // above 1, otherwise the requested date.
                            if (Convert.ToInt32(r["F_Stato"]) > 1)
                            {
                                man.DataOra = Global.SqlToDateTime(r["CDataI"] + " " + Convert.ToInt32(r["COraI"]).ToString("0000"));
                                man.Data = Convert.ToInt32(r["CDataI"]);
                                man.Ora = Convert.ToInt32(r["COraI"]); //cambia la data nella man se l'esecuzione è stata iniziata.
                            }
                            else
                            {
                                man.DataOra = Global.SqlToDateTime(r["DataRic"] + " " + Convert.ToInt32(r["OraRic"]).ToString("0000"));
                                man.Data = Convert.ToInt32(r["DataRic"]);
                                man.Ora = Convert.ToInt32(r["OraRic"]);
                            }
                            man.F_Approvato = Convert.ToInt32(r["F_Approvato"]) == 1;
                            if (man.F_Approvato)
                            {
                                man.DataApprov = Convert.ToDateTime(r["DataApprov"]);
                                man.NoteApprov = r["NoteApprov"].ToString();
                            }

                            // Every mapped job goes into ListMans, but only those passing the
                            // saved filter go into the list shown.
                            ListMans.Add(man);

                            // ----_------_-----
                            // Filtri
                            if (Filtro == null || IsVisible(Filtro, man, ODL))
                            {
                                ListMansFiltered.Add(man);
                            }
                            // ----_------_-----
                        }
                        catch (Exception e)
                        {
                            current.RunOnUiThread(() =>
                            {
                                Global.PopDialog(current, e.Message, true);
                            });
                            break;
                        }
                    }
                    // If grouped mode was on before the reload, the flag is flipped back first,
                    // because ShowHideOnlyAggregati flips it again. The call therefore rebuilds
                    // the grouped view from the new data.
                    current.RunOnUiThread(() =>
                    {
                        ImageButton btnGroup = current.FindViewById<ImageButton>(Resource.Id.btngroup);
                        if ((ListMans.Where(x => x.IdTemplPre != -1)).Count() == 0)
                        {
                            btnGroup.Visibility = ViewStates.Gone;
                        }
                        else
                        {
                            if (viewAggrega)
                            {
                                viewAggrega = !viewAggrega;
                                ShowHideOnlyAggregati(current, current.FindViewById<LinearLayout>(Resource.Id.LinearLegend), current.FindViewById<SearchView>(Resource.Id.search), current.FindViewById<ImageButton>(Resource.Id.btnorder), PageTitle, ODL);
                            }
                            btnGroup.Visibility = ViewStates.Visible;
                        }
                        mAdapter.NotifyDataSetChanged();
                        Load?.Dismiss();
                    });
                }
                // Runs even when the query failed. For example, 12 shown out of 40 loaded formats
                // as "12 <label> (40)".
                current.RunOnUiThread(() =>
                {
                    PageTitle.Text = String.Format(title, ListMansFiltered.Count) + " (" + Convert.ToString(ListMans.Count) + ")";
                });
            });
            thread.Start();
        }

        /// <summary>
        /// Null scans are ignored. Any other text goes to the AfterScan callback set before the
        /// scan dialog opened.
        /// </summary>
        public override void TAGScanned(string text)
        {
            if (text == null) { return; }
            AfterScan(text);
        }

        /// <summary>
        /// The fourth ancestor of the clicked end icon is taken as its TextInputLayout. Its id
        /// decides whether the scan fills the element field or the document-number field.
        /// </summary>
        public void OnClick(View v)
        {
            var T = (TextInputLayout)v.Parent.Parent.Parent.Parent;
            if (T.Id == Resource.Id.pathIcon) // Elemento
            {
                AfterScan = (x) => {
                    FindViewById<TextInputEditText>(Resource.Id.FilterTxtElement).Text = x;
                };
            }
            else
            {
                AfterScan = (x) => {
                    FindViewById<TextInputEditText>(Resource.Id.FilterTxtNumMan).Text = x; };
            }
            new AskScanDialog(this, this).Show();
        }
    }
}
