#pragma warning disable 1591

namespace migapp {
	
	
	public partial class Resource {
		
		public partial class String {
			
			// aapt resource value: 0x7f11019d
			public const int abc_action_bar_home_description = 2131689885;
			
			// aapt resource value: 0x7f11019e
			public const int abc_action_bar_up_description = 2131689886;
			
			// aapt resource value: 0x7f11019f
			public const int abc_action_menu_overflow_description = 2131689887;
			
			// aapt resource value: 0x7f1101a0
			public const int abc_action_mode_done = 2131689888;
			
			// aapt resource value: 0x7f1101a2
			public const int abc_activitychooserview_choose_application = 2131689890;
			
			// aapt resource value: 0x7f1101a1
			public const int abc_activity_chooser_view_see_all = 2131689889;
			
			// aapt resource value: 0x7f1101a3
			public const int abc_capital_off = 2131689891;
			
			// aapt resource value: 0x7f1101a4
			public const int abc_capital_on = 2131689892;
			
			// aapt resource value: 0x7f1101a5
			public const int abc_menu_alt_shortcut_label = 2131689893;
			
			// aapt resource value: 0x7f1101a6
			public const int abc_menu_ctrl_shortcut_label = 2131689894;
			
			// aapt resource value: 0x7f1101a7
			public const int abc_menu_delete_shortcut_label = 2131689895;
			
			// aapt resource value: 0x7f1101a8
			public const int abc_menu_enter_shortcut_label = 2131689896;
			
			// aapt resource value: 0x7f1101a9
			public const int abc_menu_function_shortcut_label = 2131689897;
			
			// aapt resource value: 0x7f1101aa
			public const int abc_menu_meta_shortcut_label = 2131689898;
			
			// aapt resource value: 0x7f1101ab
			public const int abc_menu_shift_shortcut_label = 2131689899;
			
			// aapt resource value: 0x7f1101ac
			public const int abc_menu_space_shortcut_label = 2131689900;
			
			// aapt resource value: 0x7f1101ad
			public const int abc_menu_sym_shortcut_label = 2131689901;
			
			// aapt resource value: 0x7f1101ae
			public const int abc_prepend_shortcut_label = 2131689902;
			
			// aapt resource value: 0x7f1101b0
			public const int abc_searchview_description_clear = 2131689904;
			
			// aapt resource value: 0x7f1101b1
			public const int abc_searchview_description_query = 2131689905;
			
			// aapt resource value: 0x7f1101b2
			public const int abc_searchview_description_search = 2131689906;
			
			// aapt resource value: 0x7f1101b3
			public const int abc_searchview_description_submit = 2131689907;
			
			// aapt resource value: 0x7f1101b4
			public const int abc_searchview_description_voice = 2131689908;
			
			// aapt resource value: 0x7f1101af
			public const int abc_search_hint = 2131689903;
			
			// aapt resource value: 0x7f1101b5
			public const int abc_shareactionprovider_share_with = 2131689909;
			
			// aapt resource value: 0x7f1101b6
			public const int abc_shareactionprovider_share_with_application = 2131689910;
			
			// aapt resource value: 0x7f1101b7
			public const int abc_toolbar_collapse_description = 2131689911;
			
			// aapt resource value: 0x7f110001
			public const int Add = 2131689473;
			
			// aapt resource value: 0x7f110002
			public const int AddAlleg = 2131689474;
			
			// aapt resource value: 0x7f110003
			public const int AddLavor = 2131689475;
			
			// aapt resource value: 0x7f110004
			public const int AddRegis = 2131689476;
			
			// aapt resource value: 0x7f110005
			public const int AddRicam = 2131689477;
			
			// aapt resource value: 0x7f110006
			public const int AddRicamNo = 2131689478;
			
			// aapt resource value: 0x7f110007
			public const int AddTipOp = 2131689479;
			
			// aapt resource value: 0x7f110008
			public const int AggiornamentoSaldo = 2131689480;
			
			// aapt resource value: 0x7f110009
			public const int AggiungiContatori = 2131689481;
			
			// aapt resource value: 0x7f11000a
			public const int AggiungiMisure = 2131689482;
			
			// aapt resource value: 0x7f11000b
			public const int Albero = 2131689483;
			
			// aapt resource value: 0x7f11000c
			public const int AllCERQtaMoreThanZero = 2131689484;
			
			// aapt resource value: 0x7f11000d
			public const int Alleg = 2131689485;
			
			// aapt resource value: 0x7f11000e
			public const int AllegGiaPres = 2131689486;
			
			// aapt resource value: 0x7f11000f
			public const int AllontanaNFC = 2131689487;
			
			// aapt resource value: 0x7f110010
			public const int AltreUscite = 2131689488;
			
			// aapt resource value: 0x7f110011
			public const int AltriIngressi = 2131689489;
			
			// aapt resource value: 0x7f1101b8
			public const int and = 2131689912;
			
			// aapt resource value: 0x7f1101b9
			public const int androidx_startup = 2131689913;
			
			// aapt resource value: 0x7f110012
			public const int AnnullaApertura = 2131689490;
			
			// aapt resource value: 0x7f110013
			public const int Annullata = 2131689491;
			
			// aapt resource value: 0x7f110016
			public const int Aperta = 2131689494;
			
			// aapt resource value: 0x7f110014
			public const int ApGall = 2131689492;
			
			// aapt resource value: 0x7f110015
			public const int ApMaps = 2131689493;
			
			// aapt resource value: 0x7f1101ba
			public const int appbar_scrolling_view_behavior = 2131689914;
			
			// aapt resource value: 0x7f110017
			public const int ApplicationName = 2131689495;
			
			// aapt resource value: 0x7f110018
			public const int ApprOFFNO = 2131689496;
			
			// aapt resource value: 0x7f110019
			public const int Approva = 2131689497;
			
			// aapt resource value: 0x7f11001a
			public const int ApprovaProgr = 2131689498;
			
			// aapt resource value: 0x7f11001b
			public const int Approvata = 2131689499;
			
			// aapt resource value: 0x7f11001c
			public const int Approvazione = 2131689500;
			
			// aapt resource value: 0x7f11001d
			public const int ApprovazioneFallita = 2131689501;
			
			// aapt resource value: 0x7f11001f
			public const int Apri = 2131689503;
			
			// aapt resource value: 0x7f11001e
			public const int AprOFFNO = 2131689502;
			
			// aapt resource value: 0x7f110020
			public const int AskFermo = 2131689504;
			
			// aapt resource value: 0x7f110021
			public const int AssegnataA = 2131689505;
			
			// aapt resource value: 0x7f110022
			public const int Assegnatario = 2131689506;
			
			// aapt resource value: 0x7f110023
			public const int Assenti = 2131689507;
			
			// aapt resource value: 0x7f110024
			public const int AtLeastOneCER = 2131689508;
			
			// aapt resource value: 0x7f110025
			public const int Autista = 2131689509;
			
			// aapt resource value: 0x7f110027
			public const int Autom = 2131689511;
			
			// aapt resource value: 0x7f1101bb
			public const int autorizScadGiornoChiusura = 2131689915;
			
			// aapt resource value: 0x7f1101bc
			public const int autorizScadIl = 2131689916;
			
			// aapt resource value: 0x7f110028
			public const int Autorizzazione = 2131689512;
			
			// aapt resource value: 0x7f110026
			public const int AutoUpdateCER = 2131689510;
			
			// aapt resource value: 0x7f110000
			public const int AValle = 2131689472;
			
			// aapt resource value: 0x7f110029
			public const int Avanti = 2131689513;
			
			// aapt resource value: 0x7f11002a
			public const int AvanzaStato = 2131689514;
			
			// aapt resource value: 0x7f11002b
			public const int Back = 2131689515;
			
			// aapt resource value: 0x7f1101c2
			public const int bottomsheet_action_collapse = 2131689922;
			
			// aapt resource value: 0x7f1101c3
			public const int bottomsheet_action_expand = 2131689923;
			
			// aapt resource value: 0x7f1101c4
			public const int bottomsheet_action_expand_halfway = 2131689924;
			
			// aapt resource value: 0x7f1101c5
			public const int bottomsheet_drag_handle_clicked = 2131689925;
			
			// aapt resource value: 0x7f1101c6
			public const int bottomsheet_drag_handle_content_description = 2131689926;
			
			// aapt resource value: 0x7f1101bd
			public const int bottom_sheet_behavior = 2131689917;
			
			// aapt resource value: 0x7f1101be
			public const int bottom_sheet_collapse_description = 2131689918;
			
			// aapt resource value: 0x7f1101bf
			public const int bottom_sheet_dismiss_description = 2131689919;
			
			// aapt resource value: 0x7f1101c0
			public const int bottom_sheet_drag_handle_description = 2131689920;
			
			// aapt resource value: 0x7f1101c1
			public const int bottom_sheet_expand_description = 2131689921;
			
			// aapt resource value: 0x7f1101c7
			public const int call_notification_answer_action = 2131689927;
			
			// aapt resource value: 0x7f1101c8
			public const int call_notification_answer_video_action = 2131689928;
			
			// aapt resource value: 0x7f1101c9
			public const int call_notification_decline_action = 2131689929;
			
			// aapt resource value: 0x7f1101ca
			public const int call_notification_hang_up_action = 2131689930;
			
			// aapt resource value: 0x7f1101cb
			public const int call_notification_incoming_text = 2131689931;
			
			// aapt resource value: 0x7f1101cc
			public const int call_notification_ongoing_text = 2131689932;
			
			// aapt resource value: 0x7f1101cd
			public const int call_notification_screening_text = 2131689933;
			
			// aapt resource value: 0x7f110031
			public const int Cambia = 2131689521;
			
			// aapt resource value: 0x7f110032
			public const int Campione = 2131689522;
			
			// aapt resource value: 0x7f110033
			public const int CampioneSuperato = 2131689523;
			
			// aapt resource value: 0x7f110034
			public const int CampoDiRicerca = 2131689524;
			
			// aapt resource value: 0x7f1101ce
			public const int cancel = 2131689934;
			
			// aapt resource value: 0x7f110035
			public const int CannotEditForResp = 2131689525;
			
			// aapt resource value: 0x7f110036
			public const int CannotLavMisGroup = 2131689526;
			
			// aapt resource value: 0x7f110037
			public const int CannotRicMatrGroup = 2131689527;
			
			// aapt resource value: 0x7f110038
			public const int CarCreated = 2131689528;
			
			// aapt resource value: 0x7f11003d
			public const int Carichi = 2131689533;
			
			// aapt resource value: 0x7f110039
			public const int CarRifDep = 2131689529;
			
			// aapt resource value: 0x7f11003a
			public const int CarSended = 2131689530;
			
			// aapt resource value: 0x7f11003b
			public const int CarUpdated = 2131689531;
			
			// aapt resource value: 0x7f11003c
			public const int CarUpdtOrInsert = 2131689532;
			
			// aapt resource value: 0x7f11002c
			public const int CD = 2131689516;
			
			// aapt resource value: 0x7f11002d
			public const int CER = 2131689517;
			
			// aapt resource value: 0x7f11003f
			public const int Cerca = 2131689535;
			
			// aapt resource value: 0x7f110040
			public const int CercaElem = 2131689536;
			
			// aapt resource value: 0x7f11003e
			public const int CerNoExist = 2131689534;
			
			// aapt resource value: 0x7f110041
			public const int ChangeAndSuspend = 2131689537;
			
