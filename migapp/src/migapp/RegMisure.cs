/*
 * Lists the reading points of one type from the local Registrazioni table and lets the user enter
 * a value for each. OnCreate fills the list from the local table, then on a worker thread sends
 * the pending rows (those with both Valore and Data). If the server answers, the table is replaced
 * and reloaded. A tap shows the history fragment and opens the value dialog. Salva sends the value
 * on a worker thread; when the server can't be reached, Conserva keeps the value locally instead.
 * Tipo is set once in OnCreate and drives the list query, the range check, the history fragment
 * and the saves. All UI work returns through RunOnUiThread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading;
using Android.App;
using Android.OS;
using Android.Text;
using Android.Widget;
using migapp.Helpers;
using AndroidX.RecyclerView.Widget;

namespace migapp
{
    /// <summary>
    /// Measurements (Misure true) or meter counts (false) to be read on the assets, from the
    /// synchronised Registrazioni. Online, the readings kept on the device are sent at the start
    /// (SyncRegis), which also brings the current reading points. A tap shows the reading history
    /// (MisuContatFragment) and asks for the new value: online it is sent at once (SetRegis),
    /// offline it is kept with the date and sent later (here or by the sync).
    /// </summary>
    [Activity(Label = "MIGApp", Icon = "@drawable/Icon", Theme = "@style/MIGTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class RegMisure : InitFragActivity
    {
        /// <summary>
        /// Set once in OnCreate. It filters Carica's query, is passed to the history fragment and
        /// the saves, and turns on the min/max check only for Misura.
        /// </summary>
        private Global.TipRegis Tipo;
        private RegisListAdapter Adapter;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Registrazioni);
            // A missing extra counts as measurements.
            bool Misure = Intent.GetBooleanExtra("Misure", true);
            Tipo = Misure ? Global.TipRegis.Misura : Global.TipRegis.Contatore;
            ActionBar.Title = GetString(Misure ? Resource.String.Misure : Resource.String.Contatori);

            RecyclerView Recycler = FindViewById<RecyclerView>(Resource.Id.RecyclerELements);
            Recycler.SetLayoutManager(new LinearLayoutManager(this));
            // Starts empty, and Carica fills it through ChangeList before any sync result arrives.
            Adapter = new RegisListAdapter(this, Recycler, new List<Registrazione>());
            Recycler.SetAdapter(Adapter);
            // The history is replaced first so the fragment behind the dialog belongs to the
            // tapped point.
            Adapter.ItemClick += (s, reg) =>
            {
                ShowStorico(reg);
                AskValore(reg);
            };
            // If the local table can't be read, an error dialog is already showing and no sync is
            // attempted.
            if (!Carica())
                return;

            // Holds the pending readings: rows with both a value and a date. It is passed by ref
            // to SyncRegis, and its first table is then read as the server's reading points.
            DataSet dsReg = new DataSet();
            Global.Gdbmgr.GetDataSetMultiTable(dsReg, "SELECT * FROM Registrazioni WHERE Valore <> '' AND Data <> ''", "Registrazioni");
            Dialog Load = Global.Loading(this, GetString(Resource.String.Loading));
            Load.Show();
            new Thread(new ThreadStart(delegate
            {
                // Offline the list stays the one of the last sync.
                string err = "";
                // Stays true offline, so the UI callback then only dismisses the loader.
                bool ok = true;
                try
                {
                    // Offline, dsReg is cleared so the callback neither replaces the table nor
                    // reloads the list.
                    if (Global.IsConn())
                        ok = Global.GlobalService.SyncRegis(Settings.Database, Settings.Username, Settings.Password, ref err, ref dsReg);
                    else
                        dsReg = null;
                }
                catch (Exception ex)
                {
                    ok = false;
                    err = ex.Message;
                }
                // Dialogs and the adapter must be touched on the UI thread.
                RunOnUiThread(() =>
                {
                    Load.Dismiss();
                    // On success with data, Sostituisci rewrites the table and Carica reloads the
                    // list. If rewriting fails, its error dialog shows and the current list stays.
                    if (!ok)
                        Global.PopDialog(this, "Error SyncRegis - " + err, true);
                    else if (dsReg != null && Sostituisci(dsReg.Tables[0]))
                        Carica();
                });
            })).Start();
        }

        /// <summary>
        /// Loads the reading points of this type from Registrazioni into the list.
        /// </summary>
        private bool Carica()
        {
            // Tipo is an enum cast to int, so only a number is concatenated into the SQL. Rows are
            // sorted by structure code, then by point code.
            DataTable dt = Global.Gdbmgr.GetDataTable("SELECT * FROM Registrazioni WHERE Tipo = " + (int)Tipo + " ORDER BY CodStruttur, Codice");
            // Null means the query failed; an empty table just gives an empty list.
            if (dt == null)
            {
                Global.PopDialog(this, "Error GetRegistrazioni - " + Global.Gdbmgr.ErrorMessage, true);
                return false;
            }
            var items = new List<Registrazione>();
            foreach (DataRow r in dt.Rows)
            {
                // Null MinVal or MaxVal columns become null limits, which skip the range check in
                // AskValore. IdContAss -1 hides the counter field there.
                items.Add(new Registrazione
                {
                    // A reading with value and date is waiting to be sent.
                    ToSync = Convert.ToString(r["Valore"]) != "" && Convert.ToString(r["Data"]) != "",
                    Tipo = Tipo,
                    Id = Convert.ToInt32(r["Id"]),
                    IdStruttur = Convert.ToInt32(r["IdStruttur"]),
                    Codice = Convert.ToString(r["Codice"]),
                    CodStruttur = Convert.ToString(r["CodStruttur"]),
                    DescStruttur = Convert.ToString(r["DescStruttur"]),
                    TAGStruttur = Convert.ToString(r["TAGStruttur"]),
                    TAG = Convert.ToString(r["TAG"]),
                    Data = Convert.ToString(r["Data"]),
                    Valore = Convert.ToString(r["Valore"]),
                    IdContAss = Convert.ToInt32(r["IdContAss"]),
                    CodContAss = Convert.ToString(r["CodContAss"]),
                    ValContAss = Convert.ToString(r["ValoreCont"]),
                    MinVal = r.IsNull("MinVal") ? (decimal?)null : Convert.ToDecimal(r["MinVal"], CultureInfo.InvariantCulture),
                    MaxVal = r.IsNull("MaxVal") ? (decimal?)null : Convert.ToDecimal(r["MaxVal"], CultureInfo.InvariantCulture)
                });
            }
            // Replaces the whole adapter list, so it always mirrors the table at this moment.
            Adapter.ChangeList(items);
            return true;
        }

        /// <summary>
        /// The readings were received: Registrazioni becomes the server's reading points, as after a
        /// sync, with no reading waiting.
        /// </summary>
        private bool Sostituisci(DataTable punti)
        {
            // A null result means success; any other string is the error text shown to the user.
            string err = LocalQuery.SetRegistrazioni(punti);
            if (err != null)
                Global.PopDialog(this, "Error SetRegistrazioni - " + err, true);
            return err == null;
        }

        private void ShowStorico(Registrazione reg)
        {
            // Replace keeps a single history fragment in frmStoRegis. Salva calls this again after
            // a successful send so the new reading appears.
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.frmStoRegis, new MisuContatFragment(Tipo, reg.Id, reg.IdStruttur)).Commit();
        }

        /// <summary>
        /// Asks the value, plus the associated counter's one when the reading has a counter. A
        /// measure outside its minimum or maximum is saved only once confirmed.
        /// </summary>
        private void AskValore(Registrazione reg)
        {
            LinearLayout layout = new LinearLayout(this) { Orientation = Android.Widget.Orientation.Vertical };
            // Allows signed decimals and is prefilled with any reading still waiting to be sent.
            EditText TxtValore = new EditText(this) { Id = Resource.Id.txtValMis, InputType = InputTypes.ClassNumber | InputTypes.NumberFlagDecimal | InputTypes.NumberFlagSigned, Hint = reg.Codice };
            TxtValore.Text = reg.Valore;
            layout.AddView(TxtValore);
            // Always built but added only when IdContAss is not -1. Its input type has no sign
            // flag.
            EditText TxtValCont = new EditText(this) { Id = Resource.Id.txtValConta, InputType = InputTypes.ClassNumber | InputTypes.NumberFlagDecimal, Hint = reg.CodContAss };
            TxtValCont.Text = reg.ValContAss;
            if (reg.IdContAss != -1)
                layout.AddView(TxtValCont);

            new AlertDialog.Builder(this)
                .SetTitle((string.IsNullOrEmpty(reg.CodStruttur) ? "" : reg.CodStruttur + " - ") + reg.Codice)
                .SetView(layout)
                .SetPositiveButton(GetString(Resource.String.Save), (s, a) =>
                {
                    string valore = ToNum(TxtValore.Text);
                    // Without a counter, valCont is "" rather than null, so it passes the check
                    // below and Salva sends 0.
                    string valCont = reg.IdContAss != -1 ? ToNum(TxtValCont.Text) : "";
                    if (valore == null || valCont == null)
                    {
                        Global.PopDialog(this, GetString(Resource.String.GenericFieldError), true);
                        return;
                    }
                    // valore is already invariant text produced by ToNum, so this parse accepts
                    // it.
                    decimal v = decimal.Parse(valore, CultureInfo.InvariantCulture);
                    string fuori = null;
                    // The max check runs second, so its message wins if both limits fail. Example:
                    // MinVal 10 and a typed 8 gives the ValInfMin text followed by " (10)".
                    if (Tipo == Global.TipRegis.Misura && reg.MinVal != null && v < reg.MinVal)
                        fuori = GetString(Resource.String.ValInfMin) + " (" + reg.MinVal.Value.ToString(CultureInfo.InvariantCulture) + ")";
                    if (Tipo == Global.TipRegis.Misura && reg.MaxVal != null && v > reg.MaxVal)
                        fuori = GetString(Resource.String.ValIMagMax) + " (" + reg.MaxVal.Value.ToString(CultureInfo.InvariantCulture) + ")";
                    if (fuori == null)
                    {
                        Salva(reg, valore, valCont);
                        return;
                    }
                    // An out-of-range value needs a second confirmation; Cancel drops it without
                    // saving anything.
                    new AlertDialog.Builder(this)
                        .SetMessage(fuori + ". " + GetString(Resource.String.Shure))
                        .SetPositiveButton(GetString(Resource.String.Save), (s2, a2) => Salva(reg, valore, valCont))
                        .SetNegativeButton(GetString(Resource.String.cancel), (s2, a2) => { })
                        .Create().Show();
                })
                .SetNegativeButton(GetString(Resource.String.cancel), (s, a) => { })
                .Create().Show();
        }

        /// <summary>
        /// Normalises the typed number to invariant text, e.g. "12,5" to "12.5"; null if it is not
        /// a number.
        /// </summary>
        private static string ToNum(string text)
        {
            decimal n;
            // Float style accepts a sign, a decimal point and an exponent, so "1e3" comes back as
            // "1000". Empty or non-numeric text fails here and returns null.
            if (!decimal.TryParse((text ?? "").ToNum(), NumberStyles.Float, CultureInfo.InvariantCulture, out n))
                return null;
            return n.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Online the reading goes to the server (a refusal shows its text and keeps nothing);
        /// offline, or when the call fails, it is kept on the device for the next send.
        /// </summary>
        private void Salva(Registrazione reg, string valore, string valCont)
        {
            // Taken when Save is pressed. The same instant goes to the server or, offline, becomes
            // the stored date.
            DateTime now = DateTime.Now;
            Dialog Load = Global.Loading(this, GetString(Resource.String.upload));
            Load.Show();
            new Thread(new ThreadStart(delegate
            {
                string err = "";
                // online is the connectivity check at the start. If the call throws, it is set to
                // false so the reading is kept locally.
                bool online = Global.IsConn(), sent = false;
                if (online)
                {
                    try
                    {
                        // Ids go as strings and values as doubles parsed from the invariant text.
                        // sent false with online still true means the server refused the reading,
                        // and err holds its text.
                        sent = Global.GlobalService.SetRegis(Settings.Database, Settings.Username, Settings.Password, ref err, (int)Tipo, reg.Id.ToString(), reg.IdStruttur.ToString(), now,
                            double.Parse(valore, CultureInfo.InvariantCulture), valCont == "" ? 0 : double.Parse(valCont, CultureInfo.InvariantCulture));
                    }
                    catch (Exception)
                    {
                        online = false;
                    }
                }
                RunOnUiThread(() =>
                {
                    Load.Dismiss();
                    // Three outcomes: sent (toast and refreshed history); refused (the error
                    // alone, nothing kept); unreachable (kept on the device).
                    if (sent)
                    {
                        Toast.MakeText(this, GetString(Resource.String.UploadDone), ToastLength.Short).Show();
                        ShowStorico(reg);
                    }
                    else if (online)
                        Global.PopDialog(this, err, true);
                    else if (Conserva(reg, valore, Global.DateTimeToSql(now), valCont))
                        Global.PopDialog(this, GetString(Resource.String.msg_no_conn_save), false);
                });
            })).Start();
        }

        private bool Conserva(Registrazione reg, string valore, string data, string valCont)
        {
            // Writes the value, SQL-formatted date and counter value on the local row. Having both
            // a value and a date makes the row pending for the next sync in OnCreate.
            string err = LocalQuery.SetRegistrazione((int)Tipo, reg.Id, reg.IdStruttur, valore, data, valCont);
            if (err != null)
            {
                Global.PopDialog(this, "Error SetRegistrazione - " + err, true);
                return false;
            }
            // Also updates the in-memory item so the list shows the kept value without re-reading
            // the table.
            Adapter.UpdateItem(reg.Id, reg.IdStruttur, valore, data, valCont);
            Adapter.NotifyDataSetChanged();
            return true;
        }

        /// <summary>
        /// Tag scans do nothing on this screen.
        /// </summary>
        public override void TAGScanned(string text)
        {
        }
    }
}
