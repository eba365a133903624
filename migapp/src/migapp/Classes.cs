/*
 * Holds the record types for maintenances, status history and operators, plus four abstract bases
 * (Activity, FragmentActivity, Fragment and Dialog) that give every screen the same tag scanning.
 * StartNFC shows a prompt and turns on Android reader mode, and OnTagDiscovered then reads the tag
 * on a worker thread; StartUHF starts a thread that polls the UHF reader every 30 ms. Either path
 * stops both readers and hands the value to the subclass's TAGScanned on the UI thread. The two
 * activity bases also run the one-time startup in OnCreate, which sets up the shared database,
 * permissions and scanners held in Global, and they stop scanning whenever the screen is left.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Nfc;
using Android.Nfc.Tech;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using Com.Handheld.UHF;

using Microsoft.Data.Sqlite;

namespace migapp
{
    /// <summary>
    /// Holds data related to maintenances and worksheet requests.
    /// </summary>
    public class Manutenzione
    {
        public int id { get; set; }
        public int F_TipMan { get; set; }
        public int F_TipPrev { get; set; }
        public string EtichettaMan { get; set; }
        public string RifAlfNum { get; set; }
        public DateTime DataOra { get; set; }
        public int IdElem { get; set; }
        public string CodElem { get; set; }
        public string DescElem { get; set; }
        public string GuasTempl { get; set; }
        public string Priorita { get; set; }
        public int F_New { get; set; }
        public int F_Stato { get; set; }
        public int Data { get; set; }
        public int Ora { get; set; }
        public int IdTemplPre { get; set; }
        public double Campione { get; set; }
        public int Completamento { get; set; }
        /// <summary>
        /// The list and nullable date properties have no initializer, so they stay null until
        /// assigned and must be checked before use.
        /// </summary>
        public List<string> PathCodice { get; set; }
        public bool ODLSing { get; set; }
        public List<string> OdlSingElementi { get; set; }
        public bool F_Sospeso { get; set; }
        public DateTime? DataSospesa { get; set; }
        public string NoteRic { get; set; }
        public string NoteConf { get; set; }
        public string NoteCons { get; set; }
        public string NoteValid { get; set; }
        public bool isExpanded { get; set; }
        public List<string> IdOperatori { get; set; }
        public string IdResponsabile { get; set; }
        public LstHolder View { get; set; }
        public bool F_Approvato { get; set; }
        public DateTime? DataApprov { get; set; }
        public string NoteApprov { get; set; }
        public bool F_ProgApprovata { get; set; }
        public DateTime? DataApprovProgr { get; set; }
        public string NoteApprovProgr { get; set; }
        public bool F_Validato { get; set; }
        public string PathId { get; set; }
        public string Indirizzo { get; set; }
        public string Localita { get; set; }
    }

    /// <summary>
    /// Holds data about status change for maintenances and worksheet requests.
    /// </summary>
    public class StoMan
    {
        public int id { get; set; }
        public string RifAlfNum { get; set; }
        public string Etichetta { get; set; }
        public string DataOra { get; set; }
        public int F_Stato { get; set; }
        public string NotaRich { get; set; }
        public string NotaCons { get; set; }
        /// <summary>
        /// StoOper starts as an empty list, so operators can be added without first creating it.
        /// </summary>
        public List<Operatore> StoOper { get; set; } = new();
        public bool isPresent { get; set; }
    }

    /// <summary>
    /// Holds data about an operator.
    /// </summary>
    public class Operatore
    {
        public string Matricola { get; set; }
        public string Nome { get; set; }
        public string Cognome { get; set; }
    }

    /// <summary>
    /// Base Activity with NFC methods.
    /// </summary>
    public abstract class InitActivity : Activity, INFCscan, NfcAdapter.IReaderCallback
    {
        /// <summary>
        /// NFCRead makes OnTagDiscovered handle one tag at a time, and NFCDialog is the prompt
        /// created by StartNFC. UHFStarted is true while a polling thread runs, and UhfDoWork keeps
        /// that thread's loop going until StopUHF clears it.
        /// </summary>
        public bool NFCRead { get; set; } = false;
        public Dialog NFCDialog { get; set; } = null;
        public bool UHFStarted { get; set; } = false;
        public bool UhfDoWork { get; set; } = false;
        /// <summary>
        /// Receives each scan on the UI thread. The value is either the decoded NFC text, which is
        /// null for tags without a readable text record, or the UHF tag's EPC as text.
        /// </summary>
        public abstract void TAGScanned(string result);

        /// <summary>
        /// Reader mode calls this off the UI thread, so dialog and result updates are posted with
        /// RunOnUiThread. NFCRead is set before the worker starts, so tags discovered while a read
        /// is in progress are dropped.
        /// </summary>
        public virtual void OnTagDiscovered(Tag tag)
        {
            if (!NFCRead)
            {
                NFCRead = true;
                // NFCDialog must already have been created by StartNFC, because it is used here
                // without a check.
                this.RunOnUiThread(() => { TextView testo = (TextView)NFCDialog.FindViewById(Resource.Id.dialog_text); testo.Text = GetString(Resource.String.NFCerror_reading); });
                Thread thread = new(delegate ()
                {
                    try
                    {
                        // This holds the connection open and spins until IsConnected turns false.
                        // Any exception is swallowed so the result is still delivered, including
                        // the one raised when Ndef.Get returned null for a non-NDEF tag.
                        Ndef ndef = Ndef.Get(tag);
                        ndef.Connect();
                        while (ndef.IsConnected)
                        {
                        }
                    }
                    catch
                    {
                    }

                    // ConvertToString reads the message cached at discovery, so it works after the
                    // connection has ended. Both readers are then stopped, so one scan ends the
                    // session, and NFCRead is cleared for the next read.
                    this.RunOnUiThread(() => { TAGScanned(tag.ConvertToString()); });
                    this.StopNFC();
                    this.StopUHF();

                    NFCRead = false;
                });
                thread.Start();
            }
        }

        /// <summary>
        /// The prompt is shown first so OnTagDiscovered has a dialog to update; the dialog's
        /// callback runs StopNFC. Reader mode then routes tags of every listed technology to this
        /// object, without the platform sound. Global.NFCDevice must be non-null here, but OnCreate
        /// gets null from DefaultAdapter on devices without NFC.
        /// </summary>
        public virtual void StartNFC()
        {
            string installmessage = GetString(Resource.String.installnfc);
            NFCDialog = Global.PopMDialog(this, installmessage, Resource.Drawable.ic_no_network_black_24dp, Android.Resource.Style.TextAppearanceLarge, GravityFlags.CenterHorizontal, true, false, GetString(Resource.String.yes), "No", () => { this.StopNFC(); }, null);
            Global.NFCDevice.EnableReaderMode(this, this, NfcReaderFlags.NfcA | NfcReaderFlags.NfcB | NfcReaderFlags.NfcF | NfcReaderFlags.NfcV | NfcReaderFlags.NfcBarcode | NfcReaderFlags.NoPlatformSounds, null);
        }

        /// <summary>
        /// This can be called from worker threads and more than once. The dismissal is posted to
        /// the UI thread, and exceptions, such as one from a null adapter, are swallowed.
        /// </summary>
        public virtual void StopNFC()
        {
            try
            {
                this.RunOnUiThread(() => { NFCDialog?.Dismiss(); });
                Global.NFCDevice.DisableReaderMode(this);
            }
            catch
            {
            }
        }

        /// <summary>
        /// At most one polling thread is started: the call is skipped when a loop is already
        /// running or no reader was set up. UhfDoWork is set before the thread starts so that its
        /// loop runs.
        /// </summary>
        public virtual void StartUHF()
        {
            if (Global.uhfManager != null && UHFStarted == false)
            {
                UhfDoWork = true;
                Global.PopToast(this, "UHF Started", ToastLength.Short, Android.Graphics.Color.Green, GravityFlags.Top | GravityFlags.CenterHorizontal, 0, 0, null);

                Thread thread = new(delegate ()
                {
                    // The thread sets UHFStarted itself; StopUHF or the error path below clears it
                    // again.
                    UHFStarted = true;
                    try
                    {
                        while (UhfDoWork)
                        {
                            // Each round asks the reader for the tags in range. A null or empty
                            // list only means nothing was read this round.
                            IList<byte[]> tags = Global.uhfManager.InventoryRealTime();
                            if (tags != null && tags.Count > 0)
                            {
                                foreach (byte[] epc in tags)
                                {
                                    // StopUHF clears UhfDoWork, so the loop ends after this round.
                                    // The foreach still finishes the list, though, so several tags
                                    // read in the same round each reach TAGScanned. Each EPC is
                                    // copied into its own local before the lambda captures it, so
                                    // every posted call gets its own value.
                                    string epcStr = Tools.Bytes2HexString(epc, epc.Length);
                                    this.StopNFC();
                                    this.StopUHF();
                                    this.RunOnUiThread(() => { TAGScanned(epcStr); });
                                }
                            }
                            tags = null;
                            try
                            {
                                // The 30 ms pause between rounds keeps the loop from polling the
                                // reader without a break.
                                Thread.Sleep(30);
                            }
                            catch
                            {
                            }

                        }

                    }
                    catch (Exception ex)
                    {
                        // A reader error ends the loop, shows the message and clears UHFStarted so
                        // that StartUHF can start a new thread. On a normal exit, StopUHF has
                        // already cleared the flag.
                        this.RunOnUiThread(() => { Global.PopDialog(this, ex.Message, true); });
                        UHFStarted = false;
                    }
                });
                thread.Start();
            }
        }

        /// <summary>
        /// Clearing UhfDoWork lets the polling loop exit. The reader's inventory is then stopped
        /// and GetFirmware is called before UHFStarted is reset. Exceptions are swallowed, and
        /// nothing happens when no reader was set up.
        /// </summary>
        public virtual void StopUHF()
        {
            try
            {
                if (Global.uhfManager != null)
                {
                    UhfDoWork = false;
                    Global.uhfManager.StopInventoryMulti();
                    Global.uhfManager.GetFirmware();
                    UHFStarted = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The startup block runs only while Global.GPermessi.Loaded is false, so screens opened
        /// later skip it. Errors thrown inside it are shown in a dialog by the outer catch.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                if (Global.GPermessi.Loaded == false)
                {
                    // The shared DBManager is created and opened on first use; if that open fails,
                    // a dialog asks for a restart and the method returns at once. When a manager
                    // already exists, only a connection that is not open gets reopened.
                    if (Global.Gdbmgr == null)
                    {
                        Global.Gdbmgr = new DBManager();
                        Global.Gdbmgr.AutoInit();
                        if (!Global.Gdbmgr.OpenConnection())
                        {
                            Global.PopDialog(this, "Error opening DB connection, please restart MIGApp", true);
                            base.OnCreate(savedInstanceState);
                            return;
                        }
                    }
                    else
                    {
                        if (Global.Gdbmgr.Connection.State != ConnectionState.Open)
                        {
                            Global.Gdbmgr.OpenConnection();
                        }
                    }

                    // The service is initialised only if no earlier screen has done it.
                    if (Global.GlobalService == null)
                    {
                        Global.InitService();
                    }

                    // Permissions are read from the local database. A failed load only shows a
                    // dialog, and startup carries on with the scanners.
                    Tuple<bool, string> res = LocalQuery.LoadGPermessi(Global.Gdbmgr);

                    if (res.Item1 == false)
                    {
                        Global.PopDialog(this, "Error loading user permissions, please restart MIGApp", true);

                    }

                    ZXing.Mobile.MobileBarcodeScanner.Initialize(Application);

                    try
                    {
                        // Each scanner is set up in its own try, so one failing does not skip the
                        // other. Port and Power are static settings assigned before Instance is
                        // read. If Instance throws, Global.uhfManager keeps its earlier value,
                        // which is null on a first start, and StartUHF and StopUHF then do
                        // nothing.
                        UhfManager.Port = 13;
                        UhfManager.Power = 4;
                        Global.uhfManager = UhfManager.Instance;
                        Global.uhfManager.SetSensitivity(3);
                        Global.uhfManager.SetWorkArea(UhfManager.WorkAreaEurope);
                    }
                    catch { }

                    try
                    {
                        // DefaultAdapter is null on devices without NFC, which leaves
                        // Global.NFCDevice null; StartNFC depends on it.
                        NfcManager NFCmanager = (NfcManager)Android.App.Application.Context.GetSystemService(Context.NfcService);
                        Global.NFCDevice = NFCmanager.DefaultAdapter;

                    }
                    catch { }
                }

            }
            catch (Exception er)
            {
                // base.OnCreate still runs after a startup error.
                Global.PopDialog(this, er.Message, true);
            }
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Finish, StartActivity, StartActivityForResult and OnBackPressed all stop the UHF loop
        /// and NFC reader mode before going on. This way neither keeps delivering tags to this
        /// screen once it closes or another screen opens.
        /// </summary>
        public override void Finish()
        {
            StopUHF();
            StopNFC();
            base.Finish();
        }

        public override void StartActivity(Intent intent)
        {
            StopUHF();
            StopNFC();
            base.StartActivity(intent);
        }

        public override void StartActivityForResult(Intent intent, int requestCode)
        {
            StopUHF();
            StopNFC();
            base.StartActivityForResult(intent, requestCode);
        }

        public override void OnBackPressed()
        {

            StopUHF();
            StopNFC();
            base.OnBackPressed();
        }
    }

    /// <summary>
    /// Base FragmentActivity with NFC methods.
    /// </summary>
    public abstract class InitFragActivity : AndroidX.Fragment.App.FragmentActivity, INFCscan, NfcAdapter.IReaderCallback
    {
        /// <summary>
        /// This class has the same fields and scanning logic as InitActivity, for screens built on
        /// AndroidX FragmentActivity, so a change to one copy needs the same change in the other.
        /// </summary>
        public bool NFCRead { get; set; } = false;
        public Dialog NFCDialog { get; set; } = null;
        public bool UHFStarted { get; set; } = false;
        public bool UhfDoWork { get; set; } = false;

        public abstract void TAGScanned(string result);
        /// <summary>
        /// As in InitActivity, tags discovered during a read are dropped, and NFCDialog must
        /// already exist.
        /// </summary>
        public virtual void OnTagDiscovered(Tag tag)
        {
            if (!NFCRead)
            {
                NFCRead = true;
                this.RunOnUiThread(() => { TextView testo = (TextView)NFCDialog.FindViewById(Resource.Id.dialog_text); testo.Text = GetString(Resource.String.NFCerror_reading); });
                Thread thread = new(delegate ()
                {
                    try
                    {
                        Ndef ndef = Ndef.Get(tag);
                        ndef.Connect();
                        while (ndef.IsConnected)
                        {
                        }
                    }
                    catch
                    {
                    }

                    this.RunOnUiThread(() => { TAGScanned(tag.ConvertToString()); });
                    this.StopNFC();
                    this.StopUHF();

                    NFCRead = false;
                });
                thread.Start();
            }
        }

        public virtual void StartNFC()
        {
            string installmessage = GetString(Resource.String.installnfc);
            NFCDialog = Global.PopMDialog(this, installmessage, Resource.Drawable.ic_no_network_black_24dp, Android.Resource.Style.TextAppearanceLarge, GravityFlags.CenterHorizontal, true, false, GetString(Resource.String.yes), "No", () => { this.StopNFC(); }, null);
            Global.NFCDevice.EnableReaderMode(this, this, NfcReaderFlags.NfcA | NfcReaderFlags.NfcB | NfcReaderFlags.NfcF | NfcReaderFlags.NfcV | NfcReaderFlags.NfcBarcode | NfcReaderFlags.NoPlatformSounds, null);
        }

        public virtual void StopNFC()
        {
            try
            {
                this.RunOnUiThread(() => { NFCDialog?.Dismiss(); });
                Global.NFCDevice.DisableReaderMode(this);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts at most one polling thread. When StopUHF runs inside the loop, the loop ends
        /// after the current round, but the rest of that round's tags are still delivered.
        /// </summary>
        public virtual void StartUHF()
        {
            if (Global.uhfManager != null && UHFStarted == false)
            {
                UhfDoWork = true;
                Global.PopToast(this, "UHF Started", ToastLength.Short, Android.Graphics.Color.Green, GravityFlags.Top | GravityFlags.CenterHorizontal, 0, 0, null);

                Thread thread = new(delegate ()
                {
                    UHFStarted = true;
                    try
                    {
                        while (UhfDoWork)
                        {
                            IList<byte[]> tags = Global.uhfManager.InventoryRealTime();
                            if (tags != null && tags.Count > 0)
                            {
                                foreach (byte[] epc in tags)
                                {
                                    string epcStr = Tools.Bytes2HexString(epc, epc.Length);
                                    this.StopNFC();
                                    this.StopUHF();

                                    this.RunOnUiThread(() => { TAGScanned(epcStr); });
                                }
                            }
                            tags = null;
                            try
                            {
                                Thread.Sleep(30);
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        this.RunOnUiThread(() => { Global.PopDialog(this, ex.Message, true); });
                        UHFStarted = false;
                    }
                });
                thread.Start();
            }
        }

        public virtual void StopUHF()
        {
            try
            {
                if (Global.uhfManager != null)
                {
                    UhfDoWork = false;
                    Global.uhfManager.StopInventoryMulti();
                    Global.uhfManager.GetFirmware();
                    UHFStarted = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs the same startup as InitActivity.OnCreate, with the same Loaded check, the same
        /// early return when the first database open fails, and a separate try for each scanner.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                if (Global.GPermessi.Loaded == false)
                {
                    if (Global.Gdbmgr == null)
                    {
                        Global.Gdbmgr = new DBManager();
                        Global.Gdbmgr.AutoInit();
                        if (!Global.Gdbmgr.OpenConnection())
                        {
                            Global.PopDialog(this, "Error opening DB connection, please restart MIGApp", true);
                            base.OnCreate(savedInstanceState);
                            return;
                        }
                    }
                    else
                    {
                        if (Global.Gdbmgr.Connection.State != ConnectionState.Open)
                        {
                            Global.Gdbmgr.OpenConnection();
                        }
                    }

                    if (Global.GlobalService == null)
                    {
                        Global.InitService();
                    }

                    Tuple<bool, string> res = LocalQuery.LoadGPermessi(Global.Gdbmgr);

                    if (res.Item1 == false)
                    {
                        Global.PopDialog(this, "Error loading user permissions, please restart MIGApp", true);

                    }


                    ZXing.Mobile.MobileBarcodeScanner.Initialize(Application);

                    try
                    {
                        UhfManager.Port = 13;
                        UhfManager.Power = 4;
                        Global.uhfManager = UhfManager.Instance;
                        Global.uhfManager.SetSensitivity(3);
                        Global.uhfManager.SetWorkArea(UhfManager.WorkAreaEurope);
                    }
                    catch { }

                    try
                    {
                        NfcManager NFCmanager = (NfcManager)Android.App.Application.Context.GetSystemService(Context.NfcService);
                        Global.NFCDevice = NFCmanager.DefaultAdapter;
                    }
                    catch { }
                }
            }
            catch (Exception er)
            {
                Global.PopDialog(this, er.Message, true);
            }
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Leaving the screen in any of these four ways stops both readers first.
        /// </summary>
        public override void Finish()
        {
            StopUHF();
            StopNFC();
            base.Finish();
        }

        public override void StartActivity(Intent intent)
        {
            StopUHF();
            StopNFC();
            base.StartActivity(intent);
        }

        public override void StartActivityForResult(Intent intent, int requestCode)
        {
            StopUHF();
            StopNFC();
            base.StartActivityForResult(intent, requestCode);
        }

        public override void OnBackPressed()
        {

            StopUHF();
            StopNFC();
            base.OnBackPressed();
        }
    }

    /// <summary>
    /// Base Fragment with NFC methods.
    /// </summary>
    public abstract class InitFragment : AndroidX.Fragment.App.Fragment, INFCscan, NfcAdapter.IReaderCallback
    {
        /// <summary>
        /// In this fragment version, the host Activity supplies the UI thread, the dialog context
        /// and the reader-mode registration, so these methods need the fragment to be attached.
        /// When Activity is null, StopNFC swallows the resulting error.
        /// </summary>
        public bool NFCRead { get; set; } = false;
        public Dialog NFCDialog { get; set; } = null;
        public bool UHFStarted { get; set; } = false;
        public bool UhfDoWork { get; set; } = false;
        public abstract void TAGScanned(string result);

        /// <summary>
        /// Follows the same one-at-a-time read as the activity bases, posting through the host
        /// Activity.
        /// </summary>
        public virtual void OnTagDiscovered(Tag tag)
        {
            if (!NFCRead)
            {
                NFCRead = true;
                this.Activity.RunOnUiThread(() => { TextView testo = (TextView)NFCDialog.FindViewById(Resource.Id.dialog_text); testo.Text = GetString(Resource.String.NFCerror_reading); });
                Thread thread = new(delegate ()
                {
                    try
                    {
                        Ndef ndef = Ndef.Get(tag);
                        ndef.Connect();
                        while (ndef.IsConnected)
                        {
                        }
                    }
                    catch
                    {
                    }

                    this.Activity.RunOnUiThread(() => { TAGScanned(tag.ConvertToString()); });
                    this.StopNFC();
                    this.StopUHF();

                    NFCRead = false;
                });
                thread.Start();
            }
        }

        public virtual void StartNFC()
        {
            string installmessage = GetString(Resource.String.installnfc);
            // Reader mode is enabled on the host activity, with this fragment as the callback that
            // receives tags.
            NFCDialog = Global.PopMDialog(this.Activity, installmessage, Resource.Drawable.ic_no_network_black_24dp, Android.Resource.Style.TextAppearanceLarge, GravityFlags.CenterHorizontal, true, false, GetString(Resource.String.yes), "No", () => { this.StopNFC(); }, null);
            Global.NFCDevice.EnableReaderMode(this.Activity, this, NfcReaderFlags.NfcA | NfcReaderFlags.NfcB | NfcReaderFlags.NfcF | NfcReaderFlags.NfcV | NfcReaderFlags.NfcBarcode | NfcReaderFlags.NoPlatformSounds, null);
        }

        public virtual void StopNFC()
        {
            try
            {
                this.Activity.RunOnUiThread(() => { NFCDialog?.Dismiss(); });
                Global.NFCDevice.DisableReaderMode(this.Activity);
            }
            catch
            {
            }
        }

        public virtual void StartUHF()
        {
            if (Global.uhfManager != null && UHFStarted == false)
            {
                UhfDoWork = true;
                Global.PopToast(this.Activity, "UHF Started", ToastLength.Short, Android.Graphics.Color.Green, GravityFlags.Top | GravityFlags.CenterHorizontal, 0, 0, null);

                Thread thread = new(delegate ()
                {
                    UHFStarted = true;
                    try
                    {
                        while (UhfDoWork)
                        {
                            IList<byte[]> tags = Global.uhfManager.InventoryRealTime();
                            if (tags != null && tags.Count > 0)
                            {
                                foreach (byte[] epc in tags)
                                {
                                    string epcStr = Tools.Bytes2HexString(epc, epc.Length);
                                    this.StopNFC();
                                    this.StopUHF();
                                    // The remaining tags of the round are still posted through the
                                    // host Activity after StopUHF.
                                    this.Activity.RunOnUiThread(() => { TAGScanned(epcStr); });
                                }
                            }
                            tags = null;
                            try
                            {
                                Thread.Sleep(30);
                            }
                            catch
                            {
                            }

                        }

                    }
                    catch (Exception ex)
                    {
                        this.Activity.RunOnUiThread(() => { Global.PopDialog(this.Activity, ex.Message, true); });
                        UHFStarted = false;
                    }
                });
                thread.Start();
            }
        }

        public virtual void StopUHF()
        {
            try
            {
                if (Global.uhfManager != null)
                {
                    UhfDoWork = false;
                    Global.uhfManager.StopInventoryMulti();
                    Global.uhfManager.GetFirmware();
                    UHFStarted = false;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Only StartActivity stops the readers automatically in this class. Other ways of leaving
        /// leave scanning running until StopUHF and StopNFC are called.
        /// </summary>
        public override void StartActivity(Intent intent)
        {
            StopUHF();
            StopNFC();
            base.StartActivity(intent);
        }
    }

    /// <summary>
    /// Base Dialog with NFC methods.
    /// </summary>
    public abstract class InitDialog : Dialog, INFCscan, NfcAdapter.IReaderCallback
    {
        public bool NFCRead { get; set; } = false;
        public Dialog NFCDialog { get; set; } = null;
        public bool UHFStarted { get; set; } = false;
        public bool UhfDoWork { get; set; } = false;
        public abstract void TAGScanned(string result);
        /// <summary>
        /// A Dialog has no RunOnUiThread or reader mode of its own. The owning activity is
        /// therefore kept for posting to the UI thread, loading strings and enabling or disabling
        /// reader mode.
        /// </summary>
        readonly Activity activity;

        protected InitDialog(Activity activity) : base(activity)
        {
            this.activity = activity;
        }

        /// <summary>
        /// Follows the same single-read flow as the other bases, using the stored activity for the
        /// dialog text and the result.
        /// </summary>
        public virtual void OnTagDiscovered(Tag tag)
        {
            if (!NFCRead)
            {
                NFCRead = true;
                activity.RunOnUiThread(() => { TextView testo = (TextView)NFCDialog.FindViewById(Resource.Id.dialog_text); testo.Text = activity.GetString(Resource.String.NFCerror_reading); });
                Thread thread = new(delegate ()
                {
                    try
                    {
                        Ndef ndef = Ndef.Get(tag);
                        ndef.Connect();
                        while (ndef.IsConnected)
                        {
                        }
                    }
                    catch
                    {
                    }

                    this.activity.RunOnUiThread(() => { TAGScanned(tag.ConvertToString()); });
                    this.StopNFC();
                    this.StopUHF();

                    NFCRead = false;
                });
                thread.Start();
            }
        }

        public virtual void StartNFC()
        {
            string installmessage = activity.GetString(Resource.String.installnfc);
            // The prompt is created on the owning activity rather than on this dialog. Reader mode
            // is enabled there, with this dialog as the callback.
            NFCDialog = Global.PopMDialog(activity, installmessage, Resource.Drawable.ic_no_network_black_24dp, Android.Resource.Style.TextAppearanceLarge, GravityFlags.CenterHorizontal, true, false, activity.GetString(Resource.String.yes), "No", () => { this.StopNFC(); }, null);
            Global.NFCDevice.EnableReaderMode(this.activity, this, NfcReaderFlags.NfcA | NfcReaderFlags.NfcB | NfcReaderFlags.NfcF | NfcReaderFlags.NfcV | NfcReaderFlags.NfcBarcode | NfcReaderFlags.NoPlatformSounds, null);
        }

        public virtual void StopNFC()
        {
            try
            {
                this.activity.RunOnUiThread(() => { NFCDialog?.Dismiss(); });
                Global.NFCDevice.DisableReaderMode(this.activity);
            }
            catch
            {
            }
        }

        public virtual void StartUHF()
        {
            if (Global.uhfManager != null && UHFStarted == false)
            {
                UhfDoWork = true;
                Global.PopToast(this.activity, "UHF Started", ToastLength.Short, Android.Graphics.Color.Green, GravityFlags.Top | GravityFlags.CenterHorizontal, 0, 0, null);

                Thread thread = new(delegate ()
                {
                    UHFStarted = true;
                    try
                    {
                        while (UhfDoWork)
                        {
                            IList<byte[]> tags = Global.uhfManager.InventoryRealTime();
                            if (tags != null && tags.Count > 0)
                            {
                                foreach (byte[] epc in tags)
                                {
                                    string epcStr = Tools.Bytes2HexString(epc, epc.Length);
                                    this.StopNFC();
                                    this.StopUHF();
                                    this.activity.RunOnUiThread(() => { TAGScanned(epcStr); });
                                }
                            }
                            tags = null;
                            try
                            {
                                Thread.Sleep(30);
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        this.activity.RunOnUiThread(() => { Global.PopDialog(this.activity, ex.Message, true); });
                        UHFStarted = false;
                    }
                });
                thread.Start();
            }
        }

        public virtual void StopUHF()
        {
            try
            {
                if (Global.uhfManager != null)
                {
                    UhfDoWork = false;
                    Global.uhfManager.StopInventoryMulti();
                    Global.uhfManager.GetFirmware();
                    UHFStarted = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closing the dialog stops both readers first. Exceptions from any of the three calls,
        /// including base.Dismiss, are swallowed.
        /// </summary>
        public override void Dismiss()
        {
            try
            {
                StopUHF();
                StopNFC();
                base.Dismiss();
            }
            catch
            {
            }
        }
    }



}
