/*
 * Builds and uploads waste loads. Each field opens ArchivList for result, after a connection check
 * on a worker thread, and OnActivityResult routes the choice back by request code. The container
 * arrays shared by SetCont, Salva and OnActivityResult must be set after the CER code, because
 * picking a new CER code clears them. Salva writes one load through InsertCarico, resets the form
 * and reloads the list from the local tables. Upload reads both tables whole, sends them in one
 * call and deletes them only when the call succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.TextField;
using migapp.Helpers;

namespace migapp
{
    /// <summary>
    /// Loads of waste into a deposit: each new load (CER code, the containers that hold it, deposit,
    /// quantity, note) is kept in the local Carichi and Carichi_CONT tables and listed; the upload
    /// sends Carichi and Carichi_CONT to the server and then empties them, as RdA does for the
    /// warehouse movements.
    /// </summary>
    [Activity(Label = "MIGApp", Icon = "@drawable/Icon", Theme = "@style/MIGTheme", WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class NuovoCaricoDeposito : InitActivity
    {
        /// <summary>
        /// Holds the Carico rows that LoadCarichi rebuilds from the local tables.
        /// </summary>
        private CarichiListAdapter ListAdapter;
        private TextInputEditText TxtCodCER, TxtCont, TxtCodDEP, TxtQta, TxtNota;
        // The containers picked for the load (ids and quantities, in step).
        private int[] ContIds = new int[0];
        private string[] ContQta = new string[0];

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.NuovoCaricoDeposito);
            ActionBar.Title = GetString(Resource.String.NuovoCaricoDep);

            RecyclerView Recycler = FindViewById<RecyclerView>(Resource.Id.RecyclerMov);
            Recycler.SetLayoutManager(new LinearLayoutManager(this));
            ListAdapter = new CarichiListAdapter(this, Recycler, new List<Carico>());
            Recycler.SetAdapter(ListAdapter);

            TxtCodCER = FindViewById<TextInputEditText>(Resource.Id.TxtCodCER);
            TxtCont = FindViewById<TextInputEditText>(Resource.Id.TxtContCarico);
            TxtCodDEP = FindViewById<TextInputEditText>(Resource.Id.TxtCodDEP);
            TxtQta = FindViewById<TextInputEditText>(Resource.Id.TxtQta);
            TxtNota = FindViewById<TextInputEditText>(Resource.Id.TxtNota);
            // The codes are picked from the server archives; the request code is the archive type.
            TxtCodCER.Click += delegate { OpenArchiv(Global.Archive.RIF_CER); };
            TxtCodDEP.Click += delegate { OpenArchiv(Global.Archive.RIF_Depositi); };
            // The containers are those of the chosen CER code.
            TxtCont.Click += delegate
            {
                // The CER code is sent to the picker as a filter, so containers cannot be chosen
                // before it is set.
                if (TxtCodCER.Text == "")
                    Global.PopDialog(this, GetString(Resource.String.GenericFieldError), true);
                else
                    OpenArchiv(Global.Archive.RIF_ContenitCarichi);
            };
            FindViewById<View>(Resource.Id.btnSalvaNewMov).Click += delegate { Salva(); };
            FindViewById<View>(Resource.Id.BtnUploadMov).Click += delegate { Upload(); };

            // Shows any loads left from earlier sessions that have not been uploaded.
            LoadCarichi();
        }

        private void LoadCarichi()
        {
            // QtaCont counts the container rows linked to each load; it is not a sum of their
            // quantities.
            DataTable dt = Global.Gdbmgr.GetDataTable("SELECT Id, Data, CodCER, CodDEP, Qta, Note, (SELECT COUNT(*) FROM Carichi_CONT WHERE IdCarico = Carichi.Id) AS QtaCont FROM Carichi ORDER BY Id");
            if (dt == null)
            {
                // On a failed query the list keeps its previous contents.
                Global.PopDialog(this, "Error GetCarichi - " + Global.Gdbmgr.ErrorMessage, true);
                return;
            }
            ListAdapter.Clear();
            foreach (DataRow r in dt.Rows)
            {
                // Qta is read with the invariant culture; the stored Data string is turned into a
                // DateTime by SqlToDateTime.
                ListAdapter.AddItem(new Carico(Convert.ToInt32(r["Id"]), Convert.ToString(r["CodCER"]), Convert.ToString(r["CodDEP"]), Convert.ToString(r["Note"]),
                    Convert.ToDouble(r["Qta"], CultureInfo.InvariantCulture), Global.SqlToDateTime(Convert.ToString(r["Data"])), Convert.ToInt32(r["QtaCont"])));
            }
            ListAdapter.NotifyDataSetChanged();
        }

        private void OpenArchiv(Global.Archive type)
        {
            Dialog Load = Global.Loading(this, GetString(Resource.String.Loading));
            Load.Show();
            new Thread(new ThreadStart(() =>
            {
                // IsConn runs off the UI thread, and the result is handed back before any view is
                // touched.
                bool IsConn = Global.IsConn();
                RunOnUiThread(() =>
                {
                    Load.Dismiss();
                    if (!IsConn)
                    {
                        Global.PopDialog(this, GetString(Resource.String.NoConn), false);
                        return;
                    }
                    Intent intent = new Intent(this, typeof(ArchivList));
                    intent.PutExtra("Type", (int)type);
                    // The CER text goes with every archive type; only the container archive is
                    // opened for multiple choice.
                    intent.PutExtra("CER", TxtCodCER.Text);
                    intent.PutExtra("Multiple", type == Global.Archive.RIF_ContenitCarichi);
                    // The archive value doubles as the request code that OnActivityResult matches.
                    StartActivityForResult(intent, (int)type);
                });
            })).Start();
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // A cancelled pick or a missing result intent leaves the fields as they were.
            if (data == null || resultCode != Result.Ok)
                return;
            if (requestCode == (int)Global.Archive.RIF_CER)
            {
                TxtCodCER.Text = data.GetStringExtra("Codice");
                // A new CER code drops the containers chosen for the previous one.
                SetCont(new int[0], new string[0], new string[0]);
            }
            else if (requestCode == (int)Global.Archive.RIF_ContenitCarichi)
                SetCont(data.GetIntArrayExtra("Id"), data.GetStringArrayExtra("Matricola"), data.GetStringArrayExtra("Qta"));
            else if (requestCode == (int)Global.Archive.RIF_Depositi)
                TxtCodDEP.Text = data.GetStringExtra("Codice");
        }

        /// <summary>
        /// The ids and quantities are kept for the insert; the matricole are only joined into the
        /// field's text, e.g. "A1, B2".
        /// </summary>
        private void SetCont(int[] ids, string[] matricole, string[] qta)
        {
            ContIds = ids;
            ContQta = qta;
            TxtCont.Text = string.Join(", ", matricole);
        }

        private void Salva()
        {
            string cer = TxtCodCER.Text;
            string dep = TxtCodDEP.Text;
            double qta;
            // Empty CER or deposit, or quantity text that fails invariant-culture parsing after
            // ToNum, stops the save; containers and note may be empty.
            if (cer == "" || dep == "" || !double.TryParse(TxtQta.Text.ToNum(), NumberStyles.Float, CultureInfo.InvariantCulture, out qta))
            {
                Global.PopDialog(this, GetString(Resource.String.GenericFieldError), true);
                return;
            }

            // A null return means the load and its containers were stored; any other value is the
            // error text.
            string err = LocalQuery.InsertCarico(cer, dep, qta, TxtNota.Text, ContIds, ContQta);
            if (err != null)
            {
                Global.PopDialog(this, "Error InsertCarico - " + err, true);
                return;
            }

            // The form is cleared, containers included, only after a successful insert, so a
            // failed save keeps the user's input.
            TxtCodCER.Text = "";
            SetCont(new int[0], new string[0], new string[0]);
            TxtCodDEP.Text = "";
            TxtQta.Text = "";
            TxtNota.Text = "";
            LoadCarichi();
        }

        private void Upload()
        {
            Dialog Load = Global.Loading(this, GetString(Resource.String.Loading));
            Load.Show();
            new Thread(new ThreadStart(() =>
            {
                // Offline, nothing is read, sent or deleted.
                if (!Global.IsConn())
                {
                    RunOnUiThread(() =>
                    {
                        Load.Dismiss();
                        Global.PopDialog(this, GetString(Resource.String.NoInternet), false);
                    });
                    return;
                }
                string err = "";
                // Every row of both tables is sent, including loads that have no containers.
                DataSet carichi = Global.Gdbmgr.GetDataSet("SELECT * FROM Carichi");
                DataSet contenitori = Global.Gdbmgr.GetDataSet("SELECT * FROM Carichi_CONT");
                bool ok = Global.GlobalService.UploadCarichi(Settings.Database, Settings.Username, Settings.Password, ref err, carichi, contenitori);
                if (ok)
                {
                    // What was sent is removed, so the next upload does not send it again.
                    Global.Gdbmgr.Execute("DELETE FROM Carichi_CONT");
                    Global.Gdbmgr.Execute("DELETE FROM Carichi");
                }
                // After success the reloaded list is empty; after a failure the tables are
                // untouched, so a retry sends the same rows again.
                RunOnUiThread(() =>
                {
                    Load.Dismiss();
                    if (ok)
                    {
                        LoadCarichi();
                        Global.PopDialog(this, GetString(Resource.String.UploadDone), false);
                    }
                    else
                        Global.PopDialog(this, err, true);
                });
            })).Start();
        }

        /// <summary>
        /// Scanned tags are ignored on this screen.
        /// </summary>
        public override void TAGScanned(string text)
        {
        }
    }
}
