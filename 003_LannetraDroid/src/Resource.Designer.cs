#pragma warning disable 1591

[assembly: Android.Runtime.ResourceDesigner("LanneTra.Droid.Resource", IsApplication = true)]

namespace LanneTra.Droid {
	
	
	/// <summary>
	///  Fichier contenant les Id des ressources
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		public partial class Drawable {
			public const int BackIconWhite = 2130837504;
			
			public const int FStatusBarWhite = 2130837505;
			
			public const int Icon192x192 = 2130837506;
			
			public const int Icon72x72 = 2130837507;
			
			public const int LannetraLogoNotification = 2130837508;
			
			public const int OverflowIcon = 2130837509;
			
			public const int activity_360test = 2130837510;
			
			public const int activity_6mintest = 2130837511;
			
			public const int activity_circle_boss = 2130837512;
			
			public const int activity_equipe = 2130837513;
			
			public const int activity_free_indoor = 2130837514;
			
			public const int activity_free_outdoor = 2130837515;
			
			public const int activity_pro_indoor = 2130837516;
			
			public const int activity_pro_musculation = 2130837517;
			
			public const int activity_pro_outdoor = 2130837518;
			
			public const int activity_serie_indoor = 2130837519;
			
			public const int activity_serie_outdoor = 2130837520;
			
			public const int activity_session = 2130837521;
			
			public const int activity_tapis = 2130837522;
			
			public const int activity_team = 2130837523;
			
			public const int activity_velo = 2130837524;
			
			public const int activity_vma = 2130837525;
			
			public const int agenda_icon = 2130837526;
			
			public const int arrow = 2130837527;
			
			public const int arrow_left = 2130837528;
			
			public const int back = 2130837529;
			
			public const int backArrow = 2130837530;
			
			public const int back_dark = 2130837531;
			
			public const int back_icon = 2130837532;
			
			public const int bike = 2130837533;
			
			public const int character_elliptical = 2130837534;
			
			public const int character_indoor_blue = 2130837535;
			
			public const int character_indoor_green = 2130837536;
			
			public const int character_indoor_orange = 2130837537;
			
			public const int character_outdoor_green = 2130837538;
			
			public const int character_runniner = 2130837539;
			
			public const int clock = 2130837540;
			
			public const int close_icon = 2130837541;
			
			public const int colored_dot_alone = 2130837542;
			
			public const int default_avatar = 2130837543;
			
			public const int gps_fix = 2130837544;
			
			public const int gym_screen_icon = 2130837545;
			
			public const int heart_rate_icon = 2130837546;
			
			public const int ic_arrow_back = 2130837547;
			
			public const int ic_arrow_back_white = 2130837548;
			
			public const int ic_arrow_left_grey = 2130837549;
			
			public const int ic_back_24dp = 2130837550;
			
			public const int ic_back_arrow = 2130837551;
			
			public const int ic_back_arrow_white = 2130837552;
			
			public const int ic_backarrow_white = 2130837553;
			
			public const int ic_gender_female = 2130837554;
			
			public const int ic_gender_male = 2130837555;
			
			public const int ic_goal = 2130837556;
			
			public const int ic_lock = 2130837557;
			
			public const int ic_lock_open = 2130837558;
			
			public const int ic_lock_open_white_48dp = 2130837559;
			
			public const int ic_lock_outline_white_48dp = 2130837560;
			
			public const int ic_logo = 2130837561;
			
			public const int ic_speedmeter = 2130837562;
			
			public const int ic_stop_black_18dp = 2130837563;
			
			public const int ic_stop_white_24dp = 2130837564;
			
			public const int ic_triangle = 2130837565;
			
			public const int icon = 2130837566;
			
			public const int icon_launcher_icon_active_color = 2130837567;
			
			public const int icon_launcher_icon_white_masked = 2130837568;
			
			public const int icon_notification = 2130837569;
			
			public const int login_button_empty = 2130837570;
			
			public const int ondaron_rectangle_background_start_dark = 2130837571;
			
			public const int ondaron_rectangle_background_start_white = 2130837572;
			
			public const int outline_pause_circle_outline_black_18 = 2130837573;
			
			public const int outline_play_circle_outline_black_18 = 2130837574;
			
			public const int pause = 2130837575;
			
			public const int place = 2130837576;
			
			public const int placeholder = 2130837577;
			
			public const int play = 2130837578;
			
			public const int premiumPlusPurpleBackground = 2130837579;
			
			public const int premiumPlusWhiteBackground = 2130837580;
			
			public const int premiumPurpleBackground = 2130837581;
			
			public const int premiumWhiteBackground = 2130837582;
			
			public const int radio_button_selector = 2130837583;
			
			public const int secondary_baseline_arrow_back_24 = 2130837584;
			
			public const int setting = 2130837585;
			
			public const int settings = 2130837586;
			
			public const int stop = 2130837587;
			
			public const int testSecondary_baseline_arrow_back_white_24 = 2130837588;
			
			public const int toolbar_180_testDetail_arrow = 2130837589;
			
			public const int walking_stick = 2130837590;
		}
		
		public partial class Id {
			public const int ALT = 2131624034;
			
			public const int AgeTextView = 2131624784;
			
			public const int AtWorkTextView = 2131624194;
			
			public const int AtWorkTitleTextView = 2131624193;
			
			public const int BirthDatePicker = 2131624303;
			
			public const int BirthDayTextView = 2131624302;
			
			public const int BottomRelativeLayout = 2131624766;
			
			public const int BusinessCodeEditText = 2131624196;
			
			public const int BusinessTeamTitleTextView = 2131624208;
			
			public const int BusinessTeamValueTextView = 2131624210;
			
			public const int BusinessTitleTextView = 2131624203;
			
			public const int BusinessValueTextView = 2131624205;
			
			public const int CTRL = 2131624035;
			
			public const int CTVActivityTitle = 2131624929;
			
			public const int CatchPhraseTextView = 2131624930;
			
			public const int CategoryTextView = 2131624931;
			
			public const int ChangeTeamButton = 2131624213;
			
			public const int CloseImageView = 2131624176;
			
			public const int DateTextView = 2131624258;
			
			public const int DistanceTextView = 2131624932;
			
			public const int DoTestButton = 2131624662;
			
			public const int DurationTextView = 2131624818;
			
			public const int EditPictureButton = 2131624296;
			
			public const int EmailTextView = 2131624812;
			
			public const int ExercicesTextView = 2131624933;
			
			public const int ExerciseImageView = 2131624934;
			
			public const int ExerciseTextView = 2131624851;
			
			public const int FUNCTION = 2131624036;
			
			public const int FemaleImageView = 2131624298;
			
			public const int FirstNameEditText = 2131624300;
			
			public const int FitTextView = 2131624370;
			
			public const int GenderImageView = 2131624783;
			
			public const int GeneralText = 2131624078;
			
			public const int GenerateButton = 2131624607;
			
			public const int GoToTestButton = 2131624664;
			
			public const int GoalImageView = 2131624631;
			
			public const int HRMImageButton = 2131624935;
			
			public const int HRMTextView = 2131624936;
			
			public const int HeartRateTextView = 2131624894;
			
			public const int HeightNumberPicker = 2131624307;
			
			public const int HeightTextView = 2131624304;
			
			public const int HeightTitleTextView = 2131624787;
			
			public const int HeightValueTextView = 2131624788;
			
			public const int IVActivityStatusSynced = 2131624937;
			
			public const int ImproFirstTest_skip_textView = 2131624938;
			
			public const int InitialTextView = 2131624939;
			
			public const int IntroFirstTest_GoToTest_button = 2131624940;
			
			public const int IntroFirstTest_IntroIndicator_indicator = 2131624941;
			
			public const int IntroFirstTest_introTabs_viewpager = 2131624942;
			
			public const int IntroFirstTest_statusBar_linearLayout = 2131624943;
			
			public const int JoinButton = 2131624199;
			
			public const int LapButton = 2131624944;
			
			public const int LapSummaryFragmentList = 2131624945;
			
			public const int LapTrackingFragmentList = 2131624946;
			
			public const int LastNameEditText = 2131624299;
			
			public const int LevelKnownButton = 2131624608;
			
			public const int Linear1 = 2131624401;
			
			public const int Linear2 = 2131624402;
			
			public const int Linear3 = 2131624406;
			
			public const int MASEditText = 2131624655;
			
			public const int MASTextView = 2131624654;
			
			public const int META = 2131624037;
			
			public const int MainLinear = 2131624947;
			
			public const int MaleImageView = 2131624297;
			
			public const int ManualTrackingData_AvgHrLabel = 2131624948;
			
			public const int ManualTrackingData_AvgHrNumberPicker = 2131624949;
			
			public const int ManualTrackingData_DistanceEditText = 2131624950;
			
			public const int ManualTrackingData_DistanceSubTitle = 2131624951;
			
			public const int ManualTrackingData_LannetraScheduleCheckBox = 2131624952;
			
			public const int ManualTrackingData_MaxHrLabel = 2131624953;
			
			public const int ManualTrackingData_MaxHrNumberPicker = 2131624954;
			
			public const int ManualTrackingData_NextButton = 2131624955;
			
			public const int ManualTrackingData_Title = 2131624956;
			
			public const int MaxHREditText = 2131624653;
			
			public const int MaxHRTextView = 2131624652;
			
			public const int MontTextView = 2131624957;
			
			public const int NameTextView = 2131624369;
			
			public const int NextButton = 2131624650;
			
			public const int NoTestButton = 2131624663;
			
			public const int NotSet = 2131624079;
			
			public const int NumberOfExercicesTextView = 2131624958;
			
			public const int PointOneTextView = 2131624666;
			
			public const int PointThreeTextView = 2131624669;
			
			public const int PointTwoImageView = 2131624667;
			
			public const int PointTwoTextView = 2131624668;
			
			public const int ProgressBar = 2131624959;
			
			public const int RelativeLayout2 = 2131624960;
			
			public const int SHIFT = 2131624038;
			
			public const int SYM = 2131624039;
			
			public const int Seekbar = 2131624773;
			
			public const int SeekbarLinearLayout = 2131624770;
			
			public const int Session_BeginButton = 2131624961;
			
			public const int Session_LapButton = 2131624962;
			
			public const int Session_LapListView = 2131624963;
			
			public const int Session_LockImageButton = 2131624964;
			
			public const int Session_MainData1Label = 2131624965;
			
			public const int Session_MainData1Value = 2131624966;
			
			public const int Session_MainData2Label = 2131624967;
			
			public const int Session_MainData2Value = 2131624968;
			
			public const int Session_MainData3Label = 2131624969;
			
			public const int Session_MainData3Value = 2131624970;
			
			public const int Session_PauseButton = 2131624971;
			
			public const int Session_RecyclerView = 2131624972;
			
			public const int Session_Relative1 = 2131624973;
			
			public const int Session_StopButton = 2131624974;
			
			public const int Session_Toolbar = 2131624975;
			
			public const int SkipButton = 2131624745;
			
			public const int SkipTestButton = 2131624976;
			
			public const int SpeedTextView = 2131624852;
			
			public const int Ssession_GhostImageView = 2131624977;
			
			public const int Ssession_MapFragment = 2131624978;
			
			public const int StatusTextView = 2131624813;
			
			public const int StepTextView = 2131624850;
			
			public const int SubscribeButton = 2131624289;
			
			public const int TVActivityDistance = 2131624979;
			
			public const int TVActivityDuration = 2131624980;
			
			public const int TVActivityTitleDistance = 2131624981;
			
			public const int TVActivityTitleDuration = 2131624982;
			
			public const int TVLapCardiac = 2131624983;
			
			public const int TVLapPacing = 2131624984;
			
			public const int TVLapRef = 2131624985;
			
			public const int TVLapSpeed = 2131624986;
			
			public const int TVLapTime = 2131624987;
			
			public const int TVListViewHeader = 2131624988;
			
			public const int TextTextView = 2131624989;
			
			public const int TitleTextView = 2131624665;
			
			public const int ToolBar = 2131624990;
			