			// aapt resource value: 0x7f110042
			public const int ChangeLog = 2131689538;
			
			// aapt resource value: 0x7f110043
			public const int ChangeResp = 2131689539;
			
			// aapt resource value: 0x7f1101cf
			public const int character_counter_content_description = 2131689935;
			
			// aapt resource value: 0x7f1101d0
			public const int character_counter_overflowed_content_description = 2131689936;
			
			// aapt resource value: 0x7f1101d1
			public const int character_counter_pattern = 2131689937;
			
			// aapt resource value: 0x7f110044
			public const int CheckedAggregatoFalse = 2131689540;
			
			// aapt resource value: 0x7f110045
			public const int Chiudi = 2131689541;
			
			// aapt resource value: 0x7f110046
			public const int Chiusa = 2131689542;
			
			// aapt resource value: 0x7f110047
			public const int Chiusura = 2131689543;
			
			// aapt resource value: 0x7f110048
			public const int Chkconn = 2131689544;
			
			// aapt resource value: 0x7f110049
			public const int Cicli = 2131689545;
			
			// aapt resource value: 0x7f11002e
			public const int CL = 2131689518;
			
			// aapt resource value: 0x7f1101d2
			public const int clear_text_end_icon_content_description = 2131689938;
			
			// aapt resource value: 0x7f1101d3
			public const int close_drawer = 2131689939;
			
			// aapt resource value: 0x7f1101d4
			public const int close_sheet = 2131689940;
			
			// aapt resource value: 0x7f11004a
			public const int CodDep = 2131689546;
			
			// aapt resource value: 0x7f11004b
			public const int CodEER = 2131689547;
			
			// aapt resource value: 0x7f11004e
			public const int Codice = 2131689550;
			
			// aapt resource value: 0x7f11004f
			public const int CodiceAlternativo = 2131689551;
			
			// aapt resource value: 0x7f11004c
			public const int CodScannedError = 2131689548;
			
			// aapt resource value: 0x7f11004d
			public const int CodTraspMancante = 2131689549;
			
			// aapt resource value: 0x7f110050
			public const int Cognome = 2131689552;
			
			// aapt resource value: 0x7f1101d5
			public const int collapsed = 2131689941;
			
			// aapt resource value: 0x7f110051
			public const int Completamento = 2131689553;
			
			// aapt resource value: 0x7f110052
			public const int Componente = 2131689554;
			
			// aapt resource value: 0x7f1101d6
			public const int com_crashlytics_android_build_id = 2131689942;
			
			// aapt resource value: 0x7f110053
			public const int Cond = 2131689555;
			
			// aapt resource value: 0x7f110056
			public const int Conferma = 2131689558;
			
			// aapt resource value: 0x7f110057
			public const int Confermata = 2131689559;
			
			// aapt resource value: 0x7f110058
			public const int Confirm = 2131689560;
			
			// aapt resource value: 0x7f110054
			public const int ConfMan = 2131689556;
			
			// aapt resource value: 0x7f110055
			public const int ConfOFFNO = 2131689557;
			
			// aapt resource value: 0x7f110059
			public const int Consuntiva = 2131689561;
			
			// aapt resource value: 0x7f11005a
			public const int Consuntivata = 2131689562;
			
			// aapt resource value: 0x7f11005b
			public const int Consuntivazione = 2131689563;
			
			// aapt resource value: 0x7f11005c
			public const int Contatore = 2131689564;
			
			// aapt resource value: 0x7f11005d
			public const int ContatoreAssociato = 2131689565;
			
			// aapt resource value: 0x7f11005e
			public const int Contatori = 2131689566;
			
			// aapt resource value: 0x7f11005f
			public const int Contenitore = 2131689567;
			
			// aapt resource value: 0x7f110060
			public const int Contenitori = 2131689568;
			
			// aapt resource value: 0x7f110063
			public const int Controllo = 2131689571;
			
			// aapt resource value: 0x7f110064
			public const int ControlloPeso = 2131689572;
			
			// aapt resource value: 0x7f110061
			public const int ControlPITTAss = 2131689569;
			
			// aapt resource value: 0x7f110062
			public const int ControlPITTPres = 2131689570;
			
			// aapt resource value: 0x7f1101d7
			public const int copy = 2131689943;
			
			// aapt resource value: 0x7f1101d8
			public const int copy_toast_msg = 2131689944;
			
			// aapt resource value: 0x7f110065
			public const int Corr = 2131689573;
			
			// aapt resource value: 0x7f110066
			public const int Corrett = 2131689574;
			
			// aapt resource value: 0x7f11002f
			public const int CR = 2131689519;
			
			// aapt resource value: 0x7f110067
			public const int CreaCar = 2131689575;
			
			// aapt resource value: 0x7f110068
			public const int CreaMatricola = 2131689576;
			
			// aapt resource value: 0x7f110069
			public const int CreaMov = 2131689577;
			
			// aapt resource value: 0x7f11006a
			public const int Create = 2131689578;
			
			// aapt resource value: 0x7f11006b
			public const int CreateOne = 2131689579;
			
			// aapt resource value: 0x7f11006c
			public const int Creation = 2131689580;
			
			// aapt resource value: 0x7f11006d
			public const int CrezLocale = 2131689581;
			
			// aapt resource value: 0x7f11006e
			public const int CrezOnline = 2131689582;
			
			// aapt resource value: 0x7f110030
			public const int CSGuasto = 2131689520;
			
			// aapt resource value: 0x7f11006f
			public const int DaRegis = 2131689583;
			
			// aapt resource value: 0x7f110070
			public const int DataForm = 2131689584;
			
			// aapt resource value: 0x7f110071
			public const int DataInizioPrecedente = 2131689585;
			
			// aapt resource value: 0x7f110072
			public const int DataInvio = 2131689586;
			
			// aapt resource value: 0x7f110073
			public const int DataRilevazione = 2131689587;
			
			// aapt resource value: 0x7f110074
			public const int DataRitiro = 2131689588;
			
			// aapt resource value: 0x7f110075
			public const int DataUltRilev = 2131689589;
			
			// aapt resource value: 0x7f110076
			public const int Date = 2131689590;
			
			// aapt resource value: 0x7f1101d9
			public const int date_input_headline = 2131689945;
			
			// aapt resource value: 0x7f1101da
			public const int date_input_headline_description = 2131689946;
			
			// aapt resource value: 0x7f1101db
			public const int date_input_invalid_for_pattern = 2131689947;
			
			// aapt resource value: 0x7f1101dc
			public const int date_input_invalid_not_allowed = 2131689948;
			
			// aapt resource value: 0x7f1101dd
			public const int date_input_invalid_year_range = 2131689949;
			
			// aapt resource value: 0x7f1101de
			public const int date_input_label = 2131689950;
			
			// aapt resource value: 0x7f1101df
			public const int date_input_no_input_description = 2131689951;
			
			// aapt resource value: 0x7f1101e0
			public const int date_input_title = 2131689952;
			
			// aapt resource value: 0x7f1101e1
			public const int date_picker_headline = 2131689953;
			
			// aapt resource value: 0x7f1101e2
			public const int date_picker_headline_description = 2131689954;
			
			// aapt resource value: 0x7f1101e3
			public const int date_picker_navigate_to_year_description = 2131689955;
			
			// aapt resource value: 0x7f1101e4
			public const int date_picker_no_selection_description = 2131689956;
			
			// aapt resource value: 0x7f1101e5
			public const int date_picker_scroll_to_earlier_years = 2131689957;
			
			// aapt resource value: 0x7f1101e6
			public const int date_picker_scroll_to_later_years = 2131689958;
			
			// aapt resource value: 0x7f1101e7
			public const int date_picker_switch_to_calendar_mode = 2131689959;
			
			// aapt resource value: 0x7f1101e8
			public const int date_picker_switch_to_day_selection = 2131689960;
			
			// aapt resource value: 0x7f1101e9
			public const int date_picker_switch_to_input_mode = 2131689961;
			
			// aapt resource value: 0x7f1101ea
			public const int date_picker_switch_to_next_month = 2131689962;
			
			// aapt resource value: 0x7f1101eb
			public const int date_picker_switch_to_previous_month = 2131689963;
			
			// aapt resource value: 0x7f1101ec
			public const int date_picker_switch_to_year_selection = 2131689964;
			
			// aapt resource value: 0x7f1101ed
			public const int date_picker_title = 2131689965;
			
			// aapt resource value: 0x7f1101ee
			public const int date_picker_today_description = 2131689966;
			
			// aapt resource value: 0x7f1101ef
			public const int date_picker_year_picker_pane_title = 2131689967;
			
			// aapt resource value: 0x7f1101f0
			public const int date_range_input_invalid_range_input = 2131689968;
			
			// aapt resource value: 0x7f1101f1
			public const int date_range_input_title = 2131689969;
			
			// aapt resource value: 0x7f1101f2
			public const int date_range_picker_day_in_range = 2131689970;
			
			// aapt resource value: 0x7f1101f3
			public const int date_range_picker_end_headline = 2131689971;
			
			// aapt resource value: 0x7f1101f4
			public const int date_range_picker_scroll_to_next_month = 2131689972;
			
			// aapt resource value: 0x7f1101f5
			public const int date_range_picker_scroll_to_previous_month = 2131689973;
			
			// aapt resource value: 0x7f1101f6
			public const int date_range_picker_start_headline = 2131689974;
			
			// aapt resource value: 0x7f1101f7
			public const int date_range_picker_title = 2131689975;
			
			// aapt resource value: 0x7f110077
			public const int Dati = 2131689591;
			
			// aapt resource value: 0x7f110078
			public const int DbUpdating = 2131689592;
			
			// aapt resource value: 0x7f1101f8
			public const int default_error_message = 2131689976;
			
			// aapt resource value: 0x7f1101f9
			public const int default_popup_window_title = 2131689977;
			
			// aapt resource value: 0x7f1101fa
			public const int delDb = 2131689978;
			
			// aapt resource value: 0x7f1101fb
			public const int delDb2 = 2131689979;
			
			// aapt resource value: 0x7f1101fc
			public const int delDb3 = 2131689980;
			
			// aapt resource value: 0x7f110079
			public const int Delete = 2131689593;
			
			// aapt resource value: 0x7f11007a
			public const int DepNoExist = 2131689594;
			
			// aapt resource value: 0x7f11007b
			public const int Deposito = 2131689595;
			
			// aapt resource value: 0x7f11007c
			public const int DepositoTemp = 2131689596;
			
			// aapt resource value: 0x7f1101fd
			public const int desc = 2131689981;
			
			// aapt resource value: 0x7f11007d
			public const int DescElement = 2131689597;
			
			// aapt resource value: 0x7f11007e
			public const int Destinatario = 2131689598;
			
			// aapt resource value: 0x7f11007f
			public const int Destinazione = 2131689599;
			
			// aapt resource value: 0x7f110080
			public const int Dettagli = 2131689600;
			
			// aapt resource value: 0x7f110081
			public const int DettagliCER = 2131689601;
			
			// aapt resource value: 0x7f110082
			public const int DettagliElem = 2131689602;
			
			// aapt resource value: 0x7f1101fe
			public const int dialog = 2131689982;
			
			// aapt resource value: 0x7f110083
			public const int Doc = 2131689603;
			
			// aapt resource value: 0x7f110084
			public const int DoublePress = 2131689604;
			
