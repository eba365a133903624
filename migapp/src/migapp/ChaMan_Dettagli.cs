/*
 * Shows the details of one maintenance record from a DataRow given at construction, resolving ids
 * to code and description through LocalQuery and hiding most fields whose column is null, -1 or
 * empty. OnCreateView fills every field in one pass, wires the downtime field's TextChanged
 * handler and builds a popup menu on the info button whose items route to four private handlers.
 * It then hands the downtime field to the hosting activity, which must be a ChangeManNew or the
 * cast fails. The downtime handler writes each edit to local storage and rewrites the field with
 * the normalised value, or with the stored one if the write fails.
 */
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Button;
using Google.Android.Material.TextField;
using System;
using System.Data;
using System.Globalization;
using System.Threading;

namespace migapp
{
    /// <summary>
    /// Read-only detail tab for a maintenance record; only the downtime field can be edited, and
    /// only under the conditions checked in OnCreateView.
    /// </summary>
    public class ChaMan_Dettagli : InitFragment
    {
        /// <summary>
        /// Tag scan results are ignored by this tab.
        /// </summary>
        public override void TAGScanned(string result)
        {
        }

        private int idman;
        private int F_stato;
        private int idstr;
        private int tipman;
        private string CodMan;
        private int F_Isp;
        private bool MultiMag;
        private bool IsOdlSing;
        private Android.App.Dialog Load;

        /// <summary>
        /// Read by column name in OnCreateView, so the row must carry every column used there, such
        /// as FermoEff, IdPriorita, F_TipMan, NotaRic and F_Validato.
        /// </summary>
        private DataRow Dettagli;

        private bool CanEditMan;

