/*
 * Lists ShortRegistrazione readings in a RecyclerView. The adapter inflates a
 * RegistrazioneListItemFrag row for each holder. Each bind writes the value with its unit and the
 * date. For Misura readings only, it then shows whichever of the Min and Max bounds are set, plus
 * an alert image when the value falls outside one of them. No click handling is registered.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Android.Graphics;
using Android.Content;
using Android.Views;
using Android.Widget;

using AndroidX.RecyclerView.Widget;

namespace migapp
{
    /// <summary>
    /// Holds the five views of one row, looked up once when the holder is built; the value label is
    /// the view with id LblItemName.
    /// </summary>
    public class CustomRegisListFragView : RecyclerView.ViewHolder
    {
        public TextView LblData { get; private set; }
        public ImageView AlertImg { get; private set; }

        public TextView LblValore { get; private set; }
        public TextView LblMin { get; private set; }
        public TextView LblMax { get; private set; }

        public CustomRegisListFragView(View view) : base(view)
        {
            LblData = (TextView)view.FindViewById(Resource.Id.LblData);
            AlertImg = (ImageView)view.FindViewById(Resource.Id.AlertImg);
            LblValore = (TextView)view.FindViewById(Resource.Id.LblItemName);
            LblMin = (TextView)view.FindViewById(Resource.Id.LblMin);
            LblMax = (TextView)view.FindViewById(Resource.Id.LblMax);
        }
    }

    public class ShortRegistrazione
    {
        public Global.TipRegis TipRegis;
        public decimal Valore;
        public string UMis;
        public DateTime Data;
        /// <summary>
        /// Min and Max are nullable; null means that bound is absent and its label stays hidden.
        /// </summary>
        public decimal? Min;
        public decimal? Max;

        public ShortRegistrazione(Global.TipRegis tipRegis, decimal valore, string uMis, DateTime data, decimal? min, decimal? max)
        {
            TipRegis = tipRegis;
            Valore = valore;
            UMis = uMis;
            Data = data;
            Min = min;
            Max = max;
        }
    }

    public class RegistrazioneListAdapter : RecyclerView.Adapter
    {
        List<ShortRegistrazione> objects;
        Context context;
        public RegistrazioneListAdapter(Context context, List<ShortRegistrazione> obj)
        {
            objects = obj;
            this.context = context;
        }
        /// <summary>
        /// Stores the given list reference without copying it and redraws every row.
        /// </summary>
        public void ChangeList(List<ShortRegistrazione> objects)
        {
            this.objects = objects;
            NotifyDataSetChanged();
        }


        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.RegistrazioneListItemFrag, parent, false);
            CustomRegisListFragView viewholder = new CustomRegisListFragView(view);
            return viewholder;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            CustomRegisListFragView list = holder as CustomRegisListFragView;
            // Valore is formatted with the current culture, so a value of 3.5 may read "3,5"
            // before the unit.
            list.LblValore.Text = objects[position].Valore.ToString() + " " + objects[position].UMis.ToString();
            list.LblData.Text = objects[position].Data.ToString("g");
            // The alert and both bound labels are hidden first, because a recycled holder may
            // still show them from another row; the checks below only turn them back on.
            list.AlertImg.Visibility = ViewStates.Gone;
            list.LblMax.Visibility = ViewStates.Gone;
            list.LblMin.Visibility = ViewStates.Gone;

            // Readings of any other TipRegis show just the value and the date.
            if (objects[position].TipRegis == Global.TipRegis.Misura)
            {
                if (objects[position].Max != null)
                {
                    list.LblMax.Visibility = ViewStates.Visible;
                    list.LblMax.Text = "Max: " + objects[position].Max.ToString();
                    // Only a strictly greater value triggers the alert: Valore 12 with Max 10
                    // shows it, Valore 10 does not. Min works the same way in reverse, so one
                    // bound crossed is enough.
                    if (objects[position].Valore > objects[position].Max)
                        list.AlertImg.Visibility = ViewStates.Visible;
                }
                if (objects[position].Min != null)
                {
                    list.LblMin.Visibility = ViewStates.Visible;
                    list.LblMin.Text = "Min: " + objects[position].Min.ToString();
                    if (objects[position].Valore < objects[position].Min)
                        list.AlertImg.Visibility = ViewStates.Visible;
                }
            }
        }

        public override int ItemCount => objects.Count;
    }
}
