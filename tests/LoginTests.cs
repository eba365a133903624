// Logging in against the replacement MIG server: saved credentials, another user, offline, the
// version gate with its updates, the advanced buttons, and the main screen that follows.
using System.IO;
using Android;
using Xunit;
using static MIGApp.Tests.ServerTests;

namespace MIGApp.Tests
{
    /// <summary>
    /// Each test leaves through Dispose and Device.Stop; Connect, LoginAndSync, Sql and Server come
    /// from ServerTests.
    /// </summary>
    public class LoginTests : System.IDisposable
    {
        public void Dispose() { Device.Stop(); }

        /// <summary>
        /// Types the credentials and taps LoginBtn without waiting; each caller waits for its own
        /// result, up to 60 seconds where the server is reached.
        /// </summary>
        static void Login(string user, string password)
        {
            Device.Act("type Username " + user);
            Device.Act("type Password " + password);
            Device.Act("click LoginBtn");
        }

        [Fact]
        public void SavedCredentialsLogInAgainAtTheNextStart()
        {
            LoginAndSync();
            // Restart keeps the app's data, so the credentials saved by the first login open the
            // main screen with no typing.
            Device.Restart();
            Assert.Contains("Mario Rossi", Device.WaitFor("[SecondActivity]", 60000));
        }

        [Fact]
        public void SignOutThenAnotherUserAsksBeforeWipingTheLocalData()
        {
            LoginAndSync();
            Device.Act("menu signout");
            Assert.Contains("[MainActivity]", Device.WaitFor("[LoginBtn]"));
            Login("lucia", "lucia123");
            // lucia is not the user the local data belongs to, so the app asks before wiping it;
            // the texts come from the app's resources.
            Device.WaitFor(Host.GetString(migapp.Resource.String.dbAndUserDifferent), 60000);
            Device.Act("click " + Host.GetString(migapp.Resource.String.btn_Si));
            Device.WaitFor("[SecondActivity]", 60000);
            // lucia has no warehouse, waste or readings module: home and catalogue only
            Assert.Contains("BottomNavigationView [action_home*] [action_catalogo]", Device.WaitFor("[bottomNavigationView]"));
            Assert.Equal("lucia", Sql(DeviceDb, "SELECT Username FROM Opzioni"));
            // The wipe leaves lucia in Opzioni and removes mario's order 1001.
            Assert.Equal("0", Sql(DeviceDb, "SELECT COUNT(*) FROM Storico WHERE Id=1001"));
        }

        [Fact]
        public void WithTheServerDownTheStoredUserLogsInOffline()
        {
            LoginAndSync();
            // Stopping first lets the app's threads finish before the server goes away; the
            // restarted app then logs the stored user in with GOnline left false.
            Device.Stop();
            Server("stop");
            Device.Restart();
            Assert.Contains("Mario Rossi", Device.WaitFor("[SecondActivity]", 60000));
            Assert.False(migapp.Global.GOnline);
        }

        [Fact]
        public void AnOlderAppMustDownloadTheAssignedApkBeforeLoggingIn()
        {
            Connect();
            // Both the minimum version and the assigned APK become 7.9.0, which puts the app below
            // the gate.
            Sql(ServerDb, "UPDATE Impostazioni SET Valore='7.9.0' WHERE Chiave='MinAppVersion'; UPDATE ApkVersioni SET Versione='7.9.0'");
            Login("mario", "mario123");
            Device.WaitFor("[customDialog_btnPos]", 60000);
            Device.Act("click customDialog_btnPos");
            var s = Device.WaitFor("(to another app) android.intent.action.VIEW", 60000);
            Assert.Contains("MIGApp.apk application/vnd.android.package-archive", s);
            // The APK is saved under external/Download in the app's data folder and handed to
            // another app as a VIEW intent, while the login screen stays.
            Assert.True(File.Exists(Path.Combine(Host.DataDir, "external", "Download", "MIGApp.apk")));
            Assert.Contains("[MainActivity]", s);
        }

