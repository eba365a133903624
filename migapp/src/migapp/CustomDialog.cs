/*
 * Defines four non-cancelable dialogs built on InitDialog. Each constructor inflates a layout,
 * makes the window background transparent and wires the buttons. SignDialog and ValidationDialog
 * share the SignDialog layout and check credentials through Global.GlobalService on a worker
 * thread. While that runs their inputs are disabled, and the outcome is passed back with
 * RunOnUiThread. ResoDialog follows the same pattern with LocalQuery.InsertReso, after the user
 * picks two entries from the Magazzini table and types a quantity. SyncDialog only shows a message
 * and a percentage that callers update; the action dialogs run their callback, then dismiss,
 * cancel and dispose themselves on success, or show the error with Global.PopDialog and unlock on
 * failure.
 */
using System;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.OS;
using Android.Views;
using static Android.Views.ViewGroup;
using Android.Widget;
using Android.Content.Res;
using AndroidX.AppCompat.App;
using Android.Nfc;
using System.Data;
using migapp.Classes;
using migapp.Helpers;
using Google.Android.Material.TextField;
using Google.Android.Material.Button;

namespace migapp
{
    /// <summary>
    /// Collects credentials for a signature. The constructor flags decide which fields are visible,
    /// and the end icon on the username field opens a scan dialog.
    /// </summary>
    public class SignDialog : InitDialog, NfcAdapter.IReaderCallback, View.IOnClickListener
    {
        /// <summary>
        /// Kept so the worker thread can post results back to the UI thread, and so OnClick can
        /// build the scan dialog.
        /// </summary>
        private Activity activity;
        private TextInputLayout UserSignCard;
        private TextInputLayout PasswordSignCard;
        private TextInputLayout TAGSignCard;
        private TextInputEditText txtUsername;
        private TextInputEditText txtPassword;
        private TextInputEditText txtTAG;
        private MaterialButton BtnConfirm;
        private MaterialButton BtnCancel;
        private Google.Android.Material.ProgressIndicator.CircularProgressIndicator Progress;

