// Tests of the waste module with the replacement MIG server: the section and its
// screens, loads into a deposit, a pickup request edited online (CER lines, dates, suppliers,
// note, pictogram photos and their viewer), the CER details and the closing wizard.
using System;
using System.IO;
using System.Threading;
using Xunit;
using static MIGApp.Tests.ServerTests;

namespace MIGApp.Tests
{
    /// <summary>
    /// Each test logs in afresh, so none depends on another's data. Dialogs are matched by the
    /// app's own resource texts, and server-side changes go straight into ServerDb.
    /// </summary>
    public class WasteTests : IDisposable
    {
        /// <summary>
        /// Resolves a resource id to the app's text, so assertions follow whatever the string
        /// resources hold.
        /// </summary>
        static string S(int id) { return Android.Host.GetString(id); }

        /// <summary>
        /// xUnit calls this after each test, so every test ends with the device stopped even when
        /// an assertion failed midway.
        /// </summary>
        public void Dispose() { Device.Stop(); }

        /// <summary>Fresh server data, a fresh install, mario logged in and synchronised, on the waste page.</summary>
        static void LoginToWaste()
        {
            // Resets the server data, installs the app afresh, logs mario in and waits for the
            // first sync.
            LoginAndSync();
            // The click on action_waste waits until the main screen's home page is showing.
            Device.WaitFor("[BtnHomeReq]");
            Device.Act("click action_waste");
        }

        /// <summary>Closes RR/2 from its request screen and accepts the papers: the closing wizard opens.</summary>
        static void OpenClosingWizard()
        {
            LoginToWaste();
            // Row 0 is RR/2, the request this wizard closes.
            OpenRequest(0);
            Device.Act("click ModifyRitiroBtn");
            Device.Act("click " + S(migapp.Resource.String.Closed));
            // These two Ok clicks accept the pair of dialogs that follow a state choice.
            // RequestIsEditedOnlineAndConfirmed shows the same pair: a date, then a time typed
            // into #0.
            Device.Act("click Ok");
            Device.Act("click Ok");
            // Closing first asks about the papers. Only BtnYes leads on to the ChiudiRitiro wizard
            // that the callers wait for.
            Device.WaitFor(S(migapp.Resource.String.WantClsResPaper));
            Device.Act("click BtnYes");
        }

        /// <summary>Opens a pickup request from the list (RR/2 is row 0, RR/1 row 1).</summary>
        static string OpenRequest(int row)
        {
            Device.Act("click BtnHomeRichRiu");
            Device.WaitFor("[ListaRichiesteRifiuti]");
            // The list puts RR/2 before RR/1, so row 0 is RR/2 and row 1 is RR/1. The returned
            // text is the request screen once ModifyRitiroBtn is there.
            Device.Act("tap RecyclerELements " + row);
            return Device.WaitFor("[ModifyRitiroBtn]");
        }

        /// <summary>Waits for a message dialog, checks it and closes it.</summary>
        static void Message(string text)
        {
            // The pattern ends right after the opening quote plus text, so it matches a dialog
            // whose text starts with the given text. Server messages with a longer tail still
            // match.
            Assert.Contains(text, Device.WaitFor("[textViewTesto] TextView \"" + text));
            // Closing the dialog lets the next action reach the screen beneath it.
            Device.Act("click btn_OK");
        }

        static string Photo(string name, string base64)
        {
            // The file name depends only on name, so a second call with the same name overwrites
            // the same temp file.
            var path = Path.Combine(Path.GetTempPath(), "waste-" + name + ".png");
            // Writes the decoded base64 bytes as they are; the returned path is what the "file"
            // action hands to the picker.
            File.WriteAllBytes(path, Convert.FromBase64String(base64));
            return path;
        }

        /// <summary>
        /// Used where the app saves in the background, for example a delayed field save or an
        /// upload after a pick.
        /// </summary>
        static void Until(Func<bool> done)
        {
            // Polls every 200 ms for up to 20 s. A condition already true returns after one check;
            // one that becomes true after 1 s exits after about five polls.
            var end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end) Thread.Sleep(200);
            // Checked once more after the loop, so a condition met at the deadline still passes
            // and a timeout fails with this message.
            Assert.True(done(), "not reached in 20 s");
            // Lets the UI finish its queued work before the next action.
            Android.Host.WaitIdle();
        }

