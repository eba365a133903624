/*
 * Declares the row holder and the data record for a list of Ritiro entries. RitiriList looks up
 * six labels of its row and reports a tap anywhere on the row through the listener, passing the
 * row's layout position. Ritiro is a plain record whose constructor copies its nine arguments into
 * the public fields of the same names.
 */
using System;
using System.Collections.Generic;

using AndroidX.RecyclerView.Widget;
using Android.Graphics;
using Android.Content;
using Android.Views;
using Android.Widget;


namespace migapp
{
    public class RitiriList : RecyclerView.ViewHolder
    {
        public TextView LblStato { get; private set; }
        public TextView LblRifNumDoc { get; private set; }
        public TextView LblData { get; private set; }
        public TextView LblTrasportatore { get; private set; }
        public TextView LblIntermediario { get; private set; }
        public TextView LblDestinatario { get; private set; }

        public RitiriList(View view, Action<int> listener) : base(view)
        {
            LblStato = (TextView)view.FindViewById(Resource.Id.LblRitFStato);
            LblRifNumDoc = (TextView)view.FindViewById(Resource.Id.LblRifNumDoc);
            LblData = (TextView)view.FindViewById(Resource.Id.LblData);
            LblTrasportatore = (TextView)view.FindViewById(Resource.Id.LblTrasportatore);
            LblIntermediario = (TextView)view.FindViewById(Resource.Id.LblIntermediario);
            LblDestinatario = (TextView)view.FindViewById(Resource.Id.LblDestinatario);

            // The listener gets LayoutPosition read at tap time, so it follows the row's current
            // place in the layout.
            view.Click += (sender, e) => listener(base.LayoutPosition);
        }
    }

    public class Ritiro
    {
        public int Id;
        public string RifAlf;
        public string RifNum;
        public int Stato;
        public DateTime Data;
        public string Trasportatore;
        public string Intermediario;
        public string Destinatario;
        /// <summary>
        /// The constructor stores the passed CodCER list itself, not a copy, so changes made
        /// through either reference are shared.
        /// </summary>
        public List<string> CodCER;

        public Ritiro(int Id, string RifAlf, string RifNum, int Stato, DateTime Data, string Trasportatore, string Intermediario, string Destinatario, List<string> CodCER)
        {
            this.Id = Id;
            this.RifAlf = RifAlf;
            this.RifNum = RifNum;
            this.Stato = Stato;
            this.Data = Data;
            this.Trasportatore = Trasportatore;
            this.Intermediario = Intermediario;
            this.Destinatario = Destinatario;
            this.CodCER = CodCER;
        }
    }
}
