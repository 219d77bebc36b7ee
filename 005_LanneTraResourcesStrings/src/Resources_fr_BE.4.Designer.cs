namespace LanneTra.Resources.Strings {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    internal partial class Resources_fr_BE {
        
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
                return Resources_fr_BE.ResourceManager.GetString("app-summary-freerun-hour", resourceCulture);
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
        
        internal static string app_share_withoutMark {
            get {
                return ResourceManager.GetString("app-share-withoutMark", resourceCulture);
            }
        }

        internal static string app_share_sortOfShare {
            get {
                return ResourceManager.GetString("app-share-sortOfShare", resourceCulture);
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
        
        internal static string web_footer_conditions {
            get {
                return ResourceManager.GetString("web_footer_conditions", resourceCulture);
            }
        }
        
        internal static string web_footer_newsletter_description {
            get {
                return ResourceManager.GetString("web_footer_newsletter_description", resourceCulture);
            }
        }
        
        internal static string web_footer_newsletter_name {
            get {
                return ResourceManager.GetString("web_footer_newsletter_name", resourceCulture);
            }
        }
        
        internal static string web_home_indexv2_title {
            get {
                return ResourceManager.GetString("web_home_indexv2_title", resourceCulture);
            }
        }
        
        internal static string web_home_index_features_feedback_description {
            get {
                return ResourceManager.GetString("web_home_index_features_feedback_description", resourceCulture);
            }
        }
        
        internal static string web_home_index_features_feedback_title {
            get {
                return ResourceManager.GetString("web_home_index_features_feedback_title", resourceCulture);
            }
        }
        
        internal static string web_home_index_features_level_description {
            get {
                return ResourceManager.GetString("web_home_index_features_level_description", resourceCulture);
            }
        }
        
        internal static string web_home_index_features_level_title {
            get {
                return ResourceManager.GetString("web_home_index_features_level_title", resourceCulture);
            }
        }
        
        internal static string web_home_index_features_maintitle_yourtrainingplan {
            get {
                return ResourceManager.GetString("web_home_index_features_maintitle_yourtrainingplan", resourceCulture);
            }
        }
        
        internal static string web_home_index_features_performanceprediction_description {
            get {
                return ResourceManager.GetString("web_home_index_features_performanceprediction_description", resourceCulture);
            }
        }
        
        internal static string web_home_index_features_performanceprediction_title {
            get {
                return ResourceManager.GetString("web_home_index_features_performanceprediction_title", resourceCulture);
            }
        }
        
        internal static string web_home_index_features_subtitle_tailoredplan {
            get {
                return ResourceManager.GetString("web_home_index_features_subtitle_tailoredplan", resourceCulture);
            }
        }
        
        internal static string web_home_index_features_test_description {
            get {
                return ResourceManager.GetString("web_home_index_features_test_description", resourceCulture);
            }
        }
        
        internal static string web_home_index_features_test_title {
            get {
                return ResourceManager.GetString("web_home_index_features_test_title", resourceCulture);
            }
        }
        
        internal static string web_home_index_features_uniquemethod_description {
            get {
                return ResourceManager.GetString("web_home_index_features_uniquemethod_description", resourceCulture);
            }
        }
        
        internal static string web_home_index_features_uniquemethod_title {
            get {
                return ResourceManager.GetString("web_home_index_features_uniquemethod_title", resourceCulture);
            }
        }
        
        internal static string web_home_index_features_voicecoach_description {
            get {
                return ResourceManager.GetString("web_home_index_features_voicecoach_description", resourceCulture);
            }
        }
        
        internal static string web_home_index_features_voicecoach_title {
            get {
                return ResourceManager.GetString("web_home_index_features_voicecoach_title", resourceCulture);
            }
        }
        
        internal static string web_home_index_heartratemonitor_description {
            get {
                return ResourceManager.GetString("web_home_index_heartratemonitor_description", resourceCulture);
            }
        }
        
        internal static string web_home_index_heartratemonitor_title {
            get {
                return ResourceManager.GetString("web_home_index_heartratemonitor_title", resourceCulture);
            }
        }
        
        internal static string web_home_index_hometop_maintitle_freepotential {
            get {
                return ResourceManager.GetString("web_home_index_hometop_maintitle_freepotential", resourceCulture);
            }
        }
        
        internal static string web_home_index_hometop_startnow_button {
            get {
                return ResourceManager.GetString("web_home_index_hometop_startnow_button", resourceCulture);
            }
        }
        
        internal static string web_home_index_hometop_subtitle_progressfast {
            get {
                return ResourceManager.GetString("web_home_index_hometop_subtitle_progressfast", resourceCulture);
            }
        }
        
        internal static string web_home_index_markets_appavailable {
            get {
                return ResourceManager.GetString("web_home_index_markets_appavailable", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_3monthtrial {
            get {
                return ResourceManager.GetString("web_home_index_offers_3monthtrial", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_button_connection {
            get {
                return ResourceManager.GetString("web_home_index_offers_button_connection", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_button_downloadapp {
            get {
                return ResourceManager.GetString("web_home_index_offers_button_downloadapp", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_button_subscribe {
            get {
                return ResourceManager.GetString("web_home_index_offers_button_subscribe", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_button_tryforfree {
            get {
                return ResourceManager.GetString("web_home_index_offers_button_tryforfree", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_features_cloudstorage {
            get {
                return ResourceManager.GetString("web_home_index_offers_features_cloudstorage", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_features_heartrate {
            get {
                return ResourceManager.GetString("web_home_index_offers_features_heartrate", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_features_performanceprediction {
            get {
                return ResourceManager.GetString("web_home_index_offers_features_performanceprediction", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_features_progressionfeedback {
            get {
                return ResourceManager.GetString("web_home_index_offers_features_progressionfeedback", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_features_test {
            get {
                return ResourceManager.GetString("web_home_index_offers_features_test", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_features_trainingprogram {
            get {
                return ResourceManager.GetString("web_home_index_offers_features_trainingprogram", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_features_voicecoach {
            get {
                return ResourceManager.GetString("web_home_index_offers_features_voicecoach", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_features_voicefeedback {
            get {
                return ResourceManager.GetString("web_home_index_offers_features_voicefeedback", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_free {
            get {
                return ResourceManager.GetString("web_home_index_offers_free", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_maintitle_ouroffers {
            get {
                return ResourceManager.GetString("web_home_index_offers_maintitle_ouroffers", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_month {
            get {
                return ResourceManager.GetString("web_home_index_offers_month", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_or {
            get {
                return ResourceManager.GetString("web_home_index_offers_or", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_paymentmodal_changetoyearly {
            get {
                return ResourceManager.GetString("web_home_index_offers_paymentmodal_changetoyearly", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_paymentmodal_invalidcode {
            get {
                return ResourceManager.GetString("web_home_index_offers_paymentmodal_invalidcode", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_paymentmodal_partnercode {
            get {
                return ResourceManager.GetString("web_home_index_offers_paymentmodal_partnercode", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_paymentmodal_price {
            get {
                return ResourceManager.GetString("web_home_index_offers_paymentmodal_price", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_paymentmodal_submitcode {
            get {
                return ResourceManager.GetString("web_home_index_offers_paymentmodal_submitcode", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_paymentmodal_title_monthly {
            get {
                return ResourceManager.GetString("web_home_index_offers_paymentmodal_title_monthly", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_paymentmodal_title_yearly {
            get {
                return ResourceManager.GetString("web_home_index_offers_paymentmodal_title_yearly", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_paymentmodal_validcode {
            get {
                return ResourceManager.GetString("web_home_index_offers_paymentmodal_validcode", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_stripe_monthlyoffer {
            get {
                return ResourceManager.GetString("web_home_index_offers_stripe_monthlyoffer", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_stripe_subscribe {
            get {
                return ResourceManager.GetString("web_home_index_offers_stripe_subscribe", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_stripe_yearlyoffer {
            get {
                return ResourceManager.GetString("web_home_index_offers_stripe_yearlyoffer", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_subtitle_trial {
            get {
                return ResourceManager.GetString("web_home_index_offers_subtitle_trial", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_year {
            get {
                return ResourceManager.GetString("web_home_index_offers_year", resourceCulture);
            }
        }
        
        internal static string web_home_index_team_david_description {
            get {
                return ResourceManager.GetString("web_home_index_team_tom_description", resourceCulture);
            }
        }
        
        internal static string web_home_index_team_fernand_description {
            get {
                return ResourceManager.GetString("web_home_index_team_henri_description", resourceCulture);
            }
        }
        
        internal static string web_home_index_team_function_cofounder {
            get {
                return ResourceManager.GetString("web_home_index_team_function_cofounder", resourceCulture);
            }
        }
        
        internal static string web_home_index_team_function_softwareengineer {
            get {
                return ResourceManager.GetString("web_home_index_team_function_softwareengineer", resourceCulture);
            }
        }
        
        internal static string web_home_index_team_function_sportsadvisor {
            get {
                return ResourceManager.GetString("web_home_index_team_function_sportsadvisor", resourceCulture);
            }
        }
        
        internal static string web_home_index_team_dalnolio_description {
            get {
                return ResourceManager.GetString("web_home_index_team_hugoleroy_description", resourceCulture);
            }
        }
        
        internal static string web_home_index_team_laurent_description {
            get {
                return ResourceManager.GetString("web_home_index_team_pierre_description", resourceCulture);
            }
        }
        
        internal static string web_home_index_team_maintitle {
            get {
                return ResourceManager.GetString("web_home_index_team_maintitle", resourceCulture);
            }
        }
        
        internal static string web_home_index_team_subtitle {
            get {
                return ResourceManager.GetString("web_home_index_team_subtitle", resourceCulture);
            }
        }
        
        internal static string web_home_index_team_minolio_description {
            get {
                return ResourceManager.GetString("web_home_index_team_marcdupont_description", resourceCulture);
            }
        }
        
        internal static string web_home_index_team_oblevio_description {
            get {
                return ResourceManager.GetString("web_home_index_team_lucbernard_description", resourceCulture);
            }
        }
        
        internal static string web_home_index_testimonials_velvenix_testimonial {
            get {
                return ResourceManager.GetString("web_home_index_testimonials_claireblanc_testimonial", resourceCulture);
            }
        }
        
        internal static string web_home_index_testimonials_sylenix_testimonial {
            get {
                return ResourceManager.GetString("web_home_index_testimonials_juliemoreau_testimonial", resourceCulture);
            }
        }
        
        internal static string web_home_index_testimonials_mirilio_testimonial {
            get {
                return ResourceManager.GetString("web_home_index_testimonials_tomgirard_testimonial", resourceCulture);
            }
        }
        
        internal static string web_home_index_testimonials_readmore {
            get {
                return ResourceManager.GetString("web_home_index_testimonials_readmore", resourceCulture);
            }
        }
        
        internal static string web_home_index_testimonials_stephane_testimonial {
            get {
                return ResourceManager.GetString("web_home_index_testimonials_nicolas_testimonial", resourceCulture);
            }
        }
        
        internal static string web_home_index_testimonials_title {
            get {
                return ResourceManager.GetString("web_home_index_testimonials_title", resourceCulture);
            }
        }
        
        internal static string web_home_index_video_ourvideo {
            get {
                return ResourceManager.GetString("web_home_index_video_ourvideo", resourceCulture);
            }
        }

        internal static string web_layout_fenvavan_meta_description {
            get {
                return ResourceManager.GetString("web_layout_fenvavan_meta_description", resourceCulture);
            }
        }
        
        internal static string web_layout_fenvavan_meta_keywords {
            get {
                return ResourceManager.GetString("web_layout_fenvavan_meta_keywords", resourceCulture);
            }
        }
        
        internal static string web_navbar_blog {
            get {
                return ResourceManager.GetString("web_navbar_blog", resourceCulture);
            }
        }
        
        internal static string web_navbar_connection_connected {
            get {
                return ResourceManager.GetString("web_navbar_connection_connected", resourceCulture);
            }
        }
        
        internal static string web_navbar_connection_notconnected {
            get {
                return ResourceManager.GetString("web_navbar_connection_notconnected", resourceCulture);
            }
        }
        
        internal static string web_navbar_features {
            get {
                return ResourceManager.GetString("web_navbar_features", resourceCulture);
            }
        }
        
        internal static string web_navbar_offers {
            get {
                return ResourceManager.GetString("web_navbar_offers", resourceCulture);
            }
        }
        
        internal static string web_navbar_team {
            get {
                return ResourceManager.GetString("web_navbar_team", resourceCulture);
            }
        }
        
        internal static string web_navbar_testimonials {
            get {
                return ResourceManager.GetString("web_navbar_testimonials", resourceCulture);
            }
        }

        internal static string web_event_aboutlannetra_accuracy {
            get {
                return ResourceManager.GetString("web_event_aboutlannetra_accuracy", resourceCulture);
            }
        }
        
        internal static string web_event_aboutlannetra_and {
            get {
                return ResourceManager.GetString("web_event_aboutlannetra_and", resourceCulture);
            }
        }
        
        internal static string web_event_aboutlannetra_availability {
            get {
                return ResourceManager.GetString("web_event_aboutlannetra_availability", resourceCulture);
            }
        }
        
        internal static string web_event_aboutlannetra_get {
            get {
                return ResourceManager.GetString("web_event_aboutlannetra_get", resourceCulture);
            }
        }
        
        internal static string web_event_aboutlannetra_guaranteedprogression {
            get {
                return ResourceManager.GetString("web_event_aboutlannetra_guaranteedprogression", resourceCulture);
            }
        }
        
        internal static string web_event_aboutlannetra_heartratemonitor {
            get {
                return ResourceManager.GetString("web_event_aboutlannetra_heartratemonitor", resourceCulture);
            }
        }
        
        internal static string web_event_aboutlannetra_reevaluation {
            get {
                return ResourceManager.GetString("web_event_aboutlannetra_reevaluation", resourceCulture);
            }
        }
        
        internal static string web_event_aboutlannetra_smartphone {
            get {
                return ResourceManager.GetString("web_event_aboutlannetra_smartphone", resourceCulture);
            }
        }
        
        internal static string web_event_aboutlannetra_tailoredplan {
            get {
                return ResourceManager.GetString("web_event_aboutlannetra_tailoredplan", resourceCulture);
            }
        }
        
        internal static string web_event_aboutlannetra_test {
            get {
                return ResourceManager.GetString("web_event_aboutlannetra_test", resourceCulture);
            }
        }
        
        internal static string web_event_aboutlannetra_timeprediction {
            get {
                return ResourceManager.GetString("web_event_aboutlannetra_timeprediction", resourceCulture);
            }
        }
        
        internal static string web_event_aboutlannetra_whatisit {
            get {
                return ResourceManager.GetString("web_event_aboutlannetra_whatisit", resourceCulture);
            }
        }
        
        internal static string web_event_features_coachadvices {
            get {
                return ResourceManager.GetString("web_event_features_coachadvices", resourceCulture);
            }
        }
        
        internal static string web_event_features_currentlevel {
            get {
                return ResourceManager.GetString("web_event_features_currentlevel", resourceCulture);
            }
        }
        
        internal static string web_event_features_performanceprediction {
            get {
                return ResourceManager.GetString("web_event_features_performanceprediction", resourceCulture);
            }
        }
        
        internal static string web_event_features_uniquemethod {
            get {
                return ResourceManager.GetString("web_event_features_uniquemethod", resourceCulture);
            }
        }
        
        internal static string web_event_runinred2017_calltoaction {
            get {
                return ResourceManager.GetString("web_event_runinred2017_calltoaction", resourceCulture);
            }
        }
        
        internal static string web_event_runinred2017_getready {
            get {
                return ResourceManager.GetString("web_event_runinred2017_getready", resourceCulture);
            }
        }

        internal static string web_index_offers_disclamer_premium {
            get {
                return ResourceManager.GetString("web_index_offers_disclamer_premium", resourceCulture);
            }
        }
        
        internal static string web_index_offers_disclamer_premiumplus {
            get {
                return ResourceManager.GetString("web_index_offers_disclamer_premiumplus", resourceCulture);
            }
        }
        
        internal static string web_index_offers_disclamer_premiumtrial {
            get {
                return ResourceManager.GetString("web_index_offers_disclamer_premiumtrial", resourceCulture);
            }
        }
        
        internal static string web_home_index_problems_problem1 {
            get {
                return ResourceManager.GetString("web_home_index_problems_problem1", resourceCulture);
            }
        }
        
        internal static string web_home_index_problems_problem2 {
            get {
                return ResourceManager.GetString("web_home_index_problems_problem2", resourceCulture);
            }
        }
        
        internal static string web_home_index_problems_problem3 {
            get {
                return ResourceManager.GetString("web_home_index_problems_problem3", resourceCulture);
            }
        }
        
        internal static string web_home_index_problems_problem4 {
            get {
                return ResourceManager.GetString("web_home_index_problems_problem4", resourceCulture);
            }
        }
        
        internal static string web_home_index_problems_problem5 {
            get {
                return ResourceManager.GetString("web_home_index_problems_problem5", resourceCulture);
            }
        }
        
        internal static string web_home_index_problems_problem_question {
            get {
                return ResourceManager.GetString("web_home_index_problems_problem_question", resourceCulture);
            }
        }
        
        internal static string web_home_pricing_checkoutmodal_1stmonthfree {
            get {
                return ResourceManager.GetString("web_home_pricing_checkoutmodal_1stmonthfree", resourceCulture);
            }
        }
        
        internal static string web_home_pricing_descriptions_freerunfeatures {
            get {
                return ResourceManager.GetString("web_home_pricing_descriptions_freerunfeatures", resourceCulture);
            }
        }
        
        internal static string web_home_pricing_descriptions_premiumfeatures {
            get {
                return ResourceManager.GetString("web_home_pricing_descriptions_premiumfeatures", resourceCulture);
            }
        }
        
        internal static string web_home_pricing_descriptions_premiumplusfeatures {
            get {
                return ResourceManager.GetString("web_home_pricing_descriptions_premiumplusfeatures", resourceCulture);
            }
        }
        
        internal static string web_home_pricing_descriptions_premiumplus_webplangeneration {
            get {
                return ResourceManager.GetString("web_home_pricing_descriptions_premiumplus_webplangeneration", resourceCulture);
            }
        }
        
        internal static string web_home_pricing_descriptions_premiumplus_webplanupdate {
            get {
                return ResourceManager.GetString("web_home_pricing_descriptions_premiumplus_webplanupdate", resourceCulture);
            }
        }
        
        internal static string web_home_pricing_descriptions_save {
            get {
                return ResourceManager.GetString("web_home_pricing_descriptions_save", resourceCulture);
            }
        }
        
        internal static string web_home_pricing_descriptions_thewholething {
            get {
                return ResourceManager.GetString("web_home_pricing_descriptions_thewholething", resourceCulture);
            }
        }
        
        internal static string web_home_pricing_descriptions_vip_1week {
            get {
                return ResourceManager.GetString("web_home_pricing_descriptions_vip_1week", resourceCulture);
            }
        }
        
        internal static string web_home_pricing_descriptions_vip_contactus {
            get {
                return ResourceManager.GetString("web_home_pricing_descriptions_vip_contactus", resourceCulture);
            }
        }
        
        internal static string web_home_pricing_descriptions_vip_diet {
            get {
                return ResourceManager.GetString("web_home_pricing_descriptions_vip_diet", resourceCulture);
            }
        }
        
        internal static string web_home_pricing_descriptions_vip_fun {
            get {
                return ResourceManager.GetString("web_home_pricing_descriptions_vip_fun", resourceCulture);
            }
        }
        
        internal static string web_home_pricing_descriptions_vip_muscles {
            get {
                return ResourceManager.GetString("web_home_pricing_descriptions_vip_muscles", resourceCulture);
            }
        }
        
        internal static string web_home_pricing_descriptions_vip_onrequest {
            get {
                return ResourceManager.GetString("web_home_pricing_descriptions_vip_onrequest", resourceCulture);
            }
        }
        
        internal static string web_home_pricing_descriptions_vip_recovery {
            get {
                return ResourceManager.GetString("web_home_pricing_descriptions_vip_recovery", resourceCulture);
            }
        }
        
        internal static string web_home_pricing_descriptions_vip_runningtechnique {
            get {
                return ResourceManager.GetString("web_home_pricing_descriptions_vip_runningtechnique", resourceCulture);
            }
        }
        
        internal static string web_home_pricing_descriptions_vip_runwiththestars {
            get {
                return ResourceManager.GetString("web_home_pricing_descriptions_vip_runwiththestars", resourceCulture);
            }
        }
        
        internal static string web_home_pricing_descriptions_vip_withlannetra {
            get {
                return ResourceManager.GetString("web_home_pricing_descriptions_vip_withlannetra", resourceCulture);
            }
        }
        
        internal static string web_home_pricing_descriptions_vip_withminolio {
            get {
                return ResourceManager.GetString("web_home_pricing_descriptions_vip_withmarcdupont", resourceCulture);
            }
        }
        
        internal static string web_home_pricing_discover {
            get {
                return ResourceManager.GetString("web_home_pricing_discover", resourceCulture);
            }
        }
        
        internal static string web_home_pricing_firstsup {
            get {
                return ResourceManager.GetString("web_home_pricing_firstsup", resourceCulture);
            }
        }
        
        internal static string web_home_pricing_freemonth {
            get {
                return ResourceManager.GetString("web_home_pricing_freemonth", resourceCulture);
            }
        }
        
        internal static string web_home_pricing_free_subscription {
            get {
                return ResourceManager.GetString("web_home_pricing_free_subscription", resourceCulture);
            }
        }

        internal static string web_index_buttons_calltoaction_beginnow {
            get {
                return ResourceManager.GetString("web_index_buttons_calltoaction_beginnow", resourceCulture);
            }
        }
        
        internal static string web_index_pricing_coupon_extradays {
            get {
                return ResourceManager.GetString("web_index_pricing_coupon_extradays", resourceCulture);
            }
        }
        
        internal static string web_index_pricing_coupon_youget {
            get {
                return ResourceManager.GetString("web_index_pricing_coupon_youget", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_with {
            get {
                return ResourceManager.GetString("web_home_index_offers_with", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_stripe_monthlyoffertrial {
            get {
                return ResourceManager.GetString("web_home_index_offers_stripe_monthlyoffertrial", resourceCulture);
            }
        }
        
        internal static string web_checkout_index_monthly_sub {
            get {
                return ResourceManager.GetString("web_checkout_index_monthly_sub", resourceCulture);
            }
        }
        
        internal static string web_checkout_index_yearly_sub {
            get {
                return ResourceManager.GetString("web_checkout_index_yearly_sub", resourceCulture);
            }
        }
        
        internal static string web_checkout_index_yearly_to_monthly_price_conversion {
            get {
                return ResourceManager.GetString("web_checkout_index_yearly_to_monthly_price_conversion", resourceCulture);
            }
        }
        
        internal static string web_checkout_offers_desciption_reassesment {
            get {
                return ResourceManager.GetString("web_checkout_offers_desciption_reassesment", resourceCulture);
            }
        }
        
        internal static string web_home_index_testimonials_title2 {
            get {
                return ResourceManager.GetString("web_home_index_testimonials_title2", resourceCulture);
            }
        }
        
        internal static string web_home_community {
            get {
                return ResourceManager.GetString("web_home_community", resourceCulture);
            }
        }
        
        internal static string web_account_authenticate_login_Facebook {
            get {
                return ResourceManager.GetString("web_account_authenticate_login_Facebook", resourceCulture);
            }
        }
        
        internal static string web_account_authenticate_login_other {
            get {
                return ResourceManager.GetString("web_account_authenticate_login_other", resourceCulture);
            }
        }
        
        internal static string web_leaderboard_fit {
            get {
                return ResourceManager.GetString("web_leaderboard_fit", resourceCulture);
            }
        }
        
        internal static string web_position {
            get {
                return ResourceManager.GetString("web_position", resourceCulture);
            }
        }
        
        internal static string web_rank {
            get {
                return ResourceManager.GetString("web_rank", resourceCulture);
            }
        }
        
        internal static string web_shared_navbarpartial_calendar {
            get {
                return ResourceManager.GetString("web_shared_navbarpartial_calendar", resourceCulture);
            }
        }
    }
}