			// aapt resource value: 0x7f1101ff
			public const int dropdown_menu = 2131689983;
			
			// aapt resource value: 0x7f110085
			public const int Dwg = 2131689605;
			
			// aapt resource value: 0x7f110086
			public const int Element = 2131689606;
			
			// aapt resource value: 0x7f110087
			public const int Elementi = 2131689607;
			
			// aapt resource value: 0x7f110088
			public const int Emessa = 2131689608;
			
			// aapt resource value: 0x7f110089
			public const int EnteRich = 2131689609;
			
			// aapt resource value: 0x7f11008a
			public const int ErrOnConf = 2131689610;
			
			// aapt resource value: 0x7f110200
			public const int error_a11y_label = 2131689984;
			
			// aapt resource value: 0x7f110201
			public const int error_icon_content_description = 2131689985;
			
			// aapt resource value: 0x7f11008b
			public const int EsecutoreResponsabile = 2131689611;
			
			// aapt resource value: 0x7f11008c
			public const int Esito = 2131689612;
			
			// aapt resource value: 0x7f110203
			public const int expanded = 2131689987;
			
			// aapt resource value: 0x7f110202
			public const int expand_button_title = 2131689986;
			
			// aapt resource value: 0x7f110204
			public const int exposed_dropdown_menu_content_description = 2131689988;
			
			// aapt resource value: 0x7f110205
			public const int fab_transformation_scrim_behavior = 2131689989;
			
			// aapt resource value: 0x7f110206
			public const int fab_transformation_sheet_behavior = 2131689990;
			
			// aapt resource value: 0x7f110207
			public const int fallback_menu_item_copy_link = 2131689991;
			
			// aapt resource value: 0x7f110208
			public const int fallback_menu_item_open_in_browser = 2131689992;
			
			// aapt resource value: 0x7f110209
			public const int fallback_menu_item_share_link = 2131689993;
			
			// aapt resource value: 0x7f11008d
			public const int FermoMach = 2131689613;
			
			// aapt resource value: 0x7f11008e
			public const int FillAll = 2131689614;
			
			// aapt resource value: 0x7f11008f
			public const int FiltriAvanzati = 2131689615;
			
			// aapt resource value: 0x7f110090
			public const int FinoA = 2131689616;
			
			// aapt resource value: 0x7f110091
			public const int FinoAOggi = 2131689617;
			
			// aapt resource value: 0x7f110092
			public const int FirmaCome = 2131689618;
			
			// aapt resource value: 0x7f110093
			public const int FirmaRichiesta = 2131689619;
			
			// aapt resource value: 0x7f110094
			public const int Firme = 2131689620;
			
			// aapt resource value: 0x7f110095
			public const int FirstTime = 2131689621;
			
			// aapt resource value: 0x7f110096
			public const int FromGallery = 2131689622;
			
			// aapt resource value: 0x7f110097
			public const int FromList = 2131689623;
			
			// aapt resource value: 0x7f110098
			public const int FromPhoto = 2131689624;
			
			// aapt resource value: 0x7f110099
			public const int FromScan = 2131689625;
			
			// aapt resource value: 0x7f11009a
			public const int G = 2131689626;
			
			// aapt resource value: 0x7f11009c
			public const int GestioneManutentiva = 2131689628;
			
			// aapt resource value: 0x7f11009b
			public const int GestRifiuti = 2131689627;
			
			// aapt resource value: 0x7f11009d
			public const int Giacenze = 2131689629;
			
			// aapt resource value: 0x7f11009e
			public const int GiacenzeRicambi = 2131689630;
			
			// aapt resource value: 0x7f11009f
			public const int GiacenzeRifiuti = 2131689631;
			
			// aapt resource value: 0x7f1100a0
			public const int Glr = 2131689632;
			
			// aapt resource value: 0x7f1100a1
			public const int GoNext = 2131689633;
			
			// aapt resource value: 0x7f1100a2
			public const int Gruppo = 2131689634;
			
			// aapt resource value: 0x7f1100a3
			public const int Guasto = 2131689635;
			
			// aapt resource value: 0x7f11020a
			public const int hide_bottom_view_on_scroll_behavior = 2131689994;
			
			// aapt resource value: 0x7f11020b
			public const int icon_content_description = 2131689995;
			
			// aapt resource value: 0x7f11020c
			public const int il = 2131689996;
			
			// aapt resource value: 0x7f1100a4
			public const int IMagazziniDiversi = 2131689636;
			
			// aapt resource value: 0x7f1100a5
			public const int Img = 2131689637;
			
			// aapt resource value: 0x7f11020e
			public const int indeterminate = 2131689998;
			
			// aapt resource value: 0x7f1100a6
			public const int Indietro = 2131689638;
			
			// aapt resource value: 0x7f1100a7
			public const int IngressoXAcquisto = 2131689639;
			
			// aapt resource value: 0x7f1100aa
			public const int Inserisci = 2131689642;
			
			// aapt resource value: 0x7f1100ab
			public const int InserisciLaRilev = 2131689643;
			
			// aapt resource value: 0x7f1100ac
			public const int InsertCampiFirma = 2131689644;
			
			// aapt resource value: 0x7f1100ad
			public const int InsertCer = 2131689645;
			
			// aapt resource value: 0x7f1100ae
			public const int InsertNoteAppr = 2131689646;
			
			// aapt resource value: 0x7f1100af
			public const int InsertNoteApprovProgr = 2131689647;
			
			// aapt resource value: 0x7f1100b0
			public const int InsertNoteConf = 2131689648;
			
			// aapt resource value: 0x7f1100b1
			public const int InsertNoteValid = 2131689649;
			
			// aapt resource value: 0x7f1100a8
			public const int InsLavObb = 2131689640;
			
			// aapt resource value: 0x7f1100a9
			public const int InsRicObb = 2131689641;
			
			// aapt resource value: 0x7f1100b2
			public const int Intermediario = 2131689650;
			
			// aapt resource value: 0x7f11020d
			public const int in_progress = 2131689997;
			
			// aapt resource value: 0x7f1100b3
			public const int Ispezione = 2131689651;
			
			// aapt resource value: 0x7f11020f
			public const int item_view_role_description = 2131689999;
			
			// aapt resource value: 0x7f1100b4
			public const int LastAccess = 2131689652;
			
			// aapt resource value: 0x7f1100b5
			public const int LavCollCont = 2131689653;
			
			// aapt resource value: 0x7f1100b6
			public const int LavCollMis = 2131689654;
			
			// aapt resource value: 0x7f1100b7
			public const int LavDaSvolg = 2131689655;
			
			// aapt resource value: 0x7f1100b8
			public const int LavNo = 2131689656;
			
			// aapt resource value: 0x7f1100b9
			public const int Lavor = 2131689657;
			
			// aapt resource value: 0x7f1100bb
			public const int Lavoro = 2131689659;
			
			// aapt resource value: 0x7f1100ba
			public const int LavorYet = 2131689658;
			
			// aapt resource value: 0x7f1100bc
			public const int ListaMov = 2131689660;
			
			// aapt resource value: 0x7f1100bd
			public const int ListaRdA = 2131689661;
			
			// aapt resource value: 0x7f1100be
			public const int LoadAllegati = 2131689662;
			
			// aapt resource value: 0x7f1100bf
			public const int Loading = 2131689663;
			
			// aapt resource value: 0x7f1100c0
			public const int Lvl = 2131689664;
			
			// aapt resource value: 0x7f11021f
			public const int m3c_bottom_sheet_pane_title = 2131690015;
			
			// aapt resource value: 0x7f110210
			public const int m3_ref_typeface_brand_medium = 2131690000;
			
			// aapt resource value: 0x7f110211
			public const int m3_ref_typeface_brand_regular = 2131690001;
			
			// aapt resource value: 0x7f110212
			public const int m3_ref_typeface_plain_medium = 2131690002;
			
			// aapt resource value: 0x7f110213
			public const int m3_ref_typeface_plain_regular = 2131690003;
			
			// aapt resource value: 0x7f110214
			public const int m3_sys_motion_easing_emphasized = 2131690004;
			
			// aapt resource value: 0x7f110215
			public const int m3_sys_motion_easing_emphasized_accelerate = 2131690005;
			
			// aapt resource value: 0x7f110216
			public const int m3_sys_motion_easing_emphasized_decelerate = 2131690006;
			
			// aapt resource value: 0x7f110217
			public const int m3_sys_motion_easing_emphasized_path_data = 2131690007;
			
			// aapt resource value: 0x7f110218
			public const int m3_sys_motion_easing_legacy = 2131690008;
			
			// aapt resource value: 0x7f110219
			public const int m3_sys_motion_easing_legacy_accelerate = 2131690009;
			
			// aapt resource value: 0x7f11021a
			public const int m3_sys_motion_easing_legacy_decelerate = 2131690010;
			
			// aapt resource value: 0x7f11021b
			public const int m3_sys_motion_easing_linear = 2131690011;
			
			// aapt resource value: 0x7f11021c
			public const int m3_sys_motion_easing_standard = 2131690012;
			
			// aapt resource value: 0x7f11021d
			public const int m3_sys_motion_easing_standard_accelerate = 2131690013;
			
			// aapt resource value: 0x7f11021e
			public const int m3_sys_motion_easing_standard_decelerate = 2131690014;
			
			// aapt resource value: 0x7f1100c4
			public const int Magazzino = 2131689668;
			
			// aapt resource value: 0x7f1100c5
			public const int MagazzinoA = 2131689669;
			
			// aapt resource value: 0x7f1100c6
			public const int MagazzinoDa = 2131689670;
			
			// aapt resource value: 0x7f1100c7
			public const int Maint = 2131689671;
			
			// aapt resource value: 0x7f1100c1
			public const int MAllegGiaPres = 2131689665;
			
			// aapt resource value: 0x7f1100c8
			public const int Man = 2131689672;
			
			// aapt resource value: 0x7f1100c9
			public const int ManConfAftErr = 2131689673;
			
			// aapt resource value: 0x7f1100ca
			public const int ManConfCreatedBut = 2131689674;
			
			// aapt resource value: 0x7f1100cb
			public const int ManConfCreatedButLOC = 2131689675;
			
			// aapt resource value: 0x7f1100cc
			public const int ManCreOk = 2131689676;
			
			// aapt resource value: 0x7f1100cd
			public const int ManExist = 2131689677;
			
			// aapt resource value: 0x7f1100ce
			public const int ManGiaApprovata = 2131689678;
			
			// aapt resource value: 0x7f1100cf
			public const int ManMod = 2131689679;
			
			// aapt resource value: 0x7f1100d0
			public const int ManPassed = 2131689680;
			
			// aapt resource value: 0x7f1100d1
			public const int ManReqCreatedBut = 2131689681;
			
			// aapt resource value: 0x7f1100d2
			public const int ManReqCreatedButLOC = 2131689682;
			
			// aapt resource value: 0x7f1100d3
			public const int Mans = 2131689683;
			
			// aapt resource value: 0x7f1100d4
			public const int ManutenzioneOffline = 2131689684;
			
			// aapt resource value: 0x7f110220
			public const int material_clock_display_divider = 2131690016;
			
			// aapt resource value: 0x7f110221
			public const int material_clock_toggle_content_description = 2131690017;
			
			// aapt resource value: 0x7f110222
			public const int material_hour_24h_suffix = 2131690018;
			
			// aapt resource value: 0x7f110223
			public const int material_hour_selection = 2131690019;
			
