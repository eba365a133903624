// Tests of the work-order screen (ChangeManNew and its pages, ConsMan, the state actions and
// their dialogs, the asset attachments) with the replacement MIG server, as mario opens an order
// from the home page's order card.
using System;
using System.IO;
using System.Threading;
using Xunit;
using static MIGApp.Tests.ServerTests;

namespace MIGApp.Tests
{
    public class OrdersTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test and disposes it afterwards, so the device is
        /// stopped after every test and the next one starts from its own fresh install.
        /// </summary>
        public void Dispose() { Device.Stop(); }

        /// <summary>Logged in, the order card's row opened.</summary>
        static string OpenOrder(int row)
        {
            // LoginAndSync resets the server's sample data and reinstalls the app, so row 0 is
            // order 1001 and row 1 is order 1002, as the queries below assume.
            LoginAndSync();
            Device.Act("click BtnHomeOdl");
            // Waits for the second order's label so the list is filled before a row is tapped.
            Device.WaitFor("ODL 2");
            Device.Act("tap lstviewMan " + row);
            return Device.WaitFor("[ChangeManNew]");
        }

        /// <summary>The next-state button on a confirmed order: mario signs, the order is opened.</summary>
        static string Start(int row)
        {
            OpenOrder(row);
            // On a confirmed order the next-state button asks for credentials; the opening has
            // succeeded once the button's label turns to "Sospendi", which is what the wait below
            // checks.
            Device.Act("click btnNext");
            Device.Act("type txtUsername mario");
            Device.Act("type txtPassword mario123");
            Device.Act("click BtnConfirm");
            return Device.WaitFor("[btnNext] MaterialButton \"Sospendi\"");
        }

        /// <summary>Validates the open order as mario (a validator), with the note "Valido".</summary>
        static void Validate()
        {
            // Validation uses two dialogs in turn: the credentials one, confirmed with BtnConfirm,
            // then the note one, whose confirm button is btnConfirm in lower case.
            Device.Act("menu menuValida");
            Device.Act("type txtUsername mario");
            Device.Act("type txtPassword mario123");
            Device.Act("click BtnConfirm");
            Device.WaitFor("[textBoxNote]");
            Device.Act("type textBoxNote Valido");
            Device.Act("click btnConfirm");
            // Waiting for the order page again lets callers query the stored validation right
            // away.
            Device.WaitFor("[ChangeManNew]");
        }

        [Fact]
        public void DetailsShowTheOrderStoreTheDowntimeAndOpenTheAssetMenu()
        {
            // Row 0 opens order 1001 (ODL 1), whose asset, codes and texts must all appear in the
            // screen dump.
            var s = OpenOrder(0);
            foreach (var t in new[] { "== ODL 1", "\"CALD-01\"", "\"MEDIA\"", "\"UMAN\"", "\"PM-CALD\"", "Manutenzione programmata annuale", "Eseguire entro fine mese" })
                Assert.Contains(t, s);
            // The downtime is read as hours.minutes: 1.30 is 1 h 30 min, stored as 90 minutes,
            // with F_FermoMEff set to 1.
            Device.Act("type edtFermoMach 1.30");
            Assert.Equal("90|1", Sql(DeviceDb, "SELECT FermoEff, F_FermoMEff FROM Storico WHERE Id=1001"));
            // A non-numeric entry is refused: the field keeps "1.30" and the stored 90 is
            // untouched.
            Device.Act("type edtFermoMach x");
            Assert.Contains("[edtFermoMach] TextInputEditText \"1.30\"", Device.Screen());
            Assert.Equal("90", Sql(DeviceDb, "SELECT FermoEff FROM Storico WHERE Id=1001"));
            // The asset button opens a menu; each entry is tried in turn, and its popup or screen
            // is closed before the menu is opened again.
            Device.Act("click btnInfoElem");
            Device.Act("click popElemInfo");
            // The info popup lists CT-01 indented by two tabs.
            Assert.Contains("\t\tCT-01", Device.Screen());
            Device.Act("click btn_OK");
            Device.Act("click btnInfoElem");
            Device.Act("click popDetailElem");
            Device.WaitFor("Viessmann");
            Device.Act("back");
            Device.Act("click btnInfoElem");
            Device.Act("click popStorico");
            Device.WaitFor("[Storico]");
        }

