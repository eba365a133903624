using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Android.App;
using Android.OS;
using Android.Text;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace migapp
{
    /// <summary>
    /// Measurements (Misure true) or meter counts (false) to be read on the assets, from the
    /// synchronised Registrazioni. A tap shows the reading history (MisuContatFragment) and asks
    /// for the new value; it is stored with the date and is sent by the next sync.
    /// </summary>
    [Activity(Label = "MIGApp", Icon = "@drawable/Icon", Theme = "@style/MIGTheme", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class RegMisure : InitFragActivity
    {
        private Global.TipRegis Tipo;
        private RegisListAdapter Adapter;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Registrazioni);
            bool Misure = Intent.GetBooleanExtra("Misure", true);
            Tipo = Misure ? Global.TipRegis.Misura : Global.TipRegis.Contatore;
            ActionBar.Title = GetString(Misure ? Resource.String.Misure : Resource.String.Contatori);

            DataTable dt = Global.Gdbmgr.GetDataTable("SELECT * FROM Registrazioni WHERE Tipo = " + (int)Tipo + " ORDER BY CodStruttur, Codice");
            if (dt == null)
            {
                Global.PopDialog(this, "Error GetRegistrazioni - " + Global.Gdbmgr.ErrorMessage, true);
                return;
            }
            var items = new List<Registrazione>();
            foreach (DataRow r in dt.Rows)
            {
                items.Add(new Registrazione
                {
                    // A reading with value and date is waiting to be sent.
                    ToSync = Convert.ToString(r["Valore"]) != "" && Convert.ToString(r["Data"]) != "",
                    Tipo = Tipo,
                    Id = Convert.ToInt32(r["Id"]),
                    IdStruttur = Convert.ToInt32(r["IdStruttur"]),
                    Codice = Convert.ToString(r["Codice"]),
                    CodStruttur = Convert.ToString(r["CodStruttur"]),
                    DescStruttur = Convert.ToString(r["DescStruttur"]),
                    TAGStruttur = Convert.ToString(r["TAGStruttur"]),
                    TAG = Convert.ToString(r["TAG"]),
                    Data = Convert.ToString(r["Data"]),
                    Valore = Convert.ToString(r["Valore"]),
                    IdContAss = Convert.ToInt32(r["IdContAss"]),
                    CodContAss = Convert.ToString(r["CodContAss"]),
                    ValContAss = Convert.ToString(r["ValoreCont"]),
                    MinVal = r.IsNull("MinVal") ? (decimal?)null : Convert.ToDecimal(r["MinVal"], CultureInfo.InvariantCulture),
                    MaxVal = r.IsNull("MaxVal") ? (decimal?)null : Convert.ToDecimal(r["MaxVal"], CultureInfo.InvariantCulture)
                });
            }

            RecyclerView Recycler = FindViewById<RecyclerView>(Resource.Id.RecyclerELements);
            Recycler.SetLayoutManager(new LinearLayoutManager(this));
            Adapter = new RegisListAdapter(this, Recycler, items);
            Recycler.SetAdapter(Adapter);
            Adapter.ItemClick += (s, reg) =>
            {
                SupportFragmentManager.BeginTransaction().Replace(Resource.Id.frmStoRegis, new MisuContatFragment(Tipo, reg.Id, reg.IdStruttur)).Commit();
                AskValore(reg);
            };
        }

        /// <summary>
        /// Asks the value, plus the associated counter's one when the reading has a counter.
        /// </summary>
        private void AskValore(Registrazione reg)
        {
            LinearLayout layout = new LinearLayout(this) { Orientation = Android.Widget.Orientation.Vertical };
            EditText TxtValore = new EditText(this) { InputType = InputTypes.ClassNumber | InputTypes.NumberFlagDecimal | InputTypes.NumberFlagSigned, Hint = reg.Codice };
            TxtValore.Text = reg.Valore;
            layout.AddView(TxtValore);
            EditText TxtValCont = new EditText(this) { InputType = InputTypes.ClassNumber | InputTypes.NumberFlagDecimal, Hint = reg.CodContAss };
            TxtValCont.Text = reg.ValContAss;
            if (reg.IdContAss != -1)
                layout.AddView(TxtValCont);

            new AlertDialog.Builder(this)
                .SetTitle((string.IsNullOrEmpty(reg.CodStruttur) ? "" : reg.CodStruttur + " - ") + reg.Codice)
                .SetView(layout)
                .SetPositiveButton(GetString(Resource.String.Save), (s, a) =>
                {
                    string valore = ToNum(((TextView)TxtValore).Text);
                    string valCont = reg.IdContAss != -1 ? ToNum(((TextView)TxtValCont).Text) : "";
                    if (valore == null || valCont == null)
                    {
                        Global.PopDialog(this, GetString(Resource.String.GenericFieldError), true);
                        return;
                    }
                    Salva(reg, valore, valCont);
                })
                .SetNegativeButton(GetString(Resource.String.cancel), (s, a) => { })
                .Create().Show();
        }

        /// <summary>
        /// Normalises the typed number to invariant text, e.g. "12,5" to "12.5"; null if it is not
        /// a number.
        /// </summary>
        private static string ToNum(string text)
        {
            decimal n;
            if (!decimal.TryParse((text ?? "").Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out n))
                return null;
            return n.ToString(CultureInfo.InvariantCulture);
        }

        private void Salva(Registrazione reg, string valore, string valCont)
        {
            string data = Global.DateTimeToSql(DateTime.Now);
            try
            {
                using (DbCommand cmd = Global.Gdbmgr.Connection.CreateCommand())
                {
                    cmd.CommandText = "UPDATE Registrazioni SET Valore = @Valore, Data = @Data, ValoreCont = @ValoreCont WHERE Tipo = @Tipo AND Id = @Id AND IdStruttur = @IdStruttur";
                    AddParam(cmd, "@Valore", valore);
                    AddParam(cmd, "@Data", data);
                    AddParam(cmd, "@ValoreCont", valCont);
                    AddParam(cmd, "@Tipo", (int)Tipo);
                    AddParam(cmd, "@Id", reg.Id);
                    AddParam(cmd, "@IdStruttur", reg.IdStruttur);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                Global.PopDialog(this, "Error SetRegistrazione - " + ex.Message, true);
                return;
            }
            Adapter.UpdateItem(reg.Id, reg.IdStruttur, valore, data, valCont);
            Adapter.NotifyDataSetChanged();
        }

        private static void AddParam(DbCommand cmd, string name, object value)
        {
            DbParameter p = cmd.CreateParameter();
            p.ParameterName = name;
            p.Value = value;
            cmd.Parameters.Add(p);
        }

        public override void TAGScanned(string text)
        {
        }
    }
}
