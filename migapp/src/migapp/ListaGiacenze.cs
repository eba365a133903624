/*
 * Lists stock as Giacenza items in one recycler adapter, from one of two sources chosen by the CER
 * extra. For waste, it reads the local CER table once, synchronously. For spare parts, it fills a
 * warehouse picker from Opzioni and loads that warehouse's stock from the web service on a
 * background thread. Each load replaces the adapter's whole list through ChangeList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading;
using Android.App;
using Android.OS;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.TextField;
using migapp.Helpers;

namespace migapp
{
    /// <summary>
    /// Stock list. With CER (the default, as the waste section opens it with no extra) it lists
    /// the synchronised CER codes with their stock and alarm; with CER false (the warehouse
    /// section) it asks the server for the spare-part stock of the chosen warehouse.
    /// </summary>
    [Activity(Label = "MIGApp", Icon = "@drawable/Icon", Theme = "@style/MIGTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class ListaGiacenze : InitActivity
    {
        /// <summary>
        /// Created empty before either load, so the list simply stays empty when a load fails.
        /// </summary>
        private GiacenzeListAdapter Adapter;
        /// <summary>
        /// This is kept as a field because the picker's ItemClick handler reads it long after
        /// OnCreate.
        /// </summary>
        private string[] MagArrayIds;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            bool CER = Intent.GetBooleanExtra("CER", true);
            SetContentView(CER ? Resource.Layout.ListaGiacenzeRifiuti : Resource.Layout.ListaGiacenzeRicambi);
            ActionBar.Title = GetString(CER ? Resource.String.GiacenzeRifiuti : Resource.String.GiacenzeRicambi);

            RecyclerView Recycler = FindViewById<RecyclerView>(Resource.Id.RecyclerELements);
            Recycler.SetLayoutManager(new LinearLayoutManager(this));
            Adapter = new GiacenzeListAdapter(this, new List<Giacenza>());
            Recycler.SetAdapter(Adapter);

            if (CER)
            {
                // Rows are sorted by Codice, and the adapter shows them in that order.
                DataTable dt = Global.Gdbmgr.GetDataTable("SELECT Id, Codice, Descrizione, UnitaMis, Qta, F_Allarme, QtaRich FROM CER ORDER BY Codice");
                // On a query error, the dialog carries the database manager's message and the list
                // stays empty.
                if (dt == null)
                {
                    Global.PopDialog(this, "Error GetCER - " + Global.Gdbmgr.ErrorMessage, true);
                    return;
                }
                var items = new List<Giacenza>();
                foreach (DataRow r in dt.Rows)
                {
                    // The quantity already asked for in pickups goes in the custom line.
                    int QtaRich = Convert.ToInt32(r["QtaRich"]);
                    // Quantities go through the invariant culture. The flag comes from F_Allarme,
                    // and the alternative-code argument is empty for CER rows.
                    items.Add(new Giacenza(Convert.ToInt32(r["Id"]), Convert.ToString(r["Codice"]), Convert.ToString(r["Descrizione"]), Convert.ToDouble(r["Qta"], CultureInfo.InvariantCulture),
                        Convert.ToString(r["UnitaMis"]), QtaRich > 0 ? GetString(Resource.String.RichiestaRitiro) + ": " + QtaRich : "", Convert.ToInt32(r["F_Allarme"]), ""));
                }
                Adapter.ChangeList(items);
            }
            else
            {
                // Warehouses come from Opzioni as two '|'-separated lists matched by position, as
                // in RdA.
                MagArrayIds = Convert.ToString(Global.Gdbmgr.GetOneData("SELECT MagIds FROM Opzioni")).Split('|');
                // If an Opzioni value is empty, Split still returns one empty element, so index 0
                // exists. The two arrays must have the same order and length, because a picker
                // position is used as an index into MagArrayIds.
                string[] MagArrayCod = Convert.ToString(Global.Gdbmgr.GetOneData("SELECT MagCods FROM Opzioni")).Split('|');
                MaterialAutoCompleteTextView SpnMag = FindViewById<MaterialAutoCompleteTextView>(Resource.Id.SpnMag);
                SpnMag.Adapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleListItemActivated1, MagArrayCod);
                SpnMag.SetText(MagArrayCod[0], false);
                SpnMag.ItemClick += (s, e) => { LoadRicambi(MagArrayIds[e.Position]); };
                // The first warehouse is loaded at once, matching the text preset in the picker.
                LoadRicambi(MagArrayIds[0]);
            }
        }

        private void LoadRicambi(string MagId)
        {
            Dialog Load = Global.Loading(this, GetString(Resource.String.Loading));
            Load.Show();
            // The service call runs off the UI thread. Both the dialog dismissal and the list
            // update are posted back with RunOnUiThread.
            new Thread(new ThreadStart(() =>
            {
                string err = "";
                DataSet ds = null;
                if (Global.IsConn())
                    ds = Global.GlobalService.GetGRicambi(Settings.Database, Settings.Username, Settings.Password, MagId, ref err);
                else
                    err = GetString(Resource.String.NoInternet);
                RunOnUiThread(() =>
                {
                    Load.Dismiss();
                    // err holds either the service error or the no-internet text. A DataSet with
                    // no tables is treated like a failure.
                    if (ds == null || ds.Tables.Count == 0)
                    {
                        Global.PopDialog(this, err, true);
                        return;
                    }
                    var items = new List<Giacenza>();
                    foreach (DataRow r in ds.Tables[0].Rows)
                    {
                        // CodAltern is optional in the service result, and a missing column gives
                        // an empty alternative code. Spare parts never carry an alarm flag, so 0
                        // is passed.
                        items.Add(new Giacenza(Convert.ToInt32(r["Id"]), Convert.ToString(r["Codice"]), Convert.ToString(r["Descrizione"]), Convert.ToDouble(r["Qta"], CultureInfo.InvariantCulture),
                            Convert.ToString(r["UnitaMis"]), "", 0, ds.Tables[0].Columns.Contains("CodAltern") ? Convert.ToString(r["CodAltern"]) : ""));
                    }
                    Adapter.ChangeList(items);
                });
            })).Start();
        }

        /// <summary>
        /// This screen ignores scanned tags.
        /// </summary>
        public override void TAGScanned(string text)
        {
        }
    }
}
