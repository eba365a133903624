/*
 * Two-mode element search screen, where the user picks a search field, enters a filter or scans a
 * tag, and gets matching elements in a list. Cerca_Click runs the remote GetNewElem query on a
 * background thread and switches back to the UI thread to show dialogs and attach a
 * TreeHolderAdapter. Tapping a result goes through Adapter_ItemClick, which registers the element
 * locally and then opens either NewReq or ScTcn depending on Mode. Mode travels in the fragment
 * Arguments, so it is restored even when the fragment is rebuilt through the parameterless
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.Button;
using Google.Android.Material.TextField;
namespace migapp
{
    /// <summary>
    /// Implements View.IOnClickListener so the filter field's end icon can route its clicks to
    /// OnClick.
    /// </summary>
    public class SearchElem_Search : InitFragment, View.IOnClickListener
    {
        private RecyclerView RecyclerElements;
        private MaterialAutoCompleteTextView spnTypeSrc;
        private TextInputEditText EditFilter;
        private MaterialButton Cerca;
        /// <summary>
        /// Labels in the search-type dropdown; a label's position in this array is the field index
        /// sent to the server.
        /// </summary>
        private string[] StrType;
        private int Mode = 1;
        public SearchElem_Search()
        {

        }
        /// <summary>
        /// Saving mode in Arguments keeps it across fragment recreation, which goes through the
        /// parameterless constructor and then reads it back in OnCreateView.
        /// </summary>
        public SearchElem_Search(int mode)
        {
            this.Mode = mode;
            Bundle args = new Bundle();
            args.PutInt("Mode", mode);
            Arguments = args;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Use this to return your custom view for this Fragment
            if (Arguments != null)
                Mode = Arguments.GetInt("Mode", Mode);
            View view = inflater.Inflate(Resource.Layout.ElemenSearch_Search, container, false);
            RecyclerElements = (RecyclerView)view.FindViewById(Resource.Id.RecyclerELements);
            LinearLayoutManager linearLayoutManager = new LinearLayoutManager(RequireActivity());
            RecyclerElements.SetLayoutManager(linearLayoutManager);

            spnTypeSrc = (MaterialAutoCompleteTextView)view.FindViewById(Resource.Id.spnTypeSrc);

            EditFilter = (TextInputEditText)view.FindViewById(Resource.Id.etCerca);
            TextInputLayout TxtInputLayout = (TextInputLayout)view.FindViewById(Resource.Id.txtilQuery);
            TxtInputLayout.SetEndIconOnClickListener(this);
            // The keyboard's Search action starts the same search as the button.
            EditFilter.EditorAction += (sender, e) =>{
                                if (e.ActionId == Android.Views.InputMethods.ImeAction.Search)
                                {
                                    Cerca_Click();
                                }
            };

            Cerca = (MaterialButton)view.FindViewById(Resource.Id.BtnCerca);
            Cerca.Click += (a, b) =>{Cerca_Click();};
            // The field list depends on Global.Sicur: two literal labels when it is set, otherwise
            // Tree, Description and TAG, giving indexes 0 to 2.
            if (Global.Sicur)
            {
                StrType = new string[2];
                StrType[0] = "Apparato";
                StrType[1] = "Contratto";
            }
            else
            {
                StrType = new string[3];
                StrType[0] = GetString(Resource.String.Tree);
                StrType[1] = GetString(Resource.String.Description);
                StrType[2] = "TAG";
            }
            ArrayAdapter<string> adapter = new ArrayAdapter<string>(RequireActivity(), Android.Resource.Layout.SimpleListItemActivated1, StrType);
            spnTypeSrc.Adapter = adapter;
            // The initial selection also depends on Sicur: the second label (index 1) when it is
            // set, otherwise the first (index 0).
            if (Global.Sicur)
            {
                spnTypeSrc.SetText(StrType[1], false);
            }
            else
            {
                spnTypeSrc.SetText(StrType[0], false);
            }

            return view;
        }

        private void Cerca_Click()
        {
            // The field is the position of the dropdown text in StrType, for example "TAG" gives 2
            // when Sicur is off, and -1 when the text matches no label.
            int Field = Array.IndexOf(StrType, spnTypeSrc.Text);
            string Filter = EditFilter.Text;
            // The loading dialog is shown here and every branch of the worker thread dismisses it
            // on the UI thread.
            Dialog Load = Global.Loading(RequireActivity(),GetString(Resource.String.Caricamento));
            Load.Show();
            new Thread(new ThreadStart(delegate
            {
                bool ret = Global.IsConn();

                if (ret)
                {
                    string errMsg = "";
                    DataSet dataSet = Global.GlobalService.GetNewElem(Helpers.Settings.Database, Helpers.Settings.Username, Helpers.Settings.Password, Field, Filter, ref errMsg);
                    // A null DataSet means the service call failed, so the loader is closed, an
                    // error dialog is shown and the old results stay on screen.
                    if (dataSet == null)
                    {
                        RequireActivity().RunOnUiThread(() =>{Load.Dismiss();Global.PopDialog(RequireActivity(), "Error GetNewElem", true);});
                        return;
                    }

                    // An empty result only shows a notice; execution continues, so the list is
                    // replaced with an empty adapter and the loader is dismissed below.
                    if (dataSet.Tables[0].Rows.Count == 0)
                        RequireActivity().RunOnUiThread(() =>{Global.PopDialog(RequireActivity(), GetString(Resource.String.ElemNotFound), false); });

                    List<TreeItem> ElemList = new List<TreeItem>();
                    foreach (DataRow row in dataSet.Tables[0].Rows)
                    {
                        ElemList.Add(new TreeItem()
                        {
                            ID = Convert.ToInt32(row["Id"]),
                            Codice = Convert.ToString(row["Codice"]),
                            Descrizione = Convert.ToString(row["Descrizione"]),
                            Path = Convert.ToString(row["CodPathId"]),
                            PathId = Convert.ToString(row["PathId"])
                        });
                    }

                    // The adapter is built and attached on the UI thread because RecyclerView may
                    // only be touched there.
                    RequireActivity().RunOnUiThread(() =>
                    {
                        TreeHolderAdapter mAdapter = new TreeHolderAdapter(ElemList, RecyclerElements, RequireActivity());
                        mAdapter.ItemClick += Adapter_ItemClick;
                        RecyclerElements.SetAdapter(mAdapter);
                        Load.Dismiss();
                    });
                    return;
                }
                // Reached only when Global.IsConn returns false.
                RequireActivity().RunOnUiThread(() =>{Load.Dismiss();Global.PopDialog(RequireActivity(), GetString(Resource.String.noClient), false);});
            })).Start();
        }

        /// <summary>
        /// The event array carries the element id at index 0 and its description at index 2;
        /// AddStruttur must succeed before any navigation.
        /// </summary>
        private void Adapter_ItemClick(object sender, object[] e)
        {
            var Id = Convert.ToInt32(e[0]);
            var Desc = Convert.ToString(e[2]);
            if (LocalQuery.AddStruttur(Desc))
            {
                // In create mode, NewReq receives a Bundle holding Id, Cod and Desc, with code and
                // description read from the local Struttur table. Any other mode passes only the
                // id to ScTcn.
                if (Mode == (int)MODE.CREATE)
                {
                    Intent intent = new Intent(RequireActivity(), typeof(NewReq));
                    Bundle Val = new Bundle();
                    string Cod = LocalQuery.GetCod(Id,"Struttur");
                    string Descr = LocalQuery.GetDescr(Id, "Struttur");
                    Val.PutInt("Id", Id);
                    Val.PutString("Cod", Cod);
                    Val.PutString("Desc", Descr);
                    intent.PutExtra("Bundle", Val);

                    StartActivity(intent);
                }
                else
                {
                    Intent intent = new Intent(RequireActivity(), typeof(ScTcn));
                    intent.PutExtra("Id", Id);
                    StartActivity(intent);
                }
            }
            else
                Global.PopDialog(RequireActivity(), "Error AddStruttur",true);
        }

        public void OnClick(View v)
        {
            AskScanDialog dg = new AskScanDialog(RequireActivity(), this,null);
            dg.Show();
        }

        /// <summary>
        /// Scan results fill the filter and PerformClick fires the button's Click handler, so a
        /// scan runs a normal search; a null result is ignored.
        /// </summary>
        public override void TAGScanned(string text)
        {
            if (text == null)
                return;
            EditFilter.Text = text;
            Cerca.PerformClick();
        }
    }
}