        /// <summary>
        /// Two different base64 payloads. PictogramPhotosAreTakenPickedDeletedAndViewed picks the
        /// first one twice to reach the duplicate check, and the second once into the absent set.
        /// </summary>
        const string Black = "iVBORw0KGgoAAAANSUhEUgAAAAQAAAAECAIAAAAmkwkpAAAADklEQVR4nGPgQgIMxHEAMPQB4Tf6xnEAAAAASUVORK5CYII=";
        const string Green = "iVBORw0KGgoAAAANSUhEUgAAAAQAAAAECAIAAAAmkwkpAAAAEElEQVR4nGOQW2ADRwzEcQCUow+hIao+JAAAAABJRU5ErkJggg==";

        [Fact]
        public void WasteSectionCountsOpenRequestsAndOpensTheirList()
        {
            LoginToWaste();
            // The sample data holds two open pickup requests, RR/1 and RR/2, and the counter shows
            // them.
            Assert.Contains("[TxtQtaRitiri] TextView \"2 " + S(migapp.Resource.String.NumNonInviate), Device.Screen());
            Device.Act("click BtnHomeRichRiu");
            var s = Device.WaitFor("[ListaRichiesteRifiuti]");
            Assert.Contains("0: RR/2 |", s);
            Assert.Contains("1: RR/1 |", s);
            Assert.Contains("Intermediario: INT01", s);
            // the orphan menu Rifiuti_Main leads to the same screens
            Android.Host.Run(() => Android.Host.Current.StartActivity(typeof(migapp.Rifiuti_Main)));
            Device.Act("click Button_NuovoStoccaggio");
            Assert.Contains("[NuovoCaricoDeposito]", Device.Screen());
            // Back returns to Rifiuti_Main, so the second button is clicked there and not on the
            // load screen.
            Device.Act("back");
            Device.Act("click Button_ListaStoccaggi");
            Assert.Contains("[ListaRichiesteRifiuti]", Device.Screen());
        }

        [Fact]
        public void PickupCounterHiddenAtZeroShowsAgainWhenASyncBringsARequest()
        {
            // The SQL runs on the server data before the first sync. Setting every request to
            // state 3, the state a completed closing leaves in
            // ClosingWizardChecksTheDriverAndClosesTheRequest, leaves nothing open, so the counter
            // view is absent.
            LoginAndSync("UPDATE Ritiri SET F_Stato=3");
            Device.Act("click action_waste");
            Assert.DoesNotContain("[TxtQtaRitiri]", Device.Screen());
            // Request 3 arrives open, in state 0. The manual sync from menu infositi must bring it
            // in and make the counter reappear with 1.
            Sql(ServerDb, "INSERT INTO Ritiri (IdDatabase, Id, F_Stato, RifAlfDoc, RifNumDoc) VALUES (1, 3, 0, 'RR', '3')");
            Device.Act("menu infositi");
            Device.WaitFor("[TxtQtaRitiri] TextView \"1 " + S(migapp.Resource.String.NumNonInviate), 60000);
        }

