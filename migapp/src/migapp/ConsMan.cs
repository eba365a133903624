/*
 * Screen for closing out one maintenance job. It loads the job's Storico row to prefill the worked
 * time and to decide which fields to show: failure cause, outcome, meter reading, appointment date
 * and one signature pad per required role. On confirm, BtnCons_Click opens a database transaction,
 * asks for confirmation and runs Consuntiva. Consuntiva validates the input and saves through
 * LocalQuery.ConsMan. The transaction is then committed or rolled back, and CheckAltreMan picks
 * the next screen. In Sicur mode with an appointment date, the job can instead be closed and
 * recreated as a new confirmed request scheduled at the chosen date and time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Button;
using Google.Android.Material.TextField;
namespace migapp
{
    [Android.App.Activity(Label = "ConsMan", Icon = "@drawable/Icon", Theme = "@style/MIGTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class ConsMan : InitActivity, Android.Views.View.IOnClickListener
    {
        /// <summary>
        /// Failure-cause choices built from LocalQuery.GetCsGuasti, with a blank entry (ID -1) at
        /// index 0; filled only when tipman is 1.
        /// </summary>
        private ListItem[] CSItem;
        /// <summary>
        /// Outcome choices whose IDs are the booleans true (OK) and false (KO); Consuntiva casts
        /// the selected ID back to bool.
        /// </summary>
        private ListItem[] EsitoItem;
        /// <summary>
        /// Storico Id of the job, taken from the "IdMan" intent extra; 0 means the extra was
        /// absent.
        /// </summary>
        private int idman; 
        private Google.Android.Material.TextField.TextInputEditText NotaCons; 
        private List<SignatureViews> signatures;
        private migapp.Classes.DropDownView spn, Esito;
        /// <summary>
        /// F_TipMan of the job; value 1 enables the failure-cause dropdown and sends its ID to the
        /// save.
        /// </summary>
        private int tipman; 
        /// <summary>
        /// tipPreve is F_TipPrev (0 when null), and 3 turns on the meter-reading section; F_isp is
        /// F_Isp, forced to 1 in Sicur mode, and 1 shows the outcome field.
        /// </summary>
        private int tipPreve, F_isp;
        /// <summary>
        /// Intent flag: when true, the close time starts equal to the start time, so the computed
        /// worked time is only minus the suspensions.
        /// </summary>
        private bool SetDate;
        /// <summary>
        /// Start of the job, read from CDataI plus COraI, and the close time passed to
        /// LocalQuery.ConsMan.
        /// </summary>
        private DateTime DataI, DataF;
        private Google.Android.Material.TextField.TextInputEditText WorkTime;
        private Google.Android.Material.TextField.TextInputEditText TextDateTime;
        /// <summary>
        /// dataora is the appointment date and time picked through the two dialogs; dataRilevaz
        /// starts as now and is passed by reference to the counter service, which may replace it.
        /// </summary>
        private DateTime dataora, dataRilevaz;
        /// <summary>
        /// Last recorded reading, set only when both ValUltRilevaz and DataUltRilevaz are present;
        /// it is the lower bound checked in Consuntiva.
        /// </summary>
        private double? ultRilev;
        /// <summary>
        /// Worked time split into hours and minutes, kept in sync with WorkTime; idStruttur is the
        /// job's element id used in CheckAltreMan.
        /// </summary>
        private int Hours, Minutes; string idStruttur;
        /// <summary>
        /// Back returns to ChangeManNew for the same job and finishes this activity, so it does not
        /// stay on the back stack.
        /// </summary>
        public override void OnBackPressed()
        {
            Intent intent = new Intent(this, typeof(ChangeManNew));
            intent.PutExtra("IdMan", idman);
            Finish();
            StartActivity(intent);
        }

        /// <summary>
        /// Parses WorkTime as "H:MM" into total minutes, e.g. "02:15" gives 2*60+15 = 135 and
        /// "500:00" gives 30000; the text must contain a colon and two integers.
        /// </summary>
        private int GetOperatorMinutes()
        {
            string[] parts = WorkTime.Text.Split(":");
            int minutes = Convert.ToInt32(parts[1]);
            int iHour = Convert.ToInt32(parts[0]);
            return iHour * 60 + minutes;
        }

        /// <summary>
        /// Builds the whole screen from the job's Storico row. Steps that read the row (visibility,
        /// dropdowns, time) must run before the click handlers that depend on those fields are
        /// attached.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            dataRilevaz = DateTime.Now;
            SetContentView(Resource.Layout.ConsMan);
            ActionBar.Title = GetString(Resource.String.Consuntiva);
            // Connectivity is checked on a worker thread, and the subtitle is set back on the UI
            // thread because views may only be touched there.
            new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                bool IsConn = Global.IsConn();
                RunOnUiThread(() =>
                {
                    if (IsConn)
                    {
                        ActionBar.Subtitle = "Online";
                    }
                    else
                    {
                        ActionBar.Subtitle = "Offline";
                    }
                });
            })).Start();
            idman = Intent.GetIntExtra("IdMan", 0);
            // Requires a Storico row with this Id; this single row supplies every job field that
            // the rest of OnCreate reads.
            System.Data.DataRow ro = Global.Gdbmgr.GetDataSet("SELECT IdStruttur, CDataI, COraI, F_Isp, F_TipMan, F_TipPrev, ValUltRilevaz, DataUltRilevaz, UMis FROM Storico WHERE Id=" + idman).Tables[0].Rows[0];
            F_isp = Convert.ToInt32(ro["F_Isp"]);
            idStruttur = ro["IdStruttur"].ToString();
            // Sicur mode always shows the outcome field, whatever F_Isp holds.
            if (Global.Sicur)
            {
                F_isp = 1;
            }
            tipman = Convert.ToInt32(ro["F_TipMan"]);
            tipPreve = Convert.ToInt32(ro.IsNull("F_TipPrev") ? 0 : ro["F_TipPrev"]);
            SetDate = Intent.GetBooleanExtra("SetDate", defaultValue: false);
            LinearLayout linearLayout = FindViewById<LinearLayout>(Resource.Id.llcas);
            Button button = FindViewById<Button>(Resource.Id.btncons);
            spn = FindViewById<migapp.Classes.DropDownView>(Resource.Id.spncor);
            TextInputLayout tilcor = FindViewById<TextInputLayout>(Resource.Id.tilcor);
            TextInputLayout tilesito = FindViewById<TextInputLayout>(Resource.Id.tilesito);
            RelativeLayout ll0 = FindViewById<RelativeLayout>(Resource.Id.ll0);
            Esito = FindViewById<migapp.Classes.DropDownView>(Resource.Id.spnesito);
            NotaCons = base.FindViewById<Google.Android.Material.TextField.TextInputEditText>(Resource.Id.txtnota);
            // The reading section (ll0) exists only for F_TipPrev 3; other types hide it, and
            // Consuntiva skips the reading checks for them.
            if (tipPreve != 3)
            {
                ll0.Visibility = ViewStates.Gone;
            }
            else
            {
                TextInputLayout txtRilevazione = base.FindViewById<TextInputLayout>(Resource.Id.tilrilevaz);
                // The end icon of the reading field calls OnClick on this activity to fetch the
                // counter value from the service.
                txtRilevazione.SetEndIconOnClickListener(this);
                if (!LocalQuery.isRilevazService)
                {
                    txtRilevazione.EndIconVisible = false;
                }
                txtRilevazione.SuffixText = ro["UMis"].ToString();
                // The helper text shows the last reading's date and value, and that value is
                // parsed with the invariant culture into ultRilev for the minimum check.
                if (!ro.IsNull("ValUltRilevaz") && !ro.IsNull("DataUltRilevaz"))
                {
                    txtRilevazione.HelperText = GetString(Resource.String.LastRilev) + ": " + Global.SqlToDate(ro["DataUltRilevaz"].ToString()).ToString("d") + "\n" + GetString(Resource.String.Valore) + ": " + ro["ValUltRilevaz"].ToString();
                    ultRilev = Convert.ToDouble(ro["ValUltRilevaz"], CultureInfo.InvariantCulture);
                }
                else
                {
                    txtRilevazione.HelperText = "";
                }
            }
            // Only corrective jobs (F_TipMan 1) show the failure-cause dropdown; for every other
            // type its layout is hidden.
            if (tipman == 1)
            {
                System.Data.DataSet dsp = LocalQuery.GetCsGuasti();
                if (dsp == null)
                {
                    Global.PopDialog(this, "Error GetCsGuasti");
                }
                else
                {
                    // One slot per cause plus the blank slot 0, e.g. 3 rows give 4 items; index 0
                    // keeps "no cause" selectable with ID -1.
                    CSItem = new ListItem[dsp.Tables[0].Rows.Count + 1];
                    int i = 1;
                    CSItem[0] = new ListItem(-1, "");
                    foreach (System.Data.DataRow row in dsp.Tables[0].Rows)
                    {
                        CSItem[i] = new ListItem(Convert.ToInt32(row["Id"]), Convert.ToString(row["Codice"]));
                        // A non-empty description is appended to the code, so the text becomes
                        // Codice followed by the description in parentheses.
                        if (Convert.ToString(row["Descrizione"]) != "")
                            CSItem[i].Text += " (" + Convert.ToString(row["Descrizione"]) + ")";
                        i++;
                    }
                    ((Android.Widget.AutoCompleteTextView)spn).Adapter = new ListItemAdapter(this, Android.Resource.Layout.SimpleExpandableListItem1, CSItem);
                    spn.setSelectedIndex(0);
                }
            }
            else
            {
                tilcor.Visibility = ViewStates.Gone;
            }
            // Outcome defaults to index 0, the OK entry, which carries true.
            EsitoItem = new ListItem[2];
            EsitoItem[0] = new ListItem(true, "OK");
            EsitoItem[1] = new ListItem(false, "KO");
            ((Android.Widget.AutoCompleteTextView)Esito).Adapter = new ListItemAdapter(this, Android.Resource.Layout.SimpleExpandableListItem1, EsitoItem);
            Esito.setSelectedIndex(0);
            if (F_isp != 1)
            {
                tilesito.Visibility = ViewStates.Gone;
            }
            string CDataI = Convert.ToString(ro["CDataI"]);
            string COraI = Convert.ToString(ro["COraI"]);
            // DataI joins the stored date and time strings and is the base of the worked-time
            // calculation.
            DataI = Global.SqlToDateTime(CDataI + " " + COraI);
            // Outside Sicur mode, worked time is close time minus start time minus every
            // suspension interval from GetSospensioni.
            if (!Global.Sicur)
            {
                if (SetDate)
                {
                    DataF = DataI;
                }
                else
                {
                    DataF = DateTime.Now;
                }
                // Example: start 08:00, close 10:45, one suspension of 30 minutes leaves 2:15, so
                // Hours 2 and Minutes 15.
                TimeSpan tim = DataF.Subtract(DataI);
                System.Data.DataSet dSet = LocalQuery.GetSospensioni(idman);
                foreach (System.Data.DataRow row in dSet.Tables[0].Rows)
                {
                    DateTime iSosp = Convert.ToDateTime(row["DataIni"]);
                    DateTime fSosp = Convert.ToDateTime(row["DataFin"]);
                    TimeSpan sosp = fSosp.Subtract(iSosp);
                    tim = tim.Subtract(sosp);
                }
                // TimeSpan.Hours only runs 0 to 23, so whole days are added as 24 hours each, e.g.
                // 1 day 3 hours gives 27.
                Hours = tim.Days * 24 + tim.Hours;
                Minutes = Math.Abs(tim.Minutes);
            }
            else
            {
                // Sicur mode starts from a fixed one-hour job, ending one hour after DataI.
                DataF = DataI.AddHours(1);
                Hours = 1;
                Minutes = 0;
            }
            WorkTime = base.FindViewById<Google.Android.Material.TextField.TextInputEditText>(Resource.Id.txttime);
            // Tapping the field opens the hour/minute picker rather than letting the user type.
            WorkTime.Click += delegate {
                ShowTimePicker();
            };
            // Seeds the field in the "HH:MM" format that GetOperatorMinutes parses back.
            WorkTime.Text = Hours.ToString("00") + ":" + Minutes.ToString("00");
            // The appointment field opens the date picker and then the time picker, which fill
            // dataora.
            TextDateTime = base.FindViewById<Google.Android.Material.TextField.TextInputEditText>(Resource.Id.txtdatapren);
            TextDateTime.Click += DataAppuntamentoClick;
            // The appointment field is only shown in Sicur mode, and only there can a non-empty
            // date lead to the recreate path.
            if (!Global.Sicur)
            {
                //TextInput Data Appuntamento
                base.FindViewById<Google.Android.Material.TextField.TextInputLayout>(Resource.Id.tilapp).Visibility = ViewStates.Gone;
            }
            // Without a valid job id, the confirm button is left without a handler, so nothing can
            // be saved.
            if (idman == 0)
            {
                Global.PopDialog(this, "Error GetIntExtra");
            }
            else
            {
                button.Click += BtnCons_Click;
            }
            // Users without CanEditApe cannot see the closing note or the failure cause.
            if (!Global.GPermessi.CanEditApe)
            {
                NotaCons.Visibility = ViewStates.Gone;
                tilcor.Visibility = ViewStates.Gone;
            }
            // One signature block is created per row of GetStoFirme; each block has a name field
            // prefilled with GNomeEst and a pad captioned with the row's Ruolo.
            System.Data.DataTable signatureData = LocalQuery.GetStoFirme(idman.ToString());
            signatures = new List<SignatureViews>();
            foreach (System.Data.DataRow item in signatureData.Rows)
            {
                // Each block is a vertical LinearLayout with 15 px bottom margin, holding the
                // outlined name field above a 350 px high pad.
                LinearLayout.LayoutParams paramsSign = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                paramsSign.SetMargins(0, 0, 0, 15);
                LinearLayout tmpLin = new LinearLayout(this)
                {
                    Orientation = Android.Widget.Orientation.Vertical,
                    LayoutParameters = paramsSign
                };
                TextInputLayout tmpIn = new TextInputLayout(this, null, Resource.Style.OutlinedNo)
                {
                    Hint = GetString(Resource.String.FirmT)
                };
                tmpIn.BoxBackgroundMode = TextInputLayout.BoxBackgroundOutline;
                tmpIn.SetBoxCornerRadii(5, 5, 5, 5);
                TextInputEditText txt = new TextInputEditText(this)
                {
                    InputType = Android.Text.InputTypes.TextFlagNoSuggestions,
                    Text = Global.GNomeEst
                };
                tmpIn.AddView(txt);
                Xamarin.Controls.SignaturePadView tmpSign = new Xamarin.Controls.SignaturePadView(this)
                {
                    CaptionText = item["Ruolo"].ToString(),
                    LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, 350),
                    Background = GetDrawable(Resource.Drawable.border),
                    SignaturePromptText = "",
                    ClearLabelText = GetString(Resource.String.Delete)
                };
                tmpLin.AddView(tmpIn);
                tmpLin.AddView(tmpSign);
                // The pair is remembered so that Consuntiva can read the name and image of every
                // pad in the same order they were added.
                signatures.Add(new SignatureViews(txt, tmpSign));
                linearLayout.AddView(tmpLin);
            }
        }
        /// <summary>
        /// Opens a transaction and then asks for confirmation. Every button must end with
        /// CommitTrans or RollbackTrans, since the transaction stays open while the dialog is
        /// showing.
        /// </summary>
        private void BtnCons_Click(object sender, EventArgs e)
        {
            string errMsg = "";
            Dialog dialog = new Dialog(this);
            dialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
            dialog.SetCancelable(false);
            dialog.SetContentView(Resource.Layout.Popdrag);
            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            TextView txt = (TextView)dialog.FindViewById(Resource.Id.txtpop);
            txt.Text = GetString(Resource.String.Consuntday);
            txt.Gravity = GravityFlags.CenterHorizontal;
            MaterialButton buttonYes = (MaterialButton)dialog.FindViewById(Resource.Id.ButtonYes);
            MaterialButton buttonNo = (MaterialButton)dialog.FindViewById(Resource.Id.ButtonNo);
            ImageView img = dialog.FindViewById<ImageView>(Resource.Id.imgstop);
            img.SetImageResource(Resource.Drawable.warning);
            // Declining rolls back the transaction that is begun just below, before any save.
            buttonNo.Click += delegate {
                Global.Gdbmgr.RollbackTrans();
                dialog.Dismiss();
            };
            // The transaction begins before either dialog is shown, so the save inside Consuntiva
            // and the commit on success belong to it.
            Global.Gdbmgr.BeginTrans();
            // The simple confirm dialog is used outside Sicur mode, or in Sicur mode when no
            // appointment date was chosen.
            if (!Global.Sicur|| TextDateTime.Text == "")
            {
                buttonYes.Click += delegate {
                    // On success, the commit is followed by navigation through CheckAltreMan; on
                    // failure, the rollback is followed by an error popup that leads back to
                    // ChangeManNew.
                    bool ret = Consuntiva(ref errMsg); if (ret)
                    {
                        Global.Gdbmgr.CommitTrans();
                        CheckAltreMan(idman);
                    }
                    else
                    {
                        Global.Gdbmgr.RollbackTrans();
                        dialog.Dismiss();
                        Intent intent = new Intent(this, typeof(ChangeManNew));
                        intent.PutExtra("IdMan", idman);
                        Global.PopDialog(this, "Error ConsMan\n" + errMsg, intent);
                    }
                };
                dialog.Show();
            }
            else
            {
                // Sicur mode with an appointment date offers three choices: close and recreate at
                // that date, close normally with the current time, or cancel.
                AlertDialog.Builder dialogb = new AlertDialog.Builder(this)
                    .SetCancelable(false)
                    .SetMessage("Premendo su Sì, la manutenzione verrà chiusa e ne verrà riaperta una uguale con la data inserita. Per la chiusura normale premere NO.")
                    .SetPositiveButton(GetString(Resource.String.YesDel), (s, a) =>
                    {
                        // The current job is closed with DataF as set in OnCreate, before the copy
                        // is created.
                        bool ret = Consuntiva(ref errMsg);
                        if (ret)
                        {
                            Global.Gdbmgr.CommitTrans();
                            int lastId = 0;
                            // The new job's id is derived from LocalQuery.LastID; without it the
                            // flow stops after the commit.
                            bool gotLastId = LocalQuery.LastID(ref lastId);
                            if (!gotLastId)
                            {
                                Global.PopDialog(this, "Cannot get LastID"); return;
                            }
                            // The decremented value is used both as the request id and as the
                            // reference passed to NewRequest, and then as the job id for ConfMan
                            // and CheckAltreMan.
                            lastId--;
                            // Fields of the closed job are re-read so that the new request copies
                            // its element, type, priority, failure mode, requesting body and
                            // original note.
                            System.Data.DataSet dsMan = Global.Gdbmgr.GetDataSet("SELECT RifAlfDoc, IdStruttur, F_TipMan, IdPriorita, IdModoGuas, IdEnteRichiedente, NotaRic FROM Storico WHERE Id =" + idman);
                            System.Data.DataRow man = dsMan.Tables[0].Rows[0];
                            int idpriorita;
                            // Each nullable id is mapped to -1 so it can be passed as an int to
                            // NewRequest.
                            if (man["IdPriorita"] is System.DBNull)
                            {
                                idpriorita = -1;
                            }
                            else
                            {
                                idpriorita = Convert.ToInt32(man["IdPriorita"]);
                            }
                            int IdModoGuas;

                            if (man["IdModoGuas"] is System.DBNull)
                            {
                                IdModoGuas = -1;
                            }
                            else
                            {
                                IdModoGuas = Convert.ToInt32(man["IdModoGuas"]);
                            }
                            int idente;

                            if (man["IdEnteRichiedente"] is System.DBNull)
                            {
                                idente = -1;
                            }
                            else
                            {
                                idente = Convert.ToInt32(man["IdEnteRichiedente"]);
                            }
                            Intent manListIntent = new Intent(this, typeof(ManList));
                            // The new note stacks the original request note, the closing note and
                            // "Rimandato al:" with dataora in dd/MM/yyyy HH:mm, each on its own
                            // line.
                            string nota = Convert.ToString(man["NotaRic"]) + System.Environment.NewLine + NotaCons.Text + System.Environment.NewLine + "Rimandato al: " + dataora.ToString("dd/MM/yyyy HH:mm");
                            System.Data.DataSet dsTipOpera = LocalQuery.GetTipOpera();
                            // The operation type is the Id of the first row from GetTipOpera, and
                            // the origin is "App"; no attachments are passed.
                            var rett = LocalQuery.NewRequest(migapp.Helpers.Settings.Username, lastId, Global.GIdAnaPers, Global.GMatricola, Global.GFesterno, Convert.ToInt32(dsTipOpera.Tables[0].Rows[0]["Id"]), "App", lastId, Convert.ToInt32(man["IdStruttur"]), Convert.ToInt32(man["F_TipMan"]), idpriorita, idente, IdModoGuas, DateTime.Now, Global.GNomeEst, nota, Global.GPermessi.CanSeeNewMan, new List<(string, string, string)>());
                            if (rett.Item1)
                            {
                                string err = "";
                                // The new job is confirmed with dataora as its scheduled date and
                                // the current time, using the operator's identity from Global.
                                bool confirmed = LocalQuery.ConfMan(lastId, dataora, DateTime.Now, -1, ref err, Global.GIdAnaPers, Global.GMatricola, Global.GFesterno, "");
                                if (confirmed)
                                {
                                    // Users who can see new jobs continue to the other-jobs check
                                    // for the new id; others get a saved message that leads to
                                    // ManList.
                                    if (Global.GPermessi.CanSeeNewMan)
                                    {
                                        CheckAltreMan(lastId);
                                    }
                                    else
                                    {
                                        Global.PopDialog(this, GetString(Resource.String.ManSave), Resource.Drawable.mig, Android.Resource.Style.TextAppearanceMedium, GravityFlags.Center, WithOk: true, false, manListIntent);
                                    }
                                }
                                else
                                {
                                    // If confirmation fails, the request still exists in requested
                                    // state; the message and destination depend on CanSeeNewMan.
                                    if (Global.GPermessi.CanSeeNewMan)
                                    {
                                        Intent intent3 = new Intent(this, typeof(ManList));
                                        intent3.PutExtra("ODL", (int)TIPOMAN.ODL);
                                        Global.PopDialog(this, "Error ConfNewMan \nLa manutenzione è stata creata in stato richiesto.\n" + err, intent3);
                                    }
                                    else
                                    {
                                        Global.PopDialog(this, GetString(Resource.String.exception) + "\n" + GetString(Resource.String.Error) + "\n" + err, Resource.Drawable.mig, Android.Resource.Style.TextAppearanceMedium, GravityFlags.Center, WithOk: true, false, manListIntent);
                                    }
                                }
                            }
                            else
                            {
                                // If NewRequest fails, the original job stays closed and
                                // committed, and Item2 carries the reason shown to the user.
                                Intent intent2 = new Intent(this, typeof(ManList));
                                intent2.PutExtra("ODL", (int)TIPOMAN.ODL);
                                Global.PopDialog(this, "Error NewMan \nLa manutenzione non è stata ricreata.\n" + rett.Item2, intent2);
                            }
                        }
                        else
                        {
                            Global.Gdbmgr.RollbackTrans();
                            Intent intent = new Intent(this, typeof(ChangeManNew));
                            intent.PutExtra("IdMan", idman);
                            Global.PopDialog(this, "Error ConsMan \nLa manutenzione non è stata completata.\n" + errMsg, intent);
                        }
                    })
                    .SetNegativeButton("No", (s, a) =>
                    {
                        // A normal close in Sicur mode replaces the one-hour DataF set in OnCreate
                        // with the current time.
                        DataF = DateTime.Now;
                        bool ret = Consuntiva(ref errMsg); if (ret)
                        {
                            Global.Gdbmgr.CommitTrans();
                            CheckAltreMan(idman);
                        }
                        else
                        {
                            Global.Gdbmgr.RollbackTrans();
                            Intent intent = new Intent(this, typeof(ChangeManNew));
                            intent.PutExtra("IdMan", idman);
                            Global.PopDialog(this, "Error ConsMan\n" + errMsg, intent);
                        }
                    })
                    .SetNeutralButton("Annulla", (s, a) =>
                    {
                        // Cancel rolls back the transaction opened above.
                        Global.Gdbmgr.RollbackTrans();
                        return;
                    });
                dialogb.Create().Show();
            }
        }
        /// <summary>
        /// Validates the input and saves the close; false returns the reason in errMsg so the
        /// caller can roll back. The reading is read from textnotedit, the field that OnClick fills
        /// from the service.
        /// </summary>
        private bool Consuntiva(ref string errMsg)
        {
            string Note = FindViewById<TextInputEditText>(Resource.Id.textnotedit).Text;
            if (tipPreve == 3)
            {
                // For F_TipPrev 3 a reading is required. If a previous reading exists, the new one
                // cannot be lower than it. The text is read through ToNum, so a comma decimal
                // separator counts as a dot; non-numeric text throws instead of failing the check.
                if (string.IsNullOrWhiteSpace(Note))
                {
                    errMsg = GetString(Resource.String.everylev);
                    return false;
                }
                if (ultRilev.HasValue)
                {
                    // Example: last reading 1200 and typed "1199,5" gives 1199.5, which is below
                    // 1200, so minlev is returned.
                    double valRil = Convert.ToDouble(Extensions.ToNum(Note), CultureInfo.InvariantCulture);
                    if (valRil < ultRilev)
                    {
                        errMsg = GetString(Resource.String.minlev);
                        return false;
                    }
                }
            }
            // Signatures are validated and collected in the same order as their pads.
            List<LocalQuery.Signature> lstSignatures = new List<LocalQuery.Signature>();
            foreach (SignatureViews item in signatures)
            {
                // Each pad needs a non-empty name and a drawn image; a missing image or one with
                // zero row bytes counts as unsigned.
                if (string.IsNullOrEmpty(item.TxtNominativo.Text) || item.SignView.GetImage(true, true) == null || item.SignView.GetImage(true, true).RowBytes == 0)
                {
                    errMsg = GetString(Resource.String.miss_signs);
                    return false;
                }
                // The pad is encoded as PNG at quality 100, and those bytes are stored with the
                // name and the pad's role caption.
                MemoryStream memoryStream = new MemoryStream();
                item.SignView.GetImage(true, true).Compress(Bitmap.CompressFormat.Png, 100, memoryStream);
                byte[] data = memoryStream.ToArray();
                lstSignatures.Add(new LocalQuery.Signature {Nominativo = item.TxtNominativo.Text, Firma = data, Ruolo= item.SignView.CaptionText });
            }
            // Non-corrective jobs pass the literal text "null" as the cause; corrective ones pass
            // the selected ID, which is -1 for the blank entry.
            string idcas = "null";
            if (tipman == 1)
            {
                idcas = Convert.ToString(spn.selectedItem.ID);
            }
            // The outcome is only meaningful when the field is shown (F_isp 1); otherwise false is
            // sent.
            bool operatoreInSede = F_isp == 1 ? (bool)Esito.selectedItem.ID : false;
            // The worked time is sent as minutes from WorkTime, together with the reading date
            // from dataRilevaz.
            return LocalQuery.ConsMan(idman, DataF, idcas, NotaCons.Text, GetOperatorMinutes(), operatoreInSede, Global.Gdbmgr, Global.GIdAnaPers, Note, dataRilevaz, lstSignatures, ref errMsg);
        }

        /// <summary>
        /// Navigates after a successful save. Outside Sicur mode it always opens ChangeManNew for
        /// idMan. In Sicur mode it first counts the other jobs on the same element with F_Stato
        /// below 5 and offers to list them.
        /// </summary>
        private void CheckAltreMan(int idMan)
        {
            if (!Global.Sicur)
            {
                Intent intent = new Intent(this, typeof(ChangeManNew));
                intent.PutExtra("IdMan", idMan);
                Finish();
                StartActivity(intent); 
                return;
            }
            else
            {
                // idStruttur comes from the Storico row read in OnCreate; F_Stato values below 5
                // are the ones counted.
                object ret2 = Global.Gdbmgr.GetOneData("SELECT COUNT(*) FROM Storico WHERE IdStruttur=" + idStruttur + " AND F_Stato <5");
                // No result or a zero count skips the question and goes straight to ChangeManNew.
                if (ret2 == null || Convert.ToInt32(ret2) == 0)
                {
                    Intent intent = new Intent(this, typeof(ChangeManNew));
                    intent.PutExtra("IdMan", idMan);
                    Finish();
                    StartActivity(intent);
                    return;
                }
                // Yes lists the jobs filtered by IdStruttur in ManList; No opens the job just
                // handled.
                AlertDialog.Builder dialogb = new AlertDialog.Builder(this)
                    .SetCancelable(false)
                    .SetMessage("Sono presenti altre manutenzioni sullo stesso elemento. Vuoi visualizzarle?")
                    .SetPositiveButton(GetString(Resource.String.YesDel), (s, a) =>
                    {
                        Intent intent = new Intent(this, typeof(ManList));
                        intent.PutExtra("IdStruttur", idStruttur);
                        Finish();
                        StartActivity(intent);
                    })
                    .SetNegativeButton("No", (s, a) =>
                    {
                        Intent intent = new Intent(this, typeof(ChangeManNew));
                        intent.PutExtra("IdMan", idMan);
                        Finish();
                        StartActivity(intent);
                    });
                dialogb.Create().Show();
            }
        }
        /// <summary>
        /// Opens a date picker that starts on today and rejects earlier days; OnDateSet then chains
        /// the time picker.
        /// </summary>
        private void DataAppuntamentoClick(object sender, EventArgs e)
        {
            DateTime today = DateTime.Today;
            {
                // DatePickerDialog counts months from 0, so the current month is passed minus one.
                DatePickerDialog dialog = new DatePickerDialog (this, OnDateSet, today.Year, today.Month - 1, today.Day);
                // MinDate is today at midnight local time, converted to Unix milliseconds.
                dialog.DatePicker.MinDate = new DateTimeOffset(today).ToUnixTimeMilliseconds();
                dialog.Show();
            }
        }
        /// <summary>
        /// Stores the picked day at midnight in dataora and shows it, then opens a 24-hour time
        /// picker. It starts at 00:00, since DateTime.Today has no time part.
        /// </summary>
        private void OnDateSet(object sender, Android.App.DatePickerDialog.DateSetEventArgs e)
        {
            TextDateTime.Text = e.Date.ToShortDateString();
            dataora = new DateTime(e.Date.Year, e.Date.Month, e.Date.Day, 0, 0, 0, DateTimeKind.Local);
            DateTime today = DateTime.Today;
            {
                TimePickerDialog dialog = new TimePickerDialog(this, OnTimeSet, today.Hour, today.Minute, true);
                dialog.Show();
            }
        }
        /// <summary>
        /// Adds the picked hour and minute to the stored day; the field keeps showing only the
        /// date, while dataora keeps the full time.
        /// </summary>
        private void OnTimeSet(object sender, Android.App.TimePickerDialog.TimeSetEventArgs e)
        {
            dataora = new DateTime(dataora.Year, dataora.Month, dataora.Day, e.HourOfDay, e.Minute, 0, DateTimeKind.Local);
            TextDateTime.Text = dataora.ToShortDateString();
        }
        /// <summary>
        /// Custom dialog with two number pickers for the worked time: hours from 0 to 500 and
        /// minutes from 0 to 59, both seeded from Hours and Minutes.
        /// </summary>
        private void ShowTimePicker()
        {
            Android.App.Dialog dialog = new Android.App.Dialog(this);
            dialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
            dialog.SetContentView(Resource.Layout.TimePick);
            dialog.SetCancelable(false);
            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            MaterialButton buttonYes = (MaterialButton)dialog.FindViewById(Resource.Id.ButtonYes);
            MaterialButton buttonNo = (MaterialButton)dialog.FindViewById(Resource.Id.ButtonNo);
            NumberPicker HoursPick = (NumberPicker)dialog.FindViewById(Resource.Id.timep);
            NumberPicker MinutesPick = (NumberPicker)dialog.FindViewById(Resource.Id.timep1);
            HoursPick.MaxValue = 500; 
            HoursPick.MinValue = 0;
            MinutesPick.MaxValue = 59;
            MinutesPick.MinValue = 0;
            HoursPick.Value = Hours;
            MinutesPick.Value = Minutes;
            // Cancelling leaves WorkTime, Hours and Minutes unchanged.
            buttonNo.Click += (object a, EventArgs b) => 
            {
                dialog.Dismiss();
            };
            // Confirming writes the zero-padded "HH:MM" text that GetOperatorMinutes parses and
            // updates Hours and Minutes, so the next opening starts from these values.
            buttonYes.Click += (object a, EventArgs b) => 
            {
                WorkTime.Text = HoursPick.Value.ToString("00") + ":" + MinutesPick.Value.ToString("00");
                Hours = HoursPick.Value;
                Minutes = MinutesPick.Value;
                dialog.Dismiss();
            };
            dialog.Show();
        }

        /// <summary>
        /// Tag scans are ignored on this screen.
        /// </summary>
        public override void TAGScanned(string text)
        {
        }

        /// <summary>
        /// Runs when the end icon of the reading field is tapped. The connectivity check and the
        /// service call run off the UI thread, while all view updates run on the UI thread.
        /// </summary>
        public void OnClick(View v)
        {
            // A loading dialog stays up until one of the three outcomes (error, offline or value)
            // dismisses it.
            Dialog Load = Global.Loading(this, GetString(Resource.String.wait));
            Load.Show();
            new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                bool IsConn = Global.IsConn();
                if (IsConn)
                {
                    string errMsg = "";
                    decimal ret;
                    try
                    {
                        // dataRilevaz is passed by reference, so the reading date returned by the
                        // service is the one Consuntiva later saves.
                        ret = Global.GlobalService.GetContatorValueFromServ(migapp.Helpers.Settings.Database, migapp.Helpers.Settings.Username, migapp.Helpers.Settings.Password, idman.ToString(), ref dataRilevaz, ref errMsg);
                    }
                    catch (Exception ex)
                    {
                        // An exception from the service call is shown as its message, and the
                        // thread ends without touching the field.
                        RunOnUiThread(() =>
                        {
                            Load.Dismiss();
                            Global.PopDialog(this, ex.Message);
                        });
                        return;
                    }
                    RunOnUiThread(() =>
                    {
                        Load.Dismiss();
                        // A negative value means the service failed, with the reason in errMsg;
                        // the field is left as it was.
                        if (ret < 0)
                        {
                            Global.PopDialog(this, errMsg); return;
                        }
                        // The fetched value goes into the reading field, where Consuntiva checks
                        // it against ultRilev.
                        FindViewById<TextInputEditText>(Resource.Id.textnotedit).Text = ret.ToString();
                    });
                }
                else
                {
                    RunOnUiThread(() =>
                    {
                        Load.Dismiss();
                        Global.PopDialog(this, this.GetString(Resource.String.Offline), false);
                    });
                }
            })).Start();
        }
        /// <summary>
        /// Pairs a signer's name field with its signature pad, so that both are read together when
        /// the close is saved.
        /// </summary>
        private class SignatureViews
        {
            public SignatureViews(TextInputEditText txtNominativo, Xamarin.Controls.SignaturePadView signView)
            {
                TxtNominativo = txtNominativo;
                SignView = signView;
            }
            public TextInputEditText TxtNominativo { get; set; }
            public Xamarin.Controls.SignaturePadView SignView { get; set; }
        }
    }
}