			public const int TotalFitsTitleTextView = 2131624411;
			
			public const int TrackingDistance = 2131624991;
			
			public const int TutorialtitleTextView = 2131624992;
			
			public const int UsernameEditText = 2131624301;
			
			public const int ValidateButton = 2131624312;
			
			public const int ValueTextView = 2131624993;
			
			public const int WeekNumberTextView = 2131624256;
			
			public const int WeekTextView = 2131624257;
			
			public const int WeightLossGoalButton = 2131624616;
			
			public const int WeightNumberPicker = 2131624309;
			
			public const int WeightTextView = 2131624305;
			
			public const int WeightTitleTextView = 2131624785;
			
			public const int WeightValueTextView = 2131624786;
			
			public const int about = 2131624924;
			
			public const int about1TextView = 2131624994;
			
			public const int about2TextView = 2131624995;
			
			public const int about3TextView = 2131624996;
			
			public const int about4TextView = 2131624997;
			
			public const int about5TextView = 2131624998;
			
			public const int about_endPrediction_imageview = 2131624760;
			
			public const int about_todayPrediction_imageview = 2131624776;
			
			public const int acceptTermsTextView = 2131624817;
			
			public const int action0 = 2131624578;
			
			public const int action_bar = 2131624118;
			
			public const int action_bar_activity_content = 2131623937;
			
			public const int action_bar_container = 2131624117;
			
			public const int action_bar_root = 2131624113;
			
			public const int action_bar_spinner = 2131623938;
			
			public const int action_bar_subtitle = 2131624085;
			
			public const int action_bar_title = 2131624084;
			
			public const int action_container = 2131624575;
			
			public const int action_context_bar = 2131624119;
			
			public const int action_disclamer = 2131624999;
			
			public const int action_divider = 2131624582;
			
			public const int action_image = 2131624576;
			
			public const int action_menu_divider = 2131623939;
			
			public const int action_menu_presenter = 2131623940;
			
			public const int action_mode_bar = 2131624115;
			
			public const int action_mode_bar_stub = 2131624114;
			
			public const int action_mode_close_button = 2131624086;
			
			public const int action_search = 2131624923;
			
			public const int action_text = 2131624577;
			
			public const int actions = 2131624591;
			
			public const int activities_historyActivity_listView = 2131625000;
			
			public const int activityBusinessAccount_BusinessLinearLayout = 2131625001;
			
			public const int activityBusinessAccount_atWorkCaptionTextView = 2131625002;
			
			public const int activityBusinessAccount_atWorkTextView = 2131625003;
			
			public const int activityBusinessAccount_businessCodeEditText = 2131625004;
			
			public const int activityBusinessAccount_businessTeamTitleTextView = 2131625005;
			
			public const int activityBusinessAccount_businessTeamValueTextView = 2131625006;
			
			public const int activityBusinessAccount_businessTitleTextView = 2131625007;
			
			public const int activityBusinessAccount_businessValueTextView = 2131625008;
			
			public const int activityBusinessAccount_changeTeamButton = 2131625009;
			
			public const int activityBusinessAccount_joinButton = 2131625010;
			
			public const int activityBusinessAccount_noBusinessLinearLayout = 2131625011;
			
			public const int activityBusinessAccount_popUp = 2131625012;
			
			public const int activityBusinessAccount_popUpLaterButton = 2131625013;
			
			public const int activityBusinessAccount_popUpTeamNumberPicker = 2131625014;
			
			public const int activityBusinessAccount_popUpTitleTextView = 2131625015;
			
			public const int activityBusinessAccount_popUpValidateButton = 2131625016;
			
			public const int activityStripeCheckout_webview = 2131625017;
			
			public const int activity_chooser_view_content = 2131624087;
			
			public const int @add = 2131624023;
			
			public const int activity_freerun_summary_fragment_container = 2131625018;
			
			public const int activity_freerun_summary_tabviewpager = 2131625019;
			
			public const int activity_gamification_body_relative = 2131625020;
			
			public const int activity_gamification_community_button = 2131625021;
			
			public const int activity_gamification_confetti1_imageView = 2131625022;
			
			public const int activity_gamification_confetti2_imageView = 2131625023;
			
			public const int activity_gamification_current_rank_imageView = 2131625024;
			
			public const int activity_gamification_explanation_imageButton = 2131625025;
			
			public const int activity_gamification_googleFit_link = 2131625026;
			
			public const int activity_gamification_home_button = 2131625027;
			
			public const int activity_gamification_levelup_rank_imageView = 2131625028;
			
			public const int activity_gamification_next_rank_imageView = 2131625029;
			
			public const int activity_gamification_points_progressBar = 2131625030;
			
			public const int activity_gamification_points_textView = 2131625031;
			
			public const int activity_gamification_rankup_textView = 2131625032;
			
			public const int activity_gamification_title = 2131625033;
			
			public const int activity_outdoor_summary_info_listview = 2131625034;
			
			public const int activity_outdoor_summary_share = 2131625035;
			
			public const int activity_outdoor_summary_toolbar = 2131625036;
			
			public const int activity_outdoor_summary_validate = 2131625037;
			
			public const int adjust_height = 2131623991;
			
			public const int adjust_width = 2131623992;
			
			public const int ageLabelTextView = 2131624638;
			
			public const int ageTextView = 2131625038;
			
			public const int ageValueTextView = 2131624639;
			
			public const int agendaCheckBox = 2131624792;
			
			public const int alertTitle = 2131624106;
			
			public const int all = 2131624060;
			
			public const int already_account_textview = 2131625039;
			
			public const int always = 2131624040;
			
			public const int alwaysButton = 2131624352;
			
			public const int appNameTextView = 2131624544;
			
			public const int @async = 2131624064;
			
			public const int atWorkButton = 2131624512;
			
			public const int authenticateButton = 2131624816;
			
			public const int authenticate_button = 2131625040;
			
			public const int authenticationIntroOneCatchPhraseTextViewId = 2131625041;
			
			public const int authentication_versionCodeTextView = 2131625042;
			
			public const int auto = 2131623996;
			
			public const int automatic = 2131623999;
			
			public const int availabilityLabelTextView = 2131624648;
			
			public const int availabilityValueTextView = 2131624649;
			
			public const int availabilityValueTextview = 2131625043;
			
			public const int averageHeartRateImageView = 2131624336;
			
			public const int averageHeartrateTextView = 2131624517;
			
			public const int averagePulsTextView = 2131624337;
			
			public const int averageSpeedImageView = 2131624334;
			
			public const int averageSpeedLabelTextView = 2131624903;
			
			public const int averageSpeedTextView = 2131624335;
			
			public const int average_hr_imageView = 2131625044;
			
			public const int average_hr_textview1 = 2131625045;
			
			public const int average_speed_imageView = 2131625046;
			
			public const int average_speed_textview1 = 2131625047;
			
			public const int avgHeartLabelTextView = 2131624915;
			
			public const int avgHeartTextView = 2131624916;
			
			public const int avgHrDataLabelTextView = 2131625048;
			
			public const int avgHrLabelTextView = 2131624527;
			
			public const int avgHrNumberPicker = 2131624528;
			
			public const int backImageButton = 2131624368;
			
			public const int backLinear = 2131624547;
			
			public const int backTextView = 2131624548;
			
			public const int background = 2131624158;
			
			public const int @base = 2131624891;
			
			public const int beginButton = 2131624828;
			
			public const int beginning = 2131624031;
			
			public const int beltNameTextView = 2131625049;
			
			public const int bigCoachingPlanSubtitleTextView = 2131625050;
			
			public const int bigCoachingPlanTitleTextView = 2131625051;
			
			public const int bigCoachingPlanlinear = 2131625052;
			
			public const int bigFitsRelative = 2131624399;
			
			public const int bigProgramLinear = 2131624468;
			
			public const int bigProgramSubtitleTextView = 2131624470;
			
			public const int bigProgramTitleTextView = 2131624469;
			
			public const int bigTestLinear = 2131624681;
			
			public const int bigTest_70Percent_Linear = 2131624682;
			
			public const int bigTest_70Percent_color_linear = 2131624683;
			
			public const int bigTest_70Percent_speed_textView = 2131624684;
			
			public const int bigTest_85Percent_Linear = 2131624685;
			
			public const int bigTest_85Percent_color_linear = 2131624686;
			
			public const int bigTest_85Percent_speed_textView = 2131624687;
			
			public const int bigTest_End1_Linear = 2131624712;
			
			public const int bigTest_End1_hr_textView = 2131624714;
			
			public const int bigTest_End1_speed_textView = 2131624715;
			
			public const int bigTest_End1_title_textView = 2131624713;
			
			public const int bigTest_End2_Linear = 2131624716;
			
			public const int bigTest_End2_hr_textView = 2131624718;
			
			public const int bigTest_End2_speed_textView = 2131624719;
			
			public const int bigTest_End2_title_textView = 2131624717;
			
			public const int bigTest_End32_Linear = 2131624720;
			
			public const int bigTest_End32_hr_textView = 2131624722;
			
			public const int bigTest_End32_speed_textView = 2131624723;
			
			public const int bigTest_End32_title_textView = 2131624721;
			
			public const int bigTest_VMA_Linear = 2131624688;
			
			public const int bigTest_VMA_color_linear = 2131624689;
			
			public const int bigTest_VMA_hr_textView = 2131624725;
			
			public const int bigTest_VMA_speed_textView = 2131624690;
			
			public const int bigTest_VMA_title_textView = 2131624724;
			
			public const int birthDatePicker = 2131625053;
			
			public const int birthTextView = 2131625054;
			
			public const int birthdayDatePicker = 2131624604;
			
			public const int blocking = 2131624065;
			
			public const int bluetoothTextView = 2131624836;
			
			public const int bmConnectionLinear = 2131625055;
			
			public const int bodyRelative = 2131624412;
			
			public const int botItemTextView = 2131625056;
			
			public const int both = 2131624068;
			
			public const int bottom = 2131624009;
			
			public const int bottomBar = 2131624896;
			
			public const int bottomButton = 2131624661;
			
			public const int bottomLinear = 2131624179;
			
			public const int bottomLinearLayout = 2131624765;
			
			public const int bottomSheetMode_ellipticalButton = 2131625057;
			
			public const int bottomSheetMode_ellipticalTextView = 2131625058;
			
			public const int bottomSheetMode_indooCyclingButton = 2131625059;
			
			public const int bottomSheetMode_indooRunButton = 2131625060;
			
			public const int bottomSheetMode_indoorCyclingTextView = 2131625061;
			
			public const int bottomSheetMode_indoorTextView = 2131625062;
			
			public const int bottomSheetMode_outdoorButton = 2131625063;
			
			public const int bottomSheetMode_outdoorTextView = 2131625064;
			
			public const int bottomSheetMode_text = 2131625065;
			
			public const int bottomSheetMode_title = 2131625066;
			
			public const int box_count = 2131624007;
			
			public const int bpmTextView = 2131625067;
			
			public const int btnClosePopup = 2131625068;
			
			public const int businessButton = 2131624351;
			
			public const int businessCodeEditText = 2131624223;
			
			public const int businessLinearLayout = 2131624200;
			
			public const int businessRankingLayout = 2131625069;
			
			public const int button = 2131624008;
			
			public const int button1 = 2131624863;
			
			public const int buttonPanel = 2131624093;
			
			public const int buttonPauseStopLayout = 2131624341;
			
			public const int buttonRelativeLayout = 2131624327;
			
			public const int button_add_response = 2131624447;
			
			public const int button_attachment = 2131624442;
			
			public const int button_login = 2131624452;
			
			public const int button_pause_stop_layout = 2131625070;
			
			public const int button_refresh = 2131624448;
			
			public const int button_send = 2131624443;
			
			public const int button_share = 2131625071;
			
			public const int button_update = 2131624456;
			
			public const int buttonsLayout = 2131625072;
			
			public const int buttonsLinear = 2131624659;
			
			public const int calendarButton = 2131624284;
			
			public const int calorieLabelTextView = 2131624908;
			
			public const int calorieTextView = 2131624909;
			
