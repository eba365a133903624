/*
 * Waste home section with three cards and a counter. The cards open NuovoCaricoDeposito,
 * ListaRichiesteRifiuti and ListaGiacenze. The counter label shows the number of pickups not yet
 * sent. LoadValues sets the counter when the view is created. DoWork refreshes it later through
 * RequireView, so it needs an existing view.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Card;
using migapp._7Interfaces;

namespace migapp
{
    public class Second_Rif : InitFragment, IMIGFragment
    {
        TextView TxtQtaRitiri;
        public Second_Rif()
        {

        }

        public void DoWork()
        {
            LoadValues(RequireView());
        }

        /// <summary>
        /// The label is found again on each call so a refresh uses the current view.
        /// </summary>
        private void LoadValues(View view)
        {
            TxtQtaRitiri = (TextView)view.FindViewById(Resource.Id.TxtQtaRitiri);

            int QtaRitiri = LocalQuery.GetQtaRitiri(Global.Gdbmgr);
            // Label is hidden at zero and shown again on a later refresh.
            TxtQtaRitiri.Visibility = QtaRitiri > 0 ? ViewStates.Visible : ViewStates.Gone;
            // When the count is zero the old text is kept but hidden.
            if (QtaRitiri > 0)
                TxtQtaRitiri.Text = Convert.ToString(QtaRitiri) + " " + RequireActivity().GetString(Resource.String.NumNonInviate);
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Use this to return your custom view for this Fragment
            View view = inflater.Inflate(Resource.Layout.Second_Rif, container, false);
            MaterialCardView cardCaricoRiu = (MaterialCardView)view.FindViewById(Resource.Id.BtnHomeCaricoRiu);
            MaterialCardView CardRichRiu = (MaterialCardView)view.FindViewById(Resource.Id.BtnHomeRichRiu);
            MaterialCardView cardGiac = (MaterialCardView)view.FindViewById(Resource.Id.BtnHomeGiac);

            cardCaricoRiu.Click += (a, b) =>
            {
                this.RequireActivity().StartActivity(typeof(NuovoCaricoDeposito));
            };

            CardRichRiu.Click += (a, b) =>
            {
                this.RequireActivity().StartActivity(typeof(ListaRichiesteRifiuti));
            };

            // Unlike the warehouse section, ListaGiacenze is started here without any CER extra.
            cardGiac.Click += (a, b) =>
            {
                this.RequireActivity().StartActivity(typeof(ListaGiacenze));
            };

            LoadValues(view);
            return view;
        }

        public override void TAGScanned(string text)
        {
        }
    }
}
