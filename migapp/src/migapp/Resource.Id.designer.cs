#pragma warning disable 1591

namespace migapp {
	
	
	public partial class Resource {
		
		public partial class Id {
			
			// aapt resource value: 0x7f080000
			public const int action_catalogo = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int action_home = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int action_intervento = 2131230722;
			
			// aapt resource value: 0x7f080003
			public const int action_rcm = 2131230723;
			
			// aapt resource value: 0x7f080004
			public const int action_waste = 2131230724;
			
			// aapt resource value: 0x7f080005
			public const int AddCERBtn = 2131230725;
			
			// aapt resource value: 0x7f080006
			public const int AddCONTBtn = 2131230726;
			
			// aapt resource value: 0x7f080007
			public const int addGallery = 2131230727;
			
			// aapt resource value: 0x7f080008
			public const int addPhoto = 2131230728;
			
			// aapt resource value: 0x7f080009
			public const int AdvBtn = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public const int AlertImg = 2131230730;
			
			// aapt resource value: 0x7f08000b
			public const int AllCER = 2131230731;
			
			// aapt resource value: 0x7f08000c
			public const int AllCONT = 2131230732;
			
			// aapt resource value: 0x7f08000d
			public const int AllLav = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public const int AllTipOp = 2131230734;
			
			// aapt resource value: 0x7f08000f
			public const int barcodeScanTitle = 2131230735;
			
			// aapt resource value: 0x7f080010
			public const int bottomNavigationView = 2131230736;
			
			// aapt resource value: 0x7f080012
			public const int btn_add_CONT = 2131230738;
			
			// aapt resource value: 0x7f080013
			public const int btn_Cancel = 2131230739;
			
			// aapt resource value: 0x7f080014
			public const int btn_no = 2131230740;
			
			// aapt resource value: 0x7f080015
			public const int btn_OK = 2131230741;
			
			// aapt resource value: 0x7f080016
			public const int btn_ok = 2131230742;
			
			// aapt resource value: 0x7f080017
			public const int Btn_share = 2131230743;
			
			// aapt resource value: 0x7f080018
			public const int Btn_update = 2131230744;
			
			// aapt resource value: 0x7f080019
			public const int btn_yes = 2131230745;
			
			// aapt resource value: 0x7f08001a
			public const int BtnAddAllegatiAss = 2131230746;
			
			// aapt resource value: 0x7f08001b
			public const int BtnAddAllegatiPres = 2131230747;
			
			// aapt resource value: 0x7f08001c
			public const int BtnAddMov = 2131230748;
			
			// aapt resource value: 0x7f08001d
			public const int btnArrowDown = 2131230749;
			
			// aapt resource value: 0x7f08001e
			public const int btncanc = 2131230750;
			
			// aapt resource value: 0x7f08001f
			public const int BtnCancel = 2131230751;
			
			// aapt resource value: 0x7f080020
			public const int btnCancel = 2131230752;
			
			// aapt resource value: 0x7f080021
			public const int BtnCerca = 2131230753;
			
			// aapt resource value: 0x7f080022
			public const int BtnCloseMov = 2131230754;
			
			// aapt resource value: 0x7f080023
			public const int BtnConfirm = 2131230755;
			
			// aapt resource value: 0x7f080024
			public const int btnConfirm = 2131230756;
			
			// aapt resource value: 0x7f080025
			public const int btncons = 2131230757;
			
			// aapt resource value: 0x7f080026
			public const int btnCopyClipboard = 2131230758;
			
			// aapt resource value: 0x7f080027
			public const int btnCopyServerLog = 2131230759;
			
			// aapt resource value: 0x7f080028
			public const int btnDelLogL = 2131230760;
			
			// aapt resource value: 0x7f080029
			public const int btnDelLogS = 2131230761;
			
			// aapt resource value: 0x7f08002a
			public const int BtnElemPrevLevel = 2131230762;
			
			// aapt resource value: 0x7f08002b
			public const int btnFlip = 2131230763;
			
			// aapt resource value: 0x7f08002c
			public const int btnGetServerLog = 2131230764;
			
			// aapt resource value: 0x7f08002d
			public const int btngroup = 2131230765;
			
			// aapt resource value: 0x7f08002e
			public const int BtnHomeCaricoRiu = 2131230766;
			
			// aapt resource value: 0x7f08002f
			public const int BtnHomeConta = 2131230767;
			
			// aapt resource value: 0x7f080030
			public const int BtnHomeGiac = 2131230768;
			
			// aapt resource value: 0x7f080031
			public const int BtnHomeMag = 2131230769;
			
			// aapt resource value: 0x7f080032
			public const int BtnHomeMisu = 2131230770;
			
			// aapt resource value: 0x7f080033
			public const int BtnHomeOdl = 2131230771;
			
			// aapt resource value: 0x7f080034
			public const int BtnHomeOds = 2131230772;
			
			// aapt resource value: 0x7f080035
			public const int BtnHomeReq = 2131230773;
			
			// aapt resource value: 0x7f080036
			public const int BtnHomeRichRiu = 2131230774;
			
			// aapt resource value: 0x7f080037
			public const int BtnHomeStartAct = 2131230775;
			
			// aapt resource value: 0x7f080038
			public const int BtnHomeViewNew = 2131230776;
			
			// aapt resource value: 0x7f080039
			public const int btnInfoElem = 2131230777;
			
			// aapt resource value: 0x7f08003a
			public const int btnLeftArrow = 2131230778;
			
			// aapt resource value: 0x7f08003b
			public const int btnMatrix = 2131230779;
			
			// aapt resource value: 0x7f08003c
			public const int btnNext = 2131230780;
			
			// aapt resource value: 0x7f08003d
			public const int btnNFC = 2131230781;
			
			// aapt resource value: 0x7f08003e
			public const int BtnNo = 2131230782;
			
			// aapt resource value: 0x7f08003f
			public const int btnno = 2131230783;
			
			// aapt resource value: 0x7f080040
			public const int BtnOk = 2131230784;
			
			// aapt resource value: 0x7f080041
			public const int btnok = 2131230785;
			
			// aapt resource value: 0x7f080042
			public const int BtnOpenCatRic = 2131230786;
			
			// aapt resource value: 0x7f080043
			public const int btnorder = 2131230787;
			
			// aapt resource value: 0x7f080044
			public const int btnPath = 2131230788;
			
			// aapt resource value: 0x7f080045
			public const int btnPrev = 2131230789;
			
			// aapt resource value: 0x7f080046
			public const int btnResetFilter = 2131230790;
			
			// aapt resource value: 0x7f080047
			public const int btnRightArrow = 2131230791;
			
			// aapt resource value: 0x7f080048
			public const int btnSalvaNewMov = 2131230792;
			
			// aapt resource value: 0x7f080049
			public const int BtnScanCodMov = 2131230793;
			
			// aapt resource value: 0x7f08004a
			public const int btnSearchFilter = 2131230794;
			
			// aapt resource value: 0x7f08004b
			public const int BtnUploadMov = 2131230795;
			
			// aapt resource value: 0x7f08004c
			public const int BtnYes = 2131230796;
			
			// aapt resource value: 0x7f08004d
			public const int btnyes = 2131230797;
			
			// aapt resource value: 0x7f08004e
			public const int Button_ListaStoccaggi = 2131230798;
			
			// aapt resource value: 0x7f08004f
			public const int Button_NuovoStoccaggio = 2131230799;
			
			// aapt resource value: 0x7f080050
			public const int ButtonNo = 2131230800;
			
			// aapt resource value: 0x7f080051
			public const int ButtonYes = 2131230801;
			
			// aapt resource value: 0x7f080052
			public const int CardDouble = 2131230802;
			
			// aapt resource value: 0x7f080053
			public const int cb_sel_all = 2131230803;
			
			// aapt resource value: 0x7f080054
			public const int CERCestino = 2131230804;
			
			// aapt resource value: 0x7f080055
			public const int CERCol = 2131230805;
			
			// aapt resource value: 0x7f080056
			public const int checkBox1 = 2131230806;
			
			// aapt resource value: 0x7f080057
			public const int CheckPeso = 2131230807;
			
			// aapt resource value: 0x7f080058
			public const int chkAvalle = 2131230808;
			
			// aapt resource value: 0x7f080059
			public const int chkfilter = 2131230809;
			
			// aapt resource value: 0x7f08005a
			public const int chkFinoA = 2131230810;
			
			// aapt resource value: 0x7f08005b
			public const int chkSelected = 2131230811;
			
			// aapt resource value: 0x7f08005c
			public const int ChkSSL = 2131230812;
			
			// aapt resource value: 0x7f08005d
			public const int clickable = 2131230813;
			
			// aapt resource value: 0x7f08005e
			public const int containerlinearCONT = 2131230814;
			
			// aapt resource value: 0x7f08005f
			public const int CONTCestino = 2131230815;
			
			// aapt resource value: 0x7f080060
			public const int CONTcestino = 2131230816;
			
			// aapt resource value: 0x7f080061
			public const int CONTCol = 2131230817;
			
			// aapt resource value: 0x7f080062
			public const int content_cardView = 2131230818;
			
			// aapt resource value: 0x7f080063
			public const int ContFornitoriCard = 2131230819;
			
			// aapt resource value: 0x7f080064
			public const int count = 2131230820;
			
			// aapt resource value: 0x7f080065
			public const int customDialog_body = 2131230821;
			
			// aapt resource value: 0x7f080066
			public const int customDialog_btnNeg = 2131230822;
			
			// aapt resource value: 0x7f080067
			public const int customDialog_btnPos = 2131230823;
			
			// aapt resource value: 0x7f080068
			public const int customDialog_icon = 2131230824;
			
			// aapt resource value: 0x7f080069
			public const int customDialog_title = 2131230825;
			
			// aapt resource value: 0x7f08006a
			public const int cv_Changelog = 2131230826;
			
			// aapt resource value: 0x7f08006b
			public const int cv_LogL = 2131230827;
			
			// aapt resource value: 0x7f08006c
			public const int cv_ShareCurrent = 2131230828;
			
			// aapt resource value: 0x7f08006d
			public const int DataForm = 2131230829;
			
			// aapt resource value: 0x7f08006e
			public const int DataStato = 2131230830;
			
			// aapt resource value: 0x7f08006f
			public const int DateInvioLayout = 2131230831;
			
			// aapt resource value: 0x7f080070
			public const int DateRitiroLayout = 2131230832;
			
			// aapt resource value: 0x7f080071
			public const int DbSelect = 2131230833;
			