			public const int cameraImageButton = 2131624849;
			
			public const int cancel_action = 2131624579;
			
			public const int cancel_btn = 2131625073;
			
			public const int cancel_button = 2131624235;
			
			public const int catchPhrase = 2131625074;
			
			public const int catchPhraseTextView = 2131625075;
			
			public const int center = 2131624012;
			
			public const int center_horizontal = 2131624050;
			
			public const int center_vertical = 2131624051;
			
			public const int centralBarRelativeLayout = 2131624261;
			
			public const int chart = 2131624671;
			
			public const int chart1 = 2131625076;
			
			public const int checkbox = 2131624109;
			
			public const int choseActivityTextView = 2131625077;
			
			public const int chronometer = 2131624587;
			
			public const int cityTextView = 2131624899;
			
			public const int clip_horizontal = 2131624056;
			
			public const int clip_vertical = 2131624057;
			
			public const int closeButton = 2131625078;
			
			public const int closeImageButton = 2131624395;
			
			public const int closeImageView = 2131625079;
			
			public const int closebuttonimageview = 2131625080;
			
			public const int coinImageView = 2131624397;
			
			public const int collapseActionView = 2131624041;
			
			public const int colorLinearLayout = 2131624229;
			
			public const int colorListView = 2131624228;
			
			public const int colorNameTextView = 2131624230;
			
			public const int colorSettingListView = 2131625081;
			
			public const int coloredDot = 2131625082;
			
			public const int com_facebook_body_frame = 2131624239;
			
			public const int com_facebook_button_xout = 2131624241;
			
			public const int com_facebook_device_auth_instructions = 2131624234;
			
			public const int com_facebook_fragment_container = 2131624231;
			
			public const int com_facebook_login_fragment_progress_bar = 2131624236;
			
			public const int com_facebook_smart_instructions_0 = 2131624237;
			
			public const int com_facebook_smart_instructions_or = 2131624238;
			
			public const int com_facebook_tooltip_bubble_view_bottom_pointer = 2131624243;
			
			public const int com_facebook_tooltip_bubble_view_text_body = 2131624242;
			
			public const int com_facebook_tooltip_bubble_view_top_pointer = 2131624240;
			
			public const int commentButton = 2131625083;
			
			public const int commentEditText = 2131624838;
			
			public const int commentLabelTextView = 2131624837;
			
			public const int commentTxt = 2131625084;
			
			public const int communityRankingButton = 2131624419;
			
			public const int communityUsersListView = 2131624365;
			
			public const int complexCanvasButton = 2131624844;
			
			public const int confetti1ImageView = 2131624409;
			
			public const int confetti2ImageView = 2131624410;
			
			public const int confirmPasswordEditText = 2131624814;
			
			public const int confirmation_code = 2131624232;
			
			public const int congratulationsTextView = 2131624729;
			
			public const int connectBeltButton = 2131624185;
			
			public const int connectionLinear = 2131624656;
			
			public const int container = 2131624266;
			
			public const int contentLinear = 2131624355;
			
			public const int contentPanel = 2131624096;
			
			public const int contentSmileyImageButton = 2131625085;
			
			public const int content_frame = 2131624510;
			
			public const int content_linear = 2131624164;
			
			public const int coordinator = 2131624267;
			
			public const int countTextView = 2131625086;
			
			public const int counterTextView = 2131624808;
			
			public const int currentRankImageView = 2131624414;
			
			public const int currentTime_textview = 2131624777;
			
			public const int currentUserFitsTextView = 2131624363;
			
			public const int currentUserPositionTextView = 2131624361;
			
			public const int currentUserRankTextView = 2131624364;
			
			public const int currentUserRowLinear = 2131624360;
			
			public const int currentUserUsernameTextView = 2131624362;
			
			public const int currenttime_linearLayout = 2131624774;
			
			public const int custom = 2131624103;
			
			public const int customFragmentContainer = 2131625087;
			
			public const int customPanel = 2131624102;
			
			public const int dark = 2131623997;
			
			public const int dataTextView = 2131624805;
			
			public const int dataValueTextView = 2131624864;
			
			public const int dateCheckBox = 2131624793;
			
			public const int datePicker = 2131624794;
			
			public const int dateTextView = 2131624424;
			
			public const int dateTextViewId = 2131625088;
			
			public const int dayListView = 2131624263;
			
			public const int dayTextView = 2131624249;
			
			public const int decor_content_parent = 2131624116;
			
			public const int default_activity_button = 2131624090;
			
			public const int delete = 2131624922;
			
			public const int description = 2131624347;
			
			public const int design_bottom_sheet = 2131624269;
			
			public const int design_menu_item_action_area = 2131624276;
			
			public const int design_menu_item_action_area_stub = 2131624275;
			
			public const int design_menu_item_text = 2131624274;
			
			public const int design_navigation_view = 2131624273;
			
			public const int detailHistory_toolbar = 2131625089;
			
			public const int detailInfoListView = 2131624280;
			
			public const int detailTraining_unlockTrainingButton = 2131625090;
			
			public const int detailTraining_unlockTrainingDescriptionTextView = 2131625091;
			
			public const int detailTraining_unlockTrainingMainLinear = 2131625092;
			
			public const int detailTraining_unlockTrainingTitleTextView = 2131625093;
			
			public const int detail_summary = 2131625094;
			
			public const int detail_tabs = 2131625095;
			
			public const int detail_viewpager = 2131625096;
			
			public const int device_address = 2131624188;
			
			public const int device_name = 2131624187;
			
			public const int difficulty = 2131625097;
			
			public const int difficultySeekBar = 2131625098;
			
			public const int disableHome = 2131624017;
			
			public const int disapointedSmileyImageButton = 2131625099;
			
			public const int disclamer = 2131624348;
			
			public const int disclamer1TextView = 2131624183;
			
			public const int disclamer2TextView = 2131624184;
			
			public const int disclamerLinear = 2131624627;
			
			public const int disclamerPoint1TextView = 2131624630;
			
			public const int disclamerPoint2TextView = 2131624632;
			
			public const int disclamerPoint3TextView = 2131624633;
			
			public const int disclamerTextView = 2131624393;
			
			public const int discoverPredictionTextView = 2131624730;
			
			public const int disctanceLabelTextView = 2131625100;
			
			public const int disgustedSmileyImageButton = 2131625101;
			
			public const int display_always = 2131624000;
			
			public const int distanceEditText = 2131624523;
			
			public const int distanceImageView = 2131624333;
			
			public const int distanceLabelText = 2131625102;
			
			public const int distanceLabelTextView = 2131624314;
			
			public const int distanceNumberPicker = 2131624315;
			
			public const int distanceTextView = 2131624316;
			
			public const int distanceTrackingEditText = 2131625103;
			
			public const int distanceUnitText = 2131625104;
			
			public const int distanceUnitTextView = 2131624801;
			
			public const int distance_imageView = 2131625105;
			
			public const int doneImageView = 2131624254;
			
			public const int dontHaveBeltButton = 2131625106;
			
			public const int dotsBackgroundFillingLinearLayout = 2131625107;
			
			public const int dotsFillingLinearLayout = 2131624768;
			
			public const int dotsImageView = 2131624769;
			
			public const int down = 2131624070;
			
			public const int downloadGoogleFitRelative = 2131624417;
			
			public const int downloadGoogleFitTextView = 2131624420;
			
			public const int downloadImageButton = 2131624841;
			
			public const int downloadOnDeviceImageButton = 2131625108;
			
			public const int draggableListView = 2131625109;
			
			public const int dropDownLinear = 2131624886;
			
			public const int dropDownListView = 2131624888;
			
			public const int dropDownRelative = 2131624869;
			
			public const int dropdownLinear = 2131625110;
			
			public const int dropdownListView = 2131625111;
			
			public const int dropdownTitleTextView = 2131624887;
			
			public const int durationLabelTextView = 2131624431;
			
			public const int durationTextView = 2131624432;
			
			public const int easyText = 2131625112;
			
			public const int easyTextView = 2131624146;
			
			public const int edit = 2131625113;
			
			public const int editTextView = 2131625114;
			
			public const int edit_query = 2131624120;
			
			public const int ellipticalButton = 2131624391;
			
			public const int ellipticalCyclingTextView = 2131625115;
			
			public const int ellipticalLinear = 2131625116;
			
			public const int ellipticalTextView = 2131624392;
			
			public const int emailButton = 2131624225;
			
			public const int emailEditText = 2131624810;
			
			public const int enableTest_Switch = 2131624695;
			
			public const int end = 2131624032;
			
			public const int endPredictionInfoImageView = 2131625117;
			
			public const int end_padder = 2131624593;
			
			public const int enduranceTestDetailListView = 2131625118;
			
			public const int enduranceTestShareButton = 2131625119;
			
			public const int enduranceTestShareMenuButton = 2131625120;
			
			public const int enduranceTestTabContainer = 2131625121;
			
			public const int enduranceTestTabLayout = 2131625122;
			
			public const int enduranceTestValidateButton = 2131625123;
			
			public const int enduranceTestValidateMenuButton = 2131625124;
			
			public const int enterAlways = 2131624045;
			
			public const int enterAlwaysCollapsed = 2131624046;
			
			public const int eventNameEditText = 2131624800;
			
			public const int eventNameLabelText = 2131625125;
			
			public const int eventNameLabelTextView = 2131624799;
			
			public const int exercisesListView = 2131624339;
			
			public const int exercisetextView12 = 2131625126;
			
			public const int exercisetextView9 = 2131625127;
			
			public const int exitUntilCollapsed = 2131624047;
			
			public const int exo_artwork = 2131623966;
			
			public const int exo_buffering = 2131623967;
			
			public const int exo_content_frame = 2131623968;
			
			public const int exo_controller = 2131623969;
			
			public const int exo_controller_placeholder = 2131623970;
			
			public const int exo_duration = 2131623971;
			
			public const int exo_error_message = 2131623972;
			
			public const int exo_ffwd = 2131623973;
			
			public const int exo_next = 2131623974;
			
			public const int exo_overlay = 2131623975;
			
			public const int exo_pause = 2131623976;
			
			public const int exo_play = 2131623977;
			
			public const int exo_position = 2131623978;
			
			public const int exo_prev = 2131623979;
			
			public const int exo_progress = 2131623980;
			
			public const int exo_repeat_toggle = 2131623981;
			
			public const int exo_rew = 2131623982;
			
			public const int exo_shuffle = 2131623983;
			
			public const int exo_shutter = 2131623984;
			
			public const int exo_subtitles = 2131623985;
			
			public const int exo_track_selection_view = 2131624322;
			
			public const int expand_activities_button = 2131624088;
			
			public const int expanded_menu = 2131624108;
			
			public const int explanationImageButton = 2131624408;
			
			public const int fab_label = 2131623965;
			
			public const int facebookButton = 2131624224;
			
			public const int feedbackDifficultyTextView = 2131624143;
			
			public const int feedbackFeelingTextView = 2131624136;
			
			public const int feedbackPerformanceViewPager = 2131625128;
			
			public const int feedbackWeightTitleTextView = 2131624152;
			
			public const int feeling0ImageButton = 2131624138;
			
			public const int feeling1ImageButton = 2131624139;
			
			public const int feeling2ImageButton = 2131624140;
			
			public const int feeling3ImageButton = 2131624141;
			
			public const int feeling4ImageButton = 2131624142;
			
			public const int femaleImageButton = 2131624610;
			
			public const int femaleLinear = 2131624609;
			
			public const int femaleTextView = 2131624611;
			
			public const int fill = 2131624058;
			
			public const int fill_horizontal = 2131624059;
			
			public const int fill_vertical = 2131624052;
			
			public const int finishButton = 2131624421;
			
			public const int firstNameEditText = 2131625129;
			
			public const int fistImageView = 2131624407;
			
			public const int fit = 2131624072;
			
			public const int fitButton = 2131625130;
			
			public const int fitCoinImageView = 2131624466;
			
			public const int fitListView = 2131624404;
			
			public const int fitsDetailRelative = 2131624398;
			
