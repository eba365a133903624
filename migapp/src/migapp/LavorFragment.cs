/*
 * Shows one work step of an order on a page of the step pager and saves changes to it. The
 * fragment is built only through NewInstance, which puts every value into Arguments. OnCreateView
 * reloads the order's steps through LocalQuery.GetOdlLavori and picks the row whose IdCodLavor
 * matches. The page then shows either a reading field or a done/check spinner. Edits go back
 * through LocalQuery.SetOdlLavorVal or SetOdlLavor.
 */
using System;
using System.Data;
using System.Globalization;
using System.Threading;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager2.Widget;
using static migapp.Global;

namespace migapp
{
    /// <summary>
    /// One page of LavorFragView: a work step of the order with its done/check state or its
    /// reading, written to StoLavor as it changes when the order can be edited.
    /// </summary>
    public class LavorFragment : AndroidX.Fragment.App.Fragment
    {
        /// <summary>
        /// Required parameterless constructor; every value comes from Arguments, as in CERFragment.
        /// </summary>
        public LavorFragment()
        {
        }

        /// <summary>
        /// Position is the 0-based pager index and count is the total number of steps; OnCreateView
        /// uses both for the arrows and the "(n/total)" text.
        /// </summary>
        public static LavorFragment NewInstance(int idCodLavor, int idMan, int count, int position, bool canEdit)
        {
            var frag = new LavorFragment();
            var args = new Bundle();
            args.PutInt(ID_LAVOR, idCodLavor);
            args.PutInt(ID_MAN, idMan);
            args.PutInt(COUNT, count);
            args.PutInt(POS, position);
            args.PutBoolean(CAN_EDIT, canEdit);
            frag.Arguments = args;
            return frag;
        }
        static readonly string ID_LAVOR = "id_Lavor";
        static readonly string ID_MAN = "id_Man";
        static readonly string COUNT = "count";
        static readonly string POS = "pos";
        static readonly string CAN_EDIT = "can_Edit";

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.LavorFragLayout, container, false);

            // The defaults cover missing arguments: an id of -1 matches no step, so the page shows
            // the error dialog instead of content.
            int IdLavor = Arguments.GetInt(ID_LAVOR, -1);
            int IdMan = Arguments.GetInt(ID_MAN, 0);
            int Count = Arguments.GetInt(COUNT, 0);
            // 1-based for display, as in CERFragment: Position - 2 is the previous page, Position
            // the next one.
            int Position = Arguments.GetInt(POS, 0) + 1;
            bool CanEdit = Arguments.GetBoolean(CAN_EDIT, false);

            // If more than one row had the same IdCodLavor, the last one would be kept, because
            // the loop does not stop on a match. A null DataSet leaves Lavoro null.
            DataRow Lavoro = null;
            DataSet ds = LocalQuery.GetOdlLavori(IdMan);
            if (ds != null)
                foreach (DataRow dr in ds.Tables[0].Rows)
                    if (Convert.ToInt32(dr["IdCodLavor"]) == IdLavor)
                        Lavoro = dr;
            if (Lavoro == null)
            {
                // The bare inflated layout is returned so the pager still gets a view even though
                // no step was found.
                Global.PopDialog(Activity, "Error Getting Arguments - " + IdLavor + "-" + IdMan, true);
                return view;
            }

            TextView TxtView_Count = (TextView)view.FindViewById(Resource.Id.count);
            TextView TxtView_Position = (TextView)view.FindViewById(Resource.Id.position);
            TextView TxtView_Desc = (TextView)view.FindViewById(Resource.Id.DescCode);
            Spinner SpnSvolto = (Spinner)view.FindViewById(Resource.Id.SpinnerSvolto);
            EditText TxtQta = (EditText)view.FindViewById(Resource.Id.TxtQta);
            ImageView BtnBack = (ImageView)view.FindViewById(Resource.Id.btnLeftArrow);
            ImageView BtnNext = (ImageView)view.FindViewById(Resource.Id.btnRightArrow);
            // The pager is looked up in the hosting activity, so this fragment needs an activity
            // layout that has viewpagLav.
            ViewPager2 pager = (ViewPager2)Activity.FindViewById(Resource.Id.viewpagLav);

