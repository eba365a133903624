/*
 * Shows the operation types stored locally for one maintenance order (key `idman`) and keeps them
 * in step with the server when items are added or removed. `OnCreateView` builds the list, an add
 * popup and the selection controls, then fills the adapter from `LocalQuery.GetOdlTipOp`. A
 * scanned code is looked up through `GlobalService.GetTipOp`, inserted on the server, then
 * inserted locally and the list reloaded. Deletion runs on a background thread: it removes the ids
 * on the server first, and only then from the local store and the adapter. Quantity edits are
 * written to the local store one event at a time. All other members depend on fields assigned in
 * `OnCreateView`.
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
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using migapp.Helpers;

namespace migapp
{
    /// <summary>
    /// Fragment hosted by a `ChangeManNew`, cast on every refresh to update its operation-type
    /// badge.
    /// </summary>
    public class ChaMan_TipOp : InitFragment
    {
        /// <summary>
        /// Order key used in every local query and service call here; a negative value hides the
        /// add controls.
        /// </summary>
        private int idman;
        /// <summary>
        /// State code: 3 enables editing in the adapter, and 5 or more hides the add button.
        /// </summary>
        private int F_stato;
        private int idstr;
        private string CodMan;
        private bool IsOdlSing = false;
        /// <summary>
        /// Loading dialog; `BtnAddTipOpListClick` replaces it, while `DelTipOpSel` uses its own
        /// local dialog instead.
        /// </summary>
        private Dialog Load;
        private bool CanEditMan = false;

        Google.Android.Material.Button.MaterialButton TipOpCestino;
        CheckBox AllTipOp;
        TipOpListAdapter TipOpAdapter;

        /// <summary>
        /// Only stores the values; views and data are set up in `OnCreateView`.
        /// </summary>
        public ChaMan_TipOp(int idman, int f_stato, int idstr, string codMan, bool CanEditMan, Dialog load)
        {
            this.idman = idman;
            F_stato = f_stato;
            this.idstr = idstr;
            CodMan = codMan;
            this.Load = load;
            this.CanEditMan = CanEditMan;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.ChaManTabletTipOp, container, false);

            Google.Android.Material.Button.MaterialButton TipOpBtnBarAdd = view.FindViewById<Google.Android.Material.Button.MaterialButton>(Resource.Id.TipOpBtnBarAdd);
            RecyclerView OperList = view.FindViewById<RecyclerView>(Resource.Id.OperList);
            TipOpCestino = view.FindViewById<Google.Android.Material.Button.MaterialButton>(Resource.Id.TipOpCestino);
            AllTipOp = view.FindViewById<CheckBox>(Resource.Id.AllTipOp);

            // Add and select-all are hidden when the user cannot edit, when the state is 5 or
            // more, or when the order key is negative. For example, state 4 with edit rights and
            // `idman` 10 keeps them visible.
            if(CanEditMan == false || F_stato >= 5 || idman < 0)
            {
                TipOpBtnBarAdd.Visibility = ViewStates.Gone;
                AllTipOp.Visibility = ViewStates.Gone;
            }
            

            // Reuses the same two-entry `ChaManAddLavor` menu as the work-item screen, anchored to
            // the add button.
            PopupMenu popupMenuTipOp = new PopupMenu(RequireActivity(), TipOpBtnBarAdd);

            //riflessione
            Java.Lang.Reflect.Field field1 = popupMenuTipOp.Class.GetDeclaredField("mPopup");
            field1.Accessible = true;
            Java.Lang.Object menuPopupHelper = (Java.Lang.Object)field1.Get(popupMenuTipOp);
            Java.Lang.Reflect.Method method = menuPopupHelper.Class.GetDeclaredMethod("setForceShowIcon",
                  new Java.Lang.Class[] { Java.Lang.Boolean.Type });
            //invoke the method on the instance
            method.Invoke(menuPopupHelper, new Java.Lang.Object[] { true });
            //fine riflessione
            popupMenuTipOp.Inflate(Resource.Menu.ChaManAddLavor);

            IMenuItem firstTipOp = popupMenuTipOp.Menu.FindItem(Resource.Id.firstlav);
            IMenuItem secondTipOp = popupMenuTipOp.Menu.FindItem(Resource.Id.secondlav);
            firstTipOp.SetIcon(Resource.Drawable.ic_qr_code_scanner);
            secondTipOp.SetIcon(Resource.Drawable.ic_file_download);
            firstTipOp.SetTitle(GetString(Resource.String.AddLavScan));
            secondTipOp.SetTitle(GetString(Resource.String.AddLavRes));

            TipOpBtnBarAdd.Click += delegate (object sender, EventArgs e)
            {
                popupMenuTipOp.Show();
            };

            popupMenuTipOp.MenuItemClick += (s, arg) =>
            {
                popupMenuTipOp.Dismiss();
                // First entry opens the scan dialog; second opens the archive picker.
                if (arg.Item.ItemId == firstTipOp.ItemId)
                {
                    new AskScanDialog(RequireActivity(), this, "").Show();
                }
                else if (arg.Item.ItemId == secondTipOp.ItemId)
                {
                    BtnAddTipOpListClick();
                }
            };

            TipOpCestino.Click += DelTipOpSel;
            AllTipOp.Click += SelectAllTipOp;

            LinearLayoutManager layoutManager = new LinearLayoutManager(RequireActivity());
            OperList.SetLayoutManager(layoutManager);

            // Initial local load; null means the query failed and no adapter is created.
            DataSet TipOperas = LocalQuery.GetOdlTipOp(idman);
            if (TipOperas != null)
            {
                List<TipOpItem> TipOp = new List<TipOpItem>();

                // The fourth argument is false only for state 3 with edit rights. The fifth is
                // true for any state below 5. For example, state 4 gives true, true; state 3 with
                // edit rights gives false, true.
                TipOpAdapter = new TipOpListAdapter(RequireActivity(), OperList, TipOp, F_stato == 3 && CanEditMan ? false : true, F_stato < 5 ? true : false);
                OperList.SetAdapter(TipOpAdapter);

                // The trash button is shown exactly when something is selected. Select-all is
                // checked exactly when every item is selected.
                TipOpAdapter.CheckedChange += (s, e) =>
                {
                    if(e.ListSelectedTipOp.Count > 0)
                    {
                        TipOpCestino.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        TipOpCestino.Visibility = ViewStates.Gone;
                    }

                    if(e.ListSelectedTipOp.Count == TipOpAdapter.ItemCount)
                    {
                        AllTipOp.Checked = true;
                    }
                    else
                    {
                        AllTipOp.Checked = false;
                    }
                };

                // Each quantity edit is saved locally at once; a null value is saved as an empty
                // string. On failure only a dialog appears.
                TipOpAdapter.ValueChanged += (s, e) =>
                {
                    string v = "";
                    if(e.value != null)
                    {
                        v = e.value.ToString();
                    }

                    bool ret = LocalQuery.SetOdlTipOpVal(idman, e.Id, v);
                    if (!ret)
                    {
                        Global.PopDialog(RequireActivity(), "Error SetOdlTipOp", true);
                    }
                };


                FillAdapter(TipOperas);
            }
            else
            {
                // The message text is shared with the work-item screen.
                Global.PopDialog(RequireActivity(), "Error GetOdlLav", true);
            }

            return view;
        }

        /// <summary>
        /// Rebuilds every item from the store and replaces the adapter contents. Without an
        /// argument it queries the store itself, as after a scan insert. It requires `TipOpAdapter`
        /// from `OnCreateView`.
        /// </summary>
        private void FillAdapter(DataSet TipOperas = null)
        {
            if(TipOperas == null)
            {
                TipOperas = LocalQuery.GetOdlTipOp(idman);
            }
            List<TipOpItem> data = new List<TipOpItem>();

            if (TipOperas.Tables[0].Rows.Count > 0)
            {
                // Select-all is shown only for state 3 with edit rights, a narrower rule than the
                // one for the add button.
                if(CanEditMan && F_stato == 3) {
                    AllTipOp.Visibility = ViewStates.Visible;
                }
                

                foreach(DataRow row in TipOperas.Tables[0].Rows)
                {
                    TipOpItem Ti = new TipOpItem();
                    Ti.Id = Convert.ToInt32(row["IdTipOp"]);
                    Ti.Codice = row["Codice"].ToString();
                    Ti.Descrizione = row["Descrizione"].ToString();
                    if (row.IsNull("Qta"))
                    {
                        Ti.Qta = null;
                    }
                    else
                    {
                        // A null quantity stays null; other values are converted to `int` with the
                        // invariant culture.
                        Ti.Qta = Convert.ToInt32(row["Qta"], CultureInfo.InvariantCulture);
                    }
                    
                    data.Add(Ti);
                }
            }
            else
            {
                // An empty list hides select-all.
                AllTipOp.Visibility = ViewStates.Gone;
            }

            // Replaces the list, then sets the host badge to the new item count.
            TipOpAdapter.ChangeAll(data);
            ((ChangeManNew)RequireActivity()).updateBadgeTipOp(TipOpAdapter.ItemCount);
        }

        //add
        private void BtnAddTipOpListClick()
        {
            // Checks connectivity on a new thread and posts the outcome back to the UI thread.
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
                        // Opens the archive picker for operation types in multi-select mode, with
                        // request code 8. The result is delivered to the activity.
                        Intent inte = new Intent(act, typeof(migapp.ArchivList));
                        inte.PutExtra("IdMan", idman);
                        inte.PutExtra("Type", (int)Global.Archive.ODLTipOp);
                        inte.PutExtra("Multiple", true);

                        Load.Dismiss();
                        act.StartActivityForResult(inte, 8);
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
        private void OpenTipOpDialog(object sender, EventArgs e)
        {
            int[] PosList = new int[TipOpAdapter.ItemCount];
            int counter = 0;
            foreach (TipOpItem Lav in TipOpAdapter.GetList())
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
        private void DelTipOpSel(object sender, EventArgs e)
        {
            // A local dialog used only by this delete. Every path below dismisses it on the UI
            // thread.
            Dialog Load = Global.Loading(RequireActivity(), GetString(Resource.String.Loading));
            Load.Show();
            var act = RequireActivity();

            new Thread(new ThreadStart(delegate
            {
                // Without a connection nothing is deleted, since the server must be updated first.
                if (!Global.IsConn())
                {
                    act.RunOnUiThread(() =>
                    {
                        Load.Dismiss();
                        Global.PopDialog(act, act.GetString(Resource.String.Nointernetmessage), true);
                    });
                    return;
                }

                // The selection is read from the background thread; the ids are collected as
                // strings.
                if (TipOpAdapter != null && TipOpAdapter.GetSelectedTipOp().Count > 0)
                {
                    List<string> IdList = new List<string>();
                    foreach (TipOpItem TipOp in TipOpAdapter.GetSelectedTipOp())
                    {
                        IdList.Add(TipOp.Id.ToString());
                    }

                    string ErrMsg = "";
                    // Server delete comes first. If it fails, the local store and the list are
                    // left untouched and the service message is shown.
                    bool ret = Global.GlobalService.DeleteStoTipOp(Settings.Database, Settings.Username, Settings.Password, idman, IdList.ToArray(), ref ErrMsg);
                    if (!ret)
                    {
                        act.RunOnUiThread(() =>
                        {
                            Global.PopDialog(act, ErrMsg, true);
                            Load.Dismiss();
                        });
                        return;
                    }

                    // The local rows are removed only after the server accepted the delete. A
                    // local failure shows an error, while the server-side delete remains done.
                    ret = LocalQuery.DeleteTipOp(IdList, idman);
                    if (!ret)
                    {
                        act.RunOnUiThread(() =>
                        {
                            Global.PopDialog(act, "Error in DeleteStoTipOp", true);
                        });
                    }
                    else
                    {
                        // Posted actions run in the order they were posted, so the items are
                        // removed before the count check and the badge update below read
                        // `ItemCount`.
                        act.RunOnUiThread(() =>
                        {
                            TipOpAdapter.RemoveItems(TipOpAdapter.GetSelectedTipOp());
                            TipOpCestino.Visibility = ViewStates.Gone;
                            AllTipOp.Checked = false;
                        });
                    }

                    // Runs whether or not the local delete succeeded.
                    act.RunOnUiThread(() =>
                    {
                        if (TipOpAdapter.ItemCount == 0)
                        {
                            AllTipOp.Visibility = ViewStates.Gone;
                        }
                    });

                    act.RunOnUiThread(() =>
                    {
                        ((ChangeManNew)act).updateBadgeTipOp(TipOpAdapter.ItemCount);
                        Load.Dismiss();
                    });
                }
                else
                {
                    act.RunOnUiThread(() =>
                    {
                        Global.PopDialog(act, "Empty collection", true);
                        Load.Dismiss();
                    });
                }
            })).Start();
        }

        //seleziona tutte
        private void SelectAllTipOp(object sender, EventArgs e)
        {
            // `sender` is the select-all checkbox, which already holds its new checked state when
            // `Click` fires.
            CheckBox check = (CheckBox)sender;
            if (check.Checked)
            {
                TipOpAdapter.SelectAllItems();
                TipOpCestino.Visibility = ViewStates.Visible;
            }
            else
            {
                TipOpAdapter.DeselectAllItems();
                TipOpCestino.Visibility = ViewStates.Gone;
            }
        }

        //scan codice tag
        public override void TAGScanned(string text)
        {
            // The tag lookup and the insert service call run on the caller's thread; the results
            // are posted to the UI thread.
            if (Global.IsConn())
            {
                int idtipOp = 0;
                string err = "";
                string desclav = "";

                // The lookup fills the id and description through ref parameters on success, or
                // `err` on failure.
                if (Global.GlobalService.GetTipOp(Settings.Database, Settings.Username, Settings.Password, text.ToString(), ref idtipOp, ref desclav, ref err))
                {
                    string errmess = "";
                    // The server insert takes an array, so the single scanned id is wrapped in a
                    // one-element array.
                    int[] listtipOp = new int[] { idtipOp };
                    bool inserted = Global.GlobalService.InsertStoTipOp(Settings.Database, Settings.Username, Settings.Password, idman, listtipOp, ref errmess);
                    RequireActivity().RunOnUiThread(() =>
                    {
                        // If the server refused the insert, its message is shown and the local
                        // store is not touched.
                        if (!inserted)
                        {
                            Global.PopDialog(Activity, errmess, true);
                            return;
                        }
                        else
                        {
                            // Mirrors the server insert locally, using one-element lists with the
                            // id, the scanned text and the description. It then reloads the whole
                            // list from the store.
                            bool ret = LocalQuery.InsertStoTipOpOnline(new List<int>() { idtipOp }, new List<string>() { text.ToString() }, new List<string>() { desclav }, idman, ref err);
                            if (ret)
                            {
                                FillAdapter();
                            }
                            else
                            {
                                Global.PopDialog(RequireActivity(), err, true);
                            }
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
