/*
 * Warehouse home section with two cards and a counter. One card opens MovMag and the other opens
 * ListaGiacenze with CER set to false. The counter label shows how many movements have not been
 * sent yet. LoadValues fills the counter when the view is created. DoWork repeats this through
 * RequireView, so it must only be called once the view exists.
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
    public class Second_Mag : InitFragment,IMIGFragment
    {
        private TextView TxtQtaMov;
        public Second_Mag()
        {

        }

        public void DoWork()
        {
            LoadValues(RequireView());
        }

        /// <summary>
        /// The label is looked up again on every call, so the same method serves both the freshly
        /// inflated view and the current view on a refresh.
        /// </summary>
        private void LoadValues(View view)
        {
            TxtQtaMov = (TextView)view.FindViewById(Resource.Id.TxtQtaMov);

            int QtaMov = LocalQuery.GetQtaMovimenti(Global.Gdbmgr);
            // The label is hidden when nothing is pending and shown again on a later refresh.
            TxtQtaMov.Visibility = QtaMov > 0 ? ViewStates.Visible : ViewStates.Gone;
            // With a zero count the text is not changed, so any old text stays but is hidden.
            if (QtaMov > 0)
                TxtQtaMov.Text = Convert.ToString(QtaMov) + " " + RequireActivity().GetString(Resource.String.NumNonInviati);
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Use this to return your custom view for this Fragment
            View view = inflater.Inflate(Resource.Layout.Second_Mag,container,false);
            MaterialCardView cardMagazzino = (MaterialCardView)view.FindViewById(Resource.Id.BtnHomeMag);
            MaterialCardView cardGiacenze = (MaterialCardView)view.FindViewById(Resource.Id.BtnHomeGiac);

            cardMagazzino.Click += (a, b) =>
            {
                Intent activity = new Intent(RequireActivity(), typeof(MovMag));
                this.RequireActivity().StartActivity(activity);
            };

            cardGiacenze.Click += (a, b) =>
            {
                Intent activity = new Intent(RequireActivity(), typeof(ListaGiacenze));
                // ListaGiacenze is opened here with the CER extra explicitly set to false.
                activity.PutExtra("CER", false);
                this.RequireActivity().StartActivity(activity);
            };
            LoadValues(view);
            return view;
        }

        public override void TAGScanned(string text)
        {
        }
    }
}