        [Fact]
        public void MultiAssetOrderTicksItsAssets()
        {
            // Row 1 is order 1002, which has more than one asset; it is started before the assets'
            // done state is set.
            Start(1);
            Device.Act("click Elementi");
            Assert.Contains("QE-01", Device.Screen());
            Device.Act("pick rvElem/1/SpinnerSvolto 1");
            // Ordered by IdStruttur with NULL shown as empty, "|1" means the first asset is still
            // unset and only the second, picked above, got the value 1.
            Assert.Equal("|1", Sql(DeviceDb, "SELECT group_concat(COALESCE(F_Do, ''), '|') FROM (SELECT F_Do FROM StoStrut WHERE IdStorico=1002 ORDER BY IdStruttur)"));
        }

        [Fact]
        public void WorkItemsAreAddedSavedAndDeleted()
        {
            Start(0);
            Device.Act("click Lavori");
            Device.Act("click LavorBtnBarSearch");
            // secondlav opens the list search and firstlav the camera scan, as the scan test below
            // shows.
            Device.Act("click secondlav");
            Device.WaitFor("L-FILT | Sostituzione filtri");
            // Confirming the first result adds L-FILT to order 1001; the row shows its component
            // in brackets, and the item is written on both the server and the device.
            Device.Act("tap RecyclerELements 0");
            Device.Act("click BtnConfirm");
            Device.WaitFor("[UTA] L-FILT");
            Assert.Equal("1", Sql(ServerDb, "SELECT COUNT(*) FROM StoLavor WHERE IdStorico=1001 AND Codice='L-FILT'"));
            Assert.Equal("1", Sql(DeviceDb, "SELECT COUNT(*) FROM StoLavor WHERE IdStorico=1001 AND Codice='L-FILT'"));
            // the pager: the done state of the first item, the reading of the measure
            Device.Act("click LavorPage");
            Device.WaitFor("[LavorFragView]");
            // Each right arrow moves the pager to the next work item; index 2 of the done spinner
            // shows as "Fatto" in the list.
            Device.Act("click btnRightArrow");
            Device.Act("pick SpinnerSvolto 2");
            Device.Act("click btnRightArrow");
            Device.Act("type TxtQta 65.5");
            // The typed measure is stored after the action returns, so the device database is
            // polled every 200 ms for up to 10 s before leaving the pager.
            var end = DateTime.Now.AddSeconds(10);
            while (Sql(DeviceDb, "SELECT Valore FROM StoLavor WHERE IdStorico=1001 AND Codice='L-TEMP'") == "" && DateTime.Now < end) Thread.Sleep(200);
            Device.Act("back");
            var s = Device.WaitFor("[ChangeManNew]");
            Assert.Contains("L-CONTR | Controllo generale e pulizia | Fatto", s);
            Assert.Contains("L-TEMP | Misura temperatura di mandata | 65.5", s);
            // the list row itself
            Device.Act("type OperList/2/textFieldQuantLavor 70");
            // The value typed in the list row is stored as a real, so 70 reads back as "70.0".
            Assert.Equal("70.0", Sql(DeviceDb, "SELECT Valore FROM StoLavor WHERE IdStorico=1001 AND Codice='L-TEMP'"));
            Device.Act("click AllLav");
            // Selecting all and pressing the bin deletes every work item of the order: the three
            // from the first sync and L-FILT.
            Device.Act("click LavorCestino");
            Assert.Equal("0", Sql(DeviceDb, "SELECT COUNT(*) FROM StoLavor WHERE IdStorico=1001"));
        }

        [Fact]
        public void WorkItemByScanNeedsTheServerAndAKnownCode()
        {
            Start(0);
            Device.Act("click Lavori");
            Device.Act("click LavorBtnBarSearch");
            Device.Act("click firstlav");
            Device.Act("click btnMatrix");
            // An unknown code shows an error; after OK the search menu must be opened again before
            // the next scan.
            Device.Act("barcode NOPE");
            Device.WaitFor("Lavorazione NOPE non trovata");
            Device.Act("click btn_OK");
            Device.Act("click LavorBtnBarSearch");
            Device.Act("click firstlav");
            Device.Act("click btnMatrix");
            Device.Act("barcode L-FILT");
            Device.WaitFor("[UTA] L-FILT");
            // The scanned code is stored with IdCodLavor 4 and component UTA.
            Assert.Equal("4|UTA", Sql(DeviceDb, "SELECT IdCodLavor, Componente FROM StoLavor WHERE IdStorico=1001 AND Codice='L-FILT'"));
        }

