/*
 * Shows a list of Carico records as cards in a RecyclerView and lets the user select several of
 * them by Id. CarichiListAdapter creates a CarichiList holder for each row and fills it from the
 * Carico at that position, hiding the deposit and container labels when they have no value. A long
 * press always toggles a row's selection, while a plain tap toggles it only when at least one row
 * is already selected, so the first long press starts multi-select. Each toggle raises
 * ItemLongClick or ItemClick with the adapter's own Selected list.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.Card;
using Google.Android.Material.TextField;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Android.Content.Res;
using Android.Widget;
using static Android.App.ActionBar;
using Color = Android.Graphics.Color;

namespace migapp
{
    /// <summary>
    /// Keeps the row's views found once when the holder is created, so OnBindViewHolder can fill
    /// them on every bind without calling FindViewById again.
    /// </summary>
    public class CarichiList : RecyclerView.ViewHolder
    {
        public TextView LblCodCER { get; private set; }
        public TextView LblCodDEP { get; private set; }
        public TextView LblDataCar { get; private set; }
        public TextView LblNote { get; private set; }
        public TextView LblQtaCar { get; private set; }
        public TextView LblQtaCont { get; private set; }
        public MaterialCardView wrapLayout { get; private set; }

        public CarichiList(Context context, View view) : base(view)
        {
            LblCodDEP = view.FindViewById<TextView>(Resource.Id.LblCodDEP);
            LblCodCER = view.FindViewById<TextView>(Resource.Id.LblCodCER);
            LblDataCar = view.FindViewById<TextView>(Resource.Id.LblDataCar);
            LblNote = view.FindViewById<TextView>(Resource.Id.LblNote);
            LblQtaCar = view.FindViewById<TextView>(Resource.Id.LblQtaCar);
            LblQtaCont = view.FindViewById<TextView>(Resource.Id.LblQtaCont);
            wrapLayout = view.FindViewById<MaterialCardView>(Resource.Id.MC_CarichiVuota);
        }

    }
    /// <summary>
    /// One list entry; Id is the key for selection and for UpdateItem, so two entries with the same
    /// Id would be highlighted and toggled together.
    /// </summary>
    public class Carico
    {
        public int Id;
        public string CodCER;
        public string CodDEP;
        public string Note;
        public double Qta;
        public int QtaContenitori;
        public DateTime Data;
        public Carico(int Id, string CodCER, string CodDEP, string Note, double Qta, DateTime Data, int QtaContenitori)
        {
            this.Id = Id;
            this.CodCER = CodCER;
            this.CodDEP = CodDEP;
            this.Note = Note;
            this.Qta = Qta;
            this.Data = Data;
            this.QtaContenitori = QtaContenitori;
        }
    }
    public class CarichiListAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Backing list received from the caller by reference; the adapter reads it and changes it
        /// in place.
        /// </summary>
        private List<Carico> objects;
        private Context context;
        /// <summary>
        /// Stores Ids of selected rows, not positions, so the selection stays correct when rows
        /// move to other positions.
        /// </summary>
        private List<int> Selected;
        private RecyclerView recyclerView;

        public event EventHandler<List<int>> ItemLongClick;
        public event EventHandler<List<int>> ItemClick;

        public CarichiListAdapter(Context context, RecyclerView recyclerView, List<Carico> obj)
        {
            objects = obj;
            this.context = context;
            Selected = new List<int>();
            this.recyclerView = recyclerView;
        }


        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.list_movimenti_scarichi_carichi, parent, false);
            var vh = new CarichiList(context, itemView);
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            CarichiList item = holder as CarichiList;
            item.LblCodCER.Text = objects[position].CodCER;

            // Only an empty string hides the label; a null CodDEP is not equal to "" and still
            // shows the label with its prefix.
            if (objects[position].CodDEP == "")
            {
                item.LblCodDEP.Visibility = ViewStates.Gone;
            }
            else
            {
                item.LblCodDEP.Visibility = ViewStates.Visible;
                item.LblCodDEP.Text = context.GetString(Resource.String.depoziton) + " " + objects[position].CodDEP;
            }

            item.LblNote.Text = objects[position].Note;
            // "d" is the short date pattern of the current culture, so the text changes with the
            // device locale.
            item.LblDataCar.Text = objects[position].Data.ToString("d");
            item.LblQtaCar.Text = context.GetString(Resource.String.quantita) + ": " + objects[position].Qta.ToString();

            // Zero or negative counts hide the label; for example, QtaContenitori 3 shows "3 "
            // followed by the containers string.
            if (objects[position].QtaContenitori > 0)
            {
                item.LblQtaCont.Visibility = ViewStates.Visible;
                item.LblQtaCont.Text = objects[position].QtaContenitori.ToString() + " " + context.GetString(Resource.String.contenitori);
            }
            else
            {
                item.LblQtaCont.Visibility = ViewStates.Gone;
            }

            // The background is set on every bind because a recycled holder may still show the
            // previous row's selected colour.
            if (Selected.Contains(objects[position].Id))
            {
                item.wrapLayout.SetBackgroundColor(new Color(198, 224, 237));
            }
            else
            {
                item.wrapLayout.SetBackgroundColor(new Color(245, 245, 245));
            }

            // Removing the handler before adding it keeps one handler per holder; holders are
            // reused, and adding one on every bind would make a tap fire once for each past bind.
            item.wrapLayout.Click -= ItemView_Click;
            item.wrapLayout.Click += ItemView_Click;
            item.wrapLayout.LongClick -= ItemView_LongClick;
            item.wrapLayout.LongClick += ItemView_LongClick;
        }
        /// <summary>
        /// Does nothing while Selected is empty, so a tap only edits a selection that a long press
        /// has started. The tapped view is repainted directly, without a rebind.
        /// </summary>
        private void ItemView_Click(object sender, EventArgs e)
        {
            int position = recyclerView.GetChildAdapterPosition(sender as View);
            if (Selected.Count > 0)
            {
                if (Selected.Contains(objects[position].Id))
                {
                    Selected.Remove(objects[position].Id);
                    (sender as View).SetBackgroundColor(new Color(245, 245, 245));
                    OnClick();
                }
                else
                {
                    Selected.Add(objects[position].Id);
                    (sender as View).SetBackgroundColor(new Color(198, 224, 237));
                    OnClick();
                }
            }
        }
        /// <summary>
        /// Toggles the row's Id in Selected even when nothing is selected yet, then reports the new
        /// selection through ItemLongClick.
        /// </summary>
        private void ItemView_LongClick(object sender, View.LongClickEventArgs e)
        {
            int position = recyclerView.GetChildAdapterPosition(sender as View);
            if (Selected.Contains(objects[position].Id))
            {
                Selected.Remove(objects[position].Id);
                (sender as View).SetBackgroundColor(new Color(245, 245, 245));
                OnLongClick();
            }
            else
            {
                Selected.Add(objects[position].Id);
                (sender as View).SetBackgroundColor(new Color(198, 224, 237));
                OnLongClick();
            }
        }

        public override int ItemCount
        {
            get { return objects.Count; }
        }

        /// <summary>
        /// Unlike ClearSelected, this does not call NotifyDataSetChanged, so the caller must notify
        /// the adapter after emptying the list.
        /// </summary>
        public void Clear()
        {
            objects.Clear();
            Selected.Clear();
        }

        public void ClearSelected()
        {
            Selected.Clear();
            NotifyDataSetChanged();
        }

        /// <summary>
        /// There is no notification here either, so the new row appears only after the caller
        /// notifies.
        /// </summary>
        public void AddItem(Carico movimento)
        {
            objects.Add(movimento);
        }

        /// <summary>
        /// Updates the first Carico with the given Id and ignores unknown Ids. Qta is always
        /// replaced, but an empty note keeps the current one; the row is not redrawn.
        /// </summary>
        public void UpdateItem(int IdCarico, double Qta, string note)
        {
            var result = objects.Cast<Carico>().Where(Caric => Caric.Id == IdCarico).FirstOrDefault();
            if (result != null)
            {
                result.Qta = Qta;
                if (note != "")
                {
                    result.Note = note;
                }
            }
        }

        /// <summary>
        /// Handlers receive the live Selected list, which later taps keep changing, so a handler
        /// that needs a snapshot has to copy it.
        /// </summary>
        void OnLongClick()
        {
            ItemLongClick?.Invoke(this, Selected);
        }
        void OnClick()
        {
            ItemClick?.Invoke(this, Selected);
        }

    }




}
