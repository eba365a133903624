/*
 * Collects one piece of free text in a dialog that can only be closed with its buttons, and hands
 * that text to a callback supplied by the caller. The constructor sets the title and the text box
 * hint. The callback also acts as validator: if it throws, the dialog stays open and the exception
 * message appears in a popup, so the user can correct the text and confirm again. Cancel closes
 * the dialog without calling the callback.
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
using Google.Android.Material.TextField;

namespace migapp
{
    public class NoteDialog : Dialog
    {
        Activity activity;

        TextInputLayout LayoutNota;
        TextInputEditText EditNota;
        MaterialButton BtnConfirm, BtnCancel;
        /// <summary>
        /// Receives the entered text; throwing from it keeps the dialog open.
        /// </summary>
        System.Action<string> AfterValidation;

        public NoteDialog(Activity activity, string title, string textboxLabel ,System.Action<string> afterValidation) : base(activity)
        {
            this.activity = activity;
            AfterValidation = afterValidation;

            RequestWindowFeature((int)WindowFeatures.NoTitle);
            // The back key and taps outside do not close it; only the two buttons do.
            SetCancelable(false);
            SetContentView(Resource.Layout.dialog_note);

            Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));

            FindViewById<TextView>(Resource.Id.title).Text = title;
            LayoutNota = FindViewById<TextInputLayout>(Resource.Id.layoutNota);
            EditNota = FindViewById<TextInputEditText>(Resource.Id.textBoxNote);

            LayoutNota.Hint = textboxLabel;

            BtnConfirm = FindViewById<MaterialButton>(Resource.Id.btnConfirm);
            BtnCancel = FindViewById<MaterialButton>(Resource.Id.btnCancel);

            BtnCancel.Click += BtnCancel_Click;
            BtnConfirm.Click += BtnConfirm_Click;
        }

        /// <summary>
        /// Dismiss, Cancel and Dispose run only after the callback returns normally.
        /// </summary>
        void BtnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                AfterValidation(EditNota.Text);
                Dismiss();
                Cancel();
                Dispose();
            }
            catch (Exception ex)
            {
                // The popup is posted to the owning activity's UI thread.
                activity.RunOnUiThread(() => {
                    Global.PopDialog(base.Context, ex.Message, true);
                });
            }
        }

        void BtnCancel_Click(object sender, EventArgs e)
        {
            Dismiss();
            Cancel();
            Dispose();
        }
    }

}