        [Fact]
        public void OperationTypesAreAddedGivenAQuantityAndDeletedOnTheServer()
        {
            Start(0);
            Device.Act("click Tipi operazione");
            Assert.Contains("IDR | Idraulica", Device.Screen());   // the server's type, from the first sync
            Device.Act("click TipOpBtnBarAdd");
            // ELE is added from the list search and MEC from a scan; with the synced type the
            // server then holds ids 1, 2 and 3 for the order.
            Device.Act("click secondlav");
            Device.WaitFor("ELE | Elettrica");
            Device.Act("tap RecyclerELements 0");
            Device.Act("click BtnConfirm");
            Device.WaitFor("ELE | Elettrica");
            Device.Act("click TipOpBtnBarAdd");
            Device.Act("click firstlav");
            Device.Act("click btnMatrix");
            Device.Act("barcode MEC");
            Device.WaitFor("MEC | Meccanica");
            Assert.Equal("1,2,3", Sql(ServerDb, "SELECT group_concat(IdTipOp) FROM (SELECT IdTipOp FROM StoTipOp WHERE IdStorico=1001 ORDER BY IdTipOp)"));
            // The first list row is the one stored with IdTipOp 2, as the query below checks.
            Device.Act("type OperList/0/textFieldQuantTipOp 3");
            Assert.Equal("3", Sql(DeviceDb, "SELECT Qta FROM StoTipOp WHERE IdStorico=1001 AND IdTipOp=2"));
            Device.Act("click AllTipOp");
            // Deleting all removes the types from the server as well as from the device, so both
            // counts drop to zero.
            Device.Act("click TipOpCestino");
            Device.WaitFor("[TipOpBtnBarAdd]");
            Assert.Equal("0", Sql(DeviceDb, "SELECT COUNT(*) FROM StoTipOp WHERE IdStorico=1001"));
            Assert.Equal("0", Sql(ServerDb, "SELECT COUNT(*) FROM StoTipOp WHERE IdStorico=1001"));
        }

        [Fact]
        public void AnOperationTypeQuantityTooLargeIsStoredEmptyWithoutAnError()
        {
            Start(0);
            Device.Act("click Tipi operazione");
            // A valid quantity is typed first so the next assert shows that the oversized one
            // empties the stored value instead of leaving 3.
            Device.Act("type OperList/0/textFieldQuantTipOp 3");
            Device.Act("type OperList/0/textFieldQuantTipOp 99999999999");
            Assert.Equal("", Sql(DeviceDb, "SELECT Qta FROM StoTipOp WHERE IdStorico=1001 AND IdTipOp=2"));
            // No GLog text starting with "Unhandled" is the check that the too-large value raised
            // no error.
            Assert.Equal("0", Sql(DeviceDb, "SELECT COUNT(*) FROM GLog WHERE Testo LIKE 'Unhandled%'"));
        }

        [Fact]
        public void ClosingChecksReadingAndSignatureThenSavesOnceAndIsApprovedAndValidated()
        {
            Start(0);
            Device.Act("click btncons");
            Device.WaitFor("[ConsMan]");
            // The first attempt has no reading, so closing is refused; each refusal returns to the
            // order page, and ConsMan is opened again.
            Device.Act("click btncons");
            Device.Act("click ButtonYes");
            Device.WaitFor("Inserire tutte le letture");
            Device.Act("click btn_OK");
            Device.Act("click btncons");
            Device.WaitFor("[ConsMan]");
            // 100 is refused as lower than the previous counter reading, which tilrilevaz then
            // fills in as 15230.
            Device.Act("type textnotedit 100");
            Device.Act("click btncons");
            Device.Act("click ButtonYes");
            Device.WaitFor("inferiore all");
            Device.Act("click btn_OK");
            Device.Act("click btncons");
            Device.WaitFor("[ConsMan]");
            Device.Act("click tilrilevaz");
            Device.WaitFor("[textnotedit] TextInputEditText \"15230\"");
            Device.Act("type textnotedit 15400");
            Device.Act("type txtnota Pulizia eseguita");
            Device.Act("click btncons");
            Device.Act("click ButtonYes");
            // With reading and note valid, the missing signature and name still block closing, and
            // the order stays in state 3.
            Device.WaitFor("Firma e nominativo mancanti");
            Assert.Equal("3", Sql(DeviceDb, "SELECT F_Stato FROM Storico WHERE Id=1001"));
            Device.Act("click btn_OK");
            Device.Act("click btncons");
            Device.WaitFor("[ConsMan]");
            // The reopened form is filled again before signing.
            Device.Act("type textnotedit 15400");
            Device.Act("type txtnota Pulizia eseguita");
            Device.Act("sign");
            Device.Act("click btncons");
            Device.Act("click ButtonYes");
            // Closing moves the order to state 5 and turns the next-state button into "Chiudi";
            // the signer's name, the signature and the worked hours are stored too.
            Device.WaitFor("[btnNext] MaterialButton \"Chiudi\"");
            Assert.Equal("5|15400.0|Pulizia eseguita", Sql(DeviceDb, "SELECT F_Stato, Rilevaz, NotaCons FROM Storico WHERE Id=1001"));
            Assert.Equal("Mario Rossi|1", Sql(DeviceDb, "SELECT Nominativo, length(Firma) > 0 FROM StoFirme WHERE IdStorico=1001"));
            Assert.NotEqual("", Sql(DeviceDb, "SELECT OreEff FROM StoOper WHERE IdStorico=1001"));
            // approval (server first) and validation (by a validator, local)
            Device.Act("click btnNext");
            Device.Act("type textBoxNote Ok");
            Device.Act("click btnConfirm");
            Device.WaitFor("[ChangeManNew]");
            Assert.Equal("1|Ok", Sql(ServerDb, "SELECT F_Approvato, NoteApprov FROM Storico WHERE Id=1001"));
            Validate();
            Assert.Equal("1|1|Valido|mario", Sql(DeviceDb, "SELECT F_Approvato, F_Validato, NoteValidazione, UserValidatore FROM Storico WHERE Id=1001"));
        }