        [Fact]
        public void AnOlderServiceIsUpdatedAndTheAppRestarts()
        {
            // nothing newer to install: the app is told so and does not restart
            Connect("UPDATE Impostazioni SET Valore='7.0.0' WHERE Chiave IN ('ServiceVersion', 'ServiceVersionAvailable')");
            Login("mario", "mario123");
            Device.WaitFor("[customDialog_btnPos]", 60000);
            Device.Act("click customDialog_btnPos");
            Device.WaitFor("Update service OFFLINE", 30000);
            // With both versions at 7.0.0 the updater finds nothing newer, since 7.0.0 is not
            // above 7.0.0, so it answers false and records no AggiornamentiServizio row.
            Assert.Equal("0", Sql(ServerDb, "SELECT COUNT(*) FROM AggiornamentiServizio"));
            Device.Act("click btn_OK");
            // 7.8.6 is above 7.0.0, so the second try updates ServiceVersion; the loop below polls
            // it every 200 ms for up to 60 seconds.
            Sql(ServerDb, "UPDATE Impostazioni SET Valore='7.8.6' WHERE Chiave='ServiceVersionAvailable'");
            Login("mario", "mario123");
            Device.WaitFor("[customDialog_btnPos]", 60000);
            Device.Act("click customDialog_btnPos");
            // the service is updated, then the app starts again from its launcher
            var end = System.DateTime.Now.AddSeconds(60);
            while (Sql(ServerDb, "SELECT Valore FROM Impostazioni WHERE Chiave='ServiceVersion'") != "7.8.6" && System.DateTime.Now < end) System.Threading.Thread.Sleep(200);
            Assert.Equal("7.8.6", Sql(ServerDb, "SELECT Valore FROM Impostazioni WHERE Chiave='ServiceVersion'"));
            Assert.Contains("[MainActivity]", Device.WaitFor("[LoginBtn]"));
        }

        [Fact]
        public void AfterARefusedUpdateTheFirstLoginOnTheUpdatedServiceGetsIn()
        {
            Connect();
            Sql(ServerDb, "UPDATE Impostazioni SET Valore='7.0.0' WHERE Chiave='ServiceVersion'");
            Login("mario", "mario123");
            Device.WaitFor("[customDialog_btnNeg]", 60000);
            Device.Act("click customDialog_btnNeg");
            // Refusing leaves the credentials typed in, so after the server's version is raised
            // one more click on LoginBtn gets in.
            Sql(ServerDb, "UPDATE Impostazioni SET Valore='7.8.6' WHERE Chiave='ServiceVersion'");
            Device.Act("click LoginBtn");
            Assert.Contains("Mario Rossi", Device.WaitFor("[SecondActivity]", 60000));
        }

        [Fact]
        public void AdvancedButtonsCheckForUpdatesAndUploadTheDatabase()
        {
            // the upload names the signed-in user
            LoginAndSync();
            Device.Act("menu signout");
            Device.WaitFor("[LoginBtn]");
            Device.Act("click AdvBtn");
            Device.Act("click Btn_update");
            Device.WaitFor("Nessun aggiornamento disponibile", 30000);
            Device.Act("click btn_OK");
            Device.Act("click AdvBtn");
            Device.Act("click Btn_share");
            Device.Act("click customDialog_btnPos");
            Device.WaitFor("(toast) Uploaded", 30000);
            Assert.Equal("1", Sql(ServerDb, "SELECT COUNT(*) FROM DatabaseInviati"));
        }

        [Fact]
        public void SyncFromTheMenuReportsItsResult()
        {
            LoginAndSync();
            Device.Act("menu infositi");
            Device.WaitFor("(toast) " + Host.GetString(migapp.Resource.String.SyncOk), 60000);
            Server("stop");
            Device.Act("menu infositi");
            // With the server stopped the same menu item shows the app's no-connection text,
            // waited for up to 30 seconds.
            Device.WaitFor(Host.GetString(migapp.Resource.String.NoConnection), 30000);
        }
    }
}
