namespace LanneTra.Resources.Strings {
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée pour les recherches de chaînes localisées, etc.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    internal partial class Resources_fr_BE {
        
        internal static string app_subscription_paiementChooseTitle {
            get {
                return ResourceManager.GetString("app-subscription-paiementChooseTitle", resourceCulture);
            }
        }

        internal static string app_subscription_paiementChooseImprovement {
            get {
                return ResourceManager.GetString("app-subscription-paiementChooseImprovement", resourceCulture);
            }
        }

        internal static string app_subscription_paiementChooseGoal {
            get {
                return ResourceManager.GetString("app-subscription-paiementChooseGoal", resourceCulture);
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

        internal static string app_refused {
            get {
                return ResourceManager.GetString("app-refused", resourceCulture);
            }
        }

        internal static string app_share_refused {
            get {
                return ResourceManager.GetString("app-share-refused", resourceCulture);
            }
        }

        internal static string app_profilePlan_restingHeartrateInfo {
            get {
                return ResourceManager.GetString("app-profilePlan-restingHeartrateInfo", resourceCulture);
            }
        }

        internal static string app_availability_letFmfExplanation {
            get {
                return ResourceManager.GetString("app-availability-letFmfExplanation", resourceCulture);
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

        internal static string app_stress_tutoHeating1 {
            get {
                return ResourceManager.GetString("app-stress-tutoHeating1", resourceCulture);
            }
        }

        internal static string app_stress_tutoHeating2 {
            get {
                return ResourceManager.GetString("app-stress-tutoHeating2", resourceCulture);
            }
        }

        internal static string app_stress_tutoHeating3 {
            get {
                return ResourceManager.GetString("app-stress-tutoHeating3", resourceCulture);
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

        internal static string app_contentWeek_weeksBeforeChallenge {
            get {
                return ResourceManager.GetString("app-contentWeek-weeksBeforeChallenge", resourceCulture);
            }
        }

        internal static string app_contentWeek_weekBeforeChallenge {
            get {
                return ResourceManager.GetString("app-contentWeek-weekBeforeChallenge", resourceCulture);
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

        internal static string web_activities_details_activity_date {
            get {
                return ResourceManager.GetString("web_activities_details_activity_date", resourceCulture);
            }
        }

        internal static string web_activities_details_activity_delete {
            get {
                return ResourceManager.GetString("web_activities_details_activity_delete", resourceCulture);
            }
        }

        internal static string web_activities_details_activity_deletemodal_cancelbutton {
            get {
                return ResourceManager.GetString("web_activities_details_activity_deletemodal_cancelbutton", resourceCulture);
            }
        }

        internal static string web_activities_details_activity_deletemodal_okbutton {
            get {
                return ResourceManager.GetString("web_activities_details_activity_deletemodal_okbutton", resourceCulture);
            }
        }

        internal static string web_activities_details_activity_deletemodal_title {
            get {
                return ResourceManager.GetString("web_activities_details_activity_deletemodal_title", resourceCulture);
            }
        }

        internal static string web_activities_details_activity_distance {
            get {
                return ResourceManager.GetString("web_activities_details_activity_distance", resourceCulture);
            }
        }

        internal static string web_activities_details_activity_duration {
            get {
                return ResourceManager.GetString("web_activities_details_activity_duration", resourceCulture);
            }
        }

        internal static string web_activities_details_activity_facebookmodal_body {
            get {
                return ResourceManager.GetString("web_activities_details_activity_facebookmodal_body", resourceCulture);
            }
        }

        internal static string web_activities_details_activity_facebookmodal_cancelbutton {
            get {
                return ResourceManager.GetString("web_activities_details_activity_facebookmodal_cancelbutton", resourceCulture);
            }
        }

        internal static string web_activities_details_activity_facebookmodal_sharebutton {
            get {
                return ResourceManager.GetString("web_activities_details_activity_facebookmodal_sharebutton", resourceCulture);
            }
        }

        internal static string web_activities_details_activity_facebookmodal_title {
            get {
                return ResourceManager.GetString("web_activities_details_activity_facebookmodal_title", resourceCulture);
            }
        }

        internal static string web_activities_details_activity_heartrate {
            get {
                return ResourceManager.GetString("web_activities_details_activity_heartrate", resourceCulture);
            }
        }

        internal static string web_activities_details_activity_max {
            get {
                return ResourceManager.GetString("web_activities_details_activity_max", resourceCulture);
            }
        }

        internal static string web_activities_details_activity_pace {
            get {
                return ResourceManager.GetString("web_activities_details_activity_pace", resourceCulture);
            }
        }

        internal static string web_activities_details_activity_share {
            get {
                return ResourceManager.GetString("web_activities_details_activity_share", resourceCulture);
            }
        }

        internal static string web_activities_details_activity_speed {
            get {
                return ResourceManager.GetString("web_activities_details_activity_speed", resourceCulture);
            }
        }

        internal static string web_activities_details_backbutton {
            get {
                return ResourceManager.GetString("web_activities_details_backbutton", resourceCulture);
            }
        }

        internal static string web_activities_details_title {
            get {
                return ResourceManager.GetString("web_activities_details_title", resourceCulture);
            }
        }

        internal static string web_activities_index_list_avgheartrate {
            get {
                return ResourceManager.GetString("web_activities_index_list_avgheartrate", resourceCulture);
            }
        }

        internal static string web_activities_index_list_date {
            get {
                return ResourceManager.GetString("web_activities_index_list_date", resourceCulture);
            }
        }

        internal static string web_activities_index_list_distance {
            get {
                return ResourceManager.GetString("web_activities_index_list_distance", resourceCulture);
            }
        }

        internal static string web_activities_index_list_duration {
            get {
                return ResourceManager.GetString("web_activities_index_list_duration", resourceCulture);
            }
        }

        internal static string web_activities_index_list_pace {
            get {
                return ResourceManager.GetString("web_activities_index_list_pace", resourceCulture);
            }
        }

        internal static string web_activities_index_title {
            get {
                return ResourceManager.GetString("web_activities_index_title", resourceCulture);
            }
        }

        internal static string web_coachingplancontroller_alerts_cantdelete_alreadydeleted {
            get {
                return ResourceManager.GetString("web_coachingplancontroller_alerts_cantdelete_alreadydeleted", resourceCulture);
            }
        }

        internal static string web_coachingplancontroller_alerts_cantdelete_inexisting {
            get {
                return ResourceManager.GetString("web_coachingplancontroller_alerts_cantdelete_inexisting", resourceCulture);
            }
        }

        internal static string web_coachingplancontroller_alerts_cantdelete_noplan {
            get {
                return ResourceManager.GetString("web_coachingplancontroller_alerts_cantdelete_noplan", resourceCulture);
            }
        }

        internal static string web_coachingplancontroller_alerts_deletedplan {
            get {
                return ResourceManager.GetString("web_coachingplancontroller_alerts_deletedplan", resourceCulture);
            }
        }

        internal static string web_coachingplancontroller_alerts_expiredplan {
            get {
                return ResourceManager.GetString("web_coachingplancontroller_alerts_expiredplan", resourceCulture);
            }
        }

        internal static string web_coachingplancontroller_alerts_filleverything {
            get {
                return ResourceManager.GetString("web_coachingplancontroller_alerts_filleverything", resourceCulture);
            }
        }

        internal static string web_coachingplancontroller_alerts_generatedcoachingplan {
            get {
                return ResourceManager.GetString("web_coachingplancontroller_alerts_generatedcoachingplan", resourceCulture);
            }
        }

        internal static string web_coachingplancontroller_alerts_generatedcoachingplanerror {
            get {
                return ResourceManager.GetString("web_coachingplancontroller_alerts_generatedcoachingplanerror", resourceCulture);
            }
        }

        internal static string web_coachingplancontroller_alerts_generationlimit {
            get {
                return ResourceManager.GetString("web_coachingplancontroller_alerts_generationlimit", resourceCulture);
            }
        }

        internal static string web_coachingplancontroller_alerts_generationlimithit {
            get {
                return ResourceManager.GetString("web_coachingplancontroller_alerts_generationlimithit", resourceCulture);
            }
        }

        internal static string web_coachingplancontroller_alerts_noactiveplan {
            get {
                return ResourceManager.GetString("web_coachingplancontroller_alerts_noactiveplan", resourceCulture);
            }
        }

        internal static string web_coachingplancontroller_alerts_noactivesubscription {
            get {
                return ResourceManager.GetString("web_coachingplancontroller_alerts_noactivesubscription", resourceCulture);
            }
        }

        internal static string web_coachingplancontroller_alerts_noplan {
            get {
                return ResourceManager.GetString("web_coachingplancontroller_alerts_noplan", resourceCulture);
            }
        }

        internal static string web_coachingplancontroller_alerts_nosubscription {
            get {
                return ResourceManager.GetString("web_coachingplancontroller_alerts_nosubscription", resourceCulture);
            }
        }

        internal static string web_coachingplancontroller_alerts_planupdated {
            get {
                return ResourceManager.GetString("web_coachingplancontroller_alerts_planupdated", resourceCulture);
            }
        }

        internal static string web_coachingplancontroller_alerts_planupdateerror {
            get {
                return ResourceManager.GetString("web_coachingplancontroller_alerts_planupdateerror", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_day {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_day", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_generatebutton {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_generatebutton", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_header {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_header", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_pagetitle {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_pagetitle", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step1_form_birthday_datavaldate {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step1_form_birthday_datavaldate", resourceCulture);
            }
        }


        internal static string web_coachingplan_generate_step1_form_restheartrate_tooltip {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step1_form_restheartrate_tooltip", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step1_help {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step1_help", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step1_title {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step1_title", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step2_daysaweek {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step2_daysaweek", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step2_help {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step2_help", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step2_minutesaday {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step2_minutesaday", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step2_title {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step2_title", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step3_chooseyourself {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step3_chooseyourself", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step3_daysaweek {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step3_daysaweek", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step3_help {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step3_help", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step3_letlannetrachoose {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step3_letlannetrachoose", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step3_minutesaday {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step3_minutesaday", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step3_title {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step3_title", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step4bis_disclamer {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step4bis_disclamer", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step4bis_help {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step4bis_help", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step4bis_radio1 {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step4bis_radio1", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step4bis_radio2 {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step4bis_radio2", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step4bis_title {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step4bis_title", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step4_test1 {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step4_test1", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step4_test2 {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step4_test2", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step4_test3 {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step4_test3", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step4_testresults_bpm {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step4_testresults_bpm", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step4_testresults_bpm_tooltip1 {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step4_testresults_bpm_tooltip1", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step4_testresults_bpm_tooltip2 {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step4_testresults_bpm_tooltip2", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step4_testresults_distance {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step4_testresults_distance", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step4_testresults_distance_tooltip {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step4_testresults_distance_tooltip", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step4_title {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step4_title", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step4_warmup1 {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step4_warmup1", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step4_warmup2 {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step4_warmup2", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step4_warmup3 {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step4_warmup3", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_step5_title {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_step5_title", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_warmupmodal_1 {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_warmupmodal_1", resourceCulture);
            }
        }

        internal static string web_coachingplan_generate_warmupmodal_2 {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_warmupmodal_2", resourceCulture);
            }
        }
    }
}
