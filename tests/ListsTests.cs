// Tests of the maintenance home, the work lists, the asset search and the screens they open,
// with the replacement MIG server holding the sample data.
using System;
using Xunit;
using static MIGApp.Tests.ServerTests;

namespace MIGApp.Tests
{
    /// <summary>
    /// xUnit makes a new instance of this class for each fact and disposes it afterwards, so every
    /// test starts from LoginAndSync and ends with Device.Stop closing its screens and resetting
    /// the process state before the next one.
    /// </summary>
    public class ListsTests : IDisposable
    {
        public void Dispose() { Device.Stop(); }

        /// <summary>
        /// Device.Act returns the launcher's own reply to the action; this helper returns the whole
        /// screen once the app is idle, which is the text the assertions search.
        /// </summary>
        static string Act(string line) { Device.Act(line); return Device.Screen(); }

        /// <summary>AskScanDialog asks "NFC or camera" only where an NFC or UHF reader was set up
        /// (not after a normal login, see Classes.cs InitActivity.OnCreate); else it opens the camera.</summary>
        static void Camera() { if (Device.Screen().Contains("[btnMatrix]")) Device.Act("click btnMatrix"); }

        [Fact]
        public void HomeCountsTheJobsOpensTheListsAndMarksTheNewOnesRead()
        {
            // The counts come from the sample data on the replacement server: one request and two
            // work orders not yet sent, and three new jobs not yet read.
            var s = LoginAndSync();
            Assert.Contains("[TxtQtaReq] TextView \"1 non inviate - 1 descritte\"", s);
            Assert.Contains("[TxtQtaOdl] TextView \"2 non inviate - 2 eseguite\"", s);
            Assert.Contains("[LblHomeNewMan] TextView \"3 non lette\"", s);
            Device.Act("click BtnHomeOds");
            // The header gives the rows shown followed by the total in brackets, so "1 ordini di
            // lavoro (2)" after a filter tells the filtered count apart from the full one.
            Assert.Contains("RIC 1", Device.WaitFor("\"1 manutenzioni (1)\""));
            Device.Act("back");
            Device.Act("click BtnHomeOdl");
            Assert.Contains("ODL 2", Device.WaitFor("\"2 ordini di lavoro (2)\""));
            Device.Act("back");
            Device.Act("click BtnHomeStartAct");
            Device.WaitFor("\"3 attività senza ordine (3)\"");
            Device.Act("back");
            Device.Act("click BtnHomeViewNew");
            // Confirming marks the new jobs as read: the unread label goes, the request card drops
            // its "1 descritte" part, and the device's Storico is left with no row where F_New is
            // 1.
            s = Act("click btn_yes");
            Assert.DoesNotContain("non lette", s);
            Assert.Contains("[TxtQtaReq] TextView \"1 non inviate\"", s);
            Assert.Equal("0", Sql(DeviceDb, "SELECT COUNT(*) FROM Storico WHERE F_New=1"));
        }

        [Fact]
        public void WithoutCanCreateThereIsNoRequestCardNorAddButton()
        {
            // The UPDATE passed to LoginAndSync takes CanCreate away from mario before he logs in,
            // so the home screen lacks the request card and the request list lacks the add button.
            Assert.DoesNotContain("[BtnHomeReq]", LoginAndSync("UPDATE Utenti SET CanCreate=0 WHERE Username='mario'"));
            Device.Act("click BtnHomeOds");
            Assert.DoesNotContain("[fabBtnAdd]", Device.WaitFor("\"1 manutenzioni (1)\""));
        }