        [Fact]
        public void StockListShowsWhatOpenRequestsAskForAndTheAlarm()
        {
            LoginToWaste();
            // the alarm: the stock left outside the open requests has reached the code's threshold
            string cer = "SELECT group_concat(Codice || ':' || QtaRich || ':' || F_Allarme) FROM CER";
            // Each entry is code, asked quantity and alarm flag. 150102, asked for 30 by RR/2, is
            // in alarm, and 160601*, asked for by nobody, is too.
            Assert.Equal("150101:50:0,150102:30:1,160601*:0:1", Sql(DeviceDb, cer));
            Device.Act("click BtnHomeGiac");
            var s = Device.WaitFor("Giacenze rifiuti [ListaGiacenze]");
            Assert.Contains("1: 150102 | 80 kg | Imballaggi in plastica | Richiesta ritiro: 30", s);
            // 160601* asks for 0 and is missing from the list, while 150102 with 30 asked is row
            // 1.
            Assert.DoesNotContain("Batterie al piombo |", s);
            // 160601* asked for in RR/1, RR/2 closed elsewhere, then a sync
            Device.Act("back");
            OpenRequest(1);
            Device.Act("click AddCERBtn");
            Device.WaitFor("1: 160601*");
            // In the add-CER list for RR/1, row 1 is 160601*.
            Device.Act("tap RecyclerELements 1");
            Device.Act("click BtnConfirm");
            Device.WaitFor("TextView \"160601*\"");
            // #3 is the quantity field of the new line. Enter commits it, and Until waits until
            // the server's row holds 15.0.
            Device.Act("type #3 15");
            Device.Act("enter #3");
            Until(() => Sql(ServerDb, "SELECT Qta FROM Ritiri_CER WHERE IdRichRitiro=1 AND IdCer=3") == "15.0");
            // Closing RR/2 directly on the server takes away the 30 of 150102 it asked for.
            Sql(ServerDb, "UPDATE Ritiri SET F_Stato=3 WHERE Id=2");
            Device.Act("back");
            // Two backs lead from the request through its list to the main screen, where the
            // menu's manual sync is.
            Device.Act("back");
            Device.Act("menu infositi");
            Device.WaitFor("(toast) " + S(migapp.Resource.String.SyncOk), 60000);
            // After the sync, 150102 asks for 0 and is in alarm, while 160601* asks for 15 and is
            // no longer in alarm. The list now shows 160601* and leaves 150102 out.
            Assert.Equal("150101:50:0,150102:0:1,160601*:15:0", Sql(DeviceDb, cer));
            Device.Act("click BtnHomeGiac");
            s = Device.WaitFor("Giacenze rifiuti [ListaGiacenze]");
            Assert.Contains("2: 160601* | 15 kg | Batterie al piombo | Richiesta ritiro: 15", s);
            Assert.DoesNotContain("Imballaggi in plastica |", s);
        }

        [Fact]
        public void NewLoadWithItsContainersIsSentToTheDeposit()
        {
            LoginToWaste();
            Device.Act("click BtnHomeCaricoRiu");
            Device.WaitFor("[NuovoCaricoDeposito]");
            // the containers are those of a CER code: none before it is chosen
            Device.Act("click TxtContCarico");
            Message(S(migapp.Resource.String.GenericFieldError));
            Device.Act("click TxtCodCER");
            Device.WaitFor("0: 150101");
            Device.Act("tap RecyclerELements 0");
            Device.WaitFor("[TxtCodCER] TextInputEditText \"150101\"");
            Device.Act("click TxtContCarico");
            Device.WaitFor("1: CASS-20 | Cassone scarrabile 20 m3 | CS0002");
            Device.Act("tap RecyclerELements 0");
            // Rows 0 and 1 are CASS-10 and CASS-20, shown in the field by their codes CS0001 and
            // CS0002.
            Device.Act("tap RecyclerELements 1");
            Device.Act("click BtnConfirm");
            Device.WaitFor("[TxtContCarico] TextInputEditText \"CS0001, CS0002\"");
            Device.Act("click TxtCodDEP");
            Device.WaitFor("0: DEP-A");
            Device.Act("tap RecyclerELements 0");
            Device.WaitFor("[TxtCodDEP] TextInputEditText \"DEP-A\"");
            // The quantity is typed with a decimal comma and reaches the server as 7.5.
            Device.Act("type TxtQta 7,5");
            Device.Act("type TxtNota Cartone pressato");
            Device.Act("click btnSalvaNewMov");
            Assert.Contains("0: 150101 |", Device.Screen());
            Assert.Contains("2 contenitori | Cartone pressato", Device.Screen());
            // Before upload the load lives only on the device, with one Carichi_CONT row per
            // chosen container.
            Assert.Equal("2", Sql(DeviceDb, "SELECT COUNT(*) FROM Carichi_CONT"));
            Device.Act("click BtnUploadMov");
            Message(S(migapp.Resource.String.UploadDone));
            Assert.Equal("150101|DEP-A|7.5|Cartone pressato|mario", Sql(ServerDb,
                "SELECT k.Codice, d.Codice, c.Qta, c.Note, c.Username FROM Carichi c JOIN CER k ON k.Id=c.IdCer JOIN Depositi d ON d.Id=c.IdDeposito"));
            // The two containers chosen at rows 0 and 1 are stored on the server as ids 1 and 3.
            Assert.Equal("1,3", Sql(ServerDb, "SELECT group_concat(IdContenitore) FROM Carichi_CONT"));
            // The upload adds the load to the code's stock: the 120 kg listed for 150101 plus 7.5
            // gives 127.5.
            Assert.Equal("127.5", Sql(ServerDb, "SELECT Qta FROM CER WHERE Codice='150101'"));
            // An accepted load is removed from the device.
            Assert.Equal("0", Sql(DeviceDb, "SELECT COUNT(*) FROM Carichi"));
        }

