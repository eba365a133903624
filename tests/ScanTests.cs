// Scanning from a screen that offers it (the catalogue's text search): the ask dialog starts the
// NFC and UHF readers or the camera, and the presented value reaches the screen's TAGScanned.
using Xunit;
using static MIGApp.Tests.ServerTests;

namespace MIGApp.Tests
{
    public class ScanTests : System.IDisposable
    {
        public void Dispose() { Device.Stop(); }

        static void OpenTextSearchAndScan(string reader)
        {
            Device.Act("click action_catalogo");
            Device.Act("click Testo");
            Device.Act("click txtilQuery");
            Device.WaitFor("[btnNFC]");
            Device.Act("click " + reader);
        }

        [Fact]
        public void NfcTextUhfEpcAndBarcodeReachTheSearchField()
        {
            LoginAndSync();
            Device.WaitFor("[bottomNavigationView]");
            OpenTextSearchAndScan("btnNFC");
            Device.Act("nfc TAG-0042");
            Device.WaitFor("[etCerca] TextInputEditText \"TAG-0042\"");
            OpenTextSearchAndScan("btnNFC");
            Device.Act("uhf E2801160600002");
            Device.WaitFor("[etCerca] TextInputEditText \"E2801160600002\"");
            OpenTextSearchAndScan("btnMatrix");
            Device.Act("barcode QR-77");
            Device.WaitFor("[etCerca] TextInputEditText \"QR-77\"");
        }
    }
}