			public const int fitsRelative = 2131624464;
			
			public const int fitsTextView = 2131624465;
			
			public const int fiveTenKmButton = 2131625131;
			
			public const int fiveTenKmGoalButton = 2131624618;
			
			public const int @fixed = 2131624062;
			
			public const int fixed_height = 2131624073;
			
			public const int fixed_width = 2131624074;
			
			public const int forever = 2131624066;
			
			public const int forgotpassword_linear = 2131624169;
			
			public const int forgotpassword_textview = 2131624170;
			
			public const int frame1_label = 2131625132;
			
			public const int frame1_layout = 2131625133;
			
			public const int frame1_value = 2131625134;
			
			public const int frame2_label = 2131625135;
			
			public const int frame2_layout = 2131625136;
			
			public const int frame2_value = 2131625137;
			
			public const int frame5Layout = 2131625138;
			
			public const int frame6Layout = 2131625139;
			
			public const int freeRun1Linear = 2131625140;
			
			public const int freeRun1SubtitleTextView = 2131625141;
			
			public const int freeRun1TitleTextView = 2131625142;
			
			public const int freeRun2Linear = 2131625143;
			
			public const int freeRun2SubtitleTextView = 2131625144;
			
			public const int freeRun2TitleTextView = 2131625145;
			
			public const int fullGenerationProcessButton = 2131625146;
			
			public const int fullRelLayout = 2131625147;
			
			public const int gameificationRanksListView = 2131625148;
			
			public const int gamificationExplanationDescriptionTextView = 2131625149;
			
			public const int gamificationExplanationImageButtonExit = 2131625150;
			
			public const int gamification_ranks_list_image_rank = 2131625151;
			
			public const int genderFemaleImageView = 2131625152;
			
			public const int genderImageView = 2131625153;
			
			public const int genderMaleImageView = 2131625154;
			
			public const int generic_picker = 2131625155;
			
			public const int goToTestBtn = 2131625156;
			
			public const int goalImageView = 2131625157;
			
			public const int gps_signal_indicator_image_view = 2131625158;
			
			public const int halfMarathonButton = 2131625159;
			
			public const int happySmileyImageButton = 2131625160;
			
			public const int hardText = 2131625161;
			
			public const int heart_imageView = 2131625162;
			
			public const int heightTextView = 2131625163;
			
			public const int history1Linear = 2131625164;
			
			public const int history1SubtitleTextView = 2131625165;
			
			public const int history1TitleTextView = 2131625166;
			
			public const int history1ValueTextView = 2131625167;
			
			public const int imagebutton_camera_sharemenu = 2131625168;
			
			public const int imagebutton_map_sharemenu = 2131625169;
			
			public const int imageview_close = 2131625170;
			
			public const int improvementInfoTextView = 2131625171;
			
			public const int improvementTimeTextView = 2131625172;
			
			public const int indoorCyclingLinear = 2131625173;
			
			public const int indoorRunningLinear = 2131625174;
			
			public const int indoorRunningTextView = 2131625175;
			
			public const int indoorWalkingLinear = 2131625176;
			
			public const int infoFramesListView = 2131625177;
			
			public const int informationLinear = 2131625178;
			
			public const int informationTitleTextView = 2131625179;
			
			public const int innerLinear = 2131625180;
			
			public const int instant_hr_textview1 = 2131625181;
			
			public const int introIconTemplateLeftImageViewId = 2131625182;
			
			public const int introIconTemplateRightImageViewId = 2131625183;
			
			public const int intro_atWork = 2131625184;
			
			public const int intro_buttonRegister = 2131625185;
			
			public const int intro_email = 2131625186;
			
			public const int intro_facebook = 2131625187;
			
			public const int intro_indicator = 2131625188;
			
			public const int intro_notRegisteredText = 2131625189;
			
			public const int intro_pager = 2131625190;
			
			public const int itemDurationValue = 2131625191;
			
			public const int itemHeartRateUnitTextView = 2131625192;
			
			public const int itemHeartRateValue = 2131625193;
			
			public const int itemListView = 2131625194;
			
			public const int itemSpeedUnitTextView = 2131625195;
			
			public const int itemSpeedValue = 2131625196;
			
			public const int label = 2131625197;
			
			public const int lannetraCheckBox = 2131624524;
			
			public const int fragmentSubtitleTextView = 2131624602;
			
			public const int fragmentTextTextView = 2131624606;
			
			public const int fragmentTitleTextView = 2131624346;
			
			public const int fragment_plan_menu_bottom = 2131624377;
			
			public const int frame1LabelTextView = 2131624373;
			
			public const int frame1Layout = 2131624371;
			
			public const int frame1ValueTextView = 2131624372;
			
			public const int frame2LabelTextView = 2131624376;
			
			public const int frame2Layout = 2131624374;
			
			public const int frame2ValueTextView = 2131624375;
			
			public const int frame3LabelTextView = 2131624874;
			
			public const int frame3Layout = 2131624878;
			
			public const int frame3ValueTextView = 2131624873;
			
			public const int frame4LabelTextView = 2131624877;
			
			public const int frame4Layout = 2131624882;
			
			public const int frame4ValueTextView = 2131624876;
			
			public const int frame5LabelTextView = 2131624881;
			
			public const int frame5ValueTextView = 2131624880;
			
			public const int frame6LabelTextView = 2131624885;
			
			public const int frame6ValueTextView = 2131624884;
			
			public const int frameListView = 2131624511;
			
			public const int freeRunLinear = 2131624534;
			
			public const int freeRunSubtitleTextView = 2131624473;
			
			public const int freeRunTextView = 2131624536;
			
			public const int freeRunTitleTextView = 2131624472;
			
			public const int freeTrialHintTextView = 2131624741;
			
			public const int freerun2Linear = 2131624494;
			
			public const int freerun2SubtitleTextView = 2131624496;
			
			public const int freerun2TitleTextView = 2131624495;
			
			public const int freerunLinear = 2131624471;
			
			public const int fscv_title = 2131624324;
			
			public const int genderLabelTextView = 2131624636;
			
			public const int genderValueTextView = 2131624637;
			
			public const int generalButton = 2131624350;
			
			public const int generate = 2131624928;
			
			public const int generateButton = 2131624321;
			
			public const int ghost_view = 2131623946;
			
			public const int globalLayout = 2131624325;
			
			public const int globalLinearLayout = 2131624260;
			
			public const int globalTrackingLinearLayout = 2131624278;
			
			public const int globalTrackingRelativeLayout = 2131624326;
			
			public const int goToTestButton = 2131624182;
			
			public const int goalDateDatePicker = 2131624625;
			
			public const int goalDateLabelTextView = 2131624646;
			
			public const int goalDateValueTextView = 2131624647;
			
			public const int goalLabelTextView = 2131624644;
			
			public const int goalValueTextView = 2131624645;
			
			public const int gpsSignalIndicatorImageView = 2131624332;
			
			public const int gradient = 2131624159;
			
			public const int halfMarathonGoalButton = 2131624619;
			
			public const int hardTextView = 2131624147;
			
			public const int hasLannetraScheduleSwitch = 2131624597;
			
			public const int hasLannetraScheduleTextView = 2131624598;
			
			public const int hasHeartRatesCheckBox = 2131624317;
			
			public const int hasNoLannetraScheduleSwitch = 2131624599;
			
			public const int hasNoLannetraScheduleTextView = 2131624600;
			
			public const int hasNoPlanLinear = 2131624467;
			
			public const int hasNoRaceDateSwitch = 2131624621;
			
			public const int hasNoRaceDateTextView = 2131624622;
			
			public const int hasPlanLinear = 2131624478;
			
			public const int hasRaceDateSwitch = 2131624623;
			
			public const int hasRaceDateTextView = 2131624624;
			
			public const int heartImageView = 2131624329;
			
			public const int heartLabelTextView = 2131624913;
			
			public const int heartRateLinear = 2131624318;
			
			public const int heartRateNumberPicker = 2131624319;
			
			public const int heartRateTextView = 2131624320;
			
			public const int heartTextView = 2131624914;
			
			public const int hearthrateTextView = 2131624330;
			
			public const int heightLabelTextView = 2131624640;
			
			public const int heightNumberPicker = 2131624626;
			
			public const int heightValueTextView = 2131624641;
			
			public const int hintTextView = 2131624605;
			
			public const int history2Linear = 2131624483;
			
			public const int history2SubtitleTextView = 2131624486;
			
			public const int history2TitleTextView = 2131624484;
			
			public const int history2ValueTextView = 2131624485;
			
			public const int historyLinear = 2131624474;
			
			public const int historyListView = 2131624426;
			
			public const int historySubtitleTextView = 2131624477;
			
			public const int historyTextView = 2131624537;
			
			public const int historyTitleTextView = 2131624475;
			
			public const int historyValueTextView = 2131624476;
			
			public const int home = 2131623941;
			
			public const int homeAsUp = 2131624018;
			
			public const int homeImageButton = 2131624803;
			
			public const int horizontal = 2131624080;
			
			public const int hrmImageButton = 2131624508;
			
			public const int hrmTextView = 2131624509;
			
			public const int hybrid = 2131623986;
			
			public const int ib_close = 2131624157;
			
			public const int icon = 2131624092;
			
			public const int icon_group = 2131624592;
			
			public const int icon_only = 2131623993;
			
			public const int ifRoom = 2131624042;
			
			public const int image = 2131624089;
			
			public const int imageView = 2131624897;
			
			public const int imageView1 = 2131624286;
			
			public const int imageView2 = 2131624530;
			
			public const int imageView3 = 2131624535;
			
			public const int imageView4 = 2131624900;
			
			public const int imageView5 = 2131624902;
			
			public const int imageView6 = 2131624904;
			
			public const int imageView7 = 2131624907;
			
			public const int imageView8 = 2131624910;
			
			public const int improvementDate_textview = 2131624758;
			
			public const int improvementInfo_textview = 2131624759;
			
			public const int improvementPaceLabel_textview = 2131624764;
			
			public const int improvementPace_textview = 2131624763;
			
			public const int improvementTime_textview = 2131624761;
			
			public const int indicator = 2131624222;
			
			public const int indoorCyclingButton = 2131624389;
			
			public const int indoorCyclingTextView = 2131624390;
			
			public const int indoorRunButton = 2131624381;
			
			public const int indoorRunTextView = 2131624382;
			
			public const int indoorWalkingButton = 2131624385;
			
			public const int indoorWalkingTextView = 2131624386;
			
			public const int info = 2131624588;
			
			public const int infoTextView = 2131624809;
			
			public const int informationsLinear = 2131624634;
			
			public const int informationsTitleTextView = 2131624635;
			
			public const int infosRelativeLayout = 2131624871;
			
			public const int inline = 2131624010;
			
			public const int input_email = 2131624438;
			
			public const int input_message = 2131624440;
			
			public const int input_name = 2131624437;
			
			public const int input_password = 2131624451;
			
			public const int input_subject = 2131624439;
			
			public const int inputsLinear = 2131624798;
			
			public const int inviteButton = 2131624811;
			
			public const int italic = 2131624067;
			
			public const int itemArrowImageView = 2131624292;
			
			public const int itemFitsTextView = 2131624247;
			
			public const int itemImageView = 2131624291;
			
			public const int itemLinear = 2131624244;
			
			public const int itemPositionTextView = 2131624245;
			
			public const int itemRankTextView = 2131624248;
			
			public const int itemTextView = 2131624290;
			
			public const int itemUsernameTextView = 2131624246;
			
			public const int item_touch_helper_previous_elevation = 2131623936;
			
			public const int kmLabelTextView = 2131624253;
			
			public const int kmTextView = 2131624252;
			
			public const int kmhTextView = 2131624893;
			
			public const int labelLinear = 2131624155;
			
			public const int labelRowLinear = 2131624356;
			
			public const int labelTextView = 2131624156;
			
			public const int label_author = 2131624458;
			
			public const int label_date = 2131624459;
			
			public const int label_last_updated = 2131624445;
			
			public const int label_message = 2131624434;
			
