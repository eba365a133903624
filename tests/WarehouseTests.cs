// Tests of the warehouse section (bottom navigation action_intervento) with the replacement MIG
// server: the unsent-movements counter, the movements screen (add, update, delete, upload),
// the stock lists, and the app's messages for empty fields, unknown parts and no connection.
using System;
using System.Threading;
using Android;
using Xunit;
using static MIGApp.Tests.ServerTests;

namespace MIGApp.Tests
{
    public class WarehouseTests : IDisposable
    {
        static string Msg(int id) { return Host.GetString(id); }

        public void Dispose() { Device.Stop(); }

        /// <summary>Fresh server data and app; mario logs in, the first sync ends, the warehouse page opens.</summary>
        static string LoginToWarehouse()
        {
            LoginAndSync();
            return OpenWarehousePage();
        }

        static string OpenWarehousePage()
        {
            var end = DateTime.Now.AddSeconds(60);
            while (Device.Screen().Contains("-- dialog") && DateTime.Now < end) Thread.Sleep(200);   // the sync
            Device.Act("click action_intervento");
            return Device.WaitFor("[BtnHomeGiac]");
        }

        static void Save(string code, string qta)
        {
            Device.Act("type TxtCodRicam " + code);
            Device.Act("type TxtQtaRicam " + qta);
            Device.Act("click btnSalvaNewMov");
        }

        const string LocalRows = "SELECT group_concat(TipMov || ':' || CodRicam || ':' || MagId || ':' || MagCod || ':' || Qta, ' ') FROM (SELECT * FROM Movimenti ORDER BY Id)";

        [Fact]
        public void MovementsAreAddedUpdatedDeletedCountedAndUploaded()
        {
            Assert.DoesNotContain("[TxtQtaMov]", LoginToWarehouse());
            Device.Act("click BtnHomeMag");
            Assert.Contains("Nessun movimento", Device.WaitFor("[MovMag]"));
            Device.Act("click TxtCreateOneMov");
            Save("GUARN-22", "3");
            // an issue from the van, the part picked from the catalogue
            Device.Act("pick SpnTipMov 1");
            Device.Act("pick SpnMag 1");
            Device.Act("click BtnOpenCatRic");
            Device.WaitFor("[ArchivList]");
            Device.Act("type etCerca filt");
            Device.Act("click BtnCerca");
            Device.WaitFor("0: FILT-G4 | Filtro G4 592x592");
            Device.Act("tap RecyclerELements 0");
            Assert.Contains("[TxtCodRicam] EditText \"FILT-G4\"", Device.WaitFor("[MovMag]"));
            Device.Act("type TxtQtaRicam 2,5");
            Device.Act("click btnSalvaNewMov");
            Assert.Contains("Quantità: 2.5", Device.Screen());
            // the same part, type, warehouse and day again: the app asks, and "Sì" updates the quantity
            Device.Act("pick SpnTipMov 0");
            Device.Act("pick SpnMag 0");
            Save("GUARN-22", "5");
            Assert.Contains(Msg(migapp.Resource.String.UpdateMovimento), Device.Screen());
            Device.Act("click BtnOk");
            Assert.Equal("0:GUARN-22:1:MAG-C:5.0 1:FILT-G4:2:MAG-F:2.5", Sql(DeviceDb, LocalRows));

            // the app again: the page counts them, the screen lists them from the database
            Device.Restart();
            Assert.Contains("[TxtQtaMov] TextView \"2 non inviati\"", OpenWarehousePage());
            Device.Act("click BtnHomeMag");
            var s = Device.WaitFor("[MovMag]");
            Assert.Contains("0: Carico altro | ", s);
            Assert.Contains("Ricambio: FILT-G4 | Magazzino: MAG-F | Quantità: 2.5", s);
            // long press selects a row, the menu deletes it
            Device.Act("hold RecyclerMov 1");
            Device.Act("menu " + Msg(migapp.Resource.String.Delete));
            Assert.Equal("0:GUARN-22:1:MAG-C:5.0", Sql(DeviceDb, LocalRows));
            Assert.DoesNotContain("FILT-G4", Device.Screen());

            Device.Act("click BtnUploadMov");
            Assert.Contains(Msg(migapp.Resource.String.UploadMov), Device.Screen());
            Device.Act("click BtnOk");
            Device.WaitFor("Nessun movimento");
            Assert.Equal("0", Sql(DeviceDb, "SELECT COUNT(*) FROM Movimenti"));
            Assert.Equal("0|GUARN-22|5.0|1|MAG-C|mario", Sql(ServerDb, "SELECT TipMov, CodRicam, Qta, MagId, MagCod, Username FROM Movimenti"));
        }

