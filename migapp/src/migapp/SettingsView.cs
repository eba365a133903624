/*
 * Runs a diagnostics screen built around the local database. On open, it wires the buttons and
 * cards, then fills two text boxes from the local and server error tables; delete buttons clear a
 * table and reload its box, and the server-log button fetches errors through an async service call
 * whose completion handler replaces the stored server errors. Sharing compresses the whole
 * database file and uploads it on a worker thread, posting each view change back to the main
 * thread. Picking a file instead overwrites the database with its bytes and restarts through
 * SplashScreen. The service completion subscription is removed in OnDestroy.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Widget;
using Google.Android.Material.Button;
using Google.Android.Material.Card;
using Java.IO;
using migapp.Helpers;
using System;
using System.Data;
using System.Threading;
using static migapp.Global;

namespace migapp
{
    [Activity(Label = "Settings")]
    public class SettingsView : InitActivity
    {
        public override void TAGScanned(string result)
        {
        }

        /// <summary>
        /// TxtLog shows local errors and TxtLogServer server errors; each also receives exception
        /// messages from the code that fills it.
        /// </summary>
        EditText TxtLog, TxtLogServer;
        #region overrides
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            
            SetContentView(Resource.Layout.SettingsLayout);
            ActionBar.Title = "MIGApp";

            TxtLog = (EditText)FindViewById(Resource.Id.txtLog);
            TxtLogServer = (EditText)FindViewById(Resource.Id.txtLogServer);
            MaterialButton CopyLog = (MaterialButton)FindViewById(Resource.Id.btnCopyClipboard);
            MaterialButton DeleteLogL = (MaterialButton)FindViewById(Resource.Id.btnDelLogL);
            MaterialButton DeleteLogS = (MaterialButton)FindViewById(Resource.Id.btnDelLogS);
            MaterialButton CopyLogS = (MaterialButton)FindViewById(Resource.Id.btnCopyServerLog);
            MaterialButton GetLogS = (MaterialButton)FindViewById(Resource.Id.btnGetServerLog);
            MaterialCardView ShareCurrent = (MaterialCardView)FindViewById(Resource.Id.cv_ShareCurrent);
            MaterialCardView UploadLocal = (MaterialCardView)FindViewById(Resource.Id.cv_LogL);
            MaterialCardView cvChangelog = (MaterialCardView)FindViewById(Resource.Id.cv_Changelog);

            // An exception while wiring handlers or loading the logs is shown in the local log box
            // instead of closing the screen.
            try
            {
                cvChangelog.Click += (object a, EventArgs b) =>
                {
                    // Shows the changelog text under its resource heading in a dialog with large,
                    // left-aligned text.
                    PopMDialog(this, GetString(Resource.String.changelog) + "\n" + Changelog.ChangeLog, Resource.Drawable.biglogo, Android.Resource.Style.TextAppearanceLarge, GravityFlags.Left, true, false, "OK", "No", null, null);
                };

                CopyLog.Click += (object a, EventArgs b) =>
                {
                    ClipboardManager clipboard = (ClipboardManager)GetSystemService(ClipboardService);
                    // Copies whatever the box holds at that moment, including any error text
                    // written into it.
                    Android.Content.ClipData clip = Android.Content.ClipData.NewPlainText("Log", TxtLog.Text);
                    clipboard.PrimaryClip = clip;
                };

                CopyLogS.Click += (object a, EventArgs b) =>
                {
                    ClipboardManager clipboard = (ClipboardManager)GetSystemService(ClipboardService);
                    Android.Content.ClipData clip = Android.Content.ClipData.NewPlainText("ServerLog", TxtLogServer.Text);
                    clipboard.PrimaryClip = clip;
                };

                ShareCurrent.Click += (object a, EventArgs b) =>
                {
                    ShareDB();
                };

                DeleteLogL.Click += (object a, EventArgs b) =>
                {
                    // Reloading right after the delete keeps the box in step with the table.
                    LocalQuery.DeleteLocalErrorFromDB();
                    GetLocalErrors();
                };

                DeleteLogS.Click += (object a, EventArgs b) =>
                {
                    LocalQuery.DeleteServerErrorFromDB();
                    GetServerErrors();
                };
                GetLogS.Click += (object a, EventArgs b) =>
                {
                    string appid = "";
                    // Any earlier subscription is removed first, so one completion runs the
                    // handler once.
                    GlobalService.GetLogCompleted -= GlobalService_GetLogCompleted;
                    GlobalService.GetLogCompleted += GlobalService_GetLogCompleted;
                    // The result arrives in GlobalService_GetLogCompleted, which stores it and
                    // refreshes the server box.
                    GlobalService.GetLogAsync(appid);
                };
                UploadLocal.Click += (object a, EventArgs b) =>
                {
                    SelectDB();
                };

                // Both boxes are filled once on open; after that only the buttons and the service
                // completion reload them.
                GetLocalErrors();
                GetServerErrors();
            }
            catch (Exception ex)
            {
                TxtLog.Text = "EX - " + ex.Message;
            }
        }

        protected override void OnDestroy()
        {
            // Without this, a completion arriving after the screen closes would still call the
            // handler on this instance and write to its views.
            GlobalService.GetLogCompleted -= GlobalService_GetLogCompleted;
            base.OnDestroy();
        }

        /// <summary>
        /// On success, clears the stored server errors, writes each row of the result's first table
        /// back with its Testo text and Data date, then reloads the server box; a null result
        /// leaves everything unchanged.
        /// </summary>
        private void GlobalService_GetLogCompleted(object sender, MigService.GetLogCompletedEventArgs e)
        {
            // Either a message from the service or a transport error counts as a failure. After a
            // transport error the service's message cannot be read (it throws), so only the
            // error's text is shown.
            if (e.Error != null || !String.IsNullOrEmpty(e.MsgError))
            {
                // For example, a service message x with no transport error shows "SERVER EX - x "
                // with a trailing space, since the absent error message adds nothing.
                TxtLogServer.Text = "SERVER EX - " + (e.Error == null ? e.MsgError : "") + " " + e.Error?.Message;
            }
            else
            {
                DataSet ds = e.Result;
                if (ds == null)
                    return;

                // Clearing first means each fetch replaces the stored server errors rather than
                // adding duplicates of rows already fetched.
                LocalQuery.DeleteServerErrorFromDB();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    LocalQuery.WriteErrorOnDB(dr["Testo"].ToString(), Convert.ToDateTime(dr["Data"]), false);
                }

                GetServerErrors();
            }
        }

        /// <summary>
        /// Lists local errors as a date line, the text and a blank line per row; rows A and B give
        /// "dateA\nA\n\ndateB\nB\n\n", and an empty table gives an empty box.
        /// </summary>
        private void GetLocalErrors()
        {
            try
            {
                DataSet ds = LocalQuery.GetLocalErrorFromDB();
                if (ds == null)
                {
                    TxtLog.Text = "DataSet is NULL";
                    return;
                }
                if (ds.Tables.Count == 0)
                {
                    TxtLog.Text = "DataSet table count = 0";
                    return;
                }
                if (ds.Tables.Count == 0)
                {
                    TxtLog.Text = "DataSet table count = 0";
                    return;
                }

                string log = "";
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Data is read as text and parsed by SqlToDateTime, then shown in the current
                    // culture's date format.
                    log += Global.SqlToDateTime(dr["Data"].ToString()).ToString();
                    log += "\n";
                    log += dr["Testo"].ToString();
                    log += "\n\n";
                }
                TxtLog.Text = log;
            }
            catch (Exception ex)
            {
                TxtLog.Text = "EX - " + ex.Message;
            }
        }

        /// <summary>
        /// Builds the server box the same way as GetLocalErrors, from the server error table.
        /// </summary>
        private void GetServerErrors()
        {
            try
            {
                DataSet ds = LocalQuery.GetServerErrorFromDB();
                if (ds == null)
                {
                    TxtLogServer.Text = "DataSet is NULL";
                    return;
                }
                if (ds.Tables.Count == 0)
                {
                    TxtLogServer.Text = "DataSet table count = 0";
                    return;
                }
                if (ds.Tables.Count == 0)
                {
                    TxtLogServer.Text = "DataSet table count = 0";
                    return;
                }

                string log = "";
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    log += Global.SqlToDateTime(dr["Data"].ToString()).ToString();
                    log += "\n";
                    log += dr["Testo"].ToString();
                    log += "\n\n";
                }
                TxtLogServer.Text = log;
            }
            catch (Exception ex)
            {
                TxtLogServer.Text = "EX - " + ex.Message;
            }
        }

        /// <summary>
        /// Asks for confirmation in a custom two-button dialog, then uploads the database file in
        /// the background while a loading dialog is shown.
        /// </summary>
        private void ShareDB()
        {
            Dialog dialog = new Dialog(this);
            dialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
            // Not cancelable, so only the two buttons close it.
            dialog.SetCancelable(false);
            dialog.SetContentView(Resource.Layout.CustomDialog2Btn);
            TextView dontxt = (TextView)dialog.FindViewById(Resource.Id.txt_message);
            dontxt.Text = GetString(Resource.String.sharecurrent);
            TextViewCompat.SetTextAppearance(dontxt, Android.Resource.Style.TextAppearanceDeviceDefaultSmall);
            dontxt.Gravity = GravityFlags.Center;
            dontxt.SetTextColor(new Android.Graphics.Color(0, 0, 0));
            MaterialButton btnPos = (MaterialButton)dialog.FindViewById(Resource.Id.btn_ok);
            MaterialButton btnNeg = (MaterialButton)dialog.FindViewById(Resource.Id.btn_no);
            ImageView title = dialog.FindViewById<ImageView>(Resource.Id.imgtitle);
            title.SetImageResource(Resource.Drawable.backup_line);
            btnPos.Click += (object a, EventArgs b) =>
            {
                try
                {
                    dialog.Dismiss();
                    Dialog Load = Global.Loading(this, GetString(Resource.String.load_msg_err));
                    Load.Show();
                    // Reading, compressing and sending run on a new thread so the UI stays
                    // responsive; each view change inside is posted back with RunOnUiThread, and
                    // each reported outcome dismisses the loading dialog.
                    new Thread(new ThreadStart(delegate ()
                    {
                        // Raised for the length of the upload and lowered after the outcome has
                        // been posted.
                        Settings.IsSyncro = true;
                        bool connected = Global.IsDbConn();
                        if (connected)
                        {
                            RunOnUiThread(() =>
                            {
                                Load.FindViewById<TextView>(Resource.Id.txt_load_msg).Text = GetString(Resource.String.upload);
                            });
                            try
                            {
                                // The whole file is read into memory and compressed before one
                                // send call.
                                byte[] File = Global.Compress(System.IO.File.ReadAllBytes(Global.DBPath()));
                                // 600000 ms gives a large upload up to ten minutes.
                                Global.DbService.Timeout = 600000;
                                string error = "";
                                // On failure the service fills error, which is shown under "Upload
                                // failed".
                                if (Global.DbService.SendDBWError(File, Settings.Database, Settings.Username, "YOUR_SERVICE_KEY", ref error))
                                {
                                    RunOnUiThread(() =>
                                    {
                                        Load.Dismiss();
                                        Global.PopToast(this, "Uploaded", ToastLength.Long, Color.LightGreen, GravityFlags.Top | GravityFlags.CenterHorizontal, 0, Global.GetActionBarHeight(this) + 10);
                                    });
                                }
                                else
                                {
                                    RunOnUiThread(() =>
                                    {
                                        Load.Dismiss();
                                        Global.PopToast(this, "Upload failed" + "\n" + error, ToastLength.Long, Color.Orange, GravityFlags.Top | GravityFlags.CenterHorizontal, 0, Global.GetActionBarHeight(this) + 10);
                                    });
                                }
                            }
                            catch (System.Exception ex)
                            {
                                RunOnUiThread(() =>
                                {
                                    Load.Dismiss();
                                    PopDialog(this, ex.Message, true);
                                });
                            }
                        }
                        else
                        {
                            RunOnUiThread(() =>
                            {
                                Load.Dismiss();
                                PopDialog(this, GetString(Resource.String.no_conn), false);
                            });
                        }
                        Settings.IsSyncro = false;
                    })).Start();
                }
                catch (Exception ex1)
                {
                    Global.PopDialog(this, ex1.Message, true);
                }
            };
            btnNeg.Click += (object a, EventArgs b) =>
            {
                dialog.Dismiss();
            };
            // A transparent window background leaves only the layout's own drawn shape visible.
            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            dialog.Show();
        }

        private void SelectDB()
        {
            Intent intent = new Intent();
            // Any file type may be chosen, one at a time; request code 0 is not checked when the
            // result comes back.
            intent.SetType("*/*");
            intent.PutExtra(Intent.ExtraAllowMultiple, false);
            intent.SetAction(Intent.ActionGetContent);
            StartActivityForResult(Intent.CreateChooser(intent, "Select DB"), 0);
        }

        protected override void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            try
            {
                // A cancelled picker does nothing; a direct Uri is used first, then the first clip
                // item, and with neither the user sees "Unreadable".
                if (resultCode == Android.App.Result.Ok)
                {
                    if (data.Data != null)
                        MountDB(data.Data);
                    else
                    {
                        if (data.ClipData != null)
                        {
                            // The clip wrapper is disposed once its first Uri has been read.
                            using (var clipData = data.ClipData)
                            {
                                MountDB(clipData.GetItemAt(0).Uri);
                            }
                        }
                        else
                        {
                            Global.PopDialog(this, "Unreadable", true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Global.PopDialog(this, ex.Message, true);
            }
        }

        /// <summary>
        /// Overwrites the live database file with the chosen content. The file's contents are not
        /// checked.
        /// </summary>
        private void MountDB(Android.Net.Uri file)
        {
            // Opening a FileOutputStream truncates the existing database file before any byte is
            // copied.
            var inputStream = ContentResolver.OpenInputStream(file);
            var outputStream = new FileOutputStream(Global.DBPath());

            // fill the buffer with bytes from the upload input stream
            byte[] buffer = new byte[4048];
            // Read returns -1 at end of stream, which ends the loop; each chunk is at most 4048
            // bytes.
            int bytesRead;
            try
            {
                while ((bytesRead = inputStream.Read(buffer)) > 0)
                {
                    outputStream.Write(buffer, 0, bytesRead);
                    // Flushing after every chunk pushes each piece to the file as it is written.
                    outputStream.Flush();
                }
            }
            finally
            {
                // The finally closes both streams even when a read or write fails midway.
                outputStream.Close();
                inputStream.Close();
            }

            // SplashScreen is opened with Reload set and this screen finishes, so the app starts
            // over on the replaced file.
            Intent intent = new Intent(this, typeof(SplashScreen));
            intent.PutExtra("Reload", true);
            StartActivity(intent);
            Finish();
        }
        #endregion
    }
}
