/*
 * Application-wide static state and helpers shared by the activities. InitService builds the
 * GlobalService proxy from the saved settings, and the IsConn and IsDbConn probes test
 * reachability with a short timeout. Cached user, app and tenant values are loaded lazily through
 * LocalQuery or the local database behind Gdbmgr, so InitService and the assignment of Gdbmgr have
 * to happen before those members are read. The rest converts dates to and from compact "yyyyMMdd
 * HHmm" strings, maps work-order codes to string resources and colours, and shows dialogs, toasts
 * and notifications. It also handles files, content URIs, gzip and DataSet compression, QR bitmaps
 * and the soft keyboard.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Android.Net;
using Android.Nfc;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using AndroidX.Core.Widget;
using Com.Handheld.UHF;
using Google.Android.Material.Snackbar;
using Java.IO;
using Java.Nio;
using Microsoft.Identity.Client;
using migapp.MIGAppServiceUpdater;
using migapp.MIGDBService;
using migapp.MigService;
using Newtonsoft.Json;
using Xamarin.Essentials;
using ZXing;
using ZXing.Common;
using static Android.Content.ClipData;
using migapp.Helpers;
using Uri = Android.Net.Uri;

namespace migapp
{
    /// <summary>
    /// Every member is static, so all activities share the state held here and reach it without an
    /// instance.
    /// </summary>
    public class Global : Application
    {
        public enum TipRegis
        {
            Misura = 0,
            Contatore = 1
        }

        // F_Stato of a work order waiting for its programming approval and its validation.
        public enum ODLState
        {
            Controllato = 2,
            Validato = 3
        }

        public enum F_TipLavor
        {
            NonIsp = 0,
            Ispettivo = 1,
            RegMisura = 2,
            RegContatore = 3
        }

        public enum CausaliMovimenti
        {
            AltriIngressi = 0,
            AltreUscite = 1,
            AggiornamentoSaldi = 2,
            TrasferimentoMagaz = 3
        }

        public enum StatoRitiro
        {
            Emesso = 0,
            Confermato = 1,
            Programmato = 2,
            Chiuso = 3,
            Annullato = 4
        }

        /// <summary>
        /// Fatto is 1 here and in Elem_F_Do, but NonFatto and NA carry different numbers in the two
        /// enums, so a value must be converted by name and not by casting the integer from one enum
        /// to the other.
        /// </summary>
        public enum F_Do
        {
            NonFatto = 0,
            Fatto = 1,
            CheckOk = 2,
            CheckKO = 3,
            NA = 4,
        }

        /// <summary>
        /// NA is 0 and NonFatto is 2 here, while F_Do uses 4 and 0 for the same names.
        /// </summary>
        public enum Elem_F_Do
        {
            NA = 0,
            Fatto = 1,
            NonFatto = 2
        }

        public const string G_Version = "7.8.6";


        /// <summary>
        /// Stays null until InitService runs, and every IsConn overload that touches it needs it
        /// set first.
        /// </summary>
        public static MigService.WebServC GlobalService { get; set; }
        /// <summary>
        /// Both proxies are created once, when the type is initialised, and keep the URL their
        /// generated class starts with.
        /// </summary>
        public static readonly MIGDBService.WebService DbService = new MIGDBService.WebService();
        public static readonly MIGAppServiceUpdater.WebService ServiceUpdater = new MIGAppServiceUpdater.WebService();
        public static bool GOnline { get; set; } = false;
        public static bool IsSyncPending { get; set; } = false;

        public static void InitService()
        {
            // Each call adds another handler to the process-wide callback. The handler accepts a
            // certificate only when sslPolicyErrors is None, so a certificate with any policy
            // error is refused.
            ServicePointManager.ServerCertificateValidationCallback += (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
            GlobalService = new MigService.WebServC();
            // With no service host configured, the URL falls back to the fixed address below.
            if (Helpers.Settings.Service == null || Helpers.Settings.Service == "")
            {
                GlobalService.Url = $"http://0.0.0.0/";
            }
            else
            {
                string URLService = "http" + (Helpers.Settings.SSL ? "s" : "") + "://" + Helpers.Settings.Service;
                if (URLService.ToLower().Contains("migappservice"))
                    URLService = URLService + "/WebService.asmx";
                else URLService = URLService + $"/MIGAppService/WebService.asmx";
                GlobalService.Url = URLService;
            }

        }

        /// <summary>
        /// Returns the app's external Pictures folder and creates it on first use, so callers can
        /// write into it at once.
        /// </summary>
        public static String GetMediaPath(Context context)
        {
            var mediaDir = context.GetExternalFilesDir(Android.OS.Environment.DirectoryPictures).Path;

            if (!Directory.Exists(mediaDir))
            {
                Directory.CreateDirectory(mediaDir);
            }
            return mediaDir;
        }

        /// <summary>
        /// Passes a single path with MIME type image/jpeg and no completion callback, so the scan
        /// runs without notifying the caller.
        /// </summary>
        public static void ScanMediaFile(Context context, string path)
        {
            MediaScannerConnection.ScanFile(context, new[]{path},
                                            new[]{"image/jpeg"},
                                            null);
        }

        public static bool AlreadySigned { get; set; }

        /// <summary>
        /// Blocks on OpenReadAsync through .Result and buffers the whole file in memory before
        /// writing it. A file that already exists under fileName in the media folder is
        /// overwritten. The result is the full destination path.
        /// </summary>
        public static string SaveFileResultToMedia(Context context, FileResult fileResult, string fileName)
        {
            var newStream = new MemoryStream();
            var stream = fileResult.OpenReadAsync().Result;
            stream.CopyTo(newStream);
            var mediaDir = GetMediaPath(context);


            var destFilePath = System.IO.Path.Combine(mediaDir, fileName);
            System.IO.File.WriteAllBytes(destFilePath, newStream.ToArray());
            return destFilePath;

        }

        /// <summary>
        /// Every field is readonly and set only by the constructor. A default Permessi, such as
        /// GPermessi before assignment, has every flag false, both barcode ints 0 and Loaded false,
        /// so callers can tell built permissions from the empty default.
        /// </summary>
        public struct Permessi
        {
            public readonly bool CanSeeNewMan;
            public readonly bool CanCreate;
            public readonly bool CanConfirm;
            public readonly bool CanOpen;
            public readonly bool CanEditRich;
            public readonly bool CanEditConf;
            public readonly bool CanEditApe;
            public readonly bool CanClose;
            public readonly bool CanReadElem;
            public readonly bool MIGIM;
            public readonly bool MIGWaste;
            public readonly bool MIGRCM;
            public readonly bool LavListObb;
            public readonly bool RicamListObb;
            public readonly bool LavConsObb;
            public readonly bool RicamConsObb;
            public readonly bool AskFermo;
            public readonly bool Loaded;
            public readonly bool CanSignApertura;
            public readonly bool CanSignConsuntivazione;
            public readonly bool CanSignSospensione;
            public readonly bool RequiredSignApertura;
            public readonly bool RequiredSignConsuntivazione;
            public readonly bool RequiredSignSospensione;
            public readonly bool TAGRequired;
            public readonly bool CanSignApprovazione;
            public readonly bool RequiredSignApprovazione;
            public readonly bool ApprovazioneEnabled;
            public readonly bool RequiredApprovazione;
            public readonly bool CanApprove;
            public readonly bool CanValidate;
            public readonly bool CanSignValidazione;
            public readonly bool RequiredSignValidazione;
            public readonly bool PriorOblg;
            public readonly bool CanApprovProgr;
            public readonly bool CanSignApprovProgr;
            public readonly bool RequiredSignApprovProgr;
            public readonly bool RequiredNoteRich;
            public readonly bool RequiredNoteConf;
            public readonly int BarCodeInApe;
            public readonly int BarCodeInCons;

            /// <summary>
            /// The parameter order differs from the field order: BarCodeInApe and BarCodeInCons
            /// come right after AskFermo. Positional callers must follow this list, not the field
            /// declarations.
            /// </summary>
            public Permessi(bool CanSeeNewMan, bool CanCreate, bool CanConfirm, bool CanOpen, bool CanEditRich,
                bool CanEditConf, bool CanEditApe, bool CanClose, bool CanReadElem, bool MIGIM, bool MIGWaste,
                bool MIGRCM, bool LavListObb, bool RicamListObb, bool LavConsObb, bool RicamConsObb, bool AskFermo, int BarCodeInApe, int BarCodeInCons,
                bool CanSignApertura, bool CanSignConsuntivazione, bool CanSignSospensione,
                bool RequiredSignApertura, bool RequiredSignConsuntivazione, bool RequiredSignSospensione,
                bool TAGRequired, bool CanSignApprovazione, bool RequiredSignApprovazione, bool ApprovazioneEnabled,
                bool RequiredApprovazione, bool CanApprove, bool CanValidate, bool CanSignValidazione,
                bool RequiredSignValidazione, bool PriorOblg, bool CanApprovProgr, bool CanSignApprovProgr,
                bool RequiredSignApprovProgr, bool RequiredNoteRich, bool RequiredNoteConf)
            {
                this.CanSeeNewMan = CanSeeNewMan;
                this.CanCreate = CanCreate;
                this.CanConfirm = CanConfirm;
                this.CanOpen = CanOpen;
                this.CanEditRich = CanEditRich;
                this.CanEditConf = CanEditConf;
                this.CanEditApe = CanEditApe;
                this.CanClose = CanClose;
                this.CanReadElem = CanReadElem;
                this.MIGIM = MIGIM;
                this.MIGWaste = MIGWaste;
                this.MIGRCM = MIGRCM;
                this.LavListObb = LavListObb;
                this.RicamListObb = RicamListObb;
                this.LavConsObb = LavConsObb;
                this.RicamConsObb = RicamConsObb;
                this.AskFermo = AskFermo;
                this.BarCodeInApe = BarCodeInApe;
                this.BarCodeInCons = BarCodeInCons;

                this.CanSignApertura = CanSignApertura;
                this.CanSignConsuntivazione = CanSignConsuntivazione;
                this.CanSignSospensione = CanSignSospensione;

                this.RequiredSignApertura = RequiredSignApertura;
                this.RequiredSignConsuntivazione = RequiredSignConsuntivazione;
                this.RequiredSignSospensione = RequiredSignSospensione;

                this.TAGRequired = TAGRequired;

                this.CanSignApprovazione = CanSignApprovazione;
                this.RequiredSignApprovazione = RequiredSignApprovazione;
                this.ApprovazioneEnabled = ApprovazioneEnabled;
                this.RequiredApprovazione = RequiredApprovazione;
                this.CanApprove = CanApprove;
                this.CanValidate = CanValidate;
                this.CanSignValidazione = CanSignValidazione;
                this.RequiredSignValidazione = RequiredSignValidazione;
                this.PriorOblg = PriorOblg;
                this.CanApprovProgr = CanApprovProgr;
                this.CanSignApprovProgr = CanSignApprovProgr;
                this.RequiredSignApprovProgr = RequiredSignApprovProgr;
                this.RequiredNoteRich = RequiredNoteRich;
                this.RequiredNoteConf = RequiredNoteConf;
                // Set unconditionally here, so any instance made through this constructor reports
                // Loaded as true.
                Loaded = true;
            }

        }
        /// <summary>
        /// Holds default(Permessi), with Loaded false, until the permissions are assigned.
        /// </summary>
        public static Permessi GPermessi { get; set; }

        /// <summary>
        /// True only when the running package name equals one of the two fixed ids below, so the
        /// same code can branch on which package it was built as.
        /// </summary>
        public static bool Sicur
        {
            get
            {
                if (Application.Context.PackageName == "com.dorlelor.sicur" || Application.Context.PackageName == "com.dorlelor.sicur_test")
                    return true;
                else return false;
            }
        }

        /// <summary>
        /// NULL (-1) marks no archive; the other values run from 0 to 19 without gaps.
        /// </summary>
        public enum Archive
        {
            NULL = -1,
            ODLLavori = 0,
            ODLRicambi = 1,
            Ricambi = 2,
            RIF_CER = 3,
            RIF_Depositi = 4,
            RIF_ForniTrasp = 5,
            RIF_ForniInterm = 6,
            RIF_ForniDest = 7,
            RIF_CERWListaPres = 8,
            RIF_ContenitoriWListaPres = 9,
            RIF_Targa = 10,
            RIF_Autista = 11,
            RIF_Targa2 = 12,
            RIF_ContenitCarichi = 13,
            RIF_Contenitori = 14,
            Operatori = 15,
            CausaliSosp = 16,
            ODLMisure = 17,
            ODLContatori = 18,
            ODLTipOp = 19

        }
        /// <summary>
        /// Lowers the timeout to 5000 ms for the probe, then sets 600000 ms whatever the timeout
        /// was before. A false reply and any exception both count as not connected.
        /// </summary>
        public static bool IsConn()
        {
            GlobalService.Timeout = 5000;
            bool isConnected = false;
            try
            {
                isConnected = GlobalService.HelloWorld();
            }
            catch (Exception)
            {
                isConnected = false;
            }
            GlobalService.Timeout = 600000;
            return isConnected;
        }

        /// <summary>
        /// Same probe as IsConn(), but hands back the caught exception. exc stays null when
        /// HelloWorld succeeds, including when it returns false.
        /// </summary>
        public static bool IsConn(out System.Exception exc)
        {
            exc = null;
            GlobalService.Timeout = 5000;
            bool isConnected = false;
            try
            {
                isConnected = GlobalService.HelloWorld();
            }
            catch (Exception e)
            {
                exc = e;
                isConnected = false;
            }
            GlobalService.Timeout = 600000;
            return isConnected;
        }

        /// <summary>
        /// The DbService timeout is lowered to 5 seconds for the probe and set back to 600000 ms
        /// (10 minutes) afterwards, as IsConn does for GlobalService.
        /// </summary>
        public static bool IsDbConn()
        {
            DbService.Timeout = 5000;
            bool isConnected = false;
            try
            {
                isConnected = DbService.IsAvailable();
            }
            catch
            {
                isConnected = false;
            }
            DbService.Timeout = 600000;
            return isConnected;
        }

        /// <summary>
        /// Probes the proxy passed in rather than GlobalService; any exception from HelloWorld
        /// yields false.
        /// </summary>
        public static bool IsConn(MigService.WebServC service)
        {
            GlobalService.Timeout = 5000;
            bool isConnected = false;
            try
            {
                isConnected = service.HelloWorld();
            }
            catch
            {
                isConnected = false;
            }
            GlobalService.Timeout = 600000;
            return isConnected;
        }

        /// <summary>
        /// Must be assigned before AppId or TenantId is read or written, since their accessors
        /// query and update through it.
        /// </summary>
        public static DBManager Gdbmgr { get; set; }

        public static bool GSessionSyncDone { get; set; }

        public static bool ManNotExist { get; set; }

        /// <summary>
        /// 0 means not loaded yet and triggers a reload on the next read of GIdAnaPers.
        /// </summary>
        private static int _GIdAnaPers;
        public static int GIdAnaPers
        {
            get
            {
                // The getter returns whatever the field holds after the reload. While it stays 0,
                // every read triggers another reload.
                if (_GIdAnaPers == 0)
                {
                    LocalQuery.ReLoadMemoryInfo();
                }
                return _GIdAnaPers;
            }
            set
            {
                _GIdAnaPers = value;
            }
        }

        /// <summary>
        /// null is the not-loaded marker here, so an empty string counts as loaded and does not
        /// trigger a reload.
        /// </summary>
        private static string _GMatricola;
        public static string GMatricola
        {
            get
            {
                if (_GMatricola == null)
                {
                    LocalQuery.ReLoadMemoryInfo();
                }
                return _GMatricola;
            }
            set
            {
                _GMatricola = value;
            }
        }

        private static string _GNomeEst;
        public static string GNomeEst
        {
            get
            {
                if (_GNomeEst == null)
                {
                    LocalQuery.ReLoadMemoryInfo();
                }
                return _GNomeEst;
            }
            set
            {
                _GNomeEst = value;
            }
        }

        private static string _AppId;
        public static string AppId
        {
            get
            {
                if (_AppId == null)
                {
                    // Reads the single Opzioni value once. A null result is cached as an empty
                    // string, so no later read queries the table again.
                    object appiddb = Gdbmgr.GetOneData("SELECT AppId FROM Opzioni");

                    if(appiddb == null)
                        _AppId = "";
                    else 
                        _AppId = appiddb.ToString();
                }

                return _AppId;

            }
            set
            {
                // Updates every row of Opzioni, doubling quotes through TxtToSql. A null value is
                // stored as an empty string, but the cache then holds null, so the next get
                // re-reads the table and returns "".
                Gdbmgr.Execute("UPDATE Opzioni SET AppId='" + TxtToSql(value ?? "") + "'");
                _AppId = value;
            }
        }

        private static string _TenantId;
        public static string TenantId
        {
            get
            {
                if (_TenantId == null)
                {
                    // Works like AppId: a null result becomes a cached empty string.
                    object tenantiddb = Gdbmgr.GetOneData("SELECT TenantId FROM Opzioni");

                    if (tenantiddb == null)
                        _TenantId = "";
                    else
                        _TenantId = tenantiddb.ToString();
                }

                return _TenantId;

            }
            set
            {
                // As in AppId, a null value writes "" and leaves the cache null, so the next get
                // queries again.
                Gdbmgr.Execute("UPDATE Opzioni SET TenantId='" + TxtToSql(value ?? "") + "'");
                _TenantId = value;
            }
        }

        /// <summary>
        /// The client used for sign-in through Microsoft.Identity.Client, assigned by other code.
        /// </summary>
        public static IPublicClientApplication identityClient { get; set; }


        public static int GFesterno { get; set; }

        public static UhfManager uhfManager { get; set; }

        public static NfcAdapter NFCDevice { get; set; }

        /// <summary>
        /// Copies MIGDB.db from the app assets into the personal folder on first run only. An
        /// existing file is never overwritten, so an updated asset does not replace a database that
        /// is already there.
        /// </summary>
        public static void CreateDB()
        {
            string dbName = "MIGDB.db";
            string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            // Builds the same path that DBPath returns.
            string pathToDB = System.IO.Path.Combine(folderPath, dbName);

            if (System.IO.File.Exists(pathToDB))
                return;

            System.IO.Stream inputStream = Application.Context.Assets.Open(dbName);
            System.IO.Stream outputStream = new System.IO.FileStream(pathToDB, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite);

            byte[] buffer = new byte[1024];
            int readLength = buffer.Length;
            int bytesRead;

            // Copies in 1024-byte chunks until Read returns 0 at the end of the asset.
            while ((bytesRead = inputStream.Read(buffer, 0, readLength)) > 0)
                outputStream.Write(buffer, 0, bytesRead);

            outputStream.Flush();
            outputStream.Close();
            inputStream.Close();
        }

        /// <summary>
        /// Writes the bytes to FilesDir/IdStorico/name, picks a MIME type from the extension and
        /// opens the file in another app. Any exception, such as a failure to create the file or
        /// start the activity, is shown to the user through the error PopDialog instead of being
        /// thrown.
        /// </summary>
        public static void SaveAndOpenOnInternal(Context context, byte[] file, string IdStorico, string name)
        {

            try
            {

                var appDirectory = context.FilesDir?.ToString() + Java.IO.File.Separator + IdStorico + Java.IO.File.Separator;
                Java.IO.File dir = new Java.IO.File(appDirectory);
                // Mkdir creates only the last folder level, which is enough because FilesDir
                // itself already exists.
                dir.Mkdir();
                appDirectory = appDirectory + name;
                dir.DeleteOnExit();

                var s = new Java.IO.File(appDirectory);
                if (!s.Exists())
                    s.CreateNewFile();

                // FileOutputStream truncates the file, so an earlier copy with the same name is
                // replaced by the new bytes.
                using (var outs = new FileOutputStream(s))
                    outs.Write(file);

                string ext = System.IO.Path.GetExtension(name);

                string mimeType;
                switch (ext.ToLower())
                {
                    case (".txt"):
                        mimeType = "text/plain";
                        break;
                    case (".doc"):
                        mimeType = "application/msword";
                        break;
                    case (".docx"):
                        mimeType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
                        break;
                    case (".pdf"):
                        mimeType = "application/pdf";
                        break;
                    case (".xls"):
                        mimeType = "application/vnd.ms-excel";
                        break;
                    case (".xlsx"):
                        mimeType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                        break;
                    case (".jpg"):
                        mimeType = "image/jpg";
                        break;
                    case (".jpeg"):
                        mimeType = "image/jpeg";
                        break;
                    case (".png"):
                        mimeType = "image/png";
                        break;
                    default:
                        mimeType = "*/*";
                        break;
                }
                Intent intent = new Intent(Intent.ActionView);
                if ((int)Build.VERSION.SdkInt < 24)
                {
                    var uri = Uri.FromFile(s);
                    intent.SetDataAndType(uri, mimeType);
                    intent.SetFlags(ActivityFlags.GrantReadUriPermission | ActivityFlags.NewTask | ActivityFlags.ClearWhenTaskReset);
                }
                else
                {
                    var uri = AndroidX.Core.Content.FileProvider.GetUriForFile(context, context.PackageName + ".provider", s);
                    intent.SetDataAndType(uri, mimeType);
                    intent.SetFlags(ActivityFlags.GrantReadUriPermission | ActivityFlags.GrantWriteUriPermission | ActivityFlags.NewTask | ActivityFlags.ClearTop);

                    // Grants read and write access on the content URI to every app that can handle
                    // the intent, not only to the one the user ends up picking.
                    var resInfoList = context.PackageManager.QueryIntentActivities(intent, PackageInfoFlags.MatchDefaultOnly);
                    foreach (var resolveInfo in resInfoList)
                        context.GrantUriPermission(resolveInfo.ActivityInfo.PackageName, uri,
                                    ActivityFlags.GrantWriteUriPermission | ActivityFlags.GrantReadUriPermission);
                }

                IList<ResolveInfo> info = context.PackageManager.QueryIntentActivities(intent, PackageInfoFlags.MatchDefaultOnly);
                // With exactly one handler the file opens directly. With none or several, the
                // chooser is shown instead.
                if (info != null && info.Count == 1)
                {
                    context.StartActivity(intent);
                }
                else
                {
                    Intent IntentChooser = Intent.CreateChooser(intent, "Scegli un'app per aprire il file");
                    context.StartActivity(IntentChooser);
                }
            }
            catch (Exception ex)
            {
                PopDialog(context, ex.Message, true);
            }
        }

        /// <summary>
        /// From API 30 the width is the window bounds minus the left and right system-bar insets.
        /// Older versions read the default display metrics, which include no such subtraction.
        /// </summary>
        public static int getScreenWidth(Activity activity)
        {
            int widthPixels;
            if (Build.VERSION.SdkInt >= BuildVersionCodes.R)
            {
                var metrics = activity.WindowManager.CurrentWindowMetrics;
                var insets = metrics.WindowInsets.GetInsetsIgnoringVisibility(WindowInsets.Type.SystemBars());
                var width = metrics.Bounds.Width() - insets.Left - insets.Right;
                widthPixels = width;
            }
            else
            {
                var metrics = new DisplayMetrics();
                activity.WindowManager.DefaultDisplay.GetMetrics(metrics);
                widthPixels = metrics.WidthPixels;
            }
            return widthPixels;
        }

        public static int getScreenHeight(Activity activity)
        {
            int heightPixels;
            if (Build.VERSION.SdkInt >= BuildVersionCodes.R)
            {
                var metrics = activity.WindowManager.CurrentWindowMetrics;
                var insets = metrics.WindowInsets.GetInsetsIgnoringVisibility(WindowInsets.Type.SystemBars());
                // For example, bounds 2400 pixels tall with insets of 80 at the top and 120 at the
                // bottom give 2200.
                var height = metrics.Bounds.Height() - insets.Top - insets.Bottom;
                heightPixels = height;
            }
            else
            {
                var metrics = new DisplayMetrics();
                activity.WindowManager.DefaultDisplay.GetMetrics(metrics);
                heightPixels = metrics.HeightPixels;
            }
            return heightPixels;
        }

        /// <summary>
        /// Produces "yyyyMMdd HHmm": the year padded to four digits and the other parts to two,
        /// with seconds dropped. For example, 7:05 in the morning becomes "0705" after the space.
        /// SqlToDateTime reads this format back.
        /// </summary>
        public static string DateTimeToSql(DateTime data)
        {
            return data.Year.ToString("0000") + data.Month.ToString("00") + data.Day.ToString("00") + " " + data.Hour.ToString("00") + data.Minute.ToString("00");
        }

        public static string DateToSql(DateTime data)
        {
            // The date half of DateTimeToSql, "yyyyMMdd" with no time; SqlToDate reverses it.
            return data.Year.ToString("0000") + data.Month.ToString("00") + data.Day.ToString("00");
        }

        /// <summary>
        /// The same location CreateDB copies the database to, so both must keep the same file name.
        /// </summary>
        public static string DBPath()
        {
            string dbName = "MIGDB.db";
            string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            string pathToDB = System.IO.Path.Combine(folderPath, dbName);

            return pathToDB;
        }

        /// <summary>
        /// Returns a string resource id for the label, or -1 when no case matches. comp equal to 0
        /// picks the first family of labels, and any other value picks the Comp family. F_TipPrev
        /// matters only when F_TipMan is 0. F_Aggrega matters only for comp 0, F_TipMan 0 and
        /// F_TipPrev 0. For example, (0, 0, 0, 1) returns ODL_EticPluriPrevMulti, and F_TipPrev 4
        /// with F_TipMan 0 falls through to -1.
        /// </summary>
        public static int GeneraEtichettaMan(int F_TipMan, int comp, int F_TipPrev = 0, int F_Aggrega = 0)
        {
            if (comp == 0)
            {
                switch (F_TipMan)
                {
                    case 0:
                        switch (F_TipPrev)
                        {
                            case 0:
                                if (F_Aggrega == 0)
                                    return Resource.String.ODL_EticPluriPrevUnico;
                                else
                                    return Resource.String.ODL_EticPluriPrevMulti;
                            case 1:
                                return Resource.String.ODL_EticPianPrev;
                            case 2:
                                return Resource.String.ODL_EticPluriPrevBatch;
                            case 3:
                                return Resource.String.ODL_EticPianRipetitivo;
                            case 5:
                                return Resource.String.ODL_EticPianFrazionatoManutenzioni_ETIC;
                            default:
                                break;
                        }
                        break;
                    case 1:
                        return Resource.String.ODL_EticProgr;
                    case 2:
                        return Resource.String.ODL_EticPrev;
                }
            }
            else
            {
                switch (F_TipMan)
                {
                    case 0:
                        switch (F_TipPrev)
                        {
                            case 0:
                                return Resource.String.ODL_EticCompPluriPrevUnico;
                            case 1:
                                return Resource.String.ODL_EticCompPianPrev;
                            case 2:
                                return Resource.String.ODL_EticCompPluriPrevBatch;
                            case 3:
                                return Resource.String.ODL_EticCompPianRipetitivo;
                            case 5:
                                return Resource.String.ODL_EticCompPianFrazionatoManutenzioni_ETIC;
                        }
                        break;
                    case 1:
                        return Resource.String.ODL_EticCompProgr;
                    case 2:
                        return Resource.String.ODL_EticCompPrev;
                }
            }
            return -1;
        }

        /// <summary>
        /// Sets color and returns a string id for states 1, 2, 3 and 5. Any other state, 4
        /// included, returns -1 and leaves the caller's color untouched.
        /// </summary>
        public static int GeneraNextBtn(int Stat, ref Color color)
        {
            switch (Stat)
            {
                case 1:
                    color = Color.Rgb(45, 70, 196);
                    return Resource.String.ODL_ButNextAperto;
                case 2:
                    color = Color.Rgb(123, 237, 52);
                    return Resource.String.ODL_ButNextConsuntivo;
                case 3:
                    color = Color.Rgb(127, 54, 42);
                    return Resource.String.ODL_ButNextSospeso;
                case 5:
                    color = Color.Rgb(11, 151, 53);
                    return Resource.String.ODL_ButNextApprovato;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Handles states 1, 2, 3, 5, 6 and 7. State 4 and any unlisted value return -1 without
        /// changing color.
        /// </summary>
        public static int GeneraStatoMan(int Stato, ref Color color)
        {
            switch (Stato)
            {
                case 1:
                    color = Color.Rgb(172, 36, 133);
                    return Resource.String.ODL_StatoCreatiWGrid;
                case 2:
                    color = Color.Rgb(45, 70, 196);
                    return Resource.String.ODL_StatoApertiWGrid;
                case 3:
                    color = Color.Rgb(116, 183, 43);
                    return Resource.String.ODL_StatoConsuntivatiWBtn;
                case 5:
                    color = Color.Rgb(127, 54, 42);
                    return Resource.String.ODL_StatoSospesiWGrid;
                case 6:
                    color = Color.Rgb(0, 0, 0);
                    return Resource.String.ODL_StatoAnnullatiWGrid;
                case 7:
                    color = Color.Rgb(163, 163, 163);
                    return Resource.String.ODL_StatoChiusiWGrid;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Gives the literal text null for DBNull so the result can be placed straight into SQL.
        /// Other values go through the ToNum string extension.
        /// </summary>
        public static String NumberDbNull(object value)
        {
            if (value is DBNull)
            {
                return "null";
            }
            else
            {
                return value.ToString().ToNum();
            }
        }

        /// <summary>
        /// An empty string becomes the SQL literal null; any other text goes through ToNum.
        /// </summary>
        public static string EmptyNumberDBNull(string value)
        {
            if (value.Length == 0)
                return "null";
            else return value.ToString().ToNum();
        }

        public static void SimplePopUp(Context context, string message, string title = "")
        {
            TextView tvTitle = new TextView(context);
            tvTitle.SetText(title, TextView.BufferType.Normal);
            tvTitle.SetPadding(30, 20, 30, 10);
            tvTitle.Gravity = GravityFlags.Left;
            tvTitle.SetTextColor(Color.Black);
            tvTitle.SetTextSize(ComplexUnitType.Dip, 20);

            // A null listener still closes the dialog, because an AlertDialog button dismisses the
            // dialog after its click.
            IDialogInterfaceOnClickListener okListener = null;
            AlertDialog.Builder sdialog = new AlertDialog.Builder(context).SetPositiveButton("Ok", okListener).SetMessage(message);
            // The custom title view is used only for a non-empty title, so the default call shows
            // the message without a title.
            if (title != "")
                sdialog.SetCustomTitle(tvTitle);

            AlertDialog adialog = sdialog.Create();
            adialog.Show();
        }

        /// <summary>
        /// Not cancelable, so only the OK button closes the dialog. IsError chooses between the two
        /// layouts, and an exception from Show is swallowed so a failed display does nothing.
        /// </summary>
        public static void PopDialog(Context context, string msg, bool IsError = true)
        {
            Dialog dialog = new Dialog(context);
            dialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
            dialog.SetCancelable(false);
        
            if (IsError)
                dialog.SetContentView(Resource.Layout.Custom_Dialog_KO);
            else dialog.SetContentView(Resource.Layout.Custom_Dialog_Info);

            TextView TextMessage = (TextView)dialog.FindViewById(Resource.Id.textViewTesto) as TextView;
            TextMessage.Text = msg;
            TextMessage.MovementMethod = new ScrollingMovementMethod();

            var BtOk = (Google.Android.Material.Button.MaterialButton)dialog.FindViewById(Resource.Id.btn_OK);
            BtOk.Click += delegate
            {
                dialog.Dismiss();
            };
            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            try
            {
                dialog.Show();
            }
            catch
            {

            }
        }

        /// <summary>
        /// On OK, the dialog is dismissed, the intent is started and, when finish is true, context
        /// is cast to Activity and finished. Context must then be an Activity or the cast throws.
        /// </summary>
        public static void PopDialog(Context context, string msg, Intent intent, bool finish = true, bool IsError = true)
        {
            Dialog dialog = new Dialog(context);
            dialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
            dialog.SetCancelable(false);

            if (IsError)
                dialog.SetContentView(Resource.Layout.Custom_Dialog_KO);
            else dialog.SetContentView(Resource.Layout.Custom_Dialog_Info);

            TextView TextMessage = (TextView)dialog.FindViewById(Resource.Id.textViewTesto) as TextView;
            TextMessage.Text = msg;
            TextMessage.MovementMethod = new ScrollingMovementMethod();

            var BtOk = (Google.Android.Material.Button.MaterialButton)dialog.FindViewById(Resource.Id.btn_OK);
            BtOk.Click += delegate
            {
                dialog.Dismiss();
                context.StartActivity(intent);
                if (finish)
                {
                    ((Activity)context).Finish();
                }
            };
            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            try
            {
                dialog.Show();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Uses the shared popup layout with an icon and optional OK and Cancel buttons. Both
        /// buttons dismiss, start their own intent when one is given and apply the same finish
        /// rule.
        /// </summary>
        public static void PopDialog(Context context, string msg, int Icona, int textStyle = global::Android.Resource.Style.TextAppearanceLarge,
            GravityFlags textgravity = GravityFlags.Left, bool WithOk = true, bool WithCancel = false,
            Intent intentOk = null, Intent intentCancel = null, bool finish = false)
        {
            Dialog dialog = new Dialog(context);
            dialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
            dialog.SetCancelable(false);

            dialog.SetContentView(Resource.Layout.MIGStruct_Popup);

            TextView TextMessage = (TextView)dialog.FindViewById(Resource.Id.textViewTesto) as TextView;
            TextMessage.Text = msg;
            TextViewCompat.SetTextAppearance(TextMessage,textStyle);
                
            TextMessage.Gravity = textgravity;
            TextMessage.SetTextColor(new Color(0, 0, 0));
            TextMessage.MovementMethod = new ScrollingMovementMethod();

            var BtOk = (Google.Android.Material.Button.MaterialButton)dialog.FindViewById(Resource.Id.btn_OK);

            // Without OK the dialog becomes cancelable, so back or an outside touch can still
            // close it.
            if (!WithOk)
            {
                dialog.SetCancelable(true);
                BtOk.Visibility = ViewStates.Gone;
            }


            var BtnCancel = (Google.Android.Material.Button.MaterialButton)dialog.FindViewById(Resource.Id.btn_Cancel);

            if (!WithCancel)
            {
                BtnCancel.Visibility = ViewStates.Gone;
            }

            ImageView iv = dialog.FindViewById<ImageView>(Resource.Id.imgInfo);
            iv.SetImageResource(Icona);

            BtOk.Click += delegate
            {
                dialog.Dismiss();
                if(intentOk != null)
                    context.StartActivity(intentOk);
                if (finish)
                {
                    ((Activity)context).Finish();
                }
            };

            BtnCancel.Click += delegate
            {
                dialog.Dismiss();
                if (intentCancel != null)
                    context.StartActivity(intentCancel);
                if (finish)
                {
                    ((Activity)context).Finish();
                }
            };

            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            try
            {
                dialog.Show();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Like the icon PopDialog, but runs actions instead of starting intents and lets the
        /// caller set the button texts. Each action runs after the dialog is dismissed. Returns the
        /// shown dialog, or null when Show throws, so callers must check for null.
        /// </summary>
        public static Dialog PopMDialog(Context context, string msg, int Icona, int textStyle = global::Android.Resource.Style.TextAppearanceLarge,
            GravityFlags textgravity = GravityFlags.Left, bool WithOk = true, bool WithCancel = false, string TextOk = "Yes", string textCancel="No",
            Action methodOk = null, Action methodCancel = null)
        {
            Dialog dialog = new Dialog(context);
            dialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
            dialog.SetCancelable(false);

            dialog.SetContentView(Resource.Layout.MIGStruct_Popup);

            TextView TextMessage = (TextView)dialog.FindViewById(Resource.Id.textViewTesto) as TextView;
            TextMessage.Text = msg;
            TextViewCompat.SetTextAppearance(TextMessage, textStyle);

            TextMessage.Gravity = textgravity;
            TextMessage.SetTextColor(new Color(0, 0, 0));
            TextMessage.MovementMethod = new ScrollingMovementMethod();

            var BtOk = (Google.Android.Material.Button.MaterialButton)dialog.FindViewById(Resource.Id.btn_OK);
            BtOk.Text = TextOk;
            if (!WithOk)
            {
                dialog.SetCancelable(true);
                BtOk.Visibility = ViewStates.Gone;
            }


            var BtnCancel = (Google.Android.Material.Button.MaterialButton)dialog.FindViewById(Resource.Id.btn_Cancel);
            BtnCancel.Text = textCancel;
            if (!WithCancel)
            {
                BtnCancel.Visibility = ViewStates.Gone;
            }

            ImageView iv = dialog.FindViewById<ImageView>(Resource.Id.imgInfo);
            iv.SetImageResource(Icona);

            BtOk.Click += delegate
            {
                dialog.Dismiss();
                if(methodOk != null)
                    methodOk();
            };

            BtnCancel.Click += delegate
            {
                dialog.Dismiss();
                if(methodCancel != null)
                   methodCancel();
            };

            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            try
            {
                dialog.Show();
                return dialog;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Below API 30 a restyled Toast is shown. From API 30 a Snackbar is used instead, with
        /// ToastLength mapped to the Snackbar length constants. The text colour and gravity apply
        /// in both paths.
        /// </summary>
        public static void PopToast(Activity activity,string msg,ToastLength toastLength, Color textcolor, GravityFlags gravity = GravityFlags.Top | GravityFlags.CenterHorizontal,
            int xoffset = 0, int yoffset = 0, View view = null)
        {
            if ((int)Android.OS.Build.VERSION.SdkInt < 30)
            {
                var toast = Toast.MakeText(activity, msg, toastLength);
                toast.SetGravity(gravity, xoffset, yoffset);

                var toastView = toast.View;
                toastView.SetBackgroundResource(Resource.Drawable.MIGMessageStatus);
                var text = (TextView)toastView.FindViewById(Android.Resource.Id.Message);
                text.SetTextColor(textcolor);
                text.Gravity = GravityFlags.Top | GravityFlags.CenterHorizontal;
                toast.Show();
            }
            else
            {
                int length = -1;
                switch (toastLength)
                {
                    case ToastLength.Long:
                        length = Snackbar.LengthLong;
                        break;
                    case ToastLength.Short:
                        length = Snackbar.LengthShort;
                        break;
                }
                try
                {
                    // With no anchor given, the first child of the activity's content root is
                    // used. Any exception from here on is swallowed and nothing is shown.
                    if (view == null)
                        view = ((ViewGroup)activity.FindViewById(Android.Resource.Id.Content)).GetChildAt(0);
                    var snackBar = Snackbar.Make(activity, view, msg, length);
                    TextView messageT = snackBar.View.FindViewById<TextView>(Resource.Id.snackbar_text);
                    messageT.SetTextColor(textcolor);
                    messageT.Gravity = gravity;
                    snackBar.Show();
                }
                catch (Exception)
                {

                }
            }
        }


        public static void Notification(Context current, string title, string text, Type activity, int idextra = 0, int odl = 2)
        {
            // Puts the id under "IdMan" when idextra is positive; otherwise the odl value goes
            // under "ODL".
            Intent intent = new Intent(current, activity);
            if (idextra > 0)
                intent.PutExtra("IdMan", idextra);
            else
                intent.PutExtra("ODL", odl);
            // The synthetic back stack holds SecondActivity's parents before the target, so
            // leaving the opened screen returns through them. The pending intent uses request code
            // 0 with OneShot.
            var stackBuilder = AndroidX.Core.App.TaskStackBuilder.Create(current);
            stackBuilder.AddParentStack(Java.Lang.Class.FromType(typeof(SecondActivity)));
            stackBuilder.AddNextIntent(intent);
            var resultPendingIntent = stackBuilder.GetPendingIntent(0, Convert.ToInt32(PendingIntentFlags.OneShot));

            NotificationCompat.Builder nBuilder;
            if ((int)Android.OS.Build.VERSION.SdkInt >= 26)
            {
                // From API 26 the builder must name a channel. The "DorleLor" id has to match the
                // channel created below.
                nBuilder = new NotificationCompat.Builder(current, "DorleLor");
            }
            else
            {
                nBuilder = new NotificationCompat.Builder(current);
            }
            // The vibrate pattern alternates 1000 ms off and on. The light is green, 3000 ms on
            // and 2000 ms off, with the default notification sound.
            nBuilder.SetAutoCancel(true).SetContentIntent(resultPendingIntent).SetVibrate(new long[] { 1000, 1000, 1000, 1000, 1000 })
                    .SetLights((int)Color.Green, 3000, 2000).SetSound(RingtoneManager.GetDefaultUri(RingtoneType.Notification)).SetSmallIcon(Resource.Drawable.iconMIG);
            nBuilder.SetContentTitle(title);
            nBuilder.SetContentText(text);

            NotificationManager notificationManager = (NotificationManager)current.GetSystemService(Context.NotificationService);

            if ((int)Android.OS.Build.VERSION.SdkInt >= 26)
            {
                // Creating a channel with an id that already exists does not create a second one,
                // so calling this on every notification is harmless.
                var channelNotification = new NotificationChannel("DorleLor", "MigApp", NotificationImportance.Default);
                notificationManager.CreateNotificationChannel(channelNotification);
            }
            // The fixed id 12345 makes each new notification replace the previous one instead of
            // stacking.
            notificationManager.Notify(12345, nBuilder.Build());
        }

        /// <summary>
        /// Returns the waiting dialog without showing it, so the caller shows and dismisses it. The
        /// image in the wait layout must be an AnimationDrawable, or the cast throws.
        /// </summary>
        public static Dialog Loading(Context context, string message)
        {
            Dialog dialog = new Dialog(context);
            dialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
            dialog.SetCancelable(false);

            dialog.SetContentView(Resource.Layout.wait);

            TextView TextMessage = (TextView)dialog.FindViewById(Resource.Id.textViewLoading) as TextView;
            TextMessage.Text = message;

            ImageView loading = dialog.FindViewById<ImageView>(Resource.Id.imgInfo);
            var drawable = (AnimationDrawable)loading.Drawable;
            drawable.Start();

            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            return dialog;
        }

        /// <summary>
        /// Splits on the space and left-pads the date part to 8 characters and the time part to 4.
        /// For example, a time of "930" becomes "0930", giving hour 9 and minute 30 from offsets 9
        /// and 11; seconds are always 0. Input without a space throws at Split(' ')[1].
        /// </summary>
        public static DateTime SqlToDateTime(String dataOra)
        {
            string parteData = dataOra.Split(' ')[0].PadLeft(8, '0');
            string parteOra = dataOra.Split(' ')[1].PadLeft(4, '0');
            dataOra = parteData + " " + parteOra;
            return new DateTime(Convert.ToInt32(dataOra.Substring(0, 4)), Convert.ToInt32(dataOra.Substring(4, 2)),
                Convert.ToInt32(dataOra.Substring(6, 2)), Convert.ToInt32(dataOra.Substring(9, 2)), Convert.ToInt32(dataOra.Substring(11, 2)),
                0);
        }

        public static DateTime SqlToDate(String Data)
        {
            // Left-pads to 8 characters, then reads the year from offset 0, the month from 4 and
            // the day from 6.
            string parteData = Data.PadLeft(8, '0');
            return new DateTime(Convert.ToInt32(parteData.Substring(0, 4)), Convert.ToInt32(parteData.Substring(4, 2)), Convert.ToInt32(parteData.Substring(6, 2)));
        }

        public static string TxtToSql(string text)
        {
            // Doubles each single quote for a SQL string literal, so it's becomes it''s. A null
            // text throws.
            return text.Replace("'", "''");
        }

        public static int GetActionBarHeight(Context context)
        {
            int actionBarHeight = 0;
            TypedValue tv = new TypedValue();
            if ((int)Android.OS.Build.VERSION.SdkInt >= 11)
            {
                // Resolves the theme's actionBarSize attribute into pixels. When the attribute
                // does not resolve, the result stays 0.
                if (context.Theme.ResolveAttribute(Android.Resource.Attribute.ActionBarSize, tv, true))
                {
                    actionBarHeight = TypedValue.ComplexToDimensionPixelSize(tv.Data, context.Resources.DisplayMetrics);
                }
            }
            else
            {
                actionBarHeight = TypedValue.ComplexToDimensionPixelSize(tv.Data, context.Resources.DisplayMetrics);
            }

            return actionBarHeight;
        }

        public static int DpToPx(Context context, int dp)
        {
            // Multiplies by the display density and truncates: 10 dp at density 2.75 gives 27.5,
            // returned as 27.
            return (int)(dp * context.Resources.DisplayMetrics.Density);
        }

        /// <summary>
        /// Turns a URI into a file path. Document URIs are first rewritten into a plain path or
        /// into a content query with a selection. Content URIs are then resolved through their
        /// _data column. Returns null when nothing is found, when the query throws, or for schemes
        /// other than content and file.
        /// </summary>
        public static String GetPathFromUri(Context context, Uri uri)
        {
            bool isKitkat = (int)Android.OS.Build.VERSION.SdkInt >= 19;
            string selection = null;
            string[] selectionArgs = null;
            if (isKitkat && DocumentsContract.IsDocumentUri(context.ApplicationContext, uri))
            {
                if (isExternalStorageDocument(uri))
                {
                    string docId = DocumentsContract.GetDocumentId(uri);
                    string[] split = docId.Split(":", StringSplitOptions.None);
                    // The volume part before the colon is ignored, so "primary:Download/a.pdf"
                    // becomes the external storage directory plus "/Download/a.pdf".
                    return Android.OS.Environment.ExternalStorageDirectory + "/" + split[1];
                }
                else if (isDownloadsDocument(uri))
                {
                    string id = DocumentsContract.GetDocumentId(uri);
                    // A numeric downloads document id is the row in public_downloads. An id with
                    // a text prefix keeps the document URI, which is then queried itself.
                    if (long.TryParse(id, out long downloadId))
                        uri = ContentUris.WithAppendedId(Uri.Parse("content://downloads/public_downloads"), downloadId);
                }
                else if (isMediaDocument(uri))
                {
                    string docId = DocumentsContract.GetDocumentId(uri);
                    string[] split = docId.Split(":", StringSplitOptions.None);
                    // image, video and audio switch the query to their MediaStore collection. Any
                    // other type keeps the document URI but still filters with _id equal to the
                    // part after the colon.
                    string type = split[0];
                    if ("image".Equals(type))
                    {
                        uri = MediaStore.Images.Media.ExternalContentUri;
                    }
                    else if ("video".Equals(type))
                    {
                        uri = MediaStore.Video.Media.ExternalContentUri;
                    }
                    else if ("audio".Equals(type))
                    {
                        uri = MediaStore.Audio.Media.ExternalContentUri;
                    }
                    selection = "_id=?";
                    selectionArgs = new String[] { split[1] };
                }
            }
            if ("content".Equals(uri.Scheme, StringComparison.OrdinalIgnoreCase))
            {
                string[] projection = { "_data" };
                ICursor cursor = null;
                try
                {
                    cursor = context.ContentResolver.Query(uri, projection, selection, selectionArgs, null);
                    // A cursor without _data throws here, and the exception is swallowed so the
                    // method returns null.
                    int column_index = cursor.GetColumnIndexOrThrow("_data");
                    if (cursor.MoveToFirst())
                    {
                        return cursor.GetString(column_index);
                    }
                }
                catch (Exception ex)
                {

                }
            }
            else if ("file".Equals(uri.Scheme, StringComparison.OrdinalIgnoreCase))
            {
                return uri.Path;
            }
            return null;
        }

        /// <summary>
        /// Matches only on the URI authority; the path is not examined.
        /// </summary>
        public static bool isExternalStorageDocument(Uri uri)
        {
            return "com.android.externalstorage.documents".Equals(uri.Authority);
        }

        public static bool isDownloadsDocument(Uri uri)
        {
            return "com.android.providers.downloads.documents".Equals(uri.Authority);
        }

        public static bool isMediaDocument(Uri uri)
        {
            return "com.android.providers.media.documents".Equals(uri.Authority);
        }

        public static Byte[] Compress(Byte[] raw)
        {

            using (MemoryStream memory = new MemoryStream())
            {
                // leaveOpen is true so the MemoryStream survives disposal of the GZipStream. That
                // disposal writes the gzip trailer, which is why ToArray runs after the inner
                // using block ends.
                using (GZipStream gzip = new GZipStream(memory, CompressionLevel.Optimal, true))
                {
                    gzip.Write(raw, 0, raw.Length);
                }
                return memory.ToArray();
            }
        }

        public static Byte[] Compress(DataSet dataset)
        {
            Byte[] result;
            MemoryStream memory = new MemoryStream();
            // Closing the GZipStream before ToArray flushes the remaining compressed bytes and the
            // trailer; reading the array first would give incomplete data.
            GZipStream objZS = new GZipStream(memory, CompressionLevel.Optimal);
            dataset.WriteXml(objZS);
            objZS.Close();
            result = memory.ToArray();
            memory.Close();

            return result;
        }

        /// <summary>
        /// Encodes text as a QR code of the requested size with a margin of 1, then copies the raw
        /// pixel bytes into an ARGB_8888 bitmap of the dimensions the writer produced.
        /// </summary>
        public static Bitmap GenerateQrCode(string text, int width = 500, int height = 500)
        {
            var qrCodeWriter = new BarcodeWriterPixelData
            {
                Format = ZXing.BarcodeFormat.QR_CODE,
                Options = new EncodingOptions
                {
                    Height = height,
                    Width = width,
                    Margin = 1
                }
            };

            var pixelData = qrCodeWriter.Write(text);

            var bitmap = Bitmap.CreateBitmap(pixelData.Width, pixelData.Height, Bitmap.Config.Argb8888);
            bitmap.CopyPixelsFromBuffer(ByteBuffer.Wrap(pixelData.Pixels));

            return bitmap;
        }

        /// <summary>
        /// Reverses the compression: gunzips the bytes and reads the XML into a new DataSet.
        /// ReadSchema uses the inline schema when the XML carries one.
        /// </summary>
        public static DataSet DSDecompress(Byte[] data)
        {
            DataSet dataset = new DataSet();
            MemoryStream memory = new MemoryStream(data);
            GZipStream zipStream = new GZipStream(memory, CompressionMode.Decompress);
            dataset.ReadXml(zipStream, XmlReadMode.ReadSchema);
            zipStream.Close();
            memory.Close();

            return dataset;
        }


        /// <summary>
        /// With no focused view, a new unattached View is used for the window token. When endAction
        /// is given, it runs either through the ResultReceiver once the keyboard reports, or
        /// directly with null when the hide request returns false.
        /// </summary>
        public static void HideKeyboard(Activity activity, Action<Message> endAction = null)
        {
            InputMethodManager imm = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);
            View view = activity.CurrentFocus;
            if (view == null)
            {
                view = new View(activity);
            }
            if (endAction != null)
            {
                bool res = imm.HideSoftInputFromWindow(view.WindowToken,0, new ResultReceiver(new Handler(endAction)));
                if(!res)
                    endAction(null);
            }
            else
                imm.HideSoftInputFromWindow(view.WindowToken, 0);

        }

        public static void ShowKeyboard(Activity activity)
        {
            InputMethodManager imm = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);
            View view = activity.CurrentFocus;
            if (view == null)
            {
                view = new View(activity);
            }
            // ShowFlags.Forced asks for the keyboard even when the input method would not show it
            // for the view on its own.
            imm.ShowSoftInput(view, ShowFlags.Forced);
        }
    }
}
