/*
 * Walks the local structure hierarchy one level at a time in a ListView. It starts from the nodes
 * listed in the Opzioni setting or, if that is empty, from node 0. Three fields move together:
 * Livello holds the depth, PathId holds the dash-joined ids of the nodes opened so far, and
 * PathCod shows the slash-joined codes. NextBtn_Click adds one step to each and BtnPrev_Click
 * removes one. CreateItem refreshes the list for each level. GoNew_Click either goes one level
 * deeper or opens NewReq or ScTcn for the chosen node.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace migapp
{
    public class SearchElem_Tree : InitFragment
    {
        private TextView PathCod;
        private ListView LstStrut;
        private ImageButton BtnPrev;
        private string LstIdStruttur;
        private int Mode = 1;
        /// <summary>
        /// Begins as "0"; opening node 12 and then node 34 turns it into "0-12-34".
        /// </summary>
        public string PathId = "0";
        int Livello = 1;
        private List<Tuple<int, string, string>> items = new List<Tuple<int, string, string>>();
        public SearchElem_Tree()
        {

        }
        public SearchElem_Tree(int mode)
        {
            this.Mode= mode;
            Bundle args = new Bundle();
            args.PutInt("Mode", mode);
            Arguments = args;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Use this to return your custom view for this Fragment
            if (Arguments != null)
                Mode = Arguments.GetInt("Mode", Mode);
            View view = inflater.Inflate(Resource.Layout.ElemenSearch_Tree, container, false);
            PathCod = (TextView)view.FindViewById(Resource.Id.ElemSearch_pathcod);
            BtnPrev = (ImageButton)view.FindViewById(Resource.Id.BtnElemPrevLevel);
            BtnPrev.Visibility = ViewStates.Invisible;
            LstStrut = (ListView)view.FindViewById(Resource.Id.ElemSearch_list);
            DataSet dataSet;
            // An empty setting means the browser starts from node 0; otherwise it starts from the
            // configured structure list.
            LstIdStruttur = Convert.ToString(Global.Gdbmgr.GetOneData("SELECT LstIdStruttur FROM Opzioni"));
            if (LstIdStruttur == "")
                dataSet = LocalQuery.GetNodes(0);
            else
                dataSet = LocalQuery.GetNodes(LstIdStruttur);
            if (dataSet == null)
            {
                Global.PopDialog(RequireActivity(), "Error retrieving nodes", true);
                return view;
            }

            CreateItem(dataSet);

            BtnPrev.Click += BtnPrev_Click;

            return view;
        }

        private void BtnPrev_Click(object sender, EventArgs e)
        {
            // The checked row is cleared before anything else, so this happens even when already
            // at level 1.
            var UnCheck = LstStrut.CheckedItemPosition;
            LstStrut.SetItemChecked(UnCheck, false);
            if (Livello == 1)
                return;

            DataSet dataSet;
            // At level 2 with a configured start list, going back reloads that list rather than
            // querying a parent.
            if (Livello == 2 && LstIdStruttur != "")
                dataSet = LocalQuery.GetNodes(LstIdStruttur);
            else
            {
                // The id used is the one before the last. With PathId "0-12-34" and Livello 3,
                // Padri[1] gives 12, which is passed to GetPadre.
                string[] Padri = PathId.Split(Convert.ToChar("-"));
                int PadreId = Convert.ToInt32(Padri[Livello - 2]);
                dataSet = LocalQuery.GetPadre(PadreId);
            }

            if (dataSet == null)
            {
                Global.PopDialog(RequireActivity(),"Error",true);
                return;
            }

            // Depth, path text and PathId are changed only after the query succeeds, so a failure
            // leaves all three as they were.
            Livello--;
            PathCod.Text = PathCod.Text.Substring(0, PathCod.Text.LastIndexOf("/"));
            CreateItem(dataSet);
            PathId = PathId.Substring(0, PathId.LastIndexOf(Convert.ToChar("-")));
            if (Livello == 1)
                BtnPrev.Visibility = ViewStates.Invisible;
        }

        /// <summary>
        /// Called from the row's ImageButton or from its LinearLayout. Both carry the node id in
        /// Tag.
        /// </summary>
        public void NextBtn_Click(object sender, EventArgs e)
        {
            int Id;
            ImageButton btncaller = sender as ImageButton;
            DataSet dataSet;
            if (btncaller != null)
                Id = Convert.ToInt32(btncaller.Tag);
            else
            {
                LinearLayout layout = (LinearLayout)sender;
                Id = Convert.ToInt32(layout.Tag);
            }

            // If the child query returns null, the level, path and list stay unchanged.
            dataSet = LocalQuery.GetNodes(Id);
            if (dataSet == null)
                return;

            BtnPrev.Visibility = ViewStates.Visible;
            // For example, PathId "0" with id 12 becomes "0-12" and Livello goes from 1 to 2.
            PathId = PathId + "-" + Convert.ToString(Id);
            Livello++;
            PathCod.Text += "/" + LocalQuery.GetCod(Id, "Struttur");
            CreateItem(dataSet);
        }

        /// <summary>
        /// Rebuilds the shared items list from the Id, Codice and Descrizione columns and attaches
        /// a new adapter. The adapter is wired so its next and select actions call back into this
        /// fragment.
        /// </summary>
        public void CreateItem(DataSet Nodes)
        {
            items.Clear();
            foreach (DataRow row in Nodes.Tables[0].Rows)
                items.Add(new Tuple<int, string, string>(Convert.ToInt32(row["Id"]), Convert.ToString(row["Codice"]), Convert.ToString(row["Descrizione"])));

            LstStrut.Adapter = new CustomSearchTreeList(RequireActivity(),items, NextBtn_Click, GoNew_Click);
        }

        public void GoNew_Click(object sender, EventArgs e)
        {
            Dialog lodDiag;
            // With Sicur set, a selection at levels 1 to 3 only goes one level deeper. Nodes are
            // opened only from level 4 onward, or at any level when Sicur is off.
            if(Global.Sicur && Livello <4)
                NextBtn_Click(sender, e);
            else
            {
                LinearLayout layout = (LinearLayout)sender;
                int Id = Convert.ToInt32(layout.Tag);
                if (Mode == (int)MODE.CREATE)
                {
                    lodDiag = Global.Loading(RequireActivity(), "Loading");
                    lodDiag.Show();
                    // The code and description are read off the UI thread. The activity is started
                    // and the loader closed back on the UI thread.
                    new Thread(() =>
                    {
                        Intent intent = new Intent(RequireActivity(), typeof(NewReq));
                        Bundle Val = new Bundle();
                        string Cod = LocalQuery.GetCod(Id, "Struttur");
                        string Descr = LocalQuery.GetDescr(Id, "Struttur");
                        Val.PutInt("Id", Id);
                        Val.PutString("Cod", Cod);
                        Val.PutString("Desc", Descr);
                        intent.PutExtra("Bundle", Val);
                        RequireActivity().RunOnUiThread(() =>{
                            StartActivity(intent);
                            lodDiag.Dismiss();
                        });
                    }).Start();

                }
                else
                {
                    Intent intent = new Intent(RequireActivity(), typeof(ScTcn));
                    intent.PutExtra("Id", Id);
                    StartActivity(intent);
                }
            }
        }

        /// <summary>
        /// Scans are ignored while browsing the tree.
        /// </summary>
        public override void TAGScanned(string text)
        {
        }
    }
}