        [Fact]
        public void StockListsShowTheServersPartsPerWarehouseAndTheLocalWaste()
        {
            LoginToWarehouse();
            // already on the server: 4 pieces of GUARN-22 issued from MAG-C (opening stock 40)
            Sql(ServerDb, "INSERT INTO Movimenti (IdDatabase, IdApp, TipMov, Qta, CodRicam, Data, MagId, MagCod, Username, DataRicezione) " +
                "VALUES (1, 1, 1, 4, 'GUARN-22', '2025-01-20 00:00:00', 1, 'MAG-C', 'mario', '2025-01-20 10:00:00')");
            Device.Act("click BtnHomeGiac");
            var s = Device.WaitFor("1: GUARN-22 | 36 PZ | Guarnizione 22 mm | OR-22X3");
            Assert.Contains("Giacenze ricambi [ListaGiacenze]", s);
            Assert.Contains("0: FILT-G4 | 12 PZ | Filtro G4 592x592", s);
            Device.Act("pick SpnMag 1");
            Device.WaitFor("0: CINGH-A42 | 2 PZ | Cinghia trapezoidale A42");
            // the waste section's list: the synchronised CER codes, with the quantity asked for pickup
            Device.Act("back");
            Device.Act("click action_waste");
            Device.Act("click BtnHomeGiac");
            s = Device.WaitFor("Giacenze rifiuti [ListaGiacenze]");
            Assert.Contains("0: 150101 | 120 kg | Imballaggi in carta e cartone | Richiesta ritiro: 50", s);
        }

        [Fact]
        public void EmptyFieldsUnknownPartsAndNoConnectionGiveTheAppsMessages()
        {
            LoginToWarehouse();
            Device.Act("click BtnHomeMag");
            Device.WaitFor("[MovMag]");
            Device.Act("click TxtCreateOneMov");
            Device.Act("type TxtCodRicam GUARN-22");
            Device.Act("click btnSalvaNewMov");
            Assert.Contains(Msg(migapp.Resource.String.GenericFieldError), Device.Screen());
            Device.Act("click btn_OK");
            // a scanned code is checked on the server
            Device.Act("click BtnScanCodMov");
            Device.Act("click btnMatrix");
            Device.Act("barcode XX-404");
            Device.WaitFor(Msg(migapp.Resource.String.Opps));
            Device.Act("click btn_OK");
            Assert.Contains("[TxtCodRicam] EditText \"GUARN-22\"", Device.Screen());
            Device.Act("click BtnScanCodMov");
            Device.Act("click btnMatrix");
            Device.Act("barcode CINGH-A42");
            Device.WaitFor("[TxtCodRicam] EditText \"CINGH-A42\"");
            Device.Act("type TxtQtaRicam 1");
            Device.Act("click btnSalvaNewMov");

            Server("stop");
            Device.Act("click BtnUploadMov");
            Device.Act("click BtnOk");
            Device.WaitFor(Msg(migapp.Resource.String.NoInternet));
            Assert.Equal("0:CINGH-A42:1:MAG-C:1.0", Sql(DeviceDb, LocalRows));
        }
    }
}
