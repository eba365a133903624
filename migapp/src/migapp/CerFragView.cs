/*
 * Shows a set of CER records for one IdRitiro as swipeable pages and saves edits to each record's
 * fields. The activity reads an int array ("PosList") and an IdRitiro from its Intent and gives
 * them to CERFragAdapter, which creates one CERFragment per array entry. Each fragment reads its
 * fields from the local Ritiri_CER table, fills text boxes and two spinners, and attaches
 * listeners. When the user edits a field, a matching *Changed method runs off the UI thread: it
 * checks connectivity, sends the value to the remote service, then writes it locally, and the
 * control turns green only when both writes succeed.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager2.Widget;
using System;
using System.Globalization;
using AndroidX.ViewPager2.Adapter;
using AndroidX.Fragment.App;
using AndroidX.Lifecycle;
using System.Threading;
using migapp.Helpers;

namespace migapp
{
    /// <summary>
    /// Listing orientation and screen size in ConfigurationChanges keeps the activity alive on
    /// rotation, so OnCreate does not run again and the pager keeps its current page and adapter.
    /// </summary>
    [Activity(Label = "MIGApp", Icon = "@drawable/Icon", Theme = "@style/MIGTheme", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class CerFragView : InitFragActivity
    {
        private ViewPager2 mPager;
        private CERFragAdapter mPageAdapter;
        /// <summary>
        /// Kept so the Back key can hand the same IdRitiro on to ChangeRitiro.
        /// </summary>
        private int Ritiro;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.CerFragView);
            // The caller must supply the "PosList" extra, because the adapter reads its Length for
            // the page count. A missing "IdRitiro" becomes 0.
            int[] CerList = Intent.GetIntArrayExtra("PosList");
            Ritiro = Intent.GetIntExtra("IdRitiro", 0);
            ActionBar.Title = GetString(Resource.String.title_activity_DetailRitiro);
            
            mPager = FindViewById<ViewPager2>(Resource.Id.Pager);
            // The adapter gets the support FragmentManager and this activity's Lifecycle, which
            // FragmentStateAdapter uses to own the page fragments and save or restore their state.
            mPageAdapter = new CERFragAdapter(SupportFragmentManager, Lifecycle, CerList, Ritiro);
            mPager.Adapter = mPageAdapter;

            // Hides the progress bar once the adapter is attached. Each page loads its own data
            // when its view is created.
            ProgressBar loadingDialog = FindViewById<ProgressBar>(Resource.Id.loadingPanelCER);
            loadingDialog.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Handles Back by finishing this activity and then starting ChangeRitiro with the same
        /// IdRitiro. Because this activity is finished first, going back from ChangeRitiro does not
        /// return here. Other keys go to the base handler.
        /// </summary>
        public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                Intent ChangeRitiro = new Intent(this, typeof(ChangeRitiro));
                ChangeRitiro.PutExtra("IdRitiro", Ritiro);
                Finish();
                StartActivity(ChangeRitiro);
                return false;
            }
            return base.OnKeyDown(keyCode, e);
        }

        /// <summary>
        /// Tag scans are ignored on this screen.
        /// </summary>
        public override void TAGScanned(string text)
        {
        }
    }

    /// <summary>
    /// Holds one page per entry of CerList. Every page gets the same IdRitiro, the total count and
    /// its own index.
    /// </summary>
    public class CERFragAdapter : FragmentStateAdapter
    {
        private int[] CerList;
        readonly int IdRitiro;

        public CERFragAdapter(AndroidX.Fragment.App.FragmentManager fm, Lifecycle lf, int[] CerList, int IdRitiro) : base(fm, lf)
        {
            this.CerList = CerList;
            this.IdRitiro = IdRitiro;
        }

        public override int ItemCount
        {
            get { return CerList.Length; }
        }

        /// <summary>
        /// Position is the zero-based pager index. For example, with CerList {7, 9, 12}, position 1
        /// creates the fragment for IdCer 9 with count 3 and position 1.
        /// </summary>
        public override AndroidX.Fragment.App.Fragment CreateFragment(int position)
        {
            return CERFragment.NewInstance(CerList[position], IdRitiro, ItemCount, position);
        }
    }

    /// <summary>
    /// Shows and edits one Ritiri_CER row, keyed by IdCer and IdRitiro. The public parameterless
    /// constructor lets Android recreate the fragment, and it then restores the values from
    /// Arguments. For that reason the inputs travel in a Bundle rather than in fields.
    /// </summary>
    public class CERFragment : AndroidX.Fragment.App.Fragment
    {
        public CERFragment()
        {
        }

        public static CERFragment NewInstance(int IdCer, int idRitiro, int count, int position)
        {
            var frag = new CERFragment();
            var args = new Bundle();
            args.PutInt(ID_CER, IdCer);
            args.PutInt(ID_RITIRO, idRitiro);
            args.PutInt(COUNT, count);
            args.PutInt(POS, position);
            frag.Arguments = args;
            return frag;
        }
        /// <summary>
        /// These are the Bundle keys written by NewInstance and read back in OnCreateView.
        /// </summary>
        static readonly string ID_CER = "id_CER";
        static readonly string ID_RITIRO = "id_Ritiro";
        static readonly string COUNT = "count";
        static readonly string POS = "pos";

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.CerFragment, container, false);

            // -1 marks a missing id. Position becomes one-based for display and navigation, so a
            // stored pos of 0 gives Position 1.
            int IdCER = Arguments.GetInt(ID_CER, -1);
            int IdRitiro = Arguments.GetInt(ID_RITIRO, -1);
            int Count = Arguments.GetInt(COUNT, 0);
            int Position = Arguments.GetInt(POS, 0) + 1;

            // If either id is missing, the method shows an error dialog and returns the inflated
            // layout without filling it or attaching any listeners.
            if (IdRitiro == -1 || IdCER == -1)
            {
                Global.PopDialog(Activity, "Error Getting Arguments - " + IdCER + "-" + IdRitiro, true);
                return view;
            }


            // Each field is fetched by its own single-value query that shares this FROM/WHERE
            // suffix. Convert.ToString turns a null or DBNull result into "", and the later empty
            // checks rely on that. Qta is converted with the invariant culture, so a decimal value
            // is shown with a '.' separator.
            string sql = " FROM Ritiri_CER WHERE IdCer=" + IdCER + " AND IdRichRitiro=" + IdRitiro;
            string CodCer = System.Convert.ToString(Global.Gdbmgr.GetOneData("SELECT CodCer" + sql));
            string DescCer = System.Convert.ToString(Global.Gdbmgr.GetOneData("SELECT DescCer" + sql));
            string QtaCer =  System.Convert.ToString(Global.Gdbmgr.GetOneData("SELECT Qta" + sql), CultureInfo.InvariantCulture);
            string NFormulario =  System.Convert.ToString(Global.Gdbmgr.GetOneData("SELECT NumFormulario" + sql));
            string F_Peso = System.Convert.ToString(Global.Gdbmgr.GetOneData("SELECT F_Peso" + sql));
            string F_Dest = System.Convert.ToString(Global.Gdbmgr.GetOneData("SELECT F_Dest" + sql));
            string NumColli =  System.Convert.ToString(Global.Gdbmgr.GetOneData("SELECT NumColli" + sql));
            string DataForm =  System.Convert.ToString(Global.Gdbmgr.GetOneData("SELECT DataForm" + sql));
            string PesoVer =  System.Convert.ToString(Global.Gdbmgr.GetOneData("SELECT PesoVer" + sql));

            TextView TxtView_Count = (TextView)view.FindViewById(Resource.Id.count);
            TextView TxtView_Position = (TextView)view.FindViewById(Resource.Id.position);
            TextView TxtView_DescCer = (TextView)view.FindViewById(Resource.Id.DescCode);
            EditText TxtQtaCER = (EditText)view.FindViewById(Resource.Id.QtaCER);
            EditText TxtNFormulario = (EditText)view.FindViewById(Resource.Id.NFormulario);
            Spinner SpnCheckPeso = (Spinner)view.FindViewById(Resource.Id.CheckPeso);
            Spinner SpnDestinazione = (Spinner)view.FindViewById(Resource.Id.Destinazione);
            EditText TxtNColli = (EditText)view.FindViewById(Resource.Id.NColli);
            EditText TxtDataForm = (EditText)view.FindViewById(Resource.Id.DataForm);
            EditText TxtPesoVer = (EditText)view.FindViewById(Resource.Id.PesoVerificato);
            ImageView BtnBack = (ImageView)view.FindViewById(Resource.Id.btnLeftArrow);
            ImageView BtnNext = (ImageView)view.FindViewById(Resource.Id.btnRightArrow);
            // The arrow handlers below move the pager that belongs to the host activity.
            ViewPager2 pager = (ViewPager2)Activity.FindViewById(Resource.Id.Pager);
            
            // Position is one-based and the pager index is zero-based, so the previous page is at
            // Position - 2. For example, Position 3 moves to index 1, the second page.
            BtnBack.Click += (sender, e) =>
            {
                if (Position > 1)
                {
                    pager.SetCurrentItem(Position - 2, true);
                }
            };
            // Position, used as a zero-based index, already points at the next page. For example,
            // Position 2 of 3 moves to index 2, the third page.
            BtnNext.Click += (sender, e) =>
            {
                if (Position < Count)
                {
                    pager.SetCurrentItem(Position, true);
                }
            };
            // Hides the arrow at each end, so a single page shows neither arrow. Invisible keeps
            // the arrow's layout space.
            if (Position == 1)
            {
                BtnBack.Visibility = ViewStates.Invisible;
            }
            if (Position == Count)
            {
                BtnNext.Visibility = ViewStates.Invisible;
            }

            //drop down menu with list
            string[] CheckPesoArray = { GetString(Resource.String.check_wrong), GetString(Resource.String.check_OK), GetString(Resource.String.check_Empty) };
            // The stored flag values F_Peso and F_Dest are used directly as spinner indexes, so
            // the order of each array must match the 0–2 flag values saved in the database and
            // sent to the service.
            string[] DestinazioneArray = { GetString(Resource.String.Destinazione_Recupero), GetString(Resource.String.Destinazione_Smaltimento), GetString(Resource.String.select_this) };

            ArrayAdapter PesoAdapter = new ArrayAdapter(Context, Android.Resource.Layout.SimpleDropDownItem1Line, CheckPesoArray);
            SpnCheckPeso.Adapter = PesoAdapter;

            ArrayAdapter DestAdapter = new ArrayAdapter(Context, Android.Resource.Layout.SimpleDropDownItem1Line, DestinazioneArray);
            SpnDestinazione.Adapter = DestAdapter;

            // The view with id count displays CodCer. The position view shows, for example,
            // "(2/5)".
            TxtView_Count.Text = CodCer;
            TxtView_Position.Text = "(" + Position + "/" + Count + ")";
            // An empty description removes the row (Gone) rather than leaving a blank line.
            if (DescCer.Length > 0)
            {
                TxtView_DescCer.Text = DescCer;
            }
            else
                TxtView_DescCer.Visibility = ViewStates.Gone;
            TxtQtaCER.Text = QtaCer;
            TxtNFormulario.Text = NFormulario;
            TxtNColli.Text = NumColli;

            // An empty flag becomes "0" because Convert.ToInt32("") throws a FormatException. An
            // unset flag therefore selects the first entry.
            if (F_Peso == "")
                F_Peso = "0";
            SpnCheckPeso.SetSelection(System.Convert.ToInt32(F_Peso));
            if (F_Dest == "")
                F_Dest = "0";
            SpnDestinazione.SetSelection(System.Convert.ToInt32(F_Dest));

            // The stored date is parsed by Global.SqlToDate and shown with the current culture's
            // short date pattern ("d"). An empty value stays empty.
            TxtDataForm.Text = DataForm == "" ? "" : Global.SqlToDate(DataForm).ToString("d");
            TxtPesoVer.Text = PesoVer;
            // Each WriteDelayMask wraps a TimerCallback that saves the value through a *Changed
            // method. Those methods make network and database calls, so UI updates go through
            // RunOnUiThread. Green text (45,145,51) marks a value saved both remotely and locally.
            // On failure the colour does not change and the *Changed method shows a dialog.
            TxtQtaCER.AddTextChangedListener(new ClassExtender.WriteDelayMask(new TimerCallback(delegate (object QtaCER)
            {
                if (QtaCERChanged(IdRitiro, IdCER, TxtQtaCER.Text, Activity))
                    Activity.RunOnUiThread(() => { TxtQtaCER.SetTextColor(new Android.Graphics.Color(45, 145, 51)); });
            })));

            // The value saved here comes from the callback's state argument via ToString, not from
            // the box's Text.
            TxtNFormulario.AddTextChangedListener(new ClassExtender.WriteDelayMask(new TimerCallback(delegate (object NFormulario)
            {
                if (NumFormChanged(IdRitiro, IdCER, NFormulario.ToString(), Activity))
                    Activity.RunOnUiThread(() => { TxtNFormulario.SetTextColor(new Android.Graphics.Color(45, 145, 51)); });

            })));
            TxtNColli.AddTextChangedListener(new ClassExtender.WriteDelayMask(new TimerCallback(delegate (object NColli)
            {
                if (NColliChanged(IdRitiro, IdCER, NColli.ToString(), Activity))
                    Activity.RunOnUiThread(() => { TxtNColli.SetTextColor(new Android.Graphics.Color(45, 145, 51)); });

            })));
            // prevPeso holds the last index known to be saved. The early return skips selection
            // events for that same index, such as the one reported for the selection set from the
            // database above, so no redundant save is sent.
            int prevPeso = Convert.ToInt32(F_Peso);
            SpnCheckPeso.ItemSelected += delegate (object sender, AdapterView.ItemSelectedEventArgs e)
            {
                if (e.Position == prevPeso)
                {
                    return;
                }       
                // The selected position and Activity are read on the UI thread and captured before
                // the work is queued. The background delegate therefore uses the values from the
                // moment of the event.
                int pos = e.Position;
                Activity act = Activity;
                // The service and database calls run on the thread pool so the UI thread is not
                // blocked.
                ThreadPool.QueueUserWorkItem(delegate
                {
                    if (F_PesoChanged(IdRitiro, IdCER, pos, act))
                    {
                        // prevPeso changes only after a successful save. If a save fails, picking
                        // the same entry again triggers another attempt. Success is shown by the
                        // spinner's background colour rather than its text colour.
                        act.RunOnUiThread(() => { prevPeso = pos; SpnCheckPeso.SetBackgroundColor(new Android.Graphics.Color(45, 145, 51)); });
                    }
                });
            };
            
            // Works like the weight spinner above, tracking the last saved destination index.
            int prevDest = Convert.ToInt32(F_Dest);
            SpnDestinazione.ItemSelected += delegate (object sender, AdapterView.ItemSelectedEventArgs e)
            {
                if (e.Position == prevDest)
                {
                    return;
                }
                
                int pos = e.Position;
                Activity act = Activity;
                ThreadPool.QueueUserWorkItem(delegate
                {
                    if (F_DestChanged(IdRitiro, IdCER, pos, act))
                    {
                        act.RunOnUiThread(() => { prevDest = pos; SpnDestinazione.SetBackgroundColor(new Android.Graphics.Color(45, 145, 51)); });
                    }
                });
            };

            // Saves the verified weight the same way as the other text fields, using the
            // callback's state argument as the value.
            TxtPesoVer.AddTextChangedListener(new ClassExtender.WriteDelayMask(new TimerCallback(delegate (object PesoVer)
            {
                if (PesoVerChanged(IdRitiro, IdCER, PesoVer.ToString(), Activity))
                    Activity.RunOnUiThread(() => { TxtPesoVer.SetTextColor(new Android.Graphics.Color(45, 145, 51)); });
            })));
            // DatePickerDialog expects a zero-based month while DateTime.Month runs 1–12, hence
            // today.Month - 1. For example, March is passed as 2. The picker always opens on
            // today, not on the stored date.
            TxtDataForm.Click += delegate
            {
                DateTime today = DateTime.Today;
                var _dialog = new Android.App.DatePickerDialog(Activity, delegate (object c, DatePickerDialog.DateSetEventArgs i)
                {
                    // The box shows the chosen date at once. Global.DateToSql produces the form
                    // sent to the service and the local store, and the save itself runs on the
                    // thread pool.
                    TxtDataForm.Text = i.Date.ToShortDateString();
                    string sqlDate = Global.DateToSql(i.Date);
                    Activity act = Activity;
                    ThreadPool.QueueUserWorkItem(delegate
                    {
                        if (DataFormChanged(IdRitiro, IdCER, sqlDate, act))
                        {
                            act.RunOnUiThread(() => { TxtDataForm.SetTextColor(new Android.Graphics.Color(45, 145, 51)); });
                        }
                    });


                }, today.Year, today.Month-1, today.Day);
                _dialog.Show();
            };
            return view;
        }
       
        /// <summary>
        /// Saves a quantity in a fixed order: check the connection, call the remote service, then
        /// update the local row only if the service succeeded. The local copy is never written
        /// ahead of the server. The method returns true only when both writes succeed. Every
        /// failure path shows its dialog through RunOnUiThread, because callers run this off the UI
        /// thread. The service fills ErrMsg by ref, and its text is added to that dialog.
        /// </summary>
        private bool QtaCERChanged(int IdRitiro, int IdCer, string value, Activity act)
        {
            string ErrMsg = "";
            bool conn = Global.IsConn();
            if (conn)
            {
                bool Esito = Global.GlobalService.SetQtaCER(Settings.Database, Settings.Username, Settings.Password, IdRitiro.ToString(), IdCer.ToString(), value, ref ErrMsg);
                if (Esito)
                {
                    
                    bool resp = LocalQuery.SetQtaCER(IdRitiro, IdCer, value);
                    if (!resp)
                    {
                        act.RunOnUiThread(() => { Global.PopDialog(act, "Error SetQtaCER", true); });
                        return false;
                    }
                    
                }
                else
                {
                    act.RunOnUiThread(() => { Global.PopDialog(act, "Error ServiceSetQtaCER - " + ErrMsg, true); });
                    return false;
                }
            }
            else
            {
                act.RunOnUiThread(() => { Global.PopDialog(act, act.GetString(Resource.String.msg_errAssCert_noConn), false); });
                return false;
            }
            return true;
        }

        /// <summary>
        /// Follows the same connectivity, remote, then local sequence as QtaCERChanged, for the
        /// form number.
        /// </summary>
        private bool NumFormChanged(int IdRitiro, int IdCer, string value, Activity act)
        {
            string ErrMsg = "";
            bool conn = Global.IsConn();
            if (conn)
            {
                bool Esito = Global.GlobalService.SetNumFormulario(Settings.Database, Settings.Username, Settings.Password, IdRitiro.ToString(), IdCer.ToString(), value, ref ErrMsg);
                if (Esito)
                {
                    
                    bool resp = LocalQuery.SetNumFormulario(IdRitiro, IdCer, value);
                    if (!resp)
                    {
                        act.RunOnUiThread(() => { Global.PopDialog(act, "Error SetNumFormulario", true); });
                        return false;
                    }
                    
                }
                else
                {
                    act.RunOnUiThread(() => { Global.PopDialog(act, "Error ServiceSetNumFormulario - " + ErrMsg, true); });
                    return false;
                }
            }
            else
            {
                act.RunOnUiThread(() => { Global.PopDialog(act, act.GetString(Resource.String.msg_errAssCert_noConn), false); });
                return false;
            }
            return true;
        }

        /// <summary>
        /// Follows the same sequence for the package count. The value is passed on as the string
        /// received.
        /// </summary>
        private bool NColliChanged(int IdRitiro, int IdCer, string value, Activity act)
        {
            string ErrMsg = "";
            bool conn = Global.IsConn();
            if (conn)
            {
                bool Esito = Global.GlobalService.SetNColli(Settings.Database, Settings.Username, Settings.Password, IdRitiro.ToString(), IdCer.ToString(), value, ref ErrMsg);
                if (Esito)
                {
                    
                    bool resp = LocalQuery.SetNColli(IdRitiro, IdCer, value);
                    if (!resp)
                    {
                        act.RunOnUiThread(() => { Global.PopDialog(act, "Error SetNColli", true); });
                        return false;
                    }
                    
                }
                else
                {
                    act.RunOnUiThread(() => { Global.PopDialog(act, "Error ServiceSetNColli - " + ErrMsg, true); });
                    return false;
                }
            }
            else
            {
                act.RunOnUiThread(() => { Global.PopDialog(act, act.GetString(Resource.String.msg_errAssCert_noConn), false); });
                return false;
            }
            return true;
        }

        /// <summary>
        /// Follows the same sequence for the weight-check flag. Flag is the spinner index and is
        /// sent unchanged as an int.
        /// </summary>
        private bool F_PesoChanged(int IdRitiro, int IdCer, int Flag, Activity act)
        {
            string ErrMsg = "";
            bool conn = Global.IsConn();
            if (conn)
            {
                bool Esito = Global.GlobalService.SetFPeso(Settings.Database, Settings.Username, Settings.Password, IdRitiro.ToString(), IdCer.ToString(), Flag, ref ErrMsg);
                if (Esito)
                {
                    
                    bool resp = LocalQuery.SetFPeso(IdRitiro, IdCer, Flag);
                    if (!resp)
                    {
                        act.RunOnUiThread(() => { Global.PopDialog(act, "Error SetFPeso", true); });
                        return false;
                    }
                    
                }
                else
                {
                    act.RunOnUiThread(() => { Global.PopDialog(act, "Error ServiceSetFPeso - " + ErrMsg, true); });
                    return false;
                }
            }
            else
            {
                act.RunOnUiThread(() => { Global.PopDialog(act, act.GetString(Resource.String.msg_errAssCert_noConn), false); });
                return false;
            }
            return true;
        }

        /// <summary>
        /// Follows the same sequence for the destination flag. Flag is the spinner index.
        /// </summary>
        private bool F_DestChanged(int IdRitiro, int IdCer, int Flag, Activity act)
        {
            string ErrMsg = "";
            bool conn = Global.IsConn();
            if (conn)
            {
                bool Esito = Global.GlobalService.SetFDest(Settings.Database, Settings.Username, Settings.Password, IdRitiro.ToString(), IdCer.ToString(), Flag, ref ErrMsg);
                if (Esito)
                {
                    
                    bool resp = LocalQuery.SetFDest(IdRitiro, IdCer, Flag);
                    if (!resp)
                    {
                        act.RunOnUiThread(() => { Global.PopDialog(act, "Error SetFDest", true); });
                        return false;
                    }
                    
                }
                else
                {
                    act.RunOnUiThread(() => { Global.PopDialog(act, "Error ServiceSetFDest - " + ErrMsg, true); });
                    return false;
                }
            }
            else
            {
                act.RunOnUiThread(() => { Global.PopDialog(act, act.GetString(Resource.String.msg_errAssCert_noConn), false); });
                return false;
            }
            return true;
        }

        /// <summary>
        /// Follows the same sequence for the verified weight string.
        /// </summary>
        private bool PesoVerChanged(int IdRitiro, int IdCer, string value, Activity act)
        {
            string ErrMsg = "";
            bool conn = Global.IsConn();
            if (conn)
            {
                bool Esito = Global.GlobalService.SetPesoVer(Settings.Database, Settings.Username, Settings.Password, IdRitiro.ToString(), IdCer.ToString(), value, ref ErrMsg);
                
                if (Esito)
                {
                    
                    bool resp = LocalQuery.SetPesoVer(IdRitiro, IdCer, value);
                    if (!resp)
                    {
                        act.RunOnUiThread(() => { Global.PopDialog(act, "Error SetPesoVer", true); });
                        return false;
                    }
                    
                }
                else
                {
                    act.RunOnUiThread(() => { Global.PopDialog(act, "Error ServiceSetPesoVer - " + ErrMsg, true); });
                    return false;
                }
            }
            else
            {
                act.RunOnUiThread(() => { Global.PopDialog(act, act.GetString(Resource.String.msg_errAssCert_noConn), false); });
                return false;
            }
            return true;
        }

        /// <summary>
        /// Follows the same sequence for the form date. value is the string already produced by
        /// Global.DateToSql, not the displayed date text.
        /// </summary>
        private bool DataFormChanged(int IdRitiro, int IdCer, string value, Activity act)
        {
            string ErrMsg = "";
            bool conn = Global.IsConn();
            if (conn)
            {
                bool Esito = Global.GlobalService.SetDataForm(Settings.Database, Settings.Username, Settings.Password, IdRitiro.ToString(), IdCer.ToString(), value, ref ErrMsg);

                if (Esito)
                {
                                        
                    bool resp = LocalQuery.SetDataForm(IdRitiro, IdCer, value);
                    if (!resp)
                    {
                        act.RunOnUiThread(() => { Global.PopDialog(act, "Error SetDataForm", true); });
                        return false;
                    }
                    
                }
                else
                {
                    act.RunOnUiThread(() => { Global.PopDialog(act, "Error ServiceSetDataForm - " + ErrMsg, true); });
                    return false;
                }
            }
            else
            {
                act.RunOnUiThread(() => { Global.PopDialog(act, act.GetString(Resource.String.msg_errAssCert_noConn), false); });
                return false;
            }
            return true;
        }
    }
}
