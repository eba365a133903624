/*
 * Shows one work order from the local copy as tab pages and drives its state changes. OnCreate
 * reads the order row once and derives its state, suspension, multi-asset and multi-warehouse
 * facts from it; it then builds the pages and wires the close and next-state buttons, and the menu
 * offers further actions filtered by the same facts. Every server action goes through Esegui,
 * which runs it on a worker thread and on success restarts the activity through Reload, so every
 * page is rebuilt from the local data. Archive picks return in OnActivityResult, keyed by request
 * code, and the pages report their step and operation-type counts back through the badge methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.Lifecycle;
using AndroidX.ViewPager2.Adapter;
using AndroidX.ViewPager2.Widget;
using Google.Android.Material.Button;
using Google.Android.Material.Tabs;
using Google.Android.Material.TextField;
using migapp.Adapter;
using migapp.Helpers;

namespace migapp
{
    /// <summary>
    /// Work order screen: tabs with the details, the assets of a multi-asset order, the work steps,
    /// the operation types, the spare parts and the measures (the ChaMan_* pages). The pages start
    /// the archive picker through this activity, so the picked steps (code 5) and operation types (code 8) are added here;
    /// the screen then restarts on the same tab, because the pages build their lists once.
    /// The next-state button (Global.GeneraNextBtn) and the menu change the order's state: on the
    /// server first, then in the local copy; a signature (SignDialog) or a note (NoteDialog) is
    /// asked first where the permissions want one.
    /// </summary>
    [Activity(Label = "MIGApp", Icon = "@drawable/Icon", Theme = "@style/MIGTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class ChangeManNew : InitFragActivity
    {
        /// <summary>
        /// Order id from the "IdMan" extra, 0 when the extra is missing; a negative id hides the
        /// next-state button and several menu items.
        /// </summary>
        private int idman;
        private TabLayout tabLayout;
        private Dialog Load;
        /// <summary>
        /// Tab positions of the steps and operation-type pages. They move up by one when the assets
        /// page is present, so badges and Reload use these values instead of fixed numbers.
        /// </summary>
        private int posLavori, posTipOp;
        /// <summary>
        /// Last count reported for each tab position, kept so ShowBadge can apply it once the tab
        /// exists.
        /// </summary>
        private readonly Dictionary<int, int> badges = new Dictionary<int, int>();
        /// <summary>
        /// The order row read in OnCreate; it stays null when that read fails, which
        /// OnCreateOptionsMenu checks before it calls Flag.
        /// </summary>
        private DataRow Dettagli;
        private int F_stato;
        private bool Sospeso;
        private string CodMan;

        /// <summary>
        /// Downtime field of the details page, handed over by ChaMan_Dettagli; checked before
        /// closing when downtime is required.
        /// </summary>
        public TextInputEditText TxtFermo { get; set; }

        /// <summary>
        /// Request codes for the single-pick archive results, taken from the archive enum;
        /// OnActivityResult checks them before codes 5 and 8.
        /// </summary>
        private const int CodeCausale = (int)Global.Archive.CausaliSosp, CodeResp = (int)Global.Archive.Operatori;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ChangeManNew);

            idman = Intent.GetIntExtra("IdMan", 0);
            DataSet ds = LocalQuery.GetMan(idman);
            // Without a row an error dialog is shown and OnCreate returns early, leaving the pages
            // unbuilt, the buttons unwired and Dettagli null.
            if (ds == null || ds.Tables["Storico"].Rows.Count == 0)
            {
                Global.PopDialog(this, "Error GetMan", true);
                return;
            }
            Dettagli = ds.Tables["Storico"].Rows[0];

            F_stato = Convert.ToInt32(Dettagli["F_Stato"]);
            // Flag treats a missing column or a null value as not set.
            Sospeso = Flag("F_Sospeso");
            // A null asset id is passed to the pages as 0.
            int idstr = Dettagli.IsNull("IdStruttur") ? 0 : Convert.ToInt32(Dettagli["IdStruttur"]);
            int tipman = Convert.ToInt32(Dettagli["F_TipMan"]);
            int F_Isp = Convert.ToInt32(Dettagli["F_Isp"]);
            // "*" stands for no alphanumeric reference, as in ManList.
            CodMan = (Convert.ToString(Dettagli["RifAlfDoc"]) == "*" ? "" : Dettagli["RifAlfDoc"] + " ") + Convert.ToString(Dettagli["RifNumDoc"]);
            // The options keep the warehouse ids as one '|'-separated string. For example, "1|4"
            // splits into 2 pieces, so the setting is multi-warehouse; an empty or null value
            // gives a single piece, so it is not.
            bool MultiMag = Convert.ToString(Global.Gdbmgr.GetOneData("SELECT MagIds FROM Opzioni")).Split('|').Length > 1;
            // An order with rows in StoStrut covers several assets (ManList's ODLSing).
            DataSet dsStrut = LocalQuery.GetODLStoStrut(idman.ToString());
            bool IsOdlSing = dsStrut != null && dsStrut.Tables[0].Rows.Count > 0;
            bool CanEditMan = Global.GPermessi.CanEditApe;
            // One loading dialog shared by the pages and by Esegui.
            Load = Global.Loading(this, GetString(Resource.String.Loading));

            // ODL 0 is the request list (TIPOMAN.ODS).
            ActionBar.Title = CodMan;
            Android.Graphics.Color color = Android.Graphics.Color.Black;
            // GeneraStatoMan returns a string resource for the state, or -1 when there is none, in
            // which case no subtitle is set.
            int stato = Global.GeneraStatoMan(F_stato, ref color);
            if (stato != -1)
                ActionBar.Subtitle = GetString(stato);

            // Pages and titles are built side by side, so index i of one list matches index i of
            // the other; this order fixes the tab positions.
            var pages = new List<AndroidX.Fragment.App.Fragment>();
            var titles = new List<string>();
            pages.Add(new ChaMan_Dettagli(idman, F_stato, idstr, tipman, CodMan, F_Isp, MultiMag, IsOdlSing, CanEditMan, Load, Dettagli));
            titles.Add(GetString(Resource.String.Dettagli));
            if (IsOdlSing)
            {
                pages.Add(new ChaMan_Elem(idman, F_stato, idstr, tipman, CodMan, F_Isp, MultiMag, IsOdlSing, CanEditMan, Load));
                titles.Add(GetString(Resource.String.Elementi));
            }
            // With the assets page, the steps sit at 2 and the operation types at 3; without it
            // they sit at 1 and 2.
            posLavori = pages.Count;
            pages.Add(new ChaMan_Lavori(idman, F_stato, idstr, tipman, CodMan, F_Isp, MultiMag, IsOdlSing, CanEditMan, Load));
            titles.Add(GetString(Resource.String.Lavor));
            posTipOp = pages.Count;
            pages.Add(new ChaMan_TipOp(idman, F_stato, idstr, CodMan, CanEditMan, Load));
            titles.Add(GetString(Resource.String.TipOp));
            pages.Add(new ChaMan_Ricambi(idman, F_stato, CanEditMan));
            titles.Add(GetString(Resource.String.Ricam));
            pages.Add(new ChaMan_Regis(idman));
            titles.Add(GetString(Resource.String.Misure));

            tabLayout = FindViewById<TabLayout>(Resource.Id.tabLayout);
            ViewPager2 viewPager = FindViewById<ViewPager2>(Resource.Id.viewPager);
            // The adapter hands out these prebuilt instances, so the constructor arguments above
            // are what each page works with.
            viewPager.Adapter = new PageAdapter(SupportFragmentManager, Lifecycle, pages);
            // Every page is kept alive, so the step and type counts reach their badges at once.
            viewPager.OffscreenPageLimit = pages.Count;
            // The mediator creates the tabs from the titles; the two ShowBadge calls that follow
            // apply any counts already stored.
            new TabLayoutMediator(tabLayout, viewPager, new SearchElemTabConfigurationStrategy(this, titles)).Attach();
            ShowBadge(posLavori);
            ShowBadge(posTipOp);
            // Opens on the tab asked for by the caller or by Reload; 0 is the details page.
            viewPager.SetCurrentItem(Intent.GetIntExtra("Tab", 0), false);

            // Closing (ConsMan) is offered on an opened order; ConsMan comes back here itself.
            MaterialButton BtnCons = FindViewById<MaterialButton>(Resource.Id.btncons);
            // The button stays visible only for an opened, not suspended order when the user may
            // both close and edit.
            if (F_stato != 3 || Sospeso || !Global.GPermessi.CanClose || !CanEditMan)
                BtnCons.Visibility = ViewStates.Gone;
            BtnCons.Click += delegate
            {
                // When downtime is required on a single-asset order, an empty downtime field
                // blocks closing; if the details page has not yet handed over its field, the check
                // is skipped.
                if (Global.GPermessi.AskFermo && !IsOdlSing && TxtFermo != null && ((Android.Widget.TextView)TxtFermo).Text.Length == 0)
                {
                    Global.PopDialog(this, GetString(Resource.String.GenericFieldError), true);
                    return;
                }
                Intent intent = new Intent(this, typeof(ConsMan));
                intent.PutExtra("IdMan", idman);
                StartActivity(intent);
                // This screen is closed because ConsMan starts it again when it is done.
                Finish();
            };

            MaterialButton BtnNext = FindViewById<MaterialButton>(Resource.Id.btnNext);
            Android.Graphics.Color nextColor = Android.Graphics.Color.Black;
            int next = Global.GeneraNextBtn(F_stato, ref nextColor);
            // The permission depends on the state: confirm for requests, open for confirmed orders
            // and edit for opened ones. Any other state needs approval enabled, the approve right
            // and an order not yet approved.
            bool canNext = F_stato == 1 ? Global.GPermessi.CanConfirm
                : F_stato == 2 ? Global.GPermessi.CanOpen
                : F_stato == 3 ? CanEditMan
                : Global.GPermessi.ApprovazioneEnabled && Global.GPermessi.CanApprove && !Flag("F_Approvato");
            // Hidden when the state has no next label, the permission is missing or the id is
            // negative.
            if (next == -1 || !canNext || idman < 0)
                BtnNext.Visibility = ViewStates.Gone;
            else
            {
                // A suspended order shows Resume instead of the next label; Next checks the same
                // Sospeso value to choose resuming. The text becomes the title of the signature
                // dialog.
                BtnNext.Text = GetString(Sospeso ? Resource.String.Riprendi : next);
                BtnNext.SetBackgroundColor(nextColor);
                BtnNext.Click += delegate { Next(BtnNext.Text); };
            }
        }

        /// <summary>
        /// True only when the column exists, is not null and equals 1; 0, null or a missing column
        /// all give false.
        /// </summary>
        private bool Flag(string column)
        {
            return Dettagli.Table.Columns.Contains(column) && !Dettagli.IsNull(column) && Convert.ToInt32(Dettagli[column]) == 1;
        }

        /// <summary>
        /// The next state: 1 request → confirmed (with its note), 2 confirmed → opened, 3 opened →
        /// suspended (a cause is picked first) or resumed, 5 closed → approved (with its note).
        /// </summary>
        private void Next(string title)
        {
            // Each case puts its server call and local update inside Esegui; any other state does
            // nothing.
            switch (F_stato)
            {
                case 1:
                    // The note is asked for first, and its text goes to both the server and the
                    // local confirmation. The server fills the date by ref and that date is stored
                    // locally, so both copies agree.
                    Note(GetString(Resource.String.Conferma), GetString(Resource.String.InsertNoteConf), Global.GPermessi.RequiredNoteConf, nota => Esegui(() =>
                    {
                        DateTime data = DateTime.Now;
                        int code = 0;
                        string err = "";
                        // If the server refuses, its code goes into the message and the local step
                        // is skipped, so the local copy never gets ahead of the server.
                        if (!Global.GlobalService.Conferma(Settings.Database, Settings.Username, Settings.Password, idman, -1, ref data, DateTime.Now, true, nota, ref code))
                            return "Error Conferma " + code;
                        return LocalQuery.ConfMan(idman, data, DateTime.Now, -1, ref err, Global.GIdAnaPers, Global.GMatricola, Global.GFesterno, nota) ? null : err;
                    }));
                    break;
                case 2:
                    Firma(Global.GPermessi.RequiredSignApertura, Global.GPermessi.CanSignApertura, title, () => Esegui(() =>
                    {
                        DateTime data = DateTime.Now;
                        int uniId = 0, code = 0;
                        string err = "";
                        // The server returns the opening date and a uniId by ref; both go into the
                        // local opening.
                        if (!Global.GlobalService.ApriMan(Settings.Database, Settings.Username, Settings.Password, idman, ref data, ref uniId, ref code, ref err))
                            return err;
                        return LocalQuery.ApriMan(idman, data, ref err, Global.GIdAnaPers, Global.GMatricola, Global.GFesterno, -1, uniId) ? null : err;
                    }));
                    break;
                case 3:
                    // Resuming asks for a signature and then runs. Suspending first needs a cause,
                    // so it only opens the archive and continues in OnActivityResult under
                    // CodeCausale.
                    if (Sospeso)
                        Firma(Global.GPermessi.RequiredSignSospensione, Global.GPermessi.CanSignSospensione, title, () => Esegui(() =>
                        {
                            string err = "";
                            if (!Global.GlobalService.RiprendiMan(Settings.Database, Settings.Username, Settings.Password, idman.ToString(), DateTime.Now, ref err))
                                return err;
                            return LocalQuery.RiprendiMan(idman, DateTime.Now) ? null : "Error RiprendiMan";
                        }));
                    else
                        Archivio(Global.Archive.CausaliSosp, CodeCausale);
                    break;
                case 5:
                    // Signature first, then an optional note, then the server approval and the
                    // local one.
                    Firma(Global.GPermessi.RequiredSignApprovazione, Global.GPermessi.CanSignApprovazione, GetString(Resource.String.Approvazione), () =>
                        Note(GetString(Resource.String.Approva), GetString(Resource.String.InsertNoteAppr), false, nota => Esegui(() =>
                        {
                            string err = "";
                            if (!Global.GlobalService.Approva(Settings.Database, Settings.Username, Settings.Password, idman, DateTime.Now, nota, ref err))
                                return err;
                            return LocalQuery.ApprovaMan(idman, DateTime.Now, nota, ref err) ? null : err;
                        })));
                    break;
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menubar, menu);
            // With no order row, the menu is shown as inflated and no visibility is changed.
            if (Dettagli == null)
                return true;
            // Each item appears only where its state, flags and permission allow it. For example,
            // undoing the opening needs an opened, not suspended order, the open right and a
            // positive id.
            menu.FindItem(Resource.Id.menuAnnullaApertura).SetVisible(F_stato == 3 && !Sospeso && Global.GPermessi.CanOpen && idman > 0);
            menu.FindItem(Resource.Id.menuApprovaProgr).SetVisible(Flag("F_ProgDaApprovare") && !Flag("F_ProgApprovata") && Global.GPermessi.CanApprovProgr && idman > 0);
            menu.FindItem(Resource.Id.menuValida).SetVisible(F_stato == 5 && !Flag("F_Validato") && Global.GPermessi.CanValidate);
            menu.FindItem(Resource.Id.menuChangeResp).SetVisible((F_stato == 2 || F_stato == 3) && idman > 0 && Global.GPermessi.CanEditConf);
            // Returning a part needs an opened order, the edit right and at least one part on the
            // order.
            menu.FindItem(Resource.Id.menuReso).SetVisible(F_stato == 3 && CanEditManReso());
            return true;
        }

        private bool CanEditManReso()
        {
            // The parts are queried again each time the menu is built.
            DataSet parti = LocalQuery.GetOdlRicambi(idman);
            return Global.GPermessi.CanEditApe && parti != null && parti.Tables[0].Rows.Count > 0;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.menuAnnullaApertura)
                Esegui(() =>
                {
                    string err = "";
                    // The server sends back the restored state and dates in its first row; with no
                    // row its error text is shown and the local copy is left as it is.
                    DataSet ds = Global.GlobalService.AnnullaApertura(Settings.Database, Settings.Username, Settings.Password, idman, ref err);
                    if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                        return err;
                    DataRow r = ds.Tables[0].Rows[0];
                    return LocalQuery.AnnullaApertura(idman, Convert.ToInt32(r["F_Stato"]), Convert.ToDateTime(r["DataInizio"]), Convert.ToDateTime(r["DataFine"]), ref err) ? null : err;
                });
            else if (item.ItemId == Resource.Id.menuApprovaProgr)
                Firma(Global.GPermessi.RequiredSignApprovProgr, Global.GPermessi.CanSignApprovProgr, GetString(Resource.String.ApprovaProgr), () =>
                    Note(GetString(Resource.String.ApprovaProgr), GetString(Resource.String.InsertNoteApprovProgr), false, nota => Esegui(() =>
                    {
                        string err = "";
                        if (!Global.GlobalService.ApprovaProgr(Settings.Database, Settings.Username, Settings.Password, idman, DateTime.Now, nota, ref err))
                            return err;
                        return LocalQuery.ApprovaProgr(idman, DateTime.Now, nota, Settings.Username, ref err) ? null : err;
                    })));
            else if (item.ItemId == Resource.Id.menuValida)
                // The validator proves who he is; the validation itself is local and goes up with the sync.
                new ValidationDialog(this, Global.GPermessi.TAGRequired, Settings.Database, user =>
                    Note(GetString(Resource.String.Valida), GetString(Resource.String.InsertNoteValid), false, nota =>
                    {
                        string err = "";
                        // A local failure is thrown with its error text, as Note does for a
                        // missing required note. This path does not go through Esegui, so it needs
                        // no connection and restarts directly on the details tab.
                        if (!LocalQuery.ValidaMan(idman, DateTime.Now, nota, user, ref err))
                            throw new Exception(err);
                        Reload(0);
                    }), GetString(Resource.String.Validazione)).Show();
            else if (item.ItemId == Resource.Id.menuChangeResp)
                Archivio(Global.Archive.Operatori, CodeResp);
            else if (item.ItemId == Resource.Id.menuReso)
            {
                // The dialog lists each part as code plus description; the tapped index e.Which
                // picks the row whose id opens ResoDialog.
                DataTable parti = LocalQuery.GetOdlRicambi(idman).Tables[0];
                new AlertDialog.Builder(this)
                    .SetTitle(GetString(Resource.String.nuovoReso))
                    .SetItems(parti.Rows.Cast<DataRow>().Select(r => r["Codice"] + " " + r["Descrizione"]).ToArray(), (s, e) =>
                        new ResoDialog(this, () => Global.PopDialog(this, GetString(Resource.String.ManSave), false), Convert.ToInt32(parti.Rows[e.Which]["IdCodRicam"]), idman).Show())
                    .Show();
            }
            else if (item.ItemId == Resource.Id.menuQRCode)
                new QRCodeDialog(this, CodMan, CodMan).Show();
            else
                return base.OnOptionsItemSelected(item);
            // Handled items return true so the base class does not process them again.
            return true;
        }

        /// <summary>
        /// Runs the action once the signature is given, when the permissions require one for it.
        /// </summary>
        private void Firma(bool required, bool canSign, string title, Action then)
        {
            // Three outcomes: no signature needed, so the action runs at once; a signature needed
            // but not allowed, so an error is shown; otherwise the action runs after SignDialog.
            if (!required)
                then();
            else if (!canSign)
                Global.PopDialog(this, GetString(Resource.String.NonPuoiFirmareIlPassaggioDiStato), true);
            else
                new SignDialog(this, Global.GPermessi.TAGRequired, false, Settings.Database, Settings.Username, Settings.Password, then, title).Show();
        }

        private void Note(string title, string label, bool required, Action<string> then)
        {
            new NoteDialog(this, title, label, nota =>
            {
                // A null note becomes empty. A required note made only of spaces is refused, since
                // "  " trims to length 0.
                nota = nota ?? "";
                if (required && nota.Trim().Length == 0)
                    throw new Exception(GetString(Resource.String.NoteObbligatorie));
                then(nota);
            }).Show();
        }

        private void Archivio(Global.Archive type, int code)
        {
            // Opens the archive of the given type for this order; the request code comes back in
            // OnActivityResult.
            Intent intent = new Intent(this, typeof(ArchivList));
            intent.PutExtra("Type", (int)type);
            intent.PutExtra("IdMan", idman);
            StartActivityForResult(intent, code);
        }

        /// <summary>
        /// A state change: online only, on the server first; work gives the error text, or null
        /// when it went well and the screen shows the order again.
        /// </summary>
        private void Esegui(Func<string> work)
        {
            // Load is shown before the worker starts and dismissed on the UI thread afterwards;
            // work runs off the UI thread, so it must not touch views.
            Load.Show();
            new Thread(new ThreadStart(() =>
            {
                string err;
                try
                {
                    // Offline, work is not run and the no-internet text is used; an exception
                    // becomes its message, so every failure ends in a dialog.
                    err = Global.IsConn() ? work() : GetString(Resource.String.Nointernetmessage);
                }
                catch (Exception ex)
                {
                    err = ex.Message;
                }
                RunOnUiThread(() =>
                {
                    Load.Dismiss();
                    // Null means success, so the screen restarts on the details tab.
                    if (err == null)
                        Reload(0);
                    else
                        Global.PopDialog(this, err, true);
                });
            })).Start();
        }

        /// <summary>
        /// Called by the steps page with its count; a count of 0 removes the badge.
        /// </summary>
        public void updateBadgeLavor(int count)
        {
            badges[posLavori] = count;
            ShowBadge(posLavori);
        }

        public void updateBadgeTipOp(int count)
        {
            badges[posTipOp] = count;
            ShowBadge(posTipOp);
        }

        /// <summary>
        /// The pages may report their count before the mediator has built the tabs, so the count
        /// is kept and shown again once the tabs exist.
        /// </summary>
        private void ShowBadge(int pos)
        {
            // tabLayout is null until OnCreate sets it, and GetTabAt gives null before the
            // mediator has attached; either way the count stays stored for later.
            TabLayout.Tab tab = tabLayout?.GetTabAt(pos);
            if (tab == null || !badges.ContainsKey(pos))
                return;
            // A positive count shows its number; zero or a negative count removes the badge.
            if (badges[pos] > 0)
                tab.OrCreateBadge.Number = badges[pos];
            else
                tab.RemoveBadge();
        }

        /// <summary>
        /// Code 5: steps picked in ArchivList (with data) or LavorFragView closed (without).
        /// Code 8: operation types picked in ArchivList. Additions go to the server first, then
        /// to the local copy, as the pages do for a scanned code.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // A cancelled picker changes nothing.
            if (resultCode != Result.Ok)
                return;

            // A single pick of the archive: the suspension cause or the new responsible.
            if (data != null && (requestCode == CodeCausale || requestCode == CodeResp))
            {
                // The id is 0 if the picker sends none.
                int picked = data.GetIntExtra("Id", 0);
                // Suspension: after the signature step, the server suspends with the picked cause,
                // then the local copy records it.
                if (requestCode == CodeCausale)
                    Firma(Global.GPermessi.RequiredSignSospensione, Global.GPermessi.CanSignSospensione, GetString(Resource.String.ODL_ButNextSospeso), () => Esegui(() =>
                    {
                        string err = "";
                        if (!Global.GlobalService.SospendiMan(Settings.Database, Settings.Username, Settings.Password, idman.ToString(), picked.ToString(), DateTime.Now, ref err))
                            return err;
                        return LocalQuery.SospMan(idman.ToString(), DateTime.Now, picked.ToString()) ? null : "Error SospMan";
                    }));
                else
                    Esegui(() =>
                    {
                        string err = "", alf = "";
                        int realId = 0, num = 0;
                        return Global.GlobalService.ChangeResp(Settings.Database, Settings.Username, Settings.Password, idman.ToString(), picked.ToString(), null, ref err, ref realId, ref alf, ref num, "", DateTime.Now) ? null : err;
                    });
                return;
            }

            // Code 5 without data is the return from LavorFragView, so the steps tab is reloaded
            // as it is.
            if (requestCode == 5 && data == null)
            {
                Reload(posLavori);
                return;
            }
            // Other codes, or these codes without data, are ignored.
            if (data == null || (requestCode != 5 && requestCode != 8))
                return;

            // An empty pick adds nothing. The ids, codes and descriptions are handed to the local
            // insert together, one list each.
            int[] ids = data.GetIntArrayExtra("Id");
            if (ids == null || ids.Length == 0)
                return;
            List<string> cods = data.GetStringArrayExtra("Codice").ToList();
            List<string> descs = data.GetStringArrayExtra("Descrizione").ToList();

            Load.Show();
            new Thread(new ThreadStart(() =>
            {
                string err = "";
                bool ok;
                if (requestCode == 5)
                {
                    // The server returns the ids it assigned, and the local insert receives them
                    // with the picked step data; null means failure and skips the local insert.
                    string[] UniIds = Global.GlobalService.InsertStoLavors(Settings.Database, Settings.Username, Settings.Password, idman, ids, ref err);
                    ok = UniIds != null && LocalQuery.InsertLavorsOnline(UniIds, ids.ToList(), cods, descs, data.GetStringArrayExtra("Componente").ToList(), idman,
                        data.GetIntArrayExtra("F_TipoDato").ToList(), data.GetStringArrayExtra("CodMisCont").ToList(), data.GetStringArrayExtra("CodUM").ToList(),
                        data.GetIntArrayExtra("F_ConsObbl").ToList(), ref err, data.GetStringArrayExtra("IdContAss").ToList(), data.GetStringArrayExtra("CodContAss").ToList());
                }
                else
                {
                    // && skips the local insert when the server refuses.
                    ok = Global.GlobalService.InsertStoTipOp(Settings.Database, Settings.Username, Settings.Password, idman, ids, ref err)
                        && LocalQuery.InsertStoTipOpOnline(ids.ToList(), cods, descs, idman, ref err);
                }
                RunOnUiThread(() =>
                {
                    Load.Dismiss();
                    // On success the screen restarts on the tab that received the additions.
                    if (ok)
                        Reload(requestCode == 5 ? posLavori : posTipOp);
                    else
                        Global.PopDialog(this, err, true);
                });
            })).Start();
        }

        /// <summary>
        /// Restarts with the same extras on the given tab, as ChangeRitiro does after an addition.
        /// </summary>
        private void Reload(int tab)
        {
            // The tab is written into this activity's own Intent, which is started again before
            // finishing, so the new instance gets every original extra, IdMan included, plus the
            // tab.
            Intent.PutExtra("Tab", tab);
            StartActivity(Intent);
            Finish();
        }

        public override void TAGScanned(string text)
        {
        }

        /// <summary>
        /// Returns the prebuilt page instances by position instead of creating new ones; ItemCount
        /// follows the list.
        /// </summary>
        private class PageAdapter : FragmentStateAdapter
        {
            private readonly List<AndroidX.Fragment.App.Fragment> pages;

            public PageAdapter(AndroidX.Fragment.App.FragmentManager fm, Lifecycle lifecycle, List<AndroidX.Fragment.App.Fragment> pages) : base(fm, lifecycle)
            {
                this.pages = pages;
            }

            public override int ItemCount => pages.Count;

            public override AndroidX.Fragment.App.Fragment CreateFragment(int position)
            {
                return pages[position];
            }
        }
    }
}
