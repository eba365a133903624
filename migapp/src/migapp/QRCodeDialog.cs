/*
 * Shows a title and, when the given string is non-empty, a 500 by 500 QR code bitmap that
 * Global.GenerateQrCode builds from that string. With a null or empty string the image view is
 * removed from the layout, so only the title and the close button remain. The dialog can be closed
 * by its button, by the back key or by a tap outside.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Button;
using migapp.Helpers;
using System;
using ZXing.Mobile;
using ZXing;
using Android.Media;

namespace migapp
{
    public class QRCodeDialog : Dialog
    {
        Activity activity;

        MaterialButton BtnCancel;
        ImageView QRImage;
        TextView text_dialog;

        string Title;

        public QRCodeDialog(Activity activity,string Title,string QRString) : base(activity)
        {
            this.activity = activity;
            this.Title = Title;
            RequestWindowFeature((int)WindowFeatures.NoTitle);
            SetCancelable(true);
            SetContentView(Resource.Layout.dialog_qrcode);

            Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));

            QRImage = FindViewById<ImageView>(Resource.Id.QRImage);
            text_dialog = FindViewById<TextView>(Resource.Id.text_dialog);

            BtnCancel = FindViewById<MaterialButton>(Resource.Id.btnCancel);
            BtnCancel.Click += BtnCancel_Click;

            text_dialog.Text = Title;

            // Gone rather than Invisible, so the empty image takes no space in the layout.
            if (!string.IsNullOrEmpty(QRString))
            {
                QRImage.SetImageBitmap(Global.GenerateQrCode(QRString, 500, 500));
            }
            else
            {
                QRImage.Visibility = ViewStates.Gone;
            }
        }

        public override void Show()
        {
            base.Show();
        }

        /// <summary>
        /// Dismisses, cancels and disposes the dialog in that order; after this the instance must
        /// not be shown again.
        /// </summary>
        void BtnCancel_Click(object sender, EventArgs e)
        {
            Dismiss();
            Cancel();
            Dispose();
        }

        public override void Dismiss()
        {
            base.Dismiss();
        }
    }
}