        [Fact]
        public void WorkOrderListSearchesSortsGroupsAndShowsAnElementsPath()
        {
            // ODL 2 on one element (no element list), ODL 1 aggregated by its template
            LoginAndSync("DELETE FROM StoStrut WHERE IdStorico=1002", "UPDATE Storico SET F_Aggrega=1, Campione=50, Completamento=30 WHERE Id=1001");
            Device.Act("click BtnHomeOdl");
            // Before any sorting ODL 2 is the second row, index 1; after the two clicks of
            // btnorder further down it is the first.
            Assert.Contains("1: Comp. programmata | ODL 2", Device.WaitFor("\"2 ordini di lavoro (2)\""));
            // The first btngroup click keeps only aggregated jobs, so ODL 1 shows the completion
            // and sample percentages set by the UPDATE and ODL 2 disappears; a second click brings
            // the full list back.
            var s = Act("click btngroup");
            Assert.Contains("Solo le manutenzioni raccolte", s);
            Assert.Contains("Completamento: 30%  - Campione: 50%", s);
            Assert.DoesNotContain("ODL 2", s);
            Assert.Contains("ODL 2", Act("click btngroup"));
            Device.Act("click search");
            s = Act("type search QE-01");
            Assert.Contains("0: Comp. programmata | ODL 2", s);
            Assert.DoesNotContain("ODL 1", s);
            // Typing nothing clears the query, so the sort below runs on both orders again.
            Device.Act("type search");
            Device.Act("click btnorder");
            Assert.Contains("0: Comp. programmata | ODL 2", Act("click btnorder"));
            // Tapping the row's element code opens a dialog with the element's path, one level per
            // line and one tab deeper each time; removing \r lets the check pass whatever line
            // ending the screen uses.
            s = Act("tap lstviewMan 0 LblCodElem");
            Assert.Contains("STAB-N\n\tED-B\n\t\tQE-01", s.Replace("\r", ""));
            Device.Act("click btn_OK");
        }

        [Fact]
        public void ASuspendedOrderWithoutADateShowsNoOtherRowsDate()
        {
            // both orders open and suspended, only ODL 1 with an open suspension (and so a date)
            LoginAndSync("UPDATE Storico SET F_Stato=3, F_Sospeso=1 WHERE Id IN (1001, 1002)", "INSERT INTO StoSosp VALUES (1, 1001, 2, '2025-01-21 09:30:00', NULL)");
            Device.Act("click BtnHomeOdl");
            // Splitting on "09:30" gives one more piece than there are matches, so 2 pieces means
            // the suspension time appears exactly once, on ODL 1's row, and ODL 2's row shows no
            // time of its own.
            Assert.Equal(2, Device.WaitFor("\"2 ordini di lavoro (2)\"").Split(new[] { "09:30" }, StringSplitOptions.None).Length);
            // sorted the other way, each row is bound again to the other order
            Device.Act("click btnorder");
            // After the two clicks the count is still one, so the row that showed ODL 1's time
            // does not keep it when it is filled with ODL 2.
            Assert.Equal(2, Act("click btnorder").Split(new[] { "09:30" }, StringSplitOptions.None).Length);
        }

        [Fact]
        public void TheFilterPanelIsSavedAndAppliedWhenTheListOpensAgain()
        {
            LoginAndSync();
            Device.Act("click BtnHomeOdl");
            Device.WaitFor("\"2 ordini di lavoro (2)\"");
            // the filter button opens the panel (its fields are out of sight while it is closed)
            Assert.Contains("SlidingUpPanel expanded", Act("click fabBtnFilter"));
            Device.Act("type FilterTxtNumMan 2");
            Device.Act("pick FilterSpnAssegnamento 1");
            // Order number 2 with assignment item 1 leaves one of the two orders, and the search
            // also collapses the panel.
            var s = Act("click btnSearchFilter");
            Assert.Contains("\"1 ordini di lavoro (2)\"", s);
            Assert.Contains("SlidingUpPanel collapsed", s);
            // The filter is stored on the device in FiltroPers, with NumMan 2 and Assegnamento 1,
            // which is why the list opened again below still shows only ODL 2.
            Assert.Equal("2|1", Sql(DeviceDb, "SELECT NumMan, Assegnamento FROM FiltroPers"));
            Device.Act("back");
            Device.Act("click BtnHomeOdl");
            s = Device.WaitFor("\"1 ordini di lavoro (2)\"");
            Assert.Contains("ODL 2", s);
            Assert.DoesNotContain("ODL 1", s);
            Device.Act("click fabBtnFilter");
            Assert.Contains("\"2 ordini di lavoro (2)\"", Act("click btnResetFilter"));
            // After the reset FiltroPers holds an empty NumMan and Assegnamento 0, as the "|0"
            // result shows.
            Assert.Equal("|0", Sql(DeviceDb, "SELECT NumMan, Assegnamento FROM FiltroPers"));
            // Tipologia: "Guasti" keeps the fault order only, "Tutti" lets every order through
            Device.Act("click fabBtnFilter");
            Device.Act("pick FilterSpnTipologia 2");
            s = Act("click btnSearchFilter");
            Assert.Contains("\"1 ordini di lavoro (2)\"", s);
            Assert.Contains("ODL 2", s);
            Device.Act("click fabBtnFilter");
            Device.Act("pick FilterSpnTipologia 2");
            Device.Act("pick FilterSpnTipologia 0");
            Assert.Contains("\"2 ordini di lavoro (2)\"", Act("click btnSearchFilter"));
            // downstream of a building: the boiler's order, in the panel and when the list opens again
            Device.Act("click fabBtnFilter");
            Device.Act("type FilterTxtElement ED-A");
            Device.Act("check chkAvalle");
            Assert.Contains("ODL 1", Act("click btnSearchFilter"));
            Device.Act("back");
            Device.Act("click BtnHomeOdl");
            // Reopening the list applies the saved element filter again: one of the two orders,
            // ODL 1.
            s = Device.WaitFor("\"1 ordini di lavoro (2)\"");
            Assert.Contains("ODL 1", s);
        }

