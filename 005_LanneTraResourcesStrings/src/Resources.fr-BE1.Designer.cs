namespace LanneTra.Resources.Strings {
    using System.Reflection;
    
    
    // Cette classe est générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, comme ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder.
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez le fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class Resources_fr_BE {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources_fr_BE() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(null, resourceMan)) {
                    resourceMan = new global::System.Resources.ResourceManager("LanneTra.Resources.Strings.Resources.fr-BE", typeof(Resources_fr_BE).GetTypeInfo().Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string activateBluetoothSwitchText {
            get {
                return ResourceManager.GetString("activateBluetoothSwitchText", resourceCulture);
            }
        }
        
        internal static string activitiesDrawerItemName {
            get {
                return ResourceManager.GetString("activitiesDrawerItemName", resourceCulture);
            }
        }
        
        internal static string agendaDrawerItemName {
            get {
                return ResourceManager.GetString("agendaDrawerItemName", resourceCulture);
            }
        }
        
        internal static string alertDialogNegativeButton {
            get {
                return ResourceManager.GetString("alertDialogNegativeButton", resourceCulture);
            }
        }
        
        internal static string alertDialogPositiveButton {
            get {
                return ResourceManager.GetString("alertDialogPositiveButton", resourceCulture);
            }
        }
        
        internal static string betaAlertDialogMessage {
            get {
                return ResourceManager.GetString("betaAlertDialogMessage", resourceCulture);
            }
        }
        
        internal static string betaAlertDialogTitle {
            get {
                return ResourceManager.GetString("betaAlertDialogTitle", resourceCulture);
            }
        }
        
        internal static string bluetoothAlertDialogMessage {
            get {
                return ResourceManager.GetString("bluetoothAlertDialogMessage", resourceCulture);
            }
        }
        
        internal static string bluetoothAlertDialogTitle {
            get {
                return ResourceManager.GetString("bluetoothAlertDialogTitle", resourceCulture);
            }
        }
        
        internal static string bluetoothBeltPreferenceTitle {
            get {
                return ResourceManager.GetString("bluetoothBeltPreferenceTitle", resourceCulture);
            }
        }
        
        internal static string bluetoothEarphonePreferenceTitle {
            get {
                return ResourceManager.GetString("bluetoothEarphonePreferenceTitle", resourceCulture);
            }
        }
        
        internal static string bluetoothPreferenceCategoryTitle {
            get {
                return ResourceManager.GetString("bluetoothPreferenceCategoryTitle", resourceCulture);
            }
        }
        
        internal static string bluetoothTypeText {
            get {
                return ResourceManager.GetString("bluetoothTypeText", resourceCulture);
            }
        }
        
        internal static string bluetoothTypeTitle {
            get {
                return ResourceManager.GetString("bluetoothTypeTitle", resourceCulture);
            }
        }
        
        internal static string classicBluetoothButton {
            get {
                return ResourceManager.GetString("classicBluetoothButton", resourceCulture);
            }
        }
        
        internal static string deconnectionPreferenceCategoryTitle {
            get {
                return ResourceManager.GetString("deconnectionPreferenceCategoryTitle", resourceCulture);
            }
        }
        
        internal static string deconnectionPreferenceTitle {
            get {
                return ResourceManager.GetString("deconnectionPreferenceTitle", resourceCulture);
            }
        }
        
        internal static string detectBeltButton {
            get {
                return ResourceManager.GetString("detectBeltButton", resourceCulture);
            }
        }
        
        internal static string devicesFoundListTitleText {
            get {
                return ResourceManager.GetString("devicesFoundListTitleText", resourceCulture);
            }
        }
        
        internal static string doNotSaveButton {
            get {
                return ResourceManager.GetString("doNotSaveButton", resourceCulture);
            }
        }
        
        internal static string emailHintText {
            get {
                return ResourceManager.GetString("emailHintText", resourceCulture);
            }
        }
        
        internal static string feedbackPreferenceCategoryTitle {
            get {
                return ResourceManager.GetString("feedbackPreferenceCategoryTitle", resourceCulture);
            }
        }
        
        internal static string feedbackPreferenceTitle {
            get {
                return ResourceManager.GetString("feedbackPreferenceTitle", resourceCulture);
            }
        }
        
        internal static string lanneTra {
            get {
                return ResourceManager.GetString("lanneTra", resourceCulture);
            }
        }
        
        internal static string freeRunSummaryAverageSpeedText {
            get {
                return ResourceManager.GetString("freeRunSummaryAverageSpeedText", resourceCulture);
            }
        }
        
        internal static string freeRunSummaryDurationText {
            get {
                return ResourceManager.GetString("freeRunSummaryDurationText", resourceCulture);
            }
        }
        
        internal static string freeRunSummaryMessageText {
            get {
                return ResourceManager.GetString("freeRunSummaryMessageText", resourceCulture);
            }
        }
        
        internal static string freeRunSummaryTitle {
            get {
                return ResourceManager.GetString("freeRunSummaryTitle", resourceCulture);
            }
        }
        
        internal static string freeRunSummaryTotalDistanceText {
            get {
                return ResourceManager.GetString("freeRunSummaryTotalDistanceText", resourceCulture);
            }
        }
        
        internal static string goalsDrawerItemName {
            get {
                return ResourceManager.GetString("goalsDrawerItemName", resourceCulture);
            }
        }
        
        internal static string gpsAlertDialogMessage {
            get {
                return ResourceManager.GetString("gpsAlertDialogMessage", resourceCulture);
            }
        }
        
        internal static string gpsAlertDialogTitle {
            get {
                return ResourceManager.GetString("gpsAlertDialogTitle", resourceCulture);
            }
        }
        
        internal static string historicDrawerItemName {
            get {
                return ResourceManager.GetString("historicDrawerItemName", resourceCulture);
            }
        }
        
        internal static string infoPairingHeartrateControlText {
            get {
                return ResourceManager.GetString("infoPairingHeartrateControlText", resourceCulture);
            }
        }
        
        internal static string infoPairingInfoPairingText {
            get {
                return ResourceManager.GetString("infoPairingInfoPairingText", resourceCulture);
            }
        }
        
        internal static string infoPairingInstallBeltText {
            get {
                return ResourceManager.GetString("infoPairingInstallBeltText", resourceCulture);
            }
        }
        
        internal static string leBluetoothButton {
            get {
                return ResourceManager.GetString("leBluetoothButton", resourceCulture);
            }
        }
        
        internal static string leNotSupportedText {
            get {
                return ResourceManager.GetString("leNotSupportedText", resourceCulture);
            }
        }
        
        internal static string loginButton {
            get {
                return ResourceManager.GetString("loginButton", resourceCulture);
            }
        }
        
        internal static string noBeltButton {
            get {
                return ResourceManager.GetString("noBeltButton", resourceCulture);
            }
        }
        
        internal static string noText {
            get {
                return ResourceManager.GetString("noText", resourceCulture);
            }
        }
        
        internal static string okText {
            get {
                return ResourceManager.GetString("okText", resourceCulture);
            }
        }
        
        internal static string parametersDrawerItemName {
            get {
                return ResourceManager.GetString("parametersDrawerItemName", resourceCulture);
            }
        }
        
        internal static string passwordHintText {
            get {
                return ResourceManager.GetString("passwordHintText", resourceCulture);
            }
        }
        
        internal static string planDrawerItemName {
            get {
                return ResourceManager.GetString("planDrawerItemName", resourceCulture);
            }
        }
        
        internal static string profileDrawerItemName {
            get {
                return ResourceManager.GetString("profileDrawerItemName", resourceCulture);
            }
        }
        
        internal static string progressionDrawerItemName {
            get {
                return ResourceManager.GetString("progressionDrawerItemName", resourceCulture);
            }
        }
        
        internal static string quitBluetoothSettingsButton {
            get {
                return ResourceManager.GetString("quitBluetoothSettingsButton", resourceCulture);
            }
        }
        
        internal static string registerButton {
            get {
                return ResourceManager.GetString("registerButton", resourceCulture);
            }
        }
        
        internal static string registerConfirmPasswordText {
            get {
                return ResourceManager.GetString("registerConfirmPasswordText", resourceCulture);
            }
        }
        
        internal static string registerEmailHintText {
            get {
                return ResourceManager.GetString("registerEmailHintText", resourceCulture);
            }
        }
        
        internal static string registerEmailText {
            get {
                return ResourceManager.GetString("registerEmailText", resourceCulture);
            }
        }
        
        internal static string registerExplicationText {
            get {
                return ResourceManager.GetString("registerExplicationText", resourceCulture);
            }
        }
        
        internal static string registerPasswordHintText {
            get {
                return ResourceManager.GetString("registerPasswordHintText", resourceCulture);
            }
        }
        
        internal static string registerPasswordText {
            get {
                return ResourceManager.GetString("registerPasswordText", resourceCulture);
            }
        }
        
        internal static string registerUsernameHintText {
            get {
                return ResourceManager.GetString("registerUsernameHintText", resourceCulture);
            }
        }
        
        internal static string registerUsernameText {
            get {
                return ResourceManager.GetString("registerUsernameText", resourceCulture);
            }
        }
        
        internal static string saveButton {
            get {
                return ResourceManager.GetString("saveButton", resourceCulture);
            }
        }
        
        internal static string startScanningButton {
            get {
                return ResourceManager.GetString("startScanningButton", resourceCulture);
            }
        }
        
        internal static string startText {
            get {
                return ResourceManager.GetString("startText", resourceCulture);
            }
        }
        
        internal static string stopActivityAlertDialogMessage {
            get {
                return ResourceManager.GetString("stopActivityAlertDialogMessage", resourceCulture);
            }
        }
        
        internal static string stopActivityAlertDialogTitle {
            get {
                return ResourceManager.GetString("stopActivityAlertDialogTitle", resourceCulture);
            }
        }
        
        internal static string stopScanningButton {
            get {
                return ResourceManager.GetString("stopScanningButton", resourceCulture);
            }
        }
        
        internal static string stopText {
            get {
                return ResourceManager.GetString("stopText", resourceCulture);
            }
        }
        
        internal static string testsDrawerItemName {
            get {
                return ResourceManager.GetString("testsDrawerItemName", resourceCulture);
            }
        }
        
        internal static string trackingAverageSpeedLabelText {
            get {
                return ResourceManager.GetString("trackingAverageSpeedLabelText", resourceCulture);
            }
        }
        
        internal static string trackingDistanceLabelText {
            get {
                return ResourceManager.GetString("trackingDistanceLabelText", resourceCulture);
            }
        }
        
        internal static string trackingHeartrateLabelText {
            get {
                return ResourceManager.GetString("trackingHeartrateLabelText", resourceCulture);
            }
        }
        
        internal static string trackingInstantSpeedLabelText {
            get {
                return ResourceManager.GetString("trackingInstantSpeedLabelText", resourceCulture);
            }
        }
        
        internal static string trackingKmhLabelText {
            get {
                return ResourceManager.GetString("trackingKmhLabelText", resourceCulture);
            }
        }
        
        internal static string trackingKmLabelText {
            get {
                return ResourceManager.GetString("trackingKmLabelText", resourceCulture);
            }
        }
        
        internal static string trackingTimerLabelText {
            get {
                return ResourceManager.GetString("trackingTimerLabelText", resourceCulture);
            }
        }
        
        internal static string unavailableFeatureAlertDialogButton {
            get {
                return ResourceManager.GetString("unavailableFeatureAlertDialogButton", resourceCulture);
            }
        }
        
        internal static string unavailableFeatureAlertDialogMessage {
            get {
                return ResourceManager.GetString("unavailableFeatureAlertDialogMessage", resourceCulture);
            }
        }
        
        internal static string unavailableFeatureAlertDialogTitle {
            get {
                return ResourceManager.GetString("unavailableFeatureAlertDialogTitle", resourceCulture);
            }
        }
        
        internal static string usernameHintText {
            get {
                return ResourceManager.GetString("usernameHintText", resourceCulture);
            }
        }
        
        internal static string waitingForLocationText {
            get {
                return ResourceManager.GetString("waitingForLocationText", resourceCulture);
            }
        }
        
        internal static string welcomeBigText1Text {
            get {
                return ResourceManager.GetString("welcomeBigText1Text", resourceCulture);
            }
        }
        
        internal static string welcomeBigText2Text {
            get {
                return ResourceManager.GetString("welcomeBigText2Text", resourceCulture);
            }
        }
        
        internal static string welcomeBigText3Text {
            get {
                return ResourceManager.GetString("welcomeBigText3Text", resourceCulture);
            }
        }
        
        internal static string welcomeBigText4Text {
            get {
                return ResourceManager.GetString("welcomeBigText4Text", resourceCulture);
            }
        }
        
        internal static string welcomeLitleText {
            get {
                return ResourceManager.GetString("welcomeLitleText", resourceCulture);
            }
        }
        
        internal static string welcomeSubtitle {
            get {
                return ResourceManager.GetString("welcomeSubtitle", resourceCulture);
            }
        }
        
        internal static string welcomeTitle {
            get {
                return ResourceManager.GetString("welcomeTitle", resourceCulture);
            }
        }
        
        internal static string yesText {
            get {
                return ResourceManager.GetString("yesText", resourceCulture);
            }
        }
        
        internal static string averagePuls {
            get {
                return ResourceManager.GetString("averagePuls", resourceCulture);
            }
        }
        
        internal static string pause {
            get {
                return ResourceManager.GetString("pause", resourceCulture);
            }
        }
        
        internal static string resume {
            get {
                return ResourceManager.GetString("resume", resourceCulture);
            }
        }
        
        internal static string stop {
            get {
                return ResourceManager.GetString("stop", resourceCulture);
            }
        }
        
        internal static string averageSpeedText {
            get {
                return ResourceManager.GetString("averageSpeedText", resourceCulture);
            }
        }
        
        internal static string termsNoCheckedErrorMessage {
            get {
                return ResourceManager.GetString("termsNoCheckedErrorMessage", resourceCulture);
            }
        }
        
        internal static string forgotPasswordButton {
            get {
                return ResourceManager.GetString("forgotPasswordButton", resourceCulture);
            }
        }
        
        internal static string activateGps {
            get {
                return ResourceManager.GetString("activateGps", resourceCulture);
            }
        }
        
        internal static string activityNotSentOnline {
            get {
                return ResourceManager.GetString("activityNotSentOnline", resourceCulture);
            }
        }
        
        internal static string activitySentOnline {
            get {
                return ResourceManager.GetString("activitySentOnline", resourceCulture);
            }
        }
        
        internal static string april {
            get {
                return ResourceManager.GetString("april", resourceCulture);
            }
        }
        
        internal static string august {
            get {
                return ResourceManager.GetString("august", resourceCulture);
            }
        }
        
        internal static string bug {
            get {
                return ResourceManager.GetString("bug", resourceCulture);
            }
        }
        
        internal static string caloriesBurned {
            get {
                return ResourceManager.GetString("caloriesBurned", resourceCulture);
            }
        }
        
        internal static string dateOfBirth {
            get {
                return ResourceManager.GetString("dateOfBirth", resourceCulture);
            }
        }
        
        internal static string daysAgo {
            get {
                return ResourceManager.GetString("daysAgo", resourceCulture);
            }
        }
        
        internal static string daysWeek {
            get {
                return ResourceManager.GetString("daysWeek", resourceCulture);
            }
        }
        
        internal static string december {
            get {
                return ResourceManager.GetString("december", resourceCulture);
            }
        }
        
        internal static string editProfileButton {
            get {
                return ResourceManager.GetString("editProfileButton", resourceCulture);
            }
        }
        
        internal static string emailAdress {
            get {
                return ResourceManager.GetString("emailAdress", resourceCulture);
            }
        }
        
        internal static string emptyHistory {
            get {
                return ResourceManager.GetString("emptyHistory", resourceCulture);
            }
        }
        
        internal static string february {
            get {
                return ResourceManager.GetString("february", resourceCulture);
            }
        }
        
        internal static string firstName {
            get {
                return ResourceManager.GetString("firstName", resourceCulture);
            }
        }
        
        internal static string height {
            get {
                return ResourceManager.GetString("height", resourceCulture);
            }
        }
        
        internal static string history {
            get {
                return ResourceManager.GetString("history", resourceCulture);
            }
        }
        
        internal static string january {
            get {
                return ResourceManager.GetString("january", resourceCulture);
            }
        }
        
        internal static string july {
            get {
                return ResourceManager.GetString("july", resourceCulture);
            }
        }
        
        internal static string june {
            get {
                return ResourceManager.GetString("june", resourceCulture);
            }
        }
        
        internal static string lastName {
            get {
                return ResourceManager.GetString("lastName", resourceCulture);
            }
        }
        
        internal static string login {
            get {
                return ResourceManager.GetString("login", resourceCulture);
            }
        }
        
        internal static string march {
            get {
                return ResourceManager.GetString("march", resourceCulture);
            }
        }
        
        internal static string may {
            get {
                return ResourceManager.GetString("may", resourceCulture);
            }
        }
        
        internal static string november {
            get {
                return ResourceManager.GetString("november", resourceCulture);
            }
        }
        
        internal static string october {
            get {
                return ResourceManager.GetString("october", resourceCulture);
            }
        }
        
        internal static string passwordRequirement {
            get {
                return ResourceManager.GetString("passwordRequirement", resourceCulture);
            }
        }
        
        internal static string profileTitle {
            get {
                return ResourceManager.GetString("profileTitle", resourceCulture);
            }
        }
        
        internal static string quit {
            get {
                return ResourceManager.GetString("quit", resourceCulture);
            }
        }
        
        internal static string runData {
            get {
                return ResourceManager.GetString("runData", resourceCulture);
            }
        }
        
        internal static string send {
            get {
                return ResourceManager.GetString("send", resourceCulture);
            }
        }
        
        internal static string september {
            get {
                return ResourceManager.GetString("september", resourceCulture);
            }
        }
        
        internal static string sex {
            get {
                return ResourceManager.GetString("sex", resourceCulture);
            }
        }
        
        internal static string suggestion {
            get {
                return ResourceManager.GetString("suggestion", resourceCulture);
            }
        }
        
        internal static string support {
            get {
                return ResourceManager.GetString("support", resourceCulture);
            }
        }
        
        internal static string textFeedback {
            get {
                return ResourceManager.GetString("textFeedback", resourceCulture);
            }
        }
        
        internal static string thereIs {
            get {
                return ResourceManager.GetString("thereIs", resourceCulture);
            }
        }
        
        internal static string titleFeedback {
            get {
                return ResourceManager.GetString("titleFeedback", resourceCulture);
            }
        }
        
        internal static string today {
            get {
                return ResourceManager.GetString("today", resourceCulture);
            }
        }
        
        internal static string weight {
            get {
                return ResourceManager.GetString("weight", resourceCulture);
            }
        }
        
        internal static string yesterday {
            get {
                return ResourceManager.GetString("yesterday", resourceCulture);
            }
        }
        
        internal static string youNeedGps {
            get {
                return ResourceManager.GetString("youNeedGps", resourceCulture);
            }
        }
        
        internal static string yourFeedbackIsNotSent {
            get {
                return ResourceManager.GetString("yourFeedbackIsNotSent", resourceCulture);
            }
        }
        
        internal static string yourFeedbackIsSent {
            get {
                return ResourceManager.GetString("yourFeedbackIsSent", resourceCulture);
            }
        }
        
        internal static string voicePreferenceCategoryTitle {
            get {
                return ResourceManager.GetString("voicePreferenceCategoryTitle", resourceCulture);
            }
        }
        
        internal static string generalPreferenceCategoryTitle {
            get {
                return ResourceManager.GetString("generalPreferenceCategoryTitle", resourceCulture);
            }
        }
        
        internal static string countdownPreferenceTitle {
            get {
                return ResourceManager.GetString("countdownPreferenceTitle", resourceCulture);
            }
        }
        
        internal static string lockPreferenceTitle {
            get {
                return ResourceManager.GetString("lockPreferenceTitle", resourceCulture);
            }
        }
        
        internal static string voiceEnablePreferenceTitle {
            get {
                return ResourceManager.GetString("voiceEnablePreferenceTitle", resourceCulture);
            }
        }
        
        internal static string voiceNotificationsPreferenceTitle {
            get {
                return ResourceManager.GetString("voiceNotificationsPreferenceTitle", resourceCulture);
            }
        }
        
        internal static string VoiceNotificationsPreferenceCategorySettings {
            get {
                return ResourceManager.GetString("VoiceNotificationsPreferenceCategorySettings", resourceCulture);
            }
        }
        
        internal static string DistanceAndPacePreference {
            get {
                return ResourceManager.GetString("DistanceAndPacePreference", resourceCulture);
            }
        }
        
        internal static string HeartRatePreference {
            get {
                return ResourceManager.GetString("HeartRatePreference", resourceCulture);
            }
        }
        
        internal static string elevationGainText {
            get {
                return ResourceManager.GetString("elevationGainText", resourceCulture);
            }
        }
        
        internal static string elevationLossText {
            get {
                return ResourceManager.GetString("elevationLossText", resourceCulture);
            }
        }
        
        internal static string app_tuto_step1 {
            get {
                return ResourceManager.GetString("app-tuto-step1", resourceCulture);
            }
        }
        
        internal static string app_tuto_step2 {
            get {
                return ResourceManager.GetString("app-tuto-step2", resourceCulture);
            }
        }
        
        internal static string app_tuto_subStep2 {
            get {
                return ResourceManager.GetString("app-tuto-subStep2", resourceCulture);
            }
        }
        
        internal static string app_tuto_step3 {
            get {
                return ResourceManager.GetString("app-tuto-step3", resourceCulture);
            }
        }
        
        internal static string app_tuto_subStep3 {
            get {
                return ResourceManager.GetString("app-tuto-subStep3", resourceCulture);
            }
        }
        
        internal static string app_tuto_subStep4 {
            get {
                return ResourceManager.GetString("app-tuto-subStep4", resourceCulture);
            }
        }
        
        internal static string app_begin {
            get {
                return ResourceManager.GetString("app-begin", resourceCulture);
            }
        }
        
        internal static string app_skip {
            get {
                return ResourceManager.GetString("app-skip", resourceCulture);
            }
        }
        
        internal static string app_register_email {
            get {
                return ResourceManager.GetString("app-register-email", resourceCulture);
            }
        }
        
        internal static string app_register_pwd {
            get {
                return ResourceManager.GetString("app-register-pwd", resourceCulture);
            }
        }
        
        internal static string app_register_pwdConf {
            get {
                return ResourceManager.GetString("app-register-pwdConf", resourceCulture);
            }
        }
        
        internal static string app_register_seeTerms {
            get {
                return ResourceManager.GetString("app-register-seeTerms", resourceCulture);
            }
        }
        
        internal static string app_register_acceptTerms {
            get {
                return ResourceManager.GetString("app-register-acceptTerms", resourceCulture);
            }
        }
        
        internal static string app_register_register {
            get {
                return ResourceManager.GetString("app-register-register", resourceCulture);
            }
        }
        
        internal static string app_loading_subscription {
            get {
                return ResourceManager.GetString("app-loading-subscription", resourceCulture);
            }
        }
        
        internal static string app_drawer_welcome {
            get {
                return ResourceManager.GetString("app-drawer-welcome", resourceCulture);
            }
        }
        
        internal static string app_drawer_terms {
            get {
                return ResourceManager.GetString("app-drawer-terms", resourceCulture);
            }
        }
        
        internal static string app_menu_plan {
            get {
                return ResourceManager.GetString("app-menu-plan", resourceCulture);
            }
        }
        
        internal static string app_menu_freerun {
            get {
                return ResourceManager.GetString("app-menu-freerun", resourceCulture);
            }
        }
        
        internal static string app_menu_profile {
            get {
                return ResourceManager.GetString("app-menu-profile", resourceCulture);
            }
        }
        
        internal static string app_menu_history {
            get {
                return ResourceManager.GetString("app-menu-history", resourceCulture);
            }
        }
        
        internal static string app_menu_settings {
            get {
                return ResourceManager.GetString("app-menu-settings", resourceCulture);
            }
        }
        
        internal static string app_menu_formule {
            get {
                return ResourceManager.GetString("app-menu-formule", resourceCulture);
            }
        }
        
        internal static string app_caution {
            get {
                return ResourceManager.GetString("app-caution", resourceCulture);
            }
        }
        
        internal static string app_menu_noSub {
            get {
                return ResourceManager.GetString("app-menu-noSub", resourceCulture);
            }
        }
        
        internal static string app_menu_noSubTitle {
            get {
                return ResourceManager.GetString("app-menu-noSubTitle", resourceCulture);
            }
        }
        
        internal static string app_menu_doSub {
            get {
                return ResourceManager.GetString("app-menu-doSub", resourceCulture);
            }
        }
        
        internal static string app_menu_doNotSub {
            get {
                return ResourceManager.GetString("app-menu-doNotSub", resourceCulture);
            }
        }
        
        internal static string app_menu_limitReached {
            get {
                return ResourceManager.GetString("app-menu-limitReached", resourceCulture);
            }
        }
        
        internal static string app_warning {
            get {
                return ResourceManager.GetString("app-warning", resourceCulture);
            }
        }
        
        internal static string app_menu_healthWarning {
            get {
                return ResourceManager.GetString("app-menu-healthWarning", resourceCulture);
            }
        }
        
        internal static string app_agree {
            get {
                return ResourceManager.GetString("app-agree", resourceCulture);
            }
        }
        
        internal static string app_notAgree {
            get {
                return ResourceManager.GetString("app-notAgree", resourceCulture);
            }
        }
        
        internal static string app_demo_raceData {
            get {
                return ResourceManager.GetString("app-demo-raceData", resourceCulture);
            }
        }
        
        internal static string app_demo_raceDataText {
            get {
                return ResourceManager.GetString("app-demo-raceDataText", resourceCulture);
            }
        }
        
        internal static string app_demo_typeOfRun {
            get {
                return ResourceManager.GetString("app-demo-typeOfRun", resourceCulture);
            }
        }
        
        internal static string app_demo_typeOfRunText {
            get {
                return ResourceManager.GetString("app-demo-typeOfRunText", resourceCulture);
            }
        }
        
        internal static string app_demo_tracking {
            get {
                return ResourceManager.GetString("app-demo-tracking", resourceCulture);
            }
        }
        
        internal static string app_demo_trackingText {
            get {
                return ResourceManager.GetString("app-demo-trackingText", resourceCulture);
            }
        }
        
        internal static string app_demo_map {
            get {
                return ResourceManager.GetString("app-demo-map", resourceCulture);
            }
        }
        
        internal static string app_demo_mapText {
            get {
                return ResourceManager.GetString("app-demo-mapText", resourceCulture);
            }
        }
        
        internal static string app_demo_lap {
            get {
                return ResourceManager.GetString("app-demo-lap", resourceCulture);
            }
        }
        
        internal static string app_demo_lapText {
            get {
                return ResourceManager.GetString("app-demo-lapText", resourceCulture);
            }
        }
        
        internal static string app_demo_customize {
            get {
                return ResourceManager.GetString("app-demo-customize", resourceCulture);
            }
        }
        
        internal static string app_demo_customizeText {
            get {
                return ResourceManager.GetString("app-demo-customizeText", resourceCulture);
            }
        }
        
        internal static string app_demo_music {
            get {
                return ResourceManager.GetString("app-demo-music", resourceCulture);
            }
        }
        
        internal static string app_demo_musicText {
            get {
                return ResourceManager.GetString("app-demo-musicText", resourceCulture);
            }
        }
        
        internal static string app_quit {
            get {
                return ResourceManager.GetString("app-quit", resourceCulture);
            }
        }
        
        internal static string app_batteryLevelTitle {
            get {
                return ResourceManager.GetString("app-batteryLevelTitle", resourceCulture);
            }
        }
        
        internal static string app_batteryLevelAction {
            get {
                return ResourceManager.GetString("app-batteryLevelAction", resourceCulture);
            }
        }
        
        internal static string app_batteryLevelText {
            get {
                return ResourceManager.GetString("app-batteryLevelText", resourceCulture);
            }
        }
        
        internal static string app_start {
            get {
                return ResourceManager.GetString("app-start", resourceCulture);
            }
        }
        
        internal static string app_syncTitle {
            get {
                return ResourceManager.GetString("app-syncTitle", resourceCulture);
            }
        }
        
        internal static string app_syncAction {
            get {
                return ResourceManager.GetString("app-syncAction", resourceCulture);
            }
        }
        
        internal static string app_syncText {
            get {
                return ResourceManager.GetString("app-syncText", resourceCulture);
            }
        }
        
        internal static string app_syncText2 {
            get {
                return ResourceManager.GetString("app-syncText2", resourceCulture);
            }
        }
        
        internal static string app_averageHeartrate {
            get {
                return ResourceManager.GetString("app-averageHeartrate", resourceCulture);
            }
        }
        
        internal static string app_averagePace {
            get {
                return ResourceManager.GetString("app-averagePace", resourceCulture);
            }
        }
        
        internal static string app_averageSpeed {
            get {
                return ResourceManager.GetString("app-averageSpeed", resourceCulture);
            }
        }
        
        internal static string app_elapsedTime {
            get {
                return ResourceManager.GetString("app-elapsedTime", resourceCulture);
            }
        }
        
        internal static string app_elevationGain {
            get {
                return ResourceManager.GetString("app-elevationGain", resourceCulture);
            }
        }
        
        internal static string app_elevationLoss {
            get {
                return ResourceManager.GetString("app-elevationLoss", resourceCulture);
            }
        }
        
        internal static string app_instantHeartrate {
            get {
                return ResourceManager.GetString("app-instantHeartrate", resourceCulture);
            }
        }
        
        internal static string app_instantPace {
            get {
                return ResourceManager.GetString("app-instantPace", resourceCulture);
            }
        }
        
        internal static string app_instantSpeed {
            get {
                return ResourceManager.GetString("app-instantSpeed", resourceCulture);
            }
        }
        
        internal static string app_lastKmPace {
            get {
                return ResourceManager.GetString("app-lastKmPace", resourceCulture);
            }
        }
        
        internal static string app_totalDistance {
            get {
                return ResourceManager.GetString("app-totalDistance", resourceCulture);
            }
        }
        
        internal static string app_tracking_welcomeMessage {
            get {
                return ResourceManager.GetString("app-tracking-welcomeMessage", resourceCulture);
            }
        }
        
        internal static string app_tracking_speak_pace1 {
            get {
                return ResourceManager.GetString("app-tracking-speak-pace1", resourceCulture);
            }
        }
        
        internal static string app_tracking_speak_pace2 {
            get {
                return ResourceManager.GetString("app-tracking-speak-pace2", resourceCulture);
            }
        }
        
        internal static string app_tracking_speak_pace3 {
            get {
                return ResourceManager.GetString("app-tracking-speak-pace3", resourceCulture);
            }
        }
        
        internal static string app_tracking_speak_heartrate {
            get {
                return ResourceManager.GetString("app-tracking-speak-heartrate", resourceCulture);
            }
        }
        
        internal static string app_tracking_speak_time1 {
            get {
                return ResourceManager.GetString("app-tracking-speak-time1", resourceCulture);
            }
        }
        
        internal static string app_tracking_speak_time2 {
            get {
                return ResourceManager.GetString("app-tracking-speak-time2", resourceCulture);
            }
        }
        
        internal static string app_typeOfRun_indoor {
            get {
                return ResourceManager.GetString("app-typeOfRun-indoor", resourceCulture);
            }
        }
        
        internal static string app_typeOfRun_outdoor {
            get {
                return ResourceManager.GetString("app-typeOfRun-outdoor", resourceCulture);
            }
        }
        
        internal static string app_typeOfRun_title {
            get {
                return ResourceManager.GetString("app-typeOfRun-title", resourceCulture);
            }
        }
        
        internal static string app_freeRunSummary_summaryTrainingTest {
            get {
                return ResourceManager.GetString("app-freeRunSummary-summaryTrainingTest", resourceCulture);
            }
        }
        
        internal static string app_freeRunSummary_summaryText1 {
            get {
                return ResourceManager.GetString("app-freeRunSummary-summaryText1", resourceCulture);
            }
        }
        
        internal static string app_freeRunSummary_summaryText2 {
            get {
                return ResourceManager.GetString("app-freeRunSummary-summaryText2", resourceCulture);
            }
        }
        
        internal static string app_freeRunSummary_summaryText3 {
            get {
                return ResourceManager.GetString("app-freeRunSummary-summaryText3", resourceCulture);
            }
        }
    }
}
