namespace migapp
{
    /// <summary>
    /// A screen that can receive a scanned tag. AskScanDialog starts the NFC or UHF reader through
    /// it, or hands the camera result straight to TAGScanned; the four Init* bases implement it.
    /// </summary>
    public interface INFCscan
    {
        void TAGScanned(string result);
        void StartNFC();
        void StopNFC();
        void StartUHF();
        void StopUHF();
    }
}
