/*
 * Loads one archive list from the server on a worker thread, shows its rows in a
 * SimpleHolderAdapter and returns the picked rows to the calling activity as result extras. The
 * extras read in OnCreate fix the archive, single or multiple mode, and the keys used to find rows
 * already present locally. Dati is the shared state: it holds the last loaded table, the adapter's
 * item IDs are row indexes into it, and Return maps them back. A search runs when the activity
 * opens, from the button, from the keyboard's search action and after a scan, and each run
 * replaces both Dati and the adapter list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.Button;
using Google.Android.Material.TextField;
using migapp.Helpers;

namespace migapp
{
    /// <summary>
    /// Server archive picker. Type (Global.Archive) chooses the list; Multiple lets several rows be
    /// ticked and confirmed. The result carries the columns each caller reads back: a single pick
    /// gives Id, Codice and Descrizione as scalars (plus CodRicam or DataScad), a multiple pick
    /// gives them as arrays (plus IdCer, or the step and container columns). Rows already present
    /// on the order or pickup are sent to the server to be left out.
    /// </summary>
    [Activity(Label = "MIGApp", Icon = "@drawable/Icon", Theme = "@style/MIGTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class ArchivList : InitActivity, View.IOnClickListener
    {
        /// <summary>
        /// Without a "Type" extra this is NULL, which GetDati answers with an error message, so the
        /// error dialog shows and the list stays empty.
        /// </summary>
        private Global.Archive Type;
        private bool Multiple;
        /// <summary>
        /// Missing extras give 0: IdMan selects the local order for the ODL lists, IdStr goes to
        /// the works query, and IdRitiro selects the local pickup read by Presenti.
        /// </summary>
        private int IdMan, IdStr, IdRitiro;
        private bool IsOdlSing;
        /// <summary>
        /// CodTrasp limits the authorisations to one carrier, and CodCER limits the containers of a
        /// load; a missing extra becomes an empty string.
        /// </summary>
        private string CodTrasp, CodCER;
        /// <summary>
        /// Null until the first successful load, and Return does nothing while it is null.
        /// </summary>
        private DataTable Dati;
        private SimpleHolderAdapter Adapter;
        private TextInputEditText EditFilter;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ArchivList);
            ActionBar.Title = GetString(Resource.String.Ricerca);

            Type = (Global.Archive)Intent.GetIntExtra("Type", (int)Global.Archive.NULL);
            Multiple = Intent.GetBooleanExtra("Multiple", false);
            IdMan = Intent.GetIntExtra("IdMan", 0);
            IdStr = Intent.GetIntExtra("IdStr", 0);
            IsOdlSing = Intent.GetBooleanExtra("IsOdlSing", false);
            IdRitiro = Intent.GetIntExtra("IdRitiro", 0);
            CodTrasp = Intent.GetStringExtra("CodTrasp") ?? "";
            CodCER = Intent.GetStringExtra("CER") ?? "";

            RecyclerView Recycler = FindViewById<RecyclerView>(Resource.Id.RecyclerELements);
            Recycler.SetLayoutManager(new LinearLayoutManager(this));
            // The adapter starts empty and is filled only by Cerca.
            Adapter = new SimpleHolderAdapter(this, new List<SimpleData>(), Recycler, Multiple);
            Recycler.SetAdapter(Adapter);
            // In single mode a tap picks the row; in multiple mode it ticks the box instead.
            Adapter.ItemClick += (s, e) => { Return(new List<int> { Adapter.GetItemID((int)e[0]) }); };

            EditFilter = FindViewById<TextInputEditText>(Resource.Id.etCerca);
            // Only the Search IME action starts a query; other editor actions are ignored.
            EditFilter.EditorAction += (s, e) =>
            {
                if (e.ActionId == Android.Views.InputMethods.ImeAction.Search)
                    Cerca();
            };
            // The end icon of the filter field routes to OnClick, which opens the scan dialog.
            FindViewById<TextInputLayout>(Resource.Id.txtilQuery).SetEndIconOnClickListener(this);
            FindViewById<MaterialButton>(Resource.Id.BtnCerca).Click += delegate { Cerca(); };
            MaterialButton BtnConfirm = FindViewById<MaterialButton>(Resource.Id.BtnConfirm);
            BtnConfirm.Visibility = Multiple ? ViewStates.Visible : ViewStates.Gone;
            // In multiple mode confirming with nothing ticked still returns Ok, with empty arrays.
            BtnConfirm.Click += delegate { Return(Adapter.GetListSelected()); };

            // The first load runs at once with the empty filter, so the whole archive is shown.
            Cerca();
        }

        /// <summary>
        /// Asks the server for the list, filtered by the typed text, off the UI thread.
        /// </summary>
        private void Cerca()
        {
            // The filter is read here on the UI thread and captured by the worker; null text is
            // sent as "".
            string filtro = ((Android.Widget.TextView)EditFilter).Text ?? "";
            // The loading dialog is dismissed on the UI thread whatever the outcome.
            Dialog Load = Global.Loading(this, GetString(Resource.String.Loading));
            Load.Show();
            new Thread(new ThreadStart(() =>
            {
                string err = "";
                DataSet ds = null;
                // An exception from the service becomes the error text, so a failed call shows a
                // dialog instead of ending the worker thread with an unhandled exception.
                try
                {
                    ds = GetDati(filtro, ref err);
                }
                catch (Exception ex)
                {
                    err = ex.Message;
                }
                // The results touch views, so they are applied on the UI thread.
                RunOnUiThread(() =>
                {
                    Load.Dismiss();
                    // A null result or one with no tables shows err and keeps the previous Dati
                    // and list; for an unmapped type the text reads "Archive NULL not available".
                    if (ds == null || ds.Tables.Count == 0)
                    {
                        Global.PopDialog(this, err, true);
                        return;
                    }
                    Dati = ds.Tables[0];
                    var items = new List<SimpleData>();
                    for (int i = 0; i < Dati.Rows.Count; i++)
                    {
                        DataRow r = Dati.Rows[i];
                        // The third line is Matricola for the two container archives, Componente
                        // for ODL works, and empty otherwise.
                        string third = Type == Global.Archive.RIF_ContenitoriWListaPres || Type == Global.Archive.RIF_ContenitCarichi ? Str(r, "Matricola") : Type == Global.Archive.ODLLavori ? Str(r, "Componente") : "";
                        // ID is the row index, so the selection maps back to Dati.
                        items.Add(new SimpleData { ID = i, First = Str(r, "Codice"), Second = Str(r, "Descrizione"), Third = third });
                    }
                    // The old selection holds indexes into the previous table, so it is cleared
                    // before the new list is shown.
                    Adapter.GetListSelected().Clear();
                    Adapter.ChangeList(items);
                });
            })).Start();
        }

        private DataSet GetDati(string filtro, ref string err)
        {
            // Each archive maps to one service call; the lists that exclude rows already present
            // collect them locally first.
            switch (Type)
            {
                case Global.Archive.ODLLavori:
                    DataSet lavori = LocalQuery.GetOdlLavori(IdMan);
                    // Works already on local order IdMan are sent as IdCodLavor strings so the
                    // server leaves them out; with no local data nothing is excluded.
                    string[] lavPres = lavori == null ? new string[0] : lavori.Tables[0].Rows.Cast<DataRow>().Select(x => Convert.ToString(x["IdCodLavor"])).ToArray();
                    return Global.GlobalService.GetLavori(Settings.Database, Settings.Username, Settings.Password, 0, filtro, lavPres, IdStr.ToString(), IsOdlSing, ref err);
                case Global.Archive.Ricambi:
                    return Global.GlobalService.GetRicambi(Settings.Database, Settings.Username, Settings.Password, 0, filtro, new string[0], false, ref err);
                case Global.Archive.RIF_ForniTrasp:
                case Global.Archive.RIF_ForniInterm:
                case Global.Archive.RIF_ForniDest:
                    // The three supplier archives share one call, and the enum value itself, as an
                    // int, tells the server which of them is meant.
                    return Global.GlobalService.GetForniRitiro(Settings.Database, Settings.Username, Settings.Password, 0, filtro, (int)Type, ref err);
                case Global.Archive.RIF_CER:
                    // Plain CER search excludes nothing, unlike RIF_CERWListaPres below.
                    return Global.GlobalService.GetCERs(Settings.Database, Settings.Username, Settings.Password, 0, filtro, ref err, "", new string[0]);
                case Global.Archive.RIF_Depositi:
                    return Global.GlobalService.GetDEPs(Settings.Database, Settings.Username, Settings.Password, 0, filtro, ref err, "");
                case Global.Archive.RIF_CERWListaPres:
                    // CER codes already on the local pickup (Ritiri_CER.CodCer) are left out.
                    return Global.GlobalService.GetCERs(Settings.Database, Settings.Username, Settings.Password, 0, filtro, ref err, "", Presenti("Ritiri_CER", "CodCer"));
                case Global.Archive.RIF_ContenitoriWListaPres:
                    // Containers whose Matricola is already on the local pickup are left out.
                    return Global.GlobalService.GetContenitori(Settings.Database, Settings.Username, Settings.Password, 0, filtro, ref err, Presenti("Ritiri_CONT", "Matricola"));
                case Global.Archive.RIF_ContenitCarichi:
                    // The containers that hold the CER code of a load (extra "CER").
                    return Global.GlobalService.GetContenitoriCarichi(Settings.Database, Settings.Username, Settings.Password, 0, filtro, ref err, CodCER);
                case Global.Archive.RIF_Targa:
                case Global.Archive.RIF_Targa2:
                case Global.Archive.RIF_Autista:
                    // The carrier's authorisations: F_Tipo 1 lists its drivers, 0 its plates.
                    return Global.GlobalService.GetAutorizz(Settings.Database, Settings.Username, Settings.Password, Type == Global.Archive.RIF_Autista ? 1 : 0, filtro, CodTrasp, ref err);
                case Global.Archive.ODLTipOp:
                    DataSet tipop = LocalQuery.GetOdlTipOp(IdMan);
                    // Operation types already on the local order are sent as IdTipOp strings to be
                    // left out.
                    string[] tipPres = tipop == null ? new string[0] : tipop.Tables[0].Rows.Cast<DataRow>().Select(x => Convert.ToString(x["IdTipOp"])).ToArray();
                    return Global.GlobalService.GetTipOps(Settings.Database, Settings.Username, Settings.Password, 0, filtro, tipPres, ref err);
                case Global.Archive.CausaliSosp:
                    return Global.GlobalService.GetCausaliS(Settings.Database, Settings.Username, Settings.Password, 0, filtro, ref err);
                case Global.Archive.Operatori:
                    return Global.GlobalService.GetOperatori(Settings.Database, Settings.Username, Settings.Password, 0, filtro, ref err);
                // An unmapped archive returns null with a message, which Cerca shows.
                default:
                    err = "Archive " + Type + " not available";
                    return null;
            }
        }

        /// <summary>
        /// Values of one column of the local pickup rows, e.g. the CER codes already on it.
        /// </summary>
        private string[] Presenti(string table, string column)
        {
            DataSet ds = LocalQuery.GetRitiro(IdRitiro);
            // With no local pickup or no such table nothing is excluded.
            if (ds == null || !ds.Tables.Contains(table))
                return new string[0];
            return ds.Tables[table].Rows.Cast<DataRow>().Select(x => Convert.ToString(x[column])).ToArray();
        }

        /// <summary>
        /// rows are indexes into Dati as set by Cerca; an index beyond the current table would
        /// throw in the lookup below.
        /// </summary>
        private void Return(List<int> rows)
        {
            if (Dati == null)
                return;
            List<DataRow> sel = rows.Select(i => Dati.Rows[i]).ToList();
            Intent data = new Intent();
            // Every array follows the order of rows, so index k in each array describes the same
            // record.
            if (Multiple)
            {
                int[] ids = sel.Select(r => Int(r, "Id")).ToArray();
                data.PutExtra("Id", ids);
                data.PutExtra("Codice", Strs(sel, "Codice"));
                data.PutExtra("Descrizione", Strs(sel, "Descrizione"));
                // IdCer repeats the Id array under the name that archive's caller reads.
                if (Type == Global.Archive.RIF_CERWListaPres)
                    data.PutExtra("IdCer", ids);
                else if (Type == Global.Archive.RIF_ContenitoriWListaPres || Type == Global.Archive.RIF_ContenitCarichi)
                {
                    data.PutExtra("Matricola", Strs(sel, "Matricola"));
                    data.PutExtra("Qta", Strs(sel, "Qta"));
                    data.PutExtra("CodUM", Strs(sel, "CodUM"));
                }
                else if (Type == Global.Archive.ODLLavori)
                {
                    data.PutExtra("Componente", Strs(sel, "Componente"));
                    data.PutExtra("F_TipoDato", sel.Select(r => Int(r, "F_TipoDato")).ToArray());
                    data.PutExtra("CodMisCont", Strs(sel, "CodMisCont"));
                    data.PutExtra("CodUM", Strs(sel, "CodUM"));
                    data.PutExtra("F_ConsObbl", sel.Select(r => Int(r, "F_ConsObbl")).ToArray());
                    data.PutExtra("IdContAss", Strs(sel, "IdContAss"));
                    data.PutExtra("CodContAss", Strs(sel, "CodContAss"));
                }
            }
            else
            {
                // A single pick with no row returns without setting a result or finishing.
                if (sel.Count == 0)
                    return;
                DataRow r = sel[0];
                data.PutExtra("Id", Int(r, "Id"));
                data.PutExtra("Codice", Str(r, "Codice"));
                data.PutExtra("Descrizione", Str(r, "Descrizione"));
                // CodRicam repeats Codice for the spare-part caller.
                if (Type == Global.Archive.Ricambi)
                    data.PutExtra("CodRicam", Str(r, "Codice"));
                else if (Type == Global.Archive.RIF_Autista)
                    data.PutExtra("DataScad", Str(r, "DataScad"));
            }
            // The result is set before Finish so the caller receives it.
            SetResult(Result.Ok, data);
            Finish();
        }

        /// <summary>
        /// A missing column reads as empty; a date is given as "yyyyMMdd", the form the callers
        /// parse with SqlToDate.
        /// </summary>
        private static string Str(DataRow r, string column)
        {
            // A column the query did not return, or DBNull, reads as "", so callers get a value
            // for every key they request.
            if (!r.Table.Columns.Contains(column) || r.IsNull(column))
                return "";
            if (r[column] is DateTime d)
                return Global.DateToSql(d);
            // Other values use invariant formatting, e.g. a decimal 2.5 gives "2.5" whatever the
            // device locale.
            return Convert.ToString(r[column], CultureInfo.InvariantCulture);
        }

        private static string[] Strs(List<DataRow> rows, string column)
        {
            return rows.Select(r => Str(r, column)).ToArray();
        }

        private static int Int(DataRow r, string column)
        {
            // A missing column or DBNull gives 0, e.g. F_ConsObbl on a row without that column.
            return r.Table.Columns.Contains(column) && !r.IsNull(column) ? Convert.ToInt32(r[column]) : 0;
        }

        public void OnClick(View v)
        {
            // Only the filter field's end icon is registered with this listener, so every click
            // here opens the scan dialog.
            new AskScanDialog(this, this, null).Show();
        }

        /// <summary>
        /// A scanned code becomes the filter.
        /// </summary>
        public override void TAGScanned(string text)
        {
            // A null scan is ignored; otherwise the code replaces the typed filter and the query
            // runs at once, without the Search key.
            if (text == null)
                return;
            EditFilter.Text = text;
            Cerca();
        }
    }
}