        /// <summary>
        /// Constructor arguments kept for the confirm step. Database, Username and Password go to
        /// ValidateSign alongside what the user typed. AfterValidation runs only when that check
        /// passes.
        /// </summary>
        private bool TAGRequired;
        private bool AlreadySigned;
        private int Database;
        private string Username;
        private string Password;
        private Action AfterValidation;
        public SignDialog(Activity activity, bool tagRequired, bool alreadySigned, int database, string username, string password, Action afterValidation, string Title)
            : base(activity)
        {
            this.activity = activity;
            TAGRequired = tagRequired;
            AlreadySigned = alreadySigned;
            Database = database;
            Username = username;
            Password = password;
            AfterValidation = afterValidation;
            // The window feature must be requested before SetContentView. SetCancelable(false)
            // stops back presses and outside taps from closing the dialog, so only the two buttons
            // can close it.
            this.RequestWindowFeature((int)WindowFeatures.NoTitle);
            this.SetCancelable(false);
            this.SetContentView(Resource.Layout.SignDialog);

            // A transparent window background lets the layout draw its own shape instead of the
            // default dialog background.
            Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            TextView TitleTxt = FindViewById<TextView>(Resource.Id.MainTitle);
            // With no title the header is hidden; otherwise the signTitle string is prefixed, so
            // Title "X" shows as the signTitle text, a space, then "X".
            if (String.IsNullOrEmpty(Title))
                TitleTxt.Visibility = ViewStates.Gone;
            else
                TitleTxt.Text = activity.GetString(Resource.String.signTitle)+" "+Title;

            UserSignCard = FindViewById<TextInputLayout>(Resource.Id.UserSignCard);
            PasswordSignCard = FindViewById<TextInputLayout>(Resource.Id.PasswordSignCard);
            TAGSignCard = FindViewById<TextInputLayout>(Resource.Id.TAGSignCard);
            txtUsername = FindViewById<TextInputEditText>(Resource.Id.txtUsername);
            txtPassword = FindViewById<TextInputEditText>(Resource.Id.txtPassword);
            txtTAG = FindViewById<TextInputEditText>(Resource.Id.txtTAG);
            BtnConfirm = FindViewById<MaterialButton>(Resource.Id.BtnConfirm);
            BtnCancel = FindViewById<MaterialButton>(Resource.Id.BtnCancel);
            // Tapping the username field's end icon calls OnClick below.
            UserSignCard.SetEndIconOnClickListener(this);

            Progress = FindViewById<Google.Android.Material.ProgressIndicator.CircularProgressIndicator>(Resource.Id.Progress);

            // The TAG field is only hidden when not required; its text is still read and sent on
            // confirm.
            if (!TAGRequired) TAGSignCard.Visibility = ViewStates.Gone;

            // In the already-signed case the username is prefilled from the constructor argument
            // and its field hidden. The user then only supplies the password (and TAG if shown),
            // and the prefilled value reaches ValidateSign as inputUsername.
            if ( AlreadySigned)
            {
                this.txtUsername.Text = Username;
                UserSignCard.Visibility = ViewStates.Gone;
            }

            this.BtnCancel.Click += BtnCancel_Click;
            this.BtnConfirm.Click += BtnConfirm_Click; ;
            
        }

       
        /// <summary>
        /// Shows the spinner and locks every input before validating. Because of that lock a second
        /// tap cannot start a second check while one is running.
        /// </summary>
        private void BtnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                Progress.Visibility = ViewStates.Visible;
                txtUsername.Enabled = false;
                txtPassword.Enabled = false;
                txtTAG.Enabled = false;
                BtnConfirm.Enabled = false;
                BtnCancel.Enabled = false;
                // Field texts are copied into locals on the UI thread because the worker thread
                // must not read the views.
                var inputUsername = this.txtUsername.Text;
                var inputPassword = this.txtPassword.Text;
                var inputTAG = this.txtTAG.Text;
                // ErrorMsg is captured by the lambda and filled through ref by ValidateSign, so
                // its text becomes the exception message on failure.
                var ErrorMsg = "";
                new Thread(() =>
                {
                    try
                    {
                        // Sends both the stored Username/Password and the typed values, plus
                        // Database. A false result is turned into an exception so one catch
                        // handles both a refusal and any thrown error.
                        if (!Global.GlobalService.ValidateSign(Database, Username, Password, inputUsername, inputPassword,inputTAG, ref ErrorMsg))
                        {
                            throw new Exception(ErrorMsg);
                        }
                        // Set on the worker thread before the UI callback is posted, so
                        // AfterValidation already sees the signed state.
                        Global.AlreadySigned = true;
                        activity.RunOnUiThread(() =>
                        {
                            // The callback runs before the dialog is torn down. Dismiss, Cancel
                            // and Dispose are the same teardown the cancel button uses.
                            AfterValidation();
                            this.Dismiss();
                            Cancel();
                            Dispose();
                        });
                    }
                    catch (Exception ex)
                    {
                        // Any failure, including a refusal, is shown on the UI thread and every
                        // control is unlocked so the user can retry.
                        activity.RunOnUiThread(() =>
                        {
                            Global.PopDialog(Context, ex.Message, true);
                            Progress.Visibility = ViewStates.Gone;
                            txtUsername.Enabled = true;
                            txtPassword.Enabled = true;
                            txtTAG.Enabled = true;
                            BtnConfirm.Enabled = true;
                            BtnCancel.Enabled = true;
                        });
                    }
                }).Start();
            }
            catch (Exception ex)
            {
                // Reached only for errors before or while starting the thread. This code is still
                // on the UI thread, so controls are restored directly.
                Global.PopDialog(Context, ex.Message, true);
                Progress.Visibility = ViewStates.Gone;
                txtUsername.Enabled = true;
                txtPassword.Enabled = true;
                txtTAG.Enabled = true;
                BtnConfirm.Enabled = true;
                BtnCancel.Enabled = true;
            }

        }

        /// <summary>
        /// Closes without calling AfterValidation and without touching Global.AlreadySigned.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Dismiss();
            Cancel();
            Dispose();
        }

        /// <summary>
        /// Handler for the username end icon registered in the constructor; passes this dialog as
        /// the second argument of AskScanDialog.
        /// </summary>
        public void OnClick(View v)
        {
            AskScanDialog dialog = new AskScanDialog(activity, this, null);
            dialog.Show();
        }


        /// <summary>
        /// Puts the whole scanned string into the username field unchanged. ValidationDialog splits
        /// the same kind of result into three fields.
        /// </summary>
        public override void TAGScanned(string result)
        {
            this.txtUsername.Text = result;
        }

    }


    /// <summary>
    /// Non-interactive dialog showing a message, a progress bar and a percentage label; it cannot
    /// be cancelled by the user.
    /// </summary>
    public class SyncDialog : InitDialog
    {
        private Activity activity;
        private TextView textview;
        private TextView PercentageText;
        private ProgressBar progressBar1;

        /// <summary>
        /// The setter posts to the UI thread, so a background task can call it. Setting 42 moves
        /// the bar to 42 and shows "42%"; the label is built from the value exactly as passed.
        /// </summary>
        public int percentage
        {
            get
            {
                // Reads the bar directly. Because the setter is posted, a read right after a set
                // can still return the previous value.
                return progressBar1.Progress;
            }
            set
            {
                activity.RunOnUiThread(() =>
                {
                    progressBar1.Progress = value;
                    PercentageText.Text =value.ToString() + "%";
                });
            }
        }

        /// <summary>
        /// Setter is posted to the UI thread like percentage, so it is usable from worker threads;
        /// the getter reads the view directly.
        /// </summary>
        public string text
        {
            get
            {
                return textview.Text;
            }
            set
            {
                activity.RunOnUiThread(() =>
                {
                    textview.Text = value;
                });
            }
        }
        /// <summary>
        /// The message is shown from the start; percentage and text can change it later.
        /// </summary>
        public SyncDialog(Activity activity, string text) : base(activity)
        {
            this.activity = activity;
            this.RequestWindowFeature((int)WindowFeatures.NoTitle);
            this.SetCancelable(false);
            this.SetContentView(Resource.Layout.ProgressDialog);

            Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));

            this.textview = (TextView)FindViewById(Resource.Id.SincroMessage);
            this.textview.Text = text;
            this.PercentageText = (TextView)FindViewById(Resource.Id.PercentageText);
            this.progressBar1 = (ProgressBar)FindViewById(Resource.Id.progressBarSyncro);
        }


        /// <summary>
        /// Unlike the text setter, this writes the view directly, so it must be called on the UI
        /// thread.
        /// </summary>
        public void ChangeText(string text)
        {
            textview.Text = text;
        }

        /// <summary>
        /// Scan results are ignored by this dialog.
        /// </summary>
        public override void TAGScanned(string result)
        {
        }
    }


    /// <summary>
    /// Collects a source and a destination from the Magazzini table and a quantity. It stores them
    /// with LocalQuery.InsertReso for the IdCodRicam and IdStorico given at construction.
    /// </summary>
    public class ResoDialog : InitDialog
    {
        private Activity activity;
        private TextInputLayout TxtMagazzinoDa0;
        private TextInputLayout TxtMagazzinoA0;
        private TextInputLayout TxtQta0;
        private DropDownView TxtMagazzinoDa;
        private DropDownView TxtMagazzinoA;
        private TextInputEditText TxtQta;
        private MaterialButton BtnConfirm;
        private MaterialButton BtnCancel;
        private Action AfterInsert;
        private int IdCodRicam;
        private int IdStorico;
        /// <summary>
        /// AfterInsert runs on the UI thread only after a successful insert.
        /// </summary>
        public ResoDialog(Activity activity, Action AfterInsert, int IdCodRicam, int IdStorico)
            : base(activity)
        {
            this.activity = activity;
            this.AfterInsert = AfterInsert;
            this.IdCodRicam = IdCodRicam;
            this.IdStorico = IdStorico;
            this.RequestWindowFeature((int)WindowFeatures.NoTitle);
            this.SetCancelable(false);
            this.SetContentView(Resource.Layout.ResoDialog);

            Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));

            TxtMagazzinoDa0 = FindViewById<TextInputLayout>(Resource.Id.TxtMagazzinoDa0);
            TxtMagazzinoA0 = FindViewById<TextInputLayout>(Resource.Id.TxtMagazzinoA0);
            TxtQta0 = FindViewById<TextInputLayout>(Resource.Id.TxtQta0);
            TxtMagazzinoDa = FindViewById<DropDownView>(Resource.Id.TxtMagazzinoDa);
            TxtMagazzinoA = FindViewById<DropDownView>(Resource.Id.TxtMagazzinoA);
            TxtQta = FindViewById<TextInputEditText>(Resource.Id.TxtQta);
            BtnConfirm = FindViewById<MaterialButton>(Resource.Id.BtnConfirm);
            BtnCancel = FindViewById<MaterialButton>(Resource.Id.BtnCancel);

            this.BtnCancel.Click += BtnCancel_Click;
            this.BtnConfirm.Click += BtnConfirm_Click; ;

            //Listas
            DataSet magazzini = Global.Gdbmgr.GetDataSet("SELECT Id, Codice FROM Magazzini");
            // Reads all Id/Codice rows synchronously and builds two arrays with identical items,
            // one per dropdown, so each adapter gets its own ListItem instances.
            ListItem[] ListaItems = new ListItem[magazzini.Tables[0].Rows.Count];
            ListItem[] ListaItems2 = new ListItem[magazzini.Tables[0].Rows.Count];
            int ix = 0;
            foreach (DataRow row in magazzini.Tables[0].Rows)
            {
                ListaItems[ix] = new ListItem(row["Id"], row["Codice"].ToString());
                ListaItems2[ix] = new ListItem(row["Id"], row["Codice"].ToString());
                ix++;
            }
            TxtMagazzinoDa.Adapter = new ListItemAdapter(activity, Android.Resource.Layout.SimpleDropDownItem1Line, ListaItems);
            // Both dropdowns start on the first row. Confirming without changing one of them is
            // therefore rejected by the equal-ID check.
            TxtMagazzinoDa.setSelectedIndex(0);

            TxtMagazzinoA.Adapter = new ListItemAdapter(activity, Android.Resource.Layout.SimpleDropDownItem1Line, ListaItems2);
            TxtMagazzinoA.setSelectedIndex(0);
        }

        private void BtnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                // IDs are compared as long. For example, if both selections have ID 3, the dialog
                // shows ResoValidationMagDaMagAError and returns with the form still usable.
                long MagDa = Convert.ToInt64(TxtMagazzinoDa.selectedItem.ID);
                long MagA = Convert.ToInt64(TxtMagazzinoA.selectedItem.ID);
                if (MagDa == MagA)
                {
                    Global.PopDialog(activity, activity.GetString(Resource.String.ResoValidationMagDaMagAError), true);
                    return;
                }
                // An empty quantity is rejected with ResoValidationQtaError. Non-numeric text
                // makes Convert.ToInt32 throw, which the outer catch shows. Zero and negative
                // numbers pass this step.
                int Qta = 0;
                if (!String.IsNullOrEmpty(TxtQta.Text))
                {
                    Qta = Convert.ToInt32(TxtQta.Text);
                }
                else
                {
                    Global.PopDialog(activity, activity.GetString(Resource.String.ResoValidationQtaError), true);
                    return;
                }

                // Buttons are disabled only after the checks pass, so the early returns above
                // leave them enabled.
                BtnConfirm.Enabled = false;
                BtnCancel.Enabled = false;
                new Thread(() =>
                {
                    try
                    {
                        // MagDa and MagA are narrowed back to int, and a value outside int range
                        // throws OverflowException into the catch below. On a false result,
                        // Gdbmgr.ErrorMessage becomes the error text.
                        if (!LocalQuery.InsertReso(IdCodRicam, IdStorico, Convert.ToInt32(MagDa), Convert.ToInt32(MagA), Qta ))
                        {
                            throw new Exception(Global.Gdbmgr.ErrorMessage);
                        }
                        activity.RunOnUiThread(() =>
                        {
                            // The caller's refresh runs before the dialog is dismissed and
                            // disposed.
                            AfterInsert();
                            this.Dismiss();
                            Cancel();
                            Dispose();
                        });
                    }
                    catch (Exception ex)
                    {
                        activity.RunOnUiThread(() =>
                        {
                            Global.PopDialog(Context, ex.Message, true);
                            // Only the two buttons were disabled, so only they are re-enabled.
                            BtnConfirm.Enabled = true;
                            BtnCancel.Enabled = true;
                        });
                    }
                }).Start();
            }
            catch (Exception ex)
            {
                // Covers errors from reading selections or parsing the quantity, before any button
                // was disabled.
                Global.PopDialog(Context, ex.Message, true);
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Dismiss();
            Cancel();
            Dispose();
        }


        public override void TAGScanned(string result)
        {
        }

    }

    /// <summary>
    /// Uses the same layout and flow as SignDialog but has no already-signed mode. It checks with
    /// ValidateValidation, sets no global flag and hands the entered username to its callback.
    /// </summary>
    public class ValidationDialog : InitDialog, NfcAdapter.IReaderCallback, View.IOnClickListener
    {
        private Activity activity;
        private TextInputLayout UserSignCard;
        private TextInputLayout PasswordSignCard;
        private TextInputLayout TAGSignCard;
        private TextInputEditText txtUsername;
        private TextInputEditText txtPassword;
        private TextInputEditText txtTAG;
        private MaterialButton BtnConfirm;
        private MaterialButton BtnCancel;
        private Google.Android.Material.ProgressIndicator.CircularProgressIndicator Progress;

        private bool TAGRequired;
        private int Database;
        /// <summary>
        /// Receives the username that was typed or scanned, once validation succeeds.
        /// </summary>
        private Action<string> AfterValidation;


        public ValidationDialog(Activity activity, bool tagRequired, int database, Action<string> afterValidation, string Title)
            : base(activity)
        {
            this.activity = activity;
            TAGRequired = tagRequired;
            Database = database;
            AfterValidation = afterValidation;
            this.RequestWindowFeature((int)WindowFeatures.NoTitle);
            this.SetCancelable(false);
            this.SetContentView(Resource.Layout.SignDialog);

            Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            TextView TitleTxt = FindViewById<TextView>(Resource.Id.MainTitle);
            if (String.IsNullOrEmpty(Title))
                TitleTxt.Visibility = ViewStates.Gone;
            else
                TitleTxt.Text = activity.GetString(Resource.String.signTitle) + " " + Title;

            UserSignCard = FindViewById<TextInputLayout>(Resource.Id.UserSignCard);
            PasswordSignCard = FindViewById<TextInputLayout>(Resource.Id.PasswordSignCard);
            TAGSignCard = FindViewById<TextInputLayout>(Resource.Id.TAGSignCard);
            txtUsername = FindViewById<TextInputEditText>(Resource.Id.txtUsername);
            txtPassword = FindViewById<TextInputEditText>(Resource.Id.txtPassword);
            txtTAG = FindViewById<TextInputEditText>(Resource.Id.txtTAG);
            BtnConfirm = FindViewById<MaterialButton>(Resource.Id.BtnConfirm);
            BtnCancel = FindViewById<MaterialButton>(Resource.Id.BtnCancel);
            UserSignCard.SetEndIconOnClickListener(this);

            Progress = FindViewById<Google.Android.Material.ProgressIndicator.CircularProgressIndicator>(Resource.Id.Progress);

            // Unlike in SignDialog, the username field is always visible here.
            if (!TAGRequired) TAGSignCard.Visibility = ViewStates.Gone;

            this.BtnCancel.Click += BtnCancel_Click;
            this.BtnConfirm.Click += BtnConfirm_Click;

        }

        private void BtnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                Progress.Visibility = ViewStates.Visible;
                txtUsername.Enabled = false;
                txtPassword.Enabled = false;
                txtTAG.Enabled = false;
                BtnConfirm.Enabled = false;
                BtnCancel.Enabled = false;
                var inputUsername = this.txtUsername.Text;
                var inputPassword = this.txtPassword.Text;
                var inputTAG = this.txtTAG.Text;
                var ErrorMsg = "";
                new Thread(() =>
                {
                    try
                    {
                        // Only the typed values are sent; a false result becomes an exception
                        // carrying ErrorMsg.
                        if (!Global.GlobalService.ValidateValidation(Settings.Database, inputUsername, inputPassword, inputTAG, ref ErrorMsg))
                        {
                            throw new Exception(ErrorMsg);
                        }
                        activity.RunOnUiThread(() =>
                        {
                            // Passes the snapshot taken before the thread started, not the field's
                            // current text.
                            AfterValidation(inputUsername);
                            this.Dismiss();
                            Cancel();
                            Dispose();
                        });
                    }
                    catch (Exception ex)
                    {
                        activity.RunOnUiThread(() =>
                        {
                            Global.PopDialog(Context, ex.Message, true);
                            Progress.Visibility = ViewStates.Gone;
                            txtUsername.Enabled = true;
                            txtPassword.Enabled = true;
                            txtTAG.Enabled = true;
                            BtnConfirm.Enabled = true;
                            BtnCancel.Enabled = true;
                        });
                    }
                }).Start();
            }
            catch (Exception ex)
            {
                Global.PopDialog(Context, ex.Message, true);
                Progress.Visibility = ViewStates.Gone;
                txtUsername.Enabled = true;
                txtPassword.Enabled = true;
                txtTAG.Enabled = true;
                BtnConfirm.Enabled = true;
                BtnCancel.Enabled = true;
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Dismiss();
            Cancel();
            Dispose();
        }

        /// <summary>
        /// Handler for the username end icon; passes this dialog as the second argument of
        /// AskScanDialog.
        /// </summary>
        public void OnClick(View v)
        {
            AskScanDialog dialog = new AskScanDialog(activity, this, null);
            dialog.Show();
        }


        /// <summary>
        /// Splits the scan on spaces and drops empty pieces. For example, "anna pw 77" fills
        /// username "anna", password "pw" and TAG "77"; extra tokens are ignored and fields without
        /// a token keep their text. A result with no non-space characters has no token 0, so
        /// reading completeTAG[0] throws.
        /// </summary>
        public override void TAGScanned(string result)
        {
            string[] completeTAG = result.Split(" ", StringSplitOptions.RemoveEmptyEntries);
            this.txtUsername.Text = completeTAG[0];
            if (completeTAG.Length > 1)
                this.txtPassword.Text = completeTAG[1];
            if (completeTAG.Length > 2)
                this.txtTAG.Text = completeTAG[2];
        }

    }
}
