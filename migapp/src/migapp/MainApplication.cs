/*
 * Sets up shared state for the whole process before any activity runs, and tracks which activity
 * is current. OnCreate initializes Global.GlobalService, the local database and Global.Gdbmgr's
 * connection, then registers for activity lifecycle callbacks. It also hooks the process-wide
 * unhandled exception events, which log to the database via LocalQuery. The callbacks keep
 * CrossCurrentActivity pointing at the latest created, started or resumed activity, reopen a
 * closed connection on creation and maintain a static visibility flag.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using System;
using System.Data;
using System.Threading.Tasks;

namespace migapp
{
    /// <summary>
    /// AllowBackup false excludes the app's data from Android backup.
    /// </summary>
    [Application(AllowBackup = false)]
    public class MainApplication : Application, Application.IActivityLifecycleCallbacks
    {
        /// <summary>
        /// True between an activity's resume and its pause. When one activity replaces another, the
        /// old one's pause clears it and the new one's resume sets it again.
        /// </summary>
        static bool activityVisible;
        /// <summary>
        /// The runtime uses this JNI-handle constructor to create the instance.
        /// </summary>
        public MainApplication(IntPtr handle, JniHandleOwnership transfer)
          : base(handle, transfer)
        {
        }

        public static bool IsActivityVisible()
        {
            return activityVisible;
        }
        public override void OnCreate()
        {

            var builder = new StrictMode.VmPolicy.Builder();
            StrictMode.SetVmPolicy(builder.Build());
            // The sync flag is reset at every process start.
            migapp.Helpers.Settings.IsSyncro = false;
            // The service is created only when absent; the timeout is then applied to whichever
            // instance exists.
            if (Global.GlobalService == null)
                Global.InitService();
            Global.GlobalService.Timeout = 600000;
            // The database is created before DBManager is built and its connection opened, so
            // activities start with an open connection.
            Global.CreateDB();
            Global.Gdbmgr = new DBManager();
            Global.Gdbmgr.AutoInit();
            Global.Gdbmgr.OpenConnection();
            base.OnCreate();
            RegisterActivityLifecycleCallbacks(this);

            AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;
            TaskScheduler.UnobservedTaskException += TaskSchedulerOnUnobservedTaskException;

        }

        private static void TaskSchedulerOnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs unobservedTaskExceptionEventArgs)
        {
            // Only the exception message is written, with no stack trace.
            LocalQuery.WriteErrorOnDB("Unhandled Task Exception: " + unobservedTaskExceptionEventArgs.Exception.Message, null, true);
        }

        private static void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs unhandledExceptionEventArgs)
        {
            LocalQuery.WriteErrorOnDB("Unhandled Exception: " + (unhandledExceptionEventArgs.ExceptionObject as Exception).Message, null, true);
        }
        /// <summary>
        /// Android does not call OnTerminate on production devices, so these resets are not
        /// guaranteed to run.
        /// </summary>
        public override void OnTerminate()
        {
            activityVisible = false;
            migapp.Helpers.Settings.IsSyncro = false;
            base.OnTerminate();
        }
        #region IActivityLifecycleCallbacks
        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
            Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity = activity;
            // Each newly created activity gets the connection reopened if it was closed; the null
            // check covers a missing manager.
            if (Global.Gdbmgr != null && Global.Gdbmgr.Connection.State != ConnectionState.Open)
                Global.Gdbmgr.OpenConnection();
        }

        public void OnActivityDestroyed(Activity activity)
        {
        }

        public void OnActivityPaused(Activity activity)
        {
            activityVisible = false;
        }

        public void OnActivityResumed(Activity activity)
        {
            Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity = activity;
            activityVisible = true;
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
        }

        public void OnActivityStarted(Activity activity)
        {
            Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivityStopped(Activity activity)
        {
        }

        #endregion
    }
}
