// Tests of the readings section (bottom navigation action_rcm): the unsent counts of Second_Reg,
// measures and counters entered on RegMisure and sent to the replacement server (SetRegis at
// once, SyncRegis for those kept offline), and the reading history (MisuContatFragment).
using System;
using System.Threading;
using Android;
using Xunit;
using static MIGApp.Tests.ServerTests;

namespace MIGApp.Tests
{
    public class ReadingsTests : IDisposable
    {
        public void Dispose() { Device.Stop(); }

        /// <summary>A fresh app, mario logged in and the first sync done; the readings page shown.</summary>
        static void LoginToReadings()
        {
            LoginAndSync();
            Device.Act("click action_rcm");
        }

        /// <summary>Opens measures or counters and waits until the start (SyncRegis or offline) is over.</summary>
        static string Open(string card)
        {
            Device.Act("click " + card);
            var end = DateTime.Now.AddSeconds(20);
            while (Device.Screen().Contains("[textViewLoading]") && DateTime.Now < end) Thread.Sleep(100);
            return Device.WaitFor("[RegMisure]");
        }

        [Fact]
        public void MeasureEnteredOnlineIsSentAtOnceAndShownInItsHistory()
        {
            LoginToReadings();
            Assert.Contains("0: TEMP-MAND", Open("BtnHomeMisu"));
            Device.Act("tap RecyclerELements 0");
            Device.Act("type txtValMis 65,5");
            Device.Act("click Salva");
            var s = Device.WaitFor("65.5 C | Min: 40 | Max: 80");
            Assert.Contains("Invio completato", s);
            Assert.Equal("65.5|mario", Sql(ServerDb, "SELECT Valore, Username FROM RegistrazioniValori WHERE Tipo=0 AND IdReg=1 AND IdStruttur=5"));
            // sent, so nothing waits on the device
            Assert.Equal("0", Sql(DeviceDb, "SELECT COUNT(*) FROM Registrazioni WHERE Valore <> ''"));
        }

        [Fact]
        public void CounterHistoryShowsTheReadingsOnTheServer()
        {
            LoginToReadings();
            var s = Open("BtnHomeConta");
            Assert.Contains("ORE-FUNZ", s);
            Assert.DoesNotContain("TEMP-MAND", s);
            Device.Act("tap RecyclerELements 0");
            s = Device.WaitFor("15230 h");
            // a counter has no limits
            Assert.DoesNotContain("Max:", s);
        }

        [Fact]
        public void ReadingsTakenOfflineAreCountedAndSentOnTheNextOpening()
        {
            LoginToReadings();
            Server("stop");
            Open("BtnHomeConta");
            Device.Act("tap RecyclerELements 0");
            Device.Act("type txtValMis 15500");
            Device.Act("click Salva");
            var s = Device.WaitFor(Host.GetString(migapp.Resource.String.msg_no_conn_save));
            Assert.Contains("Offline", s);
            Assert.Equal("1|15500", Sql(DeviceDb, "SELECT Tipo, Valore FROM Registrazioni WHERE Valore <> ''"));
            // the app again, offline: the readings page counts the unsent reading
            Device.Restart();
            Device.WaitFor("[SecondActivity]");
            Device.Act("click action_rcm");
            s = Device.Screen();
            Assert.Contains("[TxtQtaConta] TextView \"1 non inviate\"", s);
            Assert.DoesNotContain("[TxtQtaMisu]", s);
            // back online: opening the counters sends it and takes the points from the server
            Server();
            Assert.Contains("0: ORE-FUNZ", Open("BtnHomeConta"));
            Assert.Equal("15500.0", Sql(ServerDb, "SELECT Valore FROM RegistrazioniValori WHERE Tipo=1 AND IdReg=2 ORDER BY Id DESC LIMIT 1"));
            Assert.Equal("0", Sql(DeviceDb, "SELECT COUNT(*) FROM Registrazioni WHERE Valore <> ''"));
            Assert.Contains("SyncRegis mario: ricevute 1 letture", Sql(ServerDb, "SELECT group_concat(Testo, ' / ') FROM Log"));
        }

        [Fact]
        public void MeasureOutOfRangeAsksAndAValueThatIsNoNumberIsRefused()
        {
            LoginToReadings();
            Open("BtnHomeMisu");
            Device.Act("tap RecyclerELements 0");
            Device.Act("type txtValMis 30");
            Device.Act("click Salva");
            Assert.Contains("Valore inferiore al minimo (40). Sei sicuro?", Device.Screen());
            Device.Act("click Annulla");
            Device.Act("tap RecyclerELements 0");
            Device.Act("type txtValMis -");
            Device.Act("click Salva");
            Assert.Contains(Host.GetString(migapp.Resource.String.GenericFieldError), Device.WaitFor("[textViewTesto]"));
            Assert.Equal("0", Sql(ServerDb, "SELECT COUNT(*) FROM RegistrazioniValori WHERE Tipo=0"));
        }

        [Fact]
        public void ServerRefusalOfAReadingShowsItsMessageAndKeepsNothing()
        {
            LoginToReadings();
            Open("BtnHomeMisu");
            Sql(ServerDb, "DELETE FROM Registrazioni WHERE Tipo=0 AND Id=1");
            Device.Act("tap RecyclerELements 0");
            Device.Act("type txtValMis 60");
            Device.Act("click Salva");
            Device.WaitFor("Registrazione 0/1 dell'elemento 5 sconosciuta sul server");
            Assert.Equal("0", Sql(DeviceDb, "SELECT COUNT(*) FROM Registrazioni WHERE Valore <> ''"));
            Assert.Equal("0", Sql(ServerDb, "SELECT COUNT(*) FROM RegistrazioniValori WHERE Tipo=0"));
        }
    }
}
