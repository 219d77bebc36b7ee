namespace LanneTra.Resources.Strings {
    internal partial class Resources_en_US {

        internal static string app_subscription_switchPremiumPlus {
            get {
                return ResourceManager.GetString("app-subscription-switchPremiumPlus", resourceCulture);
            }
        }
        
        internal static string app_plan_continueTraining {
            get {
                return ResourceManager.GetString("app-plan-continueTraining", resourceCulture);
            }
        }
        
        internal static string app_plan_subscribeTextCannotTrial {
            get {
                return ResourceManager.GetString("app-plan-subscribeTextCannotTrial", resourceCulture);
            }
        }
        
        internal static string app_plan_subscribeTextCanTrial {
            get {
                return ResourceManager.GetString("app-plan-subscribeTextCanTrial", resourceCulture);
            }
        }
        
        internal static string app_plan_subscribeNow {
            get {
                return ResourceManager.GetString("app-plan-subscribeNow", resourceCulture);
            }
        }
        
        internal static string app_plan_trialNow {
            get {
                return ResourceManager.GetString("app-plan-trialNow", resourceCulture);
            }
        }
        
        internal static string app_planCreator_weightLoss {
            get {
                return ResourceManager.GetString("app-planCreator-weightLoss", resourceCulture);
            }
        }
        
        internal static string app_planCreator_modifyInformation {
            get {
                return ResourceManager.GetString("app-planCreator-modifyInformation", resourceCulture);
            }
        }
        
        internal static string app_planCreator_myInfo {
            get {
                return ResourceManager.GetString("app-planCreator-myInfo", resourceCulture);
            }
        }
        
        internal static string app_planCreator_age {
            get {
                return ResourceManager.GetString("app-planCreator-age", resourceCulture);
            }
        }
        
        internal static string app_planCreator_goal {
            get {
                return ResourceManager.GetString("app-planCreator-goal", resourceCulture);
            }
        }
        
        internal static string app_planCreator_goalDate {
            get {
                return ResourceManager.GetString("app-planCreator-goalDate", resourceCulture);
            }
        }
        
        internal static string app_planCreator_availabilities {
            get {
                return ResourceManager.GetString("app-planCreator-availabilities", resourceCulture);
            }
        }
        
        internal static string app_planCreator_takeTestNowOrLater {
            get {
                return ResourceManager.GetString("app-planCreator-takeTestNowOrLater", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_regen1 =>
            ResourceManager.GetString("app-stress-speak-regen1", resourceCulture);
        
        internal static string app_stress_speak_regen2 =>
            ResourceManager.GetString("app-stress-speak-regen2", resourceCulture);
        
        internal static string app_stress_speak_regen3 =>
            ResourceManager.GetString("app-stress-speak-regen3", resourceCulture);
        
        internal static string app_plancreator_goToTestWithoutHR {
            get {
                return ResourceManager.GetString("app-plancreator-goToTestWithoutHR", resourceCulture);
            }
        }
        
        internal static string web_home_index_offers_stripe_monthlyoffertrial {
            get {
                return ResourceManager.GetString("web_home_index_offers_stripe_monthlyoffertrial", resourceCulture);
            }
        }
        
        internal static string app_errorHasOccured =>
            ResourceManager.GetString("app-errorHasOccured", resourceCulture);
        
        internal static string app_plan_CalendarAdded =>
            ResourceManager.GetString("app-plan-CalendarAdded", resourceCulture);
        
        internal static string app_plan_CalendarAddedTitle =>
            ResourceManager.GetString("app-plan-CalendarAddedTitle", resourceCulture);
        
        internal static string app_plan_monthlyTest {
            get {
                return ResourceManager.GetString("app-plan-monthlyTest", resourceCulture);
            }
        }
        
        internal static string app_plan_addToCalendar {
            get {
                return ResourceManager.GetString("app-plan-addToCalendar", resourceCulture);
            }
        }
        
        internal static string app_calendar_addToCalendarTitle {
            get {
                return ResourceManager.GetString("app-calendar-addToCalendarTitle", resourceCulture);
            }
        }
        
        internal static string app_add =>
            ResourceManager.GetString("app-add", resourceCulture);
        
        internal static string app_summary_after36Test {
            get {
                return ResourceManager.GetString("app-summary-after36Test", resourceCulture);
            }
        }
        
        internal static string app_terminate {
            get {
                return ResourceManager.GetString("app-terminate", resourceCulture);
            }
        }
        
        internal static string app_continue {
            get {
                return ResourceManager.GetString("app-continue", resourceCulture);
            }
        }
        
        internal static string app_gamification_myfits {
            get {
                return ResourceManager.GetString("app-gamification-myfits", resourceCulture);
            }
        }
        
        internal static string app_gamification_explanation {
            get {
                return ResourceManager.GetString("app-gamification-explanation", resourceCulture);
            }
        }
        
        internal static string app_home_sessionsRemaining {
            get {
                return ResourceManager.GetString("app-home-sessionsRemaining", resourceCulture);
            }
        }
        
        internal static string app_home_beginFMFExperience {
            get {
                return ResourceManager.GetString("app-home-beginFMFExperience", resourceCulture);
            }
        }
        
        internal static string app_home_kmDoneThisMonth {
            get {
                return ResourceManager.GetString("app-home-kmDoneThisMonth", resourceCulture);
            }
        }
        
        internal static string app_home_onDemand {
            get {
                return ResourceManager.GetString("app-home-onDemand", resourceCulture);
            }
        }
        
        internal static string app_home_currentMAS {
            get {
                return ResourceManager.GetString("app-home-currentMAS", resourceCulture);
            }
        }
        
        internal static string app_home_saveRun {
            get {
                return ResourceManager.GetString("app-home-saveRun", resourceCulture);
            }
        }
        
        internal static string app_home_forRaceDay {
            get {
                return ResourceManager.GetString("app-home-forRaceDay", resourceCulture);
            }
        }
        
        internal static string app_home_myHR {
            get {
                return ResourceManager.GetString("app-home-myHR", resourceCulture);
            }
        }
        
        internal static string app_home_notConnected {
            get {
                return ResourceManager.GetString("app-home-notConnected", resourceCulture);
            }
        }
        
        internal static string app_home_myPrediction {
            get {
                return ResourceManager.GetString("app-home-myPrediction", resourceCulture);
            }
        }
        
        internal static string app_beforePlanCreator_speak_welcomeMessage =>
            ResourceManager.GetString("app-beforePlanCreator-speak-welcomeMessage", resourceCulture);
        
        internal static string app_beforePlanCreator_profilPoint {
            get {
                return ResourceManager.GetString("app-beforePlanCreator-profilPoint", resourceCulture);
            }
        }
        
        internal static string app_beforePlanCreator_GoalPoint {
            get {
                return ResourceManager.GetString("app-beforePlanCreator-GoalPoint", resourceCulture);
            }
        }
        
        internal static string app_beforePlanCreator_TestPoint {
            get {
                return ResourceManager.GetString("app-beforePlanCreator-TestPoint", resourceCulture);
            }
        }
        
        internal static string app_planCreator_almostDone =>
            ResourceManager.GetString("app-planCreator-almostDone", resourceCulture);
        
        internal static string app_planCreator_tipsSlide =>
            ResourceManager.GetString("app-planCreator-tipsSlide", resourceCulture);
        
        internal static string app_planCreator_tips8Weeks =>
            ResourceManager.GetString("app-planCreator-tips8Weeks", resourceCulture);
        
        internal static string app_availability_subTitle =>
            ResourceManager.GetString("app-availability-subTitle", resourceCulture);
        
        internal static string app_availability_sessionDuration =>
            ResourceManager.GetString("app-availability-sessionDuration", resourceCulture);
        
        internal static string app_tips =>
            ResourceManager.GetString("app-tips", resourceCulture);
        
        internal static string app_tips_text1 =>
            ResourceManager.GetString("app-tips-text1", resourceCulture);
        
        internal static string app_tips_text2 =>
            ResourceManager.GetString("app-tips-text2", resourceCulture);
        
        internal static string app_tips_connectDevice =>
            ResourceManager.GetString("app-tips-connectDevice", resourceCulture);
        
        internal static string app_tips_dontHave =>
            ResourceManager.GetString("app-tips-dontHave", resourceCulture);
        
        internal static string app_testPresentation_begin {
            get {
                return ResourceManager.GetString("app-testPresentation-begin", resourceCulture);
            }
        }
        
        internal static string app_testPresentation_step1 {
            get {
                return ResourceManager.GetString("app-testPresentation-step1", resourceCulture);
            }
        }
        
        internal static string app_testPresentation_intro {
            get {
                return ResourceManager.GetString("app-testPresentation-intro", resourceCulture);
            }
        }
        
        internal static string app_testPresentation_text1 {
            get {
                return ResourceManager.GetString("app-testPresentation-text1", resourceCulture);
            }
        }
        
        internal static string app_testPresentation_step2 {
            get {
                return ResourceManager.GetString("app-testPresentation-step2", resourceCulture);
            }
        }
        
        internal static string app_testPresentation_text2 {
            get {
                return ResourceManager.GetString("app-testPresentation-text2", resourceCulture);
            }
        }
        
        internal static string app_testPresentation_step3 {
            get {
                return ResourceManager.GetString("app-testPresentation-step3", resourceCulture);
            }
        }
        
        internal static string app_testPresentation_text3 {
            get {
                return ResourceManager.GetString("app-testPresentation-text3", resourceCulture);
            }
        }
        
        internal static string app_testPresentation_step4 {
            get {
                return ResourceManager.GetString("app-testPresentation-step4", resourceCulture);
            }
        }
        
        internal static string app_testPresentation_text4 {
            get {
                return ResourceManager.GetString("app-testPresentation-text4", resourceCulture);
            }
        }
        
        internal static string app_testPresentation_step5 {
            get {
                return ResourceManager.GetString("app-testPresentation-step5", resourceCulture);
            }
        }
        
        internal static string app_testPresentation_text5 {
            get {
                return ResourceManager.GetString("app-testPresentation-text5", resourceCulture);
            }
        }
        
        internal static string app_testPresentation_step6 {
            get {
                return ResourceManager.GetString("app-testPresentation-step6", resourceCulture);
            }
        }
        
        internal static string app_testPresentation_text6 {
            get {
                return ResourceManager.GetString("app-testPresentation-text6", resourceCulture);
            }
        }
        
        internal static string app_testPresentation_step7 {
            get {
                return ResourceManager.GetString("app-testPresentation-step7", resourceCulture);
            }
        }
        
        internal static string app_testPresentation_text7 =>
            ResourceManager.GetString("app-testPresentation-text7", resourceCulture);
        
        internal static string app_home_dontWantCoach {
            get {
                return ResourceManager.GetString("app-home-dontWantCoach", resourceCulture);
            }
        }
        
        internal static string app_gamification_remaining_until_next_rank1 {
            get {
                return ResourceManager.GetString("app-gamification-remaining-until-next-rank1", resourceCulture);
            }
        }
        
        internal static string app_gamification_remaining_until_next_rank2 {
            get {
                return ResourceManager.GetString("app-gamification-remaining-until-next-rank2", resourceCulture);
            }
        }
        
        internal static string web_home_community {
            get {
                return ResourceManager.GetString("web_home_community", resourceCulture);
            }
        }
        
        internal static string web_home_index_testimonials_title2 {
            get {
                return ResourceManager.GetString("web_home_index_testimonials_title2", resourceCulture);
            }
        }
        
        internal static string app_raceMode {
            get {
                return ResourceManager.GetString("app-raceMode", resourceCulture);
            }
        }
        
        internal static string app_skipHeating {
            get {
                return ResourceManager.GetString("app-skipHeating", resourceCulture);
            }
        }
        
        internal static string app_raceHeating_part1 =>
            ResourceManager.GetString("app-raceHeating-part1", resourceCulture);
        
        internal static string app_raceHeating_part2 =>
            ResourceManager.GetString("app-raceHeating-part2", resourceCulture);
        
        internal static string app_raceHeating_part3 =>
            ResourceManager.GetString("app-raceHeating-part3", resourceCulture);
        
        internal static string app_raceHeating_part4 =>
            ResourceManager.GetString("app-raceHeating-part4", resourceCulture);
        
        internal static string app_raceHeating_part5 =>
            ResourceManager.GetString("app-raceHeating-part5", resourceCulture);
        
        internal static string app_raceHeating_9minRemainingHeating =>
            ResourceManager.GetString("app-raceHeating-9minRemainingHeating", resourceCulture);
        
        internal static string app_raceHeating_8minRemainingHeating =>
            ResourceManager.GetString("app-raceHeating-8minRemainingHeating", resourceCulture);
        
        internal static string app_raceHeating_7minRemainingHeating =>
            ResourceManager.GetString("app-raceHeating-7minRemainingHeating", resourceCulture);
        
        internal static string app_raceHeating_6minRemainingHeating =>
            ResourceManager.GetString("app-raceHeating-6minRemainingHeating", resourceCulture);
        
        internal static string app_raceHeating_5minRemainingHeating =>
            ResourceManager.GetString("app-raceHeating-5minRemainingHeating", resourceCulture);
        
        internal static string app_raceHeating_4minRemainingHeating =>
            ResourceManager.GetString("app-raceHeating-4minRemainingHeating", resourceCulture);
        
        internal static string app_raceHeating_3minRemainingHeating =>
            ResourceManager.GetString("app-raceHeating-3minRemainingHeating", resourceCulture);
        
        internal static string app_raceHeating_2minRemainingHeating =>
            ResourceManager.GetString("app-raceHeating-2minRemainingHeating", resourceCulture);
        
        internal static string app_raceHeating_1minRemainingHeating =>
            ResourceManager.GetString("app-raceHeating-1minRemainingHeating", resourceCulture);
        
        internal static string app_raceHeating_20secRemainingHeating =>
            ResourceManager.GetString("app-raceHeating-20secRemainingHeating", resourceCulture);
        
        internal static string app_raceHeating_4minRemainingLongRest =>
            ResourceManager.GetString("app-raceHeating-4minRemainingLongRest", resourceCulture);
        
        internal static string app_raceHeating_3minRemainingLongRest =>
            ResourceManager.GetString("app-raceHeating-3minRemainingLongRest", resourceCulture);
        
        internal static string app_raceHeating_2minRemainingLongRest =>
            ResourceManager.GetString("app-raceHeating-2minRemainingLongRest", resourceCulture);
        
        internal static string app_raceHeating_1minRemainingLongRest =>
            ResourceManager.GetString("app-raceHeating-1minRemainingLongRest", resourceCulture);
        
        internal static string app_raceHeating_beforeLongRest =>
            ResourceManager.GetString("app-raceHeating-beforeLongRest", resourceCulture);
        
        internal static string app_race_welcome =>
            ResourceManager.GetString("app-race-welcome", resourceCulture);
        
        internal static string app_race_letsGo =>
            ResourceManager.GetString("app-race-letsGo", resourceCulture);
        
        internal static string app_race_80percent =>
            ResourceManager.GetString("app-race-80percent", resourceCulture);
        
        internal static string app_race_newPrediction =>
            ResourceManager.GetString("app-race-newPrediction", resourceCulture);
        
        internal static string app_race_pace =>
            ResourceManager.GetString("app-race-pace", resourceCulture);
        
        internal static string app_race_lastKm =>
            ResourceManager.GetString("app-race-lastKm", resourceCulture);
        
        internal static string app_race_speedPart1 =>
            ResourceManager.GetString("app-race-speedPart1", resourceCulture);
        
        internal static string app_race_speedPart2 =>
            ResourceManager.GetString("app-race-speedPart2", resourceCulture);
        
        internal static string app_race_speedNiceTempo =>
            ResourceManager.GetString("app-race-speedNiceTempo", resourceCulture);
        
        internal static string app_race_speedContinue =>
            ResourceManager.GetString("app-race-speedContinue", resourceCulture);
        
        internal static string app_race_speedBadSpeed =>
            ResourceManager.GetString("app-race-speedBadSpeed", resourceCulture);
        
        internal static string app_race_speedSecondsPerKm =>
            ResourceManager.GetString("app-race-speedSecondsPerKm", resourceCulture);
        
        internal static string app_race_endRacePart1 =>
            ResourceManager.GetString("app-race-endRacePart1", resourceCulture);
        
        internal static string app_race_endRacePart2 =>
            ResourceManager.GetString("app-race-endRacePart2", resourceCulture);
        
        internal static string app_race_endRacePart3 =>
            ResourceManager.GetString("app-race-endRacePart3", resourceCulture);
        
        internal static string app_race_endRacePart4 =>
            ResourceManager.GetString("app-race-endRacePart4", resourceCulture);
        
        internal static string app_race_endRacePart5 =>
            ResourceManager.GetString("app-race-endRacePart5", resourceCulture);
        
        internal static string app_beforeRace_text1 =>
            ResourceManager.GetString("app-beforeRace-text1", resourceCulture);
        
        internal static string app_beforeRace_eventName =>
            ResourceManager.GetString("app-beforeRace-eventName", resourceCulture);
        
        internal static string app_beforeRace_distance =>
            ResourceManager.GetString("app-beforeRace-distance", resourceCulture);
        
        internal static string app_beforeRace_seePrediction =>
            ResourceManager.GetString("app-beforeRace-seePrediction", resourceCulture);
        
        internal static string app_beforeRace_myRace =>
            ResourceManager.GetString("app-beforeRace-myRace", resourceCulture);
        
        internal static string app_beforeRace_errorEmpty =>
            ResourceManager.GetString("app-beforeRace-errorEmpty", resourceCulture);
        
        internal static string app_beforeRace_errorParsing =>
            ResourceManager.GetString("app-beforeRace-errorParsing", resourceCulture);
        
        internal static string app_beforeRace_predictionText1 =>
            ResourceManager.GetString("app-beforeRace-predictionText1", resourceCulture);
        
        internal static string app_beforeRace_predictionText2 =>
            ResourceManager.GetString("app-beforeRace-predictionText2", resourceCulture);
        
        internal static string app_trainingTest_dontGoTooFast =>
            ResourceManager.GetString("app-trainingTest-dontGoTooFast", resourceCulture);
        
        internal static string app_trainingTest_letsGoMAS =>
            ResourceManager.GetString("app-trainingTest-letsGoMAS", resourceCulture);
        
        internal static string app_testDay_speak_RestBeforeMASFiveMinutLeft =>
            ResourceManager.GetString("app-testDay-speak-RestBeforeMASFiveMinutLeft", resourceCulture);
        
        internal static string app_testDay_speak_RestBeforeMASFourMinutLeft =>
            ResourceManager.GetString("app-testDay-speak-RestBeforeMASFourMinutLeft", resourceCulture);
        
        internal static string app_testDay_speak_RestBeforeMASThreeMinutLeft =>
            ResourceManager.GetString("app-testDay-speak-RestBeforeMASThreeMinutLeft", resourceCulture);
        
        internal static string app_testDay_speak_RestBeforeMASTwoMinutLeft =>
            ResourceManager.GetString("app-testDay-speak-RestBeforeMASTwoMinutLeft", resourceCulture);
        
        internal static string app_testDay_speak_RestBeforeMASOneMinutLeft =>
            ResourceManager.GetString("app-testDay-speak-RestBeforeMASOneMinutLeft", resourceCulture);
        
        internal static string app_testDay_speak_RestBeforeMASThirtySecondsLeft =>
            ResourceManager.GetString("app-testDay-speak-RestBeforeMASThirtySecondsLeft", resourceCulture);
        
        internal static string app_bravo =>
            ResourceManager.GetString("app-bravo", resourceCulture);
        
        internal static string app_testDay_speak_regenAfterMasTest =>
            ResourceManager.GetString("app-testDay-speak-regenAfterMasTest", resourceCulture);
        
        internal static string app_testDay_speak_regenFiveMinutLeft =>
            ResourceManager.GetString("app-testDay-speak-regenFiveMinutLeft", resourceCulture);
        
        internal static string app_testDay_speak_regenFourMinutLeft =>
            ResourceManager.GetString("app-testDay-speak-regenFourMinutLeft", resourceCulture);
        
        internal static string app_testDay_speak_regenThreeMinutLeft =>
            ResourceManager.GetString("app-testDay-speak-regenThreeMinutLeft", resourceCulture);
        
        internal static string app_testDay_speak_regenTwoMinutLeft =>
            ResourceManager.GetString("app-testDay-speak-regenTwoMinutLeft", resourceCulture);
        
        internal static string app_testDay_speak_regenOneMinutLeft =>
            ResourceManager.GetString("app-testDay-speak-regenOneMinutLeft", resourceCulture);
        
        internal static string app_testDay_speak_regenThirtySecondsLeft =>
            ResourceManager.GetString("app-testDay-speak-regenThirtySecondsLeft", resourceCulture);
        
        internal static string app_training =>
            ResourceManager.GetString("app-training", resourceCulture);
        
        internal static string app_firstEvaluation =>
            ResourceManager.GetString("app-firstEvaluation", resourceCulture);
        
        internal static string app_evaluation =>
            ResourceManager.GetString("app-evaluation", resourceCulture);
        
        internal static string app_race =>
            ResourceManager.GetString("app-race", resourceCulture);
        
        internal static string app_betterMas =>
            ResourceManager.GetString("app-betterMas", resourceCulture);
        
        internal static string app_calories =>
            ResourceManager.GetString("app-calories", resourceCulture);
        
        internal static string app_weekDone =>
            ResourceManager.GetString("app-weekDone", resourceCulture);
        
        internal static string app_planGoal_walkAndRun =>
            ResourceManager.GetString("app-planGoal-walkAndRun", resourceCulture);
        
        internal static string app_gamification_downloadGoogleFit =>
            ResourceManager.GetString("app-gamification-downloadGoogleFit", resourceCulture);
        
        internal static string app_stepsDonePart1 =>
            ResourceManager.GetString("app-stepsDonePart1", resourceCulture);
        
        internal static string app_stepsDonePart2 =>
            ResourceManager.GetString("app-stepsDonePart2", resourceCulture);
        
        internal static string app_see =>
            ResourceManager.GetString("app-see", resourceCulture);
        
        internal static string app_username =>
            ResourceManager.GetString("app-username", resourceCulture);
        
        internal static string app_ranking =>
            ResourceManager.GetString("app-ranking", resourceCulture);
        
        internal static string app_rankingTitle =>
            ResourceManager.GetString("app-rankingTitle", resourceCulture);
        
        internal static string app_rank =>
            ResourceManager.GetString("app-rank", resourceCulture);
        
        internal static string forgotPasswordButton {
            get {
                return ResourceManager.GetString("forgotPasswordButton", resourceCulture);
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
        
        internal static string web_shared_navbarpartial_myactivities {
            get {
                return ResourceManager.GetString("web_shared_navbarpartial_myactivities", resourceCulture);
            }
        }
        
        internal static string web_username {
            get {
                return ResourceManager.GetString("web_username", resourceCulture);
            }
        }
        
        internal static string app_stepYesterday =>
            ResourceManager.GetString("app-stepYesterday", resourceCulture);
        
        internal static string app_bonus10kSteps =>
            ResourceManager.GetString("app-bonus10kSteps", resourceCulture);
        
        internal static string app_pushHere =>
            ResourceManager.GetString("app-pushHere", resourceCulture);
        
        internal static string app_typeOfRun_cycling =>
            ResourceManager.GetString("app-typeOfRun-cycling", resourceCulture);
        
        internal static string app_work_workButton =>
            ResourceManager.GetString("app-work-workButton", resourceCulture);
        
        internal static string app_work_businessCode =>
            ResourceManager.GetString("app-work-businessCode", resourceCulture);
        
        internal static string app_work_textOne =>
            ResourceManager.GetString("app-work-textOne", resourceCulture);
        
        internal static string app_work_textTwo =>
            ResourceManager.GetString("app-work-textTwo", resourceCulture);
        
        internal static string app_work_textThree =>
            ResourceManager.GetString("app-work-textThree", resourceCulture);
        
        internal static string app_work_textFour =>
            ResourceManager.GetString("app-work-textFour", resourceCulture);
        
        internal static string app_work_chooseTeam =>
            ResourceManager.GetString("app-work-chooseTeam", resourceCulture);
        
        internal static string app_work_alreadyHaveSub =>
            ResourceManager.GetString("app-work-alreadyHaveSub", resourceCulture);
        
        internal static string app_work_settingSubtitle =>
            ResourceManager.GetString("app-work-settingSubtitle", resourceCulture);
        
        internal static string app_work_AtWorkTitle =>
            ResourceManager.GetString("app-work-AtWorkTitle", resourceCulture);
        
        internal static string app_work_AtWorkText =>
            ResourceManager.GetString("app-work-AtWorkText", resourceCulture);
        
        internal static string app_work_JoinButton =>
            ResourceManager.GetString("app-work-JoinButton", resourceCulture);
        
        internal static string app_work_BusinessName =>
            ResourceManager.GetString("app-work-BusinessName", resourceCulture);
        
        internal static string app_work_BusinessTeam =>
            ResourceManager.GetString("app-work-BusinessTeam", resourceCulture);
        
        internal static string app_work_changeTeam =>
            ResourceManager.GetString("app-work-changeTeam", resourceCulture);
        
        internal static string app_work_businessCodeEmpty =>
            ResourceManager.GetString("app-work-businessCodeEmpty", resourceCulture);
        
        internal static string app_work_team =>
            ResourceManager.GetString("app-work-team", resourceCulture);
        
        internal static string app_work_rankingNoBusiness =>
            ResourceManager.GetString("app-work-rankingNoBusiness", resourceCulture);
        
        internal static string app_work_notInTeam =>
            ResourceManager.GetString("app-work-notInTeam", resourceCulture);
        
        internal static string app_work_noTeam =>
            ResourceManager.GetString("app-work-noTeam", resourceCulture);
        
        internal static string app_general =>
            ResourceManager.GetString("app-general", resourceCulture);
        
        internal static string app_business =>
            ResourceManager.GetString("app-business", resourceCulture);
        
        internal static string app_businessTeam =>
            ResourceManager.GetString("app-businessTeam", resourceCulture);
        
        internal static string app_subscription_disclaimerOne =>
            ResourceManager.GetString("app-subscription-disclaimerOne", resourceCulture);
        
        internal static string app_subscription_disclaimerTwo =>
            ResourceManager.GetString("app-subscription-disclaimerTwo", resourceCulture);
        
        internal static string app_subscription_disclaimerThree =>
            ResourceManager.GetString("app-subscription-disclaimerThree", resourceCulture);
        
        internal static string app_subscription_disclaimerFour =>
            ResourceManager.GetString("app-subscription-disclaimerFour", resourceCulture);
        
        internal static string app_subscription_disclaimerFive =>
            ResourceManager.GetString("app-subscription-disclaimerFive", resourceCulture);
        
        internal static string app_subscription_disclaimerOneBis =>
            ResourceManager.GetString("app-subscription-disclaimerOneBis", resourceCulture);
        
        internal static string app_training_speak_fractionnedRestIndoor =>
            ResourceManager.GetString("app-training-speak-fractionnedRestIndoor", resourceCulture);
        
        internal static string app_training_speak_TwentySecondsActiveRestIndoor =>
            ResourceManager.GetString("app-training-speak-TwentySecondsActiveRestIndoor", resourceCulture);
        
        internal static string app_training_speak_welcomeNormal2Indoor =>
            ResourceManager.GetString("app-training-speak-welcomeNormal2Indoor", resourceCulture);
        
        internal static string app_training_speak_walkIndoor =>
            ResourceManager.GetString("app-training-speak-walkIndoor", resourceCulture);
        
        internal static string app_plan_trainingMode =>
            ResourceManager.GetString("app-plan-trainingMode", resourceCulture);
        
        internal static string app_plan_trainingModeText =>
            ResourceManager.GetString("app-plan-trainingModeText", resourceCulture);
        
        internal static string app_plan_trainingModeOutdoor =>
            ResourceManager.GetString("app-plan-trainingModeOutdoor", resourceCulture);
        
        internal static string app_plan_trainingModeIndoor =>
            ResourceManager.GetString("app-plan-trainingModeIndoor", resourceCulture);
        
        internal static string app_plan_trainingModeIndoorCycling =>
            ResourceManager.GetString("app-plan-trainingModeIndoorCycling", resourceCulture);
        
        internal static string app_plan_trainingModeElliptical =>
            ResourceManager.GetString("app-plan-trainingModeElliptical", resourceCulture);
        
        internal static string app_plan_needHR =>
            ResourceManager.GetString("app-plan-needHR", resourceCulture);
        
        internal static string app_planCreator_continueWithoutTest =>
            ResourceManager.GetString("app-planCreator-continueWithoutTest", resourceCulture);
    }
}