			// aapt resource value: 0x7f110224
			public const int material_hour_suffix = 2131690020;
			
			// aapt resource value: 0x7f110225
			public const int material_minute_selection = 2131690021;
			
			// aapt resource value: 0x7f110226
			public const int material_minute_suffix = 2131690022;
			
			// aapt resource value: 0x7f110227
			public const int material_motion_easing_accelerated = 2131690023;
			
			// aapt resource value: 0x7f110228
			public const int material_motion_easing_decelerated = 2131690024;
			
			// aapt resource value: 0x7f110229
			public const int material_motion_easing_emphasized = 2131690025;
			
			// aapt resource value: 0x7f11022a
			public const int material_motion_easing_linear = 2131690026;
			
			// aapt resource value: 0x7f11022b
			public const int material_motion_easing_standard = 2131690027;
			
			// aapt resource value: 0x7f11022c
			public const int material_slider_range_end = 2131690028;
			
			// aapt resource value: 0x7f11022d
			public const int material_slider_range_start = 2131690029;
			
			// aapt resource value: 0x7f11022e
			public const int material_slider_value = 2131690030;
			
			// aapt resource value: 0x7f11022f
			public const int material_timepicker_am = 2131690031;
			
			// aapt resource value: 0x7f110230
			public const int material_timepicker_clock_mode_description = 2131690032;
			
			// aapt resource value: 0x7f110231
			public const int material_timepicker_hour = 2131690033;
			
			// aapt resource value: 0x7f110232
			public const int material_timepicker_minute = 2131690034;
			
			// aapt resource value: 0x7f110233
			public const int material_timepicker_pm = 2131690035;
			
			// aapt resource value: 0x7f110234
			public const int material_timepicker_select_time = 2131690036;
			
			// aapt resource value: 0x7f110235
			public const int material_timepicker_text_input_mode_description = 2131690037;
			
			// aapt resource value: 0x7f1100d5
			public const int MatrCont = 2131689685;
			
			// aapt resource value: 0x7f1100d6
			public const int Matricola = 2131689686;
			
			// aapt resource value: 0x7f1100d7
			public const int Matrix = 2131689687;
			
			// aapt resource value: 0x7f1100d8
			public const int Me = 2131689688;
			
			// aapt resource value: 0x7f1100d9
			public const int MeResponsabile = 2131689689;
			
			// aapt resource value: 0x7f1100c2
			public const int MFail = 2131689666;
			
			// aapt resource value: 0x7f1100c3
			public const int MG = 2131689667;
			
			// aapt resource value: 0x7f1100da
			public const int Migl = 2131689690;
			
			// aapt resource value: 0x7f1100db
			public const int Miglior = 2131689691;
			
			// aapt resource value: 0x7f1100dc
			public const int MisNotValid = 2131689692;
			
			// aapt resource value: 0x7f1100dd
			public const int Misura = 2131689693;
			
			// aapt resource value: 0x7f1100de
			public const int Misurazione = 2131689694;
			
			// aapt resource value: 0x7f1100df
			public const int Misure = 2131689695;
			
			// aapt resource value: 0x7f1100e0
			public const int Modifica = 2131689696;
			
			// aapt resource value: 0x7f1100e1
			public const int MovCreated = 2131689697;
			
			// aapt resource value: 0x7f1100e2
			public const int MovMagaz = 2131689698;
			
			// aapt resource value: 0x7f1100e3
			public const int MovSended = 2131689699;
			
			// aapt resource value: 0x7f1100e4
			public const int MovUpdated = 2131689700;
			
			// aapt resource value: 0x7f1100e5
			public const int MovUpdtOrInsert = 2131689701;
			
			// aapt resource value: 0x7f110236
			public const int mr_button_content_description = 2131690038;
			
			// aapt resource value: 0x7f110237
			public const int mr_cast_button_connected = 2131690039;
			
			// aapt resource value: 0x7f110238
			public const int mr_cast_button_connecting = 2131690040;
			
			// aapt resource value: 0x7f110239
			public const int mr_cast_button_disconnected = 2131690041;
			
			// aapt resource value: 0x7f11023a
			public const int mr_cast_dialog_title_view_placeholder = 2131690042;
			
			// aapt resource value: 0x7f11023b
			public const int mr_chooser_searching = 2131690043;
			
			// aapt resource value: 0x7f11023c
			public const int mr_chooser_title = 2131690044;
			
			// aapt resource value: 0x7f11023d
			public const int mr_controller_album_art = 2131690045;
			
			// aapt resource value: 0x7f11023e
			public const int mr_controller_casting_screen = 2131690046;
			
			// aapt resource value: 0x7f11023f
			public const int mr_controller_close_description = 2131690047;
			
			// aapt resource value: 0x7f110240
			public const int mr_controller_collapse_group = 2131690048;
			
			// aapt resource value: 0x7f110241
			public const int mr_controller_disconnect = 2131690049;
			
			// aapt resource value: 0x7f110242
			public const int mr_controller_expand_group = 2131690050;
			
			// aapt resource value: 0x7f110243
			public const int mr_controller_no_info_available = 2131690051;
			
			// aapt resource value: 0x7f110244
			public const int mr_controller_no_media_selected = 2131690052;
			
			// aapt resource value: 0x7f110245
			public const int mr_controller_pause = 2131690053;
			
			// aapt resource value: 0x7f110246
			public const int mr_controller_play = 2131690054;
			
			// aapt resource value: 0x7f110247
			public const int mr_controller_stop = 2131690055;
			
			// aapt resource value: 0x7f110248
			public const int mr_controller_stop_casting = 2131690056;
			
			// aapt resource value: 0x7f110249
			public const int mr_controller_volume_slider = 2131690057;
			
			// aapt resource value: 0x7f11024a
			public const int mr_dialog_default_group_name = 2131690058;
			
			// aapt resource value: 0x7f11024b
			public const int mr_dialog_groupable_header = 2131690059;
			
			// aapt resource value: 0x7f11024c
			public const int mr_dialog_transferable_header = 2131690060;
			
			// aapt resource value: 0x7f11024d
			public const int mr_system_route_name = 2131690061;
			
			// aapt resource value: 0x7f11024e
			public const int mr_user_route_category_name = 2131690062;
			
			// aapt resource value: 0x7f11024f
			public const int mtrl_badge_numberless_content_description = 2131690063;
			
			// aapt resource value: 0x7f110250
			public const int mtrl_checkbox_button_icon_path_checked = 2131690064;
			
			// aapt resource value: 0x7f110251
			public const int mtrl_checkbox_button_icon_path_group_name = 2131690065;
			
			// aapt resource value: 0x7f110252
			public const int mtrl_checkbox_button_icon_path_indeterminate = 2131690066;
			
			// aapt resource value: 0x7f110253
			public const int mtrl_checkbox_button_icon_path_name = 2131690067;
			
			// aapt resource value: 0x7f110254
			public const int mtrl_checkbox_button_path_checked = 2131690068;
			
			// aapt resource value: 0x7f110255
			public const int mtrl_checkbox_button_path_group_name = 2131690069;
			
			// aapt resource value: 0x7f110256
			public const int mtrl_checkbox_button_path_name = 2131690070;
			
			// aapt resource value: 0x7f110257
			public const int mtrl_checkbox_button_path_unchecked = 2131690071;
			
			// aapt resource value: 0x7f110258
			public const int mtrl_checkbox_state_description_checked = 2131690072;
			
			// aapt resource value: 0x7f110259
			public const int mtrl_checkbox_state_description_indeterminate = 2131690073;
			
			// aapt resource value: 0x7f11025a
			public const int mtrl_checkbox_state_description_unchecked = 2131690074;
			
			// aapt resource value: 0x7f11025b
			public const int mtrl_chip_close_icon_content_description = 2131690075;
			
			// aapt resource value: 0x7f11025c
			public const int mtrl_exceed_max_badge_number_content_description = 2131690076;
			
			// aapt resource value: 0x7f11025d
			public const int mtrl_exceed_max_badge_number_suffix = 2131690077;
			
			// aapt resource value: 0x7f11025e
			public const int mtrl_picker_a11y_next_month = 2131690078;
			
			// aapt resource value: 0x7f11025f
			public const int mtrl_picker_a11y_prev_month = 2131690079;
			
			// aapt resource value: 0x7f110260
			public const int mtrl_picker_announce_current_range_selection = 2131690080;
			
			// aapt resource value: 0x7f110261
			public const int mtrl_picker_announce_current_selection = 2131690081;
			
			// aapt resource value: 0x7f110262
			public const int mtrl_picker_announce_current_selection_none = 2131690082;
			
			// aapt resource value: 0x7f110263
			public const int mtrl_picker_cancel = 2131690083;
			
			// aapt resource value: 0x7f110264
			public const int mtrl_picker_confirm = 2131690084;
			
			// aapt resource value: 0x7f110265
			public const int mtrl_picker_date_header_selected = 2131690085;
			
			// aapt resource value: 0x7f110266
			public const int mtrl_picker_date_header_title = 2131690086;
			
			// aapt resource value: 0x7f110267
			public const int mtrl_picker_date_header_unselected = 2131690087;
			
			// aapt resource value: 0x7f110268
			public const int mtrl_picker_day_of_week_column_header = 2131690088;
			
			// aapt resource value: 0x7f110269
			public const int mtrl_picker_end_date_description = 2131690089;
			
			// aapt resource value: 0x7f11026a
			public const int mtrl_picker_invalid_format = 2131690090;
			
			// aapt resource value: 0x7f11026b
			public const int mtrl_picker_invalid_format_example = 2131690091;
			
			// aapt resource value: 0x7f11026c
			public const int mtrl_picker_invalid_format_use = 2131690092;
			
			// aapt resource value: 0x7f11026d
			public const int mtrl_picker_invalid_range = 2131690093;
			
			// aapt resource value: 0x7f11026e
			public const int mtrl_picker_navigate_to_current_year_description = 2131690094;
			
			// aapt resource value: 0x7f11026f
			public const int mtrl_picker_navigate_to_year_description = 2131690095;
			
			// aapt resource value: 0x7f110270
			public const int mtrl_picker_out_of_range = 2131690096;
			
			// aapt resource value: 0x7f110271
			public const int mtrl_picker_range_header_only_end_selected = 2131690097;
			
			// aapt resource value: 0x7f110272
			public const int mtrl_picker_range_header_only_start_selected = 2131690098;
			
			// aapt resource value: 0x7f110273
			public const int mtrl_picker_range_header_selected = 2131690099;
			
			// aapt resource value: 0x7f110274
			public const int mtrl_picker_range_header_title = 2131690100;
			
			// aapt resource value: 0x7f110275
			public const int mtrl_picker_range_header_unselected = 2131690101;
			
			// aapt resource value: 0x7f110276
			public const int mtrl_picker_save = 2131690102;
			
			// aapt resource value: 0x7f110277
			public const int mtrl_picker_start_date_description = 2131690103;
			
			// aapt resource value: 0x7f110278
			public const int mtrl_picker_text_input_date_hint = 2131690104;
			
			// aapt resource value: 0x7f110279
			public const int mtrl_picker_text_input_date_range_end_hint = 2131690105;
			
			// aapt resource value: 0x7f11027a
			public const int mtrl_picker_text_input_date_range_start_hint = 2131690106;
			
			// aapt resource value: 0x7f11027b
			public const int mtrl_picker_text_input_day_abbr = 2131690107;
			
