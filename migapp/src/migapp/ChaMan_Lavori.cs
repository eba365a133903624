/*
 * Shows the work items stored locally for one maintenance order (key `idman`) in a RecyclerView,
 * and lets the user add, edit and delete them. `OnCreateView` builds the views and the adapter,
 * then fills the adapter with `LocalQuery.GetOdlLavori`. New items come from two sources: a
 * scanned code, which is looked up through `GlobalService.GetLavor` and then inserted locally, or
 * the `ArchivList` activity. Status and value edits are written to the local store one event at a
 * time. Deleting removes the selected items from the local store and then from the adapter.
 * `OnCreateView` must run before any other member, because it assigns the view fields and
 * `LavorAdapter` that they all use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using migapp.Helpers;

namespace migapp
{
    /// <summary>
    /// Fragment whose host activity must be a `ChangeManNew`, since every refresh casts
    /// `RequireActivity()` to it to update the work-item badge count.
    /// </summary>
    public class ChaMan_Lavori : InitFragment
    {
        /// <summary>
        /// Order key passed to every `LocalQuery` call and to the intents started from here.
        /// </summary>
        private int idman;
        /// <summary>
        /// State code: editing controls appear only when it equals 3 and `CanEditMan` is true.
        /// </summary>
        private int F_stato;
        private int idstr;
        private int tipman;
        private string CodMan;
        private int F_Isp;
        private bool MultiMag;
        private bool IsOdlSing = false;
        /// <summary>
        /// Loading dialog; `BtnAddLavorListClick` replaces the instance given to the constructor
        /// with a new one.
        /// </summary>
        private Dialog Load;
        private bool CanEditMan = false;

        //fragment lavorazioni
        Google.Android.Material.Button.MaterialButton LavorPage;
        Google.Android.Material.Button.MaterialButton LavCestino;
        CheckBox AllLav;
        LavorListAdapter LavorAdapter;

        /// <summary>
        /// Only stores the values; no view or query work happens until `OnCreateView`.
        /// </summary>
        public ChaMan_Lavori(int idman, int f_stato, int idstr, int tipman, string codMan, int f_Isp, bool multiMag, bool isOdlSing, bool CanEditMan, Dialog load)
        {
            this.idman = idman;
            F_stato = f_stato;
            this.idstr = idstr;
            this.tipman = tipman;
            CodMan = codMan;
            this.F_Isp = f_Isp;
            this.MultiMag = multiMag;
            this.IsOdlSing = isOdlSing;
            this.Load = load;
            this.CanEditMan = CanEditMan;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.ChaManTabletLavor, container, false);

            Google.Android.Material.Button.MaterialButton LavorBtnBarSearch = view.FindViewById<Google.Android.Material.Button.MaterialButton>(Resource.Id.LavorBtnBarSearch);
            RecyclerView OperList = view.FindViewById<RecyclerView>(Resource.Id.OperList);
            LavorPage = view.FindViewById<Google.Android.Material.Button.MaterialButton>(Resource.Id.LavorPage);
            LavCestino = view.FindViewById<Google.Android.Material.Button.MaterialButton>(Resource.Id.LavorCestino);
            AllLav = view.FindViewById<CheckBox>(Resource.Id.AllLav);

            // The add button and select-all box stay only when the user can edit and the state is
            // exactly 3. For example, `F_stato` 4 hides them even with `CanEditMan` true.
            if(CanEditMan == false || F_stato != 3)
            {
                LavorBtnBarSearch.Visibility = ViewStates.Gone;
                AllLav.Visibility = ViewStates.Gone;
            }

            // Popup anchored to the add button; it offers the two ways of adding items.
            PopupMenu popupMenuLavor = new PopupMenu(RequireActivity(), LavorBtnBarSearch);

            //riflessione
            Java.Lang.Reflect.Field field1 = popupMenuLavor.Class.GetDeclaredField("mPopup");
            field1.Accessible = true;
            Java.Lang.Object menuPopupHelper = (Java.Lang.Object)field1.Get(popupMenuLavor);
            Java.Lang.Reflect.Method method = menuPopupHelper.Class.GetDeclaredMethod("setForceShowIcon",
                  new Java.Lang.Class[] { Java.Lang.Boolean.Type });
            //invoke the method on the instance
            method.Invoke(menuPopupHelper, new Java.Lang.Object[] { true });
            //fine riflessione
            popupMenuLavor.Inflate(Resource.Menu.ChaManAddLavor);

            // Both entries come from the `ChaManAddLavor` menu resource; their icons and titles
            // are set here in code.
            IMenuItem firstLavor = popupMenuLavor.Menu.FindItem(Resource.Id.firstlav);
            IMenuItem secondLavor = popupMenuLavor.Menu.FindItem(Resource.Id.secondlav);
            firstLavor.SetIcon(Resource.Drawable.ic_qr_code_scanner);
            secondLavor.SetIcon(Resource.Drawable.ic_file_download);
            firstLavor.SetTitle(GetString(Resource.String.AddLavScan));
            secondLavor.SetTitle(GetString(Resource.String.AddLavRes));

            LavorBtnBarSearch.Click += delegate (object sender, EventArgs e)
            {
                popupMenuLavor.Show();
            };

            popupMenuLavor.MenuItemClick += (s, arg) =>
            {
                popupMenuLavor.Dismiss();
                // Selects the action by comparing the clicked item id with the two items looked up
                // above.
                if (arg.Item.ItemId == firstLavor.ItemId)
                {
                    // Opens the scan dialog with this fragment and an empty string.
                    new AskScanDialog(RequireActivity(), this, "").Show();
                }
                else if (arg.Item.ItemId == secondLavor.ItemId)
                {
                    // Second entry: picks items from the archive list.
                    BtnAddLavorListClick();
                }
            };

            LavorPage.Click += OpenLavorDialog;
            LavCestino.Click += DelLavoriSel;
            AllLav.Click += SelectAllLav;

            LinearLayoutManager layoutManager = new LinearLayoutManager(RequireActivity());
            OperList.SetLayoutManager(layoutManager);

            // Initial local load for the order, with `false` as the second argument; null means
            // the query failed.
            DataSet Lavori = LocalQuery.GetOdlLavori(idman, false);
            if (Lavori != null)
            {
                // The adapter starts with an empty list; `FillAdapter` supplies the rows
                // afterwards.
                List<LavoroItem> Lavors = new List<LavoroItem>();

                // The fourth argument is false only when the state is 3 and the user can edit,
                // otherwise true. The fifth is true for any state of 3 or more. For example, state
                // 3 without edit rights gives true, true.
                LavorAdapter = new LavorListAdapter(RequireActivity(), OperList, Lavors, F_stato == 3 && CanEditMan ? false : true, (F_stato >= 3) ? true : false);
                OperList.SetAdapter(LavorAdapter);

                // The trash button is visible exactly when at least one item is selected. The
                // select-all box is checked exactly when the selection count equals the item
                // count.
                LavorAdapter.CheckedChange += (s, e) =>
                {
                    if(e.ListSelectedLavor.Count > 0)
                    {
                        LavCestino.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        LavCestino.Visibility = ViewStates.Gone;
                    }

                    if(e.ListSelectedLavor.Count == LavorAdapter.ItemCount)
                    {
                        AllLav.Checked = true;
                    }
                    else
                    {
                        AllLav.Checked = false;
                    }
                };

                // Each status change is saved locally right away. On failure only an error dialog
                // appears; the adapter keeps the new status.
                LavorAdapter.StatusChanged += (s, e) =>
                {
                    bool ret = LocalQuery.SetOdlLavor(idman, e.Id, e.status);
                    if (!ret)
                    {
                        Global.PopDialog(RequireActivity(), "Error SetOdlLavor", true);
                    }
                };

                LavorAdapter.ValueChanged += (s, e) =>
                {
                    // A cleared value (null) is saved as an empty string; any other value is saved
                    // through `ToString()`.
                    string v = "";
                    if(e.value != null)
                    {
                        v = e.value.ToString();
                    }
                  
                    bool ret = LocalQuery.SetOdlLavorVal(idman, e.Id, v);
                    if (!ret)
                    {
                        Global.PopDialog(RequireActivity(), "Error SetOdlLavor", true);
                    }
                };


                // Passes the set already loaded so `FillAdapter` does not query the store again.
                FillAdapter(Lavori);
            }
            else
            {
                // On a failed load no adapter is created, so the list stays empty.
                Global.PopDialog(RequireActivity(), "Error GetOdlLav", true);
            }

            return view;
        }

        /// <summary>
        /// Rebuilds the whole list from the local store and replaces the adapter contents. It
        /// reloads the data itself when called without a set, as after a scan insert. It requires
        /// `LavorAdapter` from `OnCreateView`.
        /// </summary>
        private void FillAdapter(DataSet Lavori = null)
        {
            if(Lavori == null)
            {
                Lavori = LocalQuery.GetOdlLavori(idman, false);
            }
            List<LavoroItem> data = new List<LavoroItem>();

            // Rows present: the page button is shown. Select-all is shown only under the same edit
            // rule used in `OnCreateView`.
            if (Lavori.Tables[0].Rows.Count > 0)
            {
                LavorPage.Visibility = ViewStates.Visible;
                if(CanEditMan && F_stato == 3) {
                    AllLav.Visibility = ViewStates.Visible;
                }
                

                foreach(DataRow row in Lavori.Tables[0].Rows)
                {
                    LavoroItem Lav = new LavoroItem();
                    Lav.Id = Convert.ToInt32(row["IdCodLavor"]);
                    // A non-empty component is prefixed in brackets. For example, Componente "A1"
                    // with Codice "X" gives "[A1] X"; an empty component gives just "X".
                    Lav.Codice = (Convert.ToString(row["Componente"]).Length > 0 ? "[" + Convert.ToString(row["Componente"]) + "] " : "") + row["Codice"].ToString();
                    Lav.Descrizione = row["Descrizione"].ToString();
                    Lav.Tipologia = (Global.F_TipLavor)Convert.ToInt32(row["F_TipoDato"]);
                    // A null status column becomes the default value of `F_Do`.
                    Global.F_Do status = row.IsNull("F_Do") ? default(Global.F_Do) : (Global.F_Do)Convert.ToInt32(row["F_Do"]);
                    Lav.Status = status;
                    if (row.IsNull("Valore"))
                    {
                        Lav.ValoreRegis = null;
                    }
                    else
                    {
                        // Parsed with the invariant culture so the decimal separator does not
                        // depend on the device locale; a null column stays null.
                        Lav.ValoreRegis = Convert.ToDecimal(row["Valore"], CultureInfo.InvariantCulture);
                    }
                    Lav.UnitaMis = row["CodUM"].ToString();
                    Lav.ErrorMessage = row["Message"].ToString();
                    data.Add(Lav);
                }
               
            }
            else
            {
                // No rows: select-all is hidden; the page button's visibility is not changed here.
                AllLav.Visibility = ViewStates.Gone;
            }

            // `ChangeAll` swaps in the full rebuilt list, then the host badge is set to the new
            // item count.
            LavorAdapter.ChangeAll(data);
            ((ChangeManNew)RequireActivity()).updateBadgeLavor(LavorAdapter.ItemCount);
        }

        //add
        private void BtnAddLavorListClick()
        {
            // Shows a loading dialog, runs the connectivity check on a new thread, and returns to
            // the UI thread to start the activity or report the error.
            Load = Global.Loading(RequireActivity(), GetString(Resource.String.Loading));
            Load.Show();
            var act = RequireActivity();

            new Thread(new ThreadStart(() =>
            {
                bool IsConn = Global.IsConn();
                act.RunOnUiThread(() =>
                {
                    if (IsConn)
                    {
                        // `ArchivList` opens in multi-select mode for this order's work items.
                        // Because request code 5 is passed to the activity's
                        // `StartActivityForResult`, the result goes to the activity, not to this
                        // fragment.
                        Intent inte = new Intent(act, typeof(migapp.ArchivList));
                        inte.PutExtra("IdMan", idman);
                        inte.PutExtra("IdStr", idstr);
                        inte.PutExtra("IsOdlSing", IsOdlSing);
                        inte.PutExtra("Type", (int)Global.Archive.ODLLavori);
                        inte.PutExtra("Multiple", true);

                        // The loading dialog is dismissed on both branches before leaving the UI
                        // callback.
                        Load.Dismiss();
                        act.StartActivityForResult(inte, 5);
                        act.OverridePendingTransition(Resource.Animation.fade_in, Resource.Animation.fade_out);
                    }
                    else
                    {
                        Load.Dismiss();
                        Global.PopDialog(act, act.GetString(Resource.String.Nointernetmessage), false);
                    }
                });
            })).Start();
        }
        /// <summary>
        /// Copies the item ids, in adapter order, into an array sized by `ItemCount`. It then opens
        /// `LavorFragView` with that list, using the same request code 5 as the add flow.
        /// </summary>
        private void OpenLavorDialog(object sender, EventArgs e)
        {
            int[] PosList = new int[LavorAdapter.ItemCount];
            int counter = 0;
            foreach (LavoroItem Lav in LavorAdapter.GetList())
            {
                PosList[counter] = Lav.Id;
                counter++;
            }

            var intent = new Intent(RequireActivity(), typeof(migapp.LavorFragView));
            intent.PutExtra("IdMan", idman);
            intent.PutExtra("PosList", PosList);
            intent.PutExtra("CodMan", CodMan);
            intent.PutExtra("CanEdit", CanEditMan);
            RequireActivity().StartActivityForResult(intent, 5);
        }

        //cestino elimina figurati
        private void DelLavoriSel(object sender, EventArgs e)
        {
            // Without an adapter or a selection, only an "Empty collection" dialog is shown.
            if (LavorAdapter != null && LavorAdapter.GetSelectedLavors().Count > 0)
            {
                List<string> LavList = new List<string>();
                foreach (LavoroItem Lav in LavorAdapter.GetSelectedLavors())
                {
                    // Ids go to `DeleteLavor` as strings.
                    LavList.Add(Lav.Id.ToString());
                }

                // Deletes from the local store only; no service call is made here.
                bool ret = LocalQuery.DeleteLavor(LavList, idman);
                if (!ret)
                {
                    Global.PopDialog(RequireActivity(), "Error in DeleteLavor", true);
                }
                else
                {
                    // The adapter drops the selected items only after the local delete succeeded,
                    // so the list matches the store.
                    LavorAdapter.RemoveItems(LavorAdapter.GetSelectedLavors());
                    LavCestino.Visibility = ViewStates.Gone;
                    AllLav.Checked = false;
                }

                // This check and the badge update run whether or not the delete succeeded.
                if (LavorAdapter.ItemCount == 0)
                {
                    AllLav.Visibility = ViewStates.Gone;
                    LavorPage.Visibility = ViewStates.Gone;
                }

                ((ChangeManNew)RequireActivity()).updateBadgeLavor(LavorAdapter.ItemCount);
            }
            else
            {
                Global.PopDialog(RequireActivity(), "Empty collection", true);
            }
        }

        //seleziona tutte lav
        private void SelectAllLav(object sender, EventArgs e)
        {
            // `sender` is the select-all checkbox. On `Click` it already holds its toggled state,
            // so `Checked` is the state the user just chose.
            CheckBox check = (CheckBox)sender;
            if (check.Checked)
            {
                LavorAdapter.SelectAllItems();
                LavCestino.Visibility = ViewStates.Visible;
            }
            else
            {
                LavorAdapter.DeselectAllItems();
                LavCestino.Visibility = ViewStates.Gone;
            }
        }

        //scan codice tag
        public override void TAGScanned(string text)
        {
            // Called with the scanned text. The connectivity check and the `GetLavor` service call
            // run on the calling thread; every dialog and list change is posted to the UI thread.
            if (Global.IsConn())
            {
                int idlav = 0;
                string err = "";
                string desclav = "";
                string componente = "";
                int F_TipoDato = 0;
                string CodMis = "";
                string CodUM = "";
                string IdContAss = "";
                string CodContAss = "";
                int F_ConsObbl = 0;

                // On success the service fills the ref values (id, description, component, data
                // type, measure and unit codes, associated container, obligation flag). On failure
                // it fills `err`.
                if (Global.GlobalService.GetLavor(Settings.Database, Settings.Username, Settings.Password, text.ToString(), idstr.ToString(), ref idlav, ref desclav, ref componente, ref F_TipoDato, ref CodMis, ref CodUM, ref IdContAss, ref CodContAss, ref F_ConsObbl, ref err))
                {
                    RequireActivity().RunOnUiThread(() =>
                    {
                        // In single-order mode an item with data type 2 is refused with a message,
                        // and nothing is inserted.
                        if(IsOdlSing && F_TipoDato == 2)
                        {
                            Global.PopDialog(RequireActivity(), GetString(Resource.String.MsgTickLavOnlyOdlOpen), true);
                            return;
                        }

                        // Inserts locally with the values returned by the service, then reloads
                        // the whole list from the store instead of adding one row to the adapter.
                        bool ret = LocalQuery.InsertLavorOnline(idlav, text.ToString(), desclav, componente, idman, F_TipoDato, CodMis, CodUM, F_ConsObbl, ref err, IdContAss, CodContAss);
                        if (ret)
                        {
                            FillAdapter();

                            
                        }
                        else
                        {
                            Global.PopDialog(RequireActivity(), err, true);
                        }
                    });
                }
                else
                {
                    RequireActivity().RunOnUiThread(() =>
                    {
                        Global.PopDialog(RequireActivity(), err, true);
                    });
                }
            }
            else
            {
                RequireActivity().RunOnUiThread(() =>
                {
                    Global.PopDialog(RequireActivity(), GetString(Resource.String.Nointernetmessage), false);
                });
            }

        }

    }
}
