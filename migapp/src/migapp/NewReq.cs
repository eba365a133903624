/*
 * Creates one maintenance request from this screen. OnCreate reads the element from the bundle,
 * fills the three drop-downs from local data sets and wires the confirm button to Salva. Salva
 * checks the permission-driven mandatory fields and takes a negative candidate id from LastID. It
 * then runs a background thread that, when connected, lets NuovaRichiesta replace id, prefix,
 * number and date through its ref arguments. Whatever values result are written with
 * LocalQuery.NewRequest, and the outcome is reported on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Button;
using Google.Android.Material.TextField;
using migapp.Classes;
using migapp.Helpers;

namespace migapp
{
    /// <summary>
    /// New maintenance request on the element passed in the "Bundle" extra (Id, Cod, Desc): priority,
    /// requesting body, failure mode and note. Online it is sent at once (NuovaRichiesta) and kept
    /// locally under the server's id and number; offline it is created locally with a negative id,
    /// as ConsMan does for a re-planned job, and reaches the server with the next sync.
    /// </summary>
    [Activity(Label = "MIGApp", Icon = "@drawable/Icon", Theme = "@style/MIGTheme", WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class NewReq : InitActivity
    {
        /// <summary>
        /// Element id taken from the bundle's "Id"; it is passed as the element both to the server
        /// call and to the local record.
        /// </summary>
        private int IdStruttur;
        private DropDownView SpnPriorita, SpnEnteRich, SpnMG;
        private TextInputEditText TxtNote;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.NewReq);
            ActionBar.Title = GetString(Resource.String.Richiesta);

            Bundle Val = Intent.GetBundleExtra("Bundle");
            // Returning here leaves the drop-downs and note field unbound and the confirm button
            // without a handler.
            if (Val == null)
            {
                Global.PopDialog(this, "Error GetBundleExtra", true);
                return;
            }
            IdStruttur = Val.GetInt("Id");
            FindViewById<TextInputEditText>(Resource.Id.edtElem).Text = Val.GetString("Cod");
            FindViewById<TextInputLayout>(Resource.Id.tilElem).HelperText = Val.GetString("Desc");

            SpnPriorita = FindViewById<DropDownView>(Resource.Id.edtPriorita);
            SpnEnteRich = FindViewById<DropDownView>(Resource.Id.edtEnteRich);
            SpnMG = FindViewById<DropDownView>(Resource.Id.edtMG);
            TxtNote = FindViewById<TextInputEditText>(Resource.Id.edtNoteRich);
            // Priority and failure mode get -1, so nothing is preselected unless a row's Id is -1;
            // the requesting body preselects the id returned by GetUserEnteRich.
            Fill(SpnPriorita, LocalQuery.GetPriorita(), -1);
            Fill(SpnEnteRich, LocalQuery.GetEnteRichiedente(), LocalQuery.GetUserEnteRich());
            Fill(SpnMG, LocalQuery.GetMGuasto(), -1);

            FindViewById<MaterialButton>(Resource.Id.btnConfirm).Click += delegate { Salva(); };
        }

        /// <summary>
        /// Lists "Codice - Descrizione" with the row Id, preselecting idSel when it is present.
        /// </summary>
        private void Fill(DropDownView spn, DataSet ds, int idSel)
        {
            // A null data set leaves the drop-down without an adapter, so the user has nothing to
            // pick there.
            if (ds == null)
                return;
            ListItem[] items = ds.Tables[0].Rows.Cast<DataRow>().Select(r => new ListItem(Convert.ToInt32(r["Id"]), r["Codice"] + " - " + r["Descrizione"])).ToArray();
            spn.Adapter = new ListItemAdapter(this, Android.Resource.Layout.SimpleDropDownItem1Line, items);
            // FindIndex gives -1 when idSel is not among the ids, so the selection stays
            // unchanged; with ids 3, 7, 9 and idSel 7 the position is 1.
            int pos = Array.FindIndex(items, x => (int)x.ID == idSel);
            if (pos >= 0)
                spn.setSelectedIndex(pos);
        }

        /// <summary>
        /// -1 means nothing chosen; it is the value the mandatory-priority check looks for and the
        /// value sent on for any empty choice.
        /// </summary>
        private static int Selected(DropDownView spn)
        {
            return spn.selectedItem == null ? -1 : (int)spn.selectedItem.ID;
        }

        private void Salva()
        {
            string nota = TxtNote.Text;
            int idPriorita = Selected(SpnPriorita);
            // Both checks apply only when the permission flags require them; the note must be
            // exactly empty to fail, so a note of only spaces passes.
            if ((Global.GPermessi.PriorOblg && idPriorita == -1) || (Global.GPermessi.RequiredNoteRich && nota == ""))
            {
                Global.PopDialog(this, GetString(Resource.String.GenericFieldError), true);
                return;
            }

            // Jobs made on the device take the next id below the lowest local one, used as the
            // number too.
            int lastId = 0;
            if (!LocalQuery.LastID(ref lastId))
            {
                Global.PopDialog(this, "Cannot get LastID", true);
                return;
            }
            // If LastID gives -4, the new request gets id and number -5.
            lastId--;
            // Selections are read here on the UI thread, before the worker thread starts.
            int idEnte = Selected(SpnEnteRich), idMG = Selected(SpnMG);
            Dialog Load = Global.Loading(this, GetString(Resource.String.Loading));
            Load.Show();
            new Thread(new ThreadStart(() =>
            {
                // Offline defaults: id and number are the negative lastId, prefix "App" and the
                // current time; a successful server call overwrites them through ref.
                int id = lastId, num = lastId;
                string alf = "App", err = "";
                DateTime data = DateTime.Now;
                try
                {
                    // F_TipMan 1: a breakdown request, the type that carries a failure mode.
                    if (Global.IsConn() && !Global.GlobalService.NuovaRichiesta(Settings.Database, Settings.Username, Settings.Password, ref id, ref alf, ref num, IdStruttur, 1,
                        ref data, Global.GNomeEst, idPriorita, idMG, idEnte, nota, new byte[0][], new string[0], new string[0], ref err))
                    {
                        // With IsConn false the call is skipped; a false return shows the server's
                        // err text, and nothing is stored locally.
                        RunOnUiThread(() => { Load.Dismiss(); Global.PopDialog(this, err, true); });
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // An exception from the service also ends before any local record is written.
                    RunOnUiThread(() => { Load.Dismiss(); Global.PopDialog(this, "Error NuovaRichiesta - " + ex.Message, true); });
                    return;
                }
                // Reached both offline and after a successful server call, so the local record
                // carries either the negative id or the server's id and number.
                var rett = LocalQuery.NewRequest(Settings.Username, id, Global.GIdAnaPers, Global.GMatricola, Global.GFesterno, 0, alf, num, IdStruttur, 1,
                    idPriorita, idEnte, idMG, data, Global.GNomeEst, nota, Global.GPermessi.CanSeeNewMan, new List<(string, string, string)>());
                RunOnUiThread(() =>
                {
                    Load.Dismiss();
                    // Item1 is the success flag and Item2 the error text shown to the user.
                    if (!rett.Item1)
                    {
                        Global.PopDialog(this, "Error NewRequest - " + rett.Item2, true);
                        return;
                    }
                    Global.PopToast(this, GetString(Resource.String.ManSave), ToastLength.Short, Android.Graphics.Color.Green);
                    // The screen closes only after a successful local save.
                    Finish();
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
