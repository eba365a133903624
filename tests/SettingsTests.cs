// Tests of Settings (logs, changelog, database upload and replacement), the main screen's menu,
// the Telegram link from a caller app, the background sync job and the app's unhandled-error log,
// with the replacement MIG server.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android;
using Xunit;
using static MIGApp.Tests.ServerTests;

namespace MIGApp.Tests
{
    public class SettingsTests : IDisposable
    {
        public void Dispose() { Device.Stop(); }

        /// <summary>Waits until the screen has shown the text; returns all it showed meanwhile
        /// (toasts and notifications are shown once).</summary>
        static string Seen(string text, int ms = 20000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            string all = "";
            do
            {
                Host.WaitIdle(100);
                all += Device.Screen() + "\n";
                if (all.Contains(text)) return all;
                Thread.Sleep(100);
            } while (DateTime.Now < end);
            throw new Xunit.Sdk.XunitException("screen never showed \"" + text + "\":\n" + all);
        }

        /// <summary>The login screen connected to the server (fresh sample data), on a fresh install.</summary>
        static void Connect()
        {
            lock (Android.App.NotificationManager.Posted) Android.App.NotificationManager.Posted.Clear();
            ServerTests.Connect();
        }

        /// <summary>Logs in as mario; returns the main screen once the first sync has shown its result.</summary>
        static string Login()
        {
            Device.Act("type Username mario");
            Device.Act("type Password mario123");
            Device.Act("click LoginBtn");
            return Seen("(toast) " + Host.GetString(migapp.Resource.String.SyncOk), 60000);
        }

        /// <summary>A new order for mario (IdAnaPers 10) on the server, to arrive at the next sync.</summary>
        static void NewOrderOnServer(int id)
        {
            Sql(ServerDb, "INSERT INTO Storico (IdDatabase, Id, RifAlfDoc, RifNumDoc, IdStruttur, F_Stato, F_TipMan, DataRichiesta, NotaRic, DataConferma, DataInizioPrev, DataFinePrev, IdPriorita) " +
                "VALUES (1, " + id + ", 'ODL', " + id + ", 7, 2, 1, '2025-02-01 08:00:00', 'Nuovo guasto', '2025-02-01 09:00:00', '2025-02-02 08:00:00', '2025-02-02 10:00:00', 1)");
            Sql(ServerDb, "INSERT INTO StoOper (IdDatabase, IdStorico, IdAnaPers, Pos, F_Resp) VALUES (1, " + id + ", 10, 1, 1)");
            Sql(ServerDb, "INSERT INTO StoStrut VALUES (1, " + id + ", 7, NULL)");
        }

        static string Clipboard()
        {
            return ((Android.Content.ClipboardManager)Host.Application.GetSystemService(Android.Content.Context.ClipboardService)).PrimaryClip?.Text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void FailedTask()
        {
            ((IAsyncResult)Task.Factory.StartNew(() => { throw new InvalidOperationException("errore nel task"); }, TaskCreationOptions.LongRunning)).AsyncWaitHandle.WaitOne();
        }

        [Fact]
        public void UnhandledErrorsGoToTheLocalLogThatSettingsShowsCopiesAndDeletes()
        {
            Connect();
            var s = Login();
            Assert.Empty(Android.App.NotificationManager.Posted);   // the app is visible: a toast, no notification
            // an error escaping the app's work on the UI thread, and a failed task nobody waits for
            Host.Post(() => { throw new InvalidOperationException("errore nel ciclo UI"); });
            var t = new Thread(FailedTask);   // (its stack gone, the task can be collected)
            t.Start();
            t.Join();
            for (int i = 0; i < 50 && Sql(DeviceDb, "SELECT COUNT(*) FROM GLog WHERE Testo LIKE 'Unhandled Task%'") == "0"; i++)
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Thread.Sleep(100);
            }
            Host.WaitIdle();
            Device.Act("menu infosettings");
            s = Device.Screen();
            Assert.Contains("Unhandled Exception: errore nel ciclo UI", s);
            Assert.Contains("Unhandled Task Exception: ", s);
            Assert.Contains(DateTime.ParseExact(Sql(DeviceDb, "SELECT Data FROM GLog WHERE Local=1 LIMIT 1"), "yyyyMMdd HHmm", null).ToString(), s);
            Assert.Contains("errore nel task", Sql(DeviceDb, "SELECT group_concat(Testo) FROM GLog WHERE Local=1"));
            Device.Act("click btnCopyClipboard");
            Assert.Contains("Unhandled Exception: errore nel ciclo UI", Clipboard());
            Device.Act("click btnDelLogL");
            Assert.Contains("[txtLog] EditText \"\"", Device.Screen());
            Assert.Equal("0", Sql(DeviceDb, "SELECT COUNT(*) FROM GLog WHERE Local=1"));

            // the server's log, fetched asynchronously, replaces the stored copy
            Device.Act("click btnGetServerLog");
            s = Device.WaitFor("Accesso di Mario Rossi");
            Assert.Contains("Sincronizza mario: inviati 3 ordini", s);
            Assert.Contains(DateTime.ParseExact(Sql(DeviceDb, "SELECT Data FROM GLog WHERE Local=0 LIMIT 1"), "yyyyMMdd HHmm", null).ToString(), s);
            Device.Act("click btnCopyServerLog");
            Assert.Contains("Accesso di Mario Rossi", Clipboard());
            Device.Act("click btnDelLogS");
            Assert.Contains("[txtLogServer] EditText \"\"", Device.Screen());
            Assert.Equal("0", Sql(DeviceDb, "SELECT COUNT(*) FROM GLog WHERE Local=0"));
        }

