namespace LanneTra.Resources.Strings {
    internal partial class Resources_en_US {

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
        
        internal static string web_coachingplan_generate_warmupmodal_3 {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_warmupmodal_3", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_generate_warmupmodal_4 {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_warmupmodal_4", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_generate_warmupmodal_5 {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_warmupmodal_5", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_generate_warmupmodal_6 {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_warmupmodal_6", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_generate_warmupmodal_7 {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_warmupmodal_7", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_generate_warmupmodal_8 {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_warmupmodal_8", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_generate_warmupmodal_9 {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_warmupmodal_9", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_day {
            get {
                return ResourceManager.GetString("web_coachingplan_view_day", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_daysaweek {
            get {
                return ResourceManager.GetString("web_coachingplan_view_daysaweek", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_deleteplanlink {
            get {
                return ResourceManager.GetString("web_coachingplan_view_deleteplanlink", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_deleteplanmodal_cancelbutton {
            get {
                return ResourceManager.GetString("web_coachingplan_view_deleteplanmodal_cancelbutton", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_deleteplanmodal_okbutton {
            get {
                return ResourceManager.GetString("web_coachingplan_view_deleteplanmodal_okbutton", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_deleteplanmodal_title {
            get {
                return ResourceManager.GetString("web_coachingplan_view_deleteplanmodal_title", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_exercise_activerest {
            get {
                return ResourceManager.GetString("web_coachingplan_view_exercise_activerest", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_exercise_allin {
            get {
                return ResourceManager.GetString("web_coachingplan_view_exercise_allin", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_exercise_duration {
            get {
                return ResourceManager.GetString("web_coachingplan_view_exercise_duration", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_exercise_exercise {
            get {
                return ResourceManager.GetString("web_coachingplan_view_exercise_exercise", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_exercise_heartrate {
            get {
                return ResourceManager.GetString("web_coachingplan_view_exercise_heartrate", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_exercise_speed {
            get {
                return ResourceManager.GetString("web_coachingplan_view_exercise_speed", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_goal {
            get {
                return ResourceManager.GetString("web_coachingplan_view_goal", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_monthnumber {
            get {
                return ResourceManager.GetString("web_coachingplan_view_monthnumber", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_performancetest {
            get {
                return ResourceManager.GetString("web_coachingplan_view_performancetest", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_remainingweeks {
            get {
                return ResourceManager.GetString("web_coachingplan_view_remainingweeks", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_title {
            get {
                return ResourceManager.GetString("web_coachingplan_view_title", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_training_distance {
            get {
                return ResourceManager.GetString("web_coachingplan_view_training_distance", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_training_duration {
            get {
                return ResourceManager.GetString("web_coachingplan_view_training_duration", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_training_exercise {
            get {
                return ResourceManager.GetString("web_coachingplan_view_training_exercise", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_training_minutes {
            get {
                return ResourceManager.GetString("web_coachingplan_view_training_minutes", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_updateplanlink {
            get {
                return ResourceManager.GetString("web_coachingplan_view_updateplanlink", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_updateplanmodal_avgheartrate {
            get {
                return ResourceManager.GetString("web_coachingplan_view_updateplanmodal_avgheartrate", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_updateplanmodal_avgspeed {
            get {
                return ResourceManager.GetString("web_coachingplan_view_updateplanmodal_avgspeed", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_updateplanmodal_cancelbutton {
            get {
                return ResourceManager.GetString("web_coachingplan_view_updateplanmodal_cancelbutton", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_updateplanmodal_exercise {
            get {
                return ResourceManager.GetString("web_coachingplan_view_updateplanmodal_exercise", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_updateplanmodal_maxheartrate {
            get {
                return ResourceManager.GetString("web_coachingplan_view_updateplanmodal_maxheartrate", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_updateplanmodal_okbutton {
            get {
                return ResourceManager.GetString("web_coachingplan_view_updateplanmodal_okbutton", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_updateplanmodal_title {
            get {
                return ResourceManager.GetString("web_coachingplan_view_updateplanmodal_title", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_week1 {
            get {
                return ResourceManager.GetString("web_coachingplan_view_week1", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_week2 {
            get {
                return ResourceManager.GetString("web_coachingplan_view_week2", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_week3 {
            get {
                return ResourceManager.GetString("web_coachingplan_view_week3", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_week4 {
            get {
                return ResourceManager.GetString("web_coachingplan_view_week4", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_week_from {
            get {
                return ResourceManager.GetString("web_coachingplan_view_week_from", resourceCulture);
            }
        }
        
        internal static string web_coachingplan_view_week_to {
            get {
                return ResourceManager.GetString("web_coachingplan_view_week_to", resourceCulture);
            }
        }
        
        internal static string web_enums_gender_female {
            get {
                return ResourceManager.GetString("web_enums_gender_female", resourceCulture);
            }
        }
        
        internal static string web_enums_gender_male {
            get {
                return ResourceManager.GetString("web_enums_gender_male", resourceCulture);
            }
        }
        
        internal static string web_enums_subscriptiontype_runningOneTime20KmBrussels2016 {
            get {
                return ResourceManager.GetString("web_enums_subscriptiontype_runningOneTime20KmBrussels2016", resourceCulture);
            }
        }
        
        internal static string web_enums_subscriptiontype_runningRecurring12Month {
            get {
                return ResourceManager.GetString("web_enums_subscriptiontype_runningRecurring12Month", resourceCulture);
            }
        }
        
        internal static string web_enums_subscriptiontype_runningRecurring3Month {
            get {
                return ResourceManager.GetString("web_enums_subscriptiontype_runningRecurring3Month", resourceCulture);
            }
        }
        
        internal static string web_enums_subscriptiontype_runningRecurring6Month {
            get {
                return ResourceManager.GetString("web_enums_subscriptiontype_runningRecurring6Month", resourceCulture);
            }
        }
        
        internal static string web_enums_subscriptiontype_trial12month {
            get {
                return ResourceManager.GetString("web_enums_subscriptiontype_trial12month", resourceCulture);
            }
        }
        
        internal static string web_enums_subscriptiontype_trial15days {
            get {
                return ResourceManager.GetString("web_enums_subscriptiontype_trial15days", resourceCulture);
            }
        }
        
        internal static string web_enums_subscriptiontype_trial1month {
            get {
                return ResourceManager.GetString("web_enums_subscriptiontype_trial1month", resourceCulture);
            }
        }
        
        internal static string web_enums_subscriptiontype_trial6month {
            get {
                return ResourceManager.GetString("web_enums_subscriptiontype_trial6month", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_buysection_buy {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_buysection_buy", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_buysection_donateto {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_buysection_donateto", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_buysection_donationamount {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_buysection_donationamount", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_buysection_priceamount {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_buysection_priceamount", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_buysection_pricetext {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_buysection_pricetext", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_buysection_title {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_buysection_title", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_charitysection_p1 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_charitysection_p1", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_charitysection_p2 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_charitysection_p2", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_charitysection_p3 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_charitysection_p3", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_charitysection_p4 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_charitysection_p4", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_charitysection_p5 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_charitysection_p5", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_charitysection_p6 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_charitysection_p6", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_charitysection_section2_p1 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_charitysection_section2_p1", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_charitysection_section2_p2 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_charitysection_section2_p2", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_charitysection_section2_p3 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_charitysection_section2_p3", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_charitysection_section2_title {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_charitysection_section2_title", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_charitysection_title {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_charitysection_title", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_charitysection_title_br {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_charitysection_title_br", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_circleicons_1 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_circleicons_1", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_circleicons_2 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_circleicons_2", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_circleicons_3 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_circleicons_3", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_circleicons_4 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_circleicons_4", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_conditionsmodal_close {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_conditionsmodal_close", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_conditionsmodal_li1 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_conditionsmodal_li1", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_conditionsmodal_li2 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_conditionsmodal_li2", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_conditionsmodal_li3_beginning {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_conditionsmodal_li3_beginning", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_conditionsmodal_li3_end {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_conditionsmodal_li3_end", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_conditionsmodal_li3_hashtag {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_conditionsmodal_li3_hashtag", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_conditionsmodal_li4_beginning {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_conditionsmodal_li4_beginning", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_conditionsmodal_li4_end {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_conditionsmodal_li4_end", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_conditionsmodal_li4_hashtag {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_conditionsmodal_li4_hashtag", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_conditionsmodal_li5 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_conditionsmodal_li5", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_conditionsmodal_title {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_conditionsmodal_title", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_countdownsection_days {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_countdownsection_days", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_countdownsection_hours {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_countdownsection_hours", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_countdownsection_minutes {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_countdownsection_minutes", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_countdownsection_seconds {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_countdownsection_seconds", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_countdownsection_title {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_countdownsection_title", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_header_buy_plan {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_header_buy_plan", resourceCulture);
            }
        }
        
        internal static string web_event_20kmofbrussels2016_header_disclamer {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_header_disclamer", resourceCulture);
            }
        }
    }
}
