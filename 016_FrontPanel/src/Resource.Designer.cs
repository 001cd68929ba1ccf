#pragma warning disable 1591

namespace FrontPanel
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		
		public static void UpdateIdValues()
		{
			global::ModernHttpClient.Resource.String.library_name = global::FrontPanel.Resource.String.library_name;
		}
		
		public partial class Animation
		{
			
			// aapt resource value: 0x7f040000
			public const int AccelerateInterpolator = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int EnterFromBottom = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int EnterFromLeft = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int EnterFromLeftPadded30 = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int EnterFromRight = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int EnterFromRightPadded30 = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int EnterFromTop = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int ExitOutBottom = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int ExitOutLeft = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int ExitOutRight = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int ExitOutTop = 2130968586;
			
			static Animation()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation()
			{
			}
		}
		
		public partial class Attribute
		{
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public partial class Color
		{
			
			// aapt resource value: 0x7f06000b
			public const int CautionColor = 2131099659;
			
			// aapt resource value: 0x7f060004
			public const int DeepBackgroundColor = 2131099652;
			
			// aapt resource value: 0x7f060006
			public const int DeepBackgroundItemBorderColor = 2131099654;
			
			// aapt resource value: 0x7f060002
			public const int DetailTextColor = 2131099650;
			
			// aapt resource value: 0x7f06000a
			public const int ErrorColor = 2131099658;
			
			// aapt resource value: 0x7f060003
			public const int HeavyDetailTextColor = 2131099651;
			
			// aapt resource value: 0x7f060000
			public const int InteractiveTextColor = 2131099648;
			
			// aapt resource value: 0x7f060008
			public const int ItemBackgroundColor = 2131099656;
			
			// aapt resource value: 0x7f06000e
			public const int ItemBorderColor = 2131099662;
			
			// aapt resource value: 0x7f06000d
			public const int LightTextColor = 2131099661;
			
			// aapt resource value: 0x7f06000c
			public const int OkColor = 2131099660;
			
			// aapt resource value: 0x7f060005
			public const int PressedDeepBackgroundColor = 2131099653;
			
			// aapt resource value: 0x7f060009
			public const int PressedItemBackgroundColor = 2131099657;
			
			// aapt resource value: 0x7f060007
			public const int ShallowBackgroundColor = 2131099655;
			
			// aapt resource value: 0x7f060001
			public const int SystemOkTextColor = 2131099649;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
		
		public partial class Dimension
		{
			
			// aapt resource value: 0x7f070002
			public const int FooterHeaderText = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int ItemTitleText = 2131165187;
			
			// aapt resource value: 0x7f070004
			public const int LargeTextSize = 2131165188;
			
			// aapt resource value: 0x7f070005
			public const int NormalTextSize = 2131165189;
			
			// aapt resource value: 0x7f070001
			public const int PageHeaderSize = 2131165185;
			
			// aapt resource value: 0x7f070000
			public const int PageHeaderText = 2131165184;
			
			// aapt resource value: 0x7f070006
			public const int SmallTextSize = 2131165190;
			
			static Dimension()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension()
			{
			}
		}
		
		public partial class Drawable
		{
			
			// aapt resource value: 0x7f020000
			public const int ActionMainAreaBackground = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int Administer = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int Back = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int CautionFullBorderBlock = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int CautionUnderlineText = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int CheckBoxCustomButton = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int CheckBoxPressed = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int CheckBoxSelected = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int CheckBoxUnselected = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int DefaultDialogFullBorderBlock = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int DefaultFullBorderBlock = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int DefaultUnderlineText = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int DeviceStatusDisconnected = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int DeviceStatusDrawerOpen = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int DeviceStatusDrawerOpenError = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int DeviceStatusDrawerOpenWarning = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int DeviceStatusError = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int DeviceStatusOkay = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int DeviceStatusWarning = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int DiskSpace = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int DiskSpaceFull = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int DiskSpaceWarning = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int ErrorFullBorderBlock = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int ErrorUnderlineText = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int SolletraDialogButtonBackground = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int Flourescence = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int GantryLockPin = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int HeaderFooterButtonBackground = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int Home = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int Icon = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int InformationScrollAreaBackground = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int MenuDetails = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int MenuItemBackground = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int OpticsTest = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int PageDown = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int PageUp = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int PagingButtonBackground = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int RadioButtonBackground = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int RadioButtonCustomButton = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int RadioButtonPressed = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int RadioButtonSelected = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int RadioButtonUnselected = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int RAID = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int Restart = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int Run = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int RunAllTests = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int ShutDown = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int SilenceAlarm = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int SpatialCalibration = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int SplashScreen = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int Status = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int StopActivity = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int TabRadioButtonBackground = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int Tests = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int Tools = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int Update = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int ViewResults = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int WarmUp = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int ZoomInformation = 2130837562;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public partial class Id
		{
			
			// aapt resource value: 0x7f090026
			public const int BackTrayRadio = 2131296294;
			
			// aapt resource value: 0x7f090002
			public const int ControllerTime = 2131296258;
			
			// aapt resource value: 0x7f09000a
			public const int DashboardBottomLeftIcon = 2131296266;
			
			// aapt resource value: 0x7f090005
			public const int DashboardTopLeftIcon = 2131296261;
			
			// aapt resource value: 0x7f090000
			public const int DescriptionText = 2131296256;
			
			// aapt resource value: 0x7f090006
			public const int DeviceStatus1TextView = 2131296262;
			
			// aapt resource value: 0x7f090007
			public const int DeviceStatus2TextView = 2131296263;
			
			// aapt resource value: 0x7f09000f
			public const int DialogButtonSection = 2131296271;
			
			// aapt resource value: 0x7f090011
			public const int DialogButtonSpacer = 2131296273;
			
			// aapt resource value: 0x7f09000e
			public const int DialogMessage = 2131296270;
			
			// aapt resource value: 0x7f090012
			public const int DialogNegativeButton = 2131296274;
			
			// aapt resource value: 0x7f090010
			public const int DialogPositiveButton = 2131296272;
			
			// aapt resource value: 0x7f09000d
			public const int DialogTitle = 2131296269;
			
			// aapt resource value: 0x7f09001f
			public const int FooterButtonOne = 2131296287;
			
			// aapt resource value: 0x7f090020
			public const int FooterButtonOneImage = 2131296288;
			
			// aapt resource value: 0x7f090021
			public const int FooterButtonOneText = 2131296289;
			
			// aapt resource value: 0x7f09002e
			public const int FooterButtonTwo = 2131296302;
			
			// aapt resource value: 0x7f09002f
			public const int FooterButtonTwoImage = 2131296303;
			
			// aapt resource value: 0x7f090030
			public const int FooterButtonTwoText = 2131296304;
			
			// aapt resource value: 0x7f09002a
			public const int FourX = 2131296298;
			
			// aapt resource value: 0x7f090019
			public const int FragmentContainer = 2131296281;
			
			// aapt resource value: 0x7f09000b
			public const int FreeSpaceTextView = 2131296267;
			
			// aapt resource value: 0x7f090024
			public const int FrontTrayRadio = 2131296292;
			
			// aapt resource value: 0x7f090013
			public const int HeaderBack = 2131296275;
			
			// aapt resource value: 0x7f090014
			public const int HeaderHome = 2131296276;
			
			// aapt resource value: 0x7f090003
			public const int HeaderText = 2131296259;
			
			// aapt resource value: 0x7f090015
			public const int InformationScrollView = 2131296277;
			
			// aapt resource value: 0x7f090022
			public const int InformationSection = 2131296290;
			
			// aapt resource value: 0x7f090032
			public const int IpAddressText = 2131296306;
			
			// aapt resource value: 0x7f09000c
			public const int LastScanTextView = 2131296268;
			
			// aapt resource value: 0x7f090028
			public const int LastTestText = 2131296296;
			
			// aapt resource value: 0x7f090031
			public const int MacAddressText = 2131296305;
			
			// aapt resource value: 0x7f090029
			public const int MagnificationTabs = 2131296297;
			
			// aapt resource value: 0x7f09001d
			public const int MenuItemDescription = 2131296285;
			
			// aapt resource value: 0x7f09001e
			public const int MenuItemDetailsIndicator = 2131296286;
			
			// aapt resource value: 0x7f09001b
			public const int MenuItemIcon = 2131296283;
			
			// aapt resource value: 0x7f09001c
			public const int MenuItemTitle = 2131296284;
			
			// aapt resource value: 0x7f09001a
			public const int MenuItemsList = 2131296282;
			
			// aapt resource value: 0x7f090025
			public const int MiddleTrayRadio = 2131296293;
			
			// aapt resource value: 0x7f090004
			public const int OpticalConfigurationTextView = 2131296260;
			
			// aapt resource value: 0x7f090018
			public const int PageDown = 2131296280;
			
			// aapt resource value: 0x7f090017
			public const int PageUp = 2131296279;
			
			// aapt resource value: 0x7f090023
			public const int RaidStatusText = 2131296291;
			
			// aapt resource value: 0x7f090027
			public const int ResultStatusText = 2131296295;
			
			// aapt resource value: 0x7f090016
			public const int ResultsText = 2131296278;
			
			// aapt resource value: 0x7f090001
			public const int RunConfirmTestsCheckbox = 2131296257;
			
			// aapt resource value: 0x7f090009
			public const int ScanStatusTextView = 2131296265;
			
			// aapt resource value: 0x7f090008
			public const int ScanStatusTitleTextView = 2131296264;
			
			// aapt resource value: 0x7f09002b
			public const int TenX = 2131296299;
			
			// aapt resource value: 0x7f09002d
			public const int TestResultFrameContainer = 2131296301;
			
			// aapt resource value: 0x7f09002c
			public const int TwentyX = 2131296300;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public partial class Layout
		{
			
			// aapt resource value: 0x7f030000
			public const int AllTestsRun = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int Dashboard = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int SolletraDialog = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int Header = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int InformationScrollView = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int Main = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int Menu = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int MenuItem = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int OneButtonFooter = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int RaidStatus = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int SimpleAction = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int SpatialCalibrationRun = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int TestResultInformation = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int TestResults = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int TwoButtonFooter = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int ZoomInformation = 2130903055;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public partial class String
		{
			
			// aapt resource value: 0x7f05001e
			public const int ActionButtonGenericText = 2131034142;
			
			// aapt resource value: 0x7f050034
			public const int Active = 2131034164;
			
			// aapt resource value: 0x7f050038
			public const int ActivityPaused = 2131034168;
			
			// aapt resource value: 0x7f0500eb
			public const int AdministerMenuHeader = 2131034347;
			
			// aapt resource value: 0x7f0500f3
			public const int AdministerRaidDescription = 2131034355;
			
			// aapt resource value: 0x7f0500f2
			public const int AdministerRaidTitle = 2131034354;
			
			// aapt resource value: 0x7f0500ef
			public const int AdministerTestsDescription = 2131034351;
			
			// aapt resource value: 0x7f0500ee
			public const int AdministerTestsTitle = 2131034350;
			
			// aapt resource value: 0x7f0500f1
			public const int AdministerToolsDescription = 2131034353;
			
			// aapt resource value: 0x7f0500f0
			public const int AdministerToolsTitle = 2131034352;
			
			// aapt resource value: 0x7f0500ed
			public const int AdministerZoomInfoDescription = 2131034349;
			
			// aapt resource value: 0x7f0500ec
			public const int AdministerZoomInfoTitle = 2131034348;
			
			// aapt resource value: 0x7f050002
			public const int AnotherActivityRunning = 2131034114;
			
			// aapt resource value: 0x7f05008c
			public const int ApplicationName = 2131034252;
			
			// aapt resource value: 0x7f0500b4
			public const int ApplicationUpdate = 2131034292;
			
			// aapt resource value: 0x7f050046
			public const int BadCPUTemperature = 2131034182;
			
			// aapt resource value: 0x7f050045
			public const int BadFan = 2131034181;
			
			// aapt resource value: 0x7f050047
			public const int BadPCHTemperature = 2131034183;
			
			// aapt resource value: 0x7f050037
			public const int Calibrating = 2131034167;
			
			// aapt resource value: 0x7f050012
			public const int CalibrationTestsProhibited = 2131034130;
			
			// aapt resource value: 0x7f0500c1
			public const int CalibrationViewResultsDescription = 2131034305;
			
			// aapt resource value: 0x7f05008e
			public const int Cancel = 2131034254;
			
			// aapt resource value: 0x7f0500a0
			public const int CheckingForUpdatesDescription = 2131034272;
			
			// aapt resource value: 0x7f05009f
			public const int CheckingForUpdatesTitle = 2131034271;
			
			// aapt resource value: 0x7f050003
			public const int CheckingSystemStatus = 2131034115;
			
			// aapt resource value: 0x7f050001
			public const int ConfirmTestsCheckbox = 2131034113;
			
			// aapt resource value: 0x7f05008f
			public const int ContinueRequest = 2131034255;
			
			// aapt resource value: 0x7f05004d
			public const int DashboardBottomLeftSectionTitle = 2131034189;
			
			// aapt resource value: 0x7f05004e
			public const int DashboardBottomRightSectionTitle = 2131034190;
			
			// aapt resource value: 0x7f05002d
			public const int DashboardButtonOne = 2131034157;
			
			// aapt resource value: 0x7f05002e
			public const int DashboardButtonTwo = 2131034158;
			
			// aapt resource value: 0x7f05002c
			public const int DashboardTitle = 2131034156;
			
			// aapt resource value: 0x7f05004c
			public const int DashboardTopLeftSectionTitle = 2131034188;
			
			// aapt resource value: 0x7f050041
			public const int DatabaseFull = 2131034177;
			
			// aapt resource value: 0x7f050040
			public const int DatabaseNearlyFull = 2131034176;
			
			// aapt resource value: 0x7f05009a
			public const int DateOnlyFormat = 2131034266;
			
			// aapt resource value: 0x7f05009b
			public const int DateTimeFormat = 2131034267;
			
			// aapt resource value: 0x7f05007d
			public const int DetectedCubeChangedMessagePt1 = 2131034237;
			
			// aapt resource value: 0x7f05007e
			public const int DetectedCubeChangedMessagePt2 = 2131034238;
			
			// aapt resource value: 0x7f05007f
			public const int DetectedCubeChangedMessagePt3 = 2131034239;
			
			// aapt resource value: 0x7f05007c
			public const int DetectedCubeChangedTitle = 2131034236;
			
			// aapt resource value: 0x7f050081
			public const int DetectedLamphouseMismatchedMessagePt1 = 2131034241;
			
			// aapt resource value: 0x7f050082
			public const int DetectedLamphouseMismatchedMessagePt2 = 2131034242;
			
			// aapt resource value: 0x7f050080
			public const int DetectedLamphouseMismatchedTitle = 2131034240;
			
			// aapt resource value: 0x7f050036
			public const int DeviceError = 2131034166;
			
			// aapt resource value: 0x7f0500b8
			public const int DeviceInfoUnavailable = 2131034296;
			
			// aapt resource value: 0x7f0500b7
			public const int DeviceNameTitle = 2131034295;
			
			// aapt resource value: 0x7f050033
			public const int DeviceOK = 2131034163;
			
			// aapt resource value: 0x7f050053
			public const int DeviceProcessingTitle = 2131034195;
			
			// aapt resource value: 0x7f050052
			public const int DeviceScanningTitle = 2131034194;
			
			// aapt resource value: 0x7f05003d
			public const int DiskFull = 2131034173;
			
			// aapt resource value: 0x7f05003c
			public const int DiskNearlyFull = 2131034172;
			
			// aapt resource value: 0x7f05004b
			public const int DrawerOpen = 2131034187;
			
			// aapt resource value: 0x7f05006b
			public const int DualComponentTimeDisplay = 2131034219;
			
			// aapt resource value: 0x7f050091
			public const int Error = 2131034257;
			
			// aapt resource value: 0x7f0500a3
			public const int Fail = 2131034275;
			
			// aapt resource value: 0x7f050084
			public const int FailedCubeDetectionMessage = 2131034244;
			
			// aapt resource value: 0x7f050083
			public const int FailedCubeDetectionTitle = 2131034243;
			
			// aapt resource value: 0x7f0500f5
			public const int FilterModuleAreaDescription = 2131034357;
			
			// aapt resource value: 0x7f0500f4
			public const int FilterModuleAreaTitle = 2131034356;
			
			// aapt resource value: 0x7f050027
			public const int FilterModuleDetectionButtonText = 2131034151;
			
			// aapt resource value: 0x7f050026
			public const int FilterModuleDetectionDescription = 2131034150;
			
			// aapt resource value: 0x7f050025
			public const int FilterModuleDetectionHeader = 2131034149;
			
			// aapt resource value: 0x7f0500f6
			public const int FilterModuleMenuHeader = 2131034358;
			
			// aapt resource value: 0x7f0500bc
			public const int FilterModuleRefreshUpdate = 2131034300;
			
			// aapt resource value: 0x7f05002b
			public const int FilterModuleResetButtonText = 2131034155;
			
			// aapt resource value: 0x7f0500fa
			public const int FilterModuleResetDescription = 2131034362;
			
			// aapt resource value: 0x7f050029
			public const int FilterModuleResetDescriptionPt1 = 2131034153;
			
			// aapt resource value: 0x7f05002a
			public const int FilterModuleResetDescriptionPt2 = 2131034154;
			
			// aapt resource value: 0x7f050028
			public const int FilterModuleResetHeader = 2131034152;
			
			// aapt resource value: 0x7f0500f9
			public const int FilterModuleResetTitle = 2131034361;
			
			// aapt resource value: 0x7f0500ba
			public const int FilterModuleStatusHeader = 2131034298;
			
			// aapt resource value: 0x7f0500bd
			public const int FilterModuleStatusMatch = 2131034301;
			
			// aapt resource value: 0x7f0500be
			public const int FilterModuleStatusMismatch = 2131034302;
			
			// aapt resource value: 0x7f0500f8
			public const int FilterModuleViewDescription = 2131034360;
			
			// aapt resource value: 0x7f0500f7
			public const int FilterModuleViewTitle = 2131034359;
			
			// aapt resource value: 0x7f050031
			public const int FilterPhaseAndColor = 2131034161;
			
			// aapt resource value: 0x7f050032
			public const int FilterPhaseOnly = 2131034162;
			
			// aapt resource value: 0x7f05000d
			public const int FluorescenceActionDescriptionEx = 2131034125;
			
			// aapt resource value: 0x7f05000c
			public const int FluorescenceActionDescriptionStandard = 2131034124;
			
			// aapt resource value: 0x7f05000b
			public const int FluorescenceActionHeader = 2131034123;
			
			// aapt resource value: 0x7f05005b
			public const int FluorescenceCalibration = 2131034203;
			
			// aapt resource value: 0x7f0500d1
			public const int FluorescenceMenuHeader = 2131034321;
			
			// aapt resource value: 0x7f0500aa
			public const int FluorescenceResultsHeader = 2131034282;
			
			// aapt resource value: 0x7f0500d3
			public const int FluorescenceRunDescription = 2131034323;
			
			// aapt resource value: 0x7f0500d2
			public const int FluorescenceRunTitle = 2131034322;
			
			// aapt resource value: 0x7f05009c
			public const int FourX = 2131034268;
			
			// aapt resource value: 0x7f050092
			public const int Front = 2131034258;
			
			// aapt resource value: 0x7f050044
			public const int FrontPanelOpen = 2131034180;
			
			// aapt resource value: 0x7f050054
			public const int FrontSpatialCalibration = 2131034196;
			
			// aapt resource value: 0x7f050057
			public const int FrontSpatialConfirmTest = 2131034199;
			
			// aapt resource value: 0x7f050014
			public const int GantryLockActionDescription = 2131034132;
			
			// aapt resource value: 0x7f050013
			public const int GantryLockActionHeader = 2131034131;
			
			// aapt resource value: 0x7f050015
			public const int GantryLockButtonText = 2131034133;
			
			// aapt resource value: 0x7f050061
			public const int GatheringMetrics = 2131034209;
			
			// aapt resource value: 0x7f0500c0
			public const int GeneralViewResultsDescription = 2131034304;
			
			// aapt resource value: 0x7f0500bf
			public const int GeneralViewResultsTitle = 2131034303;
			
			// aapt resource value: 0x7f050067
			public const int HourPlural = 2131034215;
			
			// aapt resource value: 0x7f050066
			public const int HourSingular = 2131034214;
			
			// aapt resource value: 0x7f050073
			public const int IncorrectTrays = 2131034227;
			
			// aapt resource value: 0x7f0500a4
			public const int InformationLastRun = 2131034276;
			
			// aapt resource value: 0x7f0500a9
			public const int InformationUpdate = 2131034281;
			
			// aapt resource value: 0x7f0500b6
			public const int IpAddressLabel = 2131034294;
			
			// aapt resource value: 0x7f050043
			public const int LampHouseMismatch = 2131034179;
			
			// aapt resource value: 0x7f05008b
			public const int LamphouseMismatchMessage = 2131034251;
			
			// aapt resource value: 0x7f05008a
			public const int LamphouseMismatchTitle = 2131034250;
			
			// aapt resource value: 0x7f05006c
			public const int LessThanOneMinute = 2131034220;
			
			// aapt resource value: 0x7f050090
			public const int Loading = 2131034256;
			
			// aapt resource value: 0x7f0500b5
			public const int MacAddressLabel = 2131034293;
			
			// aapt resource value: 0x7f050093
			public const int Middle = 2131034259;
			
			// aapt resource value: 0x7f050055
			public const int MiddleSpatialCalibration = 2131034197;
			
			// aapt resource value: 0x7f050058
			public const int MiddleSpatialConfirmTest = 2131034200;
			
			// aapt resource value: 0x7f050069
			public const int MinutePlural = 2131034217;
			
			// aapt resource value: 0x7f050068
			public const int MinuteSingular = 2131034216;
			
			// aapt resource value: 0x7f050072
			public const int MissingTrays = 2131034226;
			
			// aapt resource value: 0x7f050071
			public const int MissingVessels = 2131034225;
			
			// aapt resource value: 0x7f050070
			public const int MultipleErrors = 2131034224;
			
			// aapt resource value: 0x7f050076
			public const int MultipleWarnings = 2131034230;
			
			// aapt resource value: 0x7f050098
			public const int NetworkErrorDialogMessage = 2131034264;
			
			// aapt resource value: 0x7f050097
			public const int NetworkErrorDialogTitle = 2131034263;
			
			// aapt resource value: 0x7f05005e
			public const int NextScanTitle = 2131034206;
			
			// aapt resource value: 0x7f050064
			public const int NextScheduledScanTime = 2131034212;
			
			// aapt resource value: 0x7f050096
			public const int No = 2131034262;
			
			// aapt resource value: 0x7f05002f
			public const int NoActivitiesRunning = 2131034159;
			
			// aapt resource value: 0x7f0500a8
			public const int NoRun = 2131034280;
			
			// aapt resource value: 0x7f05006e
			public const int NoScanErrors = 2131034222;
			
			// aapt resource value: 0x7f050065
			public const int NoScanScheduled = 2131034213;
			
			// aapt resource value: 0x7f05006d
			public const int NoStatusAvailable = 2131034221;
			
			// aapt resource value: 0x7f0500a1
			public const int NoUpdatesNeeded = 2131034273;
			
			// aapt resource value: 0x7f050078
			public const int NotAvailable = 2131034232;
			
			// aapt resource value: 0x7f050075
			public const int NotReady = 2131034229;
			
			// aapt resource value: 0x7f05008d
			public const int Ok = 2131034253;
			
			// aapt resource value: 0x7f0500d4
			public const int OpticsMenuHeader = 2131034324;
			
			// aapt resource value: 0x7f050042
			public const int OpticsMismatch = 2131034178;
			
			// aapt resource value: 0x7f0500ab
			public const int OpticsResultsHeader = 2131034283;
			
			// aapt resource value: 0x7f0500d6
			public const int OpticsRunTestDescription = 2131034326;
			
			// aapt resource value: 0x7f0500d5
			public const int OpticsRunTestTitle = 2131034325;
			
			// aapt resource value: 0x7f05005a
			public const int OpticsTest = 2131034202;
			
			// aapt resource value: 0x7f050024
			public const int OpticsTestActionDescriptionEx = 2131034148;
			
			// aapt resource value: 0x7f050023
			public const int OpticsTestActionDescriptionStandard = 2131034147;
			
			// aapt resource value: 0x7f050022
			public const int OpticsTestActionHeader = 2131034146;
			
			// aapt resource value: 0x7f0500b9
			public const int PanelSoftwareVersion = 2131034297;
			
			// aapt resource value: 0x7f0500a2
			public const int Pass = 2131034274;
			
			// aapt resource value: 0x7f050063
			public const int PausedStatus = 2131034211;
			
			// aapt resource value: 0x7f0500ea
			public const int PowerDescription = 2131034346;
			
			// aapt resource value: 0x7f05001f
			public const int PowerDownProhibited = 2131034143;
			
			// aapt resource value: 0x7f0500fb
			public const int PowerMenuHeader = 2131034363;
			
			// aapt resource value: 0x7f0500e9
			public const int PowerTitle = 2131034345;
			
			// aapt resource value: 0x7f050035
			public const int Processing = 2131034165;
			
			// aapt resource value: 0x7f050048
			public const int RAIDDegraded = 2131034184;
			
			// aapt resource value: 0x7f050049
			public const int RAIDOffline = 2131034185;
			
			// aapt resource value: 0x7f05004a
			public const int RAIDRebuilding = 2131034186;
			
			// aapt resource value: 0x7f0500cc
			public const int RaidMenuHeader = 2131034316;
			
			// aapt resource value: 0x7f0500ce
			public const int RaidSilenceAlarmDescription = 2131034318;
			
			// aapt resource value: 0x7f0500cd
			public const int RaidSilenceAlarmTitle = 2131034317;
			
			// aapt resource value: 0x7f0500d0
			public const int RaidStatusDescription = 2131034320;
			
			// aapt resource value: 0x7f0500b2
			public const int RaidStatusFail = 2131034290;
			
			// aapt resource value: 0x7f0500af
			public const int RaidStatusHeader = 2131034287;
			
			// aapt resource value: 0x7f0500b0
			public const int RaidStatusOptimal = 2131034288;
			
			// aapt resource value: 0x7f0500b1
			public const int RaidStatusSubOptimal = 2131034289;
			
			// aapt resource value: 0x7f0500cf
			public const int RaidStatusTitle = 2131034319;
			
			// aapt resource value: 0x7f050094
			public const int Rear = 2131034260;
			
			// aapt resource value: 0x7f050056
			public const int RearSpatialCalibration = 2131034198;
			
			// aapt resource value: 0x7f050059
			public const int RearSpatialConfirmTest = 2131034201;
			
			// aapt resource value: 0x7f050089
			public const int ResetCubeFailMessage = 2131034249;
			
			// aapt resource value: 0x7f050088
			public const int ResetCubeFailTitle = 2131034248;
			
			// aapt resource value: 0x7f050086
			public const int ResetScheduleAndCubeSuccessMessagePt1 = 2131034246;
			
			// aapt resource value: 0x7f050087
			public const int ResetScheduleAndCubeSuccessMessagePt2 = 2131034247;
			
			// aapt resource value: 0x7f050085
			public const int ResetScheduleAndCubeSuccessTitle = 2131034245;
			
			// aapt resource value: 0x7f05001b
			public const int RestartActionDescription = 2131034139;
			
			// aapt resource value: 0x7f05001a
			public const int RestartActionHeader = 2131034138;
			
			// aapt resource value: 0x7f05001c
			public const int RestartButtonText = 2131034140;
			
			// aapt resource value: 0x7f05001d
			public const int RestartPromptWord = 2131034141;
			
			// aapt resource value: 0x7f05003b
			public const int Restarting = 2131034171;
			
			// aapt resource value: 0x7f05004f
			public const int RetrievingDashboardInfoFromServer = 2131034191;
			
			// aapt resource value: 0x7f0500bb
			public const int RetrievingFilterModuleStatus = 2131034299;
			
			// aapt resource value: 0x7f0500a6
			public const int RetrievingRaidStatus = 2131034278;
			
			// aapt resource value: 0x7f0500a5
			public const int RetrievingTestResults = 2131034277;
			
			// aapt resource value: 0x7f0500a7
			public const int RetrievingZoomInformation = 2131034279;
			
			// aapt resource value: 0x7f050009
			public const int RunAllTestsDescriptionEx = 2131034121;
			
			// aapt resource value: 0x7f050008
			public const int RunAllTestsDescriptionStandard = 2131034120;
			
			// aapt resource value: 0x7f05000a
			public const int RunAllTestsDescriptionSx1 = 2131034122;
			
			// aapt resource value: 0x7f050007
			public const int RunAllTestsHeader = 2131034119;
			
			// aapt resource value: 0x7f050074
			public const int ScanErrors = 2131034228;
			
			// aapt resource value: 0x7f050062
			public const int ScanningDisabled = 2131034210;
			
			// aapt resource value: 0x7f05003e
			public const int SelfTest = 2131034174;
			
			// aapt resource value: 0x7f05005d
			public const int SelfTestingTitle = 2131034205;
			
			// aapt resource value: 0x7f050077
			public const int ServerConnectionDown = 2131034231;
			
			// aapt resource value: 0x7f05007a
			public const int ShowDetectedCubeHasNotChangedMessagePt1 = 2131034234;
			
			// aapt resource value: 0x7f05007b
			public const int ShowDetectedCubeHasNotChangedMessagePt2 = 2131034235;
			
			// aapt resource value: 0x7f050079
			public const int ShowDetectedCubeHasNotChangedTitle = 2131034233;
			
			// aapt resource value: 0x7f050017
			public const int ShutDownActionDescription = 2131034135;
			
			// aapt resource value: 0x7f050016
			public const int ShutDownActionHeader = 2131034134;
			
			// aapt resource value: 0x7f050018
			public const int ShutDownButtonText = 2131034136;
			
			// aapt resource value: 0x7f050019
			public const int ShutDownPromptWord = 2131034137;
			
			// aapt resource value: 0x7f050006
			public const int SilenceRaidActionDescription = 2131034118;
			
			// aapt resource value: 0x7f050005
			public const int SilenceRaidActionHeader = 2131034117;
			
			// aapt resource value: 0x7f05006a
			public const int SingleComponentTimeDisplay = 2131034218;
			
			// aapt resource value: 0x7f050010
			public const int SpatialCalibrationActionDescriptionEx = 2131034128;
			
			// aapt resource value: 0x7f05000f
			public const int SpatialCalibrationActionDescriptionStandard = 2131034127;
			
			// aapt resource value: 0x7f050011
			public const int SpatialCalibrationActionDescriptionSx1 = 2131034129;
			
			// aapt resource value: 0x7f05000e
			public const int SpatialCalibrationActionHeader = 2131034126;
			
			// aapt resource value: 0x7f0500c2
			public const int SpatialCalibrationMenuHeader = 2131034306;
			
			// aapt resource value: 0x7f0500c7
			public const int SpatialCalibrationResultsFrontDescription = 2131034311;
			
			// aapt resource value: 0x7f0500ac
			public const int SpatialCalibrationResultsFrontHeader = 2131034284;
			
			// aapt resource value: 0x7f0500c6
			public const int SpatialCalibrationResultsFrontTitle = 2131034310;
			
			// aapt resource value: 0x7f0500c5
			public const int SpatialCalibrationResultsMenuHeader = 2131034309;
			
			// aapt resource value: 0x7f0500c9
			public const int SpatialCalibrationResultsMiddleDescription = 2131034313;
			
			// aapt resource value: 0x7f0500ad
			public const int SpatialCalibrationResultsMiddleHeader = 2131034285;
			
			// aapt resource value: 0x7f0500c8
			public const int SpatialCalibrationResultsMiddleTitle = 2131034312;
			
			// aapt resource value: 0x7f0500cb
			public const int SpatialCalibrationResultsRearDescription = 2131034315;
			
			// aapt resource value: 0x7f0500ae
			public const int SpatialCalibrationResultsRearHeader = 2131034286;
			
			// aapt resource value: 0x7f0500ca
			public const int SpatialCalibrationResultsRearTitle = 2131034314;
			
			// aapt resource value: 0x7f0500c4
			public const int SpatialCalibrationRunDescription = 2131034308;
			
			// aapt resource value: 0x7f0500c3
			public const int SpatialCalibrationRunTitle = 2131034307;
			
			// aapt resource value: 0x7f050060
			public const int StitchingImages = 2131034208;
			
			// aapt resource value: 0x7f050051
			public const int StopActionErrorDialogMessage = 2131034193;
			
			// aapt resource value: 0x7f050050
			public const int StopActionErrorDialogTitle = 2131034192;
			
			// aapt resource value: 0x7f050030
			public const int StopActivityDialogTitle = 2131034160;
			
			// aapt resource value: 0x7f05006f
			public const int StoppedByUser = 2131034223;
			
			// aapt resource value: 0x7f05009d
			public const int TenX = 2131034269;
			
			// aapt resource value: 0x7f05003a
			public const int Testing = 2131034170;
			
			// aapt resource value: 0x7f0500df
			public const int TestsAllDescription = 2131034335;
			
			// aapt resource value: 0x7f0500de
			public const int TestsAllTitle = 2131034334;
			
			// aapt resource value: 0x7f0500dd
			public const int TestsFluorescenceDescription = 2131034333;
			
			// aapt resource value: 0x7f0500dc
			public const int TestsFluorescenceTitle = 2131034332;
			
			// aapt resource value: 0x7f0500d7
			public const int TestsMenuHeader = 2131034327;
			
			// aapt resource value: 0x7f0500d9
			public const int TestsOpticsDescription = 2131034329;
			
			// aapt resource value: 0x7f0500d8
			public const int TestsOpticsTitle = 2131034328;
			
			// aapt resource value: 0x7f0500db
			public const int TestsSpatialDescription = 2131034331;
			
			// aapt resource value: 0x7f0500da
			public const int TestsSpatialTitle = 2131034330;
			
			// aapt resource value: 0x7f050099
			public const int TimeOnlyFormat = 2131034265;
			
			// aapt resource value: 0x7f05005f
			public const int TimeRemainingDetails = 2131034207;
			
			// aapt resource value: 0x7f0500e4
			public const int ToolsGantryDescription = 2131034340;
			
			// aapt resource value: 0x7f0500e3
			public const int ToolsGantryTitle = 2131034339;
			
			// aapt resource value: 0x7f0500e0
			public const int ToolsMenuHeader = 2131034336;
			
			// aapt resource value: 0x7f0500e6
			public const int ToolsRestartDescription = 2131034342;
			
			// aapt resource value: 0x7f0500e5
			public const int ToolsRestartTitle = 2131034341;
			
			// aapt resource value: 0x7f0500e8
			public const int ToolsShutDownDescription = 2131034344;
			
			// aapt resource value: 0x7f0500e7
			public const int ToolsShutDownTitle = 2131034343;
			
			// aapt resource value: 0x7f0500e2
			public const int ToolsWarmupDescription = 2131034338;
			
			// aapt resource value: 0x7f0500e1
			public const int ToolsWarmupTitle = 2131034337;
			
			// aapt resource value: 0x7f05009e
			public const int TwentyX = 2131034270;
			
			// aapt resource value: 0x7f05003f
			public const int Updating = 2131034175;
			
			// aapt resource value: 0x7f050004
			public const int WaitingForResponse = 2131034116;
			
			// aapt resource value: 0x7f050039
			public const int WarmingUp = 2131034169;
			
			// aapt resource value: 0x7f05005c
			public const int WarmingUpTitle = 2131034204;
			
			// aapt resource value: 0x7f050021
			public const int WarmupActionDescription = 2131034145;
			
			// aapt resource value: 0x7f050020
			public const int WarmupActionHeader = 2131034144;
			
			// aapt resource value: 0x7f050095
			public const int Yes = 2131034261;
			
			// aapt resource value: 0x7f0500b3
			public const int ZoomInformationHeader = 2131034291;
			
			// aapt resource value: 0x7f050000
			public const int library_name = 2131034112;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		public partial class Style
		{
			
			// aapt resource value: 0x7f080010
			public const int ActionBorderedArea = 2131230736;
			
			// aapt resource value: 0x7f08000e
			public const int ActionRoot = 2131230734;
			
			// aapt resource value: 0x7f080000
			public const int ActivityStyle = 2131230720;
			
			// aapt resource value: 0x7f08000a
			public const int BaseScreen = 2131230730;
			
			// aapt resource value: 0x7f08000f
			public const int ConfirmTestsActionRoot = 2131230735;
			
			// aapt resource value: 0x7f080015
			public const int ConfirmTestsCheckbox = 2131230741;
			
			// aapt resource value: 0x7f080014
			public const int ConfirmTestsCheckboxContainer = 2131230740;
			
			// aapt resource value: 0x7f080002
			public const int DashboardBlock = 2131230722;
			
			// aapt resource value: 0x7f080004
			public const int DashboardBlockTitleArea = 2131230724;
			
			// aapt resource value: 0x7f080003
			public const int DashboardBlockTitleAreaText = 2131230723;
			
			// aapt resource value: 0x7f080006
			public const int DashboardOpticalConfigurationText = 2131230726;
			
			// aapt resource value: 0x7f080005
			public const int DashboardStatusText = 2131230725;
			
			// aapt resource value: 0x7f080016
			public const int SolletraDialogButton = 2131230742;
			
			// aapt resource value: 0x7f08000b
			public const int FooterTextStyle = 2131230731;
			
			// aapt resource value: 0x7f08000d
			public const int HeaderButton = 2131230733;
			
			// aapt resource value: 0x7f08000c
			public const int HeaderTextStyle = 2131230732;
			
			// aapt resource value: 0x7f080007
			public const int Menu = 2131230727;
			
			// aapt resource value: 0x7f080009
			public const int MenuItemDescriptionText = 2131230729;
			
			// aapt resource value: 0x7f080008
			public const int MenuItemTitleText = 2131230728;
			
			// aapt resource value: 0x7f080001
			public const int MyTheme_Splash = 2131230721;
			
			// aapt resource value: 0x7f080013
			public const int PagingButton = 2131230739;
			
			// aapt resource value: 0x7f080012
			public const int PagingButtonContainer = 2131230738;
			
			// aapt resource value: 0x7f080011
			public const int RadioButtonStyle = 2131230737;
			
			// aapt resource value: 0x7f080017
			public const int TabRadioButton = 2131230743;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
	}
}
#pragma warning restore 1591
