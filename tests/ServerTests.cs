// Tests of the app with the replacement MIG server (stubs/MigServer, started by its run.sh, which
// resets the server data at every call): connect, login and first sync, wrong password, and a
// sync that uploads a new request, a closed order and a reading.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace MIGApp.Tests
{
    public class ServerTests : IDisposable
    {
        public void Dispose() { Device.Stop(); }

        internal static readonly string ServerDb = (Environment.GetEnvironmentVariable("MIGSERVER_HOME") ?? "/tmp/migserver") + "/migserver.db";
        internal static string DeviceDb { get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "MIGDB.db"); } }

        /// <summary>Starts the server (or keeps the running one) with fresh sample data, or stops it ("stop").</summary>
        internal static void Server(string action = "")
        {
            var r = Run("bash", "\"" + Path.Combine(Device.Root, "stubs", "MigServer", "run.sh") + "\" " + action);
            Assert.True(r.Item1 == 0, "run.sh failed:\n" + r.Item2);
        }

        internal static Tuple<int, string> Run(string file, string args)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            var err = p.StandardError.ReadToEndAsync();
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return Tuple.Create(p.ExitCode, output + err.Result);
        }

        /// <summary>One value from an SQLite file (sqlite3 shell).</summary>
        internal static string Sql(string db, string sql)
        {
            var r = Run("sqlite3", "-cmd \".timeout 20000\" \"" + db + "\" \"" + sql.Replace("\"", "\\\"") + "\"");
            Assert.True(r.Item1 == 0, sql + ": " + r.Item2);
            return r.Item2.Trim();
        }

        /// <summary>Fresh server data (changed by the given SQL), a fresh install, the login screen connected.</summary>
        internal static void Connect(params string[] serverSql)
        {
            Server();
            foreach (var s in serverSql) Sql(ServerDb, s);
            Device.StartFresh();
            Device.Act("type Ip 127.0.0.1");
            Device.Act("click LoginBtn");
            Device.WaitFor("choices: 0=DEMO | 1=OSPEDALE");
        }

        /// <summary>Logs in as mario and waits until the first sync has ended well (Opzioni.DataOraSync set).</summary>
        internal static string LoginAndSync(params string[] serverSql)
        {
            Connect(serverSql);
            Device.Act("type Username mario");
            Device.Act("type Password mario123");
            Device.Act("click LoginBtn");
            Assert.Contains("Mario Rossi", Device.WaitFor("[SecondActivity]", 60000));
            var end = DateTime.Now.AddSeconds(60);
            while (Sql(DeviceDb, "SELECT DataOraSync FROM Opzioni") == "" && DateTime.Now < end) Thread.Sleep(200);
            Assert.NotEqual("", Sql(DeviceDb, "SELECT DataOraSync FROM Opzioni"));
            Android.Host.WaitIdle();
            return Device.Screen();
        }

        [Fact]
        public void ConnectFillsTheDatabaseDropDownFromTheServer()
        {
            Connect();
            var s = Device.Screen();
            Assert.Contains("[DbSelect] MaterialAutoCompleteTextView \"DEMO\"", s);
            Assert.Contains("[Username]", s);
        }

        [Fact]
        public void SampleUserLogsInAndTheFirstSyncFillsTheLocalTables()
        {
            LoginAndSync();
            Assert.Equal("1001,1002,1003", Sql(DeviceDb, "SELECT group_concat(Id) FROM (SELECT Id FROM Storico ORDER BY Id)"));
            Assert.Equal("8", Sql(DeviceDb, "SELECT COUNT(*) FROM Struttur"));
            Assert.Equal("3", Sql(DeviceDb, "SELECT COUNT(*) FROM StoLavor WHERE IdStorico=1001"));
            Assert.Equal("2", Sql(DeviceDb, "SELECT COUNT(*) FROM Ritiri"));
            Assert.Equal("10|M001|Mario Rossi", Sql(DeviceDb, "SELECT IdAnaPers, CodiceAP, NomeEst FROM Opzioni"));
            Assert.Contains("Sincronizza mario: inviati 3 ordini", Sql(ServerDb, "SELECT group_concat(Testo, ' / ') FROM Log"));
        }

        [Fact]
        public void WrongPasswordShowsTheServersMessage()
        {
            Connect();
            Device.Act("type Username mario");
            Device.Act("type Password sbagliata");
            Device.Act("click LoginBtn");
            var s = Device.WaitFor("Utente o password errati");
            Assert.Contains("[MainActivity]", s);
            Assert.Contains("Accesso rifiutato", Sql(ServerDb, "SELECT group_concat(Testo, ' / ') FROM Log"));
        }

        [Fact]
        public void SyncUploadsANewRequestAClosedOrderAndAReading()
        {
            LoginAndSync();
            var db = migapp.Global.Gdbmgr;
            Android.Host.Run(() =>
            {
                var made = migapp.LocalQuery.NewRequest("mario", -1, 10, "M001", 0, 0, "", 0, 8, 1, 1, -1, 2, new DateTime(2025, 1, 21, 9, 30, 0),
                    "Mario Rossi", "Filtro intasato", true, new List<(string, string, string)>());
                Assert.True(made.Item1, made.Item2);
                // order 1001 closed on the device: its tasks done, a measure, the hours
                db.Execute("UPDATE Storico SET F_Stato=5, CDataI='20250120', COraI='0800', CDataF='20250120', COraF='1015', FineEff='20250120', OraFineEff=1015, NotaCons='Pulizia eseguita' WHERE Id=1001");
                db.Execute("UPDATE StoLavor SET F_Do=1 WHERE IdStorico=1001");
                db.Execute("UPDATE StoLavor SET Valore=65 WHERE IdStorico=1001 AND IdCodLavor=2");
                db.Execute("UPDATE StoOper SET OreEff=135 WHERE IdStorico=1001");
                db.Execute("UPDATE Registrazioni SET Valore='15400', Data='20250120 1000' WHERE Tipo=1 AND Id=2 AND IdStruttur=5");
                var r = migapp.LocalQuery.AllSync(migapp.Global.GlobalService, db, 1, "mario", "mario123");
                Assert.True(r.Item1 == 0, r.Item1 + " " + r.Item2 + " " + r.Item3 + " " + r.Item4);
            });
            // on the server: a new request with a server id, the order closed with its work, the reading
            string newId = Sql(ServerDb, "SELECT Id FROM Storico WHERE IdApp=-1");
            Assert.Equal("RIC|2|1|8|Filtro intasato", Sql(ServerDb, "SELECT RifAlfDoc, RifNumDoc, F_Stato, IdStruttur, NotaRic FROM Storico WHERE Id=" + newId));
            Assert.Equal("4|Pulizia eseguita|2025-01-20 10:15:00", Sql(ServerDb, "SELECT F_Stato, NotaCons, DataFine FROM Storico WHERE Id=1001"));
            Assert.Equal("65.0", Sql(ServerDb, "SELECT Valore FROM StoLavor WHERE IdStorico=1001 AND IdCodLavor=2"));
            Assert.Equal("135.0", Sql(ServerDb, "SELECT OreEff FROM StoOper WHERE IdStorico=1001 AND IdAnaPers=10"));
            Assert.Equal("15400.0", Sql(ServerDb, "SELECT Valore FROM RegistrazioniValori WHERE IdReg=2 ORDER BY Id DESC LIMIT 1"));
            // on the device: the request under its server id, the closed order gone
            Assert.Equal("1002,1003," + newId, Sql(DeviceDb, "SELECT group_concat(Id) FROM (SELECT Id FROM Storico ORDER BY Id)"));
            Assert.Equal("1", Sql(DeviceDb, "SELECT F_Stato FROM Storico WHERE Id=" + newId));
        }
    }
}