        [Fact]
        public void LoadRefusedByTheServerStaysOnTheDevice()
        {
            LoginToWaste();
            Device.Act("click BtnHomeCaricoRiu");
            Device.WaitFor("[NuovoCaricoDeposito]");
            // Saving with every field empty is refused before anything is stored.
            Device.Act("click btnSalvaNewMov");
            Message(S(migapp.Resource.String.GenericFieldError));
            Device.Act("click TxtCodCER");
            Device.WaitFor("2: 160601*");
            Device.Act("tap RecyclerELements 2");
            Device.Act("click TxtCodDEP");
            Device.WaitFor("0: DEP-A");
            Device.Act("tap RecyclerELements 0");
            Device.WaitFor("[TxtCodDEP] TextInputEditText \"DEP-A\"");
            Device.Act("type TxtQta 3");
            Device.Act("click btnSalvaNewMov");
            Device.Act("click BtnUploadMov");
            // The server refuses 160601* for DEP-A with this message. The load then stays on the
            // device and the server gets nothing.
            Message("Il deposito DEP-A non accetta il CER 160601*");
            Assert.Equal("1", Sql(DeviceDb, "SELECT COUNT(*) FROM Carichi"));
            Assert.Equal("0", Sql(ServerDb, "SELECT COUNT(*) FROM Carichi"));
        }

        [Fact]
        public void RequestIsEditedOnlineAndConfirmed()
        {
            LoginToWaste();
            OpenRequest(1);
            Device.Act("type TxtNota Cartone pressato");
            // Enter saves the note online; the state checks below go through the server too.
            Device.Act("enter TxtNota");
            // the broker, from the server's list
            Device.Act("click TxtIntermediario");
            Device.WaitFor("0: INT01 | Intermediazioni Blu srl");
            Device.Act("tap RecyclerELements 0");
            Device.WaitFor("[TxtIntermediario] EditText \"INT01\"");
            // a second CER code comes with quantity 0, which blocks the next state
            Device.Act("click AddCERBtn");
            Device.WaitFor("0: 150102 | Imballaggi in plastica");
            Device.Act("tap RecyclerELements 0");
            Device.Act("click BtnConfirm");
            Device.WaitFor("TextView \"150102\"");
            Device.Act("click ModifyRitiroBtn");
            Device.Act("click " + S(migapp.Resource.String.Confirm));
            Device.Act("click Ok");
            Device.Act("click Ok");
            Message(S(migapp.Resource.String.CERWthQNtZ));
            Device.Act("type #3 12,5");
            Device.Act("enter #3");
            Device.WaitFor("[#3] EditText \"12,5\"");
            Device.Act("click ModifyRitiroBtn");
            Device.Act("click " + S(migapp.Resource.String.Confirm));
            Device.Act("click Ok");
            // Confirming takes a date and then a time. The time typed into #0 becomes
            // DataConferma, today at 15:30.
            Device.Act("type #0 15:30");
            Device.Act("click Ok");
            Device.WaitFor("[Statotxt] TextView \"" + S(migapp.Resource.String.Confermato) + "\"");
            // once confirmed, the dispatch date
            Device.Act("click InvioDate");
            Device.Act("click Ok");
            Device.Act("type #0 08:15");
            Device.Act("click Ok");
            // Dispatch is set after confirmation in the same way. Today plus 8.25 hours formats as
            // today at 08:15.
            Device.WaitFor("[InvioDate] EditText \"" + DateTime.Today.AddHours(8.25).ToString("g"));
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            Assert.Equal("1|" + today + " 15:30:00|" + today + " 08:15:00|INT01|Cartone pressato", Sql(ServerDb, "SELECT F_Stato, DataConferma, DataInvio, CodAfoInter, Nota FROM Ritiri WHERE Id=1"));
            // The original line of code 1 keeps 50, and the added code 2 holds the 12.5 typed with
            // a comma.
            Assert.Equal("1:50.0,2:12.5", Sql(ServerDb, "SELECT group_concat(IdCer || ':' || Qta) FROM Ritiri_CER WHERE IdRichRitiro=1"));
            // The device stores the dispatch date as yyyyMMdd and its time as HHmm in separate
            // columns, unlike the server's single date-time.
            Assert.Equal("1|" + DateTime.Today.ToString("yyyyMMdd") + "|0815|INT01|Cartone pressato", Sql(DeviceDb, "SELECT F_Stato, DataInvio, OraInvio, CodInter, Nota FROM Ritiri WHERE Id=1"));
        }

