/*
 * Menu screen with two cards: one opens NuovoCaricoDeposito and the other opens
 * ListaRichiesteRifiuti. Pressing back starts SecondActivity and closes this screen.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Card;
namespace migapp
{
    /// <summary>
    /// Rotation and screen-size changes are declared as handled, so the activity is not recreated
    /// and OnCreate does not run again.
    /// </summary>
    [Activity(Label = "Gallery", Icon = "@drawable/Icon", Theme = "@style/MIGTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class Rifiuti_Main : InitActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.Rifiuti_Main);

            Title = GetString(Resource.String.Materiali_Rifiuti);

            // These lookups need SetContentView to run first, because they search the inflated
            // layout.
            MaterialCardView NuovoStoccaggio = FindViewById<MaterialCardView>(Resource.Id.Button_NuovoStoccaggio);
            MaterialCardView ListaStoccaggi = FindViewById<MaterialCardView>(Resource.Id.Button_ListaStoccaggi);

            NuovoStoccaggio.Click += OpenNuovoStoccaggio;
            ListaStoccaggi.Click += OpenListaStoccaggi;
        } 
        private void OpenNuovoStoccaggio(object sender, EventArgs e)
        {
            StartActivity(typeof(NuovoCaricoDeposito));
        }
        private void OpenListaStoccaggi(object sender, EventArgs e)
        {
            StartActivity(typeof(ListaRichiesteRifiuti));
        }
        public override void OnBackPressed()
        {
            // Back starts SecondActivity explicitly instead of returning to the previous activity,
            // and Finish removes this one from the stack.
            StartActivity(typeof(SecondActivity));
            Finish();
        }
        /// <summary>
        /// Scanned tags are ignored on this screen.
        /// </summary>
        public override void TAGScanned(string text)
        {
        }
    }
}