			// aapt resource value: 0x7f11027c
			public const int mtrl_picker_text_input_month_abbr = 2131690108;
			
			// aapt resource value: 0x7f11027d
			public const int mtrl_picker_text_input_year_abbr = 2131690109;
			
			// aapt resource value: 0x7f11027e
			public const int mtrl_picker_today_description = 2131690110;
			
			// aapt resource value: 0x7f11027f
			public const int mtrl_picker_toggle_to_calendar_input_mode = 2131690111;
			
			// aapt resource value: 0x7f110280
			public const int mtrl_picker_toggle_to_day_selection = 2131690112;
			
			// aapt resource value: 0x7f110281
			public const int mtrl_picker_toggle_to_text_input_mode = 2131690113;
			
			// aapt resource value: 0x7f110282
			public const int mtrl_picker_toggle_to_year_selection = 2131690114;
			
			// aapt resource value: 0x7f110283
			public const int mtrl_switch_thumb_group_name = 2131690115;
			
			// aapt resource value: 0x7f110284
			public const int mtrl_switch_thumb_path_checked = 2131690116;
			
			// aapt resource value: 0x7f110285
			public const int mtrl_switch_thumb_path_morphing = 2131690117;
			
			// aapt resource value: 0x7f110286
			public const int mtrl_switch_thumb_path_name = 2131690118;
			
			// aapt resource value: 0x7f110287
			public const int mtrl_switch_thumb_path_pressed = 2131690119;
			
			// aapt resource value: 0x7f110288
			public const int mtrl_switch_thumb_path_unchecked = 2131690120;
			
			// aapt resource value: 0x7f110289
			public const int mtrl_switch_track_decoration_path = 2131690121;
			
			// aapt resource value: 0x7f11028a
			public const int mtrl_switch_track_path = 2131690122;
			
			// aapt resource value: 0x7f11028b
			public const int mtrl_timepicker_cancel = 2131690123;
			
			// aapt resource value: 0x7f11028c
			public const int mtrl_timepicker_confirm = 2131690124;
			
			// aapt resource value: 0x7f1100e6
			public const int MultiMagOff = 2131689702;
			
			// aapt resource value: 0x7f1100ed
			public const int NameIns = 2131689709;
			
			// aapt resource value: 0x7f11028f
			public const int navigation_menu = 2131690127;
			
			// aapt resource value: 0x7f11028d
			public const int nav_app_bar_navigate_up_description = 2131690125;
			
			// aapt resource value: 0x7f11028e
			public const int nav_app_bar_open_drawer_description = 2131690126;
			
			// aapt resource value: 0x7f1100e7
			public const int NContenitori = 2131689703;
			
			// aapt resource value: 0x7f1100e8
			public const int NDone = 2131689704;
			
			// aapt resource value: 0x7f1100ee
			public const int NeedScanTAG = 2131689710;
			
			// aapt resource value: 0x7f1100ef
			public const int NeedScanUBIC = 2131689711;
			
			// aapt resource value: 0x7f1100f0
			public const int Nessuno = 2131689712;
			
			// aapt resource value: 0x7f1100f4
			public const int NewestDBFound = 2131689716;
			
			// aapt resource value: 0x7f1100f1
			public const int NewMan = 2131689713;
			
			// aapt resource value: 0x7f1100f2
			public const int NewManList = 2131689714;
			
			// aapt resource value: 0x7f1100f3
			public const int NewReq = 2131689715;
			
			// aapt resource value: 0x7f1100f5
			public const int Next = 2131689717;
			
			// aapt resource value: 0x7f1100e9
			public const int NFormulario = 2131689705;
			
			// aapt resource value: 0x7f1100ea
			public const int NLette = 2131689706;
			
			// aapt resource value: 0x7f1100eb
			public const int NLetti = 2131689707;
			
			// aapt resource value: 0x7f1100f6
			public const int NoCarFound = 2131689718;
			
			// aapt resource value: 0x7f1100f8
			public const int NoContinue = 2131689720;
			
			// aapt resource value: 0x7f1100f7
			public const int NoContPres = 2131689719;
			
			// aapt resource value: 0x7f1100f9
			public const int NoMagVisibili = 2131689721;
			
			// aapt resource value: 0x7f1100fc
			public const int Nome = 2131689724;
			
			// aapt resource value: 0x7f1100fd
			public const int Nominativo = 2131689725;
			
			// aapt resource value: 0x7f1100fa
			public const int NoMovFound = 2131689722;
			
			// aapt resource value: 0x7f1100fe
			public const int NonPianif = 2131689726;
			
			// aapt resource value: 0x7f1100ff
			public const int NonPuoiApprovare = 2131689727;
			
			// aapt resource value: 0x7f110100
			public const int NonPuoiFirmareIlPassaggioDiStato = 2131689728;
			
			// aapt resource value: 0x7f1100fb
			public const int NoResult = 2131689723;
			
			// aapt resource value: 0x7f110104
			public const int Note = 2131689732;
			
			// aapt resource value: 0x7f110105
			public const int NoteAppr = 2131689733;
			
			// aapt resource value: 0x7f110106
			public const int NoteApprovProgr = 2131689734;
			
			// aapt resource value: 0x7f110107
			public const int NoteConf = 2131689735;
			
			// aapt resource value: 0x7f110108
			public const int NoteCons = 2131689736;
			
			// aapt resource value: 0x7f110109
			public const int NoteObbligatorie = 2131689737;
			
			// aapt resource value: 0x7f11010a
			public const int NoteRic = 2131689738;
			
			// aapt resource value: 0x7f11010b
			public const int NoteValid = 2131689739;
			
			// aapt resource value: 0x7f110101
			public const int NotRead = 2131689729;
			
			// aapt resource value: 0x7f110102
			public const int NotWebServ = 2131689730;
			
			// aapt resource value: 0x7f110103
			public const int NotWrite = 2131689731;
			
			// aapt resource value: 0x7f110290
			public const int not_selected = 2131690128;
			
			// aapt resource value: 0x7f110291
			public const int not_set = 2131690129;
			
			// aapt resource value: 0x7f1100ec
			public const int NP = 2131689708;
			
			// aapt resource value: 0x7f11010c
			public const int Num = 2131689740;
			
			// aapt resource value: 0x7f11010d
			public const int NumMan = 2131689741;
			
			// aapt resource value: 0x7f11010e
			public const int NuovoCaricoDep = 2131689742;
			
			// aapt resource value: 0x7f110292
			public const int nuovoReso = 2131690130;
			
			// aapt resource value: 0x7f11010f
			public const int NuovoRitiro = 2131689743;
			
			// aapt resource value: 0x7f110110
			public const int ODL = 2131689744;
			
			// aapt resource value: 0x7f110112
			public const int Odls = 2131689746;
			
			// aapt resource value: 0x7f110113
			public const int OffnotOk = 2131689747;
			
			// aapt resource value: 0x7f110114
			public const int Oggi = 2131689748;
			
			// aapt resource value: 0x7f110293
			public const int off = 2131690131;
			
			// aapt resource value: 0x7f110115
			public const int Operatori = 2131689749;
			
			// aapt resource value: 0x7f110116
			public const int Ore = 2131689750;
			
			// aapt resource value: 0x7f110294
			public const int on = 2131690132;
			
			// aapt resource value: 0x7f110111
			public const int ORicam = 2131689745;
			
			// aapt resource value: 0x7f110295
			public const int overflow_tab_title = 2131690133;
			
			// aapt resource value: 0x7f110117
			public const int PA = 2131689751;
			
			// aapt resource value: 0x7f110296
			public const int password_toggle_content_description = 2131690134;
			
			// aapt resource value: 0x7f110297
			public const int patentScadGiornoChiusura = 2131690135;
			
			// aapt resource value: 0x7f110298
			public const int patentScadIl = 2131690136;
			
			// aapt resource value: 0x7f11011a
			public const int PathElem = 2131689754;
			
			// aapt resource value: 0x7f110299
			public const int path_password_eye = 2131690137;
			
			// aapt resource value: 0x7f11029a
			public const int path_password_eye_mask_strike_through = 2131690138;
			
			// aapt resource value: 0x7f11029b
			public const int path_password_eye_mask_visible = 2131690139;
			
			// aapt resource value: 0x7f11029c
			public const int path_password_strike_through = 2131690140;
			
			// aapt resource value: 0x7f110118
			public const int PD = 2131689752;
			
			// aapt resource value: 0x7f11011b
			public const int Periodo = 2131689755;
			
			// aapt resource value: 0x7f11011c
			public const int PesoVer = 2131689756;
			
			// aapt resource value: 0x7f11011d
			public const int Pittogrammi = 2131689757;
			
			// aapt resource value: 0x7f11011e
			public const int PlaceOnNFC = 2131689758;
			
			// aapt resource value: 0x7f11011f
			public const int Pred = 2131689759;
			
			// aapt resource value: 0x7f11029d
			public const int preference_copied = 2131690141;
			
			// aapt resource value: 0x7f110120
			public const int Prelievi = 2131689760;
			
			// aapt resource value: 0x7f110121
			public const int Presenti = 2131689761;
			
			// aapt resource value: 0x7f110126
			public const int PrevistaIl = 2131689766;
			
			// aapt resource value: 0x7f110123
			public const int PrevNode = 2131689763;
			
			// aapt resource value: 0x7f110122
			public const int PrevNoP = 2131689762;
			
			// aapt resource value: 0x7f110124
			public const int PrevNp = 2131689764;
			
			// aapt resource value: 0x7f110125
			public const int PrevProg = 2131689765;
			
			// aapt resource value: 0x7f110127
			public const int Priority = 2131689767;
			
			// aapt resource value: 0x7f110128
			public const int Programma = 2131689768;
			
			// aapt resource value: 0x7f110129
			public const int Programmata = 2131689769;
			
			// aapt resource value: 0x7f110119
			public const int PT = 2131689753;
			
			// aapt resource value: 0x7f11012a
			public const int QMese = 2131689770;
			
			// aapt resource value: 0x7f11012b
			public const int Qta = 2131689771;
			
			// aapt resource value: 0x7f11012c
			public const int QtaResa = 2131689772;
			
			// aapt resource value: 0x7f11012d
			public const int Qty = 2131689773;
			
			// aapt resource value: 0x7f11029e
			public const int range_end = 2131690142;
			
			// aapt resource value: 0x7f11029f
			public const int range_start = 2131690143;
			
			// aapt resource value: 0x7f11012e
			public const int Recupero = 2131689774;
			
			// aapt resource value: 0x7f110130
			public const int Registrazioni = 2131689776;
			
			// aapt resource value: 0x7f110131
			public const int RegistrazioniDaSvolgere = 2131689777;
			
			// aapt resource value: 0x7f11012f
			public const int RegVal = 2131689775;
			
			// aapt resource value: 0x7f110132
			public const int Reopen = 2131689778;
			
			// aapt resource value: 0x7f110133
			public const int ReqLst = 2131689779;
			
			// aapt resource value: 0x7f110134
			public const int Resi = 2131689780;
			
			// aapt resource value: 0x7f1102a0
			public const int retDB = 2131690144;
			
			// aapt resource value: 0x7f110145
			public const int Ricam = 2131689797;
			
			// aapt resource value: 0x7f110146
			public const int RicamNo = 2131689798;
			
			// aapt resource value: 0x7f110147
			public const int RicamValObb = 2131689799;
			