        [Fact]
        public void ARowOpensItsOrderAndIsRefreshedOnReturnAndTheListScans()
        {
            LoginAndSync();
            Device.Act("click BtnHomeOdl");
            Device.WaitFor("\"2 ordini di lavoro (2)\"");
            // Row 1 is ODL 2 here; it opens on the order screen in state Aperto.
            Device.Act("tap lstviewMan 1");
            Device.WaitFor("ODL 2 - Aperto [ChangeManNew]");
            // what the order screen does when the work starts
            Android.Host.Run(() => migapp.Global.Gdbmgr.Execute("UPDATE Storico SET F_Stato=3, CDataI='20250110', COraI='0815' WHERE Id=1002"));
            // Going back refreshes the row from the database that Host.Run changed on the app's
            // thread, so the new start date and time appear without a sync.
            var s = Act("back");
            // The stored yyyyMMdd date and HHmm time come out as a date and a time on two lines of
            // the row, with the month written before the day.
            Assert.Contains("ODL 2 | 01/10/2025\n08:15", s.Replace("\r", ""));
            Device.Act("click search");
            Device.Act("click scancode");
            Camera();
            // Camera answers the scan choice only when it is offered, then the barcode action
            // feeds QE-01 to the scanner as if the camera had read it.
            Device.Act("barcode QE-01");
            s = Device.Screen();
            // The scanned code lands in the SearchView and filters the list, leaving ODL 1 out.
            Assert.Contains("[search] SearchView \"QE-01\"", s);
            Assert.DoesNotContain("ODL 1", s);
            // one asset's jobs, as the Sicur closing screen opens them
            Android.Host.Run(() => Android.Host.Current.StartActivity(new Android.Content.Intent(Android.Host.Current, typeof(migapp.ManList)).PutExtra("IdStruttur", "6")));
            Assert.Contains("RIC 1", Device.WaitFor("\"1 ordini di lavoro (1)\""));
        }