        [Fact]
        public void RequestRulesOnEmptyCerListsOfflineAndRefusals()
        {
            LoginToWaste();
            OpenRequest(1);
            // every CER line deleted: the request can't move on
            Device.Act("click AllCER");
            // AllCER selects every line and CERCestino deletes them. Until waits for the device,
            // and the server is then checked to hold none either.
            Device.Act("click CERCestino");
            Until(() => Sql(DeviceDb, "SELECT COUNT(*) FROM Ritiri_CER WHERE IdRichRitiro=1") == "0");
            Assert.Equal("0", Sql(ServerDb, "SELECT COUNT(*) FROM Ritiri_CER WHERE IdRichRitiro=1"));
            // With no lines left, the AllCER button is gone.
            Assert.DoesNotContain("[AllCER]", Device.WaitFor("[ModifyRitiroBtn]"));
            Device.Act("click ModifyRitiroBtn");
            Device.Act("click " + S(migapp.Resource.String.Closed));
            Device.Act("click Ok");
            Device.Act("click Ok");
            // Closing a request with no CER lines is refused with NoArtRhLikeN.
            Message(S(migapp.Resource.String.NoArtRhLikeN));
            // closed on the server meanwhile: the note is refused and goes back
            Sql(ServerDb, "UPDATE Ritiri SET F_Stato=4 WHERE Id=1");
            Device.Act("type TxtNota Altro");
            Device.Act("enter TxtNota");
            Message("Error ServiceSaveNotaRitiro - La richiesta di ritiro RR/1 non si può più modificare (stato Annullato)");
            Assert.Contains("[TxtNota] EditText \"Ritiro cartone magazzino\"", Device.Screen());
            Assert.Equal("Ritiro cartone magazzino", Sql(ServerDb, "SELECT Nota FROM Ritiri WHERE Id=1"));
            // offline
            Server("stop");
            Device.Act("click AddCONTBtn");
            Message(S(migapp.Resource.String.NoConn));
        }

        [Fact]
        public void PictogramPhotosAreTakenPickedDeletedAndViewed()
        {
            LoginToWaste();
            OpenRequest(0);
            string black = Photo("black", Black);
            Device.Act("click BtnAddAllegatiPres");
            Device.Act("click " + S(migapp.Resource.String.AcquisisciFoto));
            Device.Act("file " + black);
            // RR/2 already has corrosivo.png among its present pictograms. The photo taken makes
            // two, and the server names it Image_0_….jpg.
            Until(() => Sql(DeviceDb, "SELECT COUNT(*) FROM Ritiri_PITT WHERE F_Escludi=0") == "2");
            Assert.Equal("1|1", Sql(ServerDb, "SELECT sum(NomeFile='corrosivo.png'), sum(NomeFile LIKE 'Image_0_%.jpg') FROM Ritiri_PITT WHERE IdRichRitiro=2 AND F_Escludi=0"));
            // the same photo again: the server keeps one copy, the device says it is there
            Device.Act("click BtnAddAllegatiPres");
            Device.Act("click " + S(migapp.Resource.String.AcquisisciFoto));
            Device.Act("file " + black);
            // Picking the same file again gives AlreadyAlleg, and the server still has two present
            // pictograms.
            Message(S(migapp.Resource.String.AlreadyAlleg));
            Assert.Equal("2", Sql(ServerDb, "SELECT COUNT(*) FROM Ritiri_PITT WHERE IdRichRitiro=2 AND F_Escludi=0"));
            // from the gallery, into the absent set
            Device.Act("click BtnAddAllegatiAss");
            Device.Act("click " + S(migapp.Resource.String.ScegliFotoGalleria));
            Device.Act("file " + Photo("green", Green));
            // The gallery photo goes to the absent set (F_Escludi 1), which then holds two rows on
            // the device and on the server.
            Until(() => Sql(DeviceDb, "SELECT COUNT(*) FROM Ritiri_PITT WHERE F_Escludi=1") == "2");
            Assert.Equal("2", Sql(ServerDb, "SELECT COUNT(*) FROM Ritiri_PITT WHERE IdRichRitiro=2 AND F_Escludi=1"));
            // a long press selects the taken photo, the trash deletes it
            Device.Act("hold GallPresnti 1");
            Device.Act("click DelBtnPres");
            Device.WaitFor("[BtnAddAllegatiPres]");
            Assert.Equal("corrosivo.png", Sql(ServerDb, "SELECT group_concat(NomeFile) FROM Ritiri_PITT WHERE IdRichRitiro=2 AND F_Escludi=0"));
            Assert.Equal("corrosivo.png", Sql(DeviceDb, "SELECT group_concat(NomeFile) FROM Ritiri_PITT WHERE F_Escludi=0"));
            // the viewer opens on the tapped photo; back returns to the request
            Device.Act("tap GallAssenti 1");
            var s = Device.WaitFor("[SliderRitiroGalleryFragment]");
            // The viewer spans the two absent photos and shows the name of the gallery photo
            // tapped at index 1.
            Assert.Contains("page 1 of 2", s);
            Assert.Contains("TextView \"Image_1_", s);
            Device.Act("back");
            Device.WaitFor("[ChangeRitiro]");
        }