        [Fact]
        public void ChangelogAndUploadOfTheDatabaseToSupport()
        {
            Connect();
            Login();
            Device.Act("menu infosettings");
            Device.Act("click cv_Changelog");
            Assert.Contains(Host.GetString(migapp.Resource.String.changelog) + "\n" + global::Changelog.ChangeLog.Split('\n')[0], Device.Screen());
            Device.Act("click btn_OK");
            Device.Act("click cv_ShareCurrent");
            Assert.Contains(Host.GetString(migapp.Resource.String.sharecurrent), Device.Screen());
            Device.Act("click btn_ok");
            Seen("(toast) Uploaded");
            Assert.Equal("SendDBWError|1|mario", Sql(ServerDb, "SELECT Operazione, IdDatabase, Username FROM DatabaseInviati"));

            // without the service: the app's own messages
            Server("stop");
            Device.Act("click btnGetServerLog");
            Device.WaitFor("[txtLogServer] EditText \"SERVER EX - ");
            Device.Act("click cv_ShareCurrent");
            Device.Act("click btn_ok");
            Device.WaitFor(Host.GetString(migapp.Resource.String.no_conn));
        }

        [Fact]
        public void PickedFileReplacesTheDatabaseAndTheAppRestartsIntoIt()
        {
            Connect();
            Login();
            string picked = Path.Combine(Path.GetTempPath(), "settings-picked-" + Guid.NewGuid().ToString("N") + ".db");
            File.Copy(DeviceDb, picked);
            Sql(picked, "INSERT INTO GLog (Data, Testo, Local) VALUES ('20250201 0800', 'dal file scelto', 1)");
            try
            {
                Device.Act("menu infosettings");
                Device.Act("click cv_LogL");
                Assert.Contains("(to another app) android.intent.action.GET_CONTENT  */*", Device.Screen());
                Device.Act("file -");   // a cancelled pick changes nothing
                Assert.Contains("[SettingsView]", Device.Screen());
                Device.Act("click cv_LogL");
                var db = migapp.Global.Gdbmgr;
                Device.Act("file " + picked);
                // restarted through the launcher: its saved login goes straight to the main screen
                Seen("(toast) " + Host.GetString(migapp.Resource.String.SyncOk), 60000);
                Assert.NotSame(db, migapp.Global.Gdbmgr);   // SplashScreen's Reload opened it anew
                Assert.Equal("dal file scelto", Sql(DeviceDb, "SELECT Testo FROM GLog WHERE Local=1"));
            }
            finally { File.Delete(picked); }
        }

        [Fact]
        public void MenuOpensTheManualSyncsAndSignsOutWithoutAutoLogin()
        {
            Connect();
            Login();
            Device.Act("menu infomanuale");
            Assert.Contains("(to another app) android.intent.action.VIEW https://docs.example/MIGAppManuale.pdf", Device.Screen());
            NewOrderOnServer(1005);
            Device.Act("menu infositi");
            Seen("(toast) " + Host.GetString(migapp.Resource.String.SyncOk));
            Assert.Equal("1", Sql(DeviceDb, "SELECT COUNT(*) FROM Storico WHERE Id=1005"));
            Device.Act("menu signout");
            var s = Device.Screen();
            Assert.Contains("[MainActivity]", s);
            Assert.DoesNotContain("-- dialog", s);   // an auto-login would show its loading dialog at once
            Assert.Contains("[Username] TextInputEditText \"mario\"", s);
            Assert.Equal(new[] { "MainActivity" }, Host.Activities.Select(a => a.GetType().Name));
        }

