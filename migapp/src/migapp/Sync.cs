/*
 * Synchronises the local database with the web service and reports the outcome through the
 * SyncEventDone event: true on success, or when the sync is skipped or deferred, and false on a
 * fatal code, no connection or an exception. The shared Settings.IsSyncro flag is set at the start
 * of a run and cleared when it ends, and calls arriving while it is set do nothing but raise true.
 * StartSyncro decides from the foreground activity. On SecondActivity, or when a man id or force
 * is given, it shows a SyncDialog, runs LocalQuery.AllSync on a worker thread, and then shows a
 * toast, or a notification about new items when the app is not visible. On other screens it only
 * marks Global.IsSyncPending. When there is no current activity, or the dialog cannot be shown,
 * BackgroundSync runs instead, with its own client and connection and no UI.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using migapp.Helpers;
using migapp.MigService;
using Plugin.CurrentActivity;
using System;
using System.Text;

namespace migapp
{
    class Sync
    {
        /// <summary>
        /// Raised with true when the run finished with a non-negative code or was skipped, and with
        /// false otherwise.
        /// </summary>
        public delegate void SyncEventDoneHandler(bool positive);
        public event SyncEventDoneHandler SyncEventDone;
        public Action<bool> AfterComplete;
        /// <summary>
        /// Used by the worker thread and by BackgroundSync for resource strings and notifications.
        /// </summary>
        Context context;

        public Sync(Context context)
        {
            this.context = context;
        }
        /// <summary>
        /// A non-zero manId or force only makes the sync run with the dialog even outside
        /// SecondActivity; view is passed on to the toast.
        /// </summary>
        public void StartSyncro(int manId = 0,bool force = false, View view = null)
        {
            Log.Debug("MIGAppService", "SYNC START");
            if (!Settings.IsSyncro)
            {
                Log.Debug("MIGAppService", "INSIDE IF");
                bool localDb = false;
                // Set before any work, so a second call arriving meanwhile takes the final else
                // branch and just reports true.
                Settings.IsSyncro = true;

                try
                {
                    Log.Debug("MIGAppService", "INSIDE TRY");
                    // If no activity is tracked, Current.Activity is null and reading Class throws
                    // a NullReferenceException, which the outer catch turns into a BackgroundSync
                    // run.
                    Activity current = CrossCurrentActivity.Current.Activity;
                    string actName = current.Class.SimpleName;
                    
                    if (actName == "SecondActivity" || manId != 0 || force)
                    {
                        Log.Debug("MIGAppService", "INSIDE SECOND IF");
                        // Any pending marker is cleared because the sync is running now.
                        Global.IsSyncPending = false;
                        current.RunOnUiThread(() => {

                            Log.Debug("MIGAppService", "INSIDE UiThread");
                            var Load = new SyncDialog(current, current.GetString(Resource.String.Wait));

                  
                        try
                            {
                                // If showing the dialog throws, the sync runs with no UI via
                                // BackgroundSync on a new thread, since this code is on the UI
                                // thread, and this branch stops.
                                Load.Show();
                            }
                            catch
                            {
                                new System.Threading.Thread(() => BackgroundSync(this.context)).Start();
                                return;
                            }

                            // Network and database work runs off the UI thread; every UI change
                            // after this point is posted back with RunOnUiThread.
                            new System.Threading.Thread(new System.Threading.ThreadStart(() => 

                            {
                                DBManager dbmgr = null;
                                try
                                {
                                    bool isConn = Global.IsConn();
                                    if (isConn)
                                    {


                                        // The app-wide connection is reused when one exists. An
                                        // open transaction on it is first rolled back if it
                                        // recorded an error and committed otherwise, so that
                                        // pending work is settled before the sync uses the
                                        // connection.
                                        if (Global.Gdbmgr != null)
                                        {
                                            if (Global.Gdbmgr.IsTransOpen)
                                            {
                                                if (Global.Gdbmgr.HasError)
                                                    Global.Gdbmgr.RollbackTrans();
                                                else
                                                    Global.Gdbmgr.CommitTrans();
                                            }
                                            dbmgr = Global.Gdbmgr;
                                        }
                                        else
                                        {
                                            // Otherwise a private connection is opened, and
                                            // localDb marks it for closing in the finally block.
                                            dbmgr = new DBManager();
                                            dbmgr.AutoInit();
                                            dbmgr.OpenConnection();
                                            localDb = true;
                                        }

                                        // Read before AllSync runs and given to NewManSync
                                        // afterwards; its count and id decide which notification
                                        // is raised below.
                                        var manIds = LocalQuery.GetAllManId(dbmgr);
                                        // Uses the global service client and the stored database
                                        // name and credentials; the progress dialog is passed in
                                        // as well.
                                        var syncResult = LocalQuery.AllSync(Global.GlobalService, dbmgr, Settings.Database, Settings.Username, Settings.Password, Load); //int: 0 - OK; 1 - Errors; 2 - Trans Errors; 3 - Errors & Trans Errors; -1 - Fatal Errors;
                                        var newManSync = LocalQuery.NewManSync(manIds, dbmgr); //item1 = contatore, item2 = manid, se un solo man, non niente se nn ci sono trans

                                        string title = "";
                                        // Formatted with the new-item count, for example 3. The
                                        // switch may append hints to it, and it is shown only in
                                        // notifications.
                                        string message = string.Format(context.GetString(Resource.String.AutoNewManList), newManSync.Item1);
                                        Color color;
                                        // Only code 0 records the last-sync time. Code -1, and any
                                        // value outside 0 to 3, writes Item2, Item3 and Item4 to
                                        // the error log when Item2 is non-empty, ignoring any
                                        // failure while writing. The colour tints the toast: green
                                        // shades for 0 and 1, coral for 2 and 3, orange for -1,
                                        // yellow otherwise.
                                        switch (syncResult.Item1)
                                        {
                                            case 0:
                                                title = context.GetString(Resource.String.SyncOk);
                                                color = Color.LightGreen;
                                                LocalQuery.SetLastSync(dbmgr);
                                                break;
                                            case 1:
                                                title = context.GetString(Resource.String.SyncOk) + "\n" + context.GetString(Resource.String.RebuildCatalog);
                                                message = message + "\n" + context.GetString(Resource.String.RebuildCatalog);
                                                color = Color.LawnGreen;
                                                break;
                                            case 2:
                                                title = context.GetString(Resource.String.SyncERR) + "\n" + context.GetString(Resource.String.CheckConnection);
                                                message = message + "\n" + context.GetString(Resource.String.CheckConnection);
                                                color = Color.LightCoral;
                                                break;
                                            case 3:
                                                title = context.GetString(Resource.String.SyncERR) + "\n" + context.GetString(Resource.String.RebuildCatalog) + "\n" + context.GetString(Resource.String.CheckConnection);
                                                message = message + "\n" + context.GetString(Resource.String.CheckConnection);
                                                message = message + "\n" + context.GetString(Resource.String.RebuildCatalog);
                                                color = Color.LightCoral;
                                                break;
                                            case -1:
                                                title = context.GetString(Resource.String.SyncFatalKO);
                                                color = Color.Orange;
                                                if (syncResult.Item2.Length > 0)
                                                {
                                                    try
                                                    {
                                                        LocalQuery.WriteErrorOnDB(syncResult.Item2 + " " + syncResult.Item3 + " " + syncResult.Item4);
                                                    }
                                                    catch { }
                                                }
                                                break;
                                            default:
                                                title = context.GetString(Resource.String.SyncERR);
                                                color = Color.Yellow;
                                                if (syncResult.Item2.Length > 0)
                                                {
                                                    try
                                                    {
                                                        LocalQuery.WriteErrorOnDB(syncResult.Item2 + " " + syncResult.Item3 + " " + syncResult.Item4);
                                                    }
                                                    catch { }
                                                }
                                                break;
                                        }

                                        // In the foreground the user gets only a toast with the
                                        // title, placed below the action bar at its height plus
                                        // 10. In the background a notification appears only when
                                        // new items were found: one item opens ChangeManNew with
                                        // its id, several open ManList, and none raises nothing.
                                        if (MainApplication.IsActivityVisible())
                                        {
                                            current.RunOnUiThread(() => {
                                                Global.PopToast(current, title, ToastLength.Long, color, GravityFlags.Top | GravityFlags.CenterHorizontal, 0, Global.GetActionBarHeight(current) + 10, view);
                                            });
                                        }
                                        else
                                        {
                                            if (newManSync.Item1 == 1)
                                            {
                                                Global.Notification(context, title, message, typeof(ChangeManNew), newManSync.Item2, 2);
                                            }
                                            else if (newManSync.Item1 > 1)
                                            {
                                                Global.Notification(context, title, message, typeof(ManList), 0, 2);
                                            }
                                        }



                                        // Only a negative code counts as failure, so codes 1 to 3
                                        // still report true.
                                        current.RunOnUiThread(() => {
                                            Load.Dismiss();
                                        });
                                        if (syncResult.Item1 < 0)
                                            current.RunOnUiThread(() => { SyncEventDone(false); });
                                        else
                                            current.RunOnUiThread(() => { SyncEventDone(true); });
                                    }
                                    else
                                    {
                                        // Without a connection nothing is synchronised; the dialog
                                        // closes and a popup says so.
                                        current.RunOnUiThread(() => {
                                            Load.Dismiss();
                                            Global.PopDialog(current, current.GetString(Resource.String.NoConnection), true);
                                            SyncEventDone(false);
                                        });
                                    }
                                    // Cleared on the worker thread once the UI work has been
                                    // posted, which may be before that work runs.
                                    Settings.IsSyncro = false;
                                }
                                catch (Exception e)
                                {
                                    // The flag is released first, then the dialog closes and a
                                    // popup shows the exception message.
                                    Settings.IsSyncro = false;
                                    current.RunOnUiThread(() => {
                                        Load.Dismiss();
                                        Global.PopDialog(current, e.Message, true);
                                        SyncEventDone(false);
                                    });
                                }
                                finally
                                {
                                    // Only a connection opened by this method is closed; the
                                    // shared Global.Gdbmgr is left open.
                                    if (localDb && dbmgr != null)
                                        dbmgr.CloseConnection();
                                }
                            })).Start();

                        });
                    }
                    else if (actName != "SplashScreen" && actName != "MainActivity") //in questo caso vuol dire che non si rimane sulla pagina di sincro e quindi la si lascia indietro, casomai ce ne fosse bisogno la si lancia da dove serve
                    {
                        // Any other screen except SplashScreen and MainActivity defers the run:
                        // IsSyncPending is set, and the event reports true although nothing was
                        // synchronised.
                        Log.Debug("MIGAppService", "INSIDE ELSE IF");
                        Global.IsSyncPending = true;
                        Settings.IsSyncro = false;
                        current.RunOnUiThread(() => { SyncEventDone(true); });
                    }
                    else
                    {
                        // SplashScreen and MainActivity skip the sync without marking it pending.
                        Settings.IsSyncro = false;
                        current.RunOnUiThread(() => { SyncEventDone(true); });
                    }
                }
                catch (Exception e)
                {
                    Log.Debug("MIGAppService", "INSIDE CATCH");
                    // A NullReferenceException, such as the one from a missing current activity,
                    // switches to BackgroundSync, which clears IsSyncro itself. Any other error
                    // ends the run with false.
                    if (e is NullReferenceException)
                    {
                        Log.Debug("MIGAppService", "INSIDE NullReferenceException");
                        BackgroundSync(context);
                    }
                    else
                    {
                        Log.Debug("MIGAppService", "Ex:" + e.Message);
                        Settings.IsSyncro = false;
                        SyncEventDone(false);
                    }
                }
            }
            else
            {
                // A run already in progress counts as success for callers waiting on the event.
                SyncEventDone(true);
                Log.Debug("MIGAppService", "IS SYNC SET TO TRUE");
            }
        }
        /// <summary>
        /// Runs the whole sync on the calling thread without any UI. It builds its own web service
        /// client and opens its own database connection, closing the shared connection for the
        /// duration of AllSync and reopening it afterwards. Results reach the user only through
        /// notifications, and callers through SyncEventDone.
        /// </summary>
        private void BackgroundSync(Context context)
        {
            DBManager dbmgr = null;
            // True only while this method has the shared connection closed, so the catch block
            // knows to reopen it.
            bool globalClosed = false;
            try
            {
                Log.Debug("MIGAppService", "INSIDE Catch TRY");
                // The scheme is https when Settings.SSL is set and http otherwise, followed by the
                // stored host and a fixed path; the timeout of 600000 ms is ten minutes.
                WebServC srv = new WebServC
                {
                    Url = "http" + (Settings.SSL ? "s" : "") + "://" + Settings.Service + "/MIGAppService/WebService.asmx",
                    Timeout = 600000
                };

                if (Global.IsConn(srv))
                {
                    Log.Debug("MIGAppService", "INSIDE catch try IF IS CONN");
                    dbmgr = new DBManager();
                    dbmgr.AutoInit();
                    dbmgr.OpenConnection();
                    // As in StartSyncro, ids are read before AllSync so NewManSync can use them
                    // afterwards.
                    var manIds = LocalQuery.GetAllManId(dbmgr);
                    // Any open transaction on the shared connection is committed, or rolled back
                    // if it recorded an error, and the connection is then closed while AllSync
                    // runs.
                    if (Global.Gdbmgr != null)
                    {
                        if (Global.Gdbmgr.IsTransOpen)
                        {
                            if (Global.Gdbmgr.HasError)
                                Global.Gdbmgr.RollbackTrans();
                            else
                                Global.Gdbmgr.CommitTrans();
                        }

                        Global.Gdbmgr.CloseConnection();
                        globalClosed = true;
                    }
                    // Null is passed where StartSyncro passes its progress dialog, since no dialog
                    // is shown here.
                    var syncResult = LocalQuery.AllSync(srv, dbmgr, Settings.Database, Settings.Username, Settings.Password, null); //int: 0 - OK; 1 - Errors; 2 - Trans Errors; -1 - Fatal Errors;
                    var newManSync = LocalQuery.NewManSync(manIds, dbmgr);
                    
                    if (Global.Gdbmgr != null)
                    {
                        globalClosed = false;
                        Global.Gdbmgr.OpenConnection();
                    }
                    string title = "";
                    string message = string.Format(context.GetString(Resource.String.AutoNewManList), newManSync.Item1);
                    // Unlike StartSyncro, codes 2 and 3 fall to the default case and get only the
                    // SyncERR title; no colour is chosen because no toast is shown.
                    switch (syncResult.Item1)
                    {
                        case 0:
                            title = context.GetString(Resource.String.SyncOk);
                            LocalQuery.SetLastSync(dbmgr);
                            break;
                        case 1:
                            title = context.GetString(Resource.String.SyncOk);
                            message = message + "\n" + context.GetString(Resource.String.RebuildCatalog);
                            break;
                        case -1:
                            title = context.GetString(Resource.String.SyncFatalKO);
                            if (syncResult.Item2.Length > 0)
                            {
                                try
                                {
                                    LocalQuery.WriteErrorOnDB(syncResult.Item2 + " " + syncResult.Item3 + " " + syncResult.Item4);
                                }
                                catch { }
                            }
                            break;
                        default:
                            title = context.GetString(Resource.String.SyncERR);
                            if (syncResult.Item2.Length > 0)
                            {
                                try
                                {
                                    LocalQuery.WriteErrorOnDB(syncResult.Item2 + " " + syncResult.Item3 + " " + syncResult.Item4);
                                }
                                catch { }
                            }
                            break;
                    }
                    // Closed and nulled before notifying, so the catch block will not close it a
                    // second time if a notification or the event handler throws.
                    dbmgr.CloseConnection();
                    dbmgr = null;
                    // The same notification rule as in StartSyncro applies, but regardless of
                    // whether the app is visible.
                    if (newManSync.Item1 == 1)
                    {
                        Global.Notification(context, title, message, typeof(ChangeManNew), newManSync.Item2, 2);
                    }
                    else if(newManSync.Item1 > 1)
                    {
                        Global.Notification(context, title, message, typeof(ManList), 0, 2);
                    }
                    // Only a negative code reports false.
                    if (syncResult.Item1 < 0)
                        SyncEventDone(false);
                    else
                        SyncEventDone(true);
                }
                else
                {
                    Log.Debug("MIGAppService", "Inside catch try else not conn");
                    SyncEventDone(false);
                }
                Settings.IsSyncro = false;
            }
            catch (Exception e)
            {
                Log.Debug("MIGAppService", e.Message);
                Settings.IsSyncro = false;
                // On failure the private connection is closed, and the shared one is reopened if
                // this method had closed it.
                if (dbmgr != null)
                    dbmgr.CloseConnection();
                if (globalClosed && Global.Gdbmgr != null)
                    Global.Gdbmgr.OpenConnection();
                SyncEventDone(false);
            }
        }
    }
}