			// aapt resource value: 0x7f080072
			public const int DelBtnAss = 2131230834;
			
			// aapt resource value: 0x7f080073
			public const int DelBtnPres = 2131230835;
			
			// aapt resource value: 0x7f080074
			public const int DelDateInvioBtn = 2131230836;
			
			// aapt resource value: 0x7f080075
			public const int DelDateRitiroBtn = 2131230837;
			
			// aapt resource value: 0x7f080076
			public const int DescCode = 2131230838;
			
			// aapt resource value: 0x7f080077
			public const int Destinazione = 2131230839;
			
			// aapt resource value: 0x7f080078
			public const int dialog_text = 2131230840;
			
			// aapt resource value: 0x7f080079
			public const int Divider0 = 2131230841;
			
			// aapt resource value: 0x7f08007a
			public const int Divider1 = 2131230842;
			
			// aapt resource value: 0x7f08007b
			public const int Divider2 = 2131230843;
			
			// aapt resource value: 0x7f08007c
			public const int Divider3 = 2131230844;
			
			// aapt resource value: 0x7f08007d
			public const int dot_cardView = 2131230845;
			
			// aapt resource value: 0x7f08007e
			public const int dragView = 2131230846;
			
			// aapt resource value: 0x7f08007f
			public const int EditQtasBtn = 2131230847;
			
			// aapt resource value: 0x7f080080
			public const int edtCausaGuasto = 2131230848;
			
			// aapt resource value: 0x7f080081
			public const int edtElem = 2131230849;
			
			// aapt resource value: 0x7f080082
			public const int edtEnteRich = 2131230850;
			
			// aapt resource value: 0x7f080083
			public const int edtFermoMach = 2131230851;
			
			// aapt resource value: 0x7f080084
			public const int edtMG = 2131230852;
			
			// aapt resource value: 0x7f080085
			public const int edtNoteApprov = 2131230853;
			
			// aapt resource value: 0x7f080086
			public const int edtNoteConf = 2131230854;
			
			// aapt resource value: 0x7f080087
			public const int edtNoteGes = 2131230855;
			
			// aapt resource value: 0x7f080088
			public const int edtNoteRich = 2131230856;
			
			// aapt resource value: 0x7f080089
			public const int edtNoteValid = 2131230857;
			
			// aapt resource value: 0x7f08008a
			public const int edtPriorita = 2131230858;
			
			// aapt resource value: 0x7f08008b
			public const int ElementList_Image = 2131230859;
			
			// aapt resource value: 0x7f08008c
			public const int ElementList_ThirdLabel = 2131230860;
			
			// aapt resource value: 0x7f08008d
			public const int ElemSearch_list = 2131230861;
			
			// aapt resource value: 0x7f08008e
			public const int ElemSearch_pathcod = 2131230862;
			
			// aapt resource value: 0x7f08008f
			public const int EmessoCard = 2131230863;
			
			// aapt resource value: 0x7f080090
			public const int etCerca = 2131230864;
			
			// aapt resource value: 0x7f080091
			public const int expand_cont = 2131230865;
			
			// aapt resource value: 0x7f080092
			public const int ExpandCER = 2131230866;
			
			// aapt resource value: 0x7f080093
			public const int ExpandCONT = 2131230867;
			
			// aapt resource value: 0x7f080094
			public const int fabBtnAdd = 2131230868;
			
			// aapt resource value: 0x7f080095
			public const int fabBtnFilter = 2131230869;
			
			// aapt resource value: 0x7f080096
			public const int FilterSpnAssegnamento = 2131230870;
			
			// aapt resource value: 0x7f080097
			public const int FilterSpnPeriodo = 2131230871;
			
			// aapt resource value: 0x7f080098
			public const int FilterSpnStato = 2131230872;
			
			// aapt resource value: 0x7f080099
			public const int FilterSpnTipologia = 2131230873;
			
			// aapt resource value: 0x7f08009a
			public const int FilterTxtData = 2131230874;
			
			// aapt resource value: 0x7f08009b
			public const int FilterTxtElement = 2131230875;
			
			// aapt resource value: 0x7f08009c
			public const int FilterTxtNumMan = 2131230876;
			
			// aapt resource value: 0x7f08009d
			public const int firstlav = 2131230877;
			
			// aapt resource value: 0x7f08009e
			public const int firstpage = 2131230878;
			
			// aapt resource value: 0x7f08009f
			public const int Gall1 = 2131230879;
			
			// aapt resource value: 0x7f0800a0
			public const int gall1 = 2131230880;
			
			// aapt resource value: 0x7f0800a1
			public const int Gall2 = 2131230881;
			
			// aapt resource value: 0x7f0800a2
			public const int gall2 = 2131230882;
			
			// aapt resource value: 0x7f0800a3
			public const int GallAssenti = 2131230883;
			
			// aapt resource value: 0x7f0800a4
			public const int GallPresnti = 2131230884;
			
			// aapt resource value: 0x7f0800a5
			public const int icoConferma = 2131230885;
			
			// aapt resource value: 0x7f0800a6
			public const int iconPopup = 2131230886;
			
			// aapt resource value: 0x7f0800a7
			public const int imageviewpager = 2131230887;
			
			// aapt resource value: 0x7f0800a8
			public const int imgAggregato = 2131230888;
			
			// aapt resource value: 0x7f0800a9
			public const int ImgConnect = 2131230889;
			
			// aapt resource value: 0x7f0800aa
			public const int imgInfo = 2131230890;
			
			// aapt resource value: 0x7f0800ab
			public const int imgstop = 2131230891;
			
			// aapt resource value: 0x7f0800ac
			public const int imgtitle = 2131230892;
			
			// aapt resource value: 0x7f0800ad
			public const int infomanuale = 2131230893;
			
			// aapt resource value: 0x7f0800ae
			public const int infosettings = 2131230894;
			
			// aapt resource value: 0x7f0800af
			public const int infositi = 2131230895;
			
			// aapt resource value: 0x7f0800b0
			public const int input_layout_pass = 2131230896;
			
			// aapt resource value: 0x7f0800b1
			public const int input_layout_spinner = 2131230897;
			
			// aapt resource value: 0x7f0800b2
			public const int input_layout_user = 2131230898;
			
			// aapt resource value: 0x7f0800b3
			public const int InvioDate = 2131230899;
			
			// aapt resource value: 0x7f0800b4
			public const int Ip = 2131230900;
			
			// aapt resource value: 0x7f0800b5
			public const int ItemDialogInfoImage = 2131230901;
			
			// aapt resource value: 0x7f0800b6
			public const int ItemDialogText = 2131230902;
			
			// aapt resource value: 0x7f0800b7
			public const int label0_cardView = 2131230903;
			
			// aapt resource value: 0x7f0800b8
			public const int label1_cardView = 2131230904;
			
			// aapt resource value: 0x7f0800b9
			public const int LavorBtnBarSearch = 2131230905;
			
			// aapt resource value: 0x7f0800ba
			public const int LavorCestino = 2131230906;
			
			// aapt resource value: 0x7f0800bb
			public const int LavorPage = 2131230907;
			
			// aapt resource value: 0x7f0800bc
			public const int lay = 2131230908;
			
			// aapt resource value: 0x7f0800bd
			public const int layoutCodContatore = 2131230909;
			
			// aapt resource value: 0x7f0800be
			public const int LayoutMovimento = 2131230910;
			
			// aapt resource value: 0x7f0800bf
			public const int layoutNota = 2131230911;
			
			// aapt resource value: 0x7f0800c0
			public const int layoutValContatore = 2131230912;
			
			// aapt resource value: 0x7f0800c1
			public const int Lbl = 2131230913;
			
			// aapt resource value: 0x7f0800c2
			public const int lbl_Autarricons = 2131230914;
			
			// aapt resource value: 0x7f0800c3
			public const int Lbl_CustomField = 2131230915;
			
			// aapt resource value: 0x7f0800c4
			public const int lbl_version = 2131230916;
			
			// aapt resource value: 0x7f0800c5
			public const int LblCodAltern = 2131230917;
			
			// aapt resource value: 0x7f0800c6
			public const int LblCodCER = 2131230918;
			
			// aapt resource value: 0x7f0800c7
			public const int LblCodConta = 2131230919;
			
			// aapt resource value: 0x7f0800c8
			public const int lblCodConta = 2131230920;
			
			// aapt resource value: 0x7f0800c9
			public const int LblCodDEP = 2131230921;
			
			// aapt resource value: 0x7f0800ca
			public const int LblCodElem = 2131230922;
			
			// aapt resource value: 0x7f0800cb
			public const int LblCodiceDesc = 2131230923;
			
			// aapt resource value: 0x7f0800cc
			public const int LblCodLavor = 2131230924;
			
			// aapt resource value: 0x7f0800cd
			public const int LblCodMag = 2131230925;
			
			// aapt resource value: 0x7f0800ce
			public const int lblCodMis = 2131230926;
			
			// aapt resource value: 0x7f0800cf
			public const int LblCodRegis = 2131230927;
			
			// aapt resource value: 0x7f0800d0
			public const int LblCodRicam = 2131230928;
			
			// aapt resource value: 0x7f0800d1
			public const int lblCodRicam = 2131230929;
			
			// aapt resource value: 0x7f0800d2
			public const int LblCodTipOp = 2131230930;
			
			// aapt resource value: 0x7f0800d3
			public const int LblData = 2131230931;
			
			// aapt resource value: 0x7f0800d4
			public const int LblDataCar = 2131230932;
			
			// aapt resource value: 0x7f0800d5
			public const int LblDataOra = 2131230933;
			
			// aapt resource value: 0x7f0800d6
			public const int lblDatePausa = 2131230934;
			
			// aapt resource value: 0x7f0800d7
			public const int lblDescConta = 2131230935;
			
			// aapt resource value: 0x7f0800d8
			public const int LblDescElem = 2131230936;
			
			// aapt resource value: 0x7f0800d9
			public const int LblDescLavor = 2131230937;
			
			// aapt resource value: 0x7f0800da
			public const int lblDescMis = 2131230938;
			
			// aapt resource value: 0x7f0800db
			public const int lblDescRicam = 2131230939;
			
			// aapt resource value: 0x7f0800dc
			public const int LblDescrizione = 2131230940;
			
			// aapt resource value: 0x7f0800dd
			public const int LblDescTipOp = 2131230941;
			
			// aapt resource value: 0x7f0800de
			public const int LblDestinatario = 2131230942;
			
			// aapt resource value: 0x7f0800df
			public const int LblElemento = 2131230943;
			