        [Fact]
        public void TheAssetTreeLeadsToANewRequestSentToTheServer()
        {
            LoginAndSync();
            Device.Act("click BtnHomeOds");
            Device.WaitFor("\"1 manutenzioni (1)\"");
            Device.Act("click fabBtnAdd");
            // Each tap on a row's right button goes one level down the asset tree; after three of
            // them, row 1 is POMPA-01.
            Device.Act("tap ElemSearch_list 0 treeListRightBtn");
            Device.Act("tap ElemSearch_list 0 treeListRightBtn");
            Assert.Contains("1: POMPA-01 | Pompa di circolazione primario", Act("tap ElemSearch_list 0 treeListRightBtn"));
            // BtnElemPrevLevel goes up one level, and the path label shows the codes from the top
            // down.
            Assert.Contains("[ElemSearch_pathcod] TextView \"/STAB-N/ED-A\"", Act("click BtnElemPrevLevel"));
            Device.Act("tap ElemSearch_list 0 treeListRightBtn");
            // Tapping the row itself, not its right button, picks POMPA-01 and opens the new
            // request with it filled in.
            Device.Act("tap ElemSearch_list 1");
            Assert.Contains("[edtElem] TextInputEditText \"POMPA-01\"", Device.WaitFor("[NewReq]"));
            Device.Act("pick edtPriorita 1");
            Device.Act("pick edtMG 1");
            Device.Act("type edtNoteRich Perde acqua dal premistoppa");
            Device.Act("click btnConfirm");
            Assert.Contains("(toast) Manutenzione salvata", Device.WaitFor("[SearchElem]"));
            string id = Sql(ServerDb, "SELECT Id FROM Storico WHERE NotaRic='Perde acqua dal premistoppa'");
            // The server row holds RIC number 2, after the existing RIC 1, state 1, asset 6, the
            // picked priority and fault by their codes, and UidRic mario; both lookups are joined
            // on IdDatabase 1.
            Assert.Equal("RIC|2|1|6|BASSA|PERD|mario", Sql(ServerDb, "SELECT RifAlfDoc, RifNumDoc, F_Stato, IdStruttur, p.Codice, g.Codice, UidRic FROM Storico s " +
                "JOIN Priorita p ON p.IdDatabase=1 AND p.Id=s.IdPriorita JOIN MGuasti g ON g.IdDatabase=1 AND g.Id=s.IdGuasto WHERE s.IdDatabase=1 AND s.Id=" + id));
            // The device keeps the request under the same Id the server gave it, which is read
            // from the server first.
            Assert.Equal("RIC|2|1|6", Sql(DeviceDb, "SELECT RifAlfDoc, RifNumDoc, F_Stato, IdStruttur FROM Storico WHERE Id=" + id));
            // after the next sync: read by its creator, and shown on its own asset
            Device.Act("back");
            Device.Act("back");
            Device.Act("menu infositi");
            // A sync can take longer than WaitFor's default 20 seconds, so this wait allows 60.
            Device.WaitFor("(toast) " + Android.Host.GetString(migapp.Resource.String.SyncOk), 60000);
            // The unread count stays at three, so the request made on this device does not count
            // as new for its creator.
            Assert.Contains("[LblHomeNewMan] TextView \"3 non lette\"", Device.Screen());
            Device.Act("click BtnHomeOds");
            // The request list now counts 2; StrElements is read from the app's resources, so the
            // check follows the app's own text.
            Assert.DoesNotContain(Android.Host.GetString(migapp.Resource.String.StrElements), Device.WaitFor("\"2 manutenzioni (2)\""));
        }

        [Fact]
        public void TheCatalogueFindsAnAssetOnTheServerAddsItAndShowsItsSheet()
        {
            LoginAndSync();
            // an asset the device does not hold yet
            Sql(ServerDb, "INSERT INTO Struttur (IdDatabase, Id, Codice, Descrizione, F_Figlio, PathId, Padre, TAG) VALUES (1, 9, 'VASO-01', 'Vaso di espansione', 0, '1-2-4-9', 4, 'TAG-VASO')");
            Sql(ServerDb, "INSERT INTO RowScTcn VALUES (1, 9, 1, 'Capacita', '25 l')");
            Device.Act("click action_catalogo");
            Device.Act("click Testo");
            // Search type item 2 is the one under which TAG-VASO finds the new asset.
            Device.Act("pick spnTypeSrc 2");
            Device.Act("type etCerca TAG-VASO");
            Device.Act("click BtnCerca");
            Device.Act("tap RecyclerELements 0");
            var s = Device.WaitFor("[ScTcn]");
            Assert.Contains("VASO-01 - Vaso di espansione", s);
            Assert.Contains("0: TAG | TAG-VASO", s);
            Assert.Contains("Capacita | 25 l", s);
            // The device database now holds asset 9 with its PathId and its sheet row, so opening
            // it fetched both from the server.
            Assert.Equal("1-2-4-9|25 l", Sql(DeviceDb, "SELECT PathId, (SELECT Testo FROM RowScTcn WHERE IdStruttur=9) FROM Struttur WHERE Id=9"));
            // the tree of the catalogue opens the sheet too
            Device.Act("back");
            Device.Act("click Albero");
            Device.Act("tap ElemSearch_list 0 treeListRightBtn");
            Device.Act("tap ElemSearch_list 0 treeListRightBtn");
            Device.Act("tap ElemSearch_list 0 treeListRightBtn");
            // Three steps down and a tap on the row itself reach CALD-01, whose sheet opens from
            // the tree just as it does from the search.
            Device.Act("tap ElemSearch_list 0");
            Assert.Contains("Costruttore | Viessmann", Device.WaitFor("CALD-01 - Caldaia a condensazione 1 [ScTcn]"));
        }

