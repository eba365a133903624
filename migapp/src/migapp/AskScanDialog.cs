/*
 * Offers a choice between starting the NFC and UHF readers through an INFCscan and opening a
 * camera ScanDialog for QR codes and barcodes. Any camera result goes to the scanner's TAGScanned
 * callback. When the choice is already settled, because Global has no reader or the device has no
 * camera, the constructor acts at once. It then sets a flag so that Show opens the dialog and
 * closes it immediately.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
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
    public class AskScanDialog : Dialog
    {
        Activity activity;
        INFCscan scanner;
        MaterialButton BtnCancel,BtnNFC,BtnMatrix;

        string Title;
        /// <summary>
        /// Set by the constructor when it has already acted; Show reads it to close the dialog
        /// right after opening it.
        /// </summary>
        bool toDismiss = false;

        public AskScanDialog(Activity activity,INFCscan scanner, string Title = null) : base(activity)
        {
            this.activity = activity;
            this.scanner = scanner;
            this.Title = Title;

            RequestWindowFeature((int)WindowFeatures.NoTitle);
            SetCancelable(true);
            SetContentView(Resource.Layout.dialog_askscanner);

            Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));

            BtnCancel = FindViewById<MaterialButton>(Resource.Id.btnCancel);
            BtnNFC = FindViewById<MaterialButton>(Resource.Id.btnNFC);
            BtnMatrix = FindViewById<MaterialButton>(Resource.Id.btnMatrix);

            BtnCancel.Click += BtnCancel_Click;
            BtnNFC.Click += BtnNFC_Click;
            BtnMatrix.Click += BtnMatrix_Click;

            // With no reader in Global, the camera is the only option, so it opens at once. This
            // happens even when the device has no camera, since the check below only handles the
            // reader case.
            if (Global.uhfManager == null && Global.NFCDevice == null)
            {
                if (Title == null)
                {
                    // This assigns the constructor parameter, which shadows the field, so the
                    // Title field keeps the value it was given.
                    Title = base.Context.GetString(Resource.String.QRBarcode);
                }
                new ScanDialog(activity, scanner.TAGScanned, Title).Show();
                toDismiss = true;
            }

            // Without any camera the matrix option cannot work, so when a reader exists both
            // readers are started directly.
            if (!Context.PackageManager.HasSystemFeature(PackageManager.FeatureCameraAny))
            {
                if (Global.uhfManager != null || Global.NFCDevice != null) 
                {
                    scanner.StartNFC();
                    scanner.StartUHF();
                    toDismiss = true;
                }
            }
        }

        /// <summary>
        /// base.Show runs first so the dialog exists before Dismiss; with toDismiss set, the user
        /// never sees the choice.
        /// </summary>
        public override void Show()
        {
            base.Show();
            if (toDismiss)
                Dismiss();
        }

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

        /// <summary>
        /// Starts both reader types; their results arrive through the scanner, not through this
        /// dialog.
        /// </summary>
        void BtnNFC_Click(object sender, EventArgs e)
        {
            scanner.StartNFC();
            scanner.StartUHF();
            Dismiss();
        }

        /// <summary>
        /// Unlike the constructor, this sets the field, so the fallback title is kept for later
        /// clicks.
        /// </summary>
        void BtnMatrix_Click(object sender, EventArgs e)
        {
            if (Title == null)
            {
                Title = base.Context.GetString(Resource.String.QRBarcode);
            }
            new ScanDialog(activity, scanner.TAGScanned, Title).Show();
            Dismiss();
        }
    }

}
