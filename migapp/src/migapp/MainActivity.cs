/*
 * Login screen: it picks the service endpoint, the database entry and the credentials, and logs in
 * against the remote web service or, when the service can't be reached, against credentials stored
 * in the local database, then opens SecondActivity. OnCreate fills the database list from
 * Global.GlobalService.GetCommesse into three parallel arrays (codes, ids, Azure flags), and every
 * later handler indexes them by the same position. Continue does the network work on a worker
 * thread in two phases driven by the field first. With first == 1 it only loads the database list
 * for a new service; otherwise it checks versions, authenticates, stores the user's rights through
 * SalvaInfo and hands over to StartSecond. Databases flagged for Azure AD first get the user's
 * mail address through MSAL and Microsoft Graph, and the advanced panel can upload the local
 * database or download and install a newer APK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Annotations;
using AndroidX.Core.Content;
using AndroidX.Core.View;
using AndroidX.Core.Widget;
using Google.Android.Material.Button;
using Google.Android.Material.CheckBox;
using Google.Android.Material.TextField;
using Java.IO;
using migapp.Helpers;
using Microsoft.Identity.Client;
using Newtonsoft.Json.Linq;

namespace migapp {
  /// <summary>
  /// Because ScreenSize and Orientation are listed, Android gives a rotation to the running
  /// instance instead of recreating it. So OnCreate, with its permission request, service call and
  /// auto-login, does not run again, and the arrays and flags survive the turn.
  /// </summary>
  [Activity(Label = "MIGApp", Icon = "@drawable/Icon", Theme = "@style/MIGTheme.NoBar", ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation)]
  public class MainActivity : Activity {
    /// <summary>
    /// Codes of the rows returned by GetCommesse. CodArray, IdArray and AzureAuthArray are
    /// parallel: index i in each describes the same row. The code shown in DbSelect is turned back
    /// into that index with Array.IndexOf(CodArray, ...).
    /// </summary>
    string[] CodArray;
    DataSet DBS;
    /// <summary>
    /// Holds 1 in first-time mode: nothing stored locally, or the user has just confirmed a service
    /// change. In that mode Continue only fetches the database list and then sets it to 0, and the
    /// IP and SSL change handlers do nothing.
    /// </summary>
    int first;
    int[] IdArray;
    /// <summary>
    /// A 1 in a slot copies the row's F_AzureAD column and means that row logs in through MSAL
    /// instead of the password fields.
    /// </summary>
    int[] AzureAuthArray;
    /// <summary>
    /// Result of the last Global.IsConn probe made by Continue's worker thread.
    /// </summary>
    bool IsConn;
    /// <summary>
    /// Result code of CheckVersion. -2 means no answer yet: Continue's worker thread sets it and
    /// waits for it to change, and only 4 lets the login go on.
    /// </summary>
    int VerInfo = -2;
    /// <summary>
    /// Permissions requested at start-up on API levels 23 to 32.
    /// </summary>
    readonly string[] PermissionStorage = {
      Manifest.Permission.ReadExternalStorage,
      Manifest.Permission.WriteExternalStorage,
      Manifest.Permission.AccessFineLocation};

    /// <summary>
    /// From API 33 the general external-storage read permission gives way to per-media read
    /// permissions, so OnCreate requests this array there instead of PermissionStorage.
    /// </summary>
    [RequiresApi(Api = 33)]
    readonly string[] PermissionStorage_33 = {
      Manifest.Permission.ReadMediaAudio,
      Manifest.Permission.ReadMediaImages,
      Manifest.Permission.ReadMediaVideo,
      Manifest.Permission.AccessFineLocation
    };
    /// <summary>
    /// Set by the first back press and cleared 2000 ms later by the handler that OnBackPressed
    /// posts.
    /// </summary>
    private bool doubleBackToExitPressedOnce;
    /// <summary>
    /// Request code shared by the start-up permission request and the switch in
    /// OnRequestPermissionsResult.
    /// </summary>
    const int requestWriteId = 0;
    /// <summary>
    /// Whether the selected database entry needs Azure AD sign-in. It decides whether the user and
    /// password fields show, sets the button caption, and is passed on to SalvaInfo.
    /// </summary>
    private bool LogWithAzure;
    MaterialButton LoginBtn;
    TextInputEditText TxtUser;
    TextInputEditText TxtPwd;
    TextInputEditText TxtIp;
    MaterialCheckBox ChkSSL;
    MaterialAutoCompleteTextView DbSelect;
    TextInputLayout userCard;
    TextInputLayout passCard;
    TextInputLayout spinnerCard;
    protected override void OnCreate(Bundle savedInstanceState) {
      base.OnCreate(savedInstanceState);
      Xamarin.Essentials.Platform.Init(this, savedInstanceState);
      SetContentView(Resource.Layout.Login);
      LoginBtn = FindViewById<MaterialButton>(Resource.Id.LoginBtn);
      TxtUser = FindViewById<TextInputEditText>(Resource.Id.Username);
      TxtPwd = FindViewById<TextInputEditText>(Resource.Id.Password);
      TxtIp = FindViewById<TextInputEditText>(Resource.Id.Ip);
      ChkSSL = FindViewById<MaterialCheckBox>(Resource.Id.ChkSSL);
      DbSelect = FindViewById<MaterialAutoCompleteTextView>(Resource.Id.DbSelect);
      userCard = FindViewById<TextInputLayout>(Resource.Id.input_layout_user);
      passCard = FindViewById<TextInputLayout>(Resource.Id.input_layout_pass);
      spinnerCard = FindViewById<TextInputLayout>(Resource.Id.input_layout_spinner);
      var lbl_version = FindViewById<TextView>(Resource.Id.lbl_version);
      var AdvBtn = FindViewById<MaterialButton>(Resource.Id.AdvBtn);
      var LinearMultiple = FindViewById<LinearLayout>(Resource.Id.LinearMultiple);
      var Btn_share = FindViewById<MaterialButton>(Resource.Id.Btn_share);
      var Btn_update = FindViewById<MaterialButton>(Resource.Id.Btn_update);

      // When Global.Sicur is set, the manual update button is hidden; Continue also skips the
      // version check in that case.
      if (Global.Sicur) {
        Btn_update.Visibility = ViewStates.Gone;
      }
      // Runtime permission requests exist only from API 23. Older versions grant the manifest
      // permissions at install, so nothing is requested there.
      if ((int)Build.VERSION.SdkInt >= 23) {
        if ((int)Build.VERSION.SdkInt < 33) {
          RequestPermissions(PermissionStorage, requestWriteId);
        }
        else {
          RequestPermissions(PermissionStorage_33, requestWriteId);
        }
      }
      AdvBtn.Click += delegate {
        if (LinearMultiple.Visibility == ViewStates.Visible) {
          LinearMultiple.Visibility = ViewStates.Gone;
        }
        else {
          LinearMultiple.Visibility = ViewStates.Visible;
        }
      };
      // Btn_share and Btn_update both close the advanced panel before starting their action.
      Btn_share.Click += delegate { LinearMultiple.Visibility = ViewStates.Gone; ShareDB(); };

      
      // Runs entirely on the UI thread. It asks the DB service for the app version assigned to
      // this login and compares it with the installed VersionName.
      Btn_update.Click += delegate {
        LinearMultiple.Visibility = ViewStates.Gone;

        Android.App.Dialog Load = Global.Loading(this, GetString(Resource.String.loading));
        Load.Show();
        try {

          // Each failure is raised as an exception, so the single catch below dismisses the loader
          // and shows the message.
          if (!Global.DbService.IsAvailable()) throw new Exception("Service unavailable");

          string err = "";
          string Login = Global.GlobalService.GetHexLogin();
          string AssignedVersion = Global.DbService.SendLastVerAssigned(Login, ref err);
          // An empty answer means the service failed, and err carries its reason.
          if (string.IsNullOrEmpty(AssignedVersion)) throw new Exception(err);
          Load.Dismiss();

          // System.Version compares each component as a number, so "1.2.10" counts as newer than
          // "1.2.9". A string with no dot or with a non-numeric part makes the constructor throw,
          // which ends in the catch dialog.
          Version v1 = new Version(AssignedVersion);
          Version v2 = new Version(Android.App.Application.Context.ApplicationContext.PackageManager.GetPackageInfo(Android.App.Application.Context.ApplicationContext.PackageName, 0).VersionName);
          if (v1 > v2) {
            // Only the Yes answer downloads and launches the installer, through UpdateMIGApp for
            // the same hex login.
            Global.PopMDialog(this, "E' disponibile un aggiornamento, aggiornare?", Resource.Drawable.ic_update, global::Android.Resource.Style.TextAppearanceLarge, GravityFlags.Left, true, true, "Yes", "No", () => {
              UpdateMIGApp(Login);
            });
          }
          else {
            Global.PopDialog(this, "Nessun aggiornamento disponibile", false);
          }
        }
        catch (Exception ex) {
          Load.Dismiss();
          Global.PopDialog(this, ex.Message, true);
        }
      };
      string ver = Android.App.Application.Context.ApplicationContext.PackageManager.GetPackageInfo(Android.App.Application.Context.ApplicationContext.PackageName, 0).VersionName;
      lbl_version.Text = $"ver. {ver}";

      string strErr = "";
      // Cleared every time the login screen is created.
      Global.GSessionSyncDone = false;
      try {
        // A caller can pass the service and SSL flag as extras. When "Ip" is absent,
        // GetStringExtra returns null and the ToString call throws, so the catch falls back to the
        // values kept in Settings.
        TxtIp.Text = Intent.GetStringExtra("Ip").ToString();
        ChkSSL.Checked = Intent.GetBooleanExtra("SSL", false);
      }
      catch {
        TxtIp.Text = Settings.Service;
        ChkSSL.Checked = Settings.SSL;
      }

      DBManager dbmgr = new DBManager();
      dbmgr.AutoInit();
      // Offline start: the selector is locked and the database comes from local storage.
      if (!Global.GOnline) {

        DbSelect.Enabled = false;
        // Element 0 is the stored database id and element 1 its code. Null means no database was
        // ever chosen, so the screen switches to first-time mode, where only the service fields
        // and the service-login button are shown.
        string[] DBwCod = LocalQuery.GetDBWCod();

        if (!(DBwCod is null)) {
          DbSelect.Text = DBwCod[1];
          Settings.Database = Convert.ToInt32(DBwCod[0]);
          // The Azure choice comes from local storage because the F_AzureAD column can only be
          // read from the service.
          LogWithAzure = LocalQuery.LogWithAzure;
        }
        else {
          first = 1;
          LogWithAzure = false;
          LoginBtn.Text = GetString(Resource.String.btn_loginservice);
          userCard.Visibility = ViewStates.Gone;
          passCard.Visibility = ViewStates.Gone;
          spinnerCard.Visibility = ViewStates.Gone;
        }
      }
      else {
        try {
          DbSelect.Enabled = true;
          string secretId = "";
          string tenantId = "";
          // GetCommesse also returns the Azure application id and tenant id through the ref
          // parameters. ADSignInAsync builds its MSAL client from these globals.
          DBS = Global.GlobalService.GetCommesse(ref strErr, ref secretId, ref tenantId);
          Global.AppId = secretId;
          Global.TenantId = tenantId;

          // All three arrays are sized to the row count and filled by row position in one pass,
          // which keeps them aligned.
          CodArray = new string[DBS.Tables[0].Rows.Count];
          IdArray = new int[DBS.Tables[0].Rows.Count];
          AzureAuthArray = new int[DBS.Tables[0].Rows.Count];
          int o = 0;
          foreach (DataRow dr in DBS.Tables[0].Rows) {
            IdArray[o] = (int)dr["Id"];
            CodArray[o] = (string)dr["Codice"];
            // Convert.ToInt32 accepts the flag as int, bool or another numeric type, while Id and
            // Codice are cast directly and must be exactly int and string.
            AzureAuthArray[o] = Convert.ToInt32(dr["F_AzureAD"]);
            o++;
          }

          var adapter = new ArrayAdapter(this, global::Android.Resource.Layout.SimpleListItemActivated1, CodArray);

          DbSelect.Adapter = adapter;

          dbmgr.OpenConnection();
          // GetDB returns the id of the locally saved database, or -2 when none is stored. With -2
          // the first row is preselected; otherwise it is the row whose id matches.
          int initialspinnerposition = LocalQuery.GetDB(dbmgr);
          dbmgr.CloseConnection();
          if (initialspinnerposition == -2) {
            DbSelect.SetText(CodArray[0], false);
          }
          else {
            o = 0;
            foreach (int id in IdArray) {
              if (id == initialspinnerposition) {
                DbSelect.SetText(CodArray[o], false);
              }
              o++;
            }
          }
          // From here on initialspinnerposition holds a position in CodArray, not a database id.
          // If the field matches no code, IndexOf gives -1, the indexing below throws, and the
          // catch shows the error.
          initialspinnerposition = Array.IndexOf(CodArray, DbSelect.Text);
          Settings.Database = IdArray[initialspinnerposition];
          LogWithAzure = AzureAuthArray[initialspinnerposition] == 1;
          userCard.Visibility = LogWithAzure ? ViewStates.Gone : ViewStates.Visible;
          passCard.Visibility = LogWithAzure ? ViewStates.Gone : ViewStates.Visible;
          LoginBtn.Text = LogWithAzure ? "MSAL Login" : "Login";

          // The lambda captures initialspinnerposition and updates it on Yes, so later clicks are
          // compared with the last accepted row. DbSelect_ItemSelected, subscribed below, also
          // runs on every click and has already switched Settings.Database and the Azure layout
          // before the dialog is answered.
          DbSelect.ItemClick += delegate (object sender, AdapterView.ItemClickEventArgs e) {
            if (e.Position != initialspinnerposition) {
              new Android.App.AlertDialog.Builder(this)
              .SetCancelable(false)
              .SetMessage(GetString(Resource.String.dbSwitchDialog))
              .SetPositiveButton(GetString(Resource.String.btn_Si), delegate {
                dbmgr.OpenConnection();
                // Switching database deletes all local records first. If DropAll fails,
                // FinishAffinity closes every activity of the task.
                if (!LocalQuery.DropAll(dbmgr)) {
                  Global.PopDialog(this, "Unable to Delete Records \n App will exit.", true);
                  FinishAffinity();
                }
                dbmgr.CloseConnection();
                Settings.Database = IdArray[e.Position];
                initialspinnerposition = e.Position;
              })
              .SetNegativeButton("No", delegate {
                // No puts the previous code back in the field and restores its id in
                // Settings.Database.
                DbSelect.SetText(CodArray[initialspinnerposition], false);
                Settings.Database = IdArray[initialspinnerposition];
              })
              .Create()
              .Show();

            }

          };

        }
        catch (Exception ex) {
          // Any failure while loading the list, including the service call, ends here as a dialog;
          // the screen stays usable.
          Global.PopDialog(this, ex.Message, true);
        }
      }
      // These handlers are attached only after the IP text and SSL box have been filled, so
      // setting them above does not fire Ip_TextChanged or SSL_CheckedChanged.
      LoginBtn.Click += LoginBtn_Click;
      TxtIp.TextChanged += Ip_TextChanged;
      ChkSSL.CheckedChange += SSL_CheckedChanged;
      DbSelect.ItemClick += DbSelect_ItemSelected;

      string usr = "";
      string pwd = "";
      dbmgr.OpenConnection();
      // TakeSavedData returns the last stored credentials. When there are some, they are shown,
      // and Continue(true) logs in at once unless the stored mode is Azure or the launching intent
      // set "OUT" to true.
      bool result = LocalQuery.TakeSavedData(ref usr, ref pwd, dbmgr);
      dbmgr.CloseConnection();
      if (result) {
        TxtUser.Text = usr;
        TxtPwd.Text = pwd;
        bool OnlyOut = Intent.GetBooleanExtra("OUT", false);
        if (!LocalQuery.LogWithAzure && !OnlyOut)
          Continue(true);
      }
    }

    /// <summary>
    /// Maps the clicked position to its id and Azure flag and switches the layout: Azure rows hide
    /// the user and password fields and turn the button into MSAL Login.
    /// </summary>
    private void DbSelect_ItemSelected(object sender, AdapterView.ItemClickEventArgs e) {
      Settings.Database = IdArray[e.Position];
      LogWithAzure = AzureAuthArray[e.Position] == 1;
      userCard.Visibility = LogWithAzure ? ViewStates.Gone : ViewStates.Visible;
      passCard.Visibility = LogWithAzure ? ViewStates.Gone : ViewStates.Visible;
      LoginBtn.Text = LogWithAzure ? "MSAL Login" : "Login";
    }

    /// <summary>
    /// An IP that differs from Settings.Service hides the database and credential fields and turns
    /// the button into the service-login action, since the loaded list came from the stored
    /// service. Typing the stored value back restores the normal layout.
    /// </summary>
    void Ip_TextChanged(object sender, Android.Text.TextChangedEventArgs e) {
      if (first != 1) {
        if (Convert.ToString(e.Text) != Settings.Service) {
          LoginBtn.Text = GetString(Resource.String.btn_loginservice);
          spinnerCard.Visibility = ViewStates.Gone;
          userCard.Visibility = ViewStates.Gone;
          passCard.Visibility = ViewStates.Gone;
        }
        else {
          LoginBtn.Text = "LOGIN";
          spinnerCard.Visibility = ViewStates.Visible;
          userCard.Visibility = ViewStates.Visible;
          passCard.Visibility = ViewStates.Visible;
        }
      }
    }

    /// <summary>
    /// Same rule as Ip_TextChanged, keyed on the SSL box compared with Settings.SSL.
    /// </summary>
    void SSL_CheckedChanged(object sender, CompoundButton.CheckedChangeEventArgs e) {
      if (first != 1) {
        if (e.IsChecked != Settings.SSL) {
          LoginBtn.Text = GetString(Resource.String.btn_loginservice);
          spinnerCard.Visibility = ViewStates.Gone;
          userCard.Visibility = ViewStates.Gone;
          passCard.Visibility = ViewStates.Gone;
        }
        else {
          LoginBtn.Text = "LOGIN";
          spinnerCard.Visibility = ViewStates.Visible;
          userCard.Visibility = ViewStates.Visible;
          passCard.Visibility = ViewStates.Visible;
        }
      }
    }

    /// <summary>
    /// Returns true only when an Azure AD token was obtained and Microsoft Graph returned a
    /// non-empty mail address. It writes that address to TxtUser and clears TxtPwd; every failure
    /// shows a dialog and returns false. It does not log into the service itself: LoginBtn_Click
    /// calls Continue afterwards with those fields.
    /// </summary>
    public async Task<bool> ADSignInAsync() {
      AuthenticationResult AuthResult;
      try {
        // A new client is built on each call from the ids that GetCommesse stored in Global. The
        // redirect URI must match the one registered for the application.
        Global.identityClient = PublicClientApplicationBuilder.Create(Global.AppId)
            .WithRedirectUri("msauth://com.dorlelor.mig7app/0%2FNYQfmX%2B%2Fe7lWxagN8Bq0v9PRc%3D")
            .WithTenantId(Global.TenantId)
            .WithAuthority("https://login.microsoftonline.com/common", true)
            .Build();
        // The silent attempt reuses the first cached account. When MSAL needs user interaction, it
        // throws MsalUiRequiredException, which moves to the interactive branch.
        var accounts = await Global.identityClient.GetAccountsAsync();
        IEnumerable<IAccount> accts = accounts;
        IAccount firstAccount = accts.FirstOrDefault();

        AuthResult = await Global.identityClient.AcquireTokenSilent(new string[] { "User.Read" }, firstAccount)
            .ExecuteAsync();
      }
      catch (MsalUiRequiredException) {
        try {
          // The embedded web view is asked for only when the device reports the system WebView
          // feature; otherwise MSAL uses the system browser.
          var hasWebView = PackageManager.HasSystemFeature("android.software.webview");
          // ConfigureAwait(false) lets the rest of the method resume on a pool thread, which is
          // why all later UI work is wrapped in RunOnUiThread.
          AuthResult = await Global.identityClient.AcquireTokenInteractive(new string[] { "User.Read" })
                       .WithParentActivityOrWindow(this).WithUseEmbeddedWebView(hasWebView)
                       .ExecuteAsync().ConfigureAwait(false);
        }
        catch (Exception e2) {
          RunOnUiThread(() => { Global.PopDialog(this, e2.Message, true); });
          return false;
        }
      }
      catch (Exception e1) {
        RunOnUiThread(() => { Global.PopDialog(this, e1.Message, true); });
        return false;
      }
      if (AuthResult is null) {
        RunOnUiThread(() => { Global.PopDialog(this, "AuthResult is null", true); });
        return false;
      }

      if (string.IsNullOrEmpty(AuthResult.AccessToken)) {
        RunOnUiThread(() => { Global.PopDialog(this, "AccessToken is empty", true); });
        return false;
      }

      var json = await GetHttpContentWithTokenAsync(AuthResult.AccessToken);
      string result = json;
      if (string.IsNullOrEmpty(result)) {
        RunOnUiThread(() => { Global.PopDialog(this, "Token read but content is empty", true); });
        return false;
      }

      var jobject = JObject.Parse(result);
      // The mail property is read with ?., so a missing property gives null and is reported
      // through the empty check.
      string Username = jobject["mail"]?.ToString();
      if (string.IsNullOrEmpty(Username)) {
        RunOnUiThread(() => { Global.PopDialog(this, "Token read and deciphered but userPrincipalName is empty", true); });
        return false;
      }
      RunOnUiThread(() => {
        TxtUser.Text = Username;
        TxtPwd.Text = "";
      });
      return true;

    }

    /// <summary>
    /// Calls Microsoft Graph /v1.0/me with the bearer token and returns the body text whatever the
    /// HTTP status, so an error response comes back as JSON and fails the caller's mail check. Only
    /// a thrown exception shows a dialog and returns null.
    /// </summary>
    public async Task<string> GetHttpContentWithTokenAsync(string token) {
      try {
        var httpClient = new HttpClient();
        var request = new HttpRequestMessage(HttpMethod.Get, "https://graph.microsoft.com/v1.0/me");
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
        var httpResponseMessage = await httpClient.SendAsync(request).ConfigureAwait(false);

        return await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(false);
      }
      catch (Exception ex) {
        RunOnUiThread(() => { Global.PopDialog(this, $"Graph API exception: {ex.Message}", true); });
        return null;
      }
    }

    protected override void OnActivityResult(int requestCode, Result resultCode, Intent data) {
      base.OnActivityResult(requestCode, resultCode, data);
      // Hands the activity result to MSAL so an interactive sign-in started with
      // WithParentActivityOrWindow(this) can finish when the browser returns.
      AuthenticationContinuationHelper.SetAuthenticationContinuationEventArgs(requestCode, resultCode, data);
    }

    async void LoginBtn_Click(object sender, EventArgs e) {
      DBManager dbmgr = new DBManager();
      dbmgr.AutoInit();
      // Local lookups of the same views that the fields TxtIp and ChkSSL hold.
      var TxtIp = FindViewById<TextInputEditText>(Resource.Id.Ip);
      var ChkSSL = FindViewById<MaterialCheckBox>(Resource.Id.ChkSSL);
      if (first != 1) {
        // If the address or SSL flag differ from the stored ones, the list and local records
        // belong to another service. On Yes all local records are deleted, first-time mode is set,
        // and Continue(true) loads the new list and preselects its first row.
        if (TxtIp.Text != Settings.Service || ChkSSL.Checked != Settings.SSL) {

          new Android.App.AlertDialog.Builder(this)
          .SetCancelable(false)
          .SetMessage(GetString(Resource.String.serviceSwitchDialog))
          .SetPositiveButton(GetString(Resource.String.btn_Si), delegate {
            dbmgr.OpenConnection();
            if (!LocalQuery.DropAll(dbmgr)) {
              Global.PopDialog(this, "Unable to Delete Records \n App will exit.", true);
              dbmgr.CloseConnection();
              FinishAffinity();
              return;
            }
            first = 1;
            LogWithAzure = false;
            dbmgr.CloseConnection();
            Continue(true);
          })
          .SetNegativeButton("No", delegate {

          })
          .Show();

        }
        else {

          bool succ = true;
          // Azure databases need a successful sign-in first; Continue then logs in with the mail
          // address that ADSignInAsync put into TxtUser.
          if (LogWithAzure)
            succ = await ADSignInAsync();

          if (!succ) return;
          Continue();

        }
      }
      else {

        bool succ = true;
        if (LogWithAzure)
          succ = await ADSignInAsync();

        if (!succ) return;
        Continue();
      }
    }
    /// <summary>
    /// Unpacks the user row returned by GlobalService.Autentica into typed values. It passes them
    /// to LocalQuery.SalvaInfo with the credentials Continue stored in Settings, the signature
    /// roles and the Azure flag, and returns that call's result and StrError unchanged.
    /// </summary>
    public static bool SalvaInfo(DataRow row, List<string> Firme, ref string StrError, DBManager dbmgr, bool LogWithAzure) {
      var usr = Settings.Username;
      var pwd = Settings.Password;
      // Direct casts need each column to hold exactly the cast type; a DBNull or other type throws
      // InvalidCastException, which Continue's catch turns into an error dialog.
      string NomeEsteso = (string)row["NomeEsteso"];
      int id_op = (int)row["IdOper"];
      string cod_op = (string)row["CodOper"];
      string desc_op = (string)row["DescOper"];
      int id_forn = (int)row["IdForni"];
      string cod_forn = (string)row["CodForni"];
      string desc_forn = (string)row["DescForni"];
      string lstidstrutt = (string)row["LstIdStruttur"];
      int CanSeeNewMan = (int)row["CanSeeNewMan"];
      int CanCreate = (int)row["CanCreate"];
      int CanConfirm = (int)row["CanConfirm"];
      int CanOpen = (int)row["CanOpen"];
      int CanEditRich = (int)row["CanEditRich"];
      int CanEditConf = (int)row["CanEditConf"];
      int CanEditApe = (int)row["CanEditApe"];
      int CanClose = (int)row["CanClose"];
      int CanReadElem = (int)row["CanReadElem"];
      int MIGIM = (int)row["MIGIM"];
      int MIGWaste = (int)row["MIGWaste"];
      int MIGRCM = (int)row["MIGRCM"];
      string MagIds = (string)row["MagIds"];
      string MagCods = (string)row["MagCods"];
      int LavListObb = (int)row["LavListObb"];
      int RicamListObb = (int)row["RicamListObb"];
      int LavConsObb = (int)row["LavConsObb"];
      int RicamConsObb = (int)row["RicamConsObb"];
      int AskFermo = (int)row["AskFermo"];
      int BarCodeInApe = (int)row["BarCodeInApe"];
      int BarCodeInCons = (int)row["BarCodeInCons"];
      int CanSignApertura = (int)row["CanSignApertura"];
      int CanSignConsuntivazione = (int)row["CanSignConsuntivazione"];
      int CanSignSospensione = (int)row["CanSignSospensione"];
      int RequiredSignApertura = (int)row["RequiredSignApertura"];
      int RequiredSignConsuntivazione = (int)row["RequiredSignConsuntivazione"];
      int RequiredSignSospensione = (int)row["RequiredSignSospensione"];
      int TAGRequired = (int)row["TAGRequired"];
      int CanSignApprovazione = (int)row["CanSignApprovazione"];
      int RequiredSignApprovazione = (int)row["RequiredSignApprovazione"];
      int ApprovazioneEnabled = (int)row["ApprovazioneEnabled"];
      int RequiredApprovazione = (int)row["RequiredApprovazione"];
      int CanApprove = (int)row["CanApprove"];
      int CanValidate = (int)row["CanValidate"];
      int CanSignValidazione = (int)row["CanSignValidazione"];
      int RequiredSignValidazione = (int)row["RequiredSignValidazione"];
      // IdEnteRichiedente is the only column allowed to be DBNull, which becomes an empty int?.
      // PriorOblg goes through Convert.ToInt32, so it accepts any numeric type.
      int? IdEnteRichiedente = row["IdEnteRichiedente"] != DBNull.Value ? Convert.ToInt32(row["IdEnteRichiedente"]) : new int?();
      int PriorOblg = Convert.ToInt32(row["PriorOblg"]);
      int CanApprovProgr = (int)row["CanApprovProgr"];
      int CanSignApprovProgr = (int)row["CanSignApprovProgr"];
      int RequiredSignApprovProgr = (int)row["RequiredSignApprovProgr"];
      int RequiredNoteRich = (int)row["RequiredNoteRich"];
      int RequiredNoteConf = (int)row["RequiredNoteConf"];

      return LocalQuery.SalvaInfo(

        usr, pwd, NomeEsteso, id_op, cod_op, desc_op, id_forn, cod_forn,
        desc_forn, lstidstrutt, CanSeeNewMan, CanCreate, CanConfirm, CanOpen, CanEditRich, CanEditConf, CanEditApe, CanClose, CanReadElem, MIGIM, MIGWaste,
        MIGRCM, MagIds, MagCods, LavListObb, RicamListObb, LavConsObb, RicamConsObb, AskFermo, BarCodeInApe, BarCodeInCons,
        CanSignApertura, CanSignConsuntivazione, CanSignSospensione, RequiredSignApertura, RequiredSignConsuntivazione, RequiredSignSospensione, TAGRequired,
        CanSignApprovazione, RequiredSignApprovazione, ApprovazioneEnabled, RequiredApprovazione, CanApprove, CanValidate, CanSignValidazione, RequiredSignValidazione,
        IdEnteRichiedente, PriorOblg, CanApprovProgr, CanSignApprovProgr, RequiredSignApprovProgr, RequiredNoteRich, RequiredNoteConf,
        Firme, LogWithAzure, (int)row["F_RilevazService"], ref StrError, dbmgr);
    }
    /// <summary>
    /// Copies the four inputs to Settings on the UI thread, then does all network and database work
    /// on a new thread and returns to the UI through RunOnUiThread. setzero only matters in
    /// first-time mode, where it forces the first row to be preselected instead of the stored one.
    /// </summary>
    void Continue(bool setzero = false) {
      var Load = Global.Loading(this, GetString(Resource.String.progressDialog_2));
      Load.Show();
      Settings.Username = TxtUser.Text;
      Settings.Password = TxtPwd.Text;
      Settings.Service = TxtIp.Text;
      Settings.SSL = ChkSSL.Checked;

      new Thread(() => {
        DBManager dbmgr = new DBManager();
        dbmgr.AutoInit();
        // An empty service closes the loader with no message.
        if (Settings.Service == "") {
          RunOnUiThread(() => {

            Load.Dismiss();
          });
          return;
        }
        MainActivity context = this;
        try {
          string url = "http" + (Settings.SSL ? "s://" : "://") + $"{Settings.Service}";
          if (url.ToLower().Contains("migappservice")) {
            url = $"{url}/WebService.asmx";
          }
          else {
            url = $"{url}/MIGAppService/WebService.asmx";
          }
          Global.GlobalService.Url = url;
        }
        catch (Exception ex) { RunOnUiThread(() => { Global.PopDialog(context, ex.Message, true); Load.Dismiss(); }); return; }


        string strErr = "";
        // IsConn probes the service and reports the failure through w.
        IsConn = Global.IsConn(out Exception w);
        if (!IsConn) {

          #region ServiceOffline
          // If a message mentions "inner", the text one level down is used, or two levels down
          // (with a leading space) when that one mentions it too. So a wrapped error shows its
          // innermost message.
          string message = "";
          if (w != null) {
            if (w.Message.Contains("inner")) {
              if (w.InnerException.Message.Contains("inner")) {
                message = " " + w.InnerException.InnerException.Message;
              }
              else {
                message = w.InnerException.Message;
              }
            }
            else {
              message = w.Message;
            }
          }
          // In first-time mode there is nothing stored to fall back on, so an unreachable service
          // ends the attempt.
          if (first == 1) {
            RunOnUiThread(() => { Load.Dismiss(); Global.PopDialog(context, context.GetString(Resource.String.loginError_serviceNR) + "\n" + message, true); });
          }
          else {
            dbmgr.OpenConnection();

            // Offline login checks the typed credentials against those stored locally for this
            // service. On success the session is marked offline and StartSecond opens the main
            // screen on local data.
            bool result = LocalQuery.Autentica(Settings.Username, Settings.Password, Settings.Service, dbmgr);
            if (result) {
              Global.GOnline = false;
              LocalQuery.SetLastAccess(dbmgr);
              dbmgr.CloseConnection();
              RunOnUiThread(() => {
                StartSecond(dbmgr, Load);
              });
            }
            else {
              RunOnUiThread(() => { Load.Dismiss(); Global.PopDialog(context, context.GetString(Resource.String.login_not_autheticated) + "\n" + message, true); });
              dbmgr.CloseConnection();
            }

          }
          #endregion
        }
        else {
          if (first == 1) {
            #region Prima
            try {
              RunOnUiThread(() => {
                DbSelect.Enabled = true;
                spinnerCard.Visibility = ViewStates.Visible;
                userCard.Visibility = ViewStates.Visible;
                passCard.Visibility = ViewStates.Visible;
              });
              string secretId = "";
              string tenantId = "";
              // Same list loading as OnCreate's online branch, done here because first-time mode
              // had no reachable service when the screen was built.
              DBS = Global.GlobalService.GetCommesse(ref strErr, ref secretId, ref tenantId);
              Global.AppId = secretId;
              Global.TenantId = tenantId;
              CodArray = new string[DBS.Tables[0].Rows.Count];
              IdArray = new int[DBS.Tables[0].Rows.Count];
              AzureAuthArray = new int[DBS.Tables[0].Rows.Count];

              int o = 0;
              foreach (DataRow dr in DBS.Tables[0].Rows) {
                IdArray[o] = (int)dr["Id"];
                CodArray[o] = (string)dr["Codice"];
                AzureAuthArray[o] = Convert.ToInt32(dr["F_AzureAD"]);
                o++;
              }

              var adapter = new ArrayAdapter(this, global::Android.Resource.Layout.SimpleListItemActivated1, CodArray);

              RunOnUiThread(() => { DbSelect.Adapter = adapter; });

              dbmgr.OpenConnection();
              int initialspinnerposition = LocalQuery.GetDB(dbmgr);
              dbmgr.CloseConnection();
              // On two bools, | evaluates both sides and gives the same result as ||. Setzero, set
              // by a service switch, ignores the id stored for the old service.
              if (initialspinnerposition == -2 | setzero) {
                RunOnUiThread(() => {
                  DbSelect.SetText(CodArray[0], false);
                  LogWithAzure = AzureAuthArray[0] == 1;
                  userCard.Visibility = LogWithAzure ? ViewStates.Gone : ViewStates.Visible;
                  passCard.Visibility = LogWithAzure ? ViewStates.Gone : ViewStates.Visible;
                  LoginBtn.Text = LogWithAzure ? "MSAL Login" : "Login";
                });
              }
              else {
                o = 0;
                foreach (int id in IdArray) {
                  if (id == initialspinnerposition) {
                    // pos copies o for the queued lambda; capturing o itself would let the lambda
                    // see the value after the loop moved on.
                    int pos = o;
                    RunOnUiThread(() => {
                      DbSelect.SetText(CodArray[pos], false);
                      LogWithAzure = AzureAuthArray[pos] == 1;
                      userCard.Visibility = LogWithAzure ? ViewStates.Gone : ViewStates.Visible;
                      passCard.Visibility = LogWithAzure ? ViewStates.Gone : ViewStates.Visible;
                    });
                  }
                  o++;
                }
              }
              // Posted after the SetText lambdas above, and posts from one thread run in order, so
              // DbSelect.Text already holds the chosen code when it is mapped back to its id.
              RunOnUiThread(() => {
                Settings.Database = IdArray[Array.IndexOf(CodArray, DbSelect.Text)];
              });
              // Leaves first-time mode, so the next button press runs the full login branch below.
              first = 0;
              RunOnUiThread(() => {
                // Saves the service and SSL flag. Doubling each single quote keeps the value a
                // valid SQL string literal: o'x is written as 'o''x'.
                Global.Gdbmgr.Execute($"UPDATE Opzioni SET Service='{Settings.Service?.Replace("'", "''")}', SSL={(Settings.SSL ? 1 : 0)}");
                Load.Dismiss();
                LoginBtn.Text = LogWithAzure ? "MSAL Login" : "Login";
              });
            }
            catch (Exception ex) {
              RunOnUiThread(() => { Load.Dismiss(); Global.PopDialog(context, ex.Message, true); });
            }
            #endregion
          }
          else {

            #region Dopo
            try {
              // CheckVersion is posted to the UI thread because it may show dialogs. This thread
              // loops until CheckVersion replaces the -2 in VerInfo and goes on only for 4; any
              // other code has already shown its own message or update prompt.
              if (!Global.Sicur) {
                VerInfo = -2;
                RunOnUiThread(() => {
                  CheckVersion(Settings.Database);
                });

                do {

                } while (VerInfo == -2);

                if (VerInfo != 4) {
                  RunOnUiThread(() => { Load.Dismiss(); });
                  return;
                }
              }






              // Autentica returns null on failure, with the reason in strErr. On success table 0
              // holds the user row and table 1 the signature roles.
              DataSet Auth = Global.GlobalService.Autentica(Settings.Database, Settings.Username, Settings.Password, ref strErr);

              if (!(Auth is null)) {
                string savedUser = "";
                string savedPwd = "";
                dbmgr.OpenConnection();
                LocalQuery.TakeSavedData(ref savedUser, ref savedPwd, dbmgr);

                // The same user, or a device with no saved user, keeps the local records. A
                // different user gets the confirmation below, which wipes them first.
                if (savedUser == Settings.Username || savedUser == "") {
                  Global.Gdbmgr.Execute($"UPDATE Opzioni SET Service='{Settings.Service?.Replace("'", "''")}', SSL={(Settings.SSL ? 1 : 0)}");
                  int o = 0;
                  // The choice is saved only when the selector is enabled, which OnCreate does not
                  // do after an offline start. The loop writes just the row at the selected code's
                  // position.
                  if (DbSelect.Enabled) {
                    foreach (int id in IdArray) {
                      if (o == Array.IndexOf(CodArray, DbSelect.Text)) {
                        LocalQuery.SetDB(IdArray[o], CodArray[o], dbmgr);
                      }
                      o++;
                    }
                  }


                  DataRow r = Auth.Tables[0].Rows[0];
                  Global.GNomeEst = (string)r["NomeEsteso"];
                  Global.GFesterno = Convert.ToInt32(r["F_Esterno"]);
                  List<string> Firme = new List<string>();
                  foreach (DataRow dr in Auth.Tables[1].Rows) {
                    Firme.Add(dr["Ruolo"].ToString());
                  }
                  bool result = SalvaInfo(r, Firme, ref strErr, dbmgr, LogWithAzure);

                  if (!result) {
                    RunOnUiThread(() => {
                      Load.Dismiss();
                      Global.PopDialog(context, strErr, true);
                    });
                    dbmgr.CloseConnection();
                    return;
                  }
                  else {
                    // GOnline records that this session authenticated against the service.
                    Global.GOnline = true;
                    LocalQuery.SetLastAccess(dbmgr);
                    RunOnUiThread(() => {
                      StartSecond(dbmgr, Load);
                    });
                  }
                }
                else {
                  // The dialog is built on the UI thread. Yes deletes all local records and
                  // repeats the save steps of the branch above there; No only closes the loader
                  // and the connection.
                  RunOnUiThread(() => {
                    new Android.App.AlertDialog.Builder(this)
                    .SetCancelable(false)
                    .SetMessage(GetString(Resource.String.dbAndUserDifferent))
                    .SetPositiveButton(GetString(Resource.String.btn_Si), delegate {
                      dbmgr.OpenConnection();
                      if (!LocalQuery.DropAll(dbmgr)) {
                        dbmgr.CloseConnection();
                        Global.PopDialog(this, "Unable to Delete Records \n App will exit.", true);
                        FinishAffinity();
                        return;
                      }
                      int o = 0;
                      foreach (int id in IdArray) {
                        if (o == Array.IndexOf(CodArray, DbSelect.Text)) {
                          LocalQuery.SetDB(IdArray[o], CodArray[o], dbmgr);
                        }
                        o++;
                      }




                      DataRow r = Auth.Tables[0].Rows[0];
                      List<string> Firme = new List<string>();
                      foreach (DataRow dr in Auth.Tables[1].Rows) {
                        Firme.Add(dr["Ruolo"].ToString());
                      }
                      Global.GNomeEst = (string)r["NomeEsteso"];
                      Global.GFesterno = Convert.ToInt32(r["F_Esterno"]);
                      bool result = SalvaInfo(r, Firme, ref strErr, dbmgr, LogWithAzure);
                      if (!result) {
                        Load.Dismiss();
                        dbmgr.CloseConnection();
                        Global.PopDialog(this, strErr, true);
                        return;
                      }
                      else {
                        Global.GOnline = true;
                        LocalQuery.SetLastAccess(dbmgr);
                        StartSecond(dbmgr, Load);
                      }


                    })
                    .SetNegativeButton("No", delegate {
                      Load.Dismiss();
                      dbmgr.CloseConnection();

                    })
                    .Create()
                    .Show();
                  });
                }
              }
              else {
                // strErr holds the reason Autentica reported.
                RunOnUiThread(() => {
                  Load.Dismiss();
                  Global.PopDialog(context, strErr, true);
                });
              }
            }
            catch (Exception ex) {
              RunOnUiThread(() => {
                Load.Dismiss();
                Global.PopDialog(context, ex.Message, true);
              });
              // The return leaves the worker thread after the error dialog is posted; nothing
              // after it runs.
              return;
            }
            #endregion
          }
        }

      }).Start();
    }
    public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults) {
      // The permissions plugin is told about the result first, then the base activity.
      Plugin.Permissions.PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);

      base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

      //Check if permissions were granted or denied
      switch (requestCode) {
        case requestWriteId: {
            // An empty result array (the request was interrupted) changes nothing.
            if (grantResults.Length <= 0) {
              return;
            }

            // Only the first result is checked, which is the first permission of whichever array
            // OnCreate requested.
            if (grantResults[0] != Android.Content.PM.Permission.Granted) {
              Global.PopToast(this, "ExternalStorage writing permission denied", ToastLength.Short, Color.White, GravityFlags.CenterHorizontal | GravityFlags.Bottom, 0, 40, null);
            }
            break;
          }
      }
    }
    #region RetrieveDb
    /// <summary>
    /// Copies the app's database file on the UI thread, in 4048-byte chunks, to MIGDB.db in the
    /// app-specific external files directory, where RetrieveDB looks for it.
    /// </summary>
    void MoveDB() {
      Android.App.Dialog Dialog1 = Global.Loading(this, GetString(Resource.String.progressDialog_db));
      Dialog1.Show();
      Java.IO.File file = new Java.IO.File(Global.DBPath());
      InputStream input = null;
      OutputStream output = null;
      try {
        input = new FileInputStream(file);
        output = new FileOutputStream(System.IO.Path.Combine(GetExternalFilesDir(null).Path, "MIGDB.db"));
        var buffer = new byte[4048];

        int length;
        // Java's InputStream.Read returns -1 at end of stream, which ends the loop; each chunk is
        // flushed as soon as it is written.
        while ((length = input.Read(buffer)) > 0) {
          output.Write(buffer, 0, length);
          output.Flush();
        }
        output.Close();
        input.Close();
        Dialog1.Dismiss();
      }
      catch (Exception e) {
        CloseQuiet(output);
        CloseQuiet(input);
        Dialog1.Dismiss();
        Global.PopDialog(this, e.Message, true);
      }
    }
    /// <summary>
    /// Closes a stream if there is one and swallows any error, so cleanup in a catch block cannot
    /// throw again.
    /// </summary>
    private static void CloseQuiet(ICloseable c) {
      try { c?.Close(); } catch { }
    }
    public void RetrieveDB() {
      // Reads the local schema version from Opzioni. Only below 1 is an external MIGDB.db copy
      // with a higher version offered as a restore.
      int version = Convert.ToInt32(Global.Gdbmgr.GetOneData("SELECT Versione FROM Opzioni"));

      if (version < 1) {
        Java.IO.File f2 = new Java.IO.File(System.IO.Path.Combine(GetExternalFilesDir(null).Path, "MIGDB.db"));

        if (f2.Exists()) {
          DBManager dbmgr = new DBManager();
          dbmgr.InitializeConn(System.IO.Path.Combine(GetExternalFilesDir(null).Path, "MIGDB.db"));
          dbmgr.OpenConnection();
          int newDBVersion = Convert.ToInt32(dbmgr.GetOneData("SELECT Versione FROM Opzioni"));
          dbmgr.CloseConnection();

          if (newDBVersion > version) {
            Dialog dialog = new Dialog(this);
            dialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
            dialog.SetCancelable(false);
            dialog.SetContentView(Resource.Layout.MigDialog);

            TextView txt = dialog.FindViewById<TextView>(Resource.Id.customDialog_title);
            txt.Text = GetString(Resource.String.switchver);
            TextViewCompat.SetTextAppearance(txt, global::Android.Resource.Style.TextAppearanceDeviceDefaultSmall);
            txt.Gravity = GravityFlags.Center;
            txt.SetTextColor(new Color(0, 0, 0));

            Button b1 = dialog.FindViewById<Button>(Resource.Id.customDialog_btnPos);
            Button b2 = dialog.FindViewById<Button>(Resource.Id.customDialog_btnNeg);
            ImageView i2 = dialog.FindViewById<ImageView>(Resource.Id.customDialog_icon);
            i2.SetImageResource(Resource.Drawable.icon);

            // Overwrites the app database with the external copy and restarts through SplashScreen
            // with "Reload" so everything reopens on that file. A copy failure shows the error and
            // skips the restart.
            b1.Click += delegate {
              Android.App.Dialog Load = null;
              InputStream input = null;
              OutputStream output = null;
              try {
                Load = Global.Loading(this, GetString(Resource.String.progressDialog_db));
                Load.Show();
                dialog.Dismiss();
                input = new FileInputStream(f2);
                output = new FileOutputStream(Global.DBPath());
                var buffer = new byte[4048];

                int length;
                while ((length = input.Read(buffer)) > 0) {
                  output.Write(buffer, 0, length);
                  output.Flush();
                }
                output.Close();
                input.Close();
                Load.Dismiss();
              }
              catch (Exception e) { Load?.Dismiss(); CloseQuiet(output); CloseQuiet(input); Global.PopDialog(this, e.Message, true); return; }

              Intent intent = new Intent(this, typeof(SplashScreen));
              intent.PutExtra("Reload", true);
              StartActivity(intent);
              Finish();
            };

            // Declining upgrades the current database, then overwrites the external copy with it
            // through MoveDB.
            b2.Click += delegate {
              dialog.Dismiss();
              UpdDB();
              MoveDB();
            };
            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));
            dialog.Show();

            // The return leaves the UpdDB and MoveDB steps to the dialog's buttons.
            return;
          }


        }

        // No newer external copy: upgrade the current database, then refresh the external copy.
        UpdDB();
        MoveDB();
        return;
      }

      UpdDB();
      MoveDB();
    }
    /// <summary>
    /// Runs LocalQuery.UpdateDB behind a loader. A false result shows a dialog that closes the app
    /// on Ok, while a true result with a non-empty message shows it only as a toast.
    /// </summary>
    void UpdDB() {
      Android.App.Dialog dialog = Global.Loading(this, GetString(Resource.String.progressDialog_olddb));
      dialog.Show();
      var (Result, strError) = LocalQuery.UpdateDB();
      if (Result == false) {
        dialog.Dismiss();
        AlertDialog.Builder builder = new AlertDialog.Builder(this);
        builder.SetMessage("Error on Database update, please contact the developer.\n" + strError + "\n App will close");
        builder.SetCancelable(false)
                  .SetPositiveButton("Ok", delegate {
                    FinishAffinity();
                  });
        builder.Show();
        return;
      }
      dialog.Dismiss();
      if (strError != "") {
        Global.PopToast(this, strError, ToastLength.Short, Color.White, GravityFlags.CenterHorizontal | GravityFlags.Bottom, 0, 10, null);
      }
    }
    #endregion

    /// <summary>
    /// Forwards any "telegram" bundle extra to SecondActivity, loads the permission globals from
    /// the local database, and closes dbmgr in both outcomes. On success this activity finishes, so
    /// back does not return to the login screen.
    /// </summary>
    void StartSecond(DBManager dbmgr, Android.App.Dialog dialog) {
      Intent intent = new Intent(this, typeof(SecondActivity));
      intent.PutExtra("telegram", Intent.GetBundleExtra("telegram"));
      var (Result, strError) = LocalQuery.LoadGPermessi(dbmgr);
      dbmgr.CloseConnection();
      if (!Result) {
        dialog.Dismiss();
        // The failure dialog is given the prepared intent along with the LoadGPermessi error text.
        Global.PopDialog(this, "Error LoadPermessi\n" + strError, Resource.Drawable.ic_error, global::Android.Resource.Style.TextAppearanceMedium, GravityFlags.Center, true, false, intent, null, true);
        return;
      }
      else {
        StartActivity(intent); Finish();
        dialog.Dismiss();
      }
    }

    /// <summary>
    /// A second press within 2000 ms of the first closes every activity of the task through
    /// FinishAffinity. A lone press only shows a toast.
    /// </summary>
    public override void OnBackPressed() {
      if (doubleBackToExitPressedOnce) {
        FinishAffinity();
      }

      doubleBackToExitPressedOnce = true;
      Global.PopToast(this, GetString(Resource.String.backToExit), ToastLength.Short, Color.White, GravityFlags.CenterHorizontal | GravityFlags.Bottom, 0, 40, null);
      new Handler().PostDelayed(() => doubleBackToExitPressedOnce = false, 2000);
    }

    /// <summary>
    /// Runs on the UI thread and stores the service's answer in VerInfo, which Continue's worker
    /// thread is waiting on. 4 means go on and 0 shows the error. 1 and 2 offer a service update, 2
    /// adding a reminder to update the database through MIG, and 3 offers an app update; the
    /// service's text becomes the dialog body.
    /// </summary>
    void CheckVersion(int Db) {
      string error = "";
      VerInfo = Global.GlobalService.CheckVersion(Db, "7.8.6", ref error);
      string Login = Global.GlobalService.GetHexLogin();
      if (VerInfo == 4) {
        return;
      }
      else if (VerInfo == 0) {
        Global.PopDialog(this, error, true);
        return;
      }

      Dialog dialog = new Dialog(this);
      dialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
      dialog.SetCancelable(false);
      dialog.SetContentView(Resource.Layout.MigDialog);
      dialog.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));

      TextView txt = dialog.FindViewById<TextView>(Resource.Id.customDialog_title);
      txt.Gravity = GravityFlags.CenterHorizontal;
      Button b1 = dialog.FindViewById<Button>(Resource.Id.customDialog_btnPos);
      Button b2 = dialog.FindViewById<Button>(Resource.Id.customDialog_btnNeg);
      txt.Text = error;
      ImageView i2 = dialog.FindViewById<ImageView>(Resource.Id.customDialog_icon);
      i2.SetImageResource(Resource.Drawable.ic_update);
      // No only closes the dialog. The login stays stopped because VerInfo is not 4.
      b2.Click += delegate {
        dialog.Dismiss();
      };
      if (VerInfo == 1 || VerInfo == 2) {
        txt.Text += "\nVuoi farlo ora?";
        if (VerInfo == 2) {
          txt.Text += "\n Ricordati di aggiornare poi il database tramite MIG";
        }
        b1.Click += delegate {
          dialog.Dismiss();
          UpdateService();
        };
      }
      if (VerInfo == 3) {
        txt.Text += "\nVuoi farlo ora?";
        b1.Click += delegate {
          dialog.Dismiss();
          UpdateMIGApp(Login);
        };
      }

      dialog.Show();
    }

    /// <summary>
    /// Downloads the APK assigned to this login on a worker thread, saves it as MIGApp.apk and
    /// starts the system installer on the UI thread; any failure dismisses the loader and shows the
    /// message.
    /// </summary>
    void UpdateMIGApp(string login) {
      Android.App.Dialog Load = Global.Loading(this, "Sto scaricando il file");
      Android.Widget.TextView message = Load.FindViewById<TextView>(Resource.Id.customDialog_body);
      Load.Show();
      string err = "";
      new Thread(() => {
        try {
          byte[] byteArray = Global.DbService.DownloadAndSendLatestAssigned(login, ref err);

          // A non-empty error wins over any bytes returned, and an empty array also counts as
          // failure.
          if (err.Length > 0)
            throw new Exception(err);

          if (byteArray is null || byteArray.Length == 0)
            throw new Exception("Apk retrieving failed");

          string fileName = "MIGApp.apk";

          // App-specific Downloads directory. CreateNewFile returns false if the file already
          // exists, and FileOutputStream then overwrites it.
          string filePath = System.IO.Path.Combine(Application.Context.GetExternalFilesDir(Android.OS.Environment.DirectoryDownloads).AbsolutePath, fileName);

          Java.IO.File file = new Java.IO.File(filePath);

          file.CreateNewFile();
          FileOutputStream fos = new FileOutputStream(file);

          try {
            fos.Write(byteArray);
          }
          finally {
            fos.Close();
          }

          Java.IO.File fileOut = new Java.IO.File(filePath);
          Intent Install = new Intent("android.intent.action.VIEW");
          if ((int)Build.VERSION.SdkInt >= 24) {
            Android.Net.Uri photoURI = FileProvider.GetUriForFile(this,
                 Application.Context.ApplicationContext.PackageName + ".provider",
                 fileOut);

            Install.SetDataAndType(photoURI, "application/vnd.android.package-archive");
            IList<ResolveInfo> resInfoList = this.PackageManager
                       .QueryIntentActivities(Install, PackageInfoFlags.MatchDefaultOnly);
            foreach (var resInfo in resInfoList) {
              this.GrantUriPermission(resInfo.ActivityInfo.PackageName, photoURI, ActivityFlags.GrantReadUriPermission | ActivityFlags.GrantWriteUriPermission);
            }

            Install.SetFlags(ActivityFlags.GrantReadUriPermission | ActivityFlags.GrantWriteUriPermission | ActivityFlags.NewTask | ActivityFlags.ClearTop);
          }
          else {
            // Below API 24 a plain file URI is passed to the installer, with NewTask because the
            // start is requested from outside the normal launch flow.
            Install.SetAction(Android.Content.Intent.ActionView);
            Install.AddFlags(ActivityFlags.GrantReadUriPermission);
            Install.PutExtra("android.intent.extra.NOT_UNKNOWN_SOURCE", true);
            Install.SetDataAndType(Android.Net.Uri.FromFile(fileOut), "application/vnd.android.package-archive");
            Install.SetFlags(ActivityFlags.NewTask);
          }

          RunOnUiThread(() => {
            this.StartActivity(Install);
            Load.Dismiss();
          });

        }
        catch (Exception ex) {
          RunOnUiThread(() => {
            Load.Dismiss();
            Global.PopDialog(this, ex.Message, true);
          });
        }

      }).Start();
    }
    /// <summary>
    /// Checks the updater service with a short timeout and, if it answers, starts the service
    /// update for this login. On success it restarts through SplashScreen with "Reload". The catch
    /// covers only creating and starting the thread; the thread body reports its own outcomes
    /// through RunOnUiThread.
    /// </summary>
    void UpdateService() {
      Android.App.Dialog dialog = Global.Loading(this, "Sto aggiornando il servizio.\nPuò richiedere molto tempo");
      dialog.Show();
      try {
        new Thread(() => {
          string login = Global.GlobalService.GetHexLogin();
          Global.ServiceUpdater.Url = "http" + (Settings.SSL ? "s" : "") + "://" + Settings.Service + "/MIGAppServiceUpdater/WebService.asmx";
          // 5000 ms for the online probe; the update itself gets 10 × 60 × 1000 = 600000 ms, ten
          // minutes.
          Global.ServiceUpdater.Timeout = 5000;
          if (!Global.ServiceUpdater.IsOnline()) {
            RunOnUiThread(() => {
              dialog.Dismiss();
              Global.PopDialog(this, "Update service OFFLINE", true);
            });
            return;
          }

          Global.ServiceUpdater.Timeout = 10 * 60 * 1000;
          if (Global.ServiceUpdater.UpdateIxtaNixService(login)) {
            RunOnUiThread(() => { dialog.Dismiss(); Global.PopDialog(this, "Servizio aggiornato. La app verrà riavviata", Resource.Drawable.icon, global::Android.Resource.Style.TextAppearanceLarge, GravityFlags.Center, false, false, null, null); });
            // Reconnects to the service after the update, before the restart is posted.
            Global.IsConn();

            RunOnUiThread(() => {
              Intent intent = new Intent(this, typeof(SplashScreen));

              intent.PutExtra("Reload", true);
              StartActivity(intent);
              Finish();
            });
          }
          else {
            RunOnUiThread(() => {
              dialog.Dismiss();
              Global.PopDialog(this, "Update service OFFLINE", true);
            });
            return;
          }
        }).Start();
      }
      catch (Exception ex) {
        dialog.Dismiss();
        Global.PopDialog(this, ex.Message, true);
      }
    }

    /// <summary>
    /// Asks for confirmation, then uploads a compressed copy of the local database for the current
    /// database id and user on a worker thread, reporting the result with a toast or dialog.
    /// </summary>
    void ShareDB() {

      Dialog dialog = new Dialog(this);
      dialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
      dialog.SetCancelable(false);
      dialog.SetContentView(Resource.Layout.MigDialog);

      TextView txt = dialog.FindViewById<TextView>(Resource.Id.customDialog_title);
      txt.Text = GetString(Resource.String.btn_upldb);
      TextViewCompat.SetTextAppearance(txt, global::Android.Resource.Style.TextAppearanceDeviceDefaultSmall);
      txt.Gravity = GravityFlags.Center;
      txt.SetTextColor(new Color(0, 0, 0));

      Button b1 = dialog.FindViewById<Button>(Resource.Id.customDialog_btnPos);
      Button b2 = dialog.FindViewById<Button>(Resource.Id.customDialog_btnNeg);
      ImageView i2 = dialog.FindViewById<ImageView>(Resource.Id.customDialog_icon);
      i2.SetImageResource(Resource.Drawable.icon);

      b1.Click += delegate {
        try {
          dialog.Dismiss();
          Android.App.Dialog Load = Global.Loading(this, GetString(Resource.String.progressDialog_2));
          Load.Show();
          new Thread(() => {
            // IsSyncro stays true for the whole upload and is cleared at the end of the thread
            // whichever branch ran.
            Settings.IsSyncro = true;
            bool dbConnected = Global.IsDbConn();
            if (dbConnected) {
              RunOnUiThread(() => { Load.FindViewById<TextView>(Resource.Id.customDialog_body).Text = GetString(Resource.String.loading_uploadRemoteDb); });
              try {
                // The whole database file is read into memory and compressed before sending, and
                // SendDB gets a 10-minute timeout.
                var NewFile = Global.Compress(System.IO.File.ReadAllBytes(Global.DBPath()));
                Global.DbService.Timeout = 10 * 60 * 1000;
                if (Global.DbService.SendDB(NewFile, Settings.Database, Settings.Username, "<DB_UPLOAD_PASSWORD>")) {

                  RunOnUiThread(() => { Load.Dismiss(); Global.PopToast(this, "Uploaded", ToastLength.Long, Color.LightGreen, GravityFlags.CenterHorizontal | GravityFlags.Top, 0, Global.GetActionBarHeight(this) + 10, null); });
                }
                else {

                  RunOnUiThread(() => { Load.Dismiss(); Global.PopToast(this, "Upload failed", ToastLength.Long, Color.Orange, GravityFlags.CenterHorizontal | GravityFlags.Top, 0, Global.GetActionBarHeight(this) + 10, null); });

                }
              }
              catch (Exception ex) { RunOnUiThread(() => { Load.Dismiss(); Global.PopDialog(this, ex.Message, true); }); }
            }
            else {
              // No reachable database service: nothing is sent and a non-error message is shown.
              RunOnUiThread(() => { Load.Dismiss(); Global.PopDialog(this, GetString(Resource.String.internet_no), false); });
            }
            Settings.IsSyncro = false;
          }).Start();

        }
        catch (Exception ex) { Global.PopDialog(this, ex.Message, true); }
      };
      b2.Click += delegate {
        dialog.Dismiss();
      };
      dialog.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));
      dialog.Show();

    }
  }
}