        [Fact]
        public void CerDetailsAreSavedOnTheServerAndTheDevice()
        {
            LoginToWaste();
            OpenRequest(0);
            Device.Act("click EditQtasBtn");
            // The details open with the line's current quantity of 30.
            Device.WaitFor("[QtaCER] EditText \"30\"");
            Device.Act("type QtaCER 28");
            Device.Act("type NFormulario FIR-0099");
            Device.Act("type NColli 3");
            // Choice 0 of CheckPeso and choice 1 of Destinazione are stored as F_Peso 0 and F_Dest
            // 1.
            Device.Act("pick CheckPeso 0");
            Device.Act("pick Destinazione 1");
            Device.Act("type PesoVerificato 27,8");
            Device.Act("click DataForm");
            // Accepting the date dialog unchanged sets the form date to today.
            Device.Act("click Ok");
            // each field is saved once typing pauses (ClassExtender.WriteDelayMask)
            string row = "SELECT Qta, NumFormulario, NumColli, F_Peso, F_Dest, PesoVer, DataForm FROM Ritiri_CER WHERE IdRichRitiro=2";
            // Until waits for the delayed saves. The device stores the date as yyyyMMdd, while the
            // server stores it as a date-time at midnight.
            Until(() => Sql(DeviceDb, row) == "28.0|FIR-0099|3|0|1|27.8|" + DateTime.Today.ToString("yyyyMMdd"));
            Assert.Equal("28.0|FIR-0099|3|0|1|27.8|" + DateTime.Today.ToString("yyyy-MM-dd") + " 00:00:00",
                Sql(ServerDb, "SELECT Qta, NumForm, NumColli, F_Peso, F_Dest, PesoVer, DataFormulario FROM Ritiri_CER WHERE IdRichRitiro=2"));
            Device.Act("back");
            // The request screen shows the new quantity once the details are left.
            Assert.Contains("EditText \"28\"", Device.WaitFor("[ChangeRitiro]"));
        }

