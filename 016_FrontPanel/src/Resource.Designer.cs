#pragma warning disable 1591

[assembly: global::Android.Runtime.ResourceDesignerAttribute("FrontPanel.Resource", IsApplication=true)]

namespace FrontPanel
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		
		public partial class Animation
		{
			
			// aapt resource value: 0x7f040000
			public const int SlideInLeft = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int SlideInRight = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int SlideOutLeft = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int SlideOutRight = 2130968579;
			
			private Animation()
			{
			}
		}
		
		public partial class Animator
		{
			
			// aapt resource value: 0x7f070000
			public const int slide_in_left = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int slide_in_right = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int slide_out_left = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int slide_out_right = 2131165187;
			
			// aapt resource value: 0x7f070004
			public const int slide_pop_in_left = 2131165188;
			
			// aapt resource value: 0x7f070005
			public const int slide_pop_in_right = 2131165189;
			
			// aapt resource value: 0x7f070006
			public const int slide_pop_out_left = 2131165190;
			
			// aapt resource value: 0x7f070007
			public const int slide_pop_out_right = 2131165191;
			
			private Animator()
			{
			}
		}
		
		public partial class Color
		{
			
			// aapt resource value: 0x7f060000
			public const int CautionText_Color = 2131099648;
			
			// aapt resource value: 0x7f060001
			public const int ComponentText_Color = 2131099649;
			
			// aapt resource value: 0x7f060002
			public const int ErrorText_Color = 2131099650;
			
			// aapt resource value: 0x7f060003
			public const int foreground_black = 2131099651;
			
			// aapt resource value: 0x7f060004
			public const int foreground_green = 2131099652;
			
			// aapt resource value: 0x7f060005
			public const int foreground_red = 2131099653;
			
			// aapt resource value: 0x7f060006
			public const int foreground_yellow = 2131099654;
			
			// aapt resource value: 0x7f060007
			public const int statusBad = 2131099655;
			
			// aapt resource value: 0x7f060008
			public const int statusGood = 2131099656;
			
			// aapt resource value: 0x7f060009
			public const int statusWarning = 2131099657;
			
			private Color()
			{
			}
		}
		
		public partial class Drawable
		{
			
			// aapt resource value: 0x7f020006
			public const int administer = 2130837510;
			
			// aapt resource value: 0x7f020000
			public const int AllTestsGridIcon = 2130837504;
			
			// aapt resource value: 0x7f020007
			public const int background_dialog_error = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int background_dialog_title_red = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int background_dialog_title_yellow = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int background_dialog_yellow = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int black_button = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int bug = 2130837516;
			
			// aapt resource value: 0x7f020001
			public const int CalibrationGridIcon = 2130837505;
			
			// aapt resource value: 0x7f02000d
			public const int database_red = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int database_white = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int database_yellow = 2130837519;
			
			// aapt resource value: 0x7f020002
			public const int FluorescenceCalibrationGridIcon = 2130837506;
			
			// aapt resource value: 0x7f020010
			public const int hammer = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int ic_cube_swap = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int ic_footer_arrow_right = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int ic_raid = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int ic_refresh = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int ic_restart = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int ic_shut_down = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int ic_silence_raid = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int ic_testing = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int ic_tools = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int ic_unlock = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int ic_warmup = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int ic_zoom = 2130837532;
			
			// aapt resource value: 0x7f020003
			public const int PlateGridIcon = 2130837507;
			
			// aapt resource value: 0x7f02001d
			public const int raid = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int red_button = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int red_edge_error = 2130837535;
			
			// aapt resource value: 0x7f020004
			public const int RedismissIcon = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int SpatialCalibrationGridIcon = 2130837509;
			
			// aapt resource value: 0x7f020020
			public const int stop_button_icon = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int white_button = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int white_edge_error = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int yellow_button = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int yellow_edge_error = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int zoom_info = 2130837541;
			
			private Drawable()
			{
			}
		}
		
		public partial class Id
		{
			
			// aapt resource value: 0x7f090013
			public const int administer_button = 2131296275;
			
			// aapt resource value: 0x7f090014
			public const int administer_button_image = 2131296276;
			
			// aapt resource value: 0x7f090015
			public const int administer_button_text = 2131296277;
			
			// aapt resource value: 0x7f09002c
			public const int BackRadioButton = 2131296300;
			
			// aapt resource value: 0x7f090010
			public const int bottom_left_icon = 2131296272;
			
			// aapt resource value: 0x7f090031
			public const int center_spacer = 2131296305;
			
			// aapt resource value: 0x7f090004
			public const int ConfirmTestsCheckbox = 2131296260;
			
			// aapt resource value: 0x7f090009
			public const int controller_time = 2131296265;
			
			// aapt resource value: 0x7f090008
			public const int dashboard_header_text = 2131296264;
			
			// aapt resource value: 0x7f090003
			public const int description = 2131296259;
			
			// aapt resource value: 0x7f09000b
			public const int device_status_text_1 = 2131296267;
			
			// aapt resource value: 0x7f09000c
			public const int device_status_text_2 = 2131296268;
			
			// aapt resource value: 0x7f09002f
			public const int dialog_buttons = 2131296303;
			
			// aapt resource value: 0x7f09002e
			public const int dialog_message = 2131296302;
			
			// aapt resource value: 0x7f090030
			public const int dialog_negative_button = 2131296304;
			
			// aapt resource value: 0x7f090032
			public const int dialog_positive_button = 2131296306;
			
			// aapt resource value: 0x7f09002d
			public const int dialog_title = 2131296301;
			
			// aapt resource value: 0x7f09001f
			public const int footer_button_back = 2131296287;
			
			// aapt resource value: 0x7f090005
			public const int footer_button_continue = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int footer_button_icon = 2131296262;
			
			// aapt resource value: 0x7f090007
			public const int footer_button_text = 2131296263;
			
			// aapt resource value: 0x7f090028
			public const int FooterIcon = 2131296296;
			
			// aapt resource value: 0x7f090027
			public const int FooterInformationFragment = 2131296295;
			
			// aapt resource value: 0x7f090029
			public const int FooterText = 2131296297;
			
			// aapt resource value: 0x7f090011
			public const int free_space_text = 2131296273;
			
			// aapt resource value: 0x7f09002a
			public const int FrontRadioButton = 2131296298;
			
			// aapt resource value: 0x7f090000
			public const int header_back_button = 2131296256;
			
			// aapt resource value: 0x7f090002
			public const int header_home_button = 2131296258;
			
			// aapt resource value: 0x7f090001
			public const int header_title_text = 2131296257;
			
			// aapt resource value: 0x7f090020
			public const int imageView_redo = 2131296288;
			
			// aapt resource value: 0x7f090036
			public const int information_screen_footer_text_left = 2131296310;
			
			// aapt resource value: 0x7f09001a
			public const int informationResultsSection = 2131296282;
			
			// aapt resource value: 0x7f09000f
			public const int last_scan_text = 2131296271;
			
			// aapt resource value: 0x7f090037
			public const int main_fragment_container = 2131296311;
			
			// aapt resource value: 0x7f090039
			public const int menu_icon = 2131296313;
			
			// aapt resource value: 0x7f09003b
			public const int menu_item_description = 2131296315;
			
			// aapt resource value: 0x7f09003a
			public const int menu_item_title = 2131296314;
			
			// aapt resource value: 0x7f090038
			public const int menu_list_item_group = 2131296312;
			
			// aapt resource value: 0x7f09002b
			public const int MiddleRadioButton = 2131296299;
			
			// aapt resource value: 0x7f090012
			public const int optical_config_text = 2131296274;
			
			// aapt resource value: 0x7f09001e
			public const int pageDown = 2131296286;
			
			// aapt resource value: 0x7f09001d
			public const int pageUp = 2131296285;
			
			// aapt resource value: 0x7f090024
			public const int QC10XButton = 2131296292;
			
			// aapt resource value: 0x7f090025
			public const int QC20XButton = 2131296293;
			
			// aapt resource value: 0x7f090023
			public const int QC4XButton = 2131296291;
			
			// aapt resource value: 0x7f090026
			public const int QCResultInfoFragmentContainer = 2131296294;
			
			// aapt resource value: 0x7f090022
			public const int QCResultTabGroup = 2131296290;
			
			// aapt resource value: 0x7f09001b
			public const int raidStatus = 2131296283;
			
			// aapt resource value: 0x7f09003f
			public const int result_description = 2131296319;
			
			// aapt resource value: 0x7f09003d
			public const int result_text = 2131296317;
			
			// aapt resource value: 0x7f09001c
			public const int resultsText = 2131296284;
			
			// aapt resource value: 0x7f09003e
			public const int run_time = 2131296318;
			
			// aapt resource value: 0x7f09000e
			public const int scan_status_text = 2131296270;
			
			// aapt resource value: 0x7f09000d
			public const int scan_status_title_text = 2131296269;
			
			// aapt resource value: 0x7f090019
			public const int scroll_view = 2131296281;
			
			// aapt resource value: 0x7f090016
			public const int stop_action_button = 2131296278;
			
			// aapt resource value: 0x7f090018
			public const int stop_action_button_text = 2131296280;
			
			// aapt resource value: 0x7f090017
			public const int stop_button_image = 2131296279;
			
			// aapt resource value: 0x7f090034
			public const int text_view_ip_address = 2131296308;
			
			// aapt resource value: 0x7f090033
			public const int text_view_mac_address = 2131296307;
			
			// aapt resource value: 0x7f090035
			public const int text_view_results = 2131296309;
			
			// aapt resource value: 0x7f09003c
			public const int textView_activityDescription = 2131296316;
			
			// aapt resource value: 0x7f090021
			public const int textView_redo = 2131296289;
			
			// aapt resource value: 0x7f09000a
			public const int top_left_icon = 2131296266;
			
			private Id()
			{
			}
		}
		
		public partial class Layout
		{
			
			// aapt resource value: 0x7f030000
			public const int CalibrationLayout = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int DashboardFragment = 2130903041;
			
			// aapt resource value: 0x7f030005
			public const int default_dialog = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int information_screen_layout = 2130903046;
			
			// aapt resource value: 0x7f030002
			public const int InformationFooterWithScrollableContent = 2130903042;
			
			// aapt resource value: 0x7f030007
			public const int main = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int menu_fragment = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int menu_list_item = 2130903049;
			
			// aapt resource value: 0x7f030003
			public const int QualityControlResultsLayout = 2130903043;
			
			// aapt resource value: 0x7f03000a
			public const int single_action_fragment = 2130903050;
			
			// aapt resource value: 0x7f030004
			public const int SpatialCalibrationLayout = 2130903044;
			
			// aapt resource value: 0x7f03000b
			public const int test_result_fragment = 2130903051;
			
			private Layout()
			{
			}
		}
		
		public partial class String
		{
			
			// aapt resource value: 0x7f050000
			public const int action_confirmation = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int action_running = 2131034113;
			
			// aapt resource value: 0x7f050002
			public const int admin_error_title = 2131034114;
			
			// aapt resource value: 0x7f050003
			public const int administer_button_text = 2131034115;
			
			// aapt resource value: 0x7f050004
			public const int administerMenuItemRaid = 2131034116;
			
			// aapt resource value: 0x7f050006
			public const int administerMenuItemRaidDetails = 2131034118;
			
			// aapt resource value: 0x7f050007
			public const int administerMenuItemTests = 2131034119;
			
			// aapt resource value: 0x7f050008
			public const int administerMenuItemTestsDetails = 2131034120;
			
			// aapt resource value: 0x7f050009
			public const int administerMenuItemTools = 2131034121;
			
			// aapt resource value: 0x7f05000a
			public const int administerMenuItemToolsDetails = 2131034122;
			
			// aapt resource value: 0x7f05000b
			public const int administerMenuItemZoom = 2131034123;
			
			// aapt resource value: 0x7f05000c
			public const int administerMenuItemZoomDetails = 2131034124;
			
			// aapt resource value: 0x7f05000d
			public const int administerMenuTitle = 2131034125;
			
			// aapt resource value: 0x7f05000e
			public const int AllTestsGridDescription = 2131034126;
			
			// aapt resource value: 0x7f05000f
			public const int AllTestsGridTitle = 2131034127;
			
			// aapt resource value: 0x7f050010
			public const int CalibrationAllDescriptionText = 2131034128;
			
			// aapt resource value: 0x7f050011
			public const int CalibrationAllSingleVesselDescriptionText = 2131034129;
			
			// aapt resource value: 0x7f050012
			public const int CalibrationAllText = 2131034130;
			
			// aapt resource value: 0x7f050013
			public const int CalibrationAllWholePlateDescriptionText = 2131034131;
			
			// aapt resource value: 0x7f050014
			public const int CalibrationDescriptionText = 2131034132;
			
			// aapt resource value: 0x7f050015
			public const int CalibrationDisabledWarningText = 2131034133;
			
			// aapt resource value: 0x7f050016
			public const int CalibrationFluorescenceDescriptionText = 2131034134;
			
			// aapt resource value: 0x7f050017
			public const int CalibrationFluorescenceSingleVesselDescriptionText = 2131034135;
			
			// aapt resource value: 0x7f050018
			public const int CalibrationFrontResultsGridItemDescription = 2131034136;
			
			// aapt resource value: 0x7f050019
			public const int CalibrationFrontResultsGridItemTitle = 2131034137;
			
			// aapt resource value: 0x7f05001a
			public const int CalibrationFrontResultsHeaderText = 2131034138;
			
			// aapt resource value: 0x7f05001b
			public const int CalibrationMiddleResultsGridItemDescription = 2131034139;
			
			// aapt resource value: 0x7f05001c
			public const int CalibrationMiddleResultsGridItemTitle = 2131034140;
			
			// aapt resource value: 0x7f05001d
			public const int CalibrationMiddleResultsHeaderText = 2131034141;
			
			// aapt resource value: 0x7f05001e
			public const int CalibrationRearResultsGridItemDescription = 2131034142;
			
			// aapt resource value: 0x7f05001f
			public const int CalibrationRearResultsGridItemTitle = 2131034143;
			
			// aapt resource value: 0x7f050020
			public const int CalibrationRearResultsHeaderText = 2131034144;
			
			// aapt resource value: 0x7f050021
			public const int CalibrationResultsGridItemDescription = 2131034145;
			
			// aapt resource value: 0x7f050022
			public const int CalibrationResultsGridItemTitle = 2131034146;
			
			// aapt resource value: 0x7f050023
			public const int CalibrationsHeaderText = 2131034147;
			
			// aapt resource value: 0x7f050024
			public const int CalibrationSingleVesselDescriptionText = 2131034148;
			
			// aapt resource value: 0x7f050025
			public const int CalibrationWholePlateDescriptionText = 2131034149;
			
			// aapt resource value: 0x7f050026
			public const int check_controller = 2131034150;
			
			// aapt resource value: 0x7f050027
			public const int check_for_software_updates_button_text = 2131034151;
			
			// aapt resource value: 0x7f050029
			public const int checking_status = 2131034153;
			
			// aapt resource value: 0x7f05002a
			public const int CheckingForUpdatesDescription = 2131034154;
			
			// aapt resource value: 0x7f05002b
			public const int CheckingForUpdatesTitle = 2131034155;
			
			// aapt resource value: 0x7f05002c
			public const int confirm_stop_action_message = 2131034156;
			
			// aapt resource value: 0x7f05002d
			public const int confirm_stop_action_title = 2131034157;
			
			// aapt resource value: 0x7f05002e
			public const int cubeImplementActionName = 2131034158;
			
			// aapt resource value: 0x7f05002f
			public const int cubeImplementConfirmMessage = 2131034159;
			
			// aapt resource value: 0x7f050030
			public const int cubeImplementDescriptionTimeoutPrefix = 2131034160;
			
			// aapt resource value: 0x7f050031
			public const int cubeImplementDescriptionTimeoutSuffix = 2131034161;
			
			// aapt resource value: 0x7f050032
			public const int cubeImplementMenuItemDescription = 2131034162;
			
			// aapt resource value: 0x7f050033
			public const int cubeImplementMenuItemTitle = 2131034163;
			
			// aapt resource value: 0x7f050034
			public const int cubeImplementRefreshDetectedConfig = 2131034164;
			
			// aapt resource value: 0x7f050035
			public const int cubeResetDetectedCubeChangedMessage1 = 2131034165;
			
			// aapt resource value: 0x7f050036
			public const int cubeResetDetectedCubeChangedMessage2 = 2131034166;
			
			// aapt resource value: 0x7f050037
			public const int cubeResetDetectedCubeChangedMessage3 = 2131034167;
			
			// aapt resource value: 0x7f050038
			public const int cubeResetDetectedCubeChangedTitle = 2131034168;
			
			// aapt resource value: 0x7f050039
			public const int cubeResetDetectedLampHouseMismatchMessage1 = 2131034169;
			
			// aapt resource value: 0x7f05003a
			public const int cubeResetDetectedLampHouseMismatchMessage2 = 2131034170;
			
			// aapt resource value: 0x7f05003b
			public const int cubeResetFailedCubeDetectionMessage = 2131034171;
			
			// aapt resource value: 0x7f05003c
			public const int cubeResetFailedCubeDetectionTitle = 2131034172;
			
			// aapt resource value: 0x7f05003d
			public const int cubeResetFailHasNotChangedPrefix = 2131034173;
			
			// aapt resource value: 0x7f05003e
			public const int cubeResetFailHasNotChangedSuffix = 2131034174;
			
			// aapt resource value: 0x7f05003f
			public const int cubeResetFailHasNotChangedTitle = 2131034175;
			
			// aapt resource value: 0x7f050040
			public const int cubeResetFailLampHouseMismatchMessage = 2131034176;
			
			// aapt resource value: 0x7f050041
			public const int cubeResetFailLampHouseMismatchTitle = 2131034177;
			
			// aapt resource value: 0x7f050042
			public const int cubeResetFailMessage = 2131034178;
			
			// aapt resource value: 0x7f050043
			public const int cubeResetFailTitle = 2131034179;
			
			// aapt resource value: 0x7f050044
			public const int cubeResetLampHouseDetectedMismatchedTitle = 2131034180;
			
			// aapt resource value: 0x7f050045
			public const int cubeResetSuccessMessageNamePrefix = 2131034181;
			
			// aapt resource value: 0x7f050046
			public const int cubeResetSuccessMessageNameSuffix = 2131034182;
			
			// aapt resource value: 0x7f050047
			public const int cubeResetSuccessTitle = 2131034183;
			
			// aapt resource value: 0x7f050048
			public const int dashboard_retrieving_info = 2131034184;
			
			// aapt resource value: 0x7f050049
			public const int device_active = 2131034185;
			
			// aapt resource value: 0x7f05004a
			public const int device_activity_paused = 2131034186;
			
			// aapt resource value: 0x7f05004b
			public const int device_calibrating = 2131034187;
			
			// aapt resource value: 0x7f05004c
			public const int device_error = 2131034188;
			
			// aapt resource value: 0x7f05004d
			public const int device_name_complete = 2131034189;
			
			// aapt resource value: 0x7f05004e
			public const int device_ok = 2131034190;
			
			// aapt resource value: 0x7f05004f
			public const int device_processing = 2131034191;
			
			// aapt resource value: 0x7f050050
			public const int device_processing_title = 2131034192;
			
			// aapt resource value: 0x7f050051
			public const int device_restarting = 2131034193;
			
			// aapt resource value: 0x7f050052
			public const int device_scanning_title = 2131034194;
			
			// aapt resource value: 0x7f050053
			public const int device_self_test = 2131034195;
			
			// aapt resource value: 0x7f050054
			public const int device_self_test_title = 2131034196;
			
			// aapt resource value: 0x7f050055
			public const int device_testing = 2131034197;
			
			// aapt resource value: 0x7f050056
			public const int device_updating = 2131034198;
			
			// aapt resource value: 0x7f050057
			public const int device_warming_up = 2131034199;
			
			// aapt resource value: 0x7f050058
			public const int device_warming_up_title = 2131034200;
			
			// aapt resource value: 0x7f050059
			public const int diag_result_fail = 2131034201;
			
			// aapt resource value: 0x7f05005a
			public const int diag_result_pass = 2131034202;
			
			// aapt resource value: 0x7f05005b
			public const int diag_result_skip = 2131034203;
			
			// aapt resource value: 0x7f05005c
			public const int diag_run_date = 2131034204;
			
			// aapt resource value: 0x7f05005d
			public const int DialogErrorTitle = 2131034205;
			
			// aapt resource value: 0x7f05005e
			public const int DialogOKButton = 2131034206;
			
			// aapt resource value: 0x7f05005f
			public const int DialogProgressTitle = 2131034207;
			
			// aapt resource value: 0x7f050060
			public const int drawer_open = 2131034208;
			
			// aapt resource value: 0x7f050061
			public const int err_communication_failure = 2131034209;
			
			// aapt resource value: 0x7f050062
			public const int error_another_activity_running = 2131034210;
			
			// aapt resource value: 0x7f050063
			public const int error_database_almost_full = 2131034211;
			
			// aapt resource value: 0x7f050064
			public const int error_disk_full = 2131034212;
			
			// aapt resource value: 0x7f050065
			public const int error_front_panel_open = 2131034213;
			
			// aapt resource value: 0x7f050066
			public const int error_lamphouse_mismatch = 2131034214;
			
			// aapt resource value: 0x7f050067
			public const int error_optics_mismatch = 2131034215;
			
			// aapt resource value: 0x7f050068
			public const int error_raid_offline = 2131034216;
			
			// aapt resource value: 0x7f050069
			public const int error_warning = 2131034217;
			
			// aapt resource value: 0x7f05006a
			public const int filterModuleMenuStatusDescription = 2131034218;
			
			// aapt resource value: 0x7f05006b
			public const int filterModuleMenuStatusTitle = 2131034219;
			
			// aapt resource value: 0x7f05006c
			public const int filterModuleMenuSwapDescription = 2131034220;
			
			// aapt resource value: 0x7f05006d
			public const int filterModuleMenuSwapTitle = 2131034221;
			
			// aapt resource value: 0x7f05006e
			public const int filterModuleMenuTitle = 2131034222;
			
			// aapt resource value: 0x7f050028
			public const int FilterModuleResetHeader = 2131034152;
			
			// aapt resource value: 0x7f05006f
			public const int filterModuleStatusCheckingMessage = 2131034223;
			
			// aapt resource value: 0x7f050070
			public const int filterModuleStatusMenuTitle = 2131034224;
			
			// aapt resource value: 0x7f050071
			public const int fluorescence_calibration_title = 2131034225;
			
			// aapt resource value: 0x7f050072
			public const int FluorescenceCalibrationGridDescription = 2131034226;
			
			// aapt resource value: 0x7f050073
			public const int FluorescenceCalibrationGridTitle = 2131034227;
			
			// aapt resource value: 0x7f050074
			public const int FluorescenceCalibrationMenuHeaderText = 2131034228;
			
			// aapt resource value: 0x7f050075
			public const int FluorescenceCalibrationStartScanGridDescription = 2131034229;
			
			// aapt resource value: 0x7f050076
			public const int FluorescenceCalibrationStartScanGridTitle = 2131034230;
			
			// aapt resource value: 0x7f050077
			public const int FluorescenceCalibrationText = 2131034231;
			
			// aapt resource value: 0x7f050078
			public const int FluorescenceQualityControlResultsText = 2131034232;
			
			// aapt resource value: 0x7f050079
			public const int front_spatial_calibration_title = 2131034233;
			
			// aapt resource value: 0x7f05007a
			public const int front_spatial_confirm_test_title = 2131034234;
			
			// aapt resource value: 0x7f05007b
			public const int frontpanel = 2131034235;
			
			// aapt resource value: 0x7f05007c
			public const int gantryLockDescription = 2131034236;
			
			// aapt resource value: 0x7f05007d
			public const int gantryLockHeader = 2131034237;
			
			// aapt resource value: 0x7f05007e
			public const int gantryLockName = 2131034238;
			
			// aapt resource value: 0x7f05007f
			public const int gathering_metrics = 2131034239;
			
			// aapt resource value: 0x7f050080
			public const int hour_plural = 2131034240;
			
			// aapt resource value: 0x7f050081
			public const int hour_singular = 2131034241;
			
			// aapt resource value: 0x7f050082
			public const int incorrect_trays = 2131034242;
			
			// aapt resource value: 0x7f050083
			public const int label_cancel = 2131034243;
			
			// aapt resource value: 0x7f050084
			public const int label_ok = 2131034244;
			
			// aapt resource value: 0x7f050085
			public const int less_than_one_minute = 2131034245;
			
			// aapt resource value: 0x7f050086
			public const int loading = 2131034246;
			
			// aapt resource value: 0x7f050087
			public const int loading_zoom_information_text = 2131034247;
			
			// aapt resource value: 0x7f050088
			public const int menu_status = 2131034248;
			
			// aapt resource value: 0x7f050089
			public const int message_already_idle = 2131034249;
			
			// aapt resource value: 0x7f05008a
			public const int middle_spatial_calibration_title = 2131034250;
			
			// aapt resource value: 0x7f05008b
			public const int middle_spatial_confirm_test_title = 2131034251;
			
			// aapt resource value: 0x7f05008c
			public const int minute_plural = 2131034252;
			
			// aapt resource value: 0x7f05008d
			public const int minute_singular = 2131034253;
			
			// aapt resource value: 0x7f05008e
			public const int missing_trays = 2131034254;
			
			// aapt resource value: 0x7f05008f
			public const int missing_vessels = 2131034255;
			
			// aapt resource value: 0x7f050090
			public const int multiple_errors = 2131034256;
			
			// aapt resource value: 0x7f050091
			public const int multiple_warnings = 2131034257;
			
			// aapt resource value: 0x7f050092
			public const int next_scan_title = 2131034258;
			
			// aapt resource value: 0x7f050093
			public const int next_scheduled_scan_time = 2131034259;
			
			// aapt resource value: 0x7f050094
			public const int no = 2131034260;
			
			// aapt resource value: 0x7f050095
			public const int no_scan_errors = 2131034261;
			
			// aapt resource value: 0x7f050096
			public const int no_scheduled_scan = 2131034262;
			
			// aapt resource value: 0x7f050097
			public const int no_status_available = 2131034263;
			
			// aapt resource value: 0x7f050098
			public const int not_ready = 2131034264;
			
			// aapt resource value: 0x7f050099
			public const int NoUpdatesNeeded = 2131034265;
			
			// aapt resource value: 0x7f05009a
			public const int ok = 2131034266;
			
			// aapt resource value: 0x7f05009b
			public const int optics_test_title = 2131034267;
			
			// aapt resource value: 0x7f05009c
			public const int OpticsCalibrationGridDescription = 2131034268;
			
			// aapt resource value: 0x7f05009d
			public const int OpticsCalibrationGridTitle = 2131034269;
			
			// aapt resource value: 0x7f05009e
			public const int OpticsCalibrationResultsGridItemDescription = 2131034270;
			
			// aapt resource value: 0x7f05009f
			public const int opticsTestDescription = 2131034271;
			
			// aapt resource value: 0x7f0500a0
			public const int opticsTestDescriptionMight2D = 2131034272;
			
			// aapt resource value: 0x7f0500a1
			public const int opticsTestHeader = 2131034273;
			
			// aapt resource value: 0x7f0500a2
			public const int OpticsTestMenuHeaderText = 2131034274;
			
			// aapt resource value: 0x7f0500a3
			public const int OpticsTestText = 2131034275;
			
			// aapt resource value: 0x7f0500a4
			public const int optionsCancel = 2131034276;
			
			// aapt resource value: 0x7f0500a5
			public const int optionsYes = 2131034277;
			
			// aapt resource value: 0x7f0500a7
			public const int paused_status = 2131034279;
			
			// aapt resource value: 0x7f0500a8
			public const int powerMenuItemRestart = 2131034280;
			
			// aapt resource value: 0x7f0500a9
			public const int powerMenuItemRestartDetails = 2131034281;
			
			// aapt resource value: 0x7f0500aa
			public const int powerMenuItemShutDown = 2131034282;
			
			// aapt resource value: 0x7f0500ab
			public const int powerMenuItemShutDownDetails = 2131034283;
			
			// aapt resource value: 0x7f0500ac
			public const int powerMenuTitle = 2131034284;
			
			// aapt resource value: 0x7f0500ad
			public const int QCLoadingText = 2131034285;
			
			// aapt resource value: 0x7f0500ae
			public const int QualityControlGridDescription = 2131034286;
			
			// aapt resource value: 0x7f0500b0
			public const int QualityControlGridTitle = 2131034288;
			
			// aapt resource value: 0x7f0500b1
			public const int QualityControlRefreshText = 2131034289;
			
			// aapt resource value: 0x7f0500b2
			public const int QualityControlResultsText = 2131034290;
			
			// aapt resource value: 0x7f0500b3
			public const int raid_list_item_description = 2131034291;
			
			// aapt resource value: 0x7f0500b4
			public const int raid_list_item_title = 2131034292;
			
			// aapt resource value: 0x7f0500b5
			public const int raidMenuSilenceDescription = 2131034293;
			
			// aapt resource value: 0x7f0500b6
			public const int raidMenuSilenceTitle = 2131034294;
			
			// aapt resource value: 0x7f0500b7
			public const int raidMenuStatusDescription = 2131034295;
			
			// aapt resource value: 0x7f0500b8
			public const int raidMenuStatusTitle = 2131034296;
			
			// aapt resource value: 0x7f0500b9
			public const int raidMenuTitle = 2131034297;
			
			// aapt resource value: 0x7f0500ba
			public const int raidStatusActive = 2131034298;
			
			// aapt resource value: 0x7f0500af
			public const int RaidStatusHeader = 2131034287;
			
			// aapt resource value: 0x7f0500bb
			public const int raidStatusInactive = 2131034299;
			
			// aapt resource value: 0x7f0500bc
			public const int raidStatusRetry = 2131034300;
			
			// aapt resource value: 0x7f0500bd
			public const int raidStatusSilenced = 2131034301;
			
			// aapt resource value: 0x7f0500be
			public const int rear_spatial_calibration_title = 2131034302;
			
			// aapt resource value: 0x7f0500bf
			public const int rear_spatial_confirm_test_title = 2131034303;
			
			// aapt resource value: 0x7f0500c0
			public const int registration_status_when_none_present = 2131034304;
			
			// aapt resource value: 0x7f0500c1
			public const int restartDescription = 2131034305;
			
			// aapt resource value: 0x7f0500c2
			public const int restartHeader = 2131034306;
			
			// aapt resource value: 0x7f0500c3
			public const int restartName = 2131034307;
			
			// aapt resource value: 0x7f0500c4
			public const int restartPromptWord = 2131034308;
			
			// aapt resource value: 0x7f0500a6
			public const int RetrievingRaidStatus = 2131034278;
			
			// aapt resource value: 0x7f0500c5
			public const int run = 2131034309;
			
			// aapt resource value: 0x7f0500c6
			public const int scan_errors = 2131034310;
			
			// aapt resource value: 0x7f0500c7
			public const int scanning_disabled = 2131034311;
			
			// aapt resource value: 0x7f0500c8
			public const int shutDownDescription = 2131034312;
			
			// aapt resource value: 0x7f0500c9
			public const int shutDownHeader = 2131034313;
			
			// aapt resource value: 0x7f0500ca
			public const int shutDownName = 2131034314;
			
			// aapt resource value: 0x7f0500cb
			public const int shutDownPromptWord = 2131034315;
			
			// aapt resource value: 0x7f050005
			public const int SilenceRaidActionHeader = 2131034117;
			
			// aapt resource value: 0x7f0500cc
			public const int silenceRaidDescription = 2131034316;
			
			// aapt resource value: 0x7f0500cd
			public const int SingleVesselResultsHeader = 2131034317;
			
			// aapt resource value: 0x7f0500ce
			public const int SpatialCalibrationGridDescription = 2131034318;
			
			// aapt resource value: 0x7f0500cf
			public const int SpatialCalibrationGridTitle = 2131034319;
			
			// aapt resource value: 0x7f0500d0
			public const int SpatialCalibrationHeaderText = 2131034320;
			
			// aapt resource value: 0x7f0500d1
			public const int SpatialCalibrationMenuHeaderText = 2131034321;
			
			// aapt resource value: 0x7f0500d2
			public const int SpatialCalibrationStartScanGridDescription = 2131034322;
			
			// aapt resource value: 0x7f0500d3
			public const int SpatialCalibrationStartScanGridTitle = 2131034323;
			
			// aapt resource value: 0x7f0500d4
			public const int stitching_images = 2131034324;
			
			// aapt resource value: 0x7f0500d5
			public const int stop_device_action = 2131034325;
			
			// aapt resource value: 0x7f0500d6
			public const int stop_device_action_error = 2131034326;
			
			// aapt resource value: 0x7f0500d7
			public const int stopped_by_user = 2131034327;
			
			// aapt resource value: 0x7f0500d8
			public const int tests_list_item_description = 2131034328;
			
			// aapt resource value: 0x7f0500d9
			public const int tests_list_item_title = 2131034329;
			
			// aapt resource value: 0x7f0500da
			public const int time_display_dual_component = 2131034330;
			
			// aapt resource value: 0x7f0500db
			public const int time_display_single_component = 2131034331;
			
			// aapt resource value: 0x7f0500dc
			public const int time_format_hour_minute = 2131034332;
			
			// aapt resource value: 0x7f0500dd
			public const int time_remaining_details = 2131034333;
			
			// aapt resource value: 0x7f0500de
			public const int tools_list_item_description = 2131034334;
			
			// aapt resource value: 0x7f0500df
			public const int tools_list_item_title = 2131034335;
			
			// aapt resource value: 0x7f0500e0
			public const int toolsGantryLockDescription = 2131034336;
			
			// aapt resource value: 0x7f0500e1
			public const int toolsGantryLockTitle = 2131034337;
			
			// aapt resource value: 0x7f0500e2
			public const int toolsPowerMenuDescription = 2131034338;
			
			// aapt resource value: 0x7f0500e3
			public const int toolsPowerMenuTitle = 2131034339;
			
			// aapt resource value: 0x7f0500e4
			public const int toolsTitle = 2131034340;
			
			// aapt resource value: 0x7f0500e5
			public const int toolsWarmupDescription = 2131034341;
			
			// aapt resource value: 0x7f0500e6
			public const int toolsWarmupTitle = 2131034342;
			
			// aapt resource value: 0x7f0500e7
			public const int version_information_text = 2131034343;
			
			// aapt resource value: 0x7f0500e8
			public const int warmupDescription = 2131034344;
			
			// aapt resource value: 0x7f0500e9
			public const int warmupHeader = 2131034345;
			
			// aapt resource value: 0x7f0500ea
			public const int warn_cant_do = 2131034346;
			
			// aapt resource value: 0x7f0500eb
			public const int warn_cant_do_subboard_powerdown = 2131034347;
			
			// aapt resource value: 0x7f0500ec
			public const int warn_communication_failure = 2131034348;
			
			// aapt resource value: 0x7f0500ed
			public const int warning_bad_cpu_temp = 2131034349;
			
			// aapt resource value: 0x7f0500ee
			public const int warning_bad_fan = 2131034350;
			
			// aapt resource value: 0x7f0500ef
			public const int warning_bad_pch_temp = 2131034351;
			
			// aapt resource value: 0x7f0500f0
			public const int warning_database_almost_full = 2131034352;
			
			// aapt resource value: 0x7f0500f1
			public const int warning_disk_almost_full = 2131034353;
			
			// aapt resource value: 0x7f0500f2
			public const int warning_raid_degraded = 2131034354;
			
			// aapt resource value: 0x7f0500f3
			public const int warning_raid_rebuilding = 2131034355;
			
			// aapt resource value: 0x7f0500f4
			public const int yes = 2131034356;
			
			// aapt resource value: 0x7f0500f5
			public const int zoom_information_screen_title = 2131034357;
			
			// aapt resource value: 0x7f0500f6
			public const int zoom_list_item_description = 2131034358;
			
			// aapt resource value: 0x7f0500f7
			public const int zoom_list_item_title = 2131034359;
			
			private String()
			{
			}
		}
		
		public partial class Style
		{
			
			// aapt resource value: 0x7f080000
			public const int MyTheme_Splash = 2131230720;
			
			private Style()
			{
			}
		}
	}
}
#pragma warning restore 1591