			// aapt resource value: 0x7f0800e0
			public const int LblGuastTemplateMan = 2131230944;
			
			// aapt resource value: 0x7f0800e1
			public const int LblHomeNewMan = 2131230945;
			
			// aapt resource value: 0x7f0800e2
			public const int LblIntermediario = 2131230946;
			
			// aapt resource value: 0x7f0800e3
			public const int LblItemName = 2131230947;
			
			// aapt resource value: 0x7f0800e4
			public const int LblLocalitaIndirizzo = 2131230948;
			
			// aapt resource value: 0x7f0800e5
			public const int LblManStato = 2131230949;
			
			// aapt resource value: 0x7f0800e6
			public const int LblMax = 2131230950;
			
			// aapt resource value: 0x7f0800e7
			public const int LblMin = 2131230951;
			
			// aapt resource value: 0x7f0800e8
			public const int LblNote = 2131230952;
			
			// aapt resource value: 0x7f0800e9
			public const int LblNoteApprovazione = 2131230953;
			
			// aapt resource value: 0x7f0800ea
			public const int LblNoteConferma = 2131230954;
			
			// aapt resource value: 0x7f0800eb
			public const int LblNoteConsuntivazione = 2131230955;
			
			// aapt resource value: 0x7f0800ec
			public const int LblNoteRichiesta = 2131230956;
			
			// aapt resource value: 0x7f0800ed
			public const int LblNoteValid = 2131230957;
			
			// aapt resource value: 0x7f0800ee
			public const int LblPriori = 2131230958;
			
			// aapt resource value: 0x7f0800ef
			public const int LblQtaCar = 2131230959;
			
			// aapt resource value: 0x7f0800f0
			public const int LblQtaCont = 2131230960;
			
			// aapt resource value: 0x7f0800f1
			public const int LblQtaRicam = 2131230961;
			
			// aapt resource value: 0x7f0800f2
			public const int LblRifNumDoc = 2131230962;
			
			// aapt resource value: 0x7f0800f3
			public const int LblRitFStato = 2131230963;
			
			// aapt resource value: 0x7f0800f4
			public const int LblTAG = 2131230964;
			
			// aapt resource value: 0x7f0800f5
			public const int LblTrasportatore = 2131230965;
			
			// aapt resource value: 0x7f0800f6
			public const int LblValore = 2131230966;
			
			// aapt resource value: 0x7f0800f7
			public const int LblValoreCont = 2131230967;
			
			// aapt resource value: 0x7f0800f8
			public const int linearLayout4 = 2131230968;
			
			// aapt resource value: 0x7f0800f9
			public const int linearLayoutTree = 2131230969;
			
			// aapt resource value: 0x7f0800fa
			public const int LinearLegend = 2131230970;
			
			// aapt resource value: 0x7f0800fb
			public const int LinearMultiple = 2131230971;
			
			// aapt resource value: 0x7f0800fc
			public const int ll0 = 2131230972;
			
			// aapt resource value: 0x7f0800fd
			public const int llcas = 2131230973;
			
			// aapt resource value: 0x7f0800fe
			public const int lnrContAss = 2131230974;
			
			// aapt resource value: 0x7f0800ff
			public const int loadingPanelCER = 2131230975;
			
			// aapt resource value: 0x7f080100
			public const int loadingtxt = 2131230976;
			
			// aapt resource value: 0x7f080101
			public const int LoginBtn = 2131230977;
			
			// aapt resource value: 0x7f080102
			public const int lstviewMan = 2131230978;
			
			// aapt resource value: 0x7f080103
			public const int MainTitle = 2131230979;
			
			// aapt resource value: 0x7f080104
			public const int MC_CarichiVuota = 2131230980;
			
			// aapt resource value: 0x7f080105
			public const int MC_ElemODL = 2131230981;
			
			// aapt resource value: 0x7f080106
			public const int MC_Lavori = 2131230982;
			
			// aapt resource value: 0x7f080107
			public const int MC_TipOp = 2131230983;
			
			// aapt resource value: 0x7f080108
			public const int ModifyRitiroBtn = 2131230984;
			
			// aapt resource value: 0x7f080109
			public const int msg = 2131230985;
			
			// aapt resource value: 0x7f080110
			public const int NColli = 2131230992;
			
			// aapt resource value: 0x7f080111
			public const int NFormulario = 2131230993;
			
			// aapt resource value: 0x7f080112
			public const int NotaCard = 2131230994;
			
			// aapt resource value: 0x7f080113
			public const int noteConsegnatoreDivider = 2131230995;
			
			// aapt resource value: 0x7f080114
			public const int NoteLabel = 2131230996;
			
			// aapt resource value: 0x7f080115
			public const int NoteLayout = 2131230997;
			
			// aapt resource value: 0x7f080116
			public const int noteRichiederiDivider = 2131230998;
			
			// aapt resource value: 0x7f080117
			public const int number_picker_hours = 2131230999;
			
			// aapt resource value: 0x7f080118
			public const int number_picker_minutes = 2131231000;
			
			// aapt resource value: 0x7f080119
			public const int operatoriLayout = 2131231001;
			
			// aapt resource value: 0x7f08011a
			public const int OperList = 2131231002;
			
			// aapt resource value: 0x7f08011b
			public const int Pager = 2131231003;
			
			// aapt resource value: 0x7f08011c
			public const int pagerInElemSearch = 2131231004;
			
			// aapt resource value: 0x7f08011d
			public const int pageSubtitle = 2131231005;
			
			// aapt resource value: 0x7f08011e
			public const int Password = 2131231006;
			
			// aapt resource value: 0x7f08011f
			public const int PasswordSignCard = 2131231007;
			
			// aapt resource value: 0x7f080120
			public const int pathIcon = 2131231008;
			
			// aapt resource value: 0x7f080121
			public const int pathIcon2 = 2131231009;
			
			// aapt resource value: 0x7f080122
			public const int PercentageText = 2131231010;
			
			// aapt resource value: 0x7f080123
			public const int PesoVerificato = 2131231011;
			
			// aapt resource value: 0x7f080124
			public const int popDetailElem = 2131231012;
			
			// aapt resource value: 0x7f080125
			public const int popElemInfo = 2131231013;
			
			// aapt resource value: 0x7f080126
			public const int popOpenMaps = 2131231014;
			
			// aapt resource value: 0x7f080127
			public const int popStorico = 2131231015;
			
			// aapt resource value: 0x7f080128
			public const int position = 2131231016;
			
			// aapt resource value: 0x7f080129
			public const int prbGenFrag = 2131231017;
			
			// aapt resource value: 0x7f08012a
			public const int prevLayout = 2131231018;
			
			// aapt resource value: 0x7f08012b
			public const int prgbar = 2131231019;
			
			// aapt resource value: 0x7f08012c
			public const int progAlleg = 2131231020;
			
			// aapt resource value: 0x7f08012d
			public const int progAlleg1 = 2131231021;
			
			// aapt resource value: 0x7f08012e
			public const int Progress = 2131231022;
			
			// aapt resource value: 0x7f08012f
			public const int progressAllegAss = 2131231023;
			
			// aapt resource value: 0x7f080130
			public const int progressAllegPres = 2131231024;
			
			// aapt resource value: 0x7f080131
			public const int progressBarSyncro = 2131231025;
			
			// aapt resource value: 0x7f080132
			public const int progressFragAlleg = 2131231026;
			
			// aapt resource value: 0x7f080133
			public const int QRImage = 2131231027;
			
			// aapt resource value: 0x7f080134
			public const int QtaCER = 2131231028;
			
			// aapt resource value: 0x7f080135
			public const int RecyclerELements = 2131231029;
			
			// aapt resource value: 0x7f080136
			public const int RecyclerMov = 2131231030;
			
			// aapt resource value: 0x7f080137
			public const int RelLayoutHomeNewMan = 2131231031;
			
			// aapt resource value: 0x7f080138
			public const int ResultIm = 2131231032;
			
			// aapt resource value: 0x7f080139
			public const int retunticomm = 2131231033;
			
			// aapt resource value: 0x7f08013a
			public const int RitiroDate = 2131231034;
			
			// aapt resource value: 0x7f08013b
			public const int rvElem = 2131231035;
			
			// aapt resource value: 0x7f08013c
			public const int rvMisReg = 2131231036;
			
			// aapt resource value: 0x7f08013d
			public const int scancode = 2131231037;
			
			// aapt resource value: 0x7f08013e
			public const int search = 2131231038;
			
			// aapt resource value: 0x7f08013f
			public const int secondlav = 2131231039;
			
			// aapt resource value: 0x7f080140
			public const int secondpage = 2131231040;
			
			// aapt resource value: 0x7f080141
			public const int signout = 2131231041;
			
			// aapt resource value: 0x7f080142
			public const int SincroMessage = 2131231042;
			
			// aapt resource value: 0x7f080143
			public const int sliding = 2131231043;
			
			// aapt resource value: 0x7f080144
			public const int sliding_layout = 2131231044;
			
			// aapt resource value: 0x7f080145
			public const int snackbar_text = 2131231045;
			
			// aapt resource value: 0x7f080146
			public const int SpinnerSvolto = 2131231046;
			
			// aapt resource value: 0x7f080147
			public const int spncor = 2131231047;
			
			// aapt resource value: 0x7f080148
			public const int spnesito = 2131231048;
			
			// aapt resource value: 0x7f080149
			public const int SpnMag = 2131231049;
			
			// aapt resource value: 0x7f08014a
			public const int SpnTipMov = 2131231050;
			
			// aapt resource value: 0x7f08014b
			public const int spnTypeSrc = 2131231051;
			
			// aapt resource value: 0x7f08014c
			public const int StatoConftxt = 2131231052;
			
			// aapt resource value: 0x7f08014d
			public const int StatoEmessotxt = 2131231053;
			
			// aapt resource value: 0x7f08014e
			public const int StatoProgtxt = 2131231054;
			
			// aapt resource value: 0x7f08014f
			public const int Statotxt = 2131231055;
			
			// aapt resource value: 0x7f080150
			public const int sto_show = 2131231056;
			
			// aapt resource value: 0x7f080151
			public const int suspendLayout = 2131231057;
			
			// aapt resource value: 0x7f080152
			public const int SwitchSvolto = 2131231058;
			
			// aapt resource value: 0x7f080153
			public const int switchSvolto = 2131231059;
			
			// aapt resource value: 0x7f080154
			public const int tabInElem = 2131231060;
			
			// aapt resource value: 0x7f080155
			public const int tabLayout = 2131231061;
			