        /// <summary>
        /// Only stores the arguments; no view work happens until OnCreateView.
        /// </summary>
        public ChaMan_Dettagli(int idman, int f_stato, int idstr, int tipman, string codMan, int f_Isp, bool multiMag, bool isOdlSing, bool CanEditMan, Android.App.Dialog load, DataRow dettagli)
        {
            this.idman = idman;
            F_stato = f_stato;
            this.idstr = idstr;
            this.tipman = tipman;
            CodMan = codMan;
            F_Isp = f_Isp;
            MultiMag = multiMag;
            IsOdlSing = isOdlSing;
            Load = load;
            Dettagli = dettagli;
            this.CanEditMan = CanEditMan;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View v = inflater.Inflate(Resource.Layout.ChaMan_Dett, container, false);
            MaterialButton btnInfoEle = (MaterialButton)v.FindViewById(Resource.Id.btnInfoElem);

            TextInputLayout tilElem = v.FindViewById<TextInputLayout>(Resource.Id.tilElem);
            TextInputEditText edtElem = v.FindViewById<TextInputEditText>(Resource.Id.edtElem);

            TextInputLayout tilFermoMach = v.FindViewById<TextInputLayout>(Resource.Id.tilFermoMAch);
            TextInputEditText edtFermoMach = v.FindViewById<TextInputEditText>(Resource.Id.edtFermoMach);

            TextInputLayout tilPriorita = v.FindViewById<TextInputLayout>(Resource.Id.tilPriorita);
            TextInputEditText edtPriorita = v.FindViewById<TextInputEditText>(Resource.Id.edtPriorita);

            TextInputLayout tilEnteRich = v.FindViewById<TextInputLayout>(Resource.Id.tilEnteRich);
            TextInputEditText edtEnteRich = v.FindViewById<TextInputEditText>(Resource.Id.edtEnteRich);

            TextInputLayout tilMG = v.FindViewById<TextInputLayout>(Resource.Id.tilMG);
            TextInputEditText edtMG = v.FindViewById<TextInputEditText>(Resource.Id.edtMG);

            TextInputLayout tilCaus = v.FindViewById<TextInputLayout>(Resource.Id.tilCausaGuasto);
            TextInputEditText edtCaus = v.FindViewById<TextInputEditText>(Resource.Id.edtCausaGuasto);

            TextInputLayout tilNoteRich = v.FindViewById<TextInputLayout>(Resource.Id.tilNoteRich);
            TextInputEditText edtNoteRich = v.FindViewById<TextInputEditText>(Resource.Id.edtNoteRich);

            TextInputLayout tilNoteApprov = v.FindViewById<TextInputLayout>(Resource.Id.tilNoteApprov);
            TextInputEditText edtNoteApprov = v.FindViewById<TextInputEditText>(Resource.Id.edtNoteApprov);

            TextInputLayout tilNoteConf = v.FindViewById<TextInputLayout>(Resource.Id.tilNoteConf);
            TextInputEditText edtNoteConf = v.FindViewById<TextInputEditText>(Resource.Id.edtNoteConf);

            TextInputLayout tilNoteGes = v.FindViewById<TextInputLayout>(Resource.Id.tilNoteGes);
            TextInputEditText edtNoteGes = v.FindViewById<TextInputEditText>(Resource.Id.edtNoteGes);

            TextInputLayout tilNoteValid = v.FindViewById<TextInputLayout>(Resource.Id.tilNoteValid);
            TextInputEditText edtNoteValid = v.FindViewById<TextInputEditText>(Resource.Id.edtNoteValid);

            // With IsOdlSing false the element field shows the code and description of structure
            // idstr; with it true the info button and downtime field are hidden and a generic
            // all-elements label is shown.
            if (!IsOdlSing)
            {
                edtElem.Text = LocalQuery.GetCod(idstr, "Struttur").Trim();
                tilElem.HelperText = LocalQuery.GetDescr(idstr, "Struttur").Trim();

                // Under Global.Sicur the address is appended to the element helper text and the
                // downtime field is hidden.
                if (Global.Sicur)
                {
                    var query = LocalQuery.GetIndirizzoAndLocal(idstr);
                    string address;

                    if (query != null)
                        address = Convert.ToString(query);
                    else
                        address = String.Empty;

                    // An address made only of spaces is not appended.
                    if (address != null && address.Replace(" ", "") != "")
                        tilElem.HelperText += "\nIndirizzo: " + address;
                    tilFermoMach.Visibility = ViewStates.Gone;
                }
            }
            else
            {
                btnInfoEle.Visibility = ViewStates.Gone;
                edtElem.Text = GetString(Resource.String.AllElem);
                tilFermoMach.Visibility = ViewStates.Gone;
            }

            // FermoEff is read as minutes and shown as decimal hours only when it is positive, so
            // a null or zero value leaves the field empty.
            if (!Dettagli.IsNull("FermoEff"))
                if (Convert.ToDouble(Dettagli["FermoEff"], CultureInfo.InvariantCulture) > 0)
                {
                    edtFermoMach.Text = Dettagli["FermoEff"].ToString().ToNumHoursDecimalFromMinutes();
                }

            // Subscribing only after the text is set above means the initial fill does not trigger
            // a write through SetFermoMach; removing first keeps the handler attached once.
            edtFermoMach.TextChanged -= EdtFermoMach_TextChanged;
            edtFermoMach.TextChanged += EdtFermoMach_TextChanged;

            // Downtime is read-only when editing is not allowed or F_stato is above 3, and it is
            // hidden entirely if it is also empty.
            if (!CanEditMan || F_stato > 3)
            {
                edtFermoMach.Enabled = false;

                if (edtFermoMach.Text.Length == 0)
                    tilFermoMach.Visibility = ViewStates.Gone;
            }

            // Priority is hidden when the id is DBNull or -1; otherwise the code goes in the text
            // and the description in the helper line.
            if (Dettagli["IdPriorita"] is DBNull || Convert.ToInt32(Dettagli["IdPriorita"]) == -1)
            {
                tilPriorita.Visibility = ViewStates.Gone;
            }
            else
            {
                edtPriorita.Text = LocalQuery.GetCod(Convert.ToInt32(Dettagli["IdPriorita"]), "Priorita");
                tilPriorita.HelperText = LocalQuery.GetDescr(Convert.ToInt32(Dettagli["IdPriorita"]), "Priorita");
            }

            if (Dettagli["IdEnteRichiedente"] is DBNull || Convert.ToInt32(Dettagli["IdEnteRichiedente"]) == -1)
            {
                tilEnteRich.Visibility = ViewStates.Gone;
            }
            else
            {
                edtEnteRich.Text = LocalQuery.GetCod(Convert.ToInt32(Dettagli["IdEnteRichiedente"]), "Richiede");
                tilEnteRich.HelperText = LocalQuery.GetDescr(Convert.ToInt32(Dettagli["IdEnteRichiedente"]), "Richiede");
            }

            // A DBNull F_TipPrev maps to -1, so it falls to the failure-mode branches below.
            int F_TipPrev = Dettagli["F_TipPrev"] is DBNull ? -1 : Convert.ToInt32(Dettagli["F_TipPrev"]);

            // Any F_TipPrev other than 5 or -1 reuses the failure-mode field to show the template,
            // relabelled "Template"; otherwise the failure mode is shown only for F_TipMan 1 with
            // a set id, and in every other case the field is hidden.
            if (F_TipPrev != 5 && F_TipPrev != -1)
            {
                tilMG.Hint = "Template";
                edtMG.Text = Dettagli["CodTemplPre"].ToString();
                tilMG.HelperText = Dettagli["DescrTemplPre"].ToString().Trim();
            }
            else if (Convert.ToInt32(Dettagli["F_TipMan"]) == 1 && !(Dettagli["IdModoGuas"] is DBNull) && Convert.ToInt32(Dettagli["IdModoGuas"]) != -1)
            {
                edtMG.Text = LocalQuery.GetCod(Convert.ToInt32(Dettagli["IdModoGuas"]), "MGuasti");
                tilMG.HelperText = LocalQuery.GetDescr(Convert.ToInt32(Dettagli["IdModoGuas"]), "MGuasti").Trim();
            }
            else
                tilMG.Visibility = ViewStates.Gone;

            // The failure cause is shown only when F_stato is 5, tipman is 1 and IdCsGuasto is
            // present and not -1.
            if (F_stato != 5 || tipman != 1 || Dettagli.IsNull("IdCsGuasto") || Convert.ToInt32(Dettagli["IdCsGuasto"]) == -1)
            {
                tilCaus.Visibility = ViewStates.Gone;
            }
            else
            {
                edtCaus.Text = LocalQuery.GetCod(Convert.ToInt32(Dettagli["IdCsGuasto"]), "CsGuasti");
                tilCaus.HelperText = LocalQuery.GetDescr(Convert.ToInt32(Dettagli["IdCsGuasto"]), "CsGuasti").Trim();
            }

            // DBNull.ToString() is empty, so a null note column hides its field just like an empty
            // string does.
            if (Dettagli["NotaRic"].ToString() == "")
            {
                tilNoteRich.Visibility = ViewStates.Gone;
            }
            else
            {
                edtNoteRich.Text = Dettagli["NotaRic"].ToString();
            }

            if (Dettagli["NoteApprov"].ToString() == "")
            {
                tilNoteApprov.Visibility = ViewStates.Gone;
            }
            else
            {
                edtNoteApprov.Text = Dettagli["NoteApprov"].ToString();
            }

            if (Dettagli["NotaConf"].ToString() == "")
            {
                tilNoteConf.Visibility = ViewStates.Gone;
            }
            else
            {
                edtNoteConf.Text = Dettagli["NotaConf"].ToString();
            }

            // Management notes are shown only for F_stato 5.
            if (F_stato != 5 || Dettagli["NotaCons"].ToString() == "")
            {
                tilNoteGes.Visibility = ViewStates.Gone;
            }
            else
            {
                edtNoteGes.Text = Dettagli["NotaCons"].ToString();
            }

            // Validation notes are shown only when F_Validato is 1 and the text is not empty.
            if (Convert.ToInt32(Dettagli["F_Validato"]) != 1 || Dettagli["NoteValidazione"].ToString() == "")
            {
                tilNoteValid.Visibility = ViewStates.Gone;
            }
            else
            {
                edtNoteValid.Text = Dettagli["NoteValidazione"].ToString();
            }

            // Anchored to the info button, which opens it on click.
            Android.Widget.PopupMenu popupMenuElem = new PopupMenu(RequireActivity(), btnInfoEle);

            // Reflection reaches the private mPopup field and calls setForceShowIcon(true), so
            // item icons are drawn in the popup; it depends on the platform's internal field and
            // method names.
            var popupMenufield = popupMenuElem.Class.GetDeclaredField("mPopup");
            popupMenufield.Accessible = true;
            var actualField = popupMenufield.Get(popupMenuElem);
            var setForceShowIconMethod = actualField.Class.GetDeclaredMethod("setForceShowIcon", Java.Lang.Boolean.Type);
            setForceShowIconMethod.Invoke(actualField, true);

            popupMenuElem.Inflate(Resource.Menu.popElemDetail);

            var firstElem = popupMenuElem.Menu.FindItem(Resource.Id.popElemInfo);
            var secondElem = popupMenuElem.Menu.FindItem(Resource.Id.popDetailElem);
            var thirdElem = popupMenuElem.Menu.FindItem(Resource.Id.popStorico);
            var fourthElem = popupMenuElem.Menu.FindItem(Resource.Id.popOpenMaps);

            firstElem.SetIcon(Resource.Mipmap.ic_popup_elem);
            secondElem.SetIcon(Resource.Mipmap.ic_popup_elem_down);
            thirdElem.SetIcon(Resource.Mipmap.ic_popup_elem_qr);

            firstElem.SetTitle(GetString(Resource.String.DettagliElem));
            secondElem.SetTitle(GetString(Resource.String.Dettaglio));
            thirdElem.SetTitle(GetString(Resource.String.Storico));

            // The maps item gets its icon and title only under Global.Sicur and is hidden
            // otherwise; the approval notes hint is relabelled in the same branch.
            if (Global.Sicur)
            { 
                tilNoteApprov.Hint = "Note inizio gestione";
                fourthElem.SetIcon(Resource.Mipmap.mapsNav);
                fourthElem.SetTitle(GetString(Resource.String.apri_maps));
            }
            else
                fourthElem.SetVisible(false);

            btnInfoEle.Click += delegate
            {
                popupMenuElem.Show();
            };

            // Dispatches by comparing the clicked id with the four items looked up above.
            popupMenuElem.MenuItemClick += delegate (object s, PopupMenu.MenuItemClickEventArgs arg) {
                if (arg.Item.ItemId == firstElem.ItemId)
                {
                    InfoElem_Click();
                }
                else if (arg.Item.ItemId == secondElem.ItemId)
                {
                    BtnGoToDetailElem();
                }
                else if (arg.Item.ItemId == thirdElem.ItemId)
                {
                    BtnStorico_Click();
                }
                else if(arg.Item.ItemId == fourthElem.ItemId)
                {
                    BtnOpenMaps_Click();
                }
            };

            ((ChangeManNew)RequireActivity()).TxtFermo = edtFermoMach;

            return v;
        }
        /// <summary>
        /// Writes each downtime edit to local storage and replaces the typed text with the result;
        /// the hosting activity also holds this field.
        /// </summary>
        private void EdtFermoMach_TextChanged(object sender, TextChangedEventArgs e)
        {
            var edt = sender as TextInputEditText;

            // A trailing '.' or ',' is left untouched so the user can finish typing a decimal part
            // without it being normalised away mid-entry.
            if (e.Text.ToString().EndsWith(".") || e.Text.ToString().EndsWith(","))
                return;

            // Detaching is needed because assigning edt.Text below would raise TextChanged again
            // and recurse.
            edt.TextChanged -= EdtFermoMach_TextChanged;

            string num = e.Text.ToString().ToNumForcedHoursDecimal();

            // On a failed write the field reverts to the stored minutes converted to hours; on
            // success it shows the normalised string that was saved.
            if (!LocalQuery.SetFermoMach(idman, num))
            {
                edt.Text = LocalQuery.GetFermoMach(idman).ToNumHoursDecimalFromMinutes();
            }
            else
            {
                edt.Text = num;
            }

            // Replacing the text resets the caret, so it is moved back to the end.
            edt.SetSelection(edt.Text.Length);

            edt.TextChanged += EdtFermoMach_TextChanged;
        }

