/*
 * Runs a step-by-step screen that closes one pickup record through a remote service. OnCreate
 * loads the record from the local store, fills the header, builds the container list and starts
 * two image galleries on worker threads. It then shows the first of four cards: the ASS
 * pictograms, the PRES pictograms, the detail form, or the container list. BtnNext and
 * BtnPrev/back move between those cards by checking which one is visible. After the detail form
 * passes a server check and the container card is reached, an hours/minutes picker and a
 * confirmation lead to AvanzaStatoRitiro. On success the local record is deleted and
 * ListaRichiesteRifiuti is opened. Every network call runs on a new Thread, and views are changed
 * only inside RunOnUiThread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Widget;
using BumpTech.GlideLib;
using BumpTech.GlideLib.Load.Engines;
using BumpTech.GlideLib.Load.Resources.Bitmap;
using BumpTech.GlideLib.Requests.Target;
using BumpTech.GlideLib.Requests;
using Google.Android.Material.Button;
using Google.Android.Material.Card;

namespace migapp
{
    /// <summary>
    /// Because Orientation and ScreenSize are declared as handled changes, rotating the device does
    /// not recreate the activity. Card visibility, Hours/Minutes and the selection lists therefore
    /// survive rotation without being saved to the Bundle.
    /// </summary>
    [Activity(Label = "MIGApp", WindowSoftInputMode = SoftInput.AdjustPan, Icon = "@drawable/Icon", Theme = "@style/MIGTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class ChiudiRitiro : InitActivity
    {
        /// <summary>
        /// Key of the record being closed, taken from the "IdRitiro" extra. Local queries use it as
        /// an int; every service call gets IdRitiro.ToString().
        /// </summary>
        int IdRitiro;
        EditText TxtTrasportatore, TxtAutista, TxtTarga, TxtTargaDue, TxtDestinatario;
        ImageButton CONTCestino;
        CheckBox AllCONT;
        LinearLayout LinearCONT;
        ImageButton BtnAddCONT, ExpandCONT;
        /// <summary>
        /// Rebuilt by MakeCONT. Col_CONTCheck holds the view ids of the row checkboxes,
        /// Col_CONTDesc holds the view ids of the hidden description lines, and CONTCol holds the
        /// row "Id" values of the checked rows. CONTCol is the list sent to DeleteRitiroCONT.
        /// </summary>
        List<int> Col_CONTCheck, Col_CONTDesc, CONTCol;
        /// <summary>
        /// True while the container descriptions are expanded. MakeCONT resets it to false,
        /// matching the descriptions it creates hidden.
        /// </summary>
        bool F_VisCONT = false;
        /// <summary>
        /// Next view id for a row checkbox. It only ever increases, so a rebuild never reuses an
        /// id: three rows get 101, 102 and 103, and the next rebuild starts at 104.
        /// </summary>
        int CtrIds = 101;
        GalRitirAdapter galRitiriAdapter_Pres;
        GalRitirAdapter galRitiriAdapter_Ass;
        /// <summary>
        /// One options object shared by both galleries. It is configured in OnCreate before
        /// MakeGallPresenti and MakeGallAssenti start, so every Glide request sees the same
        /// settings.
        /// </summary>
        RequestOptions myOptions = new RequestOptions();
        MaterialButton BtnPrev, BtnNext;
        MaterialCardView CardDetail, CardContenitori, CardPittogrammiPRES, CardPittogrammiASS;
        /// <summary>
        /// Local counts of PRES and ASS pictograms. They decide which card appears first and where
        /// BtnNext and BackOrBackButton go; a count of zero makes that card skipped.
        /// </summary>
        int QtaPITPres, QtaPITAss;
        /// <summary>
        /// From the "ShowPit" extra, default true. When false, the ASS card is never shown even if
        /// QtaPITAss is above zero; the PRES card is not affected.
        /// </summary>
        bool showPit;
        /// <summary>
        /// Closing date parsed from the intent. It is sent to CheckChiusuraRichRitiro and
        /// AvanzaStatoRitiro, and compared with a driver's expiry date in OnActivityResult.
        /// </summary>
        DateTime DataChiusura;
        TextView LblAutistaScad;
        /// <summary>
        /// Last values confirmed in the time picker, starting at 0. They preset the picker when it
        /// reopens, and Chiudi combines them into TotalTime in minutes.
        /// </summary>
        int Hours, Minutes;

        #region OnCreate

        protected override void OnCreate(Bundle savedInstanceState)
        {            
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.richiesta_ritiri_chiusura);

            // -1 is the default when the extra is absent. The early return leaves the views
            // unwired, so only the error dialog is usable.
            IdRitiro = Intent.GetIntExtra("IdRitiro", -1);
            if (IdRitiro == -1)
            {
                Global.PopDialog(this, "Error GetIntExtra", true);
                return;
            }

            string DataRitiro = Intent.GetStringExtra("DataChiusa");
            if (DataRitiro == "")
            {
                Global.PopDialog(this, "Error GetStringExtra", true);
                return;
            }
            showPit = Intent.GetBooleanExtra("ShowPit", true);
            // Expects the round-trip "O" pattern; ParseExact throws if the string does not match
            // it exactly.
            DataChiusura = DateTime.ParseExact(DataRitiro, "O", CultureInfo.InvariantCulture);

            // Images are re-encoded at quality 20, never kept in the memory or disk cache, and
            // scaled down to at most 170x170. 170 is the same size that GalRitirAdapter.GetView
            // gives each cell.
            myOptions.EncodeQuality(20).SkipMemoryCache(true).Downsample(DownsampleStrategy.AtMost).InvokeDiskCacheStrategy(DiskCacheStrategy.None);
            myOptions.Override(170, 170).FitCenter();

            TextView TxtID = FindViewById<TextView>(Resource.Id.textView3);

            TxtTrasportatore = FindViewById<EditText>(Resource.Id.txtTrasporto);
            TxtTargaDue = FindViewById<EditText>(Resource.Id.txtTargaDue);
            TxtAutista = FindViewById<EditText>(Resource.Id.txtAutista);
            TxtTarga = FindViewById<EditText>(Resource.Id.txtTarga);
            TxtDestinatario = FindViewById<EditText>(Resource.Id.txtDestinatario);

            LblAutistaScad = FindViewById<TextView>(Resource.Id.lbl_Autarricons);

            CardDetail = FindViewById<MaterialCardView>(Resource.Id.firstpage);
            CardContenitori = FindViewById<MaterialCardView>(Resource.Id.secondpage);
            CardPittogrammiPRES = FindViewById<MaterialCardView>(Resource.Id.Gall1);
            CardPittogrammiASS = FindViewById<MaterialCardView>(Resource.Id.Gall2);

            BtnPrev = FindViewById<MaterialButton>(Resource.Id.btnPrev);
            BtnNext = FindViewById<MaterialButton>(Resource.Id.btnNext);

            // Each field opens ArchivList with its type as the request code, so OnActivityResult
            // knows which field to fill from that code. The second plate field uses 10 and the
            // plate field uses 12.
            TxtTrasportatore.Click += delegate { TxtDetailClick((int)Global.Archive.RIF_ForniTrasp); };
            TxtTargaDue.Click += delegate { TxtDetailClick(10); };
            TxtAutista.Click += delegate { TxtDetailClick((int)Global.Archive.RIF_Autista); };
            TxtTarga.Click += delegate { TxtDetailClick(12); };
            TxtDestinatario.Click += delegate { TxtDetailClick((int)Global.Archive.RIF_ForniDest); };

            // Cards are checked in a fixed order and only the first visible one is handled.
            // Forward order: ASS pictograms, PRES pictograms, details, containers, then the time
            // picker.
            BtnNext.Click += delegate
            {
                if (CardPittogrammiASS.Visibility == ViewStates.Visible)
                {
                    CardPittogrammiASS.Visibility = ViewStates.Gone;
                    BtnPrev.Visibility = ViewStates.Visible;
                    // Leaving the ASS card skips the PRES card when it has no pictograms and goes
                    // straight to the details.
                    if (QtaPITPres > 0)
                        CardPittogrammiPRES.Visibility = ViewStates.Visible;
                    else
                        CardDetail.Visibility = ViewStates.Visible;
                }
                else if (CardPittogrammiPRES.Visibility == ViewStates.Visible)
                {
                    BtnPrev.Visibility = ViewStates.Visible;
                    CardPittogrammiPRES.Visibility = ViewStates.Gone;
                    CardDetail.Visibility = ViewStates.Visible;
                }
                else if (CardDetail.Visibility == ViewStates.Visible)
                {
                    // Carrier, driver, plate and destination are required. TxtTargaDue is not
                    // checked, so the second plate may stay empty.
                    if (TxtTrasportatore.Text == "" || TxtAutista.Text == "" || TxtTarga.Text == "" || TxtDestinatario.Text == "")
                    {
                        Global.PopDialog(this, GetString(Resource.String.ms_datiMancanti), false);
                        return;
                    }

                    // Red is set by OnActivityResult only when the driver's expiry date falls
                    // before DataChiusura. An orange (same day) or another color still lets the
                    // user continue.
                    if (TxtAutista.CurrentTextColor == Color.Red)
                    {
                        Global.PopDialog(this, GetString(Resource.String.msg_AutistScaduto), true);
                        return;
                    }

                    Dialog Load = Global.Loading(this, GetString(Resource.String.ms_attendere));
                    Load.Show();
                    // Both the connectivity check and the service call are network work, so they
                    // run on a worker thread. The loading dialog is dismissed on every path
                    // through RunOnUiThread.
                    new Thread(new ThreadStart(delegate
                    {
                        bool s = Global.IsConn();
                        // When there is no connection the loading dialog is dismissed and a retry
                        // message is shown.
                        if (s)
                        {
                            string ErrMsg = "";
                            // The server validates the detail codes for this record and date. On
                            // false, ErrMsg is shown and the details card stays visible; only
                            // success opens the container card.
                            if (!Global.GlobalService.CheckChiusuraRichRitiro(Helpers.Settings.Database, Helpers.Settings.Username, Helpers.Settings.Password,
                                TxtTrasportatore.Text, IdRitiro.ToString(), DataChiusura, TxtAutista.Text,
                                TxtTarga.Text, TxtTargaDue.Text, TxtDestinatario.Text, ref ErrMsg))
                            {
                                RunOnUiThread(delegate
                                {
                                    Global.PopDialog(this, ErrMsg, true);
                                    Load.Dismiss();
                                });

                                return;
                            }

                            RunOnUiThread(delegate
                            {
                                Load.Dismiss();
                                BtnPrev.Visibility = ViewStates.Visible;
                                CardDetail.Visibility = ViewStates.Gone;
                                CardContenitori.Visibility = ViewStates.Visible;
                            });

                        }
                        else
                        {
                            RunOnUiThread(delegate
                            {
                                Load.Dismiss();
                                Global.PopDialog(this, GetString(Resource.String.ms_riprovaPiuTardi), false);
                            });
                        }
                    })).Start();
                }
                else if (CardContenitori.Visibility == ViewStates.Visible)
                {
                    // On the container card, Next opens the time picker instead of a new card.
                    // Closing goes on only through the picker's confirm button.
                    Dialog dialog2 = new Dialog(this);
                    dialog2.RequestWindowFeature((int)WindowFeatures.NoTitle);
                    dialog2.SetContentView(Resource.Layout.hours_picker_input);
                    dialog2.SetCancelable(false);
                    dialog2.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));

                    MaterialButton BtnYes = (MaterialButton)dialog2.FindViewById(Resource.Id.btnok);
                    BtnYes.Text = GetString(Resource.String.conferma);
                    MaterialButton BtnNo = (MaterialButton)dialog2.FindViewById(Resource.Id.btncanc);

                    NumberPicker HoursPick = (NumberPicker)dialog2.FindViewById(Resource.Id.number_picker_hours);
                    NumberPicker MinutesPick = (NumberPicker)dialog2.FindViewById(Resource.Id.number_picker_minutes);
                    TextView LblPicker = (TextView)dialog2.FindViewById(Resource.Id.retunticomm);
                    LblPicker.Text = GetString(Resource.String.str_tempoRitiro);

                    // Hours may run up to 500 and minutes stay within 0–59. For example, 2 hours
                    // and 15 minutes later become a TotalTime of 135 in Chiudi.
                    HoursPick.MaxValue = 500;
                    HoursPick.MinValue = 0;

                    MinutesPick.MaxValue = 59;
                    MinutesPick.MinValue = 0;

                    HoursPick.Value = Hours;
                    MinutesPick.Value = Minutes;

                    BtnNo.Click += delegate
                    {
                        dialog2.Dismiss();
                    };

                    BtnYes.Click += delegate
                    {
                        // Stored in the fields before Chiudi runs, because Chiudi's worker thread
                        // reads Hours and Minutes rather than the pickers.
                        Hours = HoursPick.Value;
                        Minutes = MinutesPick.Value;
                        dialog2.Dismiss();
                        Chiudi();
                    };

                    dialog2.Show();
                }
            };

            // The on-screen Prev button and the system back key share BackOrBackButton, so both
            // walk back through the cards in the same way.
            BtnPrev.Click += delegate
            {
                BackOrBackButton();
            };

            #region CONT
            CONTCestino = FindViewById<ImageButton>(Resource.Id.CONTcestino);
            AllCONT = FindViewById<CheckBox>(Resource.Id.cb_sel_all);
            LinearCONT = FindViewById<LinearLayout>(Resource.Id.containerlinearCONT);
            BtnAddCONT = FindViewById<ImageButton>(Resource.Id.btn_add_CONT);
            ExpandCONT = FindViewById<ImageButton>(Resource.Id.expand_cont);

            AllCONT.Click += SelectAllCONT;
            ExpandCONT.Click += ExpandAllCONT;
            CONTCestino.Click += DelCONT;
            #endregion

            // The header comes from the first row of the "Ritiri" table. The "Ritiri_CONT" table
            // supplies the first container list. DTCER is read but not used further here.
            DataSet ds = LocalQuery.GetRitiro(IdRitiro);

            DataRow RitiroRow = ds.Tables["Ritiri"].Rows[0];
            DataTable DTCER = ds.Tables["Ritiri_CER"];
            DataTable DTCONT = ds.Tables["Ritiri_CONT"];
            string RifAlfDoc = RitiroRow["RifAlfDoc"].ToString();
            string RifNumDoc = RitiroRow["RifNumDoc"].ToString();

            // A RifAlfDoc of "*" leaves only the number in the title. Otherwise both are joined:
            // RifAlfDoc "A" and RifNumDoc "12" end with "A 12".
            if (RifAlfDoc == "*")
            {
                TxtID.Text = GetString(Resource.String.lbl_ritRifiuto) + " " + GetString(Resource.String.str_cliente) + " " + RifNumDoc;
            }
            else
            {
                TxtID.Text = GetString(Resource.String.lbl_ritRifiuto) + " " + GetString(Resource.String.str_cliente) + " " + RifAlfDoc + " " + RifNumDoc;
            }
                
            // Only the carrier and destination are prefilled from the record. The driver and both
            // plates start empty and must be picked from the archive.
            TxtTrasportatore.Text = RitiroRow["CodTrasp"].ToString();
            TxtDestinatario.Text = RitiroRow["CodDest"].ToString();

            MakeCONT(DTCONT);

            // Only checks connectivity before opening the multi-select list. The inserts happen in
            // OnActivityResult under RIF_ContenitoriWListaPres.
            BtnAddCONT.Click += delegate
            {
                Dialog Load = Global.Loading(this, GetString(Resource.String.ms_attendere));
                Load.Show();
                new Thread(new ThreadStart(delegate ()
                {
                    bool s = Global.IsConn();

                    RunOnUiThread(delegate ()
                    {
                        if (s)
                        {
                            Load.Dismiss();
                            SelectCONTFromList();
                        }
                        else
                        {
                            Load.Dismiss();
                            Global.PopDialog(this, GetString(Resource.String.ms_riprovaPiuTardi), false);
                        }
                    });
                })).Start();
            };

            QtaPITPres = LocalQuery.GetQtaPitPres(IdRitiro);
            QtaPITAss = LocalQuery.GetQtaPitAss(IdRitiro);

            // Each gallery gets its own DBManager, because each opens and closes its connection on
            // a separate worker thread.
            DBManager dBManagerPres = new DBManager();
            dBManagerPres.AutoInit();
            MakeGallPresenti(dBManagerPres);

            DBManager dBManagerRest = new DBManager();
            dBManagerRest.AutoInit();
            MakeGallAssenti(dBManagerRest);

            // Every card is hidden first, so exactly one is shown. Priority is ASS (if it has
            // pictograms and showPit is true), then PRES, then the details. BtnPrev starts hidden
            // because the first card has nothing before it.
            BtnPrev.Visibility = ViewStates.Gone;
            CardDetail.Visibility = ViewStates.Gone;
            CardContenitori.Visibility = ViewStates.Gone;
            CardPittogrammiPRES.Visibility = ViewStates.Gone;
            CardPittogrammiASS.Visibility = ViewStates.Gone;

            if (QtaPITAss > 0 && showPit)
                CardPittogrammiASS.Visibility = ViewStates.Visible;
            else if (QtaPITPres > 0)
                CardPittogrammiPRES.Visibility = ViewStates.Visible;
            else
                CardDetail.Visibility = ViewStates.Visible;
        }

        #endregion

        #region Chiudi
        /// <summary>
        /// Shows a yes/no confirmation. On yes, a worker runs the quantity check and either closes
        /// directly or first asks whether the data should be updated. On no, the user returns to
        /// the containers card.
        /// </summary>
        private void Chiudi()
        {
            Dialog dialog2 = new Dialog(this);
            dialog2.RequestWindowFeature((int)WindowFeatures.NoTitle);
            dialog2.SetCancelable(false);
            dialog2.SetContentView(Resource.Layout.confirmation);
            TextView LblMsg = (TextView)dialog2.FindViewById(Resource.Id.msg);
            LblMsg.Text = GetString(Resource.String.ms_chiudiRitiro);
            TextViewCompat.SetTextAppearance(LblMsg, Android.Resource.Style.TextAppearanceMedium);
            LblMsg.Gravity = GravityFlags.Center;
            LblMsg.SetTextColor(new Color(0, 0, 0));
            MaterialButton BtnYes = (MaterialButton)dialog2.FindViewById(Resource.Id.btnyes);
            BtnYes.Text = GetString(Resource.String.ms_si);
            MaterialButton BtnNo = (MaterialButton)dialog2.FindViewById(Resource.Id.btnno);
            BtnNo.Text = "No";

            ImageView IcoConferma = dialog2.FindViewById<ImageView>(Resource.Id.icoConferma);
            IcoConferma.SetImageResource(Resource.Drawable.MIG_ICO);

            BtnYes.Click += delegate
            {
                try
                {
                    // The field texts are copied on the UI thread before the worker starts. The
                    // worker and CallClose then use these copies, not the EditTexts.
                    string CodTrasportatore = TxtTrasportatore.Text;
                    string CodAutista = TxtAutista.Text;
                    string CodTarga = TxtTarga.Text;
                    string CodTargaDue = TxtTargaDue.Text;
                    string CodDest = TxtDestinatario.Text;

                    string MsgErr = "";

                    Dialog Load = Global.Loading(this, GetString(Resource.String.ms_attendere));
                    // The confirmation is dismissed and the loading dialog shown before the thread
                    // starts. The same Load instance is passed on to CallClose, which dismisses
                    // it.
                    dialog2.Dismiss();
                    Load.Show();
                    new Thread(new ThreadStart(delegate
                    {
                        bool s = Global.IsConn();
                        if (s)
                        {
                            int TotalTime = Hours * 60 + Minutes;

                            // Three outcomes: true closes at once with Update false; false with a
                            // message shows that message; false with an empty message asks the
                            // user, and OK closes with Update true.
                            if (!Global.GlobalService.CheckQtaChiusuraRitiro(Helpers.Settings.Database, Helpers.Settings.Username, Helpers.Settings.Password, IdRitiro.ToString(), ref MsgErr))
                            {
                                if (MsgErr != "")
                                {
                                    RunOnUiThread(delegate
                                    {
                                        Load.Dismiss();
                                        Global.PopDialog(this, "ERROR " + MsgErr, true);
                                    });

                                    return;
                                }
                                else
                                {
                                    RunOnUiThread(delegate
                                    {
                                        Dialog ask = new Dialog(this);
                                        ask.RequestWindowFeature((int)WindowFeatures.NoTitle);
                                        ask.SetCancelable(false);
                                        ask.SetContentView(Resource.Layout.confirmation);
                                        TextView Lbl = (TextView)ask.FindViewById(Resource.Id.msg);
                                        Lbl.Text = GetString(Resource.String.msg_datiaggiorna);
                                        TextViewCompat.SetTextAppearance(Lbl, Android.Resource.Style.TextAppearanceMedium);
                                        Lbl.Gravity = GravityFlags.Center;
                                        Lbl.SetTextColor(new Color(0, 0, 0));
                                        MaterialButton si = (MaterialButton)ask.FindViewById(Resource.Id.btnyes);
                                        si.Text = "Ok";
                                        MaterialButton no = (MaterialButton)ask.FindViewById(Resource.Id.btnno);
                                        no.Text = GetString(Resource.String.ms_annulla);

                                        ImageView IcoConferma = ask.FindViewById<ImageView>(Resource.Id.icoConferma);
                                        IcoConferma.SetImageResource(Resource.Drawable.MIG_ICO);

                                        si.Click += delegate
                                        {
                                            ask.Dismiss();
                                            // The update flag true is forwarded to
                                            // AvanzaStatoRitiro only on this path, after the user
                                            // accepted the update prompt.
                                            CallClose(CodTrasportatore, CodTargaDue, CodAutista, CodTarga, CodDest, TotalTime, true, Load);
                                        };

                                        no.Click += delegate
                                        {
                                            // Cancelling must dismiss the loading dialog here,
                                            // because CallClose, which would otherwise dismiss it,
                                            // is never reached.
                                            Load.Dismiss();
                                            ask.Dismiss();
                                        };

                                        ask.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
                                        ask.Show();
                                    });
                                    return;
                                }
                            }

                            // Reached only when CheckQtaChiusuraRitiro returned true. The early
                            // returns above stop the other two outcomes before this line.
                            CallClose(CodTrasportatore, CodTargaDue, CodAutista, CodTarga, CodDest, TotalTime, false, Load);
                        }
                        else
                        {
                            RunOnUiThread(delegate
                            {
                                Load.Dismiss();
                                Global.PopDialog(this, GetString(Resource.String.msg_no_conn_save), true);
                            });
                        }
                    })).Start();
                }
                catch (Exception ex)
                {
                    Global.PopDialog(this, ex.Message, true);
                }
            };

            // The containers card is already visible behind the dialog, so the user simply stays
            // there and can press Next again.
            BtnNo.Click += delegate
            {
                CardContenitori.Visibility = ViewStates.Visible;
                dialog2.Dismiss();
            };

            dialog2.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            dialog2.Show();
        }

        /// <summary>
        /// Sends the record with 3 as the state value, the closing date, the five codes, TotalTime
        /// in minutes and the Update flag. It is called from the worker and from a UI click, and it
        /// routes all view work through RunOnUiThread.
        /// </summary>
        private void CallClose(string CodTrasportatore, string CodTargaDue, string CodAutista, string CodTarga, string CodDest, int TotalTime, bool Update, Dialog load)
        {
            string MsgErr = "";
            if (Global.GlobalService.AvanzaStatoRitiro(Helpers.Settings.Database, Helpers.Settings.Username, Helpers.Settings.Password,
                        IdRitiro.ToString(), 3, DataChiusura, ref MsgErr, CodTrasportatore, CodTargaDue, CodAutista, CodTarga, CodDest, TotalTime, Update))
            {
                // The local row is deleted only after the service reports success, so a failed
                // close keeps the record on the device.
                LocalQuery.DeleteRitiro(IdRitiro);

                RunOnUiThread(delegate
                {
                    load.Dismiss();
                    Global.PopToast(this, GetString(Resource.String.msg_salvaChiusuraRitiro), ToastLength.Long, Color.LightGreen, GravityFlags.Top | GravityFlags.CenterHorizontal, 0, Global.GetActionBarHeight(this) + 10);
                    // Finish is called before StartActivity in the same UI callback, so this
                    // screen is removed and the list screen is opened on top.
                    Intent Back = new Intent(this, typeof(ListaRichiesteRifiuti));
                    this.Finish();
                    StartActivity(Back);
                });
            }
            else
            {
                RunOnUiThread(delegate
                {
                    load.Dismiss();
                    Global.PopDialog(this, MsgErr, true);
                });
            }
        }
        #endregion

        #region TextDetail
        /// <summary>
        /// For every type except the two supplier types, a carrier must already be set, because
        /// TxtTrasportatore.Text is sent as "CodTrasp" to ArchivList.
        /// </summary>
        private void TxtDetailClick(int type)
        {
            if (type != (int)Global.Archive.RIF_ForniTrasp && type != (int)Global.Archive.RIF_ForniDest)
            {
                if (TxtTrasportatore.Text == "")
                {
                    Global.PopDialog(this, GetString(Resource.String.msg_inserisciTrasportatore), true);
                    return;
                }
            }

            Dialog Load = Global.Loading(this, GetString(Resource.String.ms_attendere));
            Load.Show();
            new Thread(new ThreadStart(delegate ()
            {
                bool s = Global.IsConn();

                RunOnUiThread(delegate ()
                {
                    if (s)
                    {
                        var list = new Intent(this, typeof(ArchivList));
                        // ArchivList gets the archive type, the current carrier code and this
                        // record's id under the key "IdMan".
                        list.PutExtra("Type", type);
                        list.PutExtra("CodTrasp", TxtTrasportatore.Text);
                        list.PutExtra("IdMan", IdRitiro);
                        Load.Dismiss();
                        // The request code is the type itself, so a result for the driver field
                        // comes back with requestCode RIF_Autista, and so on.
                        StartActivityForResult(list, type);
                    }
                    else
                    {
                        Load.Dismiss();
                        Global.PopDialog(this, GetString(Resource.String.ms_riprovaPiuTardi), false);
                    }
                });
            })).Start();
        }
        #endregion
        #region GetCONT
        /// <summary>
        /// Rebuilds the whole container list from a table. It clears the old rows, the id lists and
        /// the selection, then adds one row per DataRow, with a checkbox, a label, a quantity and a
        /// hidden description.
        /// </summary>
        private void MakeCONT(DataTable DTCONT)
        {
            Col_CONTCheck = new List<int>();
            Col_CONTDesc = new List<int>();
            CONTCol = new List<int>();
            // Old rows are removed and the expansion state reset before the new rows are added.
            // Any rows that were expanded come back collapsed.
            LinearCONT.RemoveAllViews();
            F_VisCONT = false;
            ExpandCONT.SetImageResource(Resource.Drawable.expand_down_arrow);

            if (DTCONT.Rows.Count > 0)
            {
                foreach (DataRow row in DTCONT.Rows)
                {
                    LinearLayout CONT = new LinearLayout(this)
                    {
                        LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent),
                        Orientation = Orientation.Vertical
                    };
                    CONT.LayoutTransition = new Android.Animation.LayoutTransition();
                    CONT.LayoutTransition.EnableTransitionType(Android.Animation.LayoutTransitionType.Changing);

                    LinearLayout HContainer = new LinearLayout(this)
                    {
                        LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent),
                        Orientation = Orientation.Horizontal
                    };
                    HContainer.SetPadding(0, 16, 0, 0);

                    // The checkbox tag holds the row's "Id". CONTSelection reads it into CONTCol,
                    // which becomes the id array for DeleteRitiroCONT.
                    CheckBox CkSel = new CheckBox(this)
                    {
                        Tag = Convert.ToInt32(row["Id"])
                    };

                    // Both the transition name and the tag are "2222" followed by the row Id; for
                    // Id 7 both are "22227".
                    TextView TxtMatricola = new TextView(this)
                    {
                        TextSize = 18,
                        TransitionName = "2222" + Convert.ToString(row["Id"]),
                        Tag = "2222" + Convert.ToInt32(row["Id"]).ToString()
                    };

                    // The description needs a generated id so ExpandAllCONT can find it again
                    // later with FindViewById.
                    TextView TxtDesc = new TextView(this)
                    {
                        TextSize = 15,
                        Id = View.GenerateViewId()
                    };
                    Col_CONTDesc.Add(TxtDesc.Id);

                    CkSel.Id = CtrIds;
                    CtrIds++;
                    Col_CONTCheck.Add(CkSel.Id);

                    // New checkboxes start unchecked, and attaching the handler here means only
                    // later user or select-all changes reach CONTCol.
                    CkSel.CheckedChange += CONTSelection;

                    TxtMatricola.Text = row["Matricola"].ToString();
                    TxtMatricola.SetTextColor(new Color(38, 38, 38));
                    TxtMatricola.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent, 1.0f);

                    TxtDesc.Text = Convert.ToString(row["Codice"]) + " - " + Convert.ToString(row["Descrizione"]);
                    TxtDesc.SetTextColor(new Color(38, 38, 38));
                    // Created hidden, to match F_VisCONT being reset to false above. ExpandAllCONT
                    // then shows all descriptions together.
                    TxtDesc.Visibility = ViewStates.Gone;
                    TxtDesc.SetPadding(20, 0, 0, 0);

                    TextView TxtQta = new TextView(this);
                    TxtQta.SetPaddingRelative(8, 0, 5, 8);
                    TextViewCompat.SetTextAppearance(TxtQta, Android.Resource.Style.TextAppearanceDeviceDefaultSmall);
                    // The quantity is read from the local store for each row, then the row's unit
                    // is appended: "4 KG" for quantity 4 and unit KG.
                    TxtQta.Text = LocalQuery.GetQtaCONT(Convert.ToInt32(row["Id"]), IdRitiro) + " " + row["UnitaMis"].ToString();                        

                    LinearLayout Right = new LinearLayout(this)
                    {
                        LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent),
                        Orientation = Orientation.Horizontal
                    };

                    Right.AddView(TxtQta);


                    HContainer.AddView(CkSel);
                    HContainer.AddView(TxtMatricola);
                    HContainer.AddView(Right);

                    CONT.AddView(HContainer);
                    CONT.AddView(TxtDesc);

                    LinearCONT.AddView(CONT);

                }

                if (Col_CONTDesc.Count > 0)
                    ExpandCONT.Visibility = ViewStates.Visible;
                AllCONT.Visibility = ViewStates.Visible;
            }
            else
            {
                // With no containers the select-all box is hidden; the branch above shows it again
                // when containers are later added.
                AllCONT.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Keeps CONTCol in step with the checkboxes. The trash button is visible while at least
        /// one row is checked, and the select-all box is checked only when every row is. With 3
        /// rows and 2 checked it is off; checking the third makes 3 == 3 and turns it on.
        /// </summary>
        void CONTSelection(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (CONTCol == null)
                CONTCol = new List<int>();

            CheckBox CONT = (CheckBox)sender;
            int SenderTag = Convert.ToInt32(CONT.Tag);

            // CheckedChange fires only when the state really changes, so a row id is not added
            // twice by re-checking an already checked box.
            if (e.IsChecked)
                CONTCol.Add(SenderTag);
            else
                CONTCol.Remove(SenderTag);

            if (CONTCol.Count > 0)
            {
                CONTCestino.Visibility = ViewStates.Visible;
                // Setting AllCONT.Checked from code does not raise its Click event, so this does
                // not trigger SelectAllCONT and loop back here.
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
        /// Shows or hides every description together, based on F_VisCONT, and swaps the arrow icon.
        /// Nothing happens when there are no rows.
        /// </summary>
        void ExpandAllCONT(object sender, EventArgs e)
        {
            ImageButton expand = (ImageButton)sender;

            if (Col_CONTDesc.Count > 0)
            {
                foreach (int ID in Col_CONTDesc)
                {
                    TextView Col = FindViewById<TextView>(ID);

                    if (F_VisCONT == false)
                        Col.Visibility = ViewStates.Visible;
                    else
                        Col.Visibility = ViewStates.Gone;
                }

                // The flag is flipped after the loop, so the loop acted on the old state. False
                // means the descriptions just became visible and the icon changes to the up arrow.
                F_VisCONT = !F_VisCONT;

                if (F_VisCONT == true)
                    expand.SetImageResource(Resource.Drawable.expand_up_arrow);
                else
                    expand.SetImageResource(Resource.Drawable.expand_down_arrow);
            }
        }
        #endregion
        #region DelCONT
        /// <summary>
        /// Deletes the checked containers first on the server and then locally. The list is then
        /// rebuilt from what the local store still holds.
        /// </summary>
        void DelCONT(object sender, EventArgs e)
        {
            if (CONTCol != null && CONTCol.Count > 0)
            {                
                Dialog Load = Global.Loading(this, GetString(Resource.String.ms_attendere));
                Load.Show();
                new Thread(new ThreadStart(delegate
                {
                    bool s = Global.IsConn();

                    // The service call and the local work run on this worker thread; views change
                    // only through RunOnUiThread.
                    if (s)
                    {
                        string ErrMsg = "";
                        // CONTCol is passed as an array copy to the service and as the list itself
                        // to the local delete. The local delete runs only after the server
                        // accepted.
                        if (Global.GlobalService.DeleteRitiroCONT(Helpers.Settings.Database, Helpers.Settings.Username, Helpers.Settings.Password, IdRitiro.ToString(), CONTCol.ToArray(), ref ErrMsg))
                        {
                            if (LocalQuery.DeleteCONT(CONTCol, IdRitiro))
                            {
                                // The table is reloaded after the delete rather than edited in
                                // memory, so the list matches the local store. MakeCONT then
                                // resets CONTCol and the select-all state.
                                DataTable DTCONT = LocalQuery.GetRitiroCONT(IdRitiro).Tables[0];

                                RunOnUiThread(delegate
                                {
                                    MakeCONT(DTCONT);

                                    Load.Dismiss();
                                    CONTCestino.Visibility = ViewStates.Gone;
                                });
                            }
                            else
                            {
                                // On local failure the loading dialog is closed before the error
                                // shows.
                                RunOnUiThread(delegate
                                {
                                    Load.Dismiss();
                                    Global.PopDialog(this, "Error in DeleteCONT", true);
                                });
                            }
                        }
                        else
                        {
                            RunOnUiThread(delegate
                            {
                                Load.Dismiss();
                                Global.PopDialog(this, "Error in ServiceDeleteRitiroCONT - " + ErrMsg, false);
                            });
                        }
                    }
                    else
                    {
                        RunOnUiThread(delegate
                        {
                            Load.Dismiss();
                            Global.PopDialog(this, GetString(Resource.String.ms_riprovaPiuTardi), false);
                        });
                    }
                })).Start();
            }
            else
                Global.PopDialog(this, "Empty collection", true);
        }
        #endregion
        #region SelectContFromList
        /// <summary>
        /// Opens ArchivList in multi-select mode for this record. The chosen containers come back
        /// in OnActivityResult as parallel arrays under RIF_ContenitoriWListaPres.
        /// </summary>
        private void SelectCONTFromList()
        {
            var list = new Intent(this, typeof(ArchivList));
            list.PutExtra("Type", (int)Global.Archive.RIF_ContenitoriWListaPres);
            list.PutExtra("IdRitiro", IdRitiro);
            list.PutExtra("Multiple", true);
            StartActivityForResult(list, (int)Global.Archive.RIF_ContenitoriWListaPres);            
            OverridePendingTransition(Resource.Animation.act_slide_in_right, Resource.Animation.act_slide_out_left);
        }
        #endregion

        /// <summary>
        /// Sets every row checkbox to the state of the select-all box. Each change fires
        /// CONTSelection, which fills or empties CONTCol and updates the trash button one row at a
        /// time.
        /// </summary>
        void SelectAllCONT(object sender, EventArgs e)
        {
            CheckBox AllCONT = (CheckBox)sender;

            if (AllCONT.Checked)
            {
                foreach (int ID in Col_CONTCheck)
                {
                    CheckBox Col = FindViewById<CheckBox>(ID);
                    Col.Checked = true;
                }
            }
            else
            {
                foreach (int ID in Col_CONTCheck)
                {
                    CheckBox Col = FindViewById<CheckBox>(ID);
                    Col.Checked = false;
                }

            }
        }

        #region ImageOzio
        /// <summary>
        /// Fills the PRES gallery on a worker thread. The adapter is created through RunOnUiThread
        /// first. Because posts from one thread reach the UI thread in order, every image posted
        /// later finds galRitiriAdapter_Pres already set.
        /// </summary>
        public void MakeGallPresenti(DBManager dBManager)
        {
            ProgressBar progressAlleg = (ProgressBar)FindViewById(Resource.Id.progAlleg1);
            GridView gridview = (GridView)FindViewById(Resource.Id.gall1);

            new System.Threading.Thread(new System.Threading.ThreadStart(delegate ()
            {
                // The adapter keeps this same list object, so AddImage appends to the list the
                // adapter counts from.
                List<Tuple<ImageView, string>> thumbs = new List<Tuple<ImageView, string>>();
                RunOnUiThread(() =>
                {
                    galRitiriAdapter_Pres = new GalRitirAdapter(this, ref thumbs, IdRitiro);
                    gridview.Adapter = galRitiriAdapter_Pres;
                });

                // The connection is opened and closed on this thread, around the whole query and
                // the row loop.
                dBManager.OpenConnection();
                using (DataSet dataSet = LocalQuery.GetPITT_Ritiri(IdRitiro, (int)PitAss.PIT_PRES, dBManager))
                {
                    foreach (DataRow row in dataSet.Tables[0].Rows)
                    {
                        try
                        {
                            // Each row's "FileBinary" is base64 text. Decoding happens off the UI
                            // thread, and a failure shows a dialog for that row while the loop
                            // goes on with the next.
                            byte[] Arr = Android.Util.Base64.Decode(row["FileBinary"].ToString(), Android.Util.Base64Flags.Default);
                            string name = Convert.ToString(row["NomeFile"]);
                            RunOnUiThread(() =>
                            {
                                ImageView imageView = new ImageView(this);
                                // Glide decodes the bytes into a new ImageView with the shared
                                // options. The view is added to the adapter before its bitmap
                                // arrives.
                                Glide.With(this).AsBitmap().Load(Arr).Apply(myOptions).Into(new BitmapImageViewTarget(imageView));
                                galRitiriAdapter_Pres.AddImage(new Tuple<ImageView, string>(imageView, name));
                                galRitiriAdapter_Pres.NotifyDataSetChanged();
                                // The first image swaps the progress bar for the grid. Later
                                // images find it already gone.
                                if (progressAlleg.Visibility == ViewStates.Visible)
                                {
                                    progressAlleg.Visibility = ViewStates.Gone;
                                    gridview.Visibility = ViewStates.Visible;
                                }

                            });
                        }
                        catch (Exception ex)
                        {
                            RunOnUiThread(() =>
                            {
                                Global.PopDialog(this, ex.Message, true);
                            });
                        }
                    }

                    // Runs after the loop so an empty result also hides the progress bar and shows
                    // the empty grid.
                    RunOnUiThread(() =>
                    {
                        if (progressAlleg.Visibility == ViewStates.Visible)
                        {
                            progressAlleg.Visibility = ViewStates.Gone;
                            gridview.Visibility = ViewStates.Visible;
                        }
                    });

                }
                dBManager.CloseConnection();
            })).Start();
        }

        /// <summary>
        /// Same flow as MakeGallPresenti, but for the PIT_ASS rows. It uses the progAlleg bar, the
        /// gall2 grid and galRitiriAdapter_Ass.
        /// </summary>
        public void MakeGallAssenti(DBManager dBManager)
        {
            ProgressBar progressAlleg = (ProgressBar)FindViewById(Resource.Id.progAlleg);
            GridView gridview = (GridView)FindViewById(Resource.Id.gall2);

            new System.Threading.Thread(new System.Threading.ThreadStart(delegate ()
            {
                List<Tuple<ImageView, string>> thumbs = new List<Tuple<ImageView, string>>();
                RunOnUiThread(() =>
                {
                    galRitiriAdapter_Ass = new GalRitirAdapter(this, ref thumbs, IdRitiro);
                    gridview.Adapter = galRitiriAdapter_Ass;
                });

                dBManager.OpenConnection();
                using (DataSet dataSet = LocalQuery.GetPITT_Ritiri(IdRitiro, (int)PitAss.PIT_ASS, dBManager))
                {
                    foreach (DataRow row in dataSet.Tables[0].Rows)
                    {
                        try
                        {
                            byte[] Arr = Android.Util.Base64.Decode(row["FileBinary"].ToString(), Android.Util.Base64Flags.Default);
                            string name = Convert.ToString(row["NomeFile"]);
                       
                            RunOnUiThread(() =>
                            {
                                ImageView imageView = new ImageView(this);
                                Glide.With(this).AsBitmap().Load(Arr).Apply(myOptions).Into(new BitmapImageViewTarget(imageView));
                                galRitiriAdapter_Ass.AddImage(new Tuple<ImageView, string>(imageView, name));
                                galRitiriAdapter_Ass.NotifyDataSetChanged();
                                if (progressAlleg.Visibility == ViewStates.Visible)
                                {
                                    progressAlleg.Visibility = ViewStates.Gone;
                                    gridview.Visibility = ViewStates.Visible;
                                }

                            });

                        }
                        catch (Exception ex)
                        {
                            RunOnUiThread(() =>
                            {
                                Global.PopDialog(this, ex.Message, true);
                            });
                        }
                    }

                    RunOnUiThread(() =>
                    {
                        if (progressAlleg.Visibility == ViewStates.Visible)
                        {
                            progressAlleg.Visibility = ViewStates.Gone;
                            gridview.Visibility = ViewStates.Visible;
                        }
                    });

                }
                dBManager.CloseConnection();
            })).Start();
        }
        #endregion

        #region OverrMethodos
        /// <summary>
        /// Handles every ArchivList result with Result.Ok and data. "Codice" is read both as a
        /// single string and as an array; the array is used only for containers. All network and
        /// local work runs on one worker thread.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (data != null && resultCode == Result.Ok)
            {
                string codice = data.GetStringExtra("Codice");
                string[] codices = data.GetStringArrayExtra("Codice");
                string ErrMsg = "";
                Dialog Load = Global.Loading(this, GetString(Resource.String.ms_attendere));
                Load.Show();

                new Thread(new ThreadStart(delegate
                {
                    bool s = Global.IsConn();

                    if (s)
                    {
                        // Choosing a carrier saves it on the server and then locally. The driver,
                        // both plates and the expiry label are cleared because they were picked
                        // with the old carrier code sent as "CodTrasp".
                        if (requestCode == (int)Global.Archive.RIF_ForniTrasp && Global.GlobalService.SaveForniRitiro(Helpers.Settings.Database, Helpers.Settings.Username, Helpers.Settings.Password, IdRitiro.ToString(), codice, requestCode, ref ErrMsg))
                        {
                            if (LocalQuery.SaveForniRitiro(IdRitiro, codice, requestCode))
                            {
                                RunOnUiThread(delegate
                                {
                                    TxtTrasportatore.Text = codice;
                                    TxtTargaDue.Text = "";
                                    TxtAutista.Text = "";
                                    LblAutistaScad.Visibility = ViewStates.Gone;
                                    TxtTarga.Text = "";
                                });
                            }
                            else
                            {
                                RunOnUiThread(delegate
                                {
                                    Global.PopDialog(this, "Error SaveForniRitiro", true);
                                });
                            }
                        }
                        else if (requestCode == (int)Global.Archive.RIF_ForniTrasp)
                        {
                            RunOnUiThread(delegate
                            {
                                Global.PopDialog(this, "Error ServiceSaveForniRitiro - " + ErrMsg, true);
                            });
                        }

                        // A separate chain from the carrier check above. A carrier result matches
                        // none of its branches and goes straight to the final dismiss.
                        if (requestCode == (int)Global.Archive.RIF_ForniDest)
                        {
                            RunOnUiThread(delegate
                            {
                                // The destination is only shown in the field; no service or local
                                // save happens until the detail check and closing.
                                TxtDestinatario.Text = codice;
                            });
                        }
                        else if (requestCode == (int)Global.Archive.RIF_ContenitoriWListaPres)
                        {
                            int[] Ids = data.GetIntArrayExtra("Id");
                            string[] Matr = data.GetStringArrayExtra("Matricola");
                            string[] Desc = data.GetStringArrayExtra("Descrizione");
                            string[] Qta = data.GetStringArrayExtra("Qta");
                            string[] CodUM = data.GetStringArrayExtra("CodUM");

                            // The arrays are parallel: index i of Ids, Matr, codices, Desc, Qta
                            // and CodUM describe the same container. They are inserted on the
                            // server first, then locally.
                            if (Ids.Length > 0)
                            {
                                if (Global.GlobalService.InsertRitiroCONT(Helpers.Settings.Database, Helpers.Settings.Username, Helpers.Settings.Password,
                                                                            IdRitiro.ToString(), Ids, ref ErrMsg))
                                {
                                    if (LocalQuery.InsertRitiroCONT(IdRitiro, Ids.ToList(), Matr.ToList(), codices.ToList(), Desc.ToList(), Qta.ToList(), CodUM.ToList(), ref ErrMsg))
                                    {
                                        RunOnUiThread(delegate
                                        {
                                            // The list is rebuilt from the local table after the
                                            // insert, and the trash button and select-all box are
                                            // reset to match the unchecked new rows.
                                            DataTable DTCONT = LocalQuery.GetRitiroCONT(IdRitiro).Tables[0];
                                            MakeCONT(DTCONT);
                                            CONTCestino.Visibility = ViewStates.Gone;
                                            AllCONT.Checked = false;
                                        });
                                    }
                                    else
                                    {
                                        RunOnUiThread(delegate
                                        {
                                            Global.PopDialog(this, "Error InsertRitiroCONT - " + ErrMsg, true);
                                        });
                                    }
                                }
                                else
                                {
                                    RunOnUiThread(delegate
                                    {
                                        Global.PopDialog(this, "Error ServiceInsertRitiroCONT - " + ErrMsg, true);
                                    });
                                }
                            }
                            else
                            {
                                RunOnUiThread(delegate
                                {
                                    Global.PopDialog(this, "Error GetIntExtra", true);
                                });
                            }
                        }
                        else if (requestCode == 10)
                        {
                            // Request code 10 fills TxtTargaDue. A code equal to TxtTarga is
                            // rejected with a dialog, so both plate fields cannot hold the same
                            // value.
                            RunOnUiThread(delegate ()
                            {
                                if (codice == TxtTarga.Text)
                                    Global.PopDialog(this, GetString(Resource.String.msg_StessaTarga), true);
                                else
                                    TxtTargaDue.Text = codice;
                            });
                        }
                        else if (requestCode == (int)Global.Archive.RIF_Autista)
                        {
                            // Expiry is compared by date only. Before DataChiusura: red plus the
                            // date, which blocks BtnNext. Same day: orange. Later: black with the
                            // label hidden. Missing: an olive color with the no-expiry message.
                            // One day before the closing date gives red.
                            string DataScad = data.GetStringExtra("DataScad");
                            RunOnUiThread(delegate
                            {
                                if (DataScad != null && DataScad != "")
                                {
                                    DateTime DataScad1 = Global.SqlToDate(DataScad);
                                    if (DataScad1.Date < DataChiusura.Date)
                                    {
                                        TxtAutista.SetTextColor(Color.Red);
                                        LblAutistaScad.SetTextColor(Color.Red);
                                        LblAutistaScad.Visibility = ViewStates.Visible;
                                        LblAutistaScad.Text = Resources.GetString(Resource.String.msg_AutistScaduto) + " (" + DataScad1.ToString("d") + ")";
                                    }
                                    else if (DataScad1.Date == DataChiusura.Date)
                                    {
                                        TxtAutista.SetTextColor(Color.Orange);
                                        LblAutistaScad.SetTextColor(Color.Orange);
                                        LblAutistaScad.Visibility = ViewStates.Visible;
                                        LblAutistaScad.Text = Resources.GetString(Resource.String.msg_AutistScadRitOdierno);
                                    }
                                    else
                                    {
                                        TxtAutista.SetTextColor(Color.Black);
                                        LblAutistaScad.Visibility = ViewStates.Gone;
                                    }
                                }
                                else
                                {
                                    TxtAutista.SetTextColor(new Color(190, 191, 0));
                                    LblAutistaScad.SetTextColor(new Color(190, 191, 0));
                                    LblAutistaScad.Visibility = ViewStates.Visible;
                                    LblAutistaScad.Text = Resources.GetString(Resource.String.msg_AutistNOScad);

                                }

                                // The driver code is set after the color in every branch, so the
                                // color always matches the newly chosen driver.
                                TxtAutista.Text = codice;
                            });
                        }
                        else if (requestCode == 12)
                        {
                            // Request code 12 fills TxtTarga, with the same duplicate check
                            // against TxtTargaDue as code 10 uses the other way around.
                            RunOnUiThread(delegate ()
                            {
                                if (codice == TxtTargaDue.Text)
                                    Global.PopDialog(this, GetString(Resource.String.msg_StessaTarga), true);
                                else
                                    TxtTarga.Text = codice;
                            });
                        }

                        // Reached after any request code, so the loading dialog is dismissed even
                        // when the carrier save fails.
                        RunOnUiThread(() =>
                        {
                            Load.Dismiss();
                        });

                        // Returns so the no-connection dialog below runs only when IsConn was
                        // false.
                        return;
                    }

                    RunOnUiThread(delegate
                    {
                        Load.Dismiss();
                        Global.PopDialog(this, GetString(Resource.String.ms_riprovaPiuTardi), false);
                    });
                })).Start();

            }
        }
        /// <summary>
        /// Walks back one card, the reverse of BtnNext. BtnPrev is hidden when the card reached is
        /// the first one shown. The activity is left through base.OnBackPressed when there is no
        /// earlier card.
        /// </summary>
        private void BackOrBackButton()
        {
            if (CardDetail.Visibility == ViewStates.Visible)
            {
                CardDetail.Visibility = ViewStates.Gone;
                if (QtaPITPres > 0)
                {
                    CardPittogrammiPRES.Visibility = ViewStates.Visible;
                    // PRES is the first card when ASS is skipped for having no pictograms or for
                    // showPit being false.
                    if (QtaPITAss == 0 || !showPit)
                        BtnPrev.Visibility = ViewStates.Gone;
                }
                else if (QtaPITAss > 0 && showPit)
                {
                    CardPittogrammiASS.Visibility = ViewStates.Visible;
                    BtnPrev.Visibility = ViewStates.Gone;
                }
                else
                {
                    // Details were the first card, so back leaves the activity.
                    base.OnBackPressed();
                }
            }
            else if (CardContenitori.Visibility == ViewStates.Visible)
            {
                CardContenitori.Visibility = ViewStates.Gone;
                CardDetail.Visibility = ViewStates.Visible;

                // Details are the first card when no pictograms are shown.
                if ((QtaPITAss == 0 || !showPit) && QtaPITPres == 0)
                    BtnPrev.Visibility = ViewStates.Gone;
            }
            else if (CardPittogrammiPRES.Visibility == ViewStates.Visible)
            {
                CardPittogrammiPRES.Visibility = ViewStates.Gone;

                if (QtaPITAss > 0 && showPit)
                {
                    CardPittogrammiASS.Visibility = ViewStates.Visible;
                    BtnPrev.Visibility = ViewStates.Gone;
                }                
                else
                {
                    base.OnBackPressed();
                }
            }
            else if (CardPittogrammiASS.Visibility == ViewStates.Visible)
            {
                // ASS is always the first card when shown, so back from it leaves the activity.
                base.OnBackPressed();
            }
        }
        public override void OnBackPressed()
        {
            // Routes the hardware back key through the card walk instead of closing the activity
            // at once.
            BackOrBackButton();
        }

        /// <summary>
        /// Tag scans are ignored on this screen.
        /// </summary>
        public override void TAGScanned(string text)
        {
        }
        #endregion

        #region Adapter
        /// <summary>
        /// Feeds a GridView from a list of ImageView and file-name pairs. GetView returns the
        /// stored ImageView itself, ignoring convertView, and sizes it to 170x170 to match the
        /// Glide override.
        /// </summary>
        class GalRitirAdapter : BaseAdapter
        {
            List<Tuple<ImageView, string>> imgs;
            readonly Context context;
            bool control;
            readonly int IdRitiro;

            /// <summary>
            /// Keeps a reference to the caller's list, not a copy, so items appended through
            /// AddImage are what Count and GetView see.
            /// </summary>
            public GalRitirAdapter(Context context, ref List<Tuple<ImageView, string>> thumbs, int IdRitiro)
            {
                this.context = context;
                imgs = thumbs;
                this.IdRitiro = IdRitiro;
            }

            public override int Count
            {
                get { return imgs.Count; }
            }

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
                // Layout params are reassigned on every call, because a view added by AddImage has
                // none until it is first shown in the grid.
                imgs[position].Item1.LayoutParameters = new LinearLayout.LayoutParams(170, 170);

                if (position == 0)
                    control = true;

                return imgs[position].Item1;
            }
        }

        #endregion
    }
}
