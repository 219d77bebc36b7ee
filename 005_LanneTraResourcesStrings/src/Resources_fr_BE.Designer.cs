namespace LanneTra.Resources.Strings {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    internal partial class Resources_fr_BE {
        
        internal static string app_freeRunSummary_summaryText4 {
            get {
                return ResourceManager.GetString("app-freeRunSummary-summaryText4", resourceCulture);
            }
        }
        
        internal static string app_summary_duration {
            get {
                return ResourceManager.GetString("app-summary-duration", resourceCulture);
            }
        }
        
        internal static string app_summary_maxHeartrate {
            get {
                return ResourceManager.GetString("app-summary-maxHeartrate", resourceCulture);
            }
        }
        
        internal static string app_summary_averageHeartrate {
            get {
                return ResourceManager.GetString("app-summary-averageHeartrate", resourceCulture);
            }
        }
        
        internal static string app_summary_calories {
            get {
                return ResourceManager.GetString("app-summary-calories", resourceCulture);
            }
        }
        
        internal static string app_summary_estimatedVMA {
            get {
                return ResourceManager.GetString("app-summary-estimatedVMA", resourceCulture);
            }
        }
        
        internal static string app_freeRunSummary_title {
            get {
                return ResourceManager.GetString("app-freeRunSummary-title", resourceCulture);
            }
        }
        
        internal static string app_history_loading {
            get {
                return ResourceManager.GetString("app-history-loading", resourceCulture);
            }
        }
        
        internal static string app_history_title {
            get {
                return ResourceManager.GetString("app-history-title", resourceCulture);
            }
        }
        
        internal static string app_profile_title {
            get {
                return ResourceManager.GetString("app-profile-title", resourceCulture);
            }
        }
        
        internal static string app_profile_editButton {
            get {
                return ResourceManager.GetString("app-profile-editButton", resourceCulture);
            }
        }
        
        internal static string app_profile_weight {
            get {
                return ResourceManager.GetString("app-profile-weight", resourceCulture);
            }
        }
        
        internal static string app_profile_height {
            get {
                return ResourceManager.GetString("app-profile-height", resourceCulture);
            }
        }
        
        internal static string app_profile_birth {
            get {
                return ResourceManager.GetString("app-profile-birth", resourceCulture);
            }
        }
        
        internal static string app_profile_mail {
            get {
                return ResourceManager.GetString("app-profile-mail", resourceCulture);
            }
        }
        
        internal static string app_profile_loading {
            get {
                return ResourceManager.GetString("app-profile-loading", resourceCulture);
            }
        }
        
        internal static string app_profile_firstName {
            get {
                return ResourceManager.GetString("app-profile-firstName", resourceCulture);
            }
        }
        
        internal static string app_profile_lastName {
            get {
                return ResourceManager.GetString("app-profile-lastName", resourceCulture);
            }
        }
        
        internal static string app_profile_gender {
            get {
                return ResourceManager.GetString("app-profile-gender", resourceCulture);
            }
        }
        
        internal static string app_profile_selectGender {
            get {
                return ResourceManager.GetString("app-profile-selectGender", resourceCulture);
            }
        }
        
        internal static string app_profile_maleGender {
            get {
                return ResourceManager.GetString("app-profile-maleGender", resourceCulture);
            }
        }
        
        internal static string app_profile_femaleGender {
            get {
                return ResourceManager.GetString("app-profile-femaleGender", resourceCulture);
            }
        }
        
        internal static string app_profile_errorRetrievingProfile {
            get {
                return ResourceManager.GetString("app-profile-errorRetrievingProfile", resourceCulture);
            }
        }
        
        internal static string app_profile_yourWeight {
            get {
                return ResourceManager.GetString("app-profile-yourWeight", resourceCulture);
            }
        }
        
        internal static string app_profile_yourHeight {
            get {
                return ResourceManager.GetString("app-profile-yourHeight", resourceCulture);
            }
        }
        
        internal static string app_profile_birthTitle {
            get {
                return ResourceManager.GetString("app-profile-birthTitle", resourceCulture);
            }
        }
        
        internal static string app_profile_editionTitle {
            get {
                return ResourceManager.GetString("app-profile-editionTitle", resourceCulture);
            }
        }
        
        internal static string app_profile_modifyProfilePicture {
            get {
                return ResourceManager.GetString("app-profile-modifyProfilePicture", resourceCulture);
            }
        }
        
        internal static string app_profile_selectSource {
            get {
                return ResourceManager.GetString("app-profile-selectSource", resourceCulture);
            }
        }
        
        internal static string app_profile_selectSourceText {
            get {
                return ResourceManager.GetString("app-profile-selectSourceText", resourceCulture);
            }
        }
        
        internal static string app_profile_camera {
            get {
                return ResourceManager.GetString("app-profile-camera", resourceCulture);
            }
        }
        
        internal static string app_profile_gallery {
            get {
                return ResourceManager.GetString("app-profile-gallery", resourceCulture);
            }
        }
        
        internal static string app_cancel {
            get {
                return ResourceManager.GetString("app-cancel", resourceCulture);
            }
        }
        
        internal static string app_profile_errorUpdating {
            get {
                return ResourceManager.GetString("app-profile-errorUpdating", resourceCulture);
            }
        }
        
        internal static string app_settings_title {
            get {
                return ResourceManager.GetString("app-settings-title", resourceCulture);
            }
        }
        
        internal static string app_settings_categoryGeneral {
            get {
                return ResourceManager.GetString("app-settings-categoryGeneral", resourceCulture);
            }
        }
        
        internal static string app_settings_categoryVoice {
            get {
                return ResourceManager.GetString("app-settings-categoryVoice", resourceCulture);
            }
        }
        
        internal static string app_settings_categoryBluetooth {
            get {
                return ResourceManager.GetString("app-settings-categoryBluetooth", resourceCulture);
            }
        }
        
        internal static string app_settings_categoryAccount {
            get {
                return ResourceManager.GetString("app-settings-categoryAccount", resourceCulture);
            }
        }
        
        internal static string app_settings_countdown {
            get {
                return ResourceManager.GetString("app-settings-countdown", resourceCulture);
            }
        }
        
        internal static string app_settings_lock {
            get {
                return ResourceManager.GetString("app-settings-lock", resourceCulture);
            }
        }
        
        internal static string app_settings_color {
            get {
                return ResourceManager.GetString("app-settings-color", resourceCulture);
            }
        }
        
        internal static string app_settings_vocalCoach {
            get {
                return ResourceManager.GetString("app-settings-vocalCoach", resourceCulture);
            }
        }
        
        internal static string app_settings_vocalNotification {
            get {
                return ResourceManager.GetString("app-settings-vocalNotification", resourceCulture);
            }
        }
        
        internal static string app_settings_vocalNotificationSubtitle {
            get {
                return ResourceManager.GetString("app-settings-vocalNotificationSubtitle", resourceCulture);
            }
        }
        
        internal static string app_settings_heartrate {
            get {
                return ResourceManager.GetString("app-settings-heartrate", resourceCulture);
            }
        }
        
        internal static string app_settings_heartrateSubtitle {
            get {
                return ResourceManager.GetString("app-settings-heartrateSubtitle", resourceCulture);
            }
        }
        
        internal static string app_settings_disconnect {
            get {
                return ResourceManager.GetString("app-settings-disconnect", resourceCulture);
            }
        }
        
        internal static string app_settings_colorTitle {
            get {
                return ResourceManager.GetString("app-settings-colorTitle", resourceCulture);
            }
        }
        
        internal static string app_settings_bluetoothTitle {
            get {
                return ResourceManager.GetString("app-settings-bluetoothTitle", resourceCulture);
            }
        }
        
        internal static string app_settings_hpm {
            get {
                return ResourceManager.GetString("app-settings-hpm", resourceCulture);
            }
        }
        
        internal static string app_settings_seachingDevice {
            get {
                return ResourceManager.GetString("app-settings-seachingDevice", resourceCulture);
            }
        }
        
        internal static string app_settings_heartrateNotification {
            get {
                return ResourceManager.GetString("app-settings-heartrateNotification", resourceCulture);
            }
        }
        
        internal static string app_settings_durationNotification {
            get {
                return ResourceManager.GetString("app-settings-durationNotification", resourceCulture);
            }
        }
        
        internal static string app_settings_distancePace {
            get {
                return ResourceManager.GetString("app-settings-distancePace", resourceCulture);
            }
        }
        
        internal static string app_settings_activate {
            get {
                return ResourceManager.GetString("app-settings-activate", resourceCulture);
            }
        }
        
        internal static string app_settings_frequency {
            get {
                return ResourceManager.GetString("app-settings-frequency", resourceCulture);
            }
        }
        
        internal static string app_settings_every {
            get {
                return ResourceManager.GetString("app-settings-every", resourceCulture);
            }
        }
        
        internal static string app_seconds {
            get {
                return ResourceManager.GetString("app-seconds", resourceCulture);
            }
        }
        
        internal static string app_profilePlan_title {
            get {
                return ResourceManager.GetString("app-profilePlan-title", resourceCulture);
            }
        }
        
        internal static string app_profilePlan_step {
            get {
                return ResourceManager.GetString("app-profilePlan-step", resourceCulture);
            }
        }
        
        internal static string app_profilePlan_text {
            get {
                return ResourceManager.GetString("app-profilePlan-text", resourceCulture);
            }
        }
        
        internal static string app_next {
            get {
                return ResourceManager.GetString("app-next", resourceCulture);
            }
        }
        
        internal static string app_profilePlan_restingHeartrate {
            get {
                return ResourceManager.GetString("app-profilePlan-restingHeartrate", resourceCulture);
            }
        }
        
        internal static string app_recentActivity_step {
            get {
                return ResourceManager.GetString("app-recentActivity-step", resourceCulture);
            }
        }
        
        internal static string app_recentActivity_title {
            get {
                return ResourceManager.GetString("app-recentActivity-title", resourceCulture);
            }
        }
        
        internal static string app_recentActivity_text {
            get {
                return ResourceManager.GetString("app-recentActivity-text", resourceCulture);
            }
        }
        
        internal static string app_recentActivity_perWeek {
            get {
                return ResourceManager.GetString("app-recentActivity-perWeek", resourceCulture);
            }
        }
        
        internal static string app_recentActivity_frequency {
            get {
                return ResourceManager.GetString("app-recentActivity-frequency", resourceCulture);
            }
        }
        
        internal static string app_recentActivity_minutPerDay {
            get {
                return ResourceManager.GetString("app-recentActivity-minutPerDay", resourceCulture);
            }
        }
        
        internal static string app_recentActivity_duration {
            get {
                return ResourceManager.GetString("app-recentActivity-duration", resourceCulture);
            }
        }
        
        internal static string app_availability_title {
            get {
                return ResourceManager.GetString("app-availability-title", resourceCulture);
            }
        }
        
        internal static string app_availability_step {
            get {
                return ResourceManager.GetString("app-availability-step", resourceCulture);
            }
        }
        
        internal static string app_availability_text {
            get {
                return ResourceManager.GetString("app-availability-text", resourceCulture);
            }
        }
        
        internal static string app_availability_day {
            get {
                return ResourceManager.GetString("app-availability-day", resourceCulture);
            }
        }
        
        internal static string app_availability_letFMF {
            get {
                return ResourceManager.GetString("app-availability-letFMF", resourceCulture);
            }
        }
        
        internal static string app_availability_doNotLetFMF {
            get {
                return ResourceManager.GetString("app-availability-doNotLetFMF", resourceCulture);
            }
        }
        
        internal static string app_information {
            get {
                return ResourceManager.GetString("app-information", resourceCulture);
            }
        }
        
        internal static string app_availability_restrictedMessage {
            get {
                return ResourceManager.GetString("app-availability-restrictedMessage", resourceCulture);
            }
        }
        
        internal static string app_day {
            get {
                return ResourceManager.GetString("app-day", resourceCulture);
            }
        }
        
        internal static string app_heartratePlan_titleScreen {
            get {
                return ResourceManager.GetString("app-heartratePlan-titleScreen", resourceCulture);
            }
        }
        
        internal static string app_heartratePlan_title {
            get {
                return ResourceManager.GetString("app-heartratePlan-title", resourceCulture);
            }
        }
        
        internal static string app_heartratePlan_text {
            get {
                return ResourceManager.GetString("app-heartratePlan-text", resourceCulture);
            }
        }
        
        internal static string app_heartratePlan_connect {
            get {
                return ResourceManager.GetString("app-heartratePlan-connect", resourceCulture);
            }
        }
        
        internal static string app_heartratePlan_dontHave {
            get {
                return ResourceManager.GetString("app-heartratePlan-dontHave", resourceCulture);
            }
        }
        
        internal static string app_stress_heatingTenMinuts {
            get {
                return ResourceManager.GetString("app-stress-heatingTenMinuts", resourceCulture);
            }
        }
        
        internal static string app_stress_hpm {
            get {
                return ResourceManager.GetString("app-stress-hpm", resourceCulture);
            }
        }
        
        internal static string app_stress_threeMinutTest {
            get {
                return ResourceManager.GetString("app-stress-threeMinutTest", resourceCulture);
            }
        }
        
        internal static string app_stress_sixMinutTest {
            get {
                return ResourceManager.GetString("app-stress-sixMinutTest", resourceCulture);
            }
        }
        
        internal static string app_stress_fullSpeed {
            get {
                return ResourceManager.GetString("app-stress-fullSpeed", resourceCulture);
            }
        }
        
        internal static string app_stress_welcomeMessage {
            get {
                return ResourceManager.GetString("app-stress-welcomeMessage", resourceCulture);
            }
        }
        
        internal static string app_stress_welcomeMessageWithoutHR {
            get {
                return ResourceManager.GetString("app-stress-welcomeMessageWithoutHR", resourceCulture);
            }
        }
        
        internal static string app_letsGo {
            get {
                return ResourceManager.GetString("app-letsGo", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_nineMinutLeftHeartrate {
            get {
                return ResourceManager.GetString("app-stress-speak-nineMinutLeftHeartrate", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_heightMinutLeftHeartrate {
            get {
                return ResourceManager.GetString("app-stress-speak-heightMinutLeftHeartrate", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_sevenMinutLeftHeartrate {
            get {
                return ResourceManager.GetString("app-stress-speak-sevenMinutLeftHeartrate", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_sixMinutLeftHeartrate {
            get {
                return ResourceManager.GetString("app-stress-speak-sixMinutLeftHeartrate", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_fiveMinutLeftHeartrate {
            get {
                return ResourceManager.GetString("app-stress-speak-fiveMinutLeftHeartrate", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_fourMinutLeftHeartrate {
            get {
                return ResourceManager.GetString("app-stress-speak-fourMinutLeftHeartrate", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_threeMinutLeftHeartrate {
            get {
                return ResourceManager.GetString("app-stress-speak-threeMinutLeftHeartrate", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_twoMinutLeftHeartrate {
            get {
                return ResourceManager.GetString("app-stress-speak-twoMinutLeftHeartrate", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_fiveMinutLeft {
            get {
                return ResourceManager.GetString("app-stress-speak-fiveMinutLeft", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_oneMinutLeftHeartrate {
            get {
                return ResourceManager.GetString("app-stress-speak-oneMinutLeftHeartrate", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_oneMinutLeft {
            get {
                return ResourceManager.GetString("app-stress-speak-oneMinutLeft", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_thirtySecondsLeftHeartrate {
            get {
                return ResourceManager.GetString("app-stress-speak-thirtySecondsLeftHeartrate", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_thirtySecondsLeft {
            get {
                return ResourceManager.GetString("app-stress-speak-thirtySecondsLeft", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_afterHeatingThreeMinuts {
            get {
                return ResourceManager.GetString("app-stress-speak-afterHeatingThreeMinuts", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_afterHeatingSixMinuts {
            get {
                return ResourceManager.GetString("app-stress-speak-afterHeatingSixMinuts", resourceCulture);
            }
        }
        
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
        
        internal static string app_subscription_trialSuccessful {
            get {
                return ResourceManager.GetString("app-subscription-trialSuccessful", resourceCulture);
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
        
        internal static string app_subscription_paiementChooseText {
            get {
                return ResourceManager.GetString("app-subscription-paiementChooseText", resourceCulture);
            }
        }
    }
}