        /// <summary>
        /// Shows the code path of structure idstr with each level indented one tab deeper, for
        /// example ["A","B","C"] gives "A\n\tB\n\t\tC\n"; a null path shows an error dialog
        /// instead.
        /// </summary>
        private void InfoElem_Click()
        {
            var treeArray = LocalQuery.GetPathCodice(idstr);
            if (treeArray == null)
            {
                Global.PopDialog(RequireActivity(), "Error GetPathCodice", true);
                return;
            }
            var textElem = "";
            var counter = 0;
            foreach (var count in treeArray)
            {
                textElem = textElem + new string(Convert.ToChar("\t"), counter) + count + "\n";
                counter++;
            }
            Global.PopDialog(RequireActivity(), textElem, Resource.Mipmap.vuoto, Android.Resource.Style.TextAppearanceSmall, GravityFlags.Left);
        }
        /// <summary>
        /// Opens ScTcn for structure idstr, passed as the "Id" extra.
        /// </summary>
        private void BtnGoToDetailElem()
        {
            Intent intent = new Intent(RequireActivity(), typeof(ScTcn));
            intent.PutExtra("Id", idstr);
            StartActivity(intent);
        }
        /// <summary>
        /// The local Load shadows the field of the same name; the dialog stays up while
        /// connectivity is checked off the UI thread.
        /// </summary>
        private void BtnStorico_Click()
        {
            var Load = Global.Loading(RequireActivity(), GetString(Resource.String.loading_Storico));
            Load.Show();

            new Thread(delegate ()
            {
                bool IsConn = Global.IsConn();

                // UI work must run on the UI thread; the dialog is dismissed on both paths before
                // opening Storico or showing the no-internet message.
                RequireActivity().RunOnUiThread(() => {
                    if (IsConn)
                    {
                        Load.Dismiss();
                        Intent intent = new Intent(RequireActivity(), typeof(Storico));
                        intent.PutExtra("IdStr", idstr);
                        StartActivity(intent);
                    }
                    else
                    {
                        Load.Dismiss();
                        Global.PopDialog(RequireActivity(), GetString(Resource.String.sin_inet), false);
                    }
                });
            }).Start();
        }
        /// <summary>
        /// Spaces become '+' for the geo query, and a null address yields an empty query.
        /// </summary>
        private void BtnOpenMaps_Click()
        {
            string addrStr = (LocalQuery.GetIndirizzoAndLocal(idstr) ?? String.Empty).Replace(" ", "+");
            var locUri = Android.Net.Uri.Parse("geo:0,0?q=" + addrStr);
            var intent = new Intent(Intent.ActionView, locUri);
            StartActivity(intent);
        }
    }
}
