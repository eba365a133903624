using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using migapp.Classes;
using System;
using SearchView = AndroidX.AppCompat.Widget.SearchView;

namespace migapp
{
    /// <summary>
    /// Row holder for the stock list; a click reports the row's layout position to the listener.
    /// </summary>
    public class GiacenzeList : RecyclerView.ViewHolder
    {
        public CardDoubleOutlined wrapper { get; private set; }
        public TextView LblCodAltern { get; private set; }
        public TextView LblDescrizione { get; private set; }
        public TextView LblCustomField { get; private set; }

        public GiacenzeList(View view, Action<int> listener) : base(view)
        {
            // Locate and cache view references:
            wrapper = (CardDoubleOutlined)view.FindViewById(Resource.Id.wrapper);
            LblDescrizione = (TextView)view.FindViewById(Resource.Id.LblDescrizione);
            LblCodAltern = (TextView)view.FindViewById(Resource.Id.LblCodAltern);
            LblCustomField=(TextView)view.FindViewById(Resource.Id.Lbl_CustomField);
            // Detect user clicks on the item view and report which item
            // was clicked (by layout position) to the listener:
            view.Click += (sender, e) => { listener(base.LayoutPosition); };
        }
    }
}