            BtnBack.Click += (sender, e) =>
            {
                if (Position > 1)
                    pager.SetCurrentItem(Position - 2, true);
            };
            BtnNext.Click += (sender, e) =>
            {
                if (Position < Count)
                    pager.SetCurrentItem(Position, true);
            };
            // With POS 0 the display position is 1, so the back arrow is hidden. With Count 5 and
            // POS 4 the position is 5, so the next arrow is hidden. A single-step order hides
            // both.
            if (Position == 1)
                BtnBack.Visibility = ViewStates.Invisible;
            if (Position == Count)
                BtnNext.Visibility = ViewStates.Invisible;

            // Same label as the list row: the component in brackets before the code.
            string Componente = Convert.ToString(Lavoro["Componente"]);
            TxtView_Count.Text = (Componente.Length > 0 ? "[" + Componente + "] " : "") + Convert.ToString(Lavoro["Codice"]);
            TxtView_Position.Text = "(" + Position + "/" + Count + ")";
            TxtView_Desc.Text = Convert.ToString(Lavoro["Descrizione"]);

            SpnSvolto.Enabled = CanEdit;
            TxtQta.Enabled = CanEdit;

            // Only the two reading types get the value field; every other type falls to the
            // spinner branch.
            F_TipLavor Tipologia = (F_TipLavor)Convert.ToInt32(Lavoro["F_TipoDato"]);
            if (Tipologia == F_TipLavor.RegMisura || Tipologia == F_TipLavor.RegContatore)
            {
                // Readings: a value with its unit, saved once typing pauses.
                SpnSvolto.Visibility = ViewStates.Gone;
                // The value is formatted with the invariant culture, so a decimal shows with a
                // point whatever the device locale.
                TxtQta.Text = Convert.ToString(Lavoro["Valore"], CultureInfo.InvariantCulture);
                TxtQta.Hint = Convert.ToString(Lavoro["CodUM"]);
                // Valore is the text at the last change. The callback runs on a pool thread, so
                // the error dialog is posted to the UI thread. The value is saved about a second
                // after typing stops, not on each keystroke.
                TxtQta.AddTextChangedListener(new ClassExtender.WriteDelayMask(new TimerCallback(delegate (object Valore)
                {
                    if (!LocalQuery.SetOdlLavorVal(IdMan, IdLavor, Valore.ToString()))
                        Activity.RunOnUiThread(() => { Global.PopDialog(Activity, "Error SetOdlLavor", true); });
                })));
            }
            else
            {
                // The choices and their order are those of the list row (LavorListAdapter).
                TxtQta.Visibility = ViewStates.Gone;
                ListItem[] items;
                if (Tipologia == F_TipLavor.Ispettivo)
                    items = new ListItem[] { new ListItem(F_Do.NA, "N/A"), new ListItem(F_Do.NonFatto, GetString(Resource.String.no_st)), new ListItem(F_Do.CheckOk, "OK"), new ListItem(F_Do.CheckKO, "KO") };
                else
                    items = new ListItem[] { new ListItem(F_Do.NA, "N/A"), new ListItem(F_Do.NonFatto, "No"), new ListItem(F_Do.Fatto, GetString(Resource.String.lb_Fatto)) };
                SpnSvolto.Adapter = new ListItemAdapter(Context, Android.Resource.Layout.SimpleDropDownItem1Line, items);

                // A null F_Do is treated as the enum's default value.
                F_Do Status = Lavoro.IsNull("F_Do") ? default(F_Do) : (F_Do)Convert.ToInt32(Lavoro["F_Do"]);
                // FindIndex gives -1 when the stored status is not among this type's choices, so
                // Math.Max falls back to the first item.
                int prevPos = Math.Max(0, Array.FindIndex(items, x => (F_Do)x.ID == Status));
                SpnSvolto.SetSelection(prevPos);
                // Setting the selection raises ItemSelected for the initial item; the comparison
                // keeps it from being saved back.
                SpnSvolto.ItemSelected += delegate (object sender, AdapterView.ItemSelectedEventArgs e)
                {
                    // The same check also drops reselecting the current item.
                    if (e.Position == prevPos)
                        return;
                    // prevPos advances only after a successful save. After a failure the spinner
                    // keeps showing the new choice, but prevPos still holds the old one.
                    if (LocalQuery.SetOdlLavor(IdMan, IdLavor, (F_Do)items[e.Position].ID))
                        prevPos = e.Position;
                    else
                        Global.PopDialog(Activity, "Error SetOdlLavor", true);
                };
            }
            return view;
        }
    }
}