			public const int label_text = 2131624460;
			
			public const int label_title = 2131624454;
			
			public const int label_version = 2131624455;
			
			public const int lannetraScheduleCheckBox = 2131625198;
			
			public const int lannetra_toolbar = 2131625199;
			
			public const int lapButton = 2131624522;
			
			public const int lapKMH_TextView = 2131625200;
			
			public const int lapKmTextView = 2131625201;
			
			public const int lapLabelTextView = 2131624830;
			
			public const int lapLabels_linear = 2131624520;
			
			public const int lapListView = 2131624521;
			
			public const int lapMinKM_TextView = 2131625202;
			
			public const int lapStepNumberTextView = 2131625203;
			
			public const int lapTimeTextView = 2131625204;
			
			public const int lapTitleTextView = 2131624513;
			
			public const int large = 2131624002;
			
			public const int largeLabel = 2131624265;
			
			public const int lastNameEditText = 2131625205;
			
			public const int laterButton = 2131624218;
			
			public const int laterLabelTextView = 2131624733;
			
			public const int laterTimeTextView = 2131624734;
			
			public const int laterValidationButton = 2131625206;
			
			public const int left = 2131624013;
			
			public const int leftLinear = 2131624679;
			
			public const int legend1 = 2131625207;
			
			public const int legend1TextView = 2131624703;
			
			public const int legend1_color_linear = 2131624672;
			
			public const int legend1_linearLayout = 2131624702;
			
			public const int legend1_textView = 2131624673;
			
			public const int legend2 = 2131625208;
			
			public const int legend2TextView = 2131624705;
			
			public const int legend2_color_linear = 2131624674;
			
			public const int legend2_linearLayout = 2131624704;
			
			public const int legend2_textView = 2131624675;
			
			public const int legend3 = 2131625209;
			
			public const int legend3TextView = 2131624707;
			
			public const int legend3_color_linear = 2131624676;
			
			public const int legend3_linearLayout = 2131624706;
			
			public const int legend3_textView = 2131624677;
			
			public const int legend4 = 2131625210;
			
			public const int legend4TextView = 2131624709;
			
			public const int legend4_linearLayout = 2131624708;
			
			public const int legend5 = 2131625211;
			
			public const int legend5TextView = 2131624711;
			
			public const int legend5_linearLayout = 2131624710;
			
			public const int letsGoButton = 2131624282;
			
			public const int levelLinear = 2131624490;
			
			public const int levelSubtitleTextView = 2131624493;
			
			public const int levelTitleTextView = 2131624491;
			
			public const int levelUpRankImageView = 2131624422;
			
			public const int levelValueTextView = 2131624492;
			
			public const int light = 2131623998;
			
			public const int line1 = 2131623959;
			
			public const int line3 = 2131623960;
			
			public const int linear = 2131624134;
			
			public const int linearLayout0 = 2131624283;
			
			public const int linearLayout1 = 2131624135;
			
			public const int linearLayout10 = 2131624295;
			
			public const int linearLayout11 = 2131624201;
			
			public const int linearLayout12 = 2131624202;
			
			public const int linearLayout13 = 2131624306;
			
			public const int linearLayout14 = 2131624204;
			
			public const int linearLayout15 = 2131624206;
			
			public const int linearLayout16 = 2131624207;
			
			public const int linearLayout17 = 2131624338;
			
			public const int linearLayout18 = 2131624209;
			
			public const int linearLayout19 = 2131624211;
			
			public const int linearLayout2 = 2131624137;
			
			public const int linearLayout20 = 2131624212;
			
			public const int linearLayout21 = 2131624214;
			
			public const int linearLayout3 = 2131624144;
			
			public const int linearLayout4 = 2131624145;
			
			public const int linearLayout5 = 2131624148;
			
			public const int linearLayout6 = 2131624150;
			
			public const int linearLayout7 = 2131624195;
			
			public const int linearLayout8 = 2131624197;
			
			public const int linearLayout9 = 2131624198;
			
			public const int linearLayoutComputedResults = 2131625212;
			
			public const int linearLayoutGlobal = 2131624255;
			
			public const int linearLayoutNoComputedResults = 2131625213;
			
			public const int linear_picker = 2131625214;
			
			public const int listLinear = 2131624403;
			
			public const int listMode = 2131624015;
			
			public const int listView = 2131624678;
			
			public const int listView1 = 2131624518;
			
			public const int listViewGraph = 2131625215;
			
			public const int list_attachments = 2131624461;
			
			public const int list_feedback_messages = 2131624449;
			
			public const int list_item = 2131624091;
			
			public const int list_view_days = 2131625216;
			
			public const int ll = 2131625217;
			
			public const int loadingLinearLayout = 2131624427;
			
			public const int loadingTextView = 2131624259;
			
			public const int loadingView = 2131625218;
			
			public const int lockImageButton = 2131624829;
			
			public const int loginButton = 2131624168;
			
			public const int login_emailEditText = 2131625219;
			
			public const int login_forgotPasswordButton = 2131625220;
			
			public const int login_loginButton = 2131625221;
			
			public const int login_main_linear = 2131625222;
			
			public const int login_passwordEditText = 2131625223;
			
			public const int login_progressBar = 2131625224;
			
			public const int login_termsOfUseTextView = 2131625225;
			
			public const int login_titleTextView = 2131625226;
			
			public const int logo_imageView = 2131624163;
			
			public const int logo_linear = 2131624162;
			
			public const int mainData1Label = 2131624820;
			
			public const int mainData1Value = 2131624819;
			
			public const int mainData2Label = 2131624822;
			
			public const int mainData2Value = 2131624821;
			
			public const int mainData3Label = 2131624824;
			
			public const int mainData3Value = 2131624823;
			
			public const int mainLinear = 2131624190;
			
			public const int mainLinearLayout = 2131624221;
			
			public const int main_linear = 2131624161;
			
			public const int maleImageButton = 2131624613;
			
			public const int maleLinear = 2131624612;
			
			public const int maleTextView = 2131624614;
			
			public const int map = 2131624529;
			
			public const int mapImageButton = 2131624848;
			
			public const int mapTrackingFragment = 2131625227;
			
			public const int marathonButton = 2131625228;
			
			public const int marathonGoalButton = 2131624620;
			
			public const int marquee = 2131624069;
			
			public const int masked = 2131624920;
			
			public const int maxHrLabelTextView = 2131624525;
			
			public const int maxHrNumberPicker = 2131624526;
			
			public const int media_actions = 2131624581;
			
			public const int message = 2131624868;
			
			public const int messageTextView = 2131624366;
			
			public const int middle = 2131624033;
			
			public const int mini = 2131624061;
			
			public const int minutLabelTextView = 2131624251;
			
			public const int minutTextView = 2131624250;
			
			public const int minutesNumberPicker = 2131624601;
			
			public const int minutesTextView = 2131624779;
			
			public const int monitorDataTextView = 2131624658;
			
			public const int monthButton = 2131624353;
			
			public const int monthlyLinear = 2131624739;
			
			public const int monthlyPriceTextView = 2131624740;
			
			public const int mood = 2131625229;
			
			public const int moreButton = 2131624367;
			
			public const int moreTextView = 2131624807;
			
			public const int mr_art = 2131624561;
			
			public const int mr_chooser_list = 2131624550;
			
			public const int mr_chooser_route_desc = 2131624553;
			
			public const int mr_chooser_route_icon = 2131624551;
			
			public const int mr_chooser_route_name = 2131624552;
			
			public const int mr_chooser_title = 2131624549;
			
			public const int mr_close = 2131624558;
			
			public const int mr_control_divider = 2131624564;
			
			public const int mr_control_playback_ctrl = 2131624570;
			
			public const int mr_control_subtitle = 2131624573;
			
			public const int mr_control_title = 2131624572;
			
			public const int mr_control_title_container = 2131624571;
			
			public const int mr_custom_control = 2131624559;
			
			public const int mr_default_control = 2131624560;
			
			public const int mr_dialog_area = 2131624555;
			
			public const int mr_expandable_area = 2131624554;
			
			public const int mr_group_expand_collapse = 2131624574;
			
			public const int mr_media_main_control = 2131624562;
			
			public const int mr_name = 2131624557;
			
			public const int mr_playback_control = 2131624563;
			
			public const int mr_title_bar = 2131624556;
			
			public const int mr_volume_control = 2131624565;
			
			public const int mr_volume_group_list = 2131624566;
			
			public const int mr_volume_item_icon = 2131624568;
			
			public const int mr_volume_slider = 2131624569;
			
			public const int multiply = 2131624024;
			
			public const int name = 2131625230;
			
			public const int nameTextView = 2131624180;
			
			public const int navigation_header_container = 2131624272;
			
			public const int never = 2131624043;
			
			public const int never_display = 2131624001;
			
			public const int nextButton = 2131624400;
			
			public const int nextRankImageView = 2131624415;
			
			public const int noAccountTextView = 2131624815;
			
			public const int noBeltButton = 2131624186;
			
			public const int noBusinessLinearLayout = 2131624192;
			
			public const int noCanvasButton = 2131624842;
			
			public const int noDateCheckBox = 2131624795;
			
			public const int noEngagementTextView = 2131625231;
			
			public const int noFitsReasonTextView = 2131624405;
			
			public const int none = 2131623987;
			
			public const int normal = 2131623988;
			
			public const int notRegisteredTextView = 2131624226;
			
			public const int notification_background = 2131624590;
			
			public const int notification_main_column = 2131624584;
			
			public const int notification_main_column_container = 2131624583;
			
			public const int notificationuppertextview = 2131625232;
			
			public const int numberPicker = 2131624594;
			
			public const int onDemandTestLinear = 2131625233;
			
			public const int onDemandTestSubtitleTextView = 2131625234;
			
			public const int onDemandTestTextView = 2131624533;
			
			public const int onDemandTestTitleTextView = 2131625235;
			
			public const int onboarding2_numberPicker = 2131625236;
			
			public const int onboarding4_datePicker = 2131625237;
			
			public const int onboarding4_hintTextView = 2131625238;
			
			public const int onboardingConnectionTextView = 2131625239;
			
			public const int onboardingConnectionTextView2 = 2131625240;
			
			public const int onboardingConnectionTipsLinear = 2131625241;
			
			public const int onboardingFragment1_hasLannetraScheduleSwitch = 2131625242;
			
			public const int onboardingFragment1_hasLannetraScheduleView = 2131625243;
			
			public const int onboardingFragment1_hasNoLannetraScheduleSwitch = 2131625244;
			
			public const int onboardingFragment1_hasNoLannetraScheduleView = 2131625245;
			
			public const int onboardingFragment4_hasNoRaceDateSwitch = 2131625246;
			
			public const int onboardingFragment4_hasNoRaceDateView = 2131625247;
			
			public const int onboardingFragment4_hasRaceDateSwitch = 2131625248;
			
			public const int onboardingFragment4_hasRaceDateView = 2131625249;
			
			public const int onboardingFragment_subTitleTextView = 2131625250;
			
			public const int onboardingFragment_titleTextview = 2131625251;
			
			public const int onboardingGenderFemaleImageButton = 2131625252;
			
			public const int onboardingGenderFemaleLabelTextView = 2131625253;
			
			public const int onboardingGenderFragmentTitleTextView = 2131625254;
			
			public const int onboardingGenderMaleImageButton = 2131625255;
			
			public const int onboardingGenderMaleLabelTextView = 2131625256;
			
			public const int onboardingIndicator = 2131625257;
			
			public const int onboardingMonitorConnectionTitleTextView = 2131625258;
			
			public const int onboardingPager = 2131625259;
			
			public const int onboardingSkipTextView = 2131625260;
			
			public const int onboardingStepLabelTextView = 2131625261;
			
			public const int onboardingStepValueTextView = 2131625262;
			
			public const int onboardingTitleLayout = 2131625263;
			
			public const int one = 2131624071;
			
			public const int open_graph = 2131624004;
			
			public const int outdoorButton = 2131624754;
			
			public const int outdoorCyclingButton = 2131624387;
			