			// aapt resource value: 0x7f080156
			public const int TAGSignCard = 2131231062;
			
			// aapt resource value: 0x7f080157
			public const int text_dialog = 2131231063;
			
			// aapt resource value: 0x7f080158
			public const int textBoxNote = 2131231064;
			
			// aapt resource value: 0x7f080159
			public const int textDateman = 2131231065;
			
			// aapt resource value: 0x7f08015a
			public const int textField3TipOp = 2131231066;
			
			// aapt resource value: 0x7f08015b
			public const int textField5Lavor = 2131231067;
			
			// aapt resource value: 0x7f08015c
			public const int textField8Svolto = 2131231068;
			
			// aapt resource value: 0x7f08015d
			public const int textFieldQuantLavor = 2131231069;
			
			// aapt resource value: 0x7f08015e
			public const int textFieldQuantTipOp = 2131231070;
			
			// aapt resource value: 0x7f08015f
			public const int textNotacons = 2131231071;
			
			// aapt resource value: 0x7f080160
			public const int textNotaric = 2131231072;
			
			// aapt resource value: 0x7f080161
			public const int textnotedit = 2131231073;
			
			// aapt resource value: 0x7f080162
			public const int textNumman = 2131231074;
			
			// aapt resource value: 0x7f080163
			public const int textStatoman = 2131231075;
			
			// aapt resource value: 0x7f080164
			public const int textTitleOpe = 2131231076;
			
			// aapt resource value: 0x7f080165
			public const int textView3 = 2131231077;
			
			// aapt resource value: 0x7f080166
			public const int textViewLoading = 2131231078;
			
			// aapt resource value: 0x7f080167
			public const int textViewTesto = 2131231079;
			
			// aapt resource value: 0x7f080168
			public const int tilapp = 2131231080;
			
			// aapt resource value: 0x7f080169
			public const int tilCausaGuasto = 2131231081;
			
			// aapt resource value: 0x7f08016a
			public const int tilcor = 2131231082;
			
			// aapt resource value: 0x7f08016b
			public const int tilElem = 2131231083;
			
			// aapt resource value: 0x7f08016c
			public const int tilEnteRich = 2131231084;
			
			// aapt resource value: 0x7f08016d
			public const int tilesito = 2131231085;
			
			// aapt resource value: 0x7f08016e
			public const int tilFermoMAch = 2131231086;
			
			// aapt resource value: 0x7f08016f
			public const int tilMG = 2131231087;
			
			// aapt resource value: 0x7f080170
			public const int tilNoteApprov = 2131231088;
			
			// aapt resource value: 0x7f080171
			public const int tilNoteConf = 2131231089;
			
			// aapt resource value: 0x7f080172
			public const int tilNoteGes = 2131231090;
			
			// aapt resource value: 0x7f080173
			public const int tilNoteRich = 2131231091;
			
			// aapt resource value: 0x7f080174
			public const int tilNoteValid = 2131231092;
			
			// aapt resource value: 0x7f080175
			public const int tilPriorita = 2131231093;
			
			// aapt resource value: 0x7f080176
			public const int tilrilevaz = 2131231094;
			
			// aapt resource value: 0x7f080177
			public const int timep = 2131231095;
			
			// aapt resource value: 0x7f080178
			public const int timep1 = 2131231096;
			
			// aapt resource value: 0x7f080179
			public const int TipOpBtnBarAdd = 2131231097;
			
			// aapt resource value: 0x7f08017a
			public const int TipOpCestino = 2131231098;
			
			// aapt resource value: 0x7f08017b
			public const int title = 2131231099;
			
			// aapt resource value: 0x7f08017c
			public const int TitleLayout = 2131231100;
			
			// aapt resource value: 0x7f08017d
			public const int treeListCodice = 2131231101;
			
			// aapt resource value: 0x7f08017e
			public const int treeListDesc = 2131231102;
			
			// aapt resource value: 0x7f08017f
			public const int treeListRightBtn = 2131231103;
			
			// aapt resource value: 0x7f080180
			public const int treeMaterialCardView = 2131231104;
			
			// aapt resource value: 0x7f080181
			public const int txt_load_msg = 2131231105;
			
			// aapt resource value: 0x7f080182
			public const int txt_message = 2131231106;
			
			// aapt resource value: 0x7f080183
			public const int txtAutista = 2131231107;
			
			// aapt resource value: 0x7f080184
			public const int TxtCodRicam = 2131231108;
			
			// aapt resource value: 0x7f080185
			public const int TxtCreateOneMov = 2131231109;
			
			// aapt resource value: 0x7f080186
			public const int txtdatapren = 2131231110;
			
			// aapt resource value: 0x7f080187
			public const int TxtDestinatario = 2131231111;
			
			// aapt resource value: 0x7f080188
			public const int txtDestinatario = 2131231112;
			
			// aapt resource value: 0x7f080189
			public const int txtErrMisuContat = 2131231113;
			
			// aapt resource value: 0x7f08018a
			public const int txtilQuery = 2131231114;
			
			// aapt resource value: 0x7f08018b
			public const int TxtIntermediario = 2131231115;
			
			// aapt resource value: 0x7f08018c
			public const int txtLog = 2131231116;
			
			// aapt resource value: 0x7f08018d
			public const int txtLogServer = 2131231117;
			
			// aapt resource value: 0x7f08018e
			public const int TxtMagazzinoA = 2131231118;
			
			// aapt resource value: 0x7f08018f
			public const int TxtMagazzinoA0 = 2131231119;
			
			// aapt resource value: 0x7f080190
			public const int TxtMagazzinoDa = 2131231120;
			
			// aapt resource value: 0x7f080191
			public const int TxtMagazzinoDa0 = 2131231121;
			
			// aapt resource value: 0x7f080192
			public const int TxtMessage = 2131231122;
			
			// aapt resource value: 0x7f080193
			public const int TxtMovNotFounds = 2131231123;
			
			// aapt resource value: 0x7f080194
			public const int TxtNota = 2131231124;
			
			// aapt resource value: 0x7f080195
			public const int txtnota = 2131231125;
			
			// aapt resource value: 0x7f080196
			public const int txtPassword = 2131231126;
			
			// aapt resource value: 0x7f080197
			public const int txtpop = 2131231127;
			
			// aapt resource value: 0x7f080198
			public const int TxtQta = 2131231128;
			
			// aapt resource value: 0x7f080199
			public const int TxtQta0 = 2131231129;
			
			// aapt resource value: 0x7f08019a
			public const int TxtQtaConta = 2131231130;
			
			// aapt resource value: 0x7f08019b
			public const int TxtQtaMisu = 2131231131;
			
			// aapt resource value: 0x7f08019c
			public const int TxtQtaMov = 2131231132;
			
			// aapt resource value: 0x7f08019d
			public const int TxtQtaOdl = 2131231133;
			
			// aapt resource value: 0x7f08019e
			public const int TxtQtaReq = 2131231134;
			
			// aapt resource value: 0x7f08019f
			public const int TxtQtaRicam = 2131231135;
			
			// aapt resource value: 0x7f0801a0
			public const int txtQtaRicam = 2131231136;
			
			// aapt resource value: 0x7f0801a1
			public const int txtQtaRicam0 = 2131231137;
			
			// aapt resource value: 0x7f0801a2
			public const int TxtQtaRitiri = 2131231138;
			
			// aapt resource value: 0x7f0801a3
			public const int txtTAG = 2131231139;
			
			// aapt resource value: 0x7f0801a4
			public const int txtTarga = 2131231140;
			
			// aapt resource value: 0x7f0801a5
			public const int txtTargaDue = 2131231141;
			
			// aapt resource value: 0x7f0801a6
			public const int txttime = 2131231142;
			
			// aapt resource value: 0x7f0801a7
			public const int TxtTrasportatore = 2131231143;
			
			// aapt resource value: 0x7f0801a8
			public const int txtTrasporto = 2131231144;
			
			// aapt resource value: 0x7f0801a9
			public const int txtUsername = 2131231145;
			
			// aapt resource value: 0x7f0801aa
			public const int txtValConta = 2131231146;
			
			// aapt resource value: 0x7f0801ab
			public const int txtValConta0 = 2131231147;
			
			// aapt resource value: 0x7f0801ac
			public const int txtValMis = 2131231148;
			
			// aapt resource value: 0x7f0801ad
			public const int txtValMis0 = 2131231149;
			
			// aapt resource value: 0x7f0801ae
			public const int Username = 2131231150;
			
			// aapt resource value: 0x7f0801af
			public const int UserSignCard = 2131231151;
			
			// aapt resource value: 0x7f0801b0
			public const int viewPager = 2131231152;
			
			// aapt resource value: 0x7f0801b1
			public const int viewpager = 2131231153;
			
			// aapt resource value: 0x7f0801b2
			public const int viewpagLav = 2131231154;
			
			// aapt resource value: 0x7f0801b3
			public const int vwpSlide = 2131231155;
			
			// aapt resource value: 0x7f0801b4
			public const int wrap_item = 2131231156;
			
			// aapt resource value: 0x7f0801b5
			public const int wrapLayout = 2131231157;
			
			// aapt resource value: 0x7f0801b6
			public const int wrapper = 2131231158;
			
			// aapt resource value: 0x7f0801b7
			public const int frmStoRegis = 2131231159;
			
			// aapt resource value: 0x7f0801b8
			public const int TxtCodCER = 2131231160;
			
			// aapt resource value: 0x7f0801b9
			public const int TxtCodDEP = 2131231161;
			
			// aapt resource value: 0x7f0801ba
			public const int BtnAllegati = 2131231162;
			
