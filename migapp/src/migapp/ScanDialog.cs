/*
 * Hosts a ZXing camera preview inside the prevLayout container and reports the first decoded
 * barcode text to the AfterScan callback. Scanning starts in the constructor. The flip button
 * tears down the current surface view and builds a new one for the other camera, toggling the
 * front flag. The Dismiss override stops scanning before closing, so closing after a result or
 * through the cancel button releases the scanner. The back key and taps outside do not close the
 * dialog.
 */
using System.Collections.Generic;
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
    public class ScanDialog : Dialog
    {
        Activity activity;
        
        MaterialButton BtnCancel,BtnFlip;

        Action<string> AfterScan;
        /// <summary>
        /// Starts false and is inverted after each flip; the next flip requests the front camera
        /// while it is false.
        /// </summary>
        bool front;
        ZXingSurfaceView scannerViewRenderer;

        List<ZXing.BarcodeFormat> formats;

        public ScanDialog(Activity activity, Action<string> afterScan, string Title) : base(activity)
        {
            this.activity = activity;
            AfterScan = afterScan;

            RequestWindowFeature((int)WindowFeatures.NoTitle);
            SetCancelable(false);
            SetContentView(Resource.Layout.dialog_scanner);

            Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));

            BtnCancel = FindViewById<MaterialButton>(Resource.Id.btnCancel);
            BtnFlip = FindViewById<MaterialButton>(Resource.Id.btnFlip);
            TextView ScanLabel = FindViewById<TextView>(Resource.Id.barcodeScanTitle);
            if (string.IsNullOrEmpty(Title))
            {
                ScanLabel.Visibility = ViewStates.Gone;
            }
            else
            {
                ScanLabel.Text = Title;
            }
            // Default options do not ask for the front camera, which matches front starting as
            // false.
            scannerViewRenderer = new ZXingSurfaceView(base.Context, new MobileBarcodeScanningOptions());
            var prevLayout = FindViewById<RelativeLayout>(Resource.Id.prevLayout);
            prevLayout.AddView(scannerViewRenderer);
            scannerViewRenderer.StartScanning(ScanResult);

            BtnCancel.Click += BtnCancel_Click;
            BtnFlip.Click += BtnFlip_Click;
        }

        void BtnCancel_Click(object sender, EventArgs e)
        {
            Dismiss();
            Cancel();
            Dispose();
        }

        /// <summary>
        /// The old view is stopped and removed before the new one is added, so only one preview
        /// holds the camera. Example: with front false, the new view requests the front camera and
        /// front becomes true; the next flip requests the back camera again.
        /// </summary>
        void BtnFlip_Click(object sender, EventArgs e)
        {
            scannerViewRenderer.StopScanning();
            var prevLayout = FindViewById<RelativeLayout>(Resource.Id.prevLayout);
            prevLayout.RemoveAllViews();
            scannerViewRenderer = new ZXingSurfaceView(base.Context, new MobileBarcodeScanningOptions()
            {
                UseFrontCameraIfAvailable = !front
            });
            prevLayout.AddView(scannerViewRenderer);
            scannerViewRenderer.StartScanning(ScanResult);
            front = !front;
        }

        /// <summary>
        /// Closes the dialog, which stops scanning, before calling AfterScan, so a callback that
        /// opens another dialog does so after this one is gone. A null result only closes the
        /// dialog.
        /// </summary>
        void ScanResult(ZXing.Result result)
        {
            Dismiss();
            if (result != null)
            {
                AfterScan(result.Text);
            }
        }

        /// <summary>
        /// Stopping the scanner here covers every path that closes the dialog.
        /// </summary>
        public override void Dismiss()
        {
            scannerViewRenderer.StopScanning();
            base.Dismiss();
        }
    }

}
