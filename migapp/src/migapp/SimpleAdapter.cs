/*
 * Holds the text and image fields for one list entry, and finds and wires the views of one
 * RecyclerView row for it. The row's tap behaviour is fixed when the holder is built: in
 * multiple-selection mode a tap toggles the row's checkbox, and otherwise the tap reports the row
 * position to the supplied listener.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.Card;
using System;

namespace migapp
{
    public class SimpleData
    {
        public int ID { get; set; }
        public string First { get; set; }
        public string Second { get; set; }
        public string Third { get; set; }

        public string Image64 { get; set; }
    }
    public class SimpleHolder : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder
    {
        public TextView Text1 { get; private set; }
        public TextView Text2 { get; private set; }
        public TextView ThirdLabel { get; private set; }
        public ImageView Image { get; private set; }
        public CheckBox checkBox1 { get; private set; }
        public MaterialCardView MaterialCardView { get; private set; }

        /// <summary>
        /// Text1 and Text2 use Android's built-in ids, while the other views use ids from the app's
        /// layout. FindViewById returns null for any id the inflated layout lacks.
        /// </summary>
        public SimpleHolder(View view, Action<int> listener, bool multiple) : base(view)
        {
            Text1 = view.FindViewById<TextView>(Android.Resource.Id.Text1);
            Text2 = view.FindViewById<TextView>(Android.Resource.Id.Text2);
            ThirdLabel = view.FindViewById<TextView>(Resource.Id.ElementList_ThirdLabel);
            checkBox1 = view.FindViewById<CheckBox>(Resource.Id.checkBox1);
            Image = view.FindViewById<ImageView>(Resource.Id.ElementList_Image);
            MaterialCardView = view.FindViewById<MaterialCardView>(Resource.Id.treeMaterialCardView);
            // The mode is chosen once per holder. In multiple mode the listener is never called,
            // and a tap anywhere on the row acts as a tap on the checkbox.
            if (multiple)
                view.Click += (sender, e) => { checkBox1.PerformClick(); };
            else
                view.Click += (sender, e) => listener(base.LayoutPosition);
        }
    }
}
