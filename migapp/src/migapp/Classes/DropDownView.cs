/*
 * A Material autocomplete dropdown that keeps the chosen ListItem in selectedItem, whether the
 * user taps an item or code calls setSelectedIndex. Every constructor subscribes the same click
 * handler, so the field stays current however the view is created. The adapter must be a
 * ListItemAdapter, because getAdapter casts to that type.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Google.Android.Material.TextField;
using System;

namespace migapp.Classes
{
    [System.ComponentModel.DesignTimeVisible(true)]
    public class DropDownView : MaterialAutoCompleteTextView
    {
        /// <summary>
        /// Stays null until an item is clicked or setSelectedIndex is called.
        /// </summary>
        public ListItem selectedItem;

        public DropDownView(Context context) : base(context) 
        {
            ItemClick += DropDownView_ItemClick;
        }

        private void DropDownView_ItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            // The click position is an index into the adapter's current list.
            selectedItem = getAdapter().GetItem(e.Position);
        }

        public DropDownView(Context context, IAttributeSet attrs) : base(context, attrs) 
        {
            ItemClick += DropDownView_ItemClick;
        }

        public DropDownView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) 
        {
            ItemClick += DropDownView_ItemClick;
        }

        protected DropDownView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) 
        {
            ItemClick += DropDownView_ItemClick;
        }

        public ListItemAdapter getAdapter()
        {
            // A null adapter gives null, and an adapter of any other type throws
            // InvalidCastException.
            return (ListItemAdapter)Adapter;
        }

        public void setSelectedIndex(int index)
        {
            selectedItem = getAdapter().GetItem(index);
            // Passing false as the second argument shows the item's text without filtering the
            // dropdown list.
            SetText(selectedItem.Text, false);
        }
    }
}
