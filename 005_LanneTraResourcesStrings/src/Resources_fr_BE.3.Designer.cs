namespace LanneTra.Resources.Strings {
    internal partial class Resources_fr_BE {
        
        internal static string web_subscriptionscontroller_alerts_trialnotallowed {
            get {
                return ResourceManager.GetString("web_subscriptionscontroller_alerts_trialnotallowed", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_subscribed_header {
            get {
                return ResourceManager.GetString("web_subscriptions_subscribed_header", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_subscribed_instructions {
            get {
                return ResourceManager.GetString("web_subscriptions_subscribed_instructions", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_subscribed_title {
            get {
                return ResourceManager.GetString("web_subscriptions_subscribed_title", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_trial_header {
            get {
                return ResourceManager.GetString("web_subscriptions_trial_header", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_trial_instructions {
            get {
                return ResourceManager.GetString("web_subscriptions_trial_instructions", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_trial_title {
            get {
                return ResourceManager.GetString("web_subscriptions_trial_title", resourceCulture);
            }
        }
        
        internal static string app_month {
            get {
                return ResourceManager.GetString("app-month", resourceCulture);
            }
        }
        
        internal static string app_perMonth {
            get {
                return ResourceManager.GetString("app-perMonth", resourceCulture);
            }
        }
        
        internal static string app_perYear {
            get {
                return ResourceManager.GetString("app-perYear", resourceCulture);
            }
        }
        
        internal static string app_subscription_offers {
            get {
                return ResourceManager.GetString("app-subscription-offers", resourceCulture);
            }
        }
        
        internal static string app_subscription_chooseRegisterFormula {
            get {
                return ResourceManager.GetString("app-subscription-chooseRegisterFormula", resourceCulture);
            }
        }
        
        internal static string app_subscription_package {
            get {
                return ResourceManager.GetString("app-subscription-package", resourceCulture);
            }
        }
        
        internal static string app_subscription_chooseFormulaButton {
            get {
                return ResourceManager.GetString("app-subscription-chooseFormulaButton", resourceCulture);
            }
        }
        
        internal static string app_subscription_welcomeChosen {
            get {
                return ResourceManager.GetString("app-subscription-welcomeChosen", resourceCulture);
            }
        }
        
        internal static string app_subscription_freeRunFeature {
            get {
                return ResourceManager.GetString("app-subscription-freeRunFeature", resourceCulture);
            }
        }
        
        internal static string app_subscription_facebookShareFeature {
            get {
                return ResourceManager.GetString("app-subscription-facebookShareFeature", resourceCulture);
            }
        }
        
        internal static string app_subscription_voiceInformationFeature {
            get {
                return ResourceManager.GetString("app-subscription-voiceInformationFeature", resourceCulture);
            }
        }
        
        internal static string app_subscription_activitySyncFeature {
            get {
                return ResourceManager.GetString("app-subscription-activitySyncFeature", resourceCulture);
            }
        }
        
        internal static string app_subscription_improvementFeature {
            get {
                return ResourceManager.GetString("app-subscription-improvementFeature", resourceCulture);
            }
        }
        
        internal static string app_subscription_goalFeature {
            get {
                return ResourceManager.GetString("app-subscription-goalFeature", resourceCulture);
            }
        }
        
        internal static string app_oneMoment {
            get {
                return ResourceManager.GetString("app-oneMoment", resourceCulture);
            }
        }
        
        internal static string app_subscription_1FreeMonthButton {
            get {
                return ResourceManager.GetString("app-subscription-1FreeMonthButton", resourceCulture);
            }
        }
        
        internal static string app_subscription_trialSmartChosen {
            get {
                return ResourceManager.GetString("app-subscription-trialSmartChosen", resourceCulture);
            }
        }
        
        internal static string app_smartAds_firstText {
            get {
                return ResourceManager.GetString("app-smartAds-firstText", resourceCulture);
            }
        }
        
        internal static string app_smartAds_explanationText {
            get {
                return ResourceManager.GetString("app-smartAds-explanationText", resourceCulture);
            }
        }
        
        internal static string app_ads_dontshow {
            get {
                return ResourceManager.GetString("app-ads-dontshow", resourceCulture);
            }
        }
        
        internal static string app_ads_showMore {
            get {
                return ResourceManager.GetString("app-ads-showMore", resourceCulture);
            }
        }
        
        internal static string app_subscriptionAds_explanationText {
            get {
                return ResourceManager.GetString("app-subscriptionAds-explanationText", resourceCulture);
            }
        }

        internal static string app_planCreator_mustSelectDate {
            get {
                return ResourceManager.GetString("app-planCreator-mustSelectDate", resourceCulture);
            }
        }

        internal static string app_planCreator_mustGiveLastName {
            get {
                return ResourceManager.GetString("app-planCreator-mustGiveLastName", resourceCulture);
            }
        }

        internal static string app_planCreator_mustGiveFirstName {
            get {
                return ResourceManager.GetString("app-planCreator-mustGiveFirstName", resourceCulture);
            }
        }

        internal static string app_planCreator_mustGiveBirthDate {
            get {
                return ResourceManager.GetString("app-planCreator-mustGiveBirthDate", resourceCulture);
            }
        }

        internal static string app_planCreator_mustGiveHeight {
            get {
                return ResourceManager.GetString("app-planCreator-mustGiveHeight", resourceCulture);
            }
        }

        internal static string app_planCreator_mustGiveWeight {
            get {
                return ResourceManager.GetString("app-planCreator-mustGiveWeight", resourceCulture);
            }
        }

        internal static string app_planCreator_mustGiveHeartrate {
            get {
                return ResourceManager.GetString("app-planCreator-mustGiveHeartrate", resourceCulture);
            }
        }

        internal static string app_planCreator_connectivityIssue {
            get {
                return ResourceManager.GetString("app-planCreator-connectivityIssue", resourceCulture);
            }
        }
        
        internal static string app_settings_bluetooth_connected {
            get {
                return ResourceManager.GetString("app-settings-bluetooth-connected", resourceCulture);
            }
        }
        
        internal static string app_settings_bluetooth_connecting {
            get {
                return ResourceManager.GetString("app-settings-bluetooth-connecting", resourceCulture);
            }
        }
        
        internal static string app_settings_bluetooth_devicedata {
            get {
                return ResourceManager.GetString("app-settings-bluetooth-devicedata", resourceCulture);
            }
        }
        
        internal static string app_settings_bluetooth_devicename {
            get {
                return ResourceManager.GetString("app-settings-bluetooth-devicename", resourceCulture);
            }
        }
        
        internal static string app_settings_bluetooth_devicestatus {
            get {
                return ResourceManager.GetString("app-settings-bluetooth-devicestatus", resourceCulture);
            }
        }
        
        internal static string app_settings_bluetooth_disconnect {
            get {
                return ResourceManager.GetString("app-settings-bluetooth-disconnect", resourceCulture);
            }
        }
        
        internal static string app_settings_bluetooth_disconnected {
            get {
                return ResourceManager.GetString("app-settings-bluetooth-disconnected", resourceCulture);
            }
        }
        
        internal static string app_settings_bluetooth_founddevices {
            get {
                return ResourceManager.GetString("app-settings-bluetooth-founddevices", resourceCulture);
            }
        }
        
        internal static string app_settings_bluetooth_retry {
            get {
                return ResourceManager.GetString("app-settings-bluetooth-retry", resourceCulture);
            }
        }
        
        internal static string app_settings_bluetooth_scan {
            get {
                return ResourceManager.GetString("app-settings-bluetooth-scan", resourceCulture);
            }
        }
        
        internal static string app_settings_bluetooth_stopscanning {
            get {
                return ResourceManager.GetString("app-settings-bluetooth-stopscanning", resourceCulture);
            }
        }
        
        internal static string app_dayTraining_raceDay {
            get {
                return ResourceManager.GetString("app-dayTraining-raceDay", resourceCulture);
            }
        }
        
        internal static string app_menu_performance {
            get {
                return ResourceManager.GetString("app-menu-performance", resourceCulture);
            }
        }
        
        internal static string app_loading_performance {
            get {
                return ResourceManager.GetString("app-loading-performance", resourceCulture);
            }
        }
        
        internal static string app_settings_bluetooth_title {
            get {
                return ResourceManager.GetString("app-settings-bluetooth-title", resourceCulture);
            }
        }
        
        internal static string app_menu_haveToDoStress {
            get {
                return ResourceManager.GetString("app-menu-haveToDoStress", resourceCulture);
            }
        }
        
        internal static string app_menu_haveToSmart {
            get {
                return ResourceManager.GetString("app-menu-haveToSmart", resourceCulture);
            }
        }
        
        internal static string app_prediction_TimePrediction {
            get {
                return ResourceManager.GetString("app-prediction-TimePrediction", resourceCulture);
            }
        }
        
        internal static string app_prediction_Disclaimer {
            get {
                return ResourceManager.GetString("app-prediction-Disclaimer", resourceCulture);
            }
        }
        
        internal static string app_prediction_Final {
            get {
                return ResourceManager.GetString("app-prediction-Final", resourceCulture);
            }
        }
        
        internal static string app_prediction_Start {
            get {
                return ResourceManager.GetString("app-prediction-Start", resourceCulture);
            }
        }
        
        internal static string app_prediction_WhenBegan {
            get {
                return ResourceManager.GetString("app-prediction-WhenBegan", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_longExercisePart1 {
            get {
                return ResourceManager.GetString("app-stress-speak-longExercisePart1", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_longExercisePart2 {
            get {
                return ResourceManager.GetString("app-stress-speak-longExercisePart2", resourceCulture);
            }
        }
        
        internal static string app_authenticate_connect {
            get {
                return ResourceManager.GetString("app-authenticate-connect", resourceCulture);
            }
        }
        
        internal static string app_authenticate_createAccount {
            get {
                return ResourceManager.GetString("app-authenticate-createAccount", resourceCulture);
            }
        }
        
        internal static string app_share_shareIssue {
            get {
                return ResourceManager.GetString("app-share-shareIssue", resourceCulture);
            }
        }
        
        internal static string app_training_speak_restBeforeVMA {
            get {
                return ResourceManager.GetString("app-training-speak-restBeforeVMA", resourceCulture);
            }
        }
        
        internal static string app_lostGPS {
            get {
                return ResourceManager.GetString("app-lostGPS", resourceCulture);
            }
        }
        
        internal static string app_lostGPS_stopSession {
            get {
                return ResourceManager.GetString("app-lostGPS-stopSession", resourceCulture);
            }
        }
        
        internal static string app_lostGPS_wantToStop {
            get {
                return ResourceManager.GetString("app-lostGPS-wantToStop", resourceCulture);
            }
        }
        
        internal static string app_lostGPS_wantToStopText {
            get {
                return ResourceManager.GetString("app-lostGPS-wantToStopText", resourceCulture);
            }
        }
        
        internal static string app_menu_onDemandTest {
            get {
                return ResourceManager.GetString("app-menu-onDemandTest", resourceCulture);
            }
        }
        
        internal static string app_menu_myPlan {
            get {
                return ResourceManager.GetString("app-menu-myPlan", resourceCulture);
            }
        }
        
        internal static string app_authenticate_Or {
            get {
                return ResourceManager.GetString("app-authenticate-Or", resourceCulture);
            }
        }
        
        internal static string app_authenticate_noAccount {
            get {
                return ResourceManager.GetString("app-authenticate-noAccount", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_index_pricing_description_performance_prediction {
            get {
                return ResourceManager.GetString("web_subscriptions_index_pricing_description_performance_prediction", resourceCulture);
            }
        }
        
        internal static string web_activities_index_import {
            get {
                return ResourceManager.GetString("web_activities_index_import", resourceCulture);
            }
        }
        
        internal static string web_activities_index_import_activities {
            get {
                return ResourceManager.GetString("web_activities_index_import_activities", resourceCulture);
            }
        }
        
        internal static string app_onDemandTest_pointOne {
            get {
                return ResourceManager.GetString("app-onDemandTest-pointOne", resourceCulture);
            }
        }
        
        internal static string app_onDemandTest_pointThree {
            get {
                return ResourceManager.GetString("app-onDemandTest-pointThree", resourceCulture);
            }
        }
        
        internal static string app_onDemandTest_pointTwo {
            get {
                return ResourceManager.GetString("app-onDemandTest-pointTwo", resourceCulture);
            }
        }
        
        internal static string app_onDemandTest_title {
            get {
                return ResourceManager.GetString("app-onDemandTest-title", resourceCulture);
            }
        }

        internal static string app_formule_autoRenewal {
            get {
                return ResourceManager.GetString("app-formule-autoRenewal", resourceCulture);
            }
        }
        
        internal static string app_activated {
            get {
                return ResourceManager.GetString("app-activated", resourceCulture);
            }
        }

        internal static string app_desactivated {
            get {
                return ResourceManager.GetString("app-desactivated", resourceCulture);
            }
        }

        internal static string app_exerciseName_endu1 {
            get {
                return ResourceManager.GetString("app-exerciseName-endu1", resourceCulture);
            }
        }

        internal static string app_exerciseName_endu2 {
            get {
                return ResourceManager.GetString("app-exerciseName-endu2", resourceCulture);
            }
        }

        internal static string app_exerciseName_endu31 {
            get {
                return ResourceManager.GetString("app-exerciseName-endu31", resourceCulture);
            }
        }

        internal static string app_exerciseName_endu32 {
            get {
                return ResourceManager.GetString("app-exerciseName-endu32", resourceCulture);
            }
        }

        internal static string app_exerciseName_vma {
            get {
                return ResourceManager.GetString("app-exerciseName-vma", resourceCulture);
            }
        }

        internal static string app_authenticate_textOne {
            get {
                return ResourceManager.GetString("app-authenticate-textOne", resourceCulture);
            }
        }
        
        internal static string app_authenticate_textTwo {
            get {
                return ResourceManager.GetString("app-authenticate-textTwo", resourceCulture);
            }
        }

        internal static string app_authenticate_textThree {
            get {
                return ResourceManager.GetString("app-authenticate-textThree", resourceCulture);
            }
        }

        internal static string app_authenticate_textFour {
            get {
                return ResourceManager.GetString("app-authenticate-textFour", resourceCulture);
            }
        }

        internal static string app_authenticate_facebookLogin {
            get {
                return ResourceManager.GetString("app-authenticate-facebookLogin", resourceCulture);
            }
        }

        internal static string app_home_train {
            get {
                return ResourceManager.GetString("app-home-train", resourceCulture);
            }
        }

        internal static string app_home_withMyPlan {
            get {
                return ResourceManager.GetString("app-home-withMyPlan", resourceCulture);
            }
        }

        internal static string app_home_myLevel {
            get {
                return ResourceManager.GetString("app-home-myLevel", resourceCulture);
            }
        }

        internal static string app_home_ranOn {
            get {
                return ResourceManager.GetString("app-home-ranOn", resourceCulture);
            }
        }
        
        internal static string app_MAS {
            get {
                return ResourceManager.GetString("app-MAS", resourceCulture);
            }
        }

        internal static string app_yearsOld {
            get {
                return ResourceManager.GetString("app-yearsOld", resourceCulture);
            }
        }

        internal static string app_back {
            get {
                return ResourceManager.GetString("app-back", resourceCulture);
            }
        }
        
        internal static string app_subscription_monthlyPrice {
            get {
                return ResourceManager.GetString("app-subscription-monthlyPrice", resourceCulture);
            }
        }
        
        internal static string app_subscription_yearlyPrice {
            get {
                return ResourceManager.GetString("app-subscription-yearlyPrice", resourceCulture);
            }
        }
        
        internal static string app_subscription_firstFreeMonth {
            get {
                return ResourceManager.GetString("app-subscription-firstFreeMonth", resourceCulture);
            }
        }
        
        internal static string app_menu_predictionPerformance {
            get {
                return ResourceManager.GetString("app-menu-predictionPerformance", resourceCulture);
            }
        }
        
        internal static string app_year {
            get {
                return ResourceManager.GetString("app-year", resourceCulture);
            }
        }

        internal static string app_subsription_manageRenewal {
            get {
                return ResourceManager.GetString("app-subsription-manageRenewal", resourceCulture);
            }
        }
        
        internal static string app_subsription_monthly {
            get {
                return ResourceManager.GetString("app-subsription-monthly", resourceCulture);
            }
        }
        
        internal static string app_subsription_yearly {
            get {
                return ResourceManager.GetString("app-subsription-yearly", resourceCulture);
            }
        }

        internal static string app_edit {
            get {
                return ResourceManager.GetString("app-edit", resourceCulture);
            }
        }

        internal static string app_profile_editProfile {
            get {
                return ResourceManager.GetString("app-profile-editProfile", resourceCulture);
            }
        }

        internal static string app_profile_editProfilePicture {
            get {
                return ResourceManager.GetString("app-profile-editProfilePicture", resourceCulture);
            }
        }

        internal static string app_planCreator_Iam {
            get {
                return ResourceManager.GetString("app-planCreator-Iam", resourceCulture);
            }
        }

        internal static string app_planCreator_born {
            get {
                return ResourceManager.GetString("app-planCreator-born", resourceCulture);
            }
        }

        internal static string app_planCreator_height {
            get {
                return ResourceManager.GetString("app-planCreator-height", resourceCulture);
            }
        }

        internal static string app_planCreator_weight {
            get {
                return ResourceManager.GetString("app-planCreator-weight", resourceCulture);
            }
        }

        internal static string app_planCreator_pastActivityText {
            get {
                return ResourceManager.GetString("app-planCreator-pastActivityText", resourceCulture);
            }
        }

        internal static string app_planCreator_never {
            get {
                return ResourceManager.GetString("app-planCreator-never", resourceCulture);
            }
        }

        internal static string app_planCreator_much {
            get {
                return ResourceManager.GetString("app-planCreator-much", resourceCulture);
            }
        }

        internal static string app_planCreator_frequencyOne {
            get {
                return ResourceManager.GetString("app-planCreator-frequencyOne", resourceCulture);
            }
        }

        internal static string app_planCreator_frequencyTwo {
            get {
                return ResourceManager.GetString("app-planCreator-frequencyTwo", resourceCulture);
            }
        }

        internal static string app_planCreator_frequencyThree {
            get {
                return ResourceManager.GetString("app-planCreator-frequencyThree", resourceCulture);
            }
        }

        internal static string app_planCreator_frequencyFour {
            get {
                return ResourceManager.GetString("app-planCreator-frequencyFour", resourceCulture);
            }
        }
        
        internal static string app_planCreator_myGoal {
            get {
                return ResourceManager.GetString("app-planCreator-myGoal", resourceCulture);
            }
        }
        
        internal static string app_planCreator_noBeltFound {
            get {
                return ResourceManager.GetString("app-planCreator-noBeltFound", resourceCulture);
            }
        }
        
        internal static string app_planCreator_beltFound {
            get {
                return ResourceManager.GetString("app-planCreator-beltFound", resourceCulture);
            }
        }
        
        internal static string app_planCreator_endOfPlan {
            get {
                return ResourceManager.GetString("app-planCreator-endOfPlan", resourceCulture);
            }
        }
        
        internal static string app_planCreator_congrats {
            get {
                return ResourceManager.GetString("app-planCreator-congrats", resourceCulture);
            }
        }
        
        internal static string app_step {
            get {
                return ResourceManager.GetString("app-step", resourceCulture);
            }
        }
        
        internal static string app_rest {
            get {
                return ResourceManager.GetString("app-rest", resourceCulture);
            }
        }
        
        internal static string app_stressTest_knees {
            get {
                return ResourceManager.GetString("app-stressTest-knees", resourceCulture);
            }
        }
        
        internal static string app_stressTest_heels {
            get {
                return ResourceManager.GetString("app-stressTest-heels", resourceCulture);
            }
        }
        
        internal static string app_stressTest_sprint {
            get {
                return ResourceManager.GetString("app-stressTest-sprint", resourceCulture);
            }
        }

        internal static string app_close {
            get {
                return ResourceManager.GetString("app-close", resourceCulture);
            }
        }

        internal static string app_home_noRun {
            get {
                return ResourceManager.GetString("app-home-noRun", resourceCulture);
            }
        }

        internal static string app_subscription_dontHaveSub {
            get {
                return ResourceManager.GetString("app-subscription-dontHaveSub", resourceCulture);
            }
        }
        
        internal static string app_subscription_dontWait {
            get {
                return ResourceManager.GetString("app-subscription-dontWait", resourceCulture);
            }
        }
        
        internal static string app_subscription_progressNow {
            get {
                return ResourceManager.GetString("app-subscription-progressNow", resourceCulture);
            }
        }
        
        internal static string app_subscription_disclaimer {
            get {
                return ResourceManager.GetString("app-subscription-disclaimer", resourceCulture);
            }
        }
        
        internal static string app_subscription_feature1 {
            get {
                return ResourceManager.GetString("app-subscription-feature1", resourceCulture);
            }
        }
        
        internal static string app_subscription_feature2 {
            get {
                return ResourceManager.GetString("app-subscription-feature2", resourceCulture);
            }
        }
        
        internal static string app_subscription_feature3 {
            get {
                return ResourceManager.GetString("app-subscription-feature3", resourceCulture);
            }
        }
        
        internal static string app_subscription_feature4 {
            get {
                return ResourceManager.GetString("app-subscription-feature4", resourceCulture);
            }
        }
        
        internal static string app_subscription_feature5 {
            get {
                return ResourceManager.GetString("app-subscription-feature5", resourceCulture);
            }
        }
        
        internal static string app_subscription_feature6 {
            get {
                return ResourceManager.GetString("app-subscription-feature6", resourceCulture);
            }
        }

        internal static string app_planCreator_beforePlanText1 {
            get {
                return ResourceManager.GetString("app-planCreator-beforePlanText1", resourceCulture);
            }
        }

        internal static string app_planCreator_beforePlanText2 {
            get {
                return ResourceManager.GetString("app-planCreator-beforePlanText2", resourceCulture);
            }
        }

        internal static string app_planCreator_beginProcess {
            get {
                return ResourceManager.GetString("app-planCreator-beginProcess", resourceCulture);
            }
        }

        internal static string app_planCreator_raceDate {
            get {
                return ResourceManager.GetString("app-planCreator-raceDate", resourceCulture);
            }
        }

        internal static string app_planCreator_noRaceDate {
            get {
                return ResourceManager.GetString("app-planCreator-noRaceDate", resourceCulture);
            }
        }

        internal static string app_planCreator_beforeTestText {
            get {
                return ResourceManager.GetString("app-planCreator-beforeTestText", resourceCulture);
            }
        }

        internal static string app_planCreator_normalTest {
            get {
                return ResourceManager.GetString("app-planCreator-normalTest", resourceCulture);
            }
        }

        internal static string app_planCreator_manualTest {
            get {
                return ResourceManager.GetString("app-planCreator-manualTest", resourceCulture);
            }
        }

        internal static string app_planCreator_manualTestText {
            get {
                return ResourceManager.GetString("app-planCreator-manualTestText", resourceCulture);
            }
        }

        internal static string app_planCreator_durationWanted {
            get {
                return ResourceManager.GetString("app-planCreator-durationWanted", resourceCulture);
            }
        }

        internal static string app_planCreator_availabilityFrequency {
            get {
                return ResourceManager.GetString("app-planCreator-availabilityFrequency", resourceCulture);
            }
        }

        internal static string app_planCreator_letFMF {
            get {
                return ResourceManager.GetString("app-planCreator-letFMF", resourceCulture);
            }
        }

        internal static string app_planCreator_dontLetFMF {
            get {
                return ResourceManager.GetString("app-planCreator-dontLetFMF", resourceCulture);
            }
        }
        
        internal static string app_planCreator_heartrateTitle {
            get {
                return ResourceManager.GetString("app-planCreator-heartrateTitle", resourceCulture);
            }
        }
        
        internal static string app_planCreator_heartrateText1 {
            get {
                return ResourceManager.GetString("app-planCreator-heartrateText1", resourceCulture);
            }
        }
        
        internal static string app_planCreator_heartrateText2 {
            get {
                return ResourceManager.GetString("app-planCreator-heartrateText2", resourceCulture);
            }
        }
        
        internal static string app_planCreator_connectBelt {
            get {
                return ResourceManager.GetString("app-planCreator-connectBelt", resourceCulture);
            }
        }
        
        internal static string app_planCreator_discover5k {
            get {
                return ResourceManager.GetString("app-planCreator-discover5k", resourceCulture);
            }
        }
        
        internal static string app_planCreator_discover10k {
            get {
                return ResourceManager.GetString("app-planCreator-discover10k", resourceCulture);
            }
        }
        
        internal static string app_planCreator_discover20k {
            get {
                return ResourceManager.GetString("app-planCreator-discover20k", resourceCulture);
            }
        }
        
        internal static string app_planCreator_discover40k {
            get {
                return ResourceManager.GetString("app-planCreator-discover40k", resourceCulture);
            }
        }

        internal static string app_stress_speak_twentySecondsLeft {
            get {
                return ResourceManager.GetString("app-stress-speak-twentySecondsLeft", resourceCulture);
            }
        }

        internal static string app_stress_speak_longRest_230remaining {
            get {
                return ResourceManager.GetString("app-stress-speak-longRest-230remaining", resourceCulture);
            }
        }

        internal static string app_stress_speak_longRest_2remaining {
            get {
                return ResourceManager.GetString("app-stress-speak-longRest-2remaining", resourceCulture);
            }
        }

        internal static string app_stress_speak_longRest_130remaining {
            get {
                return ResourceManager.GetString("app-stress-speak-longRest-130remaining", resourceCulture);
            }
        }

        internal static string app_stress_speak_longRest_1remaining {
            get {
                return ResourceManager.GetString("app-stress-speak-longRest-1remaining", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_longRest_30remaining {
            get {
                return ResourceManager.GetString("app-stress-speak-longRest-30remaining", resourceCulture);
            }
        }

        internal static string app_stress_speak_regen_955remaining {
            get {
                return ResourceManager.GetString("app-stress-speak-regen-955remaining", resourceCulture);
            }
        }

        internal static string app_stress_speak_regen_9remaining {
            get {
                return ResourceManager.GetString("app-stress-speak-regen-9remaining", resourceCulture);
            }
        }

        internal static string app_stress_speak_regen_8remaining {
            get {
                return ResourceManager.GetString("app-stress-speak-regen-8remaining", resourceCulture);
            }
        }

        internal static string app_stress_speak_regen_5remaining {
            get {
                return ResourceManager.GetString("app-stress-speak-regen-5remaining", resourceCulture);
            }
        }

        internal static string app_stress_speak_regen_3remaining {
            get {
                return ResourceManager.GetString("app-stress-speak-regen-3remaining", resourceCulture);
            }
        }

        internal static string app_stress_speak_regen_2remaining {
            get {
                return ResourceManager.GetString("app-stress-speak-regen-2remaining", resourceCulture);
            }
        }

        internal static string app_stress_speak_regen_1remaining {
            get {
                return ResourceManager.GetString("app-stress-speak-regen-1remaining", resourceCulture);
            }
        }

        internal static string app_stress_speak_annouceHeels {
            get {
                return ResourceManager.GetString("app-stress-speak-annouceHeels", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_annouceSprints {
            get {
                return ResourceManager.GetString("app-stress-speak-annouceSprints", resourceCulture);
            }
        }

        internal static string app_stress_speak_letsGoHeat {
            get {
                return ResourceManager.GetString("app-stress-speak-letsGoHeat", resourceCulture);
            }
        }

        internal static string app_stress_speak_letsGoKnees {
            get {
                return ResourceManager.GetString("app-stress-speak-letsGoKnees", resourceCulture);
            }
        }

        internal static string app_stress_speak_letsGoHeels {
            get {
                return ResourceManager.GetString("app-stress-speak-letsGoHeels", resourceCulture);
            }
        }

        internal static string app_stress_speak_letsGoSprint {
            get {
                return ResourceManager.GetString("app-stress-speak-letsGoSprint", resourceCulture);
            }
        }

        internal static string app_stress_speak_letsGoWalk {
            get {
                return ResourceManager.GetString("app-stress-speak-letsGoWalk", resourceCulture);
            }
        }

        internal static string app_stress_speak_letsGoRest {
            get {
                return ResourceManager.GetString("app-stress-speak-letsGoRest", resourceCulture);
            }
        }

        internal static string app_stress_speak_letsGo3min {
            get {
                return ResourceManager.GetString("app-stress-speak-letsGo3min", resourceCulture);
            }
        }

        internal static string app_stress_speak_letsGo6min {
            get {
                return ResourceManager.GetString("app-stress-speak-letsGo6min", resourceCulture);
            }
        }

        internal static string app_stress_speak_endTest {
            get {
                return ResourceManager.GetString("app-stress-speak-endTest", resourceCulture);
            }
        }

        internal static string app_currentSubscription_disableRenewal {
            get {
                return ResourceManager.GetString("app-currentSubscription-disableRenewal", resourceCulture);
            }
        }

        internal static string app_checkout_buyFor {
            get {
                return ResourceManager.GetString("app-checkout-buyFor", resourceCulture);
            }
        }

        internal static string app_checkout_cardNumber {
            get {
                return ResourceManager.GetString("app-checkout-cardNumber", resourceCulture);
            }
        }

        internal static string app_checkout_freeMonth {
            get {
                return ResourceManager.GetString("app-checkout-freeMonth", resourceCulture);
            }
        }

        internal static string app_checkout_stripeSecure {
            get {
                return ResourceManager.GetString("app-checkout-stripeSecure", resourceCulture);
            }
        }

        internal static string app_checkout_success {
            get {
                return ResourceManager.GetString("app-checkout-success", resourceCulture);
            }
        }

        internal static string app_checkout_terms {
            get {
                return ResourceManager.GetString("app-checkout-terms", resourceCulture);
            }
        }

        internal static string app_checkout_title {
            get {
                return ResourceManager.GetString("app-checkout-title", resourceCulture);
            }
        }

        internal static string app_smartad_beginTraining {
            get {
                return ResourceManager.GetString("app-smartad-beginTraining", resourceCulture);
            }
        }
        
        internal static string web_enums_subscriptiontype_trial3month {
            get {
                return ResourceManager.GetString("web_enums_subscriptiontype_trial3month", resourceCulture);
            }
        }
        
        internal static string app_subscription_firstMonthFree {
            get {
                return ResourceManager.GetString("app-subscription-firstMonthFree", resourceCulture);
            }
        }

        internal static string app_subscription_beginTrial {
            get {
                return ResourceManager.GetString("app-subscription-beginTrial", resourceCulture);
            }
        }

        internal static string app_subscription_threeFreeMonth {
            get {
                return ResourceManager.GetString("app-subscription-threeFreeMonth", resourceCulture);
            }
        }
        
        internal static string app_graph_36mTestFrom {
            get {
                return ResourceManager.GetString("app-graph-36mTestFrom", resourceCulture);
            }
        }
        
        internal static string app_graph_36mTestOf {
            get {
                return ResourceManager.GetString("app-graph-36mTestOf", resourceCulture);
            }
        }
        
        internal static string app_graph_3mTestOf {
            get {
                return ResourceManager.GetString("app-graph-3mTestOf", resourceCulture);
            }
        }
        
        internal static string app_graph_3or6mTest {
            get {
                return ResourceManager.GetString("app-graph-3or6mTest", resourceCulture);
            }
        }
        
        internal static string app_graph_3or6Test {
            get {
                return ResourceManager.GetString("app-graph-3or6Test", resourceCulture);
            }
        }
        
        internal static string app_graph_3or6TestFrom {
            get {
                return ResourceManager.GetString("app-graph-3or6TestFrom", resourceCulture);
            }
        }
        
        internal static string app_graph_6mTestOf {
            get {
                return ResourceManager.GetString("app-graph-6mTestOf", resourceCulture);
            }
        }
        
        internal static string app_graph_heartrate {
            get {
                return ResourceManager.GetString("app-graph-heartrate", resourceCulture);
            }
        }
    }
}