			public const int outdoorCyclingLinear = 2131625264;
			
			public const int outdoorCyclingTextView = 2131624388;
			
			public const int outdoorRunButton = 2131624379;
			
			public const int outdoorRunTextView = 2131624380;
			
			public const int outdoorRunTitleTextView = 2131625265;
			
			public const int outdoorRunningLinear = 2131625266;
			
			public const int outdoorRunningTextView = 2131625267;
			
			public const int outdoorTextView = 2131624755;
			
			public const int outdoorWalkingButton = 2131624383;
			
			public const int outdoorWalkingLinear = 2131625268;
			
			public const int outdoorWalkingTextView = 2131624384;
			
			public const int paceLabelTextView = 2131625269;
			
			public const int paceLinear = 2131624762;
			
			public const int paceTextView = 2131624516;
			
			public const int paceValueTextView = 2131625270;
			
			public const int page = 2131624005;
			
			public const int pager = 2131624220;
			
			public const int pagerIndicator = 2131625271;
			
			public const int panelTitle2TextView = 2131625272;
			
			public const int parallax = 2131624054;
			
			public const int parentPanel = 2131624095;
			
			public const int parent_matrix = 2131623947;
			
			public const int passwordEditText = 2131624167;
			
			public const int path_relative = 2131625273;
			
			public const int pauseButton = 2131624827;
			
			public const int pauseTrackingButton = 2131624889;
			
			public const int performancePredictionLinear = 2131624497;
			
			public const int performancePredictionSubtitleTextView = 2131624499;
			
			public const int performancePredictionTextView = 2131624532;
			
			public const int performancePredictionTitleTextView = 2131624498;
			
			public const int performance_feedback_dot_finish_title = 2131625274;
			
			public const int performance_feedback_dot_hr_finish = 2131625275;
			
			public const int performance_feedback_dot_hr_perfect = 2131625276;
			
			public const int performance_feedback_dot_hr_session = 2131625277;
			
			public const int performance_feedback_dot_hr_six_min_test = 2131625278;
			
			public const int performance_feedback_dot_hr_start = 2131625279;
			
			public const int performance_feedback_dot_km_finish = 2131625280;
			
			public const int performance_feedback_dot_km_perfect = 2131625281;
			
			public const int performance_feedback_dot_km_session = 2131625282;
			
			public const int performance_feedback_dot_km_six_min_test = 2131625283;
			
			public const int performance_feedback_dot_km_start = 2131625284;
			
			public const int performance_feedback_dot_map_test_layout = 2131625285;
			
			public const int performance_feedback_dot_perfect_title = 2131625286;
			
			public const int performance_feedback_dot_session_title = 2131625287;
			
			public const int performance_feedback_dot_six_min_test_layout = 2131625288;
			
			public const int performance_feedback_dot_start_title = 2131625289;
			
			public const int performance_feedback_dot_switch = 2131625290;
			
			public const int performance_feedback_dot_title = 2131625291;
			
			public const int performance_fit_ranking_item_background = 2131625292;
			
			public const int performance_fit_ranking_item_fit_rank_textView = 2131625293;
			
			public const int performance_fit_ranking_item_fit_textView = 2131625294;
			
			public const int performance_fit_ranking_item_position_textView = 2131625295;
			
			public const int performance_fit_ranking_item_username_textView = 2131625296;
			
			public const int performance_tracking_spinner_list_item_imageView = 2131625297;
			
			public const int performance_tracking_spinner_list_item_selected_imageView = 2131625298;
			
			public const int performance_tracking_spinner_list_item_textView = 2131625299;
			
			public const int picker = 2131625300;
			
			public const int pickerLinear = 2131624153;
			
			public const int pictureButton = 2131625301;
			
			public const int pin = 2131624055;
			
			public const int placeHolder = 2131625302;
			
			public const int place_autocomplete_clear_button = 2131624748;
			
			public const int place_autocomplete_powered_by_google = 2131624750;
			
			public const int place_autocomplete_prediction_primary_text = 2131624752;
			
			public const int place_autocomplete_prediction_secondary_text = 2131624753;
			
			public const int place_autocomplete_progress = 2131624751;
			
			public const int place_autocomplete_search_button = 2131624746;
			
			public const int place_autocomplete_search_input = 2131624747;
			
			public const int place_autocomplete_separator = 2131624749;
			
			public const int pointOneTextView = 2131625303;
			
			public const int pointTextView = 2131625304;
			
			public const int pointThreeTextView = 2131625305;
			
			public const int pointTwoImageView = 2131625306;
			
			public const int pointTwoTextView = 2131625307;
			
			public const int pointsRelative = 2131624416;
			
			public const int pointsTextView = 2131624418;
			
			public const int popupLinearLayout = 2131624215;
			
			public const int popupTitle = 2131625308;
			
			public const int popupTitleTextView = 2131624216;
			
			public const int popup_choice = 2131625309;
			
			public const int popup_text1_textView = 2131624696;
			
			public const int popup_text2_textView = 2131624697;
			
			public const int popup_text3_textView = 2131624698;
			
			public const int popup_text4_textView = 2131624699;
			
			public const int popup_text5_textView = 2131624700;
			
			public const int popup_title_textView = 2131624313;
			
			public const int positionLabelTextView = 2131624357;
			
			public const int positionTextView = 2131625310;
			
			public const int predicitonButton = 2131625311;
			
			public const int predictionButton = 2131624802;
			
			public const int predictionDateTextView = 2131625312;
			
			public const int predictionLinear = 2131624796;
			
			public const int predictionText = 2131625313;
			
			public const int predictionTextView = 2131624797;
			
			public const int premiumButtonLinear = 2131624856;
			
			public const int premiumDescriptionTextView = 2131624858;
			
			public const int premiumOfferDescriptionTextView = 2131625314;
			
			public const int premiumOfferLinear = 2131625315;
			
			public const int premiumOfferTitleTextView = 2131625316;
			
			public const int premiumPlusButtonLinear = 2131624859;
			
			public const int premiumPlusDescriptionTextView = 2131624861;
			
			public const int premiumPlusOfferDescriptionTextView = 2131625317;
			
			public const int premiumPlusOfferLinear = 2131625318;
			
			public const int premiumPlusOfferTitleTextView = 2131625319;
			
			public const int premiumPlusTitleTextView = 2131624860;
			
			public const int premiumTitleTextView = 2131624857;
			
			public const int previewImageView = 2131624840;
			
			public const int profileContentRelativeLayout = 2131625320;
			
			public const int profileImageView = 2131624629;
			
			public const int profileLinear = 2131624538;
			
			public const int profileNameTextView = 2131624463;
			
			public const int profilePictureImageView = 2131624462;
			
			public const int profileProgressBar = 2131625321;
			
			public const int profileTextView = 2131624539;
			
			public const int programLinear = 2131624479;
			
			public const int progress = 2131625322;
			
			public const int progressBar = 2131624160;
			
			public const int progressBar1 = 2131625323;
			
			public const int progressBarDefault = 2131624331;
			
			public const int progressBarHorizontale = 2131624429;
			
			public const int progressTextView = 2131624735;
			
			public const int progress_bar = 2131624233;
			
			public const int progress_circular = 2131623942;
			
			public const int progress_horizontal = 2131623943;
			
			public const int pulsTextView = 2131624895;
			
			public const int questionTextView = 2131624778;
			
			public const int raceLinear = 2131624500;
			
			public const int raceModeDisclamerText = 2131625324;
			
			public const int raceModeInputsLinear = 2131625325;
			
			public const int raceSubtitleTextView = 2131624502;
			
			public const int raceTitleTextView = 2131624501;
			
			public const int radio = 2131624111;
			
			public const int rankFitTextView = 2131625326;
			
			public const int rankImageView = 2131624396;
			
			public const int rankLabelTextView = 2131624359;
			
			public const int rankTeamTextView = 2131625327;
			
			public const int rankUpTextView = 2131624423;
			
			public const int ranksListView = 2131624394;
			
			public const int ranksRowLinear = 2131624413;
			
			public const int recapDurationValue = 2131625328;
			
			public const int recyclerView = 2131624825;
			
			public const int refereeEmailReferralEditText = 2131625329;
			
			public const int refreshLayout = 2131625330;
			
			public const int registerButton = 2131624227;
			
			public const int register_button = 2131625331;
			
			public const int register_confirm_password_edittext = 2131625332;
			
			public const int register_email_edittext = 2131625333;
			
			public const int register_main_linear = 2131625334;
			
			public const int register_password_edittext = 2131625335;
			
			public const int register_progressbar = 2131625336;
			
			public const int register_title_textview = 2131625337;
			
			public const int relative = 2131624191;
			
			public const int relativeLayout1 = 2131624175;
			
			public const int relativeLayout2 = 2131624293;
			
			public const int relativeLayout3 = 2131624311;
			
			public const int relativeLayout5 = 2131624870;
			
			public const int relativeTrackingLayout = 2131625338;
			
			public const int relative_1 = 2131624174;
			
			public const int renewalDisclamerTextView = 2131624862;
			
			public const int renewalPeriodTextView = 2131625339;
			
			public const int retryButton = 2131624181;
			
			public const int right = 2131624014;
			
			public const int rightLinear = 2131624694;
			
			public const int right_icon = 2131624589;
			
			public const int right_side = 2131624585;
			
			public const int rl_custom_layout = 2131624133;
			
			public const int runLogo = 2131624430;
			
			public const int runningImprovementButton = 2131625340;
			
			public const int runningImprovementGoalButton = 2131624617;
			
			public const int sateliteImageView = 2131624826;
			
			public const int satellite = 2131623989;
			
			public const int satisfiedSmileyImageButton = 2131625341;
			
			public const int save_image_matrix = 2131623948;
			
			public const int save_non_transition_alpha = 2131623949;
			
			public const int save_scale_type = 2131623950;
			
			public const int scanStatusTextView = 2131624657;
			
			public const int screen = 2131624025;
			
			public const int scroll = 2131624048;
			
			public const int scrollIndicatorDown = 2131624101;
			
			public const int scrollIndicatorUp = 2131624097;
			
			public const int scrollView = 2131624098;
			
			public const int scrollView1 = 2131624901;
			
			public const int scrollable = 2131624063;
			
			public const int search_badge = 2131624122;
			
			public const int search_bar = 2131624121;
			
			public const int search_button = 2131624123;
			
			public const int search_close_btn = 2131624128;
			
			public const int search_edit_frame = 2131624124;
			
			public const int search_go_btn = 2131624130;
			
			public const int search_mag_icon = 2131624125;
			
			public const int search_plate = 2131624126;
			
			public const int search_src_text = 2131624127;
			
			public const int search_voice_btn = 2131624131;
			
			public const int searchingTextView = 2131625342;
			
			public const int secondsNumberPicker = 2131624780;
			
			public const int secondsTextView = 2131624781;
			
			public const int seekBar1 = 2131624149;
			
			public const int seekBarEndTextView = 2131625343;
			
			public const int seekBarStartTextView = 2131625344;
			
			public const int seekbar_finaltraining_textview = 2131624772;
			
			public const int seekbar_firsttraining_textview = 2131624771;
			
			public const int select_dialog_listview = 2131624132;
			
			public const int separatorLinear = 2131624742;
			
			public const int sessionPointsSummaryNextButton = 2131625345;
			
			public const int sessionsNumberPicker = 2131624603;
			
			public const int settingMenu = 2131624925;
			
			public const int settingsImageButton = 2131624507;
			
			public const int settingsLinear = 2131624540;
			
			public const int settingsTextView = 2131624541;
			
			public const int share = 2131624921;
			
			public const int shareButton = 2131624846;
			
			public const int shareTypeTextView = 2131624847;
			
			public const int shareWithCommentButton = 2131624839;
			
			public const int shortGenerationProcessButton = 2131624651;
			
			public const int shortcut = 2131624110;
			
			public const int showCustom = 2131624019;
			
			public const int showHome = 2131624020;
			
			public const int showScanButton = 2131625346;
			
			public const int showTitle = 2131624021;
			
