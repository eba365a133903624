/*
 * Shows a list of Giacenza records in a RecyclerView. The adapter keeps a reference to the
 * caller's list. OnCreateViewHolder inflates a GiacenzaListItem row and gives its GiacenzeList
 * holder the private OnClick, which re-raises a tapped position as ItemClick. OnBindViewHolder
 * fills the holder's card wrapper and labels from the record at that position. ChangeList and
 * AddItem both end in NotifyDataSetChanged, so every visible row is rebound.
 */
using System;
using System.Collections.Generic;

using Android.Graphics;
using Android.Content;
using Android.Views;
using Android.Widget;

using AndroidX.RecyclerView.Widget;



namespace migapp
{
    /// <summary>
    /// Plain data record for one row; the constructor only copies its eight arguments into the
    /// public fields of the same names.
    /// </summary>
    public class Giacenza
    {
        public int Id;
        public string Codice;
        public string Descrizione;
        public double Qta;
        public string UMis;
        public string CustomField;
        public int F_Allarme;
        public string CodAltern;

        public Giacenza(int Id, string Codice, string Descrizione, double Qta, string UMis, string CustomField, int F_Allarme, string CodAltern)
        {
            this.Id = Id;
            this.Codice = Codice;
            this.Descrizione = Descrizione;
            this.Qta = Qta;
            this.UMis = UMis;
            this.CustomField = CustomField;
            this.F_Allarme = F_Allarme;
            this.CodAltern = CodAltern;
        }
    }

    public class GiacenzeListAdapter : RecyclerView.Adapter
    {
        //che sono gli elementi della lista
        List<Giacenza> objects;
        /// <summary>
        /// Raised with the adapter position of a tapped row; with no handler attached, the tap does
        /// nothing.
        /// </summary>
        public event EventHandler<int> ItemClick;
        Context context;
        public GiacenzeListAdapter(Context context, List<Giacenza> obj)
        {
            objects = obj;
            this.context = context;
        }
        /// <summary>
        /// Stores the caller's list itself, not a copy, so later edits the caller makes to it show
        /// up on the next redraw.
        /// </summary>
        public void ChangeList(List<Giacenza> objects)
        {
            this.objects = objects;
            NotifyDataSetChanged();
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.GiacenzaListItem, parent, false);
            GiacenzeList viewholder = new GiacenzeList(view, OnClick);
            return viewholder;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            GiacenzeList list = holder as GiacenzeList;
            // Both branches set the dot, because a recycled holder would otherwise keep the
            // previous row's dot; only an F_Allarme of exactly 1 shows it.
            if (objects[position].F_Allarme == 1) {
                list.wrapper.setDotDrawable(Resource.Drawable.shape_dot_one);
            } else {
                list.wrapper.setDotDrawable(0);
            }


            list.wrapper.label0.Text = objects[position].Codice;
            // Qta is formatted with the current culture, so Qta 2.5 with UMis "kg" reads "2.5 kg"
            // or "2,5 kg" depending on the device locale.
            list.wrapper.label1.Text = objects[position].Qta.ToString() + " " + objects[position].UMis;

            list.wrapper.setLabel0Color(context.Resources.GetColor(Resource.Color.redRIPalColor, context.Theme));
            list.wrapper.setLabel0Style(TypefaceStyle.Bold);
            list.wrapper.setLabel1Color(context.Resources.GetColor(Resource.Color.redRIPalColor, context.Theme));
            list.wrapper.setLabel1Style(TypefaceStyle.Bold);

            // The alternate code label collapses to Gone, taking no space, when CodAltern is null
            // or empty.
            if (string.IsNullOrEmpty(objects[position].CodAltern))
                list.LblCodAltern.Visibility = ViewStates.Gone;
            else
            {
                list.LblCodAltern.Visibility = ViewStates.Visible;
                list.LblCodAltern.Text = objects[position].CodAltern;
            }

            list.LblDescrizione.Text = objects[position].Descrizione;
            list.LblCustomField.Text = objects[position].CustomField;
        }

        public void AddItem(Giacenza item)
        {
            // Appends to the shared list, then redraws every row rather than notifying a single
            // insertion.
            objects.Add(item);
            NotifyDataSetChanged();
        }

        public override int ItemCount => objects.Count;


        public Giacenza GetItem(int position)
        {
            return objects[position];
        }


        void OnClick(int position)
        {
            ItemClick?.Invoke(this, position);
        }
    }
}
