/*
 * Home-screen fragment for readings. LoadValues counts unsent measurements and meter counts in the
 * local database and shows a label for each non-zero count. It runs on creation and again whenever
 * DoWork is called. Both cards open the same RegMisure activity and differ only in the Misure
 * extra.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Card;
using migapp._7Interfaces;

namespace migapp
{
    /// <summary>
    /// Readings home section: unsent measurements and meter counts, each opening the same readings
    /// activity.
    /// </summary>
    public class Second_Reg : InitFragment, IMIGFragment
    {
        private TextView TxtQtaMisu;
        private TextView TxtQtaConta;

        public Second_Reg()
        {

        }

        /// <summary>
        /// Goes through RequireView, so it throws if the view does not exist yet or is already
        /// gone.
        /// </summary>
        public void DoWork()
        {
            LoadValues(RequireView());
        }

        private void LoadValues(View view)
        {
            // The views are looked up again on every call, so the fields follow whichever view is
            // passed in.
            TxtQtaMisu = (TextView)view.FindViewById(Resource.Id.TxtQtaMisu);
            TxtQtaConta = (TextView)view.FindViewById(Resource.Id.TxtQtaConta);

            int QtaMisu = LocalQuery.GetQtaMisu(Global.Gdbmgr);
            int QtaCont = LocalQuery.GetQtaConta(Global.Gdbmgr);
            // Each label is hidden when its count is zero and shown again on a later refresh.
            TxtQtaMisu.Visibility = QtaMisu > 0 ? ViewStates.Visible : ViewStates.Gone;
            TxtQtaConta.Visibility = QtaCont > 0 ? ViewStates.Visible : ViewStates.Gone;
            // Text is written only for a non-zero count, so a hidden label keeps its old text. For
            // example, after a count drops from 3 to 0 the label still reads "3 ..." while it is
            // gone.
            if (QtaMisu > 0)
                TxtQtaMisu.Text = Convert.ToString(QtaMisu) + " " + RequireActivity().GetString(Resource.String.NumNonInviate);
            if (QtaCont > 0)
                TxtQtaConta.Text = Convert.ToString(QtaCont) + " " + RequireActivity().GetString(Resource.String.NumNonInviate);
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Use this to return your custom view for this Fragment
            View view = inflater.Inflate(Resource.Layout.Second_Reg, container, false);
            MaterialCardView cardMisu = (MaterialCardView)view.FindViewById(Resource.Id.BtnHomeMisu);
            MaterialCardView cardConta = (MaterialCardView)view.FindViewById(Resource.Id.BtnHomeConta);


            cardMisu.Click += (a, b) =>
            {
                Intent activity = new Intent(RequireActivity(), typeof(RegMisure));
                // Misure true opens measurements, false opens meter counts in the same activity.
                activity.PutExtra("Misure", true);
                this.RequireActivity().StartActivity(activity);
            };
            cardConta.Click += (a, b) =>
            {
                Intent activity = new Intent(RequireActivity(), typeof(RegMisure));
                activity.PutExtra("Misure", false);
                this.RequireActivity().StartActivity(activity);
            };

            // Counts are loaded once here; later refreshes depend on DoWork.
            LoadValues(view);
            return view;
        }
        public override void TAGScanned(string text)
        {
        }
    }
}