        [Fact]
        public void ClosingWizardChecksTheDriverAndClosesTheRequest()
        {
            OpenClosingWizard();
            // absent pictograms, present pictograms, details
            Assert.Contains("[gall2] GridView", Device.WaitFor("[ChiudiRitiro]"));
            Device.Act("click btnNext");
            Assert.Contains("[gall1] GridView", Device.Screen());
            Device.Act("click btnNext");
            Assert.Contains("[txtTrasporto] EditText \"TRASP01\"", Device.Screen());
            // an expired driver blocks the next step
            Device.Act("click txtAutista");
            Device.WaitFor("1: AUT02 | Paolo Verdi");
            Device.Act("tap RecyclerELements 1");
            // The label gives msg_AutistScaduto with the driver's expiry date in the short "d"
            // format.
            Device.WaitFor("[lbl_Autarricons] TextView \"" + S(migapp.Resource.String.msg_AutistScaduto) + " (" + new DateTime(2024, 6, 30).ToString("d"));
            Device.Act("click txtTarga");
            Device.WaitFor("0: AB123CD");
            Device.Act("tap RecyclerELements 0");
            Device.WaitFor("[txtTarga] EditText \"AB123CD\"");
            Device.Act("click btnNext");
            // Next refuses an expired driver with the same message.
            Message(S(migapp.Resource.String.msg_AutistScaduto));
            // the driver whose authorisation ends today may close; the second plate can't repeat the first
            Device.Act("click txtAutista");
            Device.WaitFor("3: AUT04 | Sara Gallo");
            Device.Act("tap RecyclerELements 3");
            // A driver whose authorisation ends today gets msg_AutistScadRitOdierno but may go on.
            Device.WaitFor("[lbl_Autarricons] TextView \"" + S(migapp.Resource.String.msg_AutistScadRitOdierno));
            Device.Act("click txtTargaDue");
            Device.WaitFor("0: AB123CD");
            Device.Act("tap RecyclerELements 0");
            // Picking the first plate again as the second one is refused with msg_StessaTarga. The
            // stored CodTargaDue stays empty.
            Message(S(migapp.Resource.String.msg_StessaTarga));
            Device.Act("click btnNext");
            Device.WaitFor("[btn_add_CONT]");
            // containers, then the time and the confirmations; the verified weight differs from the quantity
            Device.Act("click btn_add_CONT");
            Device.WaitFor("1: CONT-BATT | Contenitore batterie | CB0001");
            Device.Act("tap RecyclerELements 1");
            Device.Act("click BtnConfirm");
            Device.WaitFor("TextView \"CB0001\"");
            Device.Act("click btnNext");
            Device.Act("pick number_picker_hours 1");
            // One hour and thirty minutes are stored as TempoRitiro 90 (1 × 60 + 30).
            Device.Act("pick number_picker_minutes 30");
            Device.Act("click btnok");
            Device.Act("click btnyes");
            // A second question, msg_datiaggiorna, appears before the closing is saved.
            Device.WaitFor("[msg] TextView \"" + S(migapp.Resource.String.msg_datiaggiorna));
            Device.Act("click btnyes");
            var s = Device.WaitFor("[ListaRichiesteRifiuti]");
            Assert.DoesNotContain("RR/2", s);
            Assert.Equal("3|TRASP01|AUT04|AB123CD||DEST01|90|mario|" + DateTime.Today.ToString("yyyy-MM-dd"),
                Sql(ServerDb, "SELECT F_Stato, CodAfoTrasp, CodAutista, CodTarga, CodTargaDue, CodAfoDest, TempoRitiro, UidChiusura, substr(DataChiusura, 1, 10) FROM Ritiri WHERE Id=2"));
            // The closed line holds 29.5, and the stock of code 2 (150102, listed at 80 kg) falls
            // by that amount: 80 − 29.5 = 50.5.
            Assert.Equal("29.5", Sql(ServerDb, "SELECT Qta FROM Ritiri_CER WHERE IdRichRitiro=2"));
            Assert.Equal("50.5", Sql(ServerDb, "SELECT Qta FROM CER WHERE Id=2"));
            Assert.Equal("4", Sql(ServerDb, "SELECT group_concat(Id) FROM Ritiri_CONT WHERE IdRichRitiro=2"));
            // After closing, the device no longer holds RR/2, its CER lines or any pictogram.
            Assert.Equal("0|0|0", Sql(DeviceDb, "SELECT (SELECT COUNT(*) FROM Ritiri WHERE Id=2), (SELECT COUNT(*) FROM Ritiri_CER WHERE IdRichRitiro=2), (SELECT COUNT(*) FROM Ritiri_PITT)"));
        }

        [Fact]
        public void ClosingWizardOfflineAsksToRetryLater()
        {
            OpenClosingWizard();
            Device.WaitFor("[ChiudiRitiro]");
            Device.Act("click btnNext");
            Device.Act("click btnNext");
            Device.Act("click txtAutista");
            Device.WaitFor("3: AUT04 | Sara Gallo");
            Device.Act("tap RecyclerELements 3");
            Device.Act("click txtTarga");
            Device.WaitFor("0: AB123CD");
            Device.Act("tap RecyclerELements 0");
            Device.WaitFor("[txtTarga] EditText \"AB123CD\"");
            // offline, Next on the details closes the loading dialog and says so
            Server("stop");
            Device.Act("click btnNext");
            Message(S(migapp.Resource.String.ms_riprovaPiuTardi));
            // The wizard stays on the details page with its fields kept.
            Assert.Contains("[txtTrasporto] EditText \"TRASP01\"", Device.Screen());
        }
    }
}