			// aapt resource value: 0x7f110148
			public const int RicamYet = 2131689800;
			
			// aapt resource value: 0x7f110135
			public const int RicAutista = 2131689781;
			
			// aapt resource value: 0x7f110136
			public const int RicAutoriz = 2131689782;
			
			// aapt resource value: 0x7f110137
			public const int RicCausali = 2131689783;
			
			// aapt resource value: 0x7f110138
			public const int RicCont = 2131689784;
			
			// aapt resource value: 0x7f110139
			public const int RicContator = 2131689785;
			
			// aapt resource value: 0x7f11013a
			public const int RicDep = 2131689786;
			
			// aapt resource value: 0x7f11013b
			public const int RicDest = 2131689787;
			
			// aapt resource value: 0x7f11013c
			public const int RicEER = 2131689788;
			
			// aapt resource value: 0x7f110149
			public const int Ricerca = 2131689801;
			
			// aapt resource value: 0x7f11014a
			public const int Richiesta = 2131689802;
			
			// aapt resource value: 0x7f11014b
			public const int RichiestaDiRitiroChiusa = 2131689803;
			
			// aapt resource value: 0x7f11014c
			public const int RichiestaRitiro = 2131689804;
			
			// aapt resource value: 0x7f11014d
			public const int Richieste = 2131689805;
			
			// aapt resource value: 0x7f11014e
			public const int RichiesteRitiro = 2131689806;
			
			// aapt resource value: 0x7f11013d
			public const int RicInter = 2131689789;
			
			// aapt resource value: 0x7f11013e
			public const int RicLavor = 2131689790;
			
			// aapt resource value: 0x7f11013f
			public const int RicMis = 2131689791;
			
			// aapt resource value: 0x7f110140
			public const int RicOper = 2131689792;
			
			// aapt resource value: 0x7f110141
			public const int RicRicam = 2131689793;
			
			// aapt resource value: 0x7f110142
			public const int RicTarga = 2131689794;
			
			// aapt resource value: 0x7f110143
			public const int RicTipOp = 2131689795;
			
			// aapt resource value: 0x7f110144
			public const int RicTras = 2131689796;
			
			// aapt resource value: 0x7f110150
			public const int Rifiuti = 2131689808;
			
			// aapt resource value: 0x7f11014f
			public const int RifPresMezzo = 2131689807;
			
			// aapt resource value: 0x7f110152
			public const int Rilevazione = 2131689810;
			
			// aapt resource value: 0x7f110151
			public const int RilevInferiore = 2131689809;
			
			// aapt resource value: 0x7f110153
			public const int Riprendi = 2131689811;
			
			// aapt resource value: 0x7f110154
			public const int RitCloseQ = 2131689812;
			
			// aapt resource value: 0x7f110155
			public const int Save = 2131689813;
			
			// aapt resource value: 0x7f110156
			public const int SaveCred = 2131689814;
			
			// aapt resource value: 0x7f1102a1
			public const int scadenzaNotSet = 2131690145;
			
			// aapt resource value: 0x7f110158
			public const int Scadute = 2131689816;
			
			// aapt resource value: 0x7f1102a2
			public const int scanQRorBarcode = 2131690146;
			
			// aapt resource value: 0x7f110159
			public const int ScanTAG = 2131689817;
			
			// aapt resource value: 0x7f11015a
			public const int ScanType = 2131689818;
			
			// aapt resource value: 0x7f11015b
			public const int ScanUBIC = 2131689819;
			
			// aapt resource value: 0x7f110157
			public const int ScTcn = 2131689815;
			
			// aapt resource value: 0x7f1102a5
			public const int searchbar_scrolling_view_behavior = 2131690149;
			
			// aapt resource value: 0x7f1102a6
			public const int searchview_clear_text_content_description = 2131690150;
			
			// aapt resource value: 0x7f1102a7
			public const int searchview_navigation_content_description = 2131690151;
			
			// aapt resource value: 0x7f1102a3
			public const int search_bar_search = 2131690147;
			
			// aapt resource value: 0x7f1102a4
			public const int search_menu_title = 2131690148;
			
			// aapt resource value: 0x7f11015c
			public const int SecondaTarga = 2131689820;
			
			// aapt resource value: 0x7f11015d
			public const int SeeAll = 2131689821;
			
			// aapt resource value: 0x7f1102a8
			public const int selectEl = 2131690152;
			
			// aapt resource value: 0x7f1102a9
			public const int selected = 2131690153;
			
			// aapt resource value: 0x7f11015f
			public const int Select = 2131689823;
			
			// aapt resource value: 0x7f110160
			public const int SelectAll = 2131689824;
			
			// aapt resource value: 0x7f110161
			public const int SelectMatrCont = 2131689825;
			
			// aapt resource value: 0x7f110162
			public const int SelezionaElemento = 2131689826;
			
			// aapt resource value: 0x7f11015e
			public const int SelTipOp = 2131689822;
			
			// aapt resource value: 0x7f110163
			public const int SendCar = 2131689827;
			
			// aapt resource value: 0x7f110164
			public const int SendDB = 2131689828;
			
			// aapt resource value: 0x7f110166
			public const int SendingDB = 2131689830;
			
			// aapt resource value: 0x7f110165
			public const int SendMov = 2131689829;
			
			// aapt resource value: 0x7f110167
			public const int ServerNonROra = 2131689831;
			
			// aapt resource value: 0x7f110168
			public const int ServiceNotReachable = 2131689832;
			
			// aapt resource value: 0x7f110169
			public const int SetDate = 2131689833;
			
			// aapt resource value: 0x7f11016a
			public const int SetHour = 2131689834;
			
			// aapt resource value: 0x7f11016b
			public const int SetRead = 2131689835;
			
			// aapt resource value: 0x7f11016c
			public const int SetRitiroDurata = 2131689836;
			
			// aapt resource value: 0x7f11016d
			public const int Show = 2131689837;
			
			// aapt resource value: 0x7f11016e
			public const int Shure = 2131689838;
			
			// aapt resource value: 0x7f1102aa
			public const int side_sheet_accessibility_pane_title = 2131690154;
			
			// aapt resource value: 0x7f1102ab
			public const int side_sheet_behavior = 2131690155;
			
			// aapt resource value: 0x7f11016f
			public const int Sign = 2131689839;
			
			// aapt resource value: 0x7f1102ac
			public const int signature_pad_caption_text = 2131690156;
			
			// aapt resource value: 0x7f1102ad
			public const int signature_pad_clear_label_text = 2131690157;
			
			// aapt resource value: 0x7f1102ae
			public const int signature_pad_prompt_text = 2131690158;
			
			// aapt resource value: 0x7f110170
			public const int Smaltimento = 2131689840;
			
			// aapt resource value: 0x7f1102af
			public const int snackbar_dismiss = 2131690159;
			
			// aapt resource value: 0x7f110171
			public const int Sospesa = 2131689841;
			
			// aapt resource value: 0x7f110172
			public const int StartRFIDSearch = 2131689842;
			
			// aapt resource value: 0x7f110173
			public const int Stato = 2131689843;
			
			// aapt resource value: 0x7f1102b0
			public const int status_bar_notification_info_overflow = 2131690160;
			
			// aapt resource value: 0x7f110174
			public const int Storico = 2131689844;
			
			// aapt resource value: 0x7f1102b1
			public const int suggestions_available = 2131690161;
			
			// aapt resource value: 0x7f1102b2
			public const int summary_collapsed_preference_list = 2131690162;
			
			// aapt resource value: 0x7f110175
			public const int SupervisoreRiesaminatore = 2131689845;
			
			// aapt resource value: 0x7f110176
			public const int Suspend = 2131689846;
			
			// aapt resource value: 0x7f110177
			public const int Svolgimento = 2131689847;
			
			// aapt resource value: 0x7f110178
			public const int Svolto = 2131689848;
			
			// aapt resource value: 0x7f1102b3
			public const int switch_role = 2131690163;
			
			// aapt resource value: 0x7f110179
			public const int Sync = 2131689849;
			
			// aapt resource value: 0x7f1102b4
			public const int syncA = 2131690164;
			
			// aapt resource value: 0x7f11017a
			public const int SyncAllegati = 2131689850;
			
			// aapt resource value: 0x7f11017b
			public const int SyncFail = 2131689851;
			
			// aapt resource value: 0x7f11017c
			public const int SyncOk = 2131689852;
			
			// aapt resource value: 0x7f11017d
			public const int SyncPart = 2131689853;
			
			// aapt resource value: 0x7f1102b5
			public const int tab = 2131690165;
			
			// aapt resource value: 0x7f11017e
			public const int TapInfo = 2131689854;
			
			// aapt resource value: 0x7f11017f
			public const int Targa = 2131689855;
			
			// aapt resource value: 0x7f110180
			public const int TargaAlready = 2131689856;
			
			// aapt resource value: 0x7f1102b6
			public const int template_percent = 2131690166;
			
			// aapt resource value: 0x7f110181
			public const int TempoDiLav = 2131689857;
			
			// aapt resource value: 0x7f110182
			public const int TestoDellaRicerca = 2131689858;
			
			// aapt resource value: 0x7f1102b7
			public const int time_picker_am = 2131690167;
			
			// aapt resource value: 0x7f1102b8
			public const int time_picker_hour = 2131690168;
			
			// aapt resource value: 0x7f1102b9
			public const int time_picker_hour_24h_suffix = 2131690169;
			
			// aapt resource value: 0x7f1102ba
			public const int time_picker_hour_selection = 2131690170;
			
			// aapt resource value: 0x7f1102bb
			public const int time_picker_hour_suffix = 2131690171;
			
			// aapt resource value: 0x7f1102bc
			public const int time_picker_hour_text_field = 2131690172;
			
			// aapt resource value: 0x7f1102bd
			public const int time_picker_minute = 2131690173;
			
			// aapt resource value: 0x7f1102be
			public const int time_picker_minute_selection = 2131690174;
			
			// aapt resource value: 0x7f1102bf
			public const int time_picker_minute_suffix = 2131690175;
			
			// aapt resource value: 0x7f1102c0
			public const int time_picker_minute_text_field = 2131690176;
			
			// aapt resource value: 0x7f1102c1
			public const int time_picker_period_toggle_description = 2131690177;
			
			// aapt resource value: 0x7f1102c2
			public const int time_picker_pm = 2131690178;
			
			// aapt resource value: 0x7f110183
			public const int TipMan = 2131689859;
			
			// aapt resource value: 0x7f1102c3
			public const int tipo = 2131690179;
			
			// aapt resource value: 0x7f110185
			public const int Tipologia = 2131689861;
			
			// aapt resource value: 0x7f110184
			public const int TipOp = 2131689860;
			
			// aapt resource value: 0x7f1102c5
			public const int tooltip_long_press_label = 2131690181;
			
			// aapt resource value: 0x7f1102c6
			public const int tooltip_pane_description = 2131690182;
			
			// aapt resource value: 0x7f1102c4
			public const int toSend = 2131690180;
			
			// aapt resource value: 0x7f110186
			public const int Totali = 2131689862;
			
			// aapt resource value: 0x7f110187
			public const int TrasferimentoMagaz = 2131689863;
			
			// aapt resource value: 0x7f110188
			public const int Trasportatore = 2131689864;
			
			// aapt resource value: 0x7f110189
			public const int Update = 2131689865;
			
			// aapt resource value: 0x7f11018a
			public const int UpdatedTo = 2131689866;
			
