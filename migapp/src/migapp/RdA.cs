/*
 * Manages stock movements kept in the local database. It lists them in a RecyclerView, lets the
 * user add or update one through a sliding-up form, delete selected ones from the options menu,
 * and upload the whole table to a remote service. OnCreate wires the views and handlers and loads
 * the first list. Each database step opens a DBManager connection, runs one LocalQuery call and
 * closes it again, except CreateMov, which leaves the connection open for InsertMov or UpdateMov
 * to close. Network work runs on plain threads and comes back to the views through RunOnUiThread,
 * while the list, the upload button and the empty-state texts switch together between a "has
 * movements" and a "no movements" layout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using migapp.Helpers;
using AndroidX.RecyclerView.Widget;
using AndroidX.Core.Widget;
using Com.Sothree.Slidinguppanel;
using Newtonsoft.Json;

namespace migapp
{
    [Activity(Label = "MIGApp", Icon = "@drawable/Icon", Theme = "@style/MIGTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation, WindowSoftInputMode = Android.Views.SoftInput.AdjustPan)]
    public class RdA : InitActivity
    {
        /// <summary>
        /// Warehouse ids and codes, parallel by position. Both come from '|'-separated columns of
        /// Opzioni in OnCreate, and CreateMov takes the index of the chosen code and reads the id
        /// at that index. For example, MagCods "A|B" and MagIds "1|2" with "B" chosen give index 1
        /// and id "2".
        /// </summary>
        string[] MagArrayIds;
        string[] MagArrayCod;
        /// <summary>
        /// Spinner labels for the movement types. Index i here matches index i in TipArrayNum, so
        /// the two arrays must keep the same order.
        /// </summary>
        string[] TipArray;
        /// <summary>
        /// Causale values in the same order as TipArray: the first label maps to AltriIngressi, the
        /// second to AltreUscite and the third to AggiornamentoSaldi.
        /// </summary>
        Global.CausaliMovimenti[] TipArrayNum = { Global.CausaliMovimenti.AltriIngressi, Global.CausaliMovimenti.AltreUscite, Global.CausaliMovimenti.AggiornamentoSaldi };

        SlidingUpPanelLayout SlideUp;
        EditText TxtCodRicam, TxtQtaRicam;
        MovListAdapter ListAdapter;
        Google.Android.Material.TextField.MaterialAutoCompleteTextView SpnTipMov, SpnMag;
        AndroidX.RecyclerView.Widget.RecyclerView MovRecycler;
        AndroidX.RecyclerView.Widget.LinearLayoutManager mLayoutManager;
        /// <summary>
        /// Menu captured in OnPrepareOptionsMenu. Its item 0 is shown or hidden as the selection
        /// changes, and the field stays null until the menu has been prepared.
        /// </summary>
        IMenu _menu;
        /// <summary>
        /// Ids of the selected movements as last reported by the adapter through ItemSelected. It
        /// stays null until the first item click, which is why other methods test it before
        /// clearing.
        /// </summary>
        private List<int> SelectedMov;
        TextView NoMovFound, CreateOneMov;
        ImageButton BtnAddMov, BtnUploadMov;

        /// <summary>
        /// Rebuilds the menu from scratch on each call, so the delete item starts hidden and
        /// disabled; ItemSelected turns it on when at least one movement is selected.
        /// </summary>
        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            menu.Clear();
            MenuInflater.Inflate(Resource.Menu.menu_deletemov, menu);
            menu.GetItem(0).SetVisible(false);
            menu.GetItem(0).SetEnabled(false);
            _menu = menu;
            return base.OnPrepareOptionsMenu(menu);
        }

        /// <summary>
        /// Runs the delete with the ids in SelectedMov for whatever menu item was chosen, without
        /// checking which one it was. After a successful delete it reloads the whole table instead
        /// of removing rows from the adapter, so the list matches the database.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            Tuple<bool, string> res;
            DBManager dBManager = new DBManager();
            dBManager.AutoInit();
            dBManager.OpenConnection();
            res = LocalQuery.DeleteMovimento(SelectedMov, dBManager);
            dBManager.CloseConnection();
            // Item1 reports success; on failure Item2 carries the message shown to the user.
            if (res.Item1)
            {
                DataSet ds2;
                // The same DBManager is reopened for the reload, with each query bracketed by its
                // own open and close.
                dBManager.OpenConnection();
                ds2 = LocalQuery.GetMovimenti(dBManager);
                dBManager.CloseConnection();

                if (ds2 != null)
                {
                    // The adapter, its selection, SelectedMov and the menu item are all reset
                    // before refilling, so no old id carries over into the next delete.
                    ListAdapter.Clear();
                    ListAdapter.ClearSelected();
                    SelectedMov.Clear();
                    item.SetEnabled(false);
                    item.SetVisible(false);
                    ListAdapter.NotifyDataSetChanged();
                    if (ds2.Tables[0].Rows.Count > 0)
                    {
                        Movimento movimento;
                        foreach (DataRow dr in ds2.Tables[0].Rows)
                        {
                            // Rows are mapped as in OnCreate: TipMov is cast to the enum, Qta is
                            // parsed with the invariant culture so a dot is the decimal separator,
                            // and Data goes through Global.SqlToDate.
                            movimento = new Movimento
                            {
                                Id = Convert.ToInt32(dr["Id"]),
                                Causale = (Global.CausaliMovimenti)Convert.ToInt32(dr["TipMov"]),
                                CodRicam = (string)dr["CodRicam"],
                                Qta = Convert.ToDouble(dr["Qta"], CultureInfo.InvariantCulture),
                                Data = Global.SqlToDate((string)dr["Data"]),
                                CodMag = (string)dr["MagCod"]
                            };
                            ListAdapter.AddItem(movimento);
                            ListAdapter.NotifyDataSetChanged();
                        }
                    }
                    else
                    {
                        // Empty table: switch to the empty-state layout, where CreateOneMov is the
                        // way to open the form.
                        BtnUploadMov.Visibility = ViewStates.Gone;
                        MovRecycler.Visibility = ViewStates.Gone;
                        NoMovFound.Visibility = ViewStates.Visible;
                        CreateOneMov.Visibility = ViewStates.Visible;
                        BtnAddMov.Visibility = ViewStates.Gone;
                    }
                }
                else
                {
                    Global.PopDialog(this, "Error GetMovimenti - DS NULL", true);
                }
            }
            else
            {
                Global.PopDialog(this, res.Item2, true);
            }

            return base.OnOptionsItemSelected(item);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.rda);

            this.Title = this.GetString(Resource.String.RdaTitle);

            SlideUp = FindViewById<SlidingUpPanelLayout>(Resource.Id.sliding_layout);
            // Dragging is off, so the panel opens and closes only through the buttons and
            // OnBackPressed.
            SlideUp.TouchEnabled = false;

            LinearLayout lp = FindViewById<LinearLayout>(Resource.Id.LayoutMovimento);
            // The form panel is the screen width by the screen height divided by 1.3, truncated to
            // an int; on a 1300-pixel-high screen that gives 1000 pixels.
            Com.Sothree.Slidinguppanel.SlidingUpPanelLayout.LayoutParams layoutParams = new Com.Sothree.Slidinguppanel.SlidingUpPanelLayout.LayoutParams(Global.getScreenWidth(this), Convert.ToInt32(Global.getScreenHeight(this) / 1.3));
            lp.LayoutParameters = layoutParams;

            MovRecycler = FindViewById<AndroidX.RecyclerView.Widget.RecyclerView>(Resource.Id.RecyclerMov);
            mLayoutManager = new AndroidX.RecyclerView.Widget.LinearLayoutManager(this);
            // Items are laid out in reverse adapter order.
            mLayoutManager.ReverseLayout = true;
            mLayoutManager.StackFromEnd = true;
            MovRecycler.SetLayoutManager(mLayoutManager);
            MovRecycler.HasFixedSize = true;

            NoMovFound = FindViewById<TextView>(Resource.Id.TxtMovNotFounds);
            CreateOneMov = FindViewById<TextView>(Resource.Id.TxtCreateOneMov);
            BtnAddMov = FindViewById<ImageButton>(Resource.Id.BtnAddMov);
            ImageButton btnClosePanel = FindViewById<ImageButton>(Resource.Id.BtnCloseMov);
            SpnTipMov = FindViewById<Google.Android.Material.TextField.MaterialAutoCompleteTextView>(Resource.Id.SpnTipMov);
            SpnMag = FindViewById<Google.Android.Material.TextField.MaterialAutoCompleteTextView>(Resource.Id.SpnMag);
            ImageButton btnScanCodMov = FindViewById<ImageButton>(Resource.Id.BtnScanCodMov);
            ImageButton btnOpenRic = FindViewById<ImageButton>(Resource.Id.BtnOpenCatRic);
            Google.Android.Material.Button.MaterialButton btnSalvaNewMov = FindViewById<Google.Android.Material.Button.MaterialButton>(Resource.Id.btnSalvaNewMov);
            BtnUploadMov = FindViewById<ImageButton>(Resource.Id.BtnUploadMov);

            TxtCodRicam = FindViewById<EditText>(Resource.Id.TxtCodRicam);
            // Pressing Next on the code keyboard moves focus to the quantity field. TxtQtaRicam is
            // assigned on the following line, before any key event can fire.
            TxtCodRicam.EditorAction += (sender, e) => { if (e.ActionId == Android.Views.InputMethods.ImeAction.Next) { TxtQtaRicam.RequestFocus(); } };
            TxtQtaRicam = FindViewById<EditText>(Resource.Id.TxtQtaRicam);

            TipArray = new string[] { this.GetString(Resource.String.CausaleMagEC), this.GetString(Resource.String.CausaleMagUS), this.GetString(Resource.String.CausaleMagSA) };
            // Labels follow the order of TipArrayNum, and the first is preselected. SetText with
            // filter false sets it without filtering, so the dropdown does not open.
            SpnTipMov.Adapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleListItemActivated1, TipArray);
            ((AutoCompleteTextView)SpnTipMov).SetText(TipArray[0], false);

            // Each GetOneData result is turned into text and split on '|'. The two arrays are used
            // by position, so both columns must list the same number of entries in the same order.
            // The first code is preselected.
            MagArrayIds = Global.Gdbmgr.GetOneData("SELECT MagIds FROM Opzioni").ToString().Split('|');
            MagArrayCod = Global.Gdbmgr.GetOneData("SELECT MagCods FROM Opzioni").ToString().Split('|');
            SpnMag.Adapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleListItemActivated1, MagArrayCod);
            SpnMag.SetText(MagArrayCod[0], false);

            DataSet ds;
            DBManager dBManager = new DBManager();
            dBManager.AutoInit();
            dBManager.OpenConnection();
            ds = LocalQuery.GetMovimenti(dBManager);
            dBManager.CloseConnection();
            // If loading fails, the method returns here, before the adapter is created and before
            // any click handler below is attached; only the error dialog remains.
            if (ds == null)
            {
                Global.PopDialog(this, "Error GetMovimenti - DS NULL", true);
                BtnAddMov.Visibility = ViewStates.Gone;
                return;
            }

            List<Movimento> movimentos = new List<Movimento>();
            // The adapter starts with an empty list and is filled row by row. It also holds the
            // on-screen selection reported through its click events.
            ListAdapter = new MovListAdapter(this, MovRecycler, movimentos);
            MovRecycler.SetAdapter(ListAdapter);
            if (ds.Tables[0].Rows.Count > 0)
            {
                Movimento movimento;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    movimento = new Movimento
                    {
                        Id = Convert.ToInt32(dr["Id"]),
                        Causale = (Global.CausaliMovimenti)Convert.ToInt32(dr["TipMov"]),
                        CodRicam = (string)dr["CodRicam"],
                        Qta = Convert.ToDouble(dr["Qta"], CultureInfo.InvariantCulture),
                        Data = Global.SqlToDate((string)dr["Data"]),
                        CodMag = (string)dr["MagCod"]
                    };
                    ListAdapter.AddItem(movimento);
                    ListAdapter.NotifyDataSetChanged();
                }
            }
            else
            {
                BtnUploadMov.Visibility = ViewStates.Gone;
                MovRecycler.Visibility = ViewStates.Gone;
                NoMovFound.Visibility = ViewStates.Visible;
                CreateOneMov.Visibility = ViewStates.Visible;
                BtnAddMov.Visibility = ViewStates.Gone;
            }

            // Opening the form drops any current selection and hides the delete item, so a delete
            // cannot run on rows selected before the form was used.
            BtnAddMov.Click += (a, b) =>
            {
                SlideUp.SetPanelState(Com.Sothree.Slidinguppanel.SlidingUpPanelLayout.PanelState.Expanded);
                if (SelectedMov != null)
                {
                    SelectedMov.Clear();
                }
                ListAdapter.ClearSelected();
                _menu.GetItem(0).SetVisible(false);
                _menu.GetItem(0).SetEnabled(false);
            };
            CreateOneMov.Click += (a, b) =>
            {
                SlideUp.SetPanelState(Com.Sothree.Slidinguppanel.SlidingUpPanelLayout.PanelState.Expanded);
            };

            btnClosePanel.Click += (a, b) =>{ SlideUp.SetPanelState(Com.Sothree.Slidinguppanel.SlidingUpPanelLayout.PanelState.Collapsed); };
            btnOpenRic.Click += OpenListRicam;
            // Opens AskScanDialog for this activity; a scanned code is handled by TAGScanned
            // below, which fills TxtCodRicam.
            btnScanCodMov.Click += (a, b) =>{ new AskScanDialog(this, this, "").Show();  };
            btnSalvaNewMov.Click += CreateMov;

            // Asks for confirmation before uploading. The dialog cannot be cancelled by back or an
            // outside touch, so one of its two buttons closes it, and only OK starts
            // UploadMovimenti.
            BtnUploadMov.Click += (a, b) =>
            {
                Dialog showDialog = new Dialog(this);
                showDialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
                showDialog.SetCancelable(false);
                showDialog.SetContentView(Resource.Layout.popup_layout);

                TextView text = (TextView)showDialog.FindViewById(Resource.Id.TxtMessage);
                text.Text = GetString(Resource.String.UploadMov);
                TextViewCompat.SetTextAppearance(text, Android.Resource.Style.TextAppearanceDeviceDefaultSmall);
                text.Gravity = GravityFlags.Center;
                text.SetTextColor(new Color(0, 0, 0));

                Google.Android.Material.Button.MaterialButton btnDismiss = (Google.Android.Material.Button.MaterialButton)showDialog.FindViewById(Resource.Id.BtnOk);
                Google.Android.Material.Button.MaterialButton btnCancel = (Google.Android.Material.Button.MaterialButton)showDialog.FindViewById(Resource.Id.BtnCancel);

                ImageView resultImg = showDialog.FindViewById<ImageView>(Resource.Id.ResultIm);
                resultImg.SetImageResource(Resource.Drawable.questionmark48px);

                btnDismiss.Click += (c, d) => { showDialog.Dismiss(); UploadMovimenti(); };
                btnCancel.Click += (c, d) => { showDialog.Dismiss(); };

                // Transparent window background, so only the popup layout's own shape shows.
                showDialog.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));
                showDialog.Show();
            };

            // Short and long clicks share one handler; both deliver the adapter's current list of
            // selected ids.
            ListAdapter.ItemClick += ItemSelected;
            ListAdapter.ItemLongClick += ItemSelected;
        }
        /// <summary>
        /// Sends every row of the local Movimenti table to the remote service. Only when the
        /// service reports success does it delete them locally and switch to the empty-state
        /// layout. The work runs on a background thread, and each view change goes through
        /// RunOnUiThread.
        /// </summary>
        private void UploadMovimenti()
        {
            var Load = Global.Loading(this, GetString(Resource.String.Loading));
            Load.Show();
            new System.Threading.Thread(new System.Threading.ThreadStart(delegate
            {
                // No connection: nothing is read or sent and the local rows stay as they are.
                if (!Global.IsConn())
                {
                    RunOnUiThread(() =>
                    {
                        Load.Dismiss();
                        Global.PopDialog(this, GetString(Resource.String.NoInternet), false);
                    });

                    return;
                }
                DBManager dBManager = new DBManager();
                dBManager.AutoInit();
                dBManager.OpenConnection();
                // SELECT * reads the full table at once, and the DataSet is passed unchanged to
                // the service.
                DataSet Ds = dBManager.GetDataSet("SELECT * FROM Movimenti");
                dBManager.CloseConnection();
                string msgErr = "";

                try
                {
                    // The service fills msgErr through ref; it is shown when the call returns
                    // false.
                    if (Global.GlobalService.UploadMovimenti(Settings.Database, Settings.Username, Settings.Password, ref msgErr, Ds))
                    {
                        dBManager.OpenConnection();
                        // The local delete runs only after the server accepted the upload, so on a
                        // false result or a thrown exception the rows are kept.
                        dBManager.Execute("DELETE FROM Movimenti");
                        if (dBManager.HasError)
                        {
                            RunOnUiThread(() => 
                            { 
                                Global.PopDialog(this, "Error Delete Movimenti", true); 
                            });
                            dBManager.CloseConnection();
                            return;
                        }
                        dBManager.CloseConnection();
                        // The local table is now empty: clear the adapter and the selection, hide
                        // the delete item and show the empty-state layout.
                        RunOnUiThread(() =>
                        {
                            ListAdapter.Clear();
                            ListAdapter.ClearSelected();
                            if (SelectedMov != null)
                            {
                                SelectedMov.Clear();
                            }
                            _menu.GetItem(0).SetVisible(false);
                            _menu.GetItem(0).SetEnabled(false);
                            ListAdapter.NotifyDataSetChanged();
                            BtnUploadMov.Visibility = ViewStates.Gone;
                            MovRecycler.Visibility = ViewStates.Gone;
                            NoMovFound.Visibility = ViewStates.Visible;
                            CreateOneMov.Visibility = ViewStates.Visible;
                            BtnAddMov.Visibility = ViewStates.Gone;
                            Global.PopToast(this, this.GetString(Resource.String.UploadDone), ToastLength.Long, Color.LightGreen, GravityFlags.Bottom | GravityFlags.CenterHorizontal, 0, Global.GetActionBarHeight(this) + 40);
                            Load.Dismiss();
                        });
                    }
                    else
                    {
                        RunOnUiThread(() =>
                        {
                            Load.Dismiss();
                            Global.PopDialog(this, "Server Error: " + msgErr, true);
                        });
                    }
                }
                catch (Exception ex)
                {
                    // Any exception thrown inside the try, including one from the service call,
                    // closes the loading dialog and shows its message.
                    RunOnUiThread(() =>
                    {
                        Load.Dismiss();
                        Global.PopDialog(this, ex.Message, true);
                    });
                }
            })).Start();
        }
        /// <summary>
        /// Receives the adapter's selected-id list and keeps it in SelectedMov for the delete. It
        /// shows and enables the delete item only while that list is non-empty. An exception here,
        /// for example from _menu still being null, is shown as a dialog.
        /// </summary>
        private void ItemSelected(object sender, List<int> e)
        {
            SelectedMov = e;
            try
            {
                _menu.GetItem(0).SetVisible(e.Count > 0);
                _menu.GetItem(0).SetEnabled(e.Count > 0);
            }
            catch (Exception ex)
            {
                Global.PopDialog(this, ex.Message, true);
            }         
        }
        /// <summary>
        /// Saves the form. It checks that code and quantity are filled, maps the chosen labels to a
        /// Causale and a warehouse id, and looks for an existing movement with the same type, code,
        /// date and warehouse. If one exists, the user chooses between updating it and inserting a
        /// new row; otherwise a row is inserted at once.
        /// </summary>
        private void CreateMov(object sender, EventArgs e)
        {
            try
            {
                Android.Views.InputMethods.InputMethodManager imm = (Android.Views.InputMethods.InputMethodManager)GetSystemService(Android.Content.Context.InputMethodService);
                // Hides the soft keyboard using the window token of the focused view.
                imm.HideSoftInputFromWindow(CurrentFocus.WindowToken, 0);

                if (TxtQtaRicam.Text == "" || TxtCodRicam.Text == "")
                {
                    Global.PopDialog(this, this.GetString(Resource.String.GenericFieldError), false);
                    return;
                }
                // These lookups rely on the field text matching one entry exactly. Text that
                // matches no entry gives -1, the array access throws, and the catch below turns
                // that into a dialog.
                Global.CausaliMovimenti Causale = TipArrayNum[Array.IndexOf(TipArray, SpnTipMov.Text)];
                string MagId = MagArrayIds[Array.IndexOf(MagArrayCod, SpnMag.Text)];
                string MagCod = SpnMag.Text;
                // The current time is used both to look for an existing movement and as the date
                // of a new one.
                DateTime data = DateTime.Now;

                DBManager dBManager = new DBManager();
                dBManager.AutoInit();
                // The connection is opened here and left open while the choice dialog is showing;
                // InsertMov and UpdateMov close it.
                dBManager.OpenConnection();
                int Id_Exist = LocalQuery.GetIdMovimento(Causale, TxtCodRicam.Text, data, MagId, dBManager);
                // GetIdMovimento returns -1 when no matching movement exists.
                if (Id_Exist != -1)
                {
                    Dialog showDialog = new Dialog(this);
                    showDialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
                    // Not cancelable, so the user must press one of the buttons, and both button
                    // paths end in a method that closes the open connection.
                    showDialog.SetCancelable(false);
                    showDialog.SetContentView(Resource.Layout.popup_layout);
                    showDialog.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));

                    TextView text = (TextView)showDialog.FindViewById(Resource.Id.TxtMessage);
                    text.Text = this.GetString(Resource.String.UpdateMovimento);
                    text.Gravity = GravityFlags.CenterHorizontal;
                    text.SetTextAppearance(Android.Resource.Style.TextAppearanceMedium);

                    Google.Android.Material.Button.MaterialButton btnOk = (Google.Android.Material.Button.MaterialButton)showDialog.FindViewById(Resource.Id.BtnOk);
                    btnOk.Text = this.GetString(Resource.String.UpdateYes);
                    Google.Android.Material.Button.MaterialButton btnCancel = (Google.Android.Material.Button.MaterialButton)showDialog.FindViewById(Resource.Id.BtnCancel);
                    btnCancel.Text = this.GetString(Resource.String.UpdateNo);

                    ImageView resultImg = showDialog.FindViewById<ImageView>(Resource.Id.ResultIm);
                    resultImg.SetImageResource(Resource.Drawable.questionmark48px);

                    btnOk.Click += (a, b) => { UpdateMov(dBManager, Id_Exist); showDialog.Dismiss(); };
                    // Choosing No keeps the existing movement and inserts a separate one with the
                    // same data.
                    btnCancel.Click += (a, b) => { InsertMov(dBManager, Causale, MagId, MagCod, data); showDialog.Dismiss(); };

                    showDialog.Show();
                }
                else
                {
                    InsertMov(dBManager, Causale, MagId, MagCod, data);
                }
            }
            catch (Exception ex)
            {
                Global.PopDialog(this, ex.Message, true);
            }
            
        }
        /// <summary>
        /// Inserts a movement from the form fields on a connection the caller has already opened,
        /// then closes it. On success the new row, with the id returned in Item3, is added to the
        /// adapter, the form is cleared and the list layout is shown. That last step also covers
        /// the case where the list was empty before.
        /// </summary>
        private void InsertMov(DBManager dBManager, Global.CausaliMovimenti Causale, string IdMag, string CodMag, DateTime data)
        {
            Tuple<bool, string, int> res;
            // Quantity is passed as raw text, and the displayed value is read through ToNum, so a
            // comma decimal from the keyboard counts as a dot.
            res = LocalQuery.InsertMovimento(Causale, TxtCodRicam.Text, IdMag, CodMag, TxtQtaRicam.Text, data, dBManager);
            dBManager.CloseConnection();
            if (res.Item1)
            {
                ListAdapter.AddItem(new Movimento
                {
                    Id = res.Item3,
                    Causale = Causale,
                    CodRicam = TxtCodRicam.Text,
                    Qta = Convert.ToDouble(Extensions.ToNum(TxtQtaRicam.Text), CultureInfo.InvariantCulture),
                    Data = data,
                    CodMag = CodMag
                });
                ListAdapter.NotifyDataSetChanged();
                // Scrolls to adapter position 0 with no offset.
                mLayoutManager.ScrollToPositionWithOffset(0, 0);

                Global.PopToast(this, this.GetString(Resource.String.InsertMovimento), ToastLength.Short, Color.LightGreen, GravityFlags.Bottom | GravityFlags.CenterHorizontal, 0, Global.GetActionBarHeight(this) + 40);
                TxtCodRicam.Text = "";
                TxtQtaRicam.Text = "";

                BtnUploadMov.Visibility = ViewStates.Visible;
                MovRecycler.Visibility = ViewStates.Visible;
                NoMovFound.Visibility = ViewStates.Gone;
                CreateOneMov.Visibility = ViewStates.Gone;
                BtnAddMov.Visibility = ViewStates.Visible;
            }
            else
            {
                Global.PopDialog(this, res.Item2, true);
            }
        }
        /// <summary>
        /// Updates the quantity of an existing movement on the caller's open connection, closes it,
        /// and on success updates the matching adapter item by id. The layout is left as is because
        /// the movement was already listed.
        /// </summary>
        private void UpdateMov(DBManager dBManager, int IdMov)
        {
            Tuple<bool, string> res;
            res = LocalQuery.UpdateMovimento(IdMov, TxtQtaRicam.Text, dBManager);
            dBManager.CloseConnection();
            if (res.Item1)
            {
                // The quantity text goes through ToNum before invariant parsing, as in InsertMov.
                ListAdapter.UpdateItem(IdMov, Convert.ToDouble(Extensions.ToNum(TxtQtaRicam.Text), CultureInfo.InvariantCulture));
                ListAdapter.NotifyDataSetChanged();

                Global.PopToast(this, this.GetString(Resource.String.UpdatedMovimento), ToastLength.Short, Color.LightGreen, GravityFlags.Bottom | GravityFlags.CenterHorizontal, 0, Global.GetActionBarHeight(this) + 40);
                TxtCodRicam.Text = "";
                TxtQtaRicam.Text = "";
            }
            else
            {
                Global.PopDialog(this, res.Item2, true);
            }
        }
        /// <summary>
        /// Checks connectivity on a background thread, then on the UI thread either opens
        /// ArchivList for the Ricambi archive with request code 1 or shows the no-internet dialog.
        /// The chosen code comes back in OnActivityResult.
        /// </summary>
        void OpenListRicam(Object sender, EventArgs e)
        {
            var Load = Global.Loading(this, GetString(Resource.String.Loading));
            Load.Show();
            new System.Threading.Thread(new System.Threading.ThreadStart(() => {
                bool IsConn = Global.IsConn();
                RunOnUiThread(() => {
                    if (IsConn)
                    {
                        Intent intent = new Intent(this, typeof(ArchivList));
                        intent.PutExtra("Type", (int)Global.Archive.Ricambi);
                        Load.Dismiss();
                        StartActivityForResult(intent, 1);
                    }
                    else
                    {
                        Load.Dismiss();
                        Global.PopDialog(this, GetString(Resource.String.NoInternet), false);
                    }
                });
            })).Start();
        }
        public override void OnBackPressed()
        {
            // Back first closes an expanded form panel; only when the panel is not expanded does
            // it leave the activity.
            if (SlideUp.GetPanelState() == Com.Sothree.Slidinguppanel.SlidingUpPanelLayout.PanelState.Expanded)
            {
                SlideUp.SetPanelState(Com.Sothree.Slidinguppanel.SlidingUpPanelLayout.PanelState.Collapsed);
            }
            else
            {
                base.OnBackPressed();
            }
        }
        protected override void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Request code 1 is the one OpenListRicam uses; the CodRicam extra fills the code
            // field.
            if (requestCode == 1 && resultCode == Result.Ok)
            {
                TxtCodRicam.Text = data.GetStringExtra("CodRicam");
            }
        }
        /// <summary>
        /// Handles a scanned code. When online, the code is checked with GetRicambio and put in the
        /// code field only if found; otherwise an error dialog is shown and the field is left
        /// unchanged. When offline, the code is accepted without a check. The other values
        /// GetRicambio returns through ref are not used here.
        /// </summary>
        public override void TAGScanned(string text)
        {
            Dialog Load = Global.Loading(this, GetString(Resource.String.Loading));
            Load.Show();
            new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                try
                {
                    bool IsConn = Global.IsConn();
                    int IdRicam = 0;
                    string PrzListCod = "";
                    string Description = "";
                    bool Active = false;
                    string CodRicChiave = "";
                    int? IdLegRicChiave = null;
                    // GetRicambio runs here on the worker thread, inside the try; the UI-thread
                    // callback only shows its result.
                    bool found = IsConn && Global.GlobalService.GetRicambio(Settings.Database, Settings.Username, Settings.Password, text.ToString(), ref IdRicam, ref PrzListCod, ref Description, ref Active, ref IdLegRicChiave, ref CodRicChiave);
                    RunOnUiThread(() => {
                        Load.Dismiss();
                        if (IsConn)
                        {
                            if (!found)
                            {
                                Global.PopDialog(this, this.GetString(Resource.String.Opps), false);
                                return;
                            }
                            TxtCodRicam.Text = text.ToString();
                        }
                        else
                        {
                            TxtCodRicam.Text = text.ToString();
                        }
                    });
                }
                catch (Exception ex)
                {
                    // Errors from the connectivity check or the lookup close the loading dialog
                    // and show the exception message.
                    RunOnUiThread(() =>
                    {
                        Load.Dismiss();
                        Global.PopDialog(this, ex.Message, true);
                    });
                }
            })).Start();
        }

    }
}