        [Fact]
        public void AClosedOrdersValidationAndDeletedWorkItemReachTheServerAtTheSync()
        {
            // Order 1002 gets L-CONTR and then loses all its work items, so the sync must carry a
            // deletion as well as the close and the validation.
            Start(1);
            Device.Act("click Lavori");
            Device.Act("click LavorBtnBarSearch");
            Device.Act("click secondlav");
            Device.WaitFor("L-CONTR | Controllo generale e pulizia");
            Device.Act("tap RecyclerELements 0");
            Device.Act("click BtnConfirm");
            Device.WaitFor("[Caldaia] L-CONTR");
            Device.Act("click AllLav");
            Device.Act("click LavorCestino");
            // Here closing succeeds with only a note, while order 1001 above also required a
            // reading and a signature.
            Device.Act("click btncons");
            Device.WaitFor("[ConsMan]");
            Device.Act("type txtnota Riarmato");
            Device.Act("click btncons");
            Device.Act("click ButtonYes");
            Device.WaitFor("[btnNext] MaterialButton \"Chiudi\"");
            Validate();
            // Two backs return to the home page, whose infositi menu entry starts a sync; its
            // success toast is awaited for up to 60 s.
            Device.Act("back");
            Device.Act("back");
            Device.Act("menu infositi");
            Device.WaitFor("(toast) " + Android.Host.GetString(migapp.Resource.String.SyncOk), 60000);
            // The device's state 5 arrives on the server as 4, with the validation fields and no
            // work item left for 1002 in database 1.
            Assert.Equal("4|1|Valido|mario|0", Sql(ServerDb, "SELECT F_Stato, F_Validato, NoteValidazione, UserValidatore, " +
                "(SELECT COUNT(*) FROM StoLavor WHERE IdDatabase=1 AND IdStorico=1002) FROM Storico WHERE IdDatabase=1 AND Id=1002"));
        }