        [Fact]
        public void TelegramLinkFromACallerIsStoredAndSentByTheSync()
        {
            Connect();
            // a caller app starts the app with the account to link
            Device.Stop();
            Launcher.Start(new[] { "telegram/Id=987654321", "telegram/Username=mario_o'tg" });
            Host.WaitIdle();
            Device.Act("type Ip 127.0.0.1");
            Device.Act("click LoginBtn");
            Device.WaitFor("choices: 0=DEMO | 1=OSPEDALE");
            var s = Login();
            Assert.Contains("(toast) Telegram info successfully associated", s);
            Assert.Equal("987654321", Sql(ServerDb, "SELECT TelegramId FROM Utenti WHERE IdDatabase=1 AND Username='mario'"));
            Assert.Equal("|", Sql(DeviceDb, "SELECT TelegramId, TelegramUsername FROM Opzioni"));   // sent once, then cleared
        }

        [Fact]
        public void BackgroundJobSyncsOnTheMainScreenWaitsElsewhereAndNotifiesWhenTheAppIsClosed()
        {
            Connect();
            Login();
            Assert.Equal(typeof(com.dorlelor.mig7app.BackgroundService), Android.App.Job.JobScheduler.Jobs[123].Service);
            lock (Android.App.Job.JobScheduler.Log) Android.App.Job.JobScheduler.Log.Clear();
            // on the main screen the job syncs there, with its toast
            Device.Act("job 123");
            Seen("(toast) " + Host.GetString(migapp.Resource.String.SyncOk));
            // on another screen it is left pending until the main screen is back
            Device.Act("menu infosettings");
            NewOrderOnServer(1005);
            Device.Act("job 123");
            for (int i = 0; i < 100 && !migapp.Global.IsSyncPending; i++) Thread.Sleep(50);
            Assert.True(migapp.Global.IsSyncPending);
            Assert.Equal("0", Sql(DeviceDb, "SELECT COUNT(*) FROM Storico WHERE Id=1005"));
            Device.Act("back");
            Seen("(toast) " + Host.GetString(migapp.Resource.String.SyncOk));
            Assert.Equal("1", Sql(DeviceDb, "SELECT COUNT(*) FROM Storico WHERE Id=1005"));
            Assert.Empty(Android.App.NotificationManager.Posted);

            // back twice leaves the app; a new order then arrives as a notification that opens it
            Device.Act("back");
            Assert.Contains("(toast) " + Host.GetString(migapp.Resource.String.doubleback), Device.Screen());
            Device.Act("back");
            Assert.Contains("(the app is closed)", Device.Screen());
            NewOrderOnServer(1006);
            Device.Act("job 123");
            var s = Device.WaitFor("(notification)");
            Assert.Contains(string.Format(Host.GetString(migapp.Resource.String.AutoNewManList), 1), s);
            Assert.Equal("1", Sql(DeviceDb, "SELECT COUNT(*) FROM Storico WHERE Id=1006"));
            Device.Act("notification");
            Assert.Equal(new[] { "SecondActivity", "ChangeManNew" }, Host.Activities.Select(a => a.GetType().Name));
            Assert.Equal(1006, Host.Current.Intent.GetIntExtra("IdMan", 0));
            lock (Android.App.Job.JobScheduler.Log) Assert.Equal(new[] { "started 123", "finished 123 (rescheduled)" }, Android.App.Job.JobScheduler.Log.Distinct());
        }

        [Fact]
        public void BackgroundJobOnTheLoginScreenEndsAndTheNextLoginStillSyncs()
        {
            Connect();
            Login();
            Device.Act("menu signout");
            Device.WaitFor("[LoginBtn]");
            lock (Android.App.Job.JobScheduler.Log) Android.App.Job.JobScheduler.Log.Clear();
            Device.Act("job 123");
            lock (Android.App.Job.JobScheduler.Log) Assert.Contains("finished 123 (rescheduled)", Android.App.Job.JobScheduler.Log);
            Login();
        }

        [Fact]
        public void BackgroundJobWithSslChosenSendsNoLoginOverPlainHttp()
        {
            Connect();
            Login();
            // the setting a login with SSL leaves (the replacement server has no https)
            migapp.Helpers.Settings.SSL = true;
            Device.Act("back");
            Device.Act("back");
            Device.WaitFor("(the app is closed)");
            NewOrderOnServer(1007);
            Device.Act("job 123");
            Assert.Equal("0", Sql(DeviceDb, "SELECT COUNT(*) FROM Storico WHERE Id=1007"));
        }
    }
}
