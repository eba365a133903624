/*
 * Shows a list of StoMan records in a RecyclerView, one StoManListCell row per record. StoHolder
 * finds the row's views and routes two kinds of tap, on the row and on its show button, to
 * callbacks given by the adapter. Those callbacks raise ItemClick and ShownClick with the row
 * position. On each bind the adapter sets the header texts, lets Global.GeneraStatoMan choose the
 * state text and colour, toggles the optional notes, and rebuilds the list of operators.
 * ChangeList replaces the data and rebinds all rows.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Button;
using Google.Android.Material.Divider;
using System;
using System.Collections.Generic;
using System.Text;
using AndroidX.RecyclerView.Widget;

namespace migapp
{
    public class StoHolder : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder
    {
        public TextView DateMan { get; private set; }
        public TextView NumMan { get; private set; }
        public TextView StatoMan { get; private set; }
        public TextView NoteRic { get; private set; }
        public TextView NoteCons { get; private set; }
        public TextView TitleOperatori { get; private set; }
        public LinearLayout OperLayout { get; private set; }
        public Context Context { get; private set; }
        public MaterialButton BtnShow { get; private set; }
        public MaterialDivider NoteDivider0 { get; private set; }
        public MaterialDivider NoteDivider1 { get; private set; }

        /// <summary>
        /// Both callbacks receive LayoutPosition as read at click time, so recycled holders report
        /// their current row.
        /// </summary>
        public StoHolder(View view, Action<int> listener, Action<int> ShowClick) : base(view)
        {
            NumMan = view.FindViewById<TextView>(Resource.Id.textNumman);
            DateMan = view.FindViewById<TextView>(Resource.Id.textDateman);
            StatoMan = view.FindViewById<TextView>(Resource.Id.textStatoman);
            NoteRic = view.FindViewById<TextView>(Resource.Id.textNotaric);
            NoteCons = view.FindViewById<TextView>(Resource.Id.textNotacons);
            TitleOperatori = view.FindViewById<TextView>(Resource.Id.textTitleOpe);
            BtnShow = view.FindViewById<MaterialButton>(Resource.Id.sto_show);
            OperLayout = view.FindViewById<LinearLayout>(Resource.Id.operatoriLayout);
            NoteDivider0 = view.FindViewById<MaterialDivider>(Resource.Id.noteRichiederiDivider);
            NoteDivider1 = view.FindViewById<MaterialDivider>(Resource.Id.noteConsegnatoreDivider);
            // Captured from the inflated view, so it is the context of the parent RecyclerView.
            Context = view.Context;

            view.Click += (sender, e) => listener(base.LayoutPosition);
            // The button has its own click handler, so a tap on it goes to ShowClick and not to
            // the row listener.
            BtnShow.Click += (sender, e) => ShowClick(base.LayoutPosition);
        }
    }

    public class StoHolderAdapter : RecyclerView.Adapter
    {
        private IList<StoMan> objects;
        private Activity context;
        private RecyclerView recyclerView;
        /// <summary>
        /// Raised for taps on the row body, with the position as argument.
        /// </summary>
        public event EventHandler<int> ItemClick;
        /// <summary>
        /// Raised for taps on BtnShow, with the position as argument.
        /// </summary>
        public event EventHandler<int> ShownClick;

        public StoHolderAdapter(IList<StoMan> obj, RecyclerView recyclerView, Activity context)
        {
            objects = obj;
            this.context = context;
            this.recyclerView = recyclerView;
        }
        /// <summary>
        /// Swaps the whole list and redraws every row.
        /// </summary>
        public void ChangeList(IList<StoMan> objects)
        {
            this.objects = objects;
            NotifyDataSetChanged();
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.StoManListCell, parent, false);
            StoHolder vh = new StoHolder(itemView, OnClick, ShowClick);
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            StoHolder vh = holder as StoHolder;
            // Black is the default. GeneraStatoMan receives it by ref and can replace it, and it
            // returns the string resource id for F_Stato. The text and the colour are then both
            // applied to StatoMan.
            Color color = Color.Black;
            // Example: Etichetta "X" and RifAlfNum "12" give "X 12".
            vh.NumMan.Text = objects[position].Etichetta + " " + objects[position].RifAlfNum;
            vh.DateMan.Text = objects[position].DataOra;
            vh.StatoMan.Text = context.GetString(Global.GeneraStatoMan(objects[position].F_Stato, ref color));
            vh.StatoMan.SetTextColor(color);

            // Set explicitly on every bind, because recycled holders keep the visibility left by
            // the previous row.
            vh.BtnShow.Visibility = objects[position].isPresent ? ViewStates.Visible : ViewStates.Gone;

            // Each note and its divider are hidden or shown together. Null and empty both count as
            // absent.
            if (string.IsNullOrEmpty(objects[position].NotaRich))
            {
                vh.NoteRic.Visibility = ViewStates.Gone;
                vh.NoteDivider0.Visibility = ViewStates.Gone;
            }
            else
            {
                vh.NoteDivider0.Visibility = ViewStates.Visible;
                vh.NoteRic.Visibility = ViewStates.Visible;
                vh.NoteRic.Text = objects[position].NotaRich;
            }

            if (string.IsNullOrEmpty(objects[position].NotaCons))
            {
                vh.NoteCons.Visibility = ViewStates.Gone;
                vh.NoteDivider1.Visibility = ViewStates.Gone;
            }
            else
            {
                vh.NoteDivider1.Visibility = ViewStates.Visible;
                vh.NoteCons.Visibility = ViewStates.Visible;
                vh.NoteCons.Text = objects[position].NotaCons;
            }

            // Clearing comes first because the holder is reused. Without it, operator lines from
            // earlier rows would pile up under this one.
            vh.OperLayout.RemoveAllViews();
            if (objects[position].StoOper.Count == 0)
                vh.TitleOperatori.Visibility = ViewStates.Gone;
            else
            {
                vh.TitleOperatori.Visibility = ViewStates.Visible;
                foreach(Operatore ope in objects[position].StoOper)
                {
                    // One TextView per operator. Example: Matricola "001", Cognome "X" and Nome
                    // "Y" give the line "001 X Y".
                    TextView txt = new TextView(context);
                    txt.Text = ope.Matricola + " " + ope.Cognome + " " + ope.Nome;
                    vh.OperLayout.AddView(txt);
                }
            }
        }
        public override int ItemCount => objects.Count;
        private void OnClick(int position)
        {
            ItemClick?.Invoke(this, position);
        }
        private void ShowClick(int position)
        {
            ShownClick?.Invoke(this, position);
        }

    }
}
