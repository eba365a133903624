/*
 * Shows one asset's maintenance history as a list. The asset id comes from the IdStr extra, and a
 * background thread fetches the rows from the server and turns each one into a StoMan with
 * ToStoMan. The list is refreshed on the UI thread once the call ends. The items list is shared by
 * the adapter, the loader thread and the click handler, and the adapter is told of changes only
 * after the thread has filled it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.RecyclerView.Widget;
using migapp.Helpers;

namespace migapp
{
    /// <summary>
    /// Maintenance history of one asset (IdStr), read from the server. Jobs that also exist in the
    /// local copy get the show button, which opens them.
    /// </summary>
    [Activity(Label = "MIGApp", Icon = "@drawable/Icon", Theme = "@style/MIGTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class Storico : InitActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Storico);

            // Without an IdStr extra the value is -1. The error dialog is then shown and nothing
            // else is set up, so no list is built and nothing is fetched.
            int idstr = Intent.GetIntExtra("IdStr", -1);
            if (idstr == -1)
            {
                Global.PopDialog(this, "Error GetIntExtra", true);
                return;
            }
            ActionBar.Title = GetString(Resource.String.Storico);
            ActionBar.Subtitle = LocalQuery.GetCod(idstr, "Struttur");

            RecyclerView Recycler = FindViewById<RecyclerView>(Resource.Id.RecyclerELements);
            Recycler.SetLayoutManager(new LinearLayoutManager(this));
            var items = new List<StoMan>();
            StoHolderAdapter adapter = new StoHolderAdapter(items, Recycler, this);
            Recycler.SetAdapter(adapter);
            // The handler gets the tapped row's position, and that item's id is passed on as
            // IdMan.
            adapter.ShownClick += (s, pos) =>
            {
                Intent intent = new Intent(this, typeof(ChangeManNew));
                intent.PutExtra("IdMan", items[pos].id);
                StartActivity(intent);
            };

            Dialog Load = Global.Loading(this, GetString(Resource.String.loading_Storico));
            Load.Show();
            new Thread(new ThreadStart(() =>
            {
                string err = "";
                DataSet ds = null;
                try
                {
                    ds = Global.GlobalService.GetStoricoElem(Settings.Database, Settings.Username, Settings.Password, idstr, ref err);
                    // Only the first table becomes list items. The whole DataSet goes to ToStoMan
                    // so it can look up the StoOper table.
                    if (ds != null && ds.Tables.Count > 0)
                        items.AddRange(ds.Tables[0].Rows.Cast<DataRow>().Select(r => ToStoMan(r, ds)));
                }
                catch (Exception ex)
                {
                    // Setting ds to null sends the UI step down its error path with the exception
                    // text.
                    ds = null;
                    err = ex.Message;
                }
                RunOnUiThread(() =>
                {
                    Load.Dismiss();
                    // A null reply shows err, which may be empty if the service gave no text. A
                    // reply with no tables is not null, so it shows an empty list.
                    if (ds == null)
                        Global.PopDialog(this, err, true);
                    else
                        adapter.NotifyDataSetChanged();
                });
            })).Start();
        }

        /// <summary>
        /// One job of the history, labelled as in ManList. The operators come from a second
        /// "StoOper" table of the same reply, when the server sends it.
        /// </summary>
        private StoMan ToStoMan(DataRow r, DataSet ds)
        {
            int id = Convert.ToInt32(r["Id"]);
            int F_TipPrev = r.IsNull("F_TipPrev") ? -1 : Convert.ToInt32(r["F_TipPrev"]);
            // A result of -1 from GeneraEtichettaMan means no label resource, and it becomes an
            // empty string.
            int etichetta = Global.GeneraEtichettaMan(Convert.ToInt32(r["F_TipMan"]), 1, F_TipPrev);
            // RifAlfDoc "*" leaves only the number (e.g. "12"), while "A" gives "A 12". DataRic is
            // shown in the short "g" date-time format only when it is a DateTime; otherwise its
            // raw text is used.
            var man = new StoMan
            {
                id = id,
                RifAlfNum = (Convert.ToString(r["RifAlfDoc"]) == "*" ? "" : r["RifAlfDoc"] + " ") + Convert.ToString(r["RifNumDoc"]),
                Etichetta = etichetta == -1 ? "" : GetString(etichetta),
                DataOra = r["DataRic"] is DateTime d ? d.ToString("g") : Convert.ToString(r["DataRic"]),
                F_Stato = Convert.ToInt32(r["F_Stato"]),
                NotaRich = Convert.ToString(r["NotaRic"]),
                NotaCons = Convert.ToString(r["NotaCons"]),
                isPresent = LocalQuery.ManExist(Global.Gdbmgr, id)
            };
            // Each StoOper row whose IdStorico equals this job's id is added. Without that table,
            // no operators are added.
            if (ds.Tables.Contains("StoOper"))
                foreach (DataRow o in ds.Tables["StoOper"].Rows)
                    if (Convert.ToInt32(o["IdStorico"]) == id)
                        man.StoOper.Add(new Operatore { Matricola = Convert.ToString(o["Matricola"]), Nome = Convert.ToString(o["Nome"]), Cognome = Convert.ToString(o["Cognome"]) });
            return man;
        }

        public override void TAGScanned(string text)
        {
        }
    }
}
