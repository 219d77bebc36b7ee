namespace LanneTra.Resources.Strings {
    internal partial class Resources_en_US {
        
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
        
        internal static string app_graph_mostRecentTestSelected {
            get {
                return ResourceManager.GetString("app-graph-mostRecentTestSelected", resourceCulture);
            }
        }
        
        internal static string app_graph_noTest {
            get {
                return ResourceManager.GetString("app-graph-noTest", resourceCulture);
            }
        }
        
        internal static string app_graph_oldestTest {
            get {
                return ResourceManager.GetString("app-graph-oldestTest", resourceCulture);
            }
        }
        
        internal static string app_graph_speed {
            get {
                return ResourceManager.GetString("app-graph-speed", resourceCulture);
            }
        }
        
        internal static string app_graph_test36HR {
            get {
                return ResourceManager.GetString("app-graph-test36HR", resourceCulture);
            }
        }
        
        internal static string app_graph_test36WTHR {
            get {
                return ResourceManager.GetString("app-graph-test36WTHR", resourceCulture);
            }
        }
        
        internal static string app_graph_title {
            get {
                return ResourceManager.GetString("app-graph-title", resourceCulture);
            }
        }
        
        internal static string app_graph_waitSync {
            get {
                return ResourceManager.GetString("app-graph-waitSync", resourceCulture);
            }
        }
        
        internal static string app_graph_barchart_about_1 {
            get {
                return ResourceManager.GetString("app-graph-barchart-about-1", resourceCulture);
            }
        }
        
        internal static string app_graph_barchart_about_2 {
            get {
                return ResourceManager.GetString("app-graph-barchart-about-2", resourceCulture);
            }
        }
        
        internal static string app_graph_barchart_about_3 {
            get {
                return ResourceManager.GetString("app-graph-barchart-about-3", resourceCulture);
            }
        }
        
        internal static string app_graph_barchart_about_4 {
            get {
                return ResourceManager.GetString("app-graph-barchart-about-4", resourceCulture);
            }
        }
        
        internal static string app_graph_barchart_about_5 {
            get {
                return ResourceManager.GetString("app-graph-barchart-about-5", resourceCulture);
            }
        }
        
        internal static string app_graph_text1Info {
            get {
                return ResourceManager.GetString("app-graph-text1Info", resourceCulture);
            }
        }
        
        internal static string app_graph_text2Info {
            get {
                return ResourceManager.GetString("app-graph-text2Info", resourceCulture);
            }
        }
        
        internal static string app_graph_text3Info {
            get {
                return ResourceManager.GetString("app-graph-text3Info", resourceCulture);
            }
        }
        
        internal static string app_graph_titleInfo {
            get {
                return ResourceManager.GetString("app-graph-titleInfo", resourceCulture);
            }
        }
        
        internal static string app_stress_edit {
            get {
                return ResourceManager.GetString("app-stress-edit", resourceCulture);
            }
        }
        
        internal static string app_summary_freerun_hour {
            get {
                return ResourceManager.GetString("app-summary-freerun-hour", resourceCulture);
            }
        }
        
        internal static string app_share_comment {
            get {
                return ResourceManager.GetString("app-share-comment", resourceCulture);
            }
        }
        
        internal static string app_share_commentpopup_description {
            get {
                return ResourceManager.GetString("app-share-commentpopup-description", resourceCulture);
            }
        }
        
        internal static string app_share_commentpopup_title {
            get {
                return ResourceManager.GetString("app-share-commentpopup-title", resourceCulture);
            }
        }
        
        internal static string app_share_errorSaving {
            get {
                return ResourceManager.GetString("app-share-errorSaving", resourceCulture);
            }
        }
        
        internal static string app_share_full {
            get {
                return ResourceManager.GetString("app-share-full", resourceCulture);
            }
        }
        
        internal static string app_share_photoSaved {
            get {
                return ResourceManager.GetString("app-share-photoSaved", resourceCulture);
            }
        }
        
        internal static string app_share_picture_shared {
            get {
                return ResourceManager.GetString("app-share-picture-shared", resourceCulture);
            }
        }
        
        internal static string app_share_picture_simple {
            get {
                return ResourceManager.GetString("app-share-picture-simple", resourceCulture);
            }
        }
        
        internal static string app_share_sortOfShare {
            get {
                return ResourceManager.GetString("app-share-sortOfShare", resourceCulture);
            }
        }
        
        internal static string app_share_withoutMark {
            get {
                return ResourceManager.GetString("app-share-withoutMark", resourceCulture);
            }
        }
        
        internal static string app_prediction_finalInfo {
            get {
                return ResourceManager.GetString("app-prediction-finalInfo", resourceCulture);
            }
        }
        
        internal static string app_prediction_todayInfo {
            get {
                return ResourceManager.GetString("app-prediction-todayInfo", resourceCulture);
            }
        }
        
        internal static string app_training_speak_xAccelerationsRemaining {
            get {
                return ResourceManager.GetString("app-training-speak-xAccelerationsRemaining", resourceCulture);
            }
        }
        
        internal static string app_training_cantPause {
            get {
                return ResourceManager.GetString("app-training-cantPause", resourceCulture);
            }
        }
        
        internal static string app_graph_noData {
            get {
                return ResourceManager.GetString("app-graph-noData", resourceCulture);
            }
        }
        
        internal static string app_testEdit_title {
            get {
                return ResourceManager.GetString("app-testEdit-title", resourceCulture);
            }
        }
        
        internal static string app_testEdit_distance {
            get {
                return ResourceManager.GetString("app-testEdit-distance", resourceCulture);
            }
        }
        
        internal static string app_testEdit_hr {
            get {
                return ResourceManager.GetString("app-testEdit-hr", resourceCulture);
            }
        }
        
        internal static string app_share_selectSourceText {
            get {
                return ResourceManager.GetString("app-share-selectSourceText", resourceCulture);
            }
        }
        
        internal static string app_subscription_subscribe {
            get {
                return ResourceManager.GetString("app-subscription-subscribe", resourceCulture);
            }
        }
        
        internal static string app_summary_speak_hours {
            get {
                return ResourceManager.GetString("app-summary-speak-hours", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_regen_4remaining {
            get {
                return ResourceManager.GetString("app-stress-speak-regen-4remaining", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_regen_6remaining {
            get {
                return ResourceManager.GetString("app-stress-speak-regen-6remaining", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_regen_7remaining {
            get {
                return ResourceManager.GetString("app-stress-speak-regen-7remaining", resourceCulture);
            }
        }
        
        internal static string app_planCreator_needConnectivity {
            get {
                return ResourceManager.GetString("app-planCreator-needConnectivity", resourceCulture);
            }
        }
        
        internal static string app_now {
            get {
                return ResourceManager.GetString("app-now", resourceCulture);
            }
        }
        
        internal static string app_exerciseName_WLSlowWalk {
            get {
                return ResourceManager.GetString("app-exerciseName-WLSlowWalk", resourceCulture);
            }
        }
        
        internal static string app_exerciseName_WLWalk {
            get {
                return ResourceManager.GetString("app-exerciseName-WLWalk", resourceCulture);
            }
        }
        
        internal static string app_exerciseName_WLFastWalk {
            get {
                return ResourceManager.GetString("app-exerciseName-WLFastWalk", resourceCulture);
            }
        }
        
        internal static string app_exerciseName_WLRun {
            get {
                return ResourceManager.GetString("app-exerciseName-WLRun", resourceCulture);
            }
        }
        
        internal static string app_planCreator_planGenerated {
            get {
                return ResourceManager.GetString("app-planCreator-planGenerated", resourceCulture);
            }
        }
        
        internal static string app_planCreator_planGeneratedwithoutSub {
            get {
                return ResourceManager.GetString("app-planCreator-planGeneratedwithoutSub", resourceCulture);
            }
        }
        
        internal static string app_planCreator_highBMI {
            get {
                return ResourceManager.GetString("app-planCreator-highBMI", resourceCulture);
            }
        }
        
        internal static string app_planCreator_beginnerMessage {
            get {
                return ResourceManager.GetString("app-planCreator-beginnerMessage", resourceCulture);
            }
        }
        
        internal static string app_planCreator_2timesWeek {
            get {
                return ResourceManager.GetString("app-planCreator-2timesWeek", resourceCulture);
            }
        }
        
        internal static string app_planCreator_3timesWeek {
            get {
                return ResourceManager.GetString("app-planCreator-3timesWeek", resourceCulture);
            }
        }
        
        internal static string app_planCreator_dontWantBeginnerPlan {
            get {
                return ResourceManager.GetString("app-planCreator-dontWantBeginnerPlan", resourceCulture);
            }
        }
        
        internal static string app_home_canGeneratePlan {
            get {
                return ResourceManager.GetString("app-home-canGeneratePlan", resourceCulture);
            }
        }
        
        internal static string app_freerunSummary_beginner {
            get {
                return ResourceManager.GetString("app-freerunSummary-beginner", resourceCulture);
            }
        }
        
        internal static string app_trainingWL_letsGoRun {
            get {
                return ResourceManager.GetString("app-trainingWL-letsGoRun", resourceCulture);
            }
        }
        
        internal static string app_trainingWL_runAt {
            get {
                return ResourceManager.GetString("app-trainingWL-runAt", resourceCulture);
            }
        }
        
        internal static string app_trainingWL_kmhDuring {
            get {
                return ResourceManager.GetString("app-trainingWL-kmhDuring", resourceCulture);
            }
        }
        
        internal static string app_trainingWL_seconds {
            get {
                return ResourceManager.GetString("app-trainingWL-seconds", resourceCulture);
            }
        }
        
        internal static string app_trainingWL_WalkNow {
            get {
                return ResourceManager.GetString("app-trainingWL-WalkNow", resourceCulture);
            }
        }
        
        internal static string app_trainingWL_present1 {
            get {
                return ResourceManager.GetString("app-trainingWL-present1", resourceCulture);
            }
        }
        
        internal static string app_trainingWL_present2 {
            get {
                return ResourceManager.GetString("app-trainingWL-present2", resourceCulture);
            }
        }
        
        internal static string app_trainingWL_present3 {
            get {
                return ResourceManager.GetString("app-trainingWL-present3", resourceCulture);
            }
        }
        
        internal static string app_trainingWL_beforeSplitted1 {
            get {
                return ResourceManager.GetString("app-trainingWL-beforeSplitted1", resourceCulture);
            }
        }
        
        internal static string app_trainingWL_beforeSplitted2 {
            get {
                return ResourceManager.GetString("app-trainingWL-beforeSplitted2", resourceCulture);
            }
        }
        
        internal static string app_trainingWL_beforeSplitted3 {
            get {
                return ResourceManager.GetString("app-trainingWL-beforeSplitted3", resourceCulture);
            }
        }
        
        internal static string app_trainingWL_beforeSplitted4 {
            get {
                return ResourceManager.GetString("app-trainingWL-beforeSplitted4", resourceCulture);
            }
        }
        
        internal static string app_trainingWL_beforeSplitted5 {
            get {
                return ResourceManager.GetString("app-trainingWL-beforeSplitted5", resourceCulture);
            }
        }
        
        internal static string app_trainingWL_beforeSlowWalk {
            get {
                return ResourceManager.GetString("app-trainingWL-beforeSlowWalk", resourceCulture);
            }
        }
        
        internal static string app_trainingWL_beforeWalk {
            get {
                return ResourceManager.GetString("app-trainingWL-beforeWalk", resourceCulture);
            }
        }
        
        internal static string app_trainingWL_beforeRun {
            get {
                return ResourceManager.GetString("app-trainingWL-beforeRun", resourceCulture);
            }
        }
        
        internal static string app_trainingWL_beforeFullSpeedRun {
            get {
                return ResourceManager.GetString("app-trainingWL-beforeFullSpeedRun", resourceCulture);
            }
        }
        
        internal static string app_trainingWL_kmhs {
            get {
                return ResourceManager.GetString("app-trainingWL-kmhs", resourceCulture);
            }
        }
        
        internal static string app_trainingWL_still {
            get {
                return ResourceManager.GetString("app-trainingWL-still", resourceCulture);
            }
        }
        
        internal static string app_trainingWL_minutes {
            get {
                return ResourceManager.GetString("app-trainingWL-minutes", resourceCulture);
            }
        }
        
        internal static string app_trainingWL_still15seconds {
            get {
                return ResourceManager.GetString("app-trainingWL-still15seconds", resourceCulture);
            }
        }
        
        internal static string app_home_onDemandNotAccessible {
            get {
                return ResourceManager.GetString("app-home-onDemandNotAccessible", resourceCulture);
            }
        }
        
        internal static string app_share_squareShare {
            get {
                return ResourceManager.GetString("app-share-squareShare", resourceCulture);
            }
        }
        
        internal static string app_manualTrackingData_Title {
            get {
                return ResourceManager.GetString("app-manualTrackingData-Title", resourceCulture);
            }
        }
        
        internal static string app_manualTrackingData_km {
            get {
                return ResourceManager.GetString("app-manualTrackingData-km", resourceCulture);
            }
        }
        
        internal static string app_manualTrackingData_haveHrData {
            get {
                return ResourceManager.GetString("app-manualTrackingData-haveHrData", resourceCulture);
            }
        }
        
        internal static string app_manualTrackingData_maxHr {
            get {
                return ResourceManager.GetString("app-manualTrackingData-maxHr", resourceCulture);
            }
        }
        
        internal static string app_manualTrackingData_avgHr {
            get {
                return ResourceManager.GetString("app-manualTrackingData-avgHr", resourceCulture);
            }
        }
        
        internal static string app_manualTrackingData_errorMsg {
            get {
                return ResourceManager.GetString("app-manualTrackingData-errorMsg", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_updateplan_infos {
            get {
                return ResourceManager.GetString("web_coachingplan_view_updateplan_infos", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_updateplan_infos_title {
            get {
                return ResourceManager.GetString("web_coachingplan_view_updateplan_infos_title", resourceCulture);
            }
        }
        
        internal static string web_enums_exerciseType_end1 {
            get {
                return ResourceManager.GetString("web_enums_exerciseType_end1", resourceCulture);
            }
        }
        
        internal static string web_enums_exerciseType_end2 {
            get {
                return ResourceManager.GetString("web_enums_exerciseType_end2", resourceCulture);
            }
        }
        
        internal static string web_enums_exerciseType_end31 {
            get {
                return ResourceManager.GetString("web_enums_exerciseType_end31", resourceCulture);
            }
        }
        
        internal static string web_enums_exerciseType_end32 {
            get {
                return ResourceManager.GetString("web_enums_exerciseType_end32", resourceCulture);
            }
        }
        
        internal static string web_enums_exerciseType_regen {
            get {
                return ResourceManager.GetString("web_enums_exerciseType_regen", resourceCulture);
            }
        }
        
        internal static string web_enums_exerciseType_vma {
            get {
                return ResourceManager.GetString("web_enums_exerciseType_vma", resourceCulture);
            }
        }
    }
}