        [Fact]
        public void OpeningIsSignedThenSuspendedResumedAndUndone()
        {
            OpenOrder(0);
            // A wrong password shows the server's message; the dialog stays open, so only the
            // password is typed again.
            Device.Act("click btnNext");
            Device.Act("type txtUsername mario");
            Device.Act("type txtPassword sbagliata");
            Device.Act("click BtnConfirm");
            Device.WaitFor("Utente o password errati");
            Device.Act("click btn_OK");
            Device.Act("type txtPassword mario123");
            Device.Act("click BtnConfirm");
            Device.WaitFor("[btnNext] MaterialButton \"Sospendi\"");
            // Opening sets state 3 on both sides and marks the operator row with F_Resp 1.
            Assert.Equal("3", Sql(ServerDb, "SELECT F_Stato FROM Storico WHERE Id=1001"));
            Assert.Equal("3|1", Sql(DeviceDb, "SELECT F_Stato, (SELECT F_Resp FROM StoOper WHERE IdStorico=1001) FROM Storico WHERE Id=1001"));
            // Suspending lists the causes; picking ACC stores IdCausaliS 2 and the suspended flag
            // on both sides, and the button turns to "Riprendi".
            Device.Act("click btnNext");
            Device.WaitFor("ACC | Area non accessibile");
            Device.Act("tap RecyclerELements 0");
            Device.WaitFor("[btnNext] MaterialButton \"Riprendi\"");
            Assert.Equal("1|2", Sql(DeviceDb, "SELECT F_Sospeso, (SELECT IdCausaliS FROM StoSosp WHERE IdStorico=1001) FROM Storico WHERE Id=1001"));
            Assert.Equal("1|2", Sql(ServerDb, "SELECT F_Sospeso, (SELECT IdCausaliS FROM StoSosp WHERE IdStorico=1001) FROM Storico WHERE Id=1001"));
            // Resuming clears the flag and sets the end date of the suspension row.
            Device.Act("click btnNext");
            Device.WaitFor("[btnNext] MaterialButton \"Sospendi\"");
            Assert.Equal("0|1", Sql(DeviceDb, "SELECT F_Sospeso, (SELECT DataFin IS NOT NULL FROM StoSosp WHERE IdStorico=1001) FROM Storico WHERE Id=1001"));
            // the part return refuses the same warehouse on both sides
            Device.Act("menu menuReso");
            Device.Act("click GUARN-22 Guarnizione 22 mm");
            Device.Act("type TxtQta 1");
            Device.Act("click BtnConfirm");
            Device.WaitFor("devono essere diversi");
            Device.Act("click btn_OK");
            Device.Act("click BtnCancel");
            Device.Act("menu menuQRCode");
            Assert.Contains("[QRImage]", Device.Screen());
            Device.Act("click btnCancel");
            // Undoing the opening brings the order back to state 2 on both sides and the button
            // back to "Consuntiva".
            Device.Act("menu menuAnnullaApertura");
            Device.WaitFor("[btnNext] MaterialButton \"Consuntiva\"");
            Assert.Equal("2", Sql(ServerDb, "SELECT F_Stato FROM Storico WHERE Id=1001"));
            Assert.Equal("2", Sql(DeviceDb, "SELECT F_Stato FROM Storico WHERE Id=1001"));
        }

        [Fact]
        public void AssetAttachmentsAreSavedAndOpened()
        {
            OpenOrder(0);
            Device.Act("click btnInfoElem");
            Device.Act("click popDetailElem");
            Device.WaitFor("Viessmann");
            Device.Act("click BtnAllegati");
            Device.WaitFor("manuale.txt");
            Device.Act("click manuale.txt");
            // The attachment is saved under the Personal folder and handed to another app as
            // text/plain; the recursive search expects exactly one copy.
            var s = Device.WaitFor("(to another app)");
            Assert.Contains("text/plain", s);
            var saved = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "manuale.txt", SearchOption.AllDirectories);
            Assert.Single(saved);
            Assert.Contains("Vitodens 200-W", File.ReadAllText(saved[0]));
            // A name with parent-directory parts is refused with "Invalid file name".
            Device.Act("click ../../fuori.dwg");
            Device.WaitFor("Invalid file name");
        }

        [Fact]
        public void EmptyAssetAttachmentIsReportedAndTheLoadingDialogCloses()
        {
            OpenOrder(0);
            // The empty attachment row is inserted on the server after the sync, and it still
            // appears in the asset's list.
            Sql(ServerDb, "INSERT INTO AllegatiElem (IdDatabase, IdStruttur, Tipo, NomeFile) VALUES (1, 5, 'Doc', 'vuoto.txt')");
            Device.Act("click btnInfoElem");
            Device.Act("click popDetailElem");
            Device.WaitFor("Viessmann");
            Device.Act("click BtnAllegati");
            Device.WaitFor("vuoto.txt");
            Device.Act("click vuoto.txt");
            // The empty file gives a message dialog; after OK the list is shown again, so the
            // loading dialog has closed.
            Device.WaitFor("[textViewTesto] TextView \"The attachment is empty");
            Device.Act("click btn_OK");
            Assert.Contains("manuale.txt", Device.Screen());
        }

        [Fact]
        public void ReadingHistoryOfACounterComesFromTheServer()
        {
            LoginAndSync();
            // The counter history is reached from the readings section, and the 15230 h reading
            // with its date comes from the server.
            Device.Act("click action_rcm");
            Device.Act("click BtnHomeConta");
            Device.WaitFor("ORE-FUNZ");
            Device.Act("tap RecyclerELements 0");
            Device.WaitFor("01/05/2025 10:00 | 15230 h");
        }
    }
}
