// Tests of the first-commit classes joined to the app's screens: the order screen's spare-parts
// tab (RicambiListAdapter) and measures tab (RegisODLListAdapter); a disabled field takes no typing.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace MIGApp.Tests
{
    public class JoinedTests : IDisposable
    {
        static string DeviceDb { get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "MIGDB.db"); } }

        public void Dispose()
        {
            Android.Host.Run(() => { foreach (var a in Android.Host.Activities.ToArray()) a.Finish(); });
            migapp.Global.Gdbmgr?.CloseConnection();
            Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
            migapp.Global.GOnline = false;
        }

        static string Run(string file, string args)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            var err = p.StandardError.ReadToEndAsync();
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, file + " " + args + ":\n" + output + err.Result);
            return output.Trim();
        }

        static string Sql(string db, string sql) { return Run("sqlite3", "-cmd \".timeout 5000\" \"" + db + "\" \"" + sql.Replace("\"", "\\\"") + "\""); }

        [Fact]
        public void OpenedOrderShowsItsPartsAndMeasuresAndSavesAPartQuantity()
        {
            Run("bash", "\"" + Path.Combine(Device.Root, "stubs", "MigServer", "run.sh") + "\"");
            Device.StartFresh();
            Device.Act("type Ip 127.0.0.1");
            Device.Act("click LoginBtn");
            Device.WaitFor("choices: 0=DEMO");
            Device.Act("type Username mario");
            Device.Act("type Password mario123");
            Device.Act("click LoginBtn");
            Device.WaitFor("[SecondActivity]", 60000);
            var end = DateTime.Now.AddSeconds(60);
            while (Sql(DeviceDb, "SELECT DataOraSync FROM Opzioni") == "" && DateTime.Now < end) Thread.Sleep(200);
            Android.Host.WaitIdle();
            Device.Act("click BtnHomeOdl");
            Device.WaitFor("ODL 2");
            Device.Act("tap lstviewMan 0");
            Device.WaitFor("[ChangeManNew]");
            // before opening the order the part's quantity cannot be typed
            Device.Act("click Ricambi");
            Assert.Contains("0: GUARN-22 | Guarnizione 22 mm", Device.Screen());
            Assert.Contains("is disabled", Record.Exception(() => Device.Act("type RecyclerELements/0/txtQtaRicam 1")).ToString());
            Device.Act("click btnNext");
            Device.Act("type txtUsername mario");
            Device.Act("type txtPassword mario123");
            Device.Act("click BtnConfirm");
            Device.WaitFor("[btnNext] MaterialButton \"Sospendi\"");
            Device.Act("click Ricambi");
            Device.Act("type RecyclerELements/0/txtQtaRicam 2.5");
            Assert.Equal("1|2.5|2.5", Sql(DeviceDb, "SELECT p.IdMagazzini || '|' || p.Qta || '|' || r.QtaEff FROM Prelievi p JOIN StoRicam r ON r.IdCodRicam=p.IdCodRicam AND r.IdStorico=p.IdStorico WHERE p.IdStorico=1001"));
            Device.Act("click Misure");
            var s = Device.Screen();
            Assert.Contains("0: TEMP-MAND | Temperatura di mandata", s);
            Assert.Contains("1: ORE-FUNZ | Ore di funzionamento", s);
        }
    }
}