			public const int simpleCanvasButton = 2131624843;
			
			public const int simpleRatingBar = 2131624804;
			
			public const int skip = 2131624927;
			
			public const int skipTextView = 2131624345;
			
			public const int skiptestButton = 2131625347;
			
			public const int small = 2131624003;
			
			public const int smallLabel = 2131624264;
			
			public const int smallTestLinear = 2131624691;
			
			public const int smallTest_color_linear = 2131624692;
			
			public const int smallTest_hr_Linear = 2131624727;
			
			public const int smallTest_hr_textView = 2131624728;
			
			public const int smallTest_speed_Linear = 2131624726;
			
			public const int smallTest_speed_textView = 2131624693;
			
			public const int snackbar_action = 2131624271;
			
			public const int snackbar_text = 2131624270;
			
			public const int snap = 2131624049;
			
			public const int sourceTextView = 2131625348;
			
			public const int space1 = 2131624872;
			
			public const int space2 = 2131624875;
			
			public const int space3 = 2131624879;
			
			public const int space4 = 2131624883;
			
			public const int spacer = 2131624094;
			
			public const int specializedDataTextView = 2131625349;
			
			public const int speedTextView = 2131624515;
			
			public const int split_action_bar = 2131623944;
			
			public const int src_atop = 2131624026;
			
			public const int src_in = 2131624027;
			
			public const int src_over = 2131624028;
			
			public const int standard = 2131623994;
			
			public const int start = 2131624053;
			
			public const int startTimeTextView = 2131625350;
			
			public const int startTrackingButton = 2131624340;
			
			public const int start_tracking_button = 2131625351;
			
			public const int statusBarSpacingLinear = 2131624344;
			
			public const int statusTextView = 2131624178;
			
			public const int status_bar_latest_event_content = 2131624580;
			
			public const int stepLabelTextView = 2131624595;
			
			public const int stepValueTextView = 2131624596;
			
			public const int stopTrackingButton = 2131624342;
			
			public const int stop_tracking_button = 2131625352;
			
			public const int stressTestRelativeLayout = 2131625353;
			
			public const int stressTestToolbar = 2131625354;
			
			public const int stress_test_exercise_item_heartrate_textView = 2131625355;
			
			public const int stress_test_exercise_item_step_textView = 2131625356;
			
			public const int stress_test_exercise_item_title_textView = 2131625357;
			
			public const int subOnboardingFragment_label = 2131625358;
			
			public const int subToolbar = 2131625359;
			
			public const int submenuarrow = 2131624112;
			
			public const int submit_area = 2131624129;
			
			public const int subscriptionLinear = 2131624503;
			
			public const int subscriptionSubtitle2TextView = 2131624506;
			
			public const int subscriptionSubtitleTextView = 2131624505;
			
			public const int subscriptionTextView = 2131624542;
			
			public const int subscriptionTitleTextView = 2131624504;
			
			public const int summaryDuration = 2131625360;
			
			public const int surface_view = 2131624076;
			
			public const int swipeContainer = 2131624425;
			
			public const int switchEnableTest = 2131625361;
			
			public const int syncStatusTextView = 2131625362;
			
			public const int syncTextView = 2131624428;
			
			public const int syncedImageView = 2131624433;
			
			public const int tabLayout = 2131625363;
			
			public const int tabMode = 2131624016;
			
			public const int tab_layout = 2131625364;
			
			public const int tabs = 2131624279;
			
			public const int tag_transition_group = 2131623961;
			
			public const int teamNumberPicker = 2131624217;
			
			public const int teamPicker = 2131625365;
			
			public const int teams = 2131625366;
			
			public const int terminate = 2131624926;
			
			public const int terms = 2131624173;
			
			public const int termsAndConditionsButton = 2131624867;
			
			public const int termsAndConditionsTitleTextView = 2131624865;
			
			public const int termsAndConditionsWebtView = 2131624866;
			
			public const int termsTextView = 2131624546;
			
			public const int terms_textview = 2131625367;
			
			public const int terrain = 2131623990;
			
			public const int testLabelTextView = 2131624680;
			
			public const int testLinear = 2131624487;
			
			public const int testSubtitleTextView = 2131624489;
			
			public const int testTitleTextView = 2131624488;
			
			public const int text = 2131623962;
			
			public const int text1 = 2131625368;
			
			public const int text2 = 2131623963;
			
			public const int text3 = 2131625369;
			
			public const int textSpacerNoButtons = 2131624100;
			
			public const int textSpacerNoTitle = 2131624099;
			
			public const int textTextView = 2131624378;
			
			public const int textView1 = 2131624151;
			
			public const int textView2 = 2131625370;
			
			public const int textView3 = 2131625371;
			
			public const int textView3Point1 = 2131625372;
			
			public const int textView3Point2 = 2131625373;
			
			public const int textView3Point3 = 2131625374;
			
			public const int textView4 = 2131625375;
			
			public const int textView5 = 2131624308;
			
			public const int textView6 = 2131624310;
			
			public const int text_headline = 2131624450;
			
			public const int text_input_password_toggle = 2131624277;
			
			public const int textinput_counter = 2131623956;
			
			public const int textinput_error = 2131623957;
			
			public const int texttextView = 2131624806;
			
			public const int texture_view = 2131624077;
			
			public const int textview_comment = 2131625376;
			
			public const int textview_description = 2131625377;
			
			public const int textview_title = 2131625378;
			
			public const int textview_titlesharemenu = 2131625379;
			
			public const int threeMonthTrialLinear = 2131624736;
			
			public const int threefreeMonthTextView = 2131624738;
			
			public const int time = 2131624586;
			
			public const int timeTextView = 2131624328;
			
			public const int timer = 2131625380;
			
			public const int timerTextView = 2131624519;
			
			public const int timer_textview = 2131625381;
			
			public const int timesWeekTextView = 2131624791;
			
			public const int timesWeekminutesNumberPicker = 2131624790;
			
			public const int tipsSlide = 2131625382;
			
			public const int titlTextView = 2131625383;
			
			public const int title = 2131623964;
			
			public const int titleBarToolbar = 2131625384;
			
			public const int titleDividerNoCustom = 2131624107;
			
			public const int titleLinearLayout = 2131624898;
			
			public const int titleTextView = 2131624165;
			
			public const int title_choice_txt = 2131625385;
			
			public const int title_template = 2131624105;
			
			public const int todayLabelTextView = 2131624731;
			
			public const int todayPredictionInfoImageView = 2131625386;
			
			public const int todayTimeTextView = 2131624732;
			
			public const int toolbar = 2131624189;
			
			public const int toolbarDoneButton = 2131625387;
			
			public const int toolbarTransparent = 2131625388;
			
			public const int toolbar_businessAccount = 2131625389;
			
			public const int toolbar_settings = 2131625390;
			
			public const int top = 2131624011;
			
			public const int top1stTextView = 2131624854;
			
			public const int top2ndTextView = 2131624855;
			
			public const int topButton = 2131624660;
			
			public const int topItemTextView = 2131625391;
			
			public const int topLinear = 2131624177;
			
			public const int topLinearLayout = 2131624756;
			
			public const int topPanel = 2131624104;
			
			public const int totalDistanceLabelTextView = 2131624905;
			
			public const int totalDistanceTextView = 2131624906;
			
			public const int total_distance_textview1 = 2131625392;
			
			public const int touch_outside = 2131624268;
			
			public const int trainLabelTextView = 2131624789;
			
			public const int trainingItemLinearLayout = 2131624890;
			
			public const int trainingItemsListView = 2131624281;
			
			public const int trainingLabel = 2131625393;
			
			public const int trainingProgramLinear = 2131625394;
			
			public const int trainingProgramSubtitleTextView = 2131624482;
			
			public const int trainingProgramTextView = 2131624531;
			
			public const int trainingProgramTitleTextView = 2131624480;
			
			public const int trainingProgramValueTextView = 2131624481;
			
			public const int training_content_training_duration_textView = 2131625395;
			
			public const int training_content_training_duration_title_restitution_textView = 2131625396;
			
			public const int training_content_training_heartrate_textView = 2131625397;
			
			public const int training_content_training_name_no_performance_textView = 2131625398;
			
			public const int training_content_training_name_restitution_textView = 2131625399;
			
			public const int training_content_training_name_textView = 2131625400;
			
			public const int transition_current_scene = 2131623951;
			
			public const int transition_layout_save = 2131623952;
			
			public const int transition_position = 2131623953;
			
			public const int transition_scene_layoutid_cache = 2131623954;
			
			public const int transition_transform = 2131623955;
			
			public const int trialTextView = 2131624737;
			
			public const int triangle = 2131624082;
			
			public const int trophyImageView = 2131625401;
			
			public const int trophy_imageview = 2131624767;
			
			public const int txtVMATestAthleteHeader = 2131625402;
			
			public const int txtVMATestBPM = 2131625403;
			
			public const int txtVMATestFract = 2131625404;
			
			public const int txtVMATestNoCalcResult = 2131625405;
			
			public const int txtVMATestResult = 2131625406;
			
			public const int typeTextView = 2131624892;
			
			public const int underline = 2131624083;
			
			public const int unfilledSeekBar = 2131625407;
			
			public const int uniform = 2131624029;
			
			public const int unknown = 2131624006;
			
			public const int unlockBackgroundLinear = 2131624285;
			
			public const int unlockButton = 2131624343;
			
			public const int unlockScreenLongTextView = 2131624288;
			
			public const int unlockTitleTextView = 2131624287;
			
			public const int unlock_button = 2131625408;
			
			public const int up = 2131623945;
			
			public const int useLogo = 2131624022;
			
			public const int userNameEditText = 2131624166;
			
			public const int userProfileSummaryImageView = 2131624294;
			
			public const int usernameEditText = 2131625409;
			
			public const int usernameLabelTextView = 2131624358;
			
			public const int usernameTextView = 2131624782;
			
			public const int validateButton = 2131624219;
			
			public const int validateFeedbackButton = 2131625410;
			
			public const int validateTrackingDataButton = 2131625411;
			
			public const int validate_btn = 2131625412;
			
			public const int validationButton = 2131625413;
			
			public const int validationPopupTitle = 2131625414;
			
			public const int value1TextView = 2131624831;
			
			public const int value2TextView = 2131624832;
			
			public const int value2UnitTextView = 2131624833;
			
			public const int value3TextView = 2131624834;
			
			public const int value3UnitTextView = 2131624835;
			
			public const int versionLinear = 2131624543;
			
			public const int versionTextView = 2131624545;
			
			public const int version_terms_linear = 2131624171;
			
			public const int version_textView = 2131624172;
			
			public const int version_textview = 2131625415;
			
			public const int vertical = 2131624081;
			
			public const int vertical_separator_linear = 2131624514;
			
			public const int videoView = 2131625416;
			
			public const int view1 = 2131624349;
			
			public const int view2 = 2131624354;
			
			public const int viewPager = 2131625417;
			
			public const int viewTitleText = 2131625418;
			
			public const int view_header = 2131624453;
			
			public const int view_offset_helper = 2131623958;
			
			public const int viewpager = 2131624262;
			
			public const int visible = 2131624919;
			
			public const int vmaButton = 2131625419;
			
			public const int vmaCanvasButton = 2131624845;
			
			public const int vmaLabelTextView = 2131624911;
			
			public const int vmaLinear = 2131625420;
			
			public const int vmaSubtitleTextView = 2131625421;
			
			public const int vmaTextView = 2131624912;
			
			public const int vmaTitleTextView = 2131625422;
			
			public const int vmaValueTextView = 2131625423;
			
			public const int voiceNotificationsSeekbar = 2131624917;
			
			public const int voiceNotificationsSeekbarTextView = 2131624918;
			
			public const int volume_item_container = 2131624567;
			
			public const int walkAndRunGoalButton = 2131624615;
			
			public const int walkRunButton = 2131625424;
			
			public const int webView = 2131624323;
			
			public const int web_update_details = 2131624457;
			
			public const int webview = 2131624853;
			
			public const int weekNumberTextViewId = 2131625425;
			