			// aapt resource value: 0x7f11018b
			public const int UploadDB = 2131689867;
			
			// aapt resource value: 0x7f11018c
			public const int User = 2131689868;
			
			// aapt resource value: 0x7f1102c7
			public const int v7_preference_off = 2131690183;
			
			// aapt resource value: 0x7f1102c8
			public const int v7_preference_on = 2131690184;
			
			// aapt resource value: 0x7f11018d
			public const int Val = 2131689869;
			
			// aapt resource value: 0x7f11018e
			public const int ValConta = 2131689870;
			
			// aapt resource value: 0x7f110192
			public const int Valida = 2131689874;
			
			// aapt resource value: 0x7f110193
			public const int Validazione = 2131689875;
			
			// aapt resource value: 0x7f11018f
			public const int ValIMagMax = 2131689871;
			
			// aapt resource value: 0x7f110190
			public const int ValInfMin = 2131689872;
			
			// aapt resource value: 0x7f110194
			public const int Valore = 2131689876;
			
			// aapt resource value: 0x7f110191
			public const int ValUltRilev = 2131689873;
			
			// aapt resource value: 0x7f110195
			public const int VerAtDest = 2131689877;
			
			// aapt resource value: 0x7f110196
			public const int VerAtOrigin = 2131689878;
			
			// aapt resource value: 0x7f110198
			public const int Verifica = 2131689880;
			
			// aapt resource value: 0x7f110197
			public const int VerToAtDest = 2131689879;
			
			// aapt resource value: 0x7f110199
			public const int ViewAggregati = 2131689881;
			
			// aapt resource value: 0x7f11019a
			public const int ViewNormale = 2131689882;
			
			// aapt resource value: 0x7f1102c9
			public const int wait = 2131690185;
			
			// aapt resource value: 0x7f11019b
			public const int WaitImgDB = 2131689883;
			
			// aapt resource value: 0x7f11019c
			public const int Yes = 2131689884;
			
			// aapt resource value: 0x7f0f02ca
			public const int Accounting = 2131690186;
			
			// aapt resource value: 0x7f0f02cb
			public const int AcquisisciFoto = 2131690187;
			
			// aapt resource value: 0x7f0f02cc
			public const int AddLavRes = 2131690188;
			
			// aapt resource value: 0x7f0f02cd
			public const int AddLavScan = 2131690189;
			
			// aapt resource value: 0x7f0f02ce
			public const int all_man = 2131690190;
			
			// aapt resource value: 0x7f0f02cf
			public const int AllElem = 2131690191;
			
			// aapt resource value: 0x7f0f02d0
			public const int AlreadyAlleg = 2131690192;
			
			// aapt resource value: 0x7f0f02d1
			public const int Approval = 2131690193;
			
			// aapt resource value: 0x7f0f02d2
			public const int apri_maps = 2131690194;
			
			// aapt resource value: 0x7f0f02d3
			public const int AskStART = 2131690195;
			
			// aapt resource value: 0x7f0f02d4
			public const int assegnate_a_me = 2131690196;
			
			// aapt resource value: 0x7f0f02d5
			public const int attivita_pregresse = 2131690197;
			
			// aapt resource value: 0x7f0f02d6
			public const int attivita_senza_ordine = 2131690198;
			
			// aapt resource value: 0x7f0f02d7
			public const int AutoNewManList = 2131690199;
			
			// aapt resource value: 0x7f0f02d8
			public const int backToExit = 2131690200;
			
			// aapt resource value: 0x7f0f02d9
			public const int btn_loginservice = 2131690201;
			
			// aapt resource value: 0x7f0f02da
			public const int btn_Si = 2131690202;
			
			// aapt resource value: 0x7f0f02db
			public const int btn_upldb = 2131690203;
			
			// aapt resource value: 0x7f0f02dc
			public const int campione = 2131690204;
			
			// aapt resource value: 0x7f0f02dd
			public const int Caricamento = 2131690205;
			
			// aapt resource value: 0x7f0f02de
			public const int CausaleMagEC = 2131690206;
			
			// aapt resource value: 0x7f0f02df
			public const int CausaleMagSA = 2131690207;
			
			// aapt resource value: 0x7f0f02e0
			public const int CausaleMagUS = 2131690208;
			
			// aapt resource value: 0x7f0f02e1
			public const int CERWthQNtZ = 2131690209;
			
			// aapt resource value: 0x7f0f02e2
			public const int changelog = 2131690210;
			
			// aapt resource value: 0x7f0f02e3
			public const int check_Empty = 2131690211;
			
			// aapt resource value: 0x7f0f02e4
			public const int check_mask = 2131690212;
			
			// aapt resource value: 0x7f0f02e5
			public const int check_OK = 2131690213;
			
			// aapt resource value: 0x7f0f02e6
			public const int check_wrong = 2131690214;
			
			// aapt resource value: 0x7f0f02e7
			public const int CheckConnection = 2131690215;
			
			// aapt resource value: 0x7f0f02e8
			public const int Chiuso = 2131690216;
			
			// aapt resource value: 0x7f0f02e9
			public const int Client_Programmed = 2131690217;
			
			// aapt resource value: 0x7f0f02ea
			public const int Closed = 2131690218;
			
			// aapt resource value: 0x7f0f02eb
			public const int colRicambio = 2131690219;
			
			// aapt resource value: 0x7f0f02ec
			public const int colRicamQta = 2131690220;
			
			// aapt resource value: 0x7f0f02ed
			public const int completamento = 2131690221;
			
			// aapt resource value: 0x7f0f02ee
			public const int condizione = 2131690222;
			
			// aapt resource value: 0x7f0f02ef
			public const int conferma = 2131690223;
			
			// aapt resource value: 0x7f0f02f0
			public const int Confermato = 2131690224;
			
			// aapt resource value: 0x7f0f02f1
			public const int Confirmation = 2131690225;
			
			// aapt resource value: 0x7f0f02f2
			public const int Consuntday = 2131690226;
			
			// aapt resource value: 0x7f0f02f3
			public const int contenitori = 2131690227;
			
			// aapt resource value: 0x7f0f02f4
			public const int create_da_me = 2131690228;
			
			// aapt resource value: 0x7f0f02f5
			public const int dbAndUserDifferent = 2131690229;
			
			// aapt resource value: 0x7f0f02f6
			public const int dbSwitchDialog = 2131690230;
			
			// aapt resource value: 0x7f0f02f7
			public const int depoziton = 2131690231;
			
			// aapt resource value: 0x7f0f02f8
			public const int Description = 2131690232;
			
			// aapt resource value: 0x7f0f02f9
			public const int DescritteTxt = 2131690233;
			
			// aapt resource value: 0x7f0f02fa
			public const int Destinazione_Recupero = 2131690234;
			
			// aapt resource value: 0x7f0f02fb
			public const int Destinazione_Smaltimento = 2131690235;
			
			// aapt resource value: 0x7f0f02fc
			public const int Dettaglio = 2131690236;
			
			// aapt resource value: 0x7f0f02fd
			public const int documents = 2131690237;
			
			// aapt resource value: 0x7f0f02fe
			public const int doubleback = 2131690238;
			
			// aapt resource value: 0x7f0f02ff
			public const int drawings = 2131690239;
			
			// aapt resource value: 0x7f0f0300
			public const int elemento = 2131690240;
			
			// aapt resource value: 0x7f0f0301
			public const int ElemNotFound = 2131690241;
			
			// aapt resource value: 0x7f0f0302
			public const int Emesso = 2131690242;
			
			// aapt resource value: 0x7f0f0303
			public const int Error = 2131690243;
			
			// aapt resource value: 0x7f0f0304
			public const int eseguite = 2131690244;
			
			// aapt resource value: 0x7f0f0305
			public const int EseguiteTxt = 2131690245;
			
			// aapt resource value: 0x7f0f0306
			public const int everylev = 2131690246;
			
			// aapt resource value: 0x7f0f0307
			public const int exception = 2131690247;
			
			// aapt resource value: 0x7f0f0308
			public const int FirmT = 2131690248;
			
			// aapt resource value: 0x7f0f0309
			public const int fmtATag_Asserzione = 2131690249;
			
			// aapt resource value: 0x7f0f030a
			public const int GenericFieldError = 2131690250;
			
			// aapt resource value: 0x7f0f030b
			public const int guasti = 2131690251;
			
			// aapt resource value: 0x7f0f030c
			public const int images = 2131690252;
			
			// aapt resource value: 0x7f0f030d
			public const int InsertMovimento = 2131690253;
			
			// aapt resource value: 0x7f0f030e
			public const int installnfc = 2131690254;
			
			// aapt resource value: 0x7f0f030f
			public const int internet_no = 2131690255;
			
			// aapt resource value: 0x7f0f0310
			public const int IT_Date = 2131690256;
			
			// aapt resource value: 0x7f0f0311
			public const int IT_SendPhoto = 2131690257;
			
			// aapt resource value: 0x7f0f0312
			public const int IT_Time = 2131690258;
			
			// aapt resource value: 0x7f0f0313
			public const int itemattachments_list = 2131690259;
			
			// aapt resource value: 0x7f0f0314
			public const int LastRilev = 2131690260;
			
			// aapt resource value: 0x7f0f0315
			public const int lb_Fatto = 2131690261;
			
			// aapt resource value: 0x7f0f0316
			public const int lbl_ritRifiuto = 2131690262;
			
			// aapt resource value: 0x7f0f0317
			public const int lblMagazzino = 2131690263;
			
			// aapt resource value: 0x7f0f0318
			public const int lblMovAggiornaSaldi = 2131690264;
			
			// aapt resource value: 0x7f0f0319
			public const int lblMovCaricoAltro = 2131690265;
			
			// aapt resource value: 0x7f0f031a
			public const int lblMovScaricoAltro = 2131690266;
			
			// aapt resource value: 0x7f0f031b
			public const int lblODL = 2131690267;
			
			// aapt resource value: 0x7f0f031c
			public const int lblWOrk = 2131690268;
			
			// aapt resource value: 0x7f0f031d
			public const int libere = 2131690269;
			
			// aapt resource value: 0x7f0f031e
			public const int load_msg_err = 2131690270;
			
			// aapt resource value: 0x7f0f031f
			public const int loading = 2131690271;
			
			// aapt resource value: 0x7f0f0320
			public const int loading_Storico = 2131690272;
			
			// aapt resource value: 0x7f0f0321
			public const int loading_uploadRemoteDb = 2131690273;
			
			// aapt resource value: 0x7f0f0322
			public const int login_not_autheticated = 2131690274;
			
			// aapt resource value: 0x7f0f0323
			public const int loginError_serviceNR = 2131690275;
			
			// aapt resource value: 0x7f0f0324
			public const int ManSave = 2131690276;
			
			// aapt resource value: 0x7f0f0325
			public const int manutenzioni = 2131690277;
			
			// aapt resource value: 0x7f0f0326
			public const int Materiali_Rifiuti = 2131690278;
			
			// aapt resource value: 0x7f0f0327
			public const int minlev = 2131690279;
			
			// aapt resource value: 0x7f0f0328
			public const int miss_signs = 2131690280;
			
			// aapt resource value: 0x7f0f0329
			public const int modo_guasto = 2131690281;
			
			// aapt resource value: 0x7f0f032a
			public const int ms_annulla = 2131690282;
			
			// aapt resource value: 0x7f0f032b
			public const int ms_attendere = 2131690283;
			
