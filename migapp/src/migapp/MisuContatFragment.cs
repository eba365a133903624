/*
 * Fetches a list of registrations from the remote service and shows it in a RecyclerView. Each
 * registration has a value, a unit, a date and an optional min and max. Inputs travel in the
 * fragment's argument Bundle so they survive recreation. The call runs on a background thread
 * while a progress bar shows. Afterwards, either the list or an error text replaces the bar: the
 * service message, "Offline", or an exception message.
 */
using System;
using Android.OS;
using Android.App;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using System.Data;
using System.Globalization;
using System.Collections.Generic;
using System.Threading;
using migapp.Helpers;

namespace migapp
{
    public class MisuContatFragment : AndroidX.Fragment.App.Fragment
    {
        Global.TipRegis TipRegis;
        int IdRegis;
        int IdElem;

        /// <summary>
        /// Android recreates fragments through this constructor. Setting IdRegis to -1 marks the
        /// state as missing until Arguments restore it.
        /// </summary>
        public MisuContatFragment()
        {
            IdRegis = -1;
        }

        /// <summary>
        /// The values go into both the fields and the Bundle. Only the Bundle is kept when the
        /// system rebuilds the fragment.
        /// </summary>
        public MisuContatFragment(Global.TipRegis tipRegis, int idRegis, int idElem)
        {
            TipRegis = tipRegis;
            IdRegis = idRegis;
            IdElem = idElem;
            Bundle args = new Bundle();
            args.PutInt("TipRegis", (int)tipRegis);
            args.PutInt("IdRegis", idRegis);
            args.PutInt("IdElem", idElem);
            Arguments = args;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // This activity reference is captured for RunOnUiThread, because the worker thread
            // cannot touch views directly.
            Activity activity = Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity;

            View view = inflater.Inflate(Resource.Layout.fragment_mis_reg_view, container, false);
            ProgressBar Progress = (ProgressBar)view.FindViewById(Resource.Id.prgbar);
            TextView TxtError = (TextView)view.FindViewById(Resource.Id.txtErrMisuContat);
            Progress.Visibility = ViewStates.Visible;
            TxtError.Visibility = ViewStates.Gone;

            // Arguments take precedence over the fields. A Bundle without IdRegis yields -1 and is
            // rejected below.
            if (Arguments != null)
            {
                TipRegis = (Global.TipRegis)Arguments.GetInt("TipRegis");
                IdRegis = Arguments.GetInt("IdRegis", -1);
                IdElem = Arguments.GetInt("IdElem");
            }

            // On this path the dialog shows, but the progress bar stays visible, because the view
            // returns before the worker thread would hide it.
            if (IdRegis == -1)
            {
                Global.PopDialog(this.Activity, "Error Getting Arguments - " + IdRegis.ToString());
                return view;
            }

            // Crea lista Regis 
            List<ShortRegistrazione> items = new List<ShortRegistrazione>();

            // Crea RecyclerView e layout
            RecyclerView recyclerview = view.FindViewById<RecyclerView>(Resource.Id.rvMisReg);
            LinearLayoutManager layoutManager = new LinearLayoutManager(view.Context);
            recyclerview.SetLayoutManager(layoutManager);

            // Get Regis e setta adapter
            new Thread(new ThreadStart(delegate
            {
                try
                {
                    if (Global.IsConn())
                    {
                        string MsgErr = "";
                        // MsgErr is passed by ref so the service can return error text. That text
                        // is shown when the DataSet comes back null.
                        DataSet dsRegi = Global.GlobalService.GetLstRegis(Settings.Database, Settings.Username, Settings.Password, (int)TipRegis, IdRegis, IdElem, ref MsgErr);

                        if (dsRegi != null)
                        {
                            // Only the first table of the result is read, one registration per
                            // row.
                            foreach (DataRow drRegis in dsRegi.Tables[0].Rows)
                            {
                                decimal? Min = null;
                                decimal? Max = null;

                                // The invariant culture keeps the decimal point fixed, so "12.5"
                                // parses as 12.5 even on a comma-decimal device locale.
                                decimal Valore = Convert.ToDecimal(drRegis["Valore"], CultureInfo.InvariantCulture);
                                string UM = drRegis["UMis"].ToString();
                                DateTime Data = Convert.ToDateTime(drRegis["Data"]);
                                // An empty or DBNull Min gives an empty string here and leaves Min
                                // null. The same check applies to Max below.
                                if (drRegis["Min"].ToString().Length > 0)
                                {
                                    Min = Convert.ToDecimal(drRegis["Min"], CultureInfo.InvariantCulture);
                                }
                                if (drRegis["Max"].ToString().Length > 0)
                                {
                                    Max = Convert.ToDecimal(drRegis["Max"], CultureInfo.InvariantCulture);
                                }

                                ShortRegistrazione regis = new ShortRegistrazione(TipRegis, Valore, UM, Data, Min, Max);
                                items.Add(regis);
                            }

                            // The adapter is built off the UI thread, but attaching it and hiding
                            // the progress bar must run on the UI thread.
                            RegistrazioneListAdapter mAdapter = new RegistrazioneListAdapter(activity, items);
                            activity.RunOnUiThread(() =>
                            {
                                recyclerview.SetAdapter(mAdapter);
                                Progress.Visibility = ViewStates.Gone;
                            });
                            return;
                        }
                        else
                        {
                            activity.RunOnUiThread(() =>
                            {
                                Progress.Visibility = ViewStates.Gone;
                                TxtError.Text = MsgErr;
                                TxtError.Visibility = ViewStates.Visible;
                            });
                            return;
                        }
                    }
                    else
                    {
                        // When there is no connection the service is never called.
                        activity.RunOnUiThread(() =>
                        {
                            Progress.Visibility = ViewStates.Gone;
                            TxtError.Text = "Offline";
                            TxtError.Visibility = ViewStates.Visible;
                        });
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in parsing or in the service call ends up here, and its message
                    // is shown in place of the list.
                    activity.RunOnUiThread(() =>
                    {
                        Progress.Visibility = ViewStates.Gone;
                        TxtError.Text = ex.Message;
                        TxtError.Visibility = ViewStates.Visible;
                    });
                    return;
                }
            })
            ).Start();

            // The view returns at once. The list or the error text fills in later, when the thread
            // finishes.
            return view;
        }
    }
}