			public const int weekTextViewId = 2131625426;
			
			public const int weight = 2131625427;
			
			public const int weightLabelTextView = 2131624642;
			
			public const int weightLossButton = 2131625428;
			
			public const int weightNumberPicker = 2131624154;
			
			public const int weightTextView = 2131625429;
			
			public const int weightValueTextView = 2131624643;
			
			public const int welcomeTextView = 2131624628;
			
			public const int whenYouStartedTextView = 2131625430;
			
			public const int whenYouStarted_textview = 2131624775;
			
			public const int wide = 2131623995;
			
			public const int withText = 2131624044;
			
			public const int wrap_content = 2131624030;
			
			public const int wrapper_attachments = 2131624441;
			
			public const int wrapper_feedback = 2131624436;
			
			public const int wrapper_feedback_scroll = 2131624435;
			
			public const int wrapper_messages = 2131624444;
			
			public const int wrapper_messages_buttons = 2131624446;
			
			public const int xAxis = 2131625431;
			
			public const int xAxisTextView = 2131624701;
			
			public const int yAxis = 2131625432;
			
			public const int yAxisTextView = 2131624670;
			
			public const int yearlyLinear = 2131624743;
			
			public const int yearlyPriceTextView = 2131624744;
			
			public const int yourImprovement_textview = 2131624757;
			
			public const int yourTimePredictionTextView = 2131625433;
			
			public const int zoom = 2131624075;
		}
		
		public partial class Layout {
			public const int ActivitesList = 2130903040;
			
			public const int ActivityBusinessAccount = 2130903041;
			
			public const int ActivityFeedback = 2130903042;
			
			public const int ActivityStressTest = 2130903043;
			
			public const int Activity_ManualTrackingData = 2130903044;
			
			public const int Activity_Session = 2130903045;
			
			public const int Authentication = 2130903046;
			
			public const int AuthenticationIntroOne = 2130903047;
			
			public const int BluetoothSettings = 2130903048;
			
			public const int BottomSheetForChoiceActivity = 2130903049;
			
			public const int BottomSheetMode = 2130903050;
			
			public const int BusinessIntroduction = 2130903051;
			
			public const int ColorListViewRowLayout = 2130903052;
			
			public const int ColorSetting = 2130903053;
			
			public const int DetailHistory = 2130903054;
			
			public const int DetailInfoListViewRowLayout = 2130903055;
			
			public const int DetailTrainingLayout = 2130903056;
			
			public const int DistanceEditLayout = 2130903057;
			
			public const int ExercicesListViewRowView = 2130903058;
			
			public const int FacebookLogin = 2130903059;
			
			public const int FeedbackPerformanceLayout = 2130903060;
			
			public const int FirstTestIntroButtKicksFragment = 2130903120;
			
			public const int FirstTestIntroFullSpeedFragment = 2130903121;
			
			public const int FirstTestIntroRegenerationFragment = 2130903122;
			
			public const int FirstTestIntroRestingFragment = 2130903061;
			
			public const int FirstTestIntroSkippingFragment = 2130903062;
			
			public const int FirstTestIntroSprintingFragment = 2130903063;
			
			public const int FirstTestIntroWarmupFragment = 2130903064;
			
			public const int FitRanking = 2130903065;
			
			public const int FragmentPerformanceFeedbackBarChart = 2130903066;
			
			public const int FreeRunSummary = 2130903067;
			
			public const int GamificationExplanation = 2130903068;
			
			public const int GamificationSessionFits = 2130903069;
			
			public const int GraphDisclamerPopUp = 2130903070;
			
			public const int HomeActivity = 2130903071;
			
			public const int Intro2 = 2130903072;
			
			public const int Intro3 = 2130903073;
			
			public const int Intro4 = 2130903074;
			
			public const int IntroFirstTestLayout = 2130903075;
			
			public const int LapPerKmSummaryFragmentLayout = 2130903076;
			
			public const int LapSummary = 2130903077;
			
			public const int LapTracking = 2130903078;
			
			public const int LineChart = 2130903079;
			
			public const int MapTracking = 2130903080;
			
			public const int MothListViewRowLayout = 2130903081;
			
			public const int OnDemandTestLayout = 2130903082;
			
			public const int OnboardingActivity = 2130903083;
			
			public const int OnboardingBirthdayLayout = 2130903084;
			
			public const int OnboardingDefaultGenerationLayout = 2130903085;
			
			public const int OnboardingGenderFragment = 2130903086;
			
			public const int OnboardingGoalLayout = 2130903087;
			
			public const int OnboardingHeightLayout = 2130903088;
			
			public const int OnboardingIntro = 2130903089;
			
			public const int OnboardingManualGenerationLayout = 2130903090;
			
			public const int OnboardingTestProposalLayout = 2130903091;
			
			public const int OnboardingWeightLayout = 2130903092;
			
			public const int PerformanceDisponibilityInfo = 2130903093;
			
			public const int PopUpCommentBeforeShare = 2130903094;
			
			public const int Profile = 2130903095;
			
			public const int ProgressPredictionLayout = 2130903096;
			
			public const int RaceModeLayout = 2130903097;
			
			public const int Referral = 2130903098;
			
			public const int ReferralWeb = 2130903099;
			
			public const int Register = 2130903100;
			
			public const int SessionDataEditActivity = 2130903101;
			
			public const int ShareMenu = 2130903102;
			
			public const int StressTestSummaryLayout = 2130903103;
			
			public const int SubscriptionLayout = 2130903104;
			
			public const int SwipingAdapterItem = 2130903105;
			
			public const int TrainingActivitiesTabContentOne = 2130903106;
			
			public const int TrainingDayCalendarDayTemplate = 2130903107;
			
			public const int WebLayout = 2130903108;
			
			public const int activity_day_training = 2130903109;
			
			public const int activity_gamification_total = 2130903110;
			
			public const int activity_settings = 2130903111;
			
			public const int activity_splashScreen = 2130903112;
			
			public const int activity_stripeCheckout = 2130903113;
			
			public const int activity_tracking = 2130903114;
			
			public const int comment_pop_up = 2130903115;
			
			public const int fragment_onboarding_monitor_connection = 2130903116;
			
			public const int gamification_ranks_list_item = 2130903117;
			
			public const int info_frame_popup = 2130903118;
			
			public const int intro = 2130903119;
			
			public const int intro_generic_picker = 2130903123;
			
			public const int layout_share_picture = 2130903124;
			
			public const int listview_ble = 2130903125;
			
			public const int listview_history_header = 2130903126;
			
			public const int listview_history_v3 = 2130903127;
			
			public const int listview_lap_v2 = 2130903128;
			
			public const int listview_pf_bar_chart = 2130903129;
			
			public const int listviewitem_businessranking = 2130903130;
			
			public const int listviewitem_fitresult = 2130903131;
			
			public const int listviewitem_lap = 2130903132;
			
			public const int listviewitem_recapsession = 2130903133;
			
			public const int listviewitem_referral = 2130903134;
			
			public const int listviewitem_speed_v2 = 2130903135;
			
			public const int listviewitem_total_fitresult = 2130903136;
			
			public const int listviewitem_yourtraining = 2130903137;
			
			public const int onboardingFragment1 = 2130903138;
			
			public const int onboardingFragment2 = 2130903139;
			
			public const int onboardingFragment3B = 2130903140;
			
			public const int performance_feedback_dot_list_item = 2130903141;
			
			public const int performance_fit_ranking_item = 2130903142;
			
			public const int performance_tracking_spinner_list_item = 2130903143;
			
			public const int plancreator = 2130903144;
			
			public const int planpopup = 2130903145;
			
			public const int popUp_manual_tracking_data = 2130903146;
			
			public const int popup2 = 2130903147;
			
			public const int popup_editProfile = 2130903148;
			
			public const int stress_test_exercise_item = 2130903149;
			
			public const int training_content_item = 2130903150;
			
			public const int training_content_item_no_performance = 2130903151;
		}
		
		public partial class Menu {
			public const int disclamer_menu = 2131099648;
			
			public const int endurance_summary_menu = 2131099649;
			
			public const int performance_feedback_menu = 2131099650;
		}
		
		public partial class Mipmap {
			public const int actionbar_back_icon = 2130968576;
			
			public const int ic_launcher = 2130968577;
			
			public const int icon_round = 2130968578;
		}
		
		public partial class Raw {
			public const int FirstTestIntroResting = 2131034112;
			
			public const int FirstTestIntroSkipping = 2131034113;
			
			public const int FirstTestIntroSprinting = 2131034114;
			
			public const int FirstTestIntroWarmup = 2131034115;
			
			public const int Intro2 = 2131034116;
			
			public const int Intro6 = 2131034117;
			
			public const int Intro7 = 2131034118;
			
			public const int coinfall = 2131034119;
			
			public const int coinfallsound = 2131034120;
			
			public const int fitalert = 2131034121;
			
			public const int map_style_session = 2131034122;
			
			public const int rankUpSound = 2131034123;
		}
		
		public partial class Style {
			public const int AMSTheme = 2131558400;
			
			public const int ActivityTheme = 2131558401;
			
			public const int AlertDialog = 2131558402;
			
			public const int AlertDialogBox = 2131558403;
			
			public const int AlertDialogCustom = 2131558829;
			
			public const int AlertDialogNewStyle = 2131558404;
			
			public const int AlertDialogStyle = 2131558405;
			
			public const int AlertDialogStyleCustom = 2131558406;
			
			public const int AlertDialogTheme = 2131558407;
			
			public const int AppCompatAlertDialogStyle = 2131558408;
			
			public const int AppTheme = 2131558409;
			
			public const int AppThemeBlueWhiteFitsStatusBar = 2131558410;
			
			public const int AppTheme_BlueNoStatus = 2131558411;
			
			public const int AppTheme_NoActionBar = 2131558412;
			
			public const int AppTheme_NoActionbar_TranslucentStatus = 2131558413;
			
			public const int Base_Theme_AppCompat_Light_DarkActionBar = 2131558414;
			
			public const int ColoredStatusBar = 2131558415;
			
			public const int CustomAlertDialog = 2131558416;
			
			public const int CustomTheme = 2131558417;
			
			public const int Dark = 2131558418;
			
			public const int DarkBlueStyle = 2131558419;
			
			public const int DialogStyle = 2131558420;
			
			public const int EnduranceTest = 2131558421;
			
			public const int LannetraActivityTheme = 2131558422;
			
			public const int LannetraAlertDialogStyle = 2131558423;
			
			public const int LannetraTheme = 2131558424;
			
			public const int LannetraThemeSettings = 2131558425;
			
			public const int LannetraThemeSettingsNormalMode = 2131558426;
			
			public const int LightStatusBar = 2131558427;
			
			public const int MainTheme_NoActionBar = 2131558428;
			
			public const int MyAlertDialogStyle = 2131558429;
			
			public const int MyAlertDialogTheme = 2131558430;
			
			public const int MyDialogTheme = 2131558431;
			
			public const int ProgressDialog = 2131558432;
			
			public const int ProgressDialogTheme = 2131558433;
			
			public const int StatusBarTheme = 2131558434;
			
			public const int StyledProgressDialog = 2131558435;
			
			public const int Theme1 = 2131558436;
			
			public const int Theme10 = 2131558437;
			
			public const int Theme11 = 2131558438;
			
			public const int Theme12 = 2131558439;
			
			public const int Theme13 = 2131558440;
			
			public const int Theme2 = 2131558441;
			
			public const int Theme3 = 2131558442;
			
			public const int Theme4 = 2131558443;
			
			public const int Theme5 = 2131558444;
			
			public const int Theme6 = 2131558445;
			
			public const int Theme7 = 2131558446;
			
			public const int Theme8 = 2131558447;
			
			public const int Theme9 = 2131558448;
			
			public const int Theme_Session_v19 = 2131558449;
			
			public const int alertDialogTheme = 2131558450;
			
			public const int design_default_theme = 2131558451;
			
			public const int myDialog = 2131558452;
			
			public const int myProgressDialog = 2131558453;
		}
	}
}
#pragma warning restore 1591
