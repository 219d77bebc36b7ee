namespace LanneTra.Resources.Strings {
    internal partial class Resources_en_US {
        
        internal static string web_subscriptions_index_specschart_trainingplan {
            get {
                return ResourceManager.GetString("web_subscriptions_index_specschart_trainingplan", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_index_specschart_voicecoach {
            get {
                return ResourceManager.GetString("web_subscriptions_index_specschart_voicecoach", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_index_specschart_voiceinfo {
            get {
                return ResourceManager.GetString("web_subscriptions_index_specschart_voiceinfo", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_index_title {
            get {
                return ResourceManager.GetString("web_subscriptions_index_title", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_birthday_display {
            get {
                return ResourceManager.GetString("web_viewmodel_birthday_display", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_birthday_invalid {
            get {
                return ResourceManager.GetString("web_viewmodel_birthday_invalid", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_birthday_required {
            get {
                return ResourceManager.GetString("web_viewmodel_birthday_required", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_confirmpassword_display {
            get {
                return ResourceManager.GetString("web_viewmodel_confirmpassword_display", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_confirmpassword_invalid {
            get {
                return ResourceManager.GetString("web_viewmodel_confirmpassword_invalid", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_confirmpassword_required {
            get {
                return ResourceManager.GetString("web_viewmodel_confirmpassword_required", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_email_display {
            get {
                return ResourceManager.GetString("web_viewmodel_email_display", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_email_invalid {
            get {
                return ResourceManager.GetString("web_viewmodel_email_invalid", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_email_required {
            get {
                return ResourceManager.GetString("web_viewmodel_email_required", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_firstname_display {
            get {
                return ResourceManager.GetString("web_viewmodel_firstname_display", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_firstname_required {
            get {
                return ResourceManager.GetString("web_viewmodel_firstname_required", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_gender_display {
            get {
                return ResourceManager.GetString("web_viewmodel_gender_display", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_gender_required {
            get {
                return ResourceManager.GetString("web_viewmodel_gender_required", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_genereatecoachingplanviewmodel_distance_display {
            get {
                return ResourceManager.GetString("web_viewmodel_genereatecoachingplanviewmodel_distance_display", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_genereatecoachingplanviewmodel_distance_invalid {
            get {
                return ResourceManager.GetString("web_viewmodel_genereatecoachingplanviewmodel_distance_invalid", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_genereatecoachingplanviewmodel_distance_required {
            get {
                return ResourceManager.GetString("web_viewmodel_genereatecoachingplanviewmodel_distance_required", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_genereatecoachingplanviewmodel_eventdate_display {
            get {
                return ResourceManager.GetString("web_viewmodel_genereatecoachingplanviewmodel_eventdate_display", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_genereatecoachingplanviewmodel_maxheartrate_display {
            get {
                return ResourceManager.GetString("web_viewmodel_genereatecoachingplanviewmodel_maxheartrate_display", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_genereatecoachingplanviewmodel_maxheartrate_required {
            get {
                return ResourceManager.GetString("web_viewmodel_genereatecoachingplanviewmodel_maxheartrate_required", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_genereatecoachingplanviewmodel_restingheartrate_required {
            get {
                return ResourceManager.GetString("web_viewmodel_genereatecoachingplanviewmodel_restingheartrate_required", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_heartrate_display {
            get {
                return ResourceManager.GetString("web_viewmodel_heartrate_display", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_heartrate_invalid {
            get {
                return ResourceManager.GetString("web_viewmodel_heartrate_invalid", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_height_display {
            get {
                return ResourceManager.GetString("web_viewmodel_height_display", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_height_invalid {
            get {
                return ResourceManager.GetString("web_viewmodel_height_invalid", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_height_required {
            get {
                return ResourceManager.GetString("web_viewmodel_height_required", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_lastname_display {
            get {
                return ResourceManager.GetString("web_viewmodel_lastname_display", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_lastname_required {
            get {
                return ResourceManager.GetString("web_viewmodel_lastname_required", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_password_display {
            get {
                return ResourceManager.GetString("web_viewmodel_password_display", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_password_invalid {
            get {
                return ResourceManager.GetString("web_viewmodel_password_invalid", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_password_required {
            get {
                return ResourceManager.GetString("web_viewmodel_password_required", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_rememberme_display {
            get {
                return ResourceManager.GetString("web_viewmodel_rememberme_display", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_weight_display {
            get {
                return ResourceManager.GetString("web_viewmodel_weight_display", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_weight_invalid {
            get {
                return ResourceManager.GetString("web_viewmodel_weight_invalid", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_weight_required {
            get {
                return ResourceManager.GetString("web_viewmodel_weight_required", resourceCulture);
            }
        }
        
        internal static string web_shared_footerpartial_changeculture_title {
            get {
                return ResourceManager.GetString("web_shared_footerpartial_changeculture_title", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_stripemodal_buy {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_stripemodal_buy", resourceCulture);
            }
        }
        
        internal static string web_home_contact_sendbutton {
            get {
                return ResourceManager.GetString("web_home_contact_sendbutton", resourceCulture);
            }
        }
        
        internal static string web_home_contact_text {
            get {
                return ResourceManager.GetString("web_home_contact_text", resourceCulture);
            }
        }
        
        internal static string web_home_contact_text_br {
            get {
                return ResourceManager.GetString("web_home_contact_text_br", resourceCulture);
            }
        }
        
        internal static string web_home_contact_text_signature {
            get {
                return ResourceManager.GetString("web_home_contact_text_signature", resourceCulture);
            }
        }
        
        internal static string web_home_contact_title {
            get {
                return ResourceManager.GetString("web_home_contact_title", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_message_display {
            get {
                return ResourceManager.GetString("web_viewmodel_message_display", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_message_required {
            get {
                return ResourceManager.GetString("web_viewmodel_message_required", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_name_display {
            get {
                return ResourceManager.GetString("web_viewmodel_name_display", resourceCulture);
            }
        }
        
        internal static string web_viewmodel_subject_display {
            get {
                return ResourceManager.GetString("web_viewmodel_subject_display", resourceCulture);
            }
        }
        
        internal static string web_homecontroller_alerts_filleverythingin {
            get {
                return ResourceManager.GetString("web_homecontroller_alerts_filleverythingin", resourceCulture);
            }
        }
        
        internal static string web_homecontroller_alerts_sentcontactmessage {
            get {
                return ResourceManager.GetString("web_homecontroller_alerts_sentcontactmessage", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_index_pricing_description_customization {
            get {
                return ResourceManager.GetString("web_subscriptions_index_pricing_description_customization", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_index_pricing_description_facebook_share {
            get {
                return ResourceManager.GetString("web_subscriptions_index_pricing_description_facebook_share", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_index_pricing_description_goal_program {
            get {
                return ResourceManager.GetString("web_subscriptions_index_pricing_description_goal_program", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_index_pricing_description_online_sync {
            get {
                return ResourceManager.GetString("web_subscriptions_index_pricing_description_online_sync", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_index_pricing_description_stay_fit_program {
            get {
                return ResourceManager.GetString("web_subscriptions_index_pricing_description_stay_fit_program", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_index_pricing_free {
            get {
                return ResourceManager.GetString("web_subscriptions_index_pricing_free", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_index_pricing_modal_cancel {
            get {
                return ResourceManager.GetString("web_subscriptions_index_pricing_modal_cancel", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_index_pricing_modal_coupon_field {
            get {
                return ResourceManager.GetString("web_subscriptions_index_pricing_modal_coupon_field", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_index_pricing_modal_description {
            get {
                return ResourceManager.GetString("web_subscriptions_index_pricing_modal_description", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_index_pricing_modal_disclamer {
            get {
                return ResourceManager.GetString("web_subscriptions_index_pricing_modal_disclamer", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_index_pricing_modal_disclamer_link {
            get {
                return ResourceManager.GetString("web_subscriptions_index_pricing_modal_disclamer_link", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_index_pricing_modal_ok {
            get {
                return ResourceManager.GetString("web_subscriptions_index_pricing_modal_ok", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_index_pricing_modal_price {
            get {
                return ResourceManager.GetString("web_subscriptions_index_pricing_modal_price", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_index_pricing_modal_title_easy {
            get {
                return ResourceManager.GetString("web_subscriptions_index_pricing_modal_title_easy", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_index_pricing_modal_title_smart_monthly {
            get {
                return ResourceManager.GetString("web_subscriptions_index_pricing_modal_title_smart_monthly", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_index_pricing_modal_title_smart_yearly {
            get {
                return ResourceManager.GetString("web_subscriptions_index_pricing_modal_title_smart_yearly", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_index_pricing_monthly {
            get {
                return ResourceManager.GetString("web_subscriptions_index_pricing_monthly", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_index_pricing_subscribe_button {
            get {
                return ResourceManager.GetString("web_subscriptions_index_pricing_subscribe_button", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_index_pricing_yearly {
            get {
                return ResourceManager.GetString("web_subscriptions_index_pricing_yearly", resourceCulture);
            }
        }
        
        internal static string web_subscriptions_index_pricing_yearly_subscription {
            get {
                return ResourceManager.GetString("web_subscriptions_index_pricing_yearly_subscription", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_missing_header {
            get {
                return ResourceManager.GetString("web_coachingplan_missing_header", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_missing_instructions {
            get {
                return ResourceManager.GetString("web_coachingplan_missing_instructions", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_missing_title {
            get {
                return ResourceManager.GetString("web_coachingplan_missing_title", resourceCulture);
            }
        }
        
        internal static string web_enums_subscriptiontype_easy {
            get {
                return ResourceManager.GetString("web_enums_subscriptiontype_easy", resourceCulture);
            }
        }
        
        internal static string web_enums_subscriptiontype_smart_monthly {
            get {
                return ResourceManager.GetString("web_enums_subscriptiontype_smart_monthly", resourceCulture);
            }
        }
        
        internal static string web_enums_subscriptiontype_smart_yearly {
            get {
                return ResourceManager.GetString("web_enums_subscriptiontype_smart_yearly", resourceCulture);
            }
        }
        
        internal static string web_subscriptionscontroller_alerts_subscribe_same_offer {
            get {
                return ResourceManager.GetString("web_subscriptionscontroller_alerts_subscribe_same_offer", resourceCulture);
            }
        }
        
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
        
        internal static string app_subscription_youHaveSubYet {
            get {
                return ResourceManager.GetString("app-subscription-youHaveSubYet", resourceCulture);
            }
        }
        
        internal static string app_subscription_startingOffer {
            get {
                return ResourceManager.GetString("app-subscription-startingOffer", resourceCulture);
            }
        }
        
        internal static string app_subscription_description {
            get {
                return ResourceManager.GetString("app-subscription-description", resourceCulture);
            }
        }
        
        internal static string app_subscription_monthly {
            get {
                return ResourceManager.GetString("app-subscription-monthly", resourceCulture);
            }
        }
        
        internal static string app_subscription_yearly {
            get {
                return ResourceManager.GetString("app-subscription-yearly", resourceCulture);
            }
        }
        
        internal static string app_subscription_yearlyFormula {
            get {
                return ResourceManager.GetString("app-subscription-yearlyFormula", resourceCulture);
            }
        }
        
        internal static string app_feature_freerun {
            get {
                return ResourceManager.GetString("app-feature-freerun", resourceCulture);
            }
        }
        
        internal static string app_feature_voiceCoach {
            get {
                return ResourceManager.GetString("app-feature-voiceCoach", resourceCulture);
            }
        }
        
        internal static string app_feature_runningImprovement {
            get {
                return ResourceManager.GetString("app-feature-runningImprovement", resourceCulture);
            }
        }
        
        internal static string app_feature_fiveTen {
            get {
                return ResourceManager.GetString("app-feature-fiveTen", resourceCulture);
            }
        }
        
        internal static string app_feature_halfMarathon {
            get {
                return ResourceManager.GetString("app-feature-halfMarathon", resourceCulture);
            }
        }
        
        internal static string app_feature_marathon {
            get {
                return ResourceManager.GetString("app-feature-marathon", resourceCulture);
            }
        }
        
        internal static string app_feature_heartRate {
            get {
                return ResourceManager.GetString("app-feature-heartRate", resourceCulture);
            }
        }
        
        internal static string app_feature_customisation {
            get {
                return ResourceManager.GetString("app-feature-customisation", resourceCulture);
            }
        }
        
        internal static string app_planGoal_title {
            get {
                return ResourceManager.GetString("app-planGoal-title", resourceCulture);
            }
        }
        
        internal static string app_planGoal_description {
            get {
                return ResourceManager.GetString("app-planGoal-description", resourceCulture);
            }
        }
        
        internal static string app_planGoal_runningImprovement {
            get {
                return ResourceManager.GetString("app-planGoal-runningImprovement", resourceCulture);
            }
        }
        
        internal static string app_planGoal_fiveTen {
            get {
                return ResourceManager.GetString("app-planGoal-fiveTen", resourceCulture);
            }
        }
        
        internal static string app_planGoal_halfMarathon {
            get {
                return ResourceManager.GetString("app-planGoal-halfMarathon", resourceCulture);
            }
        }
        
        internal static string app_planGoal_marathon {
            get {
                return ResourceManager.GetString("app-planGoal-marathon", resourceCulture);
            }
        }
        
        internal static string app_subscription_freeMonth {
            get {
                return ResourceManager.GetString("app-subscription-freeMonth", resourceCulture);
            }
        }
        
        internal static string app_stress_generateLaterProposal {
            get {
                return ResourceManager.GetString("app-stress-generateLaterProposal", resourceCulture);
            }
        }
        
        internal static string app_stress_useOldStressTest {
            get {
                return ResourceManager.GetString("app-stress-useOldStressTest", resourceCulture);
            }
        }
        
        internal static string app_register_connectivityIssue {
            get {
                return ResourceManager.GetString("app-register-connectivityIssue", resourceCulture);
            }
        }
        
        internal static string app_subscription_freeTrial {
            get {
                return ResourceManager.GetString("app-subscription-freeTrial", resourceCulture);
            }
        }
        
        internal static string app_subscription_oneMonth {
            get {
                return ResourceManager.GetString("app-subscription-oneMonth", resourceCulture);
            }
        }
        
        internal static string app_subscription_buildNow {
            get {
                return ResourceManager.GetString("app-subscription-buildNow", resourceCulture);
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
        
        internal static string app_settings_bluetooth_title {
            get {
                return ResourceManager.GetString("app-settings-bluetooth-title", resourceCulture);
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
        
        internal static string app_stress_speak_longExercisePart2 {
            get {
                return ResourceManager.GetString("app-stress-speak-longExercisePart2", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_longRestPart2 {
            get {
                return ResourceManager.GetString("app-stress-speak-longRestPart2", resourceCulture);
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
    }
}