			// aapt resource value: 0x7f0f032c
			public const int ms_chiudiRitiro = 2131690284;
			
			// aapt resource value: 0x7f0f032d
			public const int ms_datiMancanti = 2131690285;
			
			// aapt resource value: 0x7f0f032e
			public const int ms_riprovaPiuTardi = 2131690286;
			
			// aapt resource value: 0x7f0f032f
			public const int ms_si = 2131690287;
			
			// aapt resource value: 0x7f0f0330
			public const int msg_AutistNOScad = 2131690288;
			
			// aapt resource value: 0x7f0f0331
			public const int msg_AutistScadRitOdierno = 2131690289;
			
			// aapt resource value: 0x7f0f0332
			public const int msg_AutistScaduto = 2131690290;
			
			// aapt resource value: 0x7f0f0333
			public const int msg_datiaggiorna = 2131690291;
			
			// aapt resource value: 0x7f0f0334
			public const int msg_errAssCert_noConn = 2131690292;
			
			// aapt resource value: 0x7f0f0335
			public const int msg_inserisciTrasportatore = 2131690293;
			
			// aapt resource value: 0x7f0f0336
			public const int msg_no_conn_save = 2131690294;
			
			// aapt resource value: 0x7f0f0337
			public const int msg_salvaChiusuraRitiro = 2131690295;
			
			// aapt resource value: 0x7f0f0338
			public const int msg_StessaTarga = 2131690296;
			
			// aapt resource value: 0x7f0f0339
			public const int MsgTickLavOnlyOdlOpen = 2131690297;
			
			// aapt resource value: 0x7f0f033a
			public const int NFCerror_reading = 2131690298;
			
			// aapt resource value: 0x7f0f033b
			public const int no_conn = 2131690299;
			
			// aapt resource value: 0x7f0f033c
			public const int no_st = 2131690300;
			
			// aapt resource value: 0x7f0f033d
			public const int NoArtRhLikeN = 2131690301;
			
			// aapt resource value: 0x7f0f033e
			public const int noClient = 2131690302;
			
			// aapt resource value: 0x7f0f033f
			public const int NoConn = 2131690303;
			
			// aapt resource value: 0x7f0f0340
			public const int NoConnection = 2131690304;
			
			// aapt resource value: 0x7f0f0341
			public const int NoInternet = 2131690305;
			
			// aapt resource value: 0x7f0f0342
			public const int Nointernetmessage = 2131690306;
			
			// aapt resource value: 0x7f0f0343
			public const int non_eseguite = 2131690307;
			
			// aapt resource value: 0x7f0f0344
			public const int Nonlette = 2131690308;
			
			// aapt resource value: 0x7f0f0345
			public const int NumNonInviate = 2131690309;
			
			// aapt resource value: 0x7f0f0346
			public const int NumNonInviati = 2131690310;
			
			// aapt resource value: 0x7f0f0347
			public const int NumRichRit = 2131690311;
			
			// aapt resource value: 0x7f0f0348
			public const int ODL_ButNextAperto = 2131690312;
			
			// aapt resource value: 0x7f0f0349
			public const int ODL_ButNextApprovato = 2131690313;
			
			// aapt resource value: 0x7f0f034a
			public const int ODL_ButNextConsuntivo = 2131690314;
			
			// aapt resource value: 0x7f0f034b
			public const int ODL_ButNextSospeso = 2131690315;
			
			// aapt resource value: 0x7f0f034c
			public const int ODL_EticCompPianFrazionatoManutenzioni_ETIC = 2131690316;
			
			// aapt resource value: 0x7f0f034d
			public const int ODL_EticCompPianPrev = 2131690317;
			
			// aapt resource value: 0x7f0f034e
			public const int ODL_EticCompPianRipetitivo = 2131690318;
			
			// aapt resource value: 0x7f0f034f
			public const int ODL_EticCompPluriPrevBatch = 2131690319;
			
			// aapt resource value: 0x7f0f0350
			public const int ODL_EticCompPluriPrevUnico = 2131690320;
			
			// aapt resource value: 0x7f0f0351
			public const int ODL_EticCompPrev = 2131690321;
			
			// aapt resource value: 0x7f0f0352
			public const int ODL_EticCompProgr = 2131690322;
			
			// aapt resource value: 0x7f0f0353
			public const int ODL_EticPianFrazionatoManutenzioni_ETIC = 2131690323;
			
			// aapt resource value: 0x7f0f0354
			public const int ODL_EticPianPrev = 2131690324;
			
			// aapt resource value: 0x7f0f0355
			public const int ODL_EticPianRipetitivo = 2131690325;
			
			// aapt resource value: 0x7f0f0356
			public const int ODL_EticPluriPrevBatch = 2131690326;
			
			// aapt resource value: 0x7f0f0357
			public const int ODL_EticPluriPrevMulti = 2131690327;
			
			// aapt resource value: 0x7f0f0358
			public const int ODL_EticPluriPrevUnico = 2131690328;
			
			// aapt resource value: 0x7f0f0359
			public const int ODL_EticPrev = 2131690329;
			
			// aapt resource value: 0x7f0f035a
			public const int ODL_EticProgr = 2131690330;
			
			// aapt resource value: 0x7f0f035b
			public const int ODL_StatoAnnullatiWGrid = 2131690331;
			
			// aapt resource value: 0x7f0f035c
			public const int ODL_StatoApertiWGrid = 2131690332;
			
			// aapt resource value: 0x7f0f035d
			public const int ODL_StatoChiusiWGrid = 2131690333;
			
			// aapt resource value: 0x7f0f035e
			public const int ODL_StatoConsuntivatiWBtn = 2131690334;
			
			// aapt resource value: 0x7f0f035f
			public const int ODL_StatoCreatiWGrid = 2131690335;
			
			// aapt resource value: 0x7f0f0360
			public const int ODL_StatoSospesiWGrid = 2131690336;
			
			// aapt resource value: 0x7f0f0361
			public const int Offline = 2131690337;
			
			// aapt resource value: 0x7f0f0362
			public const int oggi = 2131690338;
			
			// aapt resource value: 0x7f0f0363
			public const int only_collected_man = 2131690339;
			
			// aapt resource value: 0x7f0f0364
			public const int Opps = 2131690340;
			
			// aapt resource value: 0x7f0f0365
			public const int ordini_di_lavoro = 2131690341;
			
			// aapt resource value: 0x7f0f0366
			public const int priorita = 2131690342;
			
			// aapt resource value: 0x7f0f0367
			public const int programmate = 2131690343;
			
			// aapt resource value: 0x7f0f0368
			public const int Programmato = 2131690344;
			
			// aapt resource value: 0x7f0f0369
			public const int progressDialog_2 = 2131690345;
			
			// aapt resource value: 0x7f0f036a
			public const int progressDialog_db = 2131690346;
			
			// aapt resource value: 0x7f0f036b
			public const int progressDialog_olddb = 2131690347;
			
			// aapt resource value: 0x7f0f036c
			public const int QRBarcode = 2131690348;
			
			// aapt resource value: 0x7f0f036d
			public const int quantita = 2131690349;
			
			// aapt resource value: 0x7f0f036e
			public const int questo_mese = 2131690350;
			
			// aapt resource value: 0x7f0f036f
			public const int raggruppamento = 2131690351;
			
			// aapt resource value: 0x7f0f0370
			public const int RdaTitle = 2131690352;
			
			// aapt resource value: 0x7f0f0371
			public const int RebuildCatalog = 2131690353;
			
			// aapt resource value: 0x7f0f0372
			public const int ResoValidationMagDaMagAError = 2131690354;
			
			// aapt resource value: 0x7f0f0373
			public const int ResoValidationQtaError = 2131690355;
			
			// aapt resource value: 0x7f0f0374
			public const int RitiroArrivato = 2131690356;
			
			// aapt resource value: 0x7f0f0375
			public const int RitiroConfermato = 2131690357;
			
			// aapt resource value: 0x7f0f0376
			public const int RitiroDaFare = 2131690358;
			
			// aapt resource value: 0x7f0f0377
			public const int RitiroMancante = 2131690359;
			
			// aapt resource value: 0x7f0f0378
			public const int ScegliFotoGalleria = 2131690360;
			
			// aapt resource value: 0x7f0f0379
			public const int search = 2131690361;
			
			// aapt resource value: 0x7f0f037a
			public const int search_element = 2131690362;
			
			// aapt resource value: 0x7f0f037b
			public const int SearchString = 2131690363;
			
			// aapt resource value: 0x7f0f037c
			public const int select_this = 2131690364;
			
			// aapt resource value: 0x7f0f037d
			public const int serviceSwitchDialog = 2131690365;
			
			// aapt resource value: 0x7f0f037e
			public const int sharecurrent = 2131690366;
			
			// aapt resource value: 0x7f0f037f
			public const int si = 2131690367;
			
			// aapt resource value: 0x7f0f0380
			public const int signTitle = 2131690368;
			
			// aapt resource value: 0x7f0f0381
			public const int sin_inet = 2131690369;
			
			// aapt resource value: 0x7f0f0382
			public const int str_cliente = 2131690370;
			
			// aapt resource value: 0x7f0f0383
			public const int str_tempoRitiro = 2131690371;
			
			// aapt resource value: 0x7f0f0384
			public const int StrElements = 2131690372;
			
			// aapt resource value: 0x7f0f0385
			public const int svolto_mask = 2131690373;
			
			// aapt resource value: 0x7f0f0386
			public const int switchver = 2131690374;
			
			// aapt resource value: 0x7f0f0387
			public const int SyncERR = 2131690375;
			
			// aapt resource value: 0x7f0f0388
			public const int SyncFatalKO = 2131690376;
			
			// aapt resource value: 0x7f0f0389
			public const int tempo = 2131690377;
			
			// aapt resource value: 0x7f0f038a
			public const int title_activity_DetailRitiro = 2131690378;
			
			// aapt resource value: 0x7f0f038b
			public const int ToWhichStatus = 2131690379;
			
			// aapt resource value: 0x7f0f038c
			public const int Tree = 2131690380;
			
			// aapt resource value: 0x7f0f038d
			public const int tutti = 2131690381;
			
			// aapt resource value: 0x7f0f038e
			public const int UpdatedMovimento = 2131690382;
			
			// aapt resource value: 0x7f0f038f
			public const int UpdateMovimento = 2131690383;
			
			// aapt resource value: 0x7f0f0390
			public const int UpdateNo = 2131690384;
			
			// aapt resource value: 0x7f0f0391
			public const int UpdateYes = 2131690385;
			
			// aapt resource value: 0x7f0f0392
			public const int upload = 2131690386;
			
			// aapt resource value: 0x7f0f0393
			public const int UploadDone = 2131690387;
			
			// aapt resource value: 0x7f0f0394
			public const int UploadMov = 2131690388;
			
			// aapt resource value: 0x7f0f0395
			public const int Validation = 2131690389;
			
			// aapt resource value: 0x7f0f0396
			public const int Wait = 2131690390;
			
			// aapt resource value: 0x7f0f0397
			public const int WantClsResPaper = 2131690391;
			
			// aapt resource value: 0x7f0f0398
			public const int yes = 2131690392;
			
			// aapt resource value: 0x7f0f0399
			public const int YesAdd = 2131690393;
			
			// aapt resource value: 0x7f0f039a
			public const int YesDel = 2131690394;
		}
	}
}
#pragma warning restore 1591
