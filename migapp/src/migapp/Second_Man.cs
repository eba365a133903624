/*
 * Home-screen fragment for maintenance. LoadValues reads from the local database the counts of
 * unsent requests and work orders, plus the new described and executed items, and writes them into
 * labels. It runs once when the view is created and again whenever DoWork is called. The cards and
 * buttons open the element search in create mode or the maintenance list with a list type. The
 * view-new button asks for confirmation, marks new items as read and then reloads the counts into
 * the same view.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Button;
using Google.Android.Material.Card;
using migapp._7Interfaces;

namespace migapp
{
    /// <summary>
    /// Maintenance home section: unsent requests and work orders, plus how many new maintenance
    /// items are still unread.
    /// </summary>
    public class Second_Man : InitFragment, IMIGFragment
    {
        private TextView TxtQtaReq;
        private TextView TxtQtaOdl;
        private TextView TxtQtaNewMan;
        private RelativeLayout RelNewMan;

        public Second_Man()
        {

        }

        /// <summary>
        /// Refreshes the counts on the existing view; RequireView throws if the view has not been
        /// created yet or is already gone.
        /// </summary>
        public void DoWork()
        {
            LoadValues(RequireView());
        }

        private void LoadValues(View view)
        {
            // The views are looked up again on every call, so the fields always refer to the view
            // passed in, whether it came from OnCreateView or from RequireView.
            TxtQtaReq = (TextView)view.FindViewById(Resource.Id.TxtQtaReq);
            TxtQtaOdl = (TextView)view.FindViewById(Resource.Id.TxtQtaOdl);
            TxtQtaNewMan = (TextView)view.FindViewById(Resource.Id.LblHomeNewMan);
            RelNewMan = (RelativeLayout)view.FindViewById(Resource.Id.RelLayoutHomeNewMan);
            // Any exception from the queries or the label updates ends the method quietly; labels
            // set before the failure keep their new text.
            try
            {
                // Index 0 counts requests, index 1 work orders, in both arrays.
                long[] qtaReqOdl = LocalQuery.GetQtaMan(Global.Gdbmgr);
                long[] qtaNMAN = LocalQuery.GetQtaNewMan(Global.Gdbmgr);
                TxtQtaReq.Text = Convert.ToString(qtaReqOdl[0]) + " " + RequireActivity().GetString(Resource.String.NumNonInviate);
                TxtQtaOdl.Text = Convert.ToString(qtaReqOdl[1]) + " " + RequireActivity().GetString(Resource.String.NumNonInviate);
                // A suffix is added only for a non-zero count. For example, 4 unsent requests with
                // 2 described gives "4 " plus the unsent label, then " - 2 " plus the described
                // label.
                if (qtaNMAN[0] > 0)
                    TxtQtaReq.Text += " - " + Convert.ToString(qtaNMAN[0]) + " " + RequireActivity().GetString(Resource.String.DescritteTxt);
                if (qtaNMAN[1] > 0)
                    TxtQtaOdl.Text += " - " + Convert.ToString(qtaNMAN[1]) + " " + RequireActivity().GetString(Resource.String.EseguiteTxt);

                // Unread total shown in colour; e.g. 3 described plus 2 executed gives "5"
                // followed by the lowered unread label.
                string htmlnewman = "<font COLOR='#0098FF'>" + Convert.ToString(qtaNMAN[0] + qtaNMAN[1]) + "</font> " + RequireActivity().GetString(Resource.String.Nonlette).ToLower();
                // When the total is zero the whole new-items row is removed from the layout, so
                // the unread text built above is not shown.
                if (qtaNMAN[0] + qtaNMAN[1] > 0)
                {
                    // The flags overload of FromHtml exists only from API 24 (N); older devices
                    // use the single-argument form.
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.N)
                        TxtQtaNewMan.TextFormatted= Html.FromHtml(htmlnewman, FromHtmlOptions.ModeLegacy);
                    else
                        TxtQtaNewMan.TextFormatted=Html.FromHtml(htmlnewman);
                    RelNewMan.Visibility = ViewStates.Visible;
                }
                else
                    RelNewMan.Visibility = ViewStates.Gone;
            }
            catch { }
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Use this to return your custom view for this Fragment
            View view = inflater.Inflate(Resource.Layout.Second_Man, container, false);
            MaterialButton BtnAskStart = (MaterialButton)view.FindViewById(Resource.Id.BtnHomeStartAct);
            MaterialButton BtnViewNew = (MaterialButton)view.FindViewById(Resource.Id.BtnHomeViewNew);
            MaterialCardView cardReq = (MaterialCardView)view.FindViewById(Resource.Id.BtnHomeReq);
            MaterialCardView cardodl = (MaterialCardView)view.FindViewById(Resource.Id.BtnHomeOdl);
            MaterialCardView cardods = (MaterialCardView)view.FindViewById(Resource.Id.BtnHomeOds);

            // Only the visibility depends on the create permission; the click handler below is
            // attached either way.
            if (!Global.GPermessi.CanCreate)
                cardReq.Visibility = ViewStates.Gone;
            cardReq.Click += (a, b) =>
                {
                    Intent activity = new Intent(RequireActivity(), typeof(SearchElem));
                    // The search is opened with the int value of MODE.CREATE under the key Mode.
                    activity.PutExtra("Mode", (int)MODE.CREATE);
                    this.RequireActivity().StartActivity(activity);
                };

            cardodl.Click += (a, b) =>
            {
                Intent activity = new Intent(RequireActivity(), typeof(ManList));
                // The same ManList activity serves each card; the ODL extra, taken from TIPOMAN,
                // selects which list it shows.
                activity.PutExtra("ODL", (int)TIPOMAN.ODL);
                this.RequireActivity().StartActivity(activity);
            };
            cardods.Click += (a, b) =>
            {
                Intent activity = new Intent(RequireActivity(), typeof(ManList));
                activity.PutExtra("ODL", (int)TIPOMAN.ODS);
                this.RequireActivity().StartActivity(activity);
            };
            BtnAskStart.Click += (a, b) =>
            {
                Intent activity = new Intent(RequireActivity(), typeof(ManList));
                // Literal 2 for the start-activity list, alongside the TIPOMAN values used by the
                // other cards.
                activity.PutExtra("ODL", 2);
                this.RequireActivity().StartActivity(activity);
            };
            BtnViewNew.Click += (a, b) =>
            {
                // The confirmation dialog is built anew on every tap, from the shared popup layout
                // with no title.
                Dialog dialog = new Dialog(RequireActivity());
                dialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
                dialog.SetCancelable(false);
                dialog.SetContentView(Resource.Layout.LblPopup);
                TextView text = (TextView)dialog.FindViewById(Resource.Id.Lbl);
                text.Text = this.RequireActivity().GetString(Resource.String.AskStART);
                AndroidX.Core.Widget.TextViewCompat.SetTextAppearance(text, Android.Resource.Style.TextAppearanceLarge);
                text.Gravity = GravityFlags.CenterHorizontal;
                text.SetTextColor(new Color(0, 0, 0));

                MaterialButton dialogButtonYes = (MaterialButton)dialog.FindViewById(Resource.Id.btn_yes);
                // Overrides the earlier SetCancelable(false), so the dialog can be dismissed with
                // back.
                dialog.SetCancelable(true);
                MaterialButton dialogButtonNo = (MaterialButton)dialog.FindViewById(Resource.Id.btn_no);
                ImageView bg = dialog.FindViewById<ImageView>(Resource.Id.iconPopup);
                bg.SetImageResource(Resource.Drawable.AskImage);
                dialogButtonYes.Click += (c, r) =>
                {
                    dialog.Dismiss();
                    // Labels are refreshed only if marking new items as read succeeded.
                    if(!LocalQuery.SetNewAsRead())
                    {
                        Global.PopDialog(RequireActivity(), "Error SetNewAsRead", true);
                        return;
                    }

                    // Reloads into the view captured when OnCreateView ran, not through
                    // RequireView.
                    LoadValues(view);
                };
                dialogButtonNo.Click += (s, t) => { dialog.Dismiss(); };
                dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
                dialog.Show();

            };
            // Fills the labels once at creation; later refreshes come from DoWork or the
            // confirmation dialog.
            LoadValues(view);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override void TAGScanned(string text)
        {
        }
    }
}
