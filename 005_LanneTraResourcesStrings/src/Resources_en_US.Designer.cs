namespace LanneTra.Resources.Strings {
    /// <summary>
    ///   Classe de ressource fortement typée destinée, entre autres, à la recherche de chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder.
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    internal partial class Resources_en_US {
        
        internal static string app_stress_speak_threeMinutsStressThirtySecondsLeft {
            get {
                return ResourceManager.GetString("app-stress-speak-threeMinutsStressThirtySecondsLeft", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_threeMinutsStressOneMinutLeft {
            get {
                return ResourceManager.GetString("app-stress-speak-threeMinutsStressOneMinutLeft", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_threeMinutsStressOneThirtyLeft {
            get {
                return ResourceManager.GetString("app-stress-speak-threeMinutsStressOneThirtyLeft", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_threeMinutsStressTwoMinutsLeft {
            get {
                return ResourceManager.GetString("app-stress-speak-threeMinutsStressTwoMinutsLeft", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_threeMinutsStressTwoThirtyLeft {
            get {
                return ResourceManager.GetString("app-stress-speak-threeMinutsStressTwoThirtyLeft", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_sixMinutsStressOneMinutLeft {
            get {
                return ResourceManager.GetString("app-stress-speak-sixMinutsStressOneMinutLeft", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_sixMinutsStressTwoMinutsLeft {
            get {
                return ResourceManager.GetString("app-stress-speak-sixMinutsStressTwoMinutsLeft", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_sixMinutsStressThreeMinutsLeft {
            get {
                return ResourceManager.GetString("app-stress-speak-sixMinutsStressThreeMinutsLeft", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_sixMinutsStressFourMinutsLeft {
            get {
                return ResourceManager.GetString("app-stress-speak-sixMinutsStressFourMinutsLeft", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_sixMinutsStressFiveMinutsLeft {
            get {
                return ResourceManager.GetString("app-stress-speak-sixMinutsStressFiveMinutsLeft", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_sixMinutsStressFiveThirtyLeft {
            get {
                return ResourceManager.GetString("app-stress-speak-sixMinutsStressFiveThirtyLeft", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_endTestPartOne {
            get {
                return ResourceManager.GetString("app-stress-speak-endTestPartOne", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_endTestPartTwo {
            get {
                return ResourceManager.GetString("app-stress-speak-endTestPartTwo", resourceCulture);
            }
        }
        
        internal static string app_stress_generated {
            get {
                return ResourceManager.GetString("app-stress-generated", resourceCulture);
            }
        }
        
        internal static string app_stress_generatedText {
            get {
                return ResourceManager.GetString("app-stress-generatedText", resourceCulture);
            }
        }
        
        internal static string app_stress_sendingData {
            get {
                return ResourceManager.GetString("app-stress-sendingData", resourceCulture);
            }
        }
        
        internal static string app_stress_problemSendingData {
            get {
                return ResourceManager.GetString("app-stress-problemSendingData", resourceCulture);
            }
        }
        
        internal static string app_stress_mustHaveNet {
            get {
                return ResourceManager.GetString("app-stress-mustHaveNet", resourceCulture);
            }
        }
        
        internal static string app_stress_generateButton {
            get {
                return ResourceManager.GetString("app-stress-generateButton", resourceCulture);
            }
        }
        
        internal static string app_dayTraining_title {
            get {
                return ResourceManager.GetString("app-dayTraining-title", resourceCulture);
            }
        }
        
        internal static string app_contentWeek_week {
            get {
                return ResourceManager.GetString("app-contentWeek-week", resourceCulture);
            }
        }
        
        internal static string app_contentWeek_from {
            get {
                return ResourceManager.GetString("app-contentWeek-from", resourceCulture);
            }
        }
        
        internal static string app_contentWeek_to {
            get {
                return ResourceManager.GetString("app-contentWeek-to", resourceCulture);
            }
        }
        
        internal static string app_dayTraining_testDay {
            get {
                return ResourceManager.GetString("app-dayTraining-testDay", resourceCulture);
            }
        }
        
        internal static string app_dayTraining_day {
            get {
                return ResourceManager.GetString("app-dayTraining-day", resourceCulture);
            }
        }
        
        internal static string app_dayTraining_minut {
            get {
                return ResourceManager.GetString("app-dayTraining-minut", resourceCulture);
            }
        }
        
        internal static string app_dayTraining_exercises {
            get {
                return ResourceManager.GetString("app-dayTraining-exercises", resourceCulture);
            }
        }
        
        internal static string app_monthTest_title {
            get {
                return ResourceManager.GetString("app-monthTest-title", resourceCulture);
            }
        }
        
        internal static string app_monthTest_text {
            get {
                return ResourceManager.GetString("app-monthTest-text", resourceCulture);
            }
        }
        
        internal static string app_detailTraining_doneYet {
            get {
                return ResourceManager.GetString("app-detailTraining-doneYet", resourceCulture);
            }
        }
        
        internal static string app_detailTraining_waitUntil {
            get {
                return ResourceManager.GetString("app-detailTraining-waitUntil", resourceCulture);
            }
        }
        
        internal static string app_detailTraining_activeRest {
            get {
                return ResourceManager.GetString("app-detailTraining-activeRest", resourceCulture);
            }
        }
        
        internal static string app_detailTraining_regeneration {
            get {
                return ResourceManager.GetString("app-detailTraining-regeneration", resourceCulture);
            }
        }
        
        internal static string app_detailTraining_exercise {
            get {
                return ResourceManager.GetString("app-detailTraining-exercise", resourceCulture);
            }
        }
        
        internal static string app_detailTraining_pass {
            get {
                return ResourceManager.GetString("app-detailTraining-pass", resourceCulture);
            }
        }
        
        internal static string app_training_currentExercise {
            get {
                return ResourceManager.GetString("app-training-currentExercise", resourceCulture);
            }
        }
        
        internal static string app_training_speak_welcomeTest1 {
            get {
                return ResourceManager.GetString("app-training-speak-welcomeTest1", resourceCulture);
            }
        }
        
        internal static string app_training_speak_welcomeTest2 {
            get {
                return ResourceManager.GetString("app-training-speak-welcomeTest2", resourceCulture);
            }
        }
        
        internal static string app_training_speak_welcome1 {
            get {
                return ResourceManager.GetString("app-training-speak-welcome1", resourceCulture);
            }
        }
        
        internal static string app_training_speak_welcome2 {
            get {
                return ResourceManager.GetString("app-training-speak-welcome2", resourceCulture);
            }
        }
        
        internal static string app_training_speak_welcome3 {
            get {
                return ResourceManager.GetString("app-training-speak-welcome3", resourceCulture);
            }
        }
        
        internal static string app_training_speak_welcome4 {
            get {
                return ResourceManager.GetString("app-training-speak-welcome4", resourceCulture);
            }
        }
        
        internal static string app_training_speak_welcomeNormal1 {
            get {
                return ResourceManager.GetString("app-training-speak-welcomeNormal1", resourceCulture);
            }
        }
        
        internal static string app_training_speak_welcomeNormal2 {
            get {
                return ResourceManager.GetString("app-training-speak-welcomeNormal2", resourceCulture);
            }
        }
        
        internal static string app_training_speak_TwentySecondsFractionned {
            get {
                return ResourceManager.GetString("app-training-speak-TwentySecondsFractionned", resourceCulture);
            }
        }
        
        internal static string app_training_speak_times {
            get {
                return ResourceManager.GetString("app-training-speak-times", resourceCulture);
            }
        }
        
        internal static string app_training_speak_fractionnedRest {
            get {
                return ResourceManager.GetString("app-training-speak-fractionnedRest", resourceCulture);
            }
        }
        
        internal static string app_training_speak_regen1 {
            get {
                return ResourceManager.GetString("app-training-speak-regen1", resourceCulture);
            }
        }
        
        internal static string app_training_speak_regen2 {
            get {
                return ResourceManager.GetString("app-training-speak-regen2", resourceCulture);
            }
        }
        
        internal static string app_training_speak_TwentySecondsActiveRest {
            get {
                return ResourceManager.GetString("app-training-speak-TwentySecondsActiveRest", resourceCulture);
            }
        }
        
        internal static string app_training_speak_TwentySecondsRest {
            get {
                return ResourceManager.GetString("app-training-speak-TwentySecondsRest", resourceCulture);
            }
        }
        
        internal static string app_training_speak_SeanceEndTwentySeconds {
            get {
                return ResourceManager.GetString("app-training-speak-SeanceEndTwentySeconds", resourceCulture);
            }
        }
        
        internal static string app_training_speak_15SecondsLeftSpeedUp {
            get {
                return ResourceManager.GetString("app-training-speak-15SecondsLeftSpeedUp", resourceCulture);
            }
        }
        
        internal static string app_training_speak_15SecondsLeftSlowDown {
            get {
                return ResourceManager.GetString("app-training-speak-15SecondsLeftSlowDown", resourceCulture);
            }
        }
        
        internal static string app_training_speak_15SecondsLeft {
            get {
                return ResourceManager.GetString("app-training-speak-15SecondsLeft", resourceCulture);
            }
        }
        
        internal static string app_training_speak_10SecondsLeft {
            get {
                return ResourceManager.GetString("app-training-speak-10SecondsLeft", resourceCulture);
            }
        }
        
        internal static string app_training_speak_5SecondsLeft {
            get {
                return ResourceManager.GetString("app-training-speak-5SecondsLeft", resourceCulture);
            }
        }
        
        internal static string app_training_speak_speedUpHeartrate {
            get {
                return ResourceManager.GetString("app-training-speak-speedUpHeartrate", resourceCulture);
            }
        }
        
        internal static string app_training_speak_slowDownHeartrate {
            get {
                return ResourceManager.GetString("app-training-speak-slowDownHeartrate", resourceCulture);
            }
        }
        
        internal static string app_training_speak_goodHeartrate {
            get {
                return ResourceManager.GetString("app-training-speak-goodHeartrate", resourceCulture);
            }
        }
        
        internal static string app_training_speak_speedUpSpeed {
            get {
                return ResourceManager.GetString("app-training-speak-speedUpSpeed", resourceCulture);
            }
        }
        
        internal static string app_training_speak_slowDownSpeed {
            get {
                return ResourceManager.GetString("app-training-speak-slowDownSpeed", resourceCulture);
            }
        }
        
        internal static string app_training_speak_goodSpeed {
            get {
                return ResourceManager.GetString("app-training-speak-goodSpeed", resourceCulture);
            }
        }
        
        internal static string app_training_speak_TwentySecondsTest6Minuts {
            get {
                return ResourceManager.GetString("app-training-speak-TwentySecondsTest6Minuts", resourceCulture);
            }
        }
        
        internal static string app_training_speak_NextExercise {
            get {
                return ResourceManager.GetString("app-training-speak-NextExercise", resourceCulture);
            }
        }
        
        internal static string app_training_speak_prepareForNextExercise {
            get {
                return ResourceManager.GetString("app-training-speak-prepareForNextExercise", resourceCulture);
            }
        }
        
        internal static string app_training_speak_inTwentySecondsWillHave {
            get {
                return ResourceManager.GetString("app-training-speak-inTwentySecondsWillHave", resourceCulture);
            }
        }
        
        internal static string app_training_speak_ofRest {
            get {
                return ResourceManager.GetString("app-training-speak-ofRest", resourceCulture);
            }
        }
        
        internal static string app_training_speak_letsGoSpeedUp {
            get {
                return ResourceManager.GetString("app-training-speak-letsGoSpeedUp", resourceCulture);
            }
        }
        
        internal static string app_training_speak_walkBeforeVMA {
            get {
                return ResourceManager.GetString("app-training-speak-walkBeforeVMA", resourceCulture);
            }
        }
        
        internal static string app_training_speak_walk {
            get {
                return ResourceManager.GetString("app-training-speak-walk", resourceCulture);
            }
        }
        
        internal static string app_training_speak_lastWalk {
            get {
                return ResourceManager.GetString("app-training-speak-lastWalk", resourceCulture);
            }
        }
        
        internal static string app_training_speak_endTraining {
            get {
                return ResourceManager.GetString("app-training-speak-endTraining", resourceCulture);
            }
        }
        
        internal static string app_subscription_title {
            get {
                return ResourceManager.GetString("app-subscription-title", resourceCulture);
            }
        }
        
        internal static string app_subscription_connectivityProblemTitle {
            get {
                return ResourceManager.GetString("app-subscription-connectivityProblemTitle", resourceCulture);
            }
        }
        
        internal static string app_subscription_connectivityProblemText {
            get {
                return ResourceManager.GetString("app-subscription-connectivityProblemText", resourceCulture);
            }
        }
        
        internal static string app_subscription_itsDone {
            get {
                return ResourceManager.GetString("app-subscription-itsDone", resourceCulture);
            }
        }
        
        internal static string app_subscription_itsDoneText {
            get {
                return ResourceManager.GetString("app-subscription-itsDoneText", resourceCulture);
            }
        }
        
        internal static string app_subscription_planNotDeleted {
            get {
                return ResourceManager.GetString("app-subscription-planNotDeleted", resourceCulture);
            }
        }
        
        internal static string app_subscription_noPlan {
            get {
                return ResourceManager.GetString("app-subscription-noPlan", resourceCulture);
            }
        }
        
        internal static string app_subscription_deletingPlan {
            get {
                return ResourceManager.GetString("app-subscription-deletingPlan", resourceCulture);
            }
        }
        
        internal static string app_subscription_confirmDelete {
            get {
                return ResourceManager.GetString("app-subscription-confirmDelete", resourceCulture);
            }
        }
        
        internal static string app_subscription_trial15Title {
            get {
                return ResourceManager.GetString("app-subscription-trial15Title", resourceCulture);
            }
        }
        
        internal static string app_subscription_trial15Text {
            get {
                return ResourceManager.GetString("app-subscription-trial15Text", resourceCulture);
            }
        }
        
        internal static string app_subscription_activate {
            get {
                return ResourceManager.GetString("app-subscription-activate", resourceCulture);
            }
        }
        
        internal static string app_subscription_later {
            get {
                return ResourceManager.GetString("app-subscription-later", resourceCulture);
            }
        }
        
        internal static string app_subscription_activatingTrial {
            get {
                return ResourceManager.GetString("app-subscription-activatingTrial", resourceCulture);
            }
        }
        
        internal static string app_subscription_trialButton {
            get {
                return ResourceManager.GetString("app-subscription-trialButton", resourceCulture);
            }
        }
        
        internal static string app_subscription_SeePlansButton {
            get {
                return ResourceManager.GetString("app-subscription-SeePlansButton", resourceCulture);
            }
        }
        
        internal static string app_subscription_DeletePlan {
            get {
                return ResourceManager.GetString("app-subscription-DeletePlan", resourceCulture);
            }
        }
        
        internal static string app_subscription_formuleType {
            get {
                return ResourceManager.GetString("app-subscription-formuleType", resourceCulture);
            }
        }
        
        internal static string app_subscription_beginDate {
            get {
                return ResourceManager.GetString("app-subscription-beginDate", resourceCulture);
            }
        }
        
        internal static string app_subscription_expireDate {
            get {
                return ResourceManager.GetString("app-subscription-expireDate", resourceCulture);
            }
        }
        
        internal static string app_subscription_raceDate {
            get {
                return ResourceManager.GetString("app-subscription-raceDate", resourceCulture);
            }
        }
        
        internal static string app_subscription_planNotAvailable {
            get {
                return ResourceManager.GetString("app-subscription-planNotAvailable", resourceCulture);
            }
        }
        
        internal static string app_subscription_paiementChooseTitle {
            get {
                return ResourceManager.GetString("app-subscription-paiementChooseTitle", resourceCulture);
            }
        }
        
        internal static string app_subscription_3month {
            get {
                return ResourceManager.GetString("app-subscription-3month", resourceCulture);
            }
        }
        
        internal static string app_subscription_6month {
            get {
                return ResourceManager.GetString("app-subscription-6month", resourceCulture);
            }
        }
        
        internal static string app_subscription_12month {
            get {
                return ResourceManager.GetString("app-subscription-12month", resourceCulture);
            }
        }
        
        internal static string app_subscription_purchasing {
            get {
                return ResourceManager.GetString("app-subscription-purchasing", resourceCulture);
            }
        }
        
        internal static string app_subscription_subscriptionDone {
            get {
                return ResourceManager.GetString("app-subscription-subscriptionDone", resourceCulture);
            }
        }
        
        internal static string app_subscription_subscriptionDoneText {
            get {
                return ResourceManager.GetString("app-subscription-subscriptionDoneText", resourceCulture);
            }
        }
        
        internal static string app_subscription_error {
            get {
                return ResourceManager.GetString("app-subscription-error", resourceCulture);
            }
        }
        
        internal static string app_subscription_errorText {
            get {
                return ResourceManager.GetString("app-subscription-errorText", resourceCulture);
            }
        }
        
        internal static string app_unitChange_title {
            get {
                return ResourceManager.GetString("app-unitChange-title", resourceCulture);
            }
        }
        
        internal static string app_subscription_chooseFormula {
            get {
                return ResourceManager.GetString("app-subscription-chooseFormula", resourceCulture);
            }
        }
        
        internal static string app_subscription_improvementTitle {
            get {
                return ResourceManager.GetString("app-subscription-improvementTitle", resourceCulture);
            }
        }
        
        internal static string app_history_delete {
            get {
                return ResourceManager.GetString("app-history-delete", resourceCulture);
            }
        }
        
        internal static string app_history_on {
            get {
                return ResourceManager.GetString("app-history-on", resourceCulture);
            }
        }
        
        internal static string app_history_share {
            get {
                return ResourceManager.GetString("app-history-share", resourceCulture);
            }
        }
        
        internal static string app_validate {
            get {
                return ResourceManager.GetString("app-validate", resourceCulture);
            }
        }
        
        internal static string app_dayTraining_begin {
            get {
                return ResourceManager.GetString("app-dayTraining-begin", resourceCulture);
            }
        }
        
        internal static string app_stop {
            get {
                return ResourceManager.GetString("app-stop", resourceCulture);
            }
        }
        
        internal static string app_share {
            get {
                return ResourceManager.GetString("app-share", resourceCulture);
            }
        }
        
        internal static string app_share_notConnected {
            get {
                return ResourceManager.GetString("app-share-notConnected", resourceCulture);
            }
        }
        
        internal static string app_share_titleScreen {
            get {
                return ResourceManager.GetString("app-share-titleScreen", resourceCulture);
            }
        }
        
        internal static string app_share_title {
            get {
                return ResourceManager.GetString("app-share-title", resourceCulture);
            }
        }
        
        internal static string app_share_text1 {
            get {
                return ResourceManager.GetString("app-share-text1", resourceCulture);
            }
        }
        
        internal static string app_share_text2 {
            get {
                return ResourceManager.GetString("app-share-text2", resourceCulture);
            }
        }
        
        internal static string app_share_connectedAs {
            get {
                return ResourceManager.GetString("app-share-connectedAs", resourceCulture);
            }
        }
        
        internal static string app_error {
            get {
                return ResourceManager.GetString("app-error", resourceCulture);
            }
        }
        
        internal static string app_share_connectToFacebook {
            get {
                return ResourceManager.GetString("app-share-connectToFacebook", resourceCulture);
            }
        }
        
        internal static string app_share_shareActivity {
            get {
                return ResourceManager.GetString("app-share-shareActivity", resourceCulture);
            }
        }
        
        internal static string app_share_shareActivityText {
            get {
                return ResourceManager.GetString("app-share-shareActivityText", resourceCulture);
            }
        }
        
        internal static string app_share_itsShared {
            get {
                return ResourceManager.GetString("app-share-itsShared", resourceCulture);
            }
        }
        
        internal static string app_share_itsSharedText {
            get {
                return ResourceManager.GetString("app-share-itsSharedText", resourceCulture);
            }
        }
        
        internal static string app_share_activityCantBeShared {
            get {
                return ResourceManager.GetString("app-share-activityCantBeShared", resourceCulture);
            }
        }
        
        internal static string app_share_refused {
            get {
                return ResourceManager.GetString("app-share-refused", resourceCulture);
            }
        }
        
        internal static string app_stress_connectivityAdvise {
            get {
                return ResourceManager.GetString("app-stress-connectivityAdvise", resourceCulture);
            }
        }
        
        internal static string app_stress_goToTest {
            get {
                return ResourceManager.GetString("app-stress-goToTest", resourceCulture);
            }
        }
        
        internal static string app_stress_tutoHeating4 {
            get {
                return ResourceManager.GetString("app-stress-tutoHeating4", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_nineMinutLeft {
            get {
                return ResourceManager.GetString("app-stress-speak-nineMinutLeft", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_heightMinutLeft {
            get {
                return ResourceManager.GetString("app-stress-speak-heightMinutLeft", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_sevenMinutLeft {
            get {
                return ResourceManager.GetString("app-stress-speak-sevenMinutLeft", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_sixMinutLeft {
            get {
                return ResourceManager.GetString("app-stress-speak-sixMinutLeft", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_fourMinutLeft {
            get {
                return ResourceManager.GetString("app-stress-speak-fourMinutLeft", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_threeMinutLeft {
            get {
                return ResourceManager.GetString("app-stress-speak-threeMinutLeft", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_twoMinutLeft {
            get {
                return ResourceManager.GetString("app-stress-speak-twoMinutLeft", resourceCulture);
            }
        }
        
        internal static string app_dayTraining_restingDay {
            get {
                return ResourceManager.GetString("app-dayTraining-restingDay", resourceCulture);
            }
        }
        
        internal static string app_subscription_halfMarathon {
            get {
                return ResourceManager.GetString("app-subscription-halfMarathon", resourceCulture);
            }
        }
        
        internal static string app_subscription_marathon {
            get {
                return ResourceManager.GetString("app-subscription-marathon", resourceCulture);
            }
        }
        
        internal static string app_subscription_20kmBrussels {
            get {
                return ResourceManager.GetString("app-subscription-20kmBrussels", resourceCulture);
            }
        }
        
        internal static string app_subscription_price {
            get {
                return ResourceManager.GetString("app-subscription-price", resourceCulture);
            }
        }
        
        internal static string app_subscription_fixedDateBrussels {
            get {
                return ResourceManager.GetString("app-subscription-fixedDateBrussels", resourceCulture);
            }
        }
        
        internal static string app_subscription_29mai2016 {
            get {
                return ResourceManager.GetString("app-subscription-29mai2016", resourceCulture);
            }
        }
        
        internal static string app_subscription_buy {
            get {
                return ResourceManager.GetString("app-subscription-buy", resourceCulture);
            }
        }
        
        internal static string app_subscription_buyed {
            get {
                return ResourceManager.GetString("app-subscription-buyed", resourceCulture);
            }
        }
        
        internal static string app_planCreator_step4 {
            get {
                return ResourceManager.GetString("app-planCreator-step4", resourceCulture);
            }
        }
        
        internal static string app_planCreator_step4Text {
            get {
                return ResourceManager.GetString("app-planCreator-step4Text", resourceCulture);
            }
        }
        
        internal static string app_planCreator_step4Date {
            get {
                return ResourceManager.GetString("app-planCreator-step4Date", resourceCulture);
            }
        }
        
        internal static string app_stress_estimationMAS {
            get {
                return ResourceManager.GetString("app-stress-estimationMAS", resourceCulture);
            }
        }
        
        internal static string app_subscription_youCanNowGenerateTitle {
            get {
                return ResourceManager.GetString("app-subscription-youCanNowGenerateTitle", resourceCulture);
            }
        }
        
        internal static string app_subscription_youCanNowGenerateText {
            get {
                return ResourceManager.GetString("app-subscription-youCanNowGenerateText", resourceCulture);
            }
        }
        
        internal static string app_contentWeek_weekBeforeChallenge {
            get {
                return ResourceManager.GetString("app-contentWeek-weekBeforeChallenge", resourceCulture);
            }
        }
        
        internal static string app_contentWeek_weeksBeforeChallenge {
            get {
                return ResourceManager.GetString("app-contentWeek-weeksBeforeChallenge", resourceCulture);
            }
        }
        
        internal static string app_plan_oneWeek {
            get {
                return ResourceManager.GetString("app-plan-oneWeek", resourceCulture);
            }
        }
        
        internal static string app_stress_tutoHeatingTitle {
            get {
                return ResourceManager.GetString("app-stress-tutoHeatingTitle", resourceCulture);
            }
        }
        
        internal static string web_accountcontroller_alerts_error {
            get {
                return ResourceManager.GetString("web_accountcontroller_alerts_error", resourceCulture);
            }
        }
        
        internal static string web_accountcontroller_alerts_fillin {
            get {
                return ResourceManager.GetString("web_accountcontroller_alerts_fillin", resourceCulture);
            }
        }
        
        internal static string web_accountcontroller_alerts_forgotpasswordsent {
            get {
                return ResourceManager.GetString("web_accountcontroller_alerts_forgotpasswordsent", resourceCulture);
            }
        }
        
        internal static string web_accountcontroller_alerts_passwordupdated {
            get {
                return ResourceManager.GetString("web_accountcontroller_alerts_passwordupdated", resourceCulture);
            }
        }
        
        internal static string web_accountcontroller_alerts_profileupdated {
            get {
                return ResourceManager.GetString("web_accountcontroller_alerts_profileupdated", resourceCulture);
            }
        }
        
        internal static string web_accountcontroller_alerts_wrongauthentication {
            get {
                return ResourceManager.GetString("web_accountcontroller_alerts_wrongauthentication", resourceCulture);
            }
        }
        
        internal static string web_account_authenticate_login_button {
            get {
                return ResourceManager.GetString("web_account_authenticate_login_button", resourceCulture);
            }
        }
        
        internal static string web_account_authenticate_login_forgotpassword {
            get {
                return ResourceManager.GetString("web_account_authenticate_login_forgotpassword", resourceCulture);
            }
        }
        
        internal static string web_account_authenticate_login_notregistered {
            get {
                return ResourceManager.GetString("web_account_authenticate_login_notregistered", resourceCulture);
            }
        }
        
        internal static string web_account_authenticate_login_title {
            get {
                return ResourceManager.GetString("web_account_authenticate_login_title", resourceCulture);
            }
        }
        
        internal static string web_account_authenticate_register_alreadyregistered {
            get {
                return ResourceManager.GetString("web_account_authenticate_register_alreadyregistered", resourceCulture);
            }
        }
        
        internal static string web_account_authenticate_register_button {
            get {
                return ResourceManager.GetString("web_account_authenticate_register_button", resourceCulture);
            }
        }
        
        internal static string web_account_authenticate_register_disclamer1 {
            get {
                return ResourceManager.GetString("web_account_authenticate_register_disclamer1", resourceCulture);
            }
        }
        
        internal static string web_account_authenticate_register_disclamer2 {
            get {
                return ResourceManager.GetString("web_account_authenticate_register_disclamer2", resourceCulture);
            }
        }
        
        internal static string web_account_authenticate_register_title {
            get {
                return ResourceManager.GetString("web_account_authenticate_register_title", resourceCulture);
            }
        }
        
        internal static string web_account_authenticate_title {
            get {
                return ResourceManager.GetString("web_account_authenticate_title", resourceCulture);
            }
        }
        
        internal static string web_account_forgotpassword_description {
            get {
                return ResourceManager.GetString("web_account_forgotpassword_description", resourceCulture);
            }
        }
        
        internal static string web_account_forgotpassword_retrievebutton {
            get {
                return ResourceManager.GetString("web_account_forgotpassword_retrievebutton", resourceCulture);
            }
        }
        
        internal static string web_account_forgotpassword_title {
            get {
                return ResourceManager.GetString("web_account_forgotpassword_title", resourceCulture);
            }
        }
        
        internal static string web_account_profile_age {
            get {
                return ResourceManager.GetString("web_account_profile_age", resourceCulture);
            }
        }
        
        internal static string web_account_profile_editlink {
            get {
                return ResourceManager.GetString("web_account_profile_editlink", resourceCulture);
            }
        }
        
        internal static string web_account_profile_editmodal_cancelbutton {
            get {
                return ResourceManager.GetString("web_account_profile_editmodal_cancelbutton", resourceCulture);
            }
        }
        
        internal static string web_account_profile_editmodal_editbutton {
            get {
                return ResourceManager.GetString("web_account_profile_editmodal_editbutton", resourceCulture);
            }
        }
        
        internal static string web_account_profile_editmodal_heartrate {
            get {
                return ResourceManager.GetString("web_account_profile_editmodal_heartrate", resourceCulture);
            }
        }
        
        internal static string web_account_profile_editmodal_heartrate_tooltip {
            get {
                return ResourceManager.GetString("web_account_profile_editmodal_heartrate_tooltip", resourceCulture);
            }
        }
        
        internal static string web_account_profile_editmodal_help {
            get {
                return ResourceManager.GetString("web_account_profile_editmodal_help", resourceCulture);
            }
        }
        
        internal static string web_account_profile_editmodal_title {
            get {
                return ResourceManager.GetString("web_account_profile_editmodal_title", resourceCulture);
            }
        }
        
        internal static string web_account_profile_gender {
            get {
                return ResourceManager.GetString("web_account_profile_gender", resourceCulture);
            }
        }
        
        internal static string web_account_profile_height {
            get {
                return ResourceManager.GetString("web_account_profile_height", resourceCulture);
            }
        }
        
        internal static string web_account_profile_restingheartrate {
            get {
                return ResourceManager.GetString("web_account_profile_restingheartrate", resourceCulture);
            }
        }
        
        internal static string web_account_profile_title {
            get {
                return ResourceManager.GetString("web_account_profile_title", resourceCulture);
            }
        }
        
        internal static string web_account_profile_weight {
            get {
                return ResourceManager.GetString("web_account_profile_weight", resourceCulture);
            }
        }
        
        internal static string web_account_resetpassword_description {
            get {
                return ResourceManager.GetString("web_account_resetpassword_description", resourceCulture);
            }
        }
        
        internal static string web_account_resetpassword_resetbutton {
            get {
                return ResourceManager.GetString("web_account_resetpassword_resetbutton", resourceCulture);
            }
        }
        
        internal static string web_account_resetpassword_title {
            get {
                return ResourceManager.GetString("web_account_resetpassword_title", resourceCulture);
            }
        }
        
        internal static string web_activitiescontroller_alerts_activitiesnumber {
            get {
                return ResourceManager.GetString("web_activitiescontroller_alerts_activitiesnumber", resourceCulture);
            }
        }
        
        internal static string web_activitiescontroller_alerts_activitydeleted {
            get {
                return ResourceManager.GetString("web_activitiescontroller_alerts_activitydeleted", resourceCulture);
            }
        }
        
        internal static string web_activitiescontroller_alerts_activitydeleteerror {
            get {
                return ResourceManager.GetString("web_activitiescontroller_alerts_activitydeleteerror", resourceCulture);
            }
        }
        
        internal static string web_activitiescontroller_alerts_cantfindactivities {
            get {
                return ResourceManager.GetString("web_activitiescontroller_alerts_cantfindactivities", resourceCulture);
            }
        }
        
        internal static string web_activitiescontroller_alerts_cantfindactivity {
            get {
                return ResourceManager.GetString("web_activitiescontroller_alerts_cantfindactivity", resourceCulture);
            }
        }
        
        internal static string web_activitiescontroller_alerts_cantfinduser {
            get {
                return ResourceManager.GetString("web_activitiescontroller_alerts_cantfinduser", resourceCulture);
            }
        }
        
        internal static string web_activitiescontroller_alerts_error {
            get {
                return ResourceManager.GetString("web_activitiescontroller_alerts_error", resourceCulture);
            }
        }
        
        internal static string web_activities_details_activity_average {
            get {
                return ResourceManager.GetString("web_activities_details_activity_average", resourceCulture);
            }
        }
        
        internal static string web_activities_details_activity_calories {
            get {
                return ResourceManager.GetString("web_activities_details_activity_calories", resourceCulture);
            }
        }
    }
}
