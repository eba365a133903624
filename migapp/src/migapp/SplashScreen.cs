using Android.App;
using Android.Content;
using Android.OS;

namespace migapp
{
    /// <summary>
    /// The launcher. As the first InitActivity it runs the app's one-time startup (database,
    /// service, permissions, scanners), then opens the login screen with the extras it was started
    /// with (a caller's telegram bundle); with the Reload extra, sent after the local database file
    /// or the service was replaced, it first reopens the shared connection on the new file.
    /// </summary>
    [Activity(Label = "MIGApp", Icon = "@drawable/Icon", Theme = "@style/MIGTheme.NoBar", MainLauncher = true, NoHistory = true)]
    public class SplashScreen : InitActivity
    {
        public override void TAGScanned(string result)
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            if (Intent.GetBooleanExtra("Reload", false))
            {
                Global.Gdbmgr.CloseConnection();
                Global.Gdbmgr = new DBManager();
                Global.Gdbmgr.AutoInit();
                Global.Gdbmgr.OpenConnection();
            }
            StartActivity(new Intent(this, typeof(MainActivity)).PutExtras(Intent));
            Finish();
        }
    }
}