        [Fact]
        public void TheAssetSearchGivesTheAppsMessagesAndOfflineTheRequestWaitsForTheSync()
        {
            LoginAndSync();
            Device.Act("click BtnHomeReq");
            Device.Act("click Raggruppamento");
            // Each search below fails in a different way, and its message has to be closed with
            // btn_OK before the next: unknown text, credentials the server no longer accepts, then
            // no server at all.
            Device.Act("type etCerca NIENTE");
            Device.Act("click BtnCerca");
            Device.WaitFor("Elemento non trovato");
            Device.Act("click btn_OK");
            // The password changes on the server only, so the device's stored one no longer
            // matches and the server call ends in GetNewElem's error.
            Sql(ServerDb, "UPDATE Utenti SET Password='cambiata' WHERE Username='mario'");
            Device.Act("click BtnCerca");
            Device.WaitFor("Error GetNewElem");
            Device.Act("click btn_OK");
            // With the server stopped the same search reports that no customer was found.
            Server("stop");
            Device.Act("click BtnCerca");
            Device.WaitFor("Nessun cliente trovato");
            Device.Act("click btn_OK");
            Device.Act("click Elemento");
            // The Elemento tab lists assets held on the device, so row 0 can still be picked with
            // the server down.
            Device.Act("tap ElemSearch_list 0");
            Device.WaitFor("[NewReq]");
            Device.Act("click btnConfirm");
            Device.WaitFor("[SearchElem]");
            // The request is saved only on the device, with Id -1, RifAlfDoc App and RifNumDoc -1
            // rather than a server number, on asset 1.
            Assert.Equal("-1|App|-1|1", Sql(DeviceDb, "SELECT Id, RifAlfDoc, RifNumDoc, IdStruttur FROM Storico WHERE Id<0"));
        }

        [Fact]
        public void TheHistoryOfAnAssetComesFromTheServer()
        {
            // request RIC 1 on POMPA-01 alone, so its order screen offers the asset's menu
            LoginAndSync("DELETE FROM StoStrut WHERE IdStorico=1003");
            Device.Act("click BtnHomeOds");
            Device.WaitFor("\"1 manutenzioni (1)\"");
            Device.Act("tap lstviewMan 0");
            Device.WaitFor("[ChangeManNew]");
            // Storico in the asset menu opens the history of POMPA-01.
            Device.Act("click btnInfoElem");
            Device.Act("click Storico");
            var s = Device.WaitFor("Storico - POMPA-01 [Storico]");
            // The title shows first and the rows later, so a second wait catches the history once
            // it has arrived from the server.
            s = Device.WaitFor("Sostituito cuscinetto");
            Assert.Contains("RIC 1", s);
            // ODL 99 is not among the device's orders, so its row shows the history came from the
            // server.
            Assert.Contains("ODL 99", s);
            Assert.Contains("M001 Rossi Mario", s);
            // sto_show on the first row opens that job, RIC 1.
            Device.Act("tap RecyclerELements 0 sto_show");
            Device.WaitFor("RIC 1 - ");
        }

        [Fact]
        public void ACodeShownToTheCameraFillsTheAssetSearchAndSearches()
        {
            LoginAndSync();
            Device.Act("click BtnHomeReq");
            Device.Act("click Raggruppamento");
            // Search type item 2, as in the catalogue test; tapping the query field then opens the
            // scanner.
            Device.Act("pick spnTypeSrc 2");
            Device.Act("click txtilQuery");
            Camera();
            Device.Act("barcode NFC-UTA-01");
            var s = Device.WaitFor("UTA-01 | Unita trattamento aria reparto");
            // The scanned text fills etCerca and runs the search at once, finding UTA-01 with no
            // click on BtnCerca.
            Assert.Contains("[etCerca] TextInputEditText \"NFC-UTA-01\"", s);
        }
    }
}