			// aapt resource value: 0x7f080400
			public const int TxtContCarico = 2131231744;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Integer {
			
			// aapt resource value: 0x7f090000
			public const int abc_config_activityDefaultDur = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int abc_config_activityShortDur = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int app_bar_elevation_anim_duration = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int bottom_sheet_slide_duration = 2131296259;
			
			// aapt resource value: 0x7f090004
			public const int cancel_button_image_alpha = 2131296260;
			
			// aapt resource value: 0x7f090005
			public const int config_navAnimTime = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int config_tooltipAnimTime = 2131296262;
			
			// aapt resource value: 0x7f090007
			public const int design_snackbar_text_max_lines = 2131296263;
			
			// aapt resource value: 0x7f090008
			public const int design_tab_indicator_anim_duration_ms = 2131296264;
			
			// aapt resource value: 0x7f090009
			public const int hide_password_duration = 2131296265;
			
			// aapt resource value: 0x7f09000a
			public const int m3_btn_anim_delay_ms = 2131296266;
			
			// aapt resource value: 0x7f09000b
			public const int m3_btn_anim_duration_ms = 2131296267;
			
			// aapt resource value: 0x7f09000c
			public const int m3_card_anim_delay_ms = 2131296268;
			
			// aapt resource value: 0x7f09000d
			public const int m3_card_anim_duration_ms = 2131296269;
			
			// aapt resource value: 0x7f09000e
			public const int m3_chip_anim_duration = 2131296270;
			
			// aapt resource value: 0x7f09000f
			public const int m3_sys_motion_duration_extra_long1 = 2131296271;
			
			// aapt resource value: 0x7f090010
			public const int m3_sys_motion_duration_extra_long2 = 2131296272;
			
			// aapt resource value: 0x7f090011
			public const int m3_sys_motion_duration_extra_long3 = 2131296273;
			
			// aapt resource value: 0x7f090012
			public const int m3_sys_motion_duration_extra_long4 = 2131296274;
			
			// aapt resource value: 0x7f090013
			public const int m3_sys_motion_duration_long1 = 2131296275;
			
			// aapt resource value: 0x7f090014
			public const int m3_sys_motion_duration_long2 = 2131296276;
			
			// aapt resource value: 0x7f090015
			public const int m3_sys_motion_duration_long3 = 2131296277;
			
			// aapt resource value: 0x7f090016
			public const int m3_sys_motion_duration_long4 = 2131296278;
			
			// aapt resource value: 0x7f090017
			public const int m3_sys_motion_duration_medium1 = 2131296279;
			
			// aapt resource value: 0x7f090018
			public const int m3_sys_motion_duration_medium2 = 2131296280;
			
			// aapt resource value: 0x7f090019
			public const int m3_sys_motion_duration_medium3 = 2131296281;
			
			// aapt resource value: 0x7f09001a
			public const int m3_sys_motion_duration_medium4 = 2131296282;
			
			// aapt resource value: 0x7f09001b
			public const int m3_sys_motion_duration_short1 = 2131296283;
			
			// aapt resource value: 0x7f09001c
			public const int m3_sys_motion_duration_short2 = 2131296284;
			
			// aapt resource value: 0x7f09001d
			public const int m3_sys_motion_duration_short3 = 2131296285;
			
			// aapt resource value: 0x7f09001e
			public const int m3_sys_motion_duration_short4 = 2131296286;
			
			// aapt resource value: 0x7f09001f
			public const int m3_sys_motion_path = 2131296287;
			
			// aapt resource value: 0x7f090020
			public const int m3_sys_shape_corner_extra_large_corner_family = 2131296288;
			
			// aapt resource value: 0x7f090021
			public const int m3_sys_shape_corner_extra_small_corner_family = 2131296289;
			
			// aapt resource value: 0x7f090022
			public const int m3_sys_shape_corner_full_corner_family = 2131296290;
			
			// aapt resource value: 0x7f090023
			public const int m3_sys_shape_corner_large_corner_family = 2131296291;
			
			// aapt resource value: 0x7f090024
			public const int m3_sys_shape_corner_medium_corner_family = 2131296292;
			
			// aapt resource value: 0x7f090025
			public const int m3_sys_shape_corner_small_corner_family = 2131296293;
			
			// aapt resource value: 0x7f090026
			public const int material_motion_duration_long_1 = 2131296294;
			
			// aapt resource value: 0x7f090027
			public const int material_motion_duration_long_2 = 2131296295;
			
			// aapt resource value: 0x7f090028
			public const int material_motion_duration_medium_1 = 2131296296;
			
			// aapt resource value: 0x7f090029
			public const int material_motion_duration_medium_2 = 2131296297;
			
			// aapt resource value: 0x7f09002a
			public const int material_motion_duration_short_1 = 2131296298;
			
			// aapt resource value: 0x7f09002b
			public const int material_motion_duration_short_2 = 2131296299;
			
			// aapt resource value: 0x7f09002c
			public const int material_motion_path = 2131296300;
			
			// aapt resource value: 0x7f09002d
			public const int mr_cast_volume_slider_layout_animation_duration_ms = 2131296301;
			
			// aapt resource value: 0x7f09002e
			public const int mr_controller_volume_group_list_animation_duration_ms = 2131296302;
			
			// aapt resource value: 0x7f09002f
			public const int mr_controller_volume_group_list_fade_in_duration_ms = 2131296303;
			
			// aapt resource value: 0x7f090030
			public const int mr_controller_volume_group_list_fade_out_duration_ms = 2131296304;
			
			// aapt resource value: 0x7f090031
			public const int mr_update_routes_delay_ms = 2131296305;
			
			// aapt resource value: 0x7f090032
			public const int mtrl_badge_max_character_count = 2131296306;
			
			// aapt resource value: 0x7f090033
			public const int mtrl_btn_anim_delay_ms = 2131296307;
			
			// aapt resource value: 0x7f090034
			public const int mtrl_btn_anim_duration_ms = 2131296308;
			
			// aapt resource value: 0x7f090035
			public const int mtrl_calendar_header_orientation = 2131296309;
			
			// aapt resource value: 0x7f090036
			public const int mtrl_calendar_selection_text_lines = 2131296310;
			
			// aapt resource value: 0x7f090037
			public const int mtrl_calendar_year_selector_span = 2131296311;
			
			// aapt resource value: 0x7f090038
			public const int mtrl_card_anim_delay_ms = 2131296312;
			
			// aapt resource value: 0x7f090039
			public const int mtrl_card_anim_duration_ms = 2131296313;
			
			// aapt resource value: 0x7f09003a
			public const int mtrl_chip_anim_duration = 2131296314;
			
			// aapt resource value: 0x7f09003b
			public const int mtrl_switch_thumb_motion_duration = 2131296315;
			
			// aapt resource value: 0x7f09003c
			public const int mtrl_switch_thumb_post_morphing_duration = 2131296316;
			
			// aapt resource value: 0x7f09003e
			public const int mtrl_switch_thumb_pressed_duration = 2131296318;
			
			// aapt resource value: 0x7f09003d
			public const int mtrl_switch_thumb_pre_morphing_duration = 2131296317;
			
			// aapt resource value: 0x7f09003f
			public const int mtrl_switch_thumb_viewport_center_coordinate = 2131296319;
			
			// aapt resource value: 0x7f090040
			public const int mtrl_switch_thumb_viewport_size = 2131296320;
			
			// aapt resource value: 0x7f090041
			public const int mtrl_switch_track_viewport_height = 2131296321;
			
			// aapt resource value: 0x7f090042
			public const int mtrl_switch_track_viewport_width = 2131296322;
			
			// aapt resource value: 0x7f090043
			public const int mtrl_tab_indicator_anim_duration_ms = 2131296323;
			
			// aapt resource value: 0x7f090044
			public const int mtrl_view_gone = 2131296324;
			
			// aapt resource value: 0x7f090045
			public const int mtrl_view_invisible = 2131296325;
			
			// aapt resource value: 0x7f090046
			public const int mtrl_view_visible = 2131296326;
			
			// aapt resource value: 0x7f090047
			public const int preferences_detail_pane_weight = 2131296327;
			
			// aapt resource value: 0x7f090048
			public const int preferences_header_pane_weight = 2131296328;
			
			// aapt resource value: 0x7f090049
			public const int show_password_duration = 2131296329;
			
			// aapt resource value: 0x7f09004a
			public const int status_bar_notification_info_maxnum = 2131296330;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public partial class Interpolator {
			
			// aapt resource value: 0x7f0a0000
			public const int btn_checkbox_checked_mtrl_animation_interpolator_0 = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int btn_checkbox_checked_mtrl_animation_interpolator_1 = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_0 = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_1 = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int btn_radio_to_off_mtrl_animation_interpolator_0 = 2131361796;
			
			// aapt resource value: 0x7f0a0005
			public const int btn_radio_to_on_mtrl_animation_interpolator_0 = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int fast_out_slow_in = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int m3_sys_motion_easing_emphasized = 2131361799;
			
			// aapt resource value: 0x7f0a0008
			public const int m3_sys_motion_easing_emphasized_accelerate = 2131361800;
			
			// aapt resource value: 0x7f0a0009
			public const int m3_sys_motion_easing_emphasized_decelerate = 2131361801;
			
			// aapt resource value: 0x7f0a000a
			public const int m3_sys_motion_easing_linear = 2131361802;
			
			// aapt resource value: 0x7f0a000b
			public const int m3_sys_motion_easing_standard = 2131361803;
			
			// aapt resource value: 0x7f0a000c
			public const int m3_sys_motion_easing_standard_accelerate = 2131361804;
			
			// aapt resource value: 0x7f0a000d
			public const int m3_sys_motion_easing_standard_decelerate = 2131361805;
			
			// aapt resource value: 0x7f0a000e
			public const int mr_fast_out_slow_in = 2131361806;
			
			// aapt resource value: 0x7f0a000f
			public const int mr_linear_out_slow_in = 2131361807;
			
			// aapt resource value: 0x7f0a0010
			public const int mtrl_fast_out_linear_in = 2131361808;
			
			// aapt resource value: 0x7f0a0011
			public const int mtrl_fast_out_slow_in = 2131361809;
			
			// aapt resource value: 0x7f0a0012
			public const int mtrl_linear = 2131361810;
			
			// aapt resource value: 0x7f0a0013
			public const int mtrl_linear_out_slow_in = 2131361811;
			
			static Interpolator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f0b0000
			public const int abc_action_bar_title_item = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int abc_action_bar_up_container = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public const int abc_action_menu_item_layout = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int abc_action_menu_layout = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int abc_action_mode_bar = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int abc_action_mode_close_item_material = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public const int abc_activity_chooser_view = 2131427334;
			
			// aapt resource value: 0x7f0b0007
			public const int abc_activity_chooser_view_list_item = 2131427335;
			
			// aapt resource value: 0x7f0b0008
			public const int abc_alert_dialog_button_bar_material = 2131427336;
			
			// aapt resource value: 0x7f0b0009
			public const int abc_alert_dialog_material = 2131427337;
			
			// aapt resource value: 0x7f0b000a
			public const int abc_alert_dialog_title_material = 2131427338;
			
			// aapt resource value: 0x7f0b000b
			public const int abc_cascading_menu_item_layout = 2131427339;
			
			// aapt resource value: 0x7f0b000c
			public const int abc_dialog_title_material = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public const int abc_expanded_menu_layout = 2131427341;
			
			// aapt resource value: 0x7f0b000e
			public const int abc_list_menu_item_checkbox = 2131427342;
			
			// aapt resource value: 0x7f0b000f
			public const int abc_list_menu_item_icon = 2131427343;
			
			// aapt resource value: 0x7f0b0010
			public const int abc_list_menu_item_layout = 2131427344;
			
			// aapt resource value: 0x7f0b0011
			public const int abc_list_menu_item_radio = 2131427345;
			
			// aapt resource value: 0x7f0b0012
			public const int abc_popup_menu_header_item_layout = 2131427346;
			
			// aapt resource value: 0x7f0b0013
			public const int abc_popup_menu_item_layout = 2131427347;
			
			// aapt resource value: 0x7f0b0014
			public const int abc_screen_content_include = 2131427348;
			
			// aapt resource value: 0x7f0b0015
			public const int abc_screen_simple = 2131427349;
			
			// aapt resource value: 0x7f0b0016
			public const int abc_screen_simple_overlay_action_mode = 2131427350;
			
			// aapt resource value: 0x7f0b0017
			public const int abc_screen_toolbar = 2131427351;
			
			// aapt resource value: 0x7f0b0018
			public const int abc_search_dropdown_item_icons_2line = 2131427352;
			
			// aapt resource value: 0x7f0b0019
			public const int abc_search_view = 2131427353;
			
			// aapt resource value: 0x7f0b001a
			public const int abc_select_dialog_material = 2131427354;
			
			// aapt resource value: 0x7f0b001b
			public const int abc_tooltip = 2131427355;
			
			// aapt resource value: 0x7f0b001c
			public const int activity_main = 2131427356;
			
			// aapt resource value: 0x7f0b001d
			public const int AllegatoElem = 2131427357;
			
			// aapt resource value: 0x7f0b001e
			public const int ArchivList = 2131427358;
			
			// aapt resource value: 0x7f0b001f
			public const int autofill_inline_suggestion = 2131427359;
			
			// aapt resource value: 0x7f0b0020
			public const int BottomTabLayout = 2131427360;
			
			// aapt resource value: 0x7f0b0021
			public const int browser_actions_context_menu_page = 2131427361;
			
			// aapt resource value: 0x7f0b0022
			public const int browser_actions_context_menu_row = 2131427362;
			
			// aapt resource value: 0x7f0b0023
			public const int CardDoubleOutlined = 2131427363;
			
			// aapt resource value: 0x7f0b0024
			public const int CardOutlined = 2131427364;
			
			// aapt resource value: 0x7f0b0025
			public const int CaricCustomRow = 2131427365;
			
			// aapt resource value: 0x7f0b0026
			public const int CerFragLayout = 2131427366;
			
			// aapt resource value: 0x7f0b0027
			public const int ChaMan_Alleg = 2131427367;
			
			// aapt resource value: 0x7f0b0028
			public const int ChaMan_Dettagli = 2131427368;
			
			// aapt resource value: 0x7f0b0029
			public const int ChaMan_Elem = 2131427369;
			
			// aapt resource value: 0x7f0b002a
			public const int ChaMan_Lavori = 2131427370;
			
			// aapt resource value: 0x7f0b002b
			public const int ChaMan_Regis = 2131427371;
			
			// aapt resource value: 0x7f0b002c
			public const int ChaMan_Ricambi = 2131427372;
			
			// aapt resource value: 0x7f0b002d
			public const int ChaMan_TipOp = 2131427373;
			
			// aapt resource value: 0x7f0b002e
			public const int ChangeMan = 2131427374;
			
			// aapt resource value: 0x7f0b002f
			public const int ChangeManNew = 2131427375;
			
			// aapt resource value: 0x7f0b0030
			public const int ChangeRitiro = 2131427376;
			
			// aapt resource value: 0x7f0b0031
			public const int ChiudiRitiro = 2131427377;
			
			// aapt resource value: 0x7f0b0032
			public const int ConsMan = 2131427378;
			
			// aapt resource value: 0x7f0b0033
			public const int CreateContenitore = 2131427379;
			
			// aapt resource value: 0x7f0b0034
			public const int custom_dialog = 2131427380;
			
			// aapt resource value: 0x7f0b0035
			public const int CustomTreeRow = 2131427381;
			
			// aapt resource value: 0x7f0b0036
			public const int design_bottom_navigation_item = 2131427382;
			
			// aapt resource value: 0x7f0b0037
			public const int design_bottom_sheet_dialog = 2131427383;
			
			// aapt resource value: 0x7f0b0038
			public const int design_layout_snackbar = 2131427384;
			
			// aapt resource value: 0x7f0b0039
			public const int design_layout_snackbar_include = 2131427385;
			
			// aapt resource value: 0x7f0b003a
			public const int design_layout_tab_icon = 2131427386;
			
			// aapt resource value: 0x7f0b003b
			public const int design_layout_tab_text = 2131427387;
			
			// aapt resource value: 0x7f0b003c
			public const int design_menu_item_action_area = 2131427388;
			
			// aapt resource value: 0x7f0b003d
			public const int design_navigation_item = 2131427389;
			
			// aapt resource value: 0x7f0b003e
			public const int design_navigation_item_header = 2131427390;
			
			// aapt resource value: 0x7f0b003f
			public const int design_navigation_item_separator = 2131427391;
			
			// aapt resource value: 0x7f0b0040
			public const int design_navigation_item_subheader = 2131427392;
			
			// aapt resource value: 0x7f0b0041
			public const int design_navigation_menu = 2131427393;
			
			// aapt resource value: 0x7f0b0042
			public const int design_navigation_menu_item = 2131427394;
			
			// aapt resource value: 0x7f0b0043
			public const int design_text_input_end_icon = 2131427395;
			
			// aapt resource value: 0x7f0b0044
			public const int design_text_input_start_icon = 2131427396;
			
			// aapt resource value: 0x7f0b0045
			public const int ElemODLCustomRow = 2131427397;
			
			// aapt resource value: 0x7f0b0046
			public const int expand_button = 2131427398;
			
			// aapt resource value: 0x7f0b0047
			public const int FallbackTabbarDoNotUse = 2131427399;
			
			// aapt resource value: 0x7f0b0048
			public const int FallbackToolbarDoNotUse = 2131427400;
			
			// aapt resource value: 0x7f0b0049
			public const int FlyoutContent = 2131427401;
			
			// aapt resource value: 0x7f0b004a
			public const int FragHolder = 2131427402;
			
			// aapt resource value: 0x7f0b004b
			public const int FragList = 2131427403;
			
			// aapt resource value: 0x7f0b004c
			public const int Galleria = 2131427404;
			
			// aapt resource value: 0x7f0b004e
			public const int image_frame = 2131427406;
			
			// aapt resource value: 0x7f0b004d
			public const int GiacenzeCustomRow = 2131427405;
			
			// aapt resource value: 0x7f0b004f
			public const int ImageView = 2131427407;
			
			// aapt resource value: 0x7f0b0050
			public const int ime_base_split_test_activity = 2131427408;
			
			// aapt resource value: 0x7f0b0051
			public const int ime_secondary_split_test_activity = 2131427409;
			
			// aapt resource value: 0x7f0b0052
			public const int InputBoxLayout = 2131427410;
			
			// aapt resource value: 0x7f0b0053
			public const int Lavor_OpeCustomRow = 2131427411;
			
			// aapt resource value: 0x7f0b0054
			public const int LavorCustomRow = 2131427412;
			
			// aapt resource value: 0x7f0b0055
			public const int LavorFragLayout = 2131427413;
			
			// aapt resource value: 0x7f0b0056
			public const int ListaGiacenzeRicambi = 2131427414;
			
			// aapt resource value: 0x7f0b0057
			public const int ListaGiacenzeRifiuti = 2131427415;
			
			// aapt resource value: 0x7f0b0058
			public const int ListaRichiesteRifiuti = 2131427416;
			
			// aapt resource value: 0x7f0b0059
			public const int Loading = 2131427417;
			
			// aapt resource value: 0x7f0b005a
			public const int m3_alert_dialog = 2131427418;
			
			// aapt resource value: 0x7f0b005b
			public const int m3_alert_dialog_actions = 2131427419;
			
			// aapt resource value: 0x7f0b005c
			public const int m3_alert_dialog_title = 2131427420;
			
			// aapt resource value: 0x7f0b005d
			public const int m3_auto_complete_simple_item = 2131427421;
			
			// aapt resource value: 0x7f0b005e
			public const int m3_side_sheet_dialog = 2131427422;
			
			// aapt resource value: 0x7f0b005f
			public const int Main = 2131427423;
			
			// aapt resource value: 0x7f0b0060
			public const int ManCustomRow = 2131427424;
			
			// aapt resource value: 0x7f0b0061
			public const int ManCustomRow_Storico = 2131427425;
			
			// aapt resource value: 0x7f0b0062
			public const int ManCustomRowNew = 2131427426;
			
			// aapt resource value: 0x7f0b0063
			public const int ManList = 2131427427;
			
			// aapt resource value: 0x7f0b0064
			public const int material_chip_input_combo = 2131427428;
			
			// aapt resource value: 0x7f0b0065
			public const int material_clock_display = 2131427429;
			
			// aapt resource value: 0x7f0b0066
			public const int material_clock_display_divider = 2131427430;
			
			// aapt resource value: 0x7f0b0067
			public const int material_clock_period_toggle = 2131427431;
			
			// aapt resource value: 0x7f0b0068
			public const int material_clock_period_toggle_land = 2131427432;
			
			// aapt resource value: 0x7f0b0069
			public const int material_clockface_textview = 2131427433;
			
			// aapt resource value: 0x7f0b006a
			public const int material_clockface_view = 2131427434;
			
			// aapt resource value: 0x7f0b006b
			public const int material_radial_view_group = 2131427435;
			
			// aapt resource value: 0x7f0b006c
			public const int material_textinput_timepicker = 2131427436;
			
			// aapt resource value: 0x7f0b006d
			public const int material_time_chip = 2131427437;
			
			// aapt resource value: 0x7f0b006e
			public const int material_time_input = 2131427438;
			
			// aapt resource value: 0x7f0b006f
			public const int material_timepicker = 2131427439;
			
			// aapt resource value: 0x7f0b0070
			public const int material_timepicker_dialog = 2131427440;
			
			// aapt resource value: 0x7f0b0071
			public const int material_timepicker_textinput_display = 2131427441;
			
			// aapt resource value: 0x7f0b0072
			public const int MovCustomRow = 2131427442;
			
			// aapt resource value: 0x7f0b0073
			public const int MovMag = 2131427443;
			
			// aapt resource value: 0x7f0b0074
			public const int mr_cast_dialog = 2131427444;
			
			// aapt resource value: 0x7f0b0075
			public const int mr_cast_group_item = 2131427445;
			
			// aapt resource value: 0x7f0b0076
			public const int mr_cast_group_volume_item = 2131427446;
			
			// aapt resource value: 0x7f0b0077
			public const int mr_cast_header_item = 2131427447;
			
			// aapt resource value: 0x7f0b0078
			public const int mr_cast_media_metadata = 2131427448;
			
			// aapt resource value: 0x7f0b0079
			public const int mr_cast_route_item = 2131427449;
			
			// aapt resource value: 0x7f0b007a
			public const int mr_chooser_dialog = 2131427450;
			
			// aapt resource value: 0x7f0b007b
			public const int mr_chooser_list_item = 2131427451;
			
			// aapt resource value: 0x7f0b007c
			public const int mr_controller_material_dialog_b = 2131427452;
			
			// aapt resource value: 0x7f0b007d
			public const int mr_controller_volume_item = 2131427453;
			
			// aapt resource value: 0x7f0b007e
			public const int mr_picker_dialog = 2131427454;
			
			// aapt resource value: 0x7f0b007f
			public const int mr_picker_header_item = 2131427455;
			
			// aapt resource value: 0x7f0b0080
			public const int mr_picker_route_item = 2131427456;
			
			// aapt resource value: 0x7f0b0081
			public const int mr_playback_control = 2131427457;
			
			// aapt resource value: 0x7f0b0082
			public const int mr_volume_control = 2131427458;
			
			// aapt resource value: 0x7f0b0083
			public const int mtrl_alert_dialog = 2131427459;
			
			// aapt resource value: 0x7f0b0084
			public const int mtrl_alert_dialog_actions = 2131427460;
			
			// aapt resource value: 0x7f0b0085
			public const int mtrl_alert_dialog_title = 2131427461;
			
			// aapt resource value: 0x7f0b0086
			public const int mtrl_alert_select_dialog_item = 2131427462;
			
			// aapt resource value: 0x7f0b0087
			public const int mtrl_alert_select_dialog_multichoice = 2131427463;
			
			// aapt resource value: 0x7f0b0088
			public const int mtrl_alert_select_dialog_singlechoice = 2131427464;
			
			// aapt resource value: 0x7f0b0089
			public const int mtrl_auto_complete_simple_item = 2131427465;
			
			// aapt resource value: 0x7f0b008a
			public const int mtrl_calendar_day = 2131427466;
			
			// aapt resource value: 0x7f0b008b
			public const int mtrl_calendar_day_of_week = 2131427467;
			
			// aapt resource value: 0x7f0b008c
			public const int mtrl_calendar_days_of_week = 2131427468;
			
			// aapt resource value: 0x7f0b008d
			public const int mtrl_calendar_horizontal = 2131427469;
			
			// aapt resource value: 0x7f0b008e
			public const int mtrl_calendar_month = 2131427470;
			
			// aapt resource value: 0x7f0b008f
			public const int mtrl_calendar_month_labeled = 2131427471;
			
			// aapt resource value: 0x7f0b0090
			public const int mtrl_calendar_month_navigation = 2131427472;
			
			// aapt resource value: 0x7f0b0091
			public const int mtrl_calendar_months = 2131427473;
			
			// aapt resource value: 0x7f0b0092
			public const int mtrl_calendar_vertical = 2131427474;
			
			// aapt resource value: 0x7f0b0093
			public const int mtrl_calendar_year = 2131427475;
			
			// aapt resource value: 0x7f0b0094
			public const int mtrl_layout_snackbar = 2131427476;
			
			// aapt resource value: 0x7f0b0095
			public const int mtrl_layout_snackbar_include = 2131427477;
			
			// aapt resource value: 0x7f0b0096
			public const int mtrl_navigation_rail_item = 2131427478;
			
			// aapt resource value: 0x7f0b0097
			public const int mtrl_picker_actions = 2131427479;
			
			// aapt resource value: 0x7f0b0098
			public const int mtrl_picker_dialog = 2131427480;
			
			// aapt resource value: 0x7f0b0099
			public const int mtrl_picker_fullscreen = 2131427481;
			
			// aapt resource value: 0x7f0b009a
			public const int mtrl_picker_header_dialog = 2131427482;
			
			// aapt resource value: 0x7f0b009b
			public const int mtrl_picker_header_fullscreen = 2131427483;
			
			// aapt resource value: 0x7f0b009c
			public const int mtrl_picker_header_selection_text = 2131427484;
			
			// aapt resource value: 0x7f0b009d
			public const int mtrl_picker_header_title_text = 2131427485;
			
			// aapt resource value: 0x7f0b009e
			public const int mtrl_picker_header_toggle = 2131427486;
			
			// aapt resource value: 0x7f0b009f
			public const int mtrl_picker_text_input_date = 2131427487;
			
			// aapt resource value: 0x7f0b00a0
			public const int mtrl_picker_text_input_date_range = 2131427488;
			
			// aapt resource value: 0x7f0b00a1
			public const int mtrl_search_bar = 2131427489;
			
			// aapt resource value: 0x7f0b00a2
			public const int mtrl_search_view = 2131427490;
			
			// aapt resource value: 0x7f0b00a3
			public const int NewReq = 2131427491;
			
			// aapt resource value: 0x7f0b00a4
			public const int notification_action = 2131427492;
			
			// aapt resource value: 0x7f0b00a5
			public const int notification_action_tombstone = 2131427493;
			
			// aapt resource value: 0x7f0b00a6
			public const int notification_media_action = 2131427494;
			
			// aapt resource value: 0x7f0b00a7
			public const int notification_media_cancel_action = 2131427495;
			
			// aapt resource value: 0x7f0b00a8
			public const int notification_template_big_media = 2131427496;
			
			// aapt resource value: 0x7f0b00a9
			public const int notification_template_big_media_custom = 2131427497;
			
			// aapt resource value: 0x7f0b00aa
			public const int notification_template_big_media_narrow = 2131427498;
			
			// aapt resource value: 0x7f0b00ab
			public const int notification_template_big_media_narrow_custom = 2131427499;
			
			// aapt resource value: 0x7f0b00ac
			public const int notification_template_custom_big = 2131427500;
			
			// aapt resource value: 0x7f0b00ad
			public const int notification_template_icon_group = 2131427501;
			
			// aapt resource value: 0x7f0b00ae
			public const int notification_template_lines_media = 2131427502;
			
			// aapt resource value: 0x7f0b00af
			public const int notification_template_media = 2131427503;
			
			// aapt resource value: 0x7f0b00b0
			public const int notification_template_media_custom = 2131427504;
			
			// aapt resource value: 0x7f0b00b1
			public const int notification_template_part_chronometer = 2131427505;
			
			// aapt resource value: 0x7f0b00b2
			public const int notification_template_part_time = 2131427506;
			
			// aapt resource value: 0x7f0b00b3
			public const int NuovoCaricoDeposito = 2131427507;
			
			// aapt resource value: 0x7f0b00b4
			public const int PhotoView = 2131427508;
			
			// aapt resource value: 0x7f0b00b5
			public const int PopAsk = 2131427509;
			
			// aapt resource value: 0x7f0b00b6
			public const int PopCustom = 2131427510;
			
			// aapt resource value: 0x7f0b00b7
			public const int PopError = 2131427511;
			
			// aapt resource value: 0x7f0b00b8
			public const int PopNote = 2131427512;
			
			// aapt resource value: 0x7f0b00b9
			public const int PopQR = 2131427513;
			
			// aapt resource value: 0x7f0b00ba
			public const int PopReso = 2131427514;
			
			// aapt resource value: 0x7f0b00bb
			public const int PopScan = 2131427515;
			
			// aapt resource value: 0x7f0b00bc
			public const int PopSign = 2131427516;
			
			// aapt resource value: 0x7f0b00bd
			public const int PopSync = 2131427517;
			
			// aapt resource value: 0x7f0b00be
			public const int PopTimePicker = 2131427518;
			
			// aapt resource value: 0x7f0b00bf
			public const int PopWarn = 2131427519;
			
			// aapt resource value: 0x7f0b00c0
			public const int preference = 2131427520;
			
			// aapt resource value: 0x7f0b00c1
			public const int preference_category = 2131427521;
			
			// aapt resource value: 0x7f0b00c2
			public const int preference_category_material = 2131427522;
			
			// aapt resource value: 0x7f0b00c3
			public const int preference_dialog_edittext = 2131427523;
			
			// aapt resource value: 0x7f0b00c4
			public const int preference_dropdown = 2131427524;
			
			// aapt resource value: 0x7f0b00c5
			public const int preference_dropdown_material = 2131427525;
			
			// aapt resource value: 0x7f0b00c6
			public const int preference_information = 2131427526;
			
			// aapt resource value: 0x7f0b00c7
			public const int preference_information_material = 2131427527;
			
			// aapt resource value: 0x7f0b00c8
			public const int preference_list_fragment = 2131427528;
			
			// aapt resource value: 0x7f0b00c9
			public const int preference_material = 2131427529;
			
			// aapt resource value: 0x7f0b00ca
			public const int preference_recyclerview = 2131427530;
			
			// aapt resource value: 0x7f0b00cb
			public const int preference_widget_checkbox = 2131427531;
			
			// aapt resource value: 0x7f0b00cc
			public const int preference_widget_seekbar = 2131427532;
			
			// aapt resource value: 0x7f0b00cd
			public const int preference_widget_seekbar_material = 2131427533;
			
			// aapt resource value: 0x7f0b00ce
			public const int preference_widget_switch = 2131427534;
			
			// aapt resource value: 0x7f0b00cf
			public const int preference_widget_switch_compat = 2131427535;
			
			// aapt resource value: 0x7f0b00d0
			public const int RdA = 2131427536;
			
			// aapt resource value: 0x7f0b00d1
			public const int RegisCustomRow = 2131427537;
			
			// aapt resource value: 0x7f0b00d2
			public const int RegisODLCustomRow = 2131427538;
			
			// aapt resource value: 0x7f0b00d3
			public const int RegisODLFragLayout = 2131427539;
			
			// aapt resource value: 0x7f0b00d4
			public const int RegisRowLayout = 2131427540;
			
			// aapt resource value: 0x7f0b00d5
			public const int Registrazioni = 2131427541;
			
			// aapt resource value: 0x7f0b00d6
			public const int RicamCustomRow = 2131427542;
			
			// aapt resource value: 0x7f0b00d7
			public const int RicamFragLayout = 2131427543;
			
			// aapt resource value: 0x7f0b00d8
			public const int Rifiuti_Main = 2131427544;
			
			// aapt resource value: 0x7f0b00d9
			public const int RitiroCustomRow = 2131427545;
			
			// aapt resource value: 0x7f0b00da
			public const int RootLayout = 2131427546;
			
			// aapt resource value: 0x7f0b00db
			public const int ScTcn = 2131427547;
			
			// aapt resource value: 0x7f0b00dc
			public const int SearchElem = 2131427548;
			
			// aapt resource value: 0x7f0b00dd
			public const int SearchElem_Search = 2131427549;
			
			// aapt resource value: 0x7f0b00de
			public const int SearchElem_Tree = 2131427550;
			
			// aapt resource value: 0x7f0b00df
			public const int Second_Mag = 2131427551;
			
			// aapt resource value: 0x7f0b00e0
			public const int Second_Man = 2131427552;
			
			// aapt resource value: 0x7f0b00e1
			public const int Second_Reg = 2131427553;
			
			// aapt resource value: 0x7f0b00e2
			public const int Second_Rif = 2131427554;
			
			// aapt resource value: 0x7f0b00e3
			public const int SecondActivity = 2131427555;
			
			// aapt resource value: 0x7f0b00e4
			public const int select_dialog_item_material = 2131427556;
			
			// aapt resource value: 0x7f0b00e5
			public const int select_dialog_multichoice_material = 2131427557;
			
			// aapt resource value: 0x7f0b00e6
			public const int select_dialog_singlechoice_material = 2131427558;
			
			// aapt resource value: 0x7f0b00e7
			public const int SettingsView = 2131427559;
			
			// aapt resource value: 0x7f0b00e8
			public const int ShellContent = 2131427560;
			
			// aapt resource value: 0x7f0b00e9
			public const int signature_pad_layout = 2131427561;
			
			// aapt resource value: 0x7f0b00ea
			public const int SpinnerPopup = 2131427562;
			
			// aapt resource value: 0x7f0b00eb
			public const int SplashScreen = 2131427563;
			
			// aapt resource value: 0x7f0b00ec
			public const int Storico = 2131427564;
			
			// aapt resource value: 0x7f0b00ed
			public const int support_simple_spinner_dropdown_item = 2131427565;
			
			// aapt resource value: 0x7f0b00ee
			public const int Tabbar = 2131427566;
			
			// aapt resource value: 0x7f0b00ef
			public const int Test = 2131427567;
			
			// aapt resource value: 0x7f0b00f0
			public const int TipOpCustomRow = 2131427568;
			
			// aapt resource value: 0x7f0b00f1
			public const int Toolbar = 2131427569;
			
			// aapt resource value: 0x7f0b00f2
			public const int TreeLayout = 2131427570;
			
			// aapt resource value: 0x7f0b00f3
			public const int TwoLinePlus = 2131427571;
			
			// aapt resource value: 0x7f0b00f4
			public const int zxingscanneractivitylayout = 2131427572;
			
			// aapt resource value: 0x7f0b00f5
			public const int zxingscannerfragmentlayout = 2131427573;
			
			// aapt resource value: 0x7f0b00f6
			public const int activity_viewpaglav = 2131427574;
			
			// aapt resource value: 0x7f0b00f7
			public const int allegatielem = 2131427575;
			
			// aapt resource value: 0x7f0b00f8
			public const int CerFragment = 2131427576;
			
			// aapt resource value: 0x7f0b00f9
			public const int CerFragView = 2131427577;
			
			// aapt resource value: 0x7f0b00fa
			public const int ChaMan_Dett = 2131427578;
			
			// aapt resource value: 0x7f0b00fb
			public const int ChaManTabletLavor = 2131427579;
			
			// aapt resource value: 0x7f0b00fc
			public const int ChaManTabletTipOp = 2131427580;
			
			// aapt resource value: 0x7f0b00fd
			public const int confirmation = 2131427581;
			
			// aapt resource value: 0x7f0b00fe
			public const int Custom_Dialog_Info = 2131427582;
			
			// aapt resource value: 0x7f0b00ff
			public const int Custom_Dialog_KO = 2131427583;
			
			// aapt resource value: 0x7f0b0100
			public const int custom_mov_row = 2131427584;
			
			// aapt resource value: 0x7f0b0101
			public const int custom_regis_odl_row = 2131427585;
			
			// aapt resource value: 0x7f0b0102
			public const int custom_regis_row = 2131427586;
			
			// aapt resource value: 0x7f0b0103
			public const int CustomDialog2Btn = 2131427587;
			
			// aapt resource value: 0x7f0b0104
			public const int dialog_askscanner = 2131427588;
			
			// aapt resource value: 0x7f0b0105
			public const int dialog_note = 2131427589;
			
			// aapt resource value: 0x7f0b0106
			public const int dialog_qrcode = 2131427590;
			
			// aapt resource value: 0x7f0b0107
			public const int dialog_scanner = 2131427591;
			
			// aapt resource value: 0x7f0b0108
			public const int ElemenSearch_Search = 2131427592;
			
			// aapt resource value: 0x7f0b0109
			public const int ElemenSearch_Tree = 2131427593;
			
			// aapt resource value: 0x7f0b010a
			public const int fragment_mis_reg_view = 2131427594;
			
			// aapt resource value: 0x7f0b010b
			public const int GiacenzaListItem = 2131427595;
			
			// aapt resource value: 0x7f0b010c
			public const int hours_picker_input = 2131427596;
			
			// aapt resource value: 0x7f0b010d
			public const int imageviewlayout = 2131427597;
			
			// aapt resource value: 0x7f0b010e
			public const int item_dialog = 2131427598;
			
			// aapt resource value: 0x7f0b010f
			public const int kioskmodollayout = 2131427599;
			
			// aapt resource value: 0x7f0b0110
			public const int lavor_list = 2131427600;
			
			// aapt resource value: 0x7f0b0111
			public const int lavor_ricam_list = 2131427601;
			
			// aapt resource value: 0x7f0b0112
			public const int layout_carddoubleoutlined = 2131427602;
			
			// aapt resource value: 0x7f0b0113
			public const int layout_cardoutlined = 2131427603;
			
			// aapt resource value: 0x7f0b0114
			public const int LblPopup = 2131427604;
			
			// aapt resource value: 0x7f0b0115
			public const int list_elem_odl = 2131427605;
			
			// aapt resource value: 0x7f0b0116
			public const int list_movimenti_scarichi_carichi = 2131427606;
			
			// aapt resource value: 0x7f0b0117
			public const int list_tipop_elem_lavoro = 2131427607;
			
			// aapt resource value: 0x7f0b0118
			public const int ListRicambi = 2131427608;
			
			// aapt resource value: 0x7f0b0119
			public const int Login = 2131427609;
			
			// aapt resource value: 0x7f0b011a
			public const int ManLstView = 2131427610;
			
			// aapt resource value: 0x7f0b011b
			public const int MigDialog = 2131427611;
			
			// aapt resource value: 0x7f0b011c
			public const int MIGStruct_Popup = 2131427612;
			
			// aapt resource value: 0x7f0b011d
			public const int Popdrag = 2131427613;
			
			// aapt resource value: 0x7f0b011e
			public const int popup_layout = 2131427614;
			
			// aapt resource value: 0x7f0b011f
			public const int ProgressDialog = 2131427615;
			
			// aapt resource value: 0x7f0b0120
			public const int rda = 2131427616;
			
			// aapt resource value: 0x7f0b0121
			public const int RegistrazioneListItemFrag = 2131427617;
			
			// aapt resource value: 0x7f0b0122
			public const int ResoDialog = 2131427618;
			
			// aapt resource value: 0x7f0b0123
			public const int richiesta_ritiri_chiusura = 2131427619;
			
			// aapt resource value: 0x7f0b0124
			public const int RitiriListCell = 2131427620;
			
			// aapt resource value: 0x7f0b0125
			public const int SearchElemLayout = 2131427621;
			
			// aapt resource value: 0x7f0b0126
			public const int Second_Search = 2131427622;
			
			// aapt resource value: 0x7f0b0127
			public const int SecondLayout = 2131427623;
			
			// aapt resource value: 0x7f0b0129
			public const int SettingsLayout = 2131427625;
			
			// aapt resource value: 0x7f0b012a
			public const int SignDialog = 2131427626;
			
			// aapt resource value: 0x7f0b012b
			public const int StoManListCell = 2131427627;
			
			// aapt resource value: 0x7f0b012c
			public const int swipe_layout = 2131427628;
			
			// aapt resource value: 0x7f0b012d
			public const int TimePick = 2131427629;
			
			// aapt resource value: 0x7f0b012e
			public const int TreeListCell = 2131427630;
			
			// aapt resource value: 0x7f0b012f
			public const int wait = 2131427631;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Menu {
			
			// aapt resource value: 0x7f0d0000
			public const int bottom_navigation_main = 2131558400;
			
			// aapt resource value: 0x7f0d0001
			public const int menu = 2131558401;
			
			// aapt resource value: 0x7f0d0002
			public const int menu2 = 2131558402;
			
			// aapt resource value: 0x7f0d0003
			public const int menu3 = 2131558403;
			
			// aapt resource value: 0x7f0d0004
			public const int menubar = 2131558404;
			
			// aapt resource value: 0x7f0d0005
			public const int menubar2 = 2131558405;
			
			// aapt resource value: 0x7f0d0006
			public const int menubar3 = 2131558406;
			
			// aapt resource value: 0x7f0d0007
			public const int Add_Photo_menu = 2131558407;
			
			// aapt resource value: 0x7f0d0008
			public const int ChaManAddLavor = 2131558408;
			
			// aapt resource value: 0x7f0d0009
			public const int menu_deletemov = 2131558409;
			
			// aapt resource value: 0x7f0d000a
			public const int popElemDetail = 2131558410;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public partial class Mipmap {
			
			// aapt resource value: 0x7f0c0000
			public const int ic_popup_elem = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int ic_popup_elem_down = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int ic_popup_elem_qr = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int mapsNav = 2131492867;
			
			// aapt resource value: 0x7f0c0004
			public const int vuoto = 2131492868;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
		
		public partial class Plurals {
			
			// aapt resource value: 0x7f0e0000
			public const int mtrl_badge_content_description = 2131623936;
			
			static Plurals() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Plurals() {
			}
		}
	}
}
#pragma warning restore 1591
