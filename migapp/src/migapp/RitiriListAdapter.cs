/*
 * Binds a list of Ritiro records to RecyclerView rows inflated from the RitiriListCell layout.
 * OnCreateViewHolder passes OnClick to each RitiriList holder, and OnClick raises ItemClick with
 * the tapped position. OnBindViewHolder turns the record's state code into a string resource,
 * formats the reference and date, and shows the three optional party labels only when they have a
 * value. ChangeList swaps in a new list and requests a full rebind.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using System;
using System.Collections.Generic;
using System.Text;

namespace migapp
{
    public class RitiriListAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Held by reference. Changes the caller makes to this list show only after the adapter is
        /// notified, as ChangeList does.
        /// </summary>
        private List<Ritiro> objects;
        private Context context;

        /// <summary>
        /// Raised with the adapter as sender and the row position as argument.
        /// </summary>
        public event EventHandler<int> ItemClick;

        public RitiriListAdapter(Context context, List<Ritiro> obj)
        {
            objects = obj;
            this.context = context;
        }
        /// <summary>
        /// Replaces the whole list and redraws every row. No diffing is done, so row animations are
        /// lost.
        /// </summary>
        public void ChangeList(List<Ritiro> objects)
        {
            this.objects = objects;
            NotifyDataSetChanged();
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.RitiriListCell, parent, false);
            RitiriList vh = new RitiriList(itemView, OnClick);
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            RitiriList vh = holder as RitiriList;

            // Stato 0 shows RitiroDaFare, 1 shows RitiroConfermato and 2 shows RitiroArrivato. Any
            // other value, such as 3 or -1, falls through to RitiroMancante.
            switch (objects[position].Stato)
            {
                case 0:
                    vh.LblStato.Text = context.GetString(Resource.String.RitiroDaFare);
                    break;
                case 1:
                    vh.LblStato.Text = context.GetString(Resource.String.RitiroConfermato);
                    break;
                case 2:
                    vh.LblStato.Text = context.GetString(Resource.String.RitiroArrivato);
                    break;
                default:
                    vh.LblStato.Text = context.GetString(Resource.String.RitiroMancante);
                    break;
            }

            // Example: RifAlf "A" and RifNum "12" give "A/12", while RifAlf "" gives just "12". A
            // null RifAlf is not equal to "" and concatenates as empty, giving "/12".
            vh.LblRifNumDoc.Text = objects[position].RifAlf == "" ? objects[position].RifNum : objects[position].RifAlf + "/" + objects[position].RifNum;

            // "g" is the current culture's general short date plus short time pattern.
            vh.LblData.Text = objects[position].Data.ToString("g");

            // Each optional label is set to Visible or Gone on every bind, because a recycled
            // holder keeps the visibility left by the row it showed before.
            if (objects[position].Trasportatore != "")
            {
                vh.LblTrasportatore.Visibility = ViewStates.Visible;
                vh.LblTrasportatore.Text = context.GetString(Resource.String.Trasportatore) + ": " + objects[position].Trasportatore;
            }
            else
            {
                vh.LblTrasportatore.Visibility = ViewStates.Gone;
            }
            if (objects[position].Intermediario != "")
            {
                vh.LblIntermediario.Visibility = ViewStates.Visible;
                vh.LblIntermediario.Text = context.GetString(Resource.String.Intermediario) + ": " + objects[position].Intermediario;
            }
            else
            {
                vh.LblIntermediario.Visibility = ViewStates.Gone;
            }

            if (objects[position].Destinatario != "")
            {
                vh.LblDestinatario.Visibility = ViewStates.Visible;
                vh.LblDestinatario.Text = context.GetString(Resource.String.Destinatario) + ": " + objects[position].Destinatario;
            }
            else
            {
                vh.LblDestinatario.Visibility = ViewStates.Gone;
            }
        }

        public override int ItemCount => objects.Count;

        /// <summary>
        /// Given to each holder at creation and called with the position that the holder reads at
        /// click time.
        /// </summary>
        void OnClick(int position)
        {
            ItemClick?.Invoke(this, position);
        }
    }
}
