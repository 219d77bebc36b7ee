/*
 * Maps each static string property to one fixed key in a resource store. Every getter passes its
 * key literal and the shared resourceCulture to ResourceManager.GetString and returns the result
 * directly, with no caching, formatting or fallback of its own. ResourceManager and
 * resourceCulture are members of this partial class, and each getter reads both at the moment it
 * runs. Property names are formed from the keys by turning each hyphen into an underscore, because
 * C# identifiers cannot contain hyphens. The key literals keep the exact spelling used in the
 * store.
 */
namespace LanneTra.Resources.Strings {
    internal partial class Resources_en_US {
        /// <summary>
        /// Key and property differ only in separators: "app-planCreator-doTest" becomes
        /// app_planCreator_doTest once each hyphen is swapped for an underscore. The two are linked
        /// only by hand. Editing the literal without a matching entry in the store changes what
        /// this getter returns. Renaming the property changes only what callers must write, not
        /// what is looked up.
        /// </summary>
        internal static string app_planCreator_doTest {
            get {
                // The lookup runs on every read rather than once, because nothing is kept in a
                // field. If resourceCulture changes between two reads, the same property can
                // return two different strings.
                return ResourceManager.GetString("app-planCreator-doTest", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property and the others through app_planCreator_dontWantTestText follow the same
        /// hyphenated planCreator key pattern. Each getter holds its own literal, so adding,
        /// removing or reordering one never shifts another's key.
        /// </summary>
        internal static string app_planCreator_evaluateLevel {
            get {
                return ResourceManager.GetString("app-planCreator-evaluateLevel", resourceCulture);
            }
        }
        
        internal static string app_planCreator_testDescription {
            get {
                return ResourceManager.GetString("app-planCreator-testDescription", resourceCulture);
            }
        }
        
        internal static string app_planCreator_knowLevel {
            get {
                return ResourceManager.GetString("app-planCreator-knowLevel", resourceCulture);
            }
        }
        
        internal static string app_planCreator_myLevel {
            get {
                return ResourceManager.GetString("app-planCreator-myLevel", resourceCulture);
            }
        }
        
        internal static string app_planCreator_maxHR {
            get {
                return ResourceManager.GetString("app-planCreator-maxHR", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps the upper-case MAS segment exactly as written. The property name copies
        /// that case, so only the hyphen-to-underscore step separates the two.
        /// </summary>
        internal static string app_planCreator_MAS {
            get {
                return ResourceManager.GetString("app-planCreator-MAS", resourceCulture);
            }
        }
        
        internal static string app_planCreator_emptyFields {
            get {
                return ResourceManager.GetString("app-planCreator-emptyFields", resourceCulture);
            }
        }
        
        internal static string app_planCreator_dontWantTestText {
            get {
                return ResourceManager.GetString("app-planCreator-dontWantTestText", resourceCulture);
            }
        }
        
        /// <summary>
        /// "app-elliptical" and the later "app_home-elliptical" are separate keys with separate
        /// properties, app_elliptical and app_home_elliptical. Likewise, "app-indoorWalking" and
        /// "app_home-indoorwalking" differ both in prefix and in the case of one letter. Changing
        /// the literal in one getter never affects the other.
        /// </summary>
        internal static string app_elliptical {
            get {
                return ResourceManager.GetString("app-elliptical", resourceCulture);
            }
        }
        
        internal static string app_indoorWalking {
            get {
                return ResourceManager.GetString("app-indoorWalking", resourceCulture);
            }
        }
        
        internal static string app_indoorCycling {
            get {
                return ResourceManager.GetString("app-indoorCycling", resourceCulture);
            }
        }
        
        /// <summary>
        /// The tracking keys use the same all-hyphen form. Only the literal passed to GetString
        /// decides the lookup, so a property name that drifted from its key would still compile and
        /// return the key's value.
        /// </summary>
        internal static string app_tracking_youBikeSince {
            get {
                return ResourceManager.GetString("app-tracking-youBikeSince", resourceCulture);
            }
        }
        
        internal static string app_tracking_youWalkSince {
            get {
                return ResourceManager.GetString("app-tracking-youWalkSince", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is spelled "app-tracking-yourAreActiveSince", and the property mirrors it
        /// exactly. Keeping that spelling in both places is what keeps the name-to-key rule
        /// readable.
        /// </summary>
        internal static string app_tracking_yourAreActiveSince {
            get {
                return ResourceManager.GetString("app-tracking-yourAreActiveSince", resourceCulture);
            }
        }

        /// <summary>
        /// text2Part1 and text2Part2 are fetched by two independent getters. This class returns
        /// each piece on its own and does nothing to join them or fix their order.
        /// </summary>
        internal static string app_beforePlanCreator_text2Part1 {
            get {
                return ResourceManager.GetString("app-beforePlanCreator-text2Part1", resourceCulture);
            }
        }
        
        internal static string app_beforePlanCreator_text2Part2 {
            get {
                return ResourceManager.GetString("app-beforePlanCreator-text2Part2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The optional key sits under the same beforePlanCreator prefix as the two text parts, but
        /// its lookup has no tie to theirs.
        /// </summary>
        internal static string app_beforePlanCreator_optional {
            get {
                return ResourceManager.GetString("app-beforePlanCreator-optional", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has a single segment after the prefix. With no hyphen after "app" beyond the
        /// first, the property is just app_always.
        /// </summary>
        internal static string app_always {
            get {
                return ResourceManager.GetString("app-always", resourceCulture);
            }
        }
        
        /// <summary>
        /// The history, invite and referral keys that follow still use hyphens throughout. Each one
        /// maps to its property by the same single substitution.
        /// </summary>
        internal static string app_history_notSynced {
            get {
                return ResourceManager.GetString("app-history-notSynced", resourceCulture);
            }
        }
        
        internal static string app_inviteFriends {
            get {
                return ResourceManager.GetString("app-inviteFriends", resourceCulture);
            }
        }
        
        internal static string app_referral_explanation {
            get {
                return ResourceManager.GetString("app-referral-explanation", resourceCulture);
            }
        }
        
        internal static string app_referral_score {
            get {
                return ResourceManager.GetString("app-referral-score", resourceCulture);
            }
        }
        
        internal static string app_invite {
            get {
                return ResourceManager.GetString("app-invite", resourceCulture);
            }
        }
        
        /// <summary>
        /// app_invalidEmail and app_referral_inviteFailed are plain lookups. This class checks no
        /// email and reports no failure; it only returns the stored text for each key.
        /// </summary>
        internal static string app_invalidEmail {
            get {
                return ResourceManager.GetString("app-invalidEmail", resourceCulture);
            }
        }
        
        internal static string app_referral_inviteFailed {
            get {
                return ResourceManager.GetString("app-referral-inviteFailed", resourceCulture);
            }
        }

        /// <summary>
        /// From here on, most keys use underscores only, so
        /// "app_session_data_label_pace_exercise_avg" serves unchanged as both key and property
        /// name. Names are formed by replacing hyphens with underscores. A new key that differed
        /// from an existing one only by "-" versus "_" would therefore produce a duplicate member
        /// name and fail to compile.
        /// </summary>
        internal static string app_session_data_label_pace_exercise_avg {
            get {
                return ResourceManager.GetString("app_session_data_label_pace_exercise_avg", resourceCulture);
            }
        }
        
        /// <summary>
        /// The bpm and speed label keys follow the same underscore-only form, so each property name
        /// equals its key character for character.
        /// </summary>
        internal static string app_session_data_label_bpm_current {
            get {
                return ResourceManager.GetString("app_session_data_label_bpm_current", resourceCulture);
            }
        }
        
        internal static string app_session_data_label_bpm_exercise_avg {
            get {
                return ResourceManager.GetString("app_session_data_label_bpm_exercise_avg", resourceCulture);
            }
        }
        
        internal static string app_session_data_label_speed_current {
            get {
                return ResourceManager.GetString("app_session_data_label_speed_current", resourceCulture);
            }
        }
        
        internal static string app_session_data_label_distance {
            get {
                return ResourceManager.GetString("app_session_data_label_distance", resourceCulture);
            }
        }
        
        internal static string app_session_data_label_duration {
            get {
                return ResourceManager.GetString("app_session_data_label_duration", resourceCulture);
            }
        }
        
        /// <summary>
        /// The session_avg and exercise_avg variants of bpm and pace are four distinct keys. A
        /// caller picking the wrong property gets a different label, not an error.
        /// </summary>
        internal static string app_session_data_label_bpm_session_avg {
            get {
                return ResourceManager.GetString("app_session_data_label_bpm_session_avg", resourceCulture);
            }
        }
        
        internal static string app_session_data_label_pace_session_avg {
            get {
                return ResourceManager.GetString("app_session_data_label_pace_session_avg", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key mixes both separators. "app_home-chooseType" keeps its underscore after "app",
        /// and only the hyphen after "home" is replaced, giving app_home_chooseType.
        /// </summary>
        internal static string app_home_chooseType {
            get {
                return ResourceManager.GetString("app_home-chooseType", resourceCulture);
            }
        }
        
        /// <summary>
        /// The activity keys under "app_home-" are all lower case after the hyphen, such as
        /// "app_home-outdoorrunning". The property copies that case, which is why these names
        /// differ in capitals from app_indoorWalking and app_indoorCycling above.
        /// </summary>
        internal static string app_home_outdoorrunning {
            get {
                return ResourceManager.GetString("app_home-outdoorrunning", resourceCulture);
            }
        }
        
        internal static string app_home_indoorrunning {
            get {
                return ResourceManager.GetString("app_home-indoorrunning", resourceCulture);
            }
        }
        
        internal static string app_home_outdoorwalking {
            get {
                return ResourceManager.GetString("app_home-outdoorwalking", resourceCulture);
            }
        }
        
        internal static string app_home_indoorwalking {
            get {
                return ResourceManager.GetString("app_home-indoorwalking", resourceCulture);
            }
        }
        
        internal static string app_home_outdoorcycling {
            get {
                return ResourceManager.GetString("app_home-outdoorcycling", resourceCulture);
            }
        }
        
        internal static string app_home_indoorcycling {
            get {
                return ResourceManager.GetString("app_home-indoorcycling", resourceCulture);
            }
        }
        
        internal static string app_home_elliptical {
            get {
                return ResourceManager.GetString("app_home-elliptical", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Ex suffix belongs to the key itself. "app_session_distanceEx" is passed exactly as
        /// spelled, and the property name matches it.
        /// </summary>
        internal static string app_session_distanceEx {
            get {
                return ResourceManager.GetString("app_session_distanceEx", resourceCulture);
            }
        }
        
        internal static string app_session_durationEx {
            get {
                return ResourceManager.GetString("app_session_durationEx", resourceCulture);
            }
        }
        
        internal static string app_session_avgSpeedEx {
            get {
                return ResourceManager.GetString("app_session_avgSpeedEx", resourceCulture);
            }
        }
        
        /// <summary>
        /// The training keys for run, evaluation, cycling, elliptical and walking are separate
        /// entries. Each getter returns only its own string.
        /// </summary>
        internal static string app_session_trainingrun {
            get {
                return ResourceManager.GetString("app_session_trainingrun", resourceCulture);
            }
        }
        
        internal static string app_session_firstevaluation {
            get {
                return ResourceManager.GetString("app_session_firstevaluation", resourceCulture);
            }
        }
        
        internal static string app_session_cyclingTraining {
            get {
                return ResourceManager.GetString("app_session_cyclingTraining", resourceCulture);
            }
        }
        
        internal static string app_session_ellipticalTraining {
            get {
                return ResourceManager.GetString("app_session_ellipticalTraining", resourceCulture);
            }
        }
        
        internal static string app_session_walkingTraining {
            get {
                return ResourceManager.GetString("app_session_walkingTraining", resourceCulture);
            }
        }
        
        /// <summary>
        /// The dataOrder value is returned as a plain string like every other key. This class does
        /// no parsing of its content.
        /// </summary>
        internal static string app_session_dataOrder {
            get {
                return ResourceManager.GetString("app_session_dataOrder", resourceCulture);
            }
        }
        
        internal static string app_session_lannetra {
            get {
                return ResourceManager.GetString("app_session_lannetra", resourceCulture);
            }
        }
        
        /// <summary>
        /// The about, privacy policy, version and licenses keys are fixed lookups like the rest.
        /// The version text comes from the store for resourceCulture, not from any assembly
        /// metadata read here.
        /// </summary>
        internal static string app_about {
            get {
                return ResourceManager.GetString("app_about", resourceCulture);
            }
        }
        
        internal static string app_privacy_policy {
            get {
                return ResourceManager.GetString("app_privacy_policy", resourceCulture);
            }
        }
        
        internal static string app_version {
            get {
                return ResourceManager.GetString("app_version", resourceCulture);
            }
        }
        
        internal static string app_licenses {
            get {
                return ResourceManager.GetString("app_licenses", resourceCulture);
            }
        }
        
        internal static string app_racemode_error {
            get {
                return ResourceManager.GetString("app_racemode_error", resourceCulture);
            }
        }
        
        /// <summary>
        /// app_youHave and app_unsynchronizedActivities are separate keys. Any sentence built from
        /// them is assembled outside these getters, which return each piece alone.
        /// </summary>
        internal static string app_youHave {
            get {
                return ResourceManager.GetString("app_youHave", resourceCulture);
            }
        }
        
        internal static string app_unsynchronizedActivities {
            get {
                return ResourceManager.GetString("app_unsynchronizedActivities", resourceCulture);
            }
        }
        
        internal static string app_fitRanking_synchronize {
            get {
                return ResourceManager.GetString("app_fitRanking_synchronize", resourceCulture);
            }
        }
        
        internal static string app_noTrainingItems {
            get {
                return ResourceManager.GetString("app_noTrainingItems", resourceCulture);
            }
        }
        
        internal static string app_session_kmdone {
            get {
                return ResourceManager.GetString("app_session_kmdone", resourceCulture);
            }
        }
        
        /// <summary>
        /// app_weakGPS and app_weakGPSText are two distinct keys. Each is looked up on its own,
        /// with no link between them in this code.
        /// </summary>
        internal static string app_weakGPS {
            get {
                return ResourceManager.GetString("app_weakGPS", resourceCulture);
            }
        }
        
        internal static string app_weakGPSText {
            get {
                return ResourceManager.GetString("app_weakGPSText", resourceCulture);
            }
        }
        
        internal static string app_noGooglePlay {
            get {
                return ResourceManager.GetString("app_noGooglePlay", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is spelled "app_noGFacebookApp", and the property name repeats that spelling.
        /// The lookup succeeds only if the store holds an entry under exactly that name.
        /// </summary>
        internal static string app_noGFacebookApp {
            get {
                return ResourceManager.GetString("app_noGFacebookApp", resourceCulture);
            }
        }
        
        internal static string app_needToActivateGPS {
            get {
                return ResourceManager.GetString("app_needToActivateGPS", resourceCulture);
            }
        }
        
        /// <summary>
        /// These two keys have no "app" prefix and no separators to convert, so each property name
        /// equals its key character for character.
        /// </summary>
        internal static string freeRunSummaryTotalDistanceText {
            get {
                return ResourceManager.GetString("freeRunSummaryTotalDistanceText", resourceCulture);
            }
        }
        
        internal static string freeRunSummaryDurationText {
            get {
                return ResourceManager.GetString("freeRunSummaryDurationText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key "app_support_problemeTitle" and the next key "app_support_problemSubtitle" are
        /// spelled differently in their middle segment. Each literal must match its own store entry
        /// exactly, not the other's pattern.
        /// </summary>
        internal static string app_support_problemeTitle {
            get {
                return ResourceManager.GetString("app_support_problemeTitle", resourceCulture);
            }
        }
        
        internal static string app_support_problemSubtitle {
            get {
                return ResourceManager.GetString("app_support_problemSubtitle", resourceCulture);
            }
        }
        
        internal static string app_support_writeProblem {
            get {
                return ResourceManager.GetString("app_support_writeProblem", resourceCulture);
            }
        }
        
        internal static string app_wrongCredentials {
            get {
                return ResourceManager.GetString("app_wrongCredentials", resourceCulture);
            }
        }
        
        internal static string app_noMailClient {
            get {
                return ResourceManager.GetString("app_noMailClient", resourceCulture);
            }
        }
        
        /// <summary>
        /// The noFitReason keys vary in case after the prefix, for example sameHour beside
        /// TrainingCondition. Each literal is passed through unchanged, and each property copies
        /// its key, so the mixed case carries through to callers.
        /// </summary>
        internal static string app_noFitReason_sameHour {
            get {
                return ResourceManager.GetString("app_noFitReason_sameHour", resourceCulture);
            }
        }
        
        internal static string app_noFitReason_indoorNoBpm {
            get {
                return ResourceManager.GetString("app_noFitReason_indoorNoBpm", resourceCulture);
            }
        }
        
        internal static string app_noFitReason_freeSessionCondition {
            get {
                return ResourceManager.GetString("app_noFitReason_freeSessionCondition", resourceCulture);
            }
        }
        
        internal static string app_noFitReason_TrainingCondition {
            get {
                return ResourceManager.GetString("app_noFitReason_TrainingCondition", resourceCulture);
            }
        }
        
        internal static string app_noFitReason_FirstTestCondition {
            get {
                return ResourceManager.GetString("app_noFitReason_FirstTestCondition", resourceCulture);
            }
        }
        
        internal static string app_noFitReason_MonthlyTestCondition {
            get {
                return ResourceManager.GetString("app_noFitReason_MonthlyTestCondition", resourceCulture);
            }
        }
        
        internal static string app_noFitReason_RaceCondition {
            get {
                return ResourceManager.GetString("app_noFitReason_RaceCondition", resourceCulture);
            }
        }
        
        /// <summary>
        /// The fits_popup keys close the class, with three separate lookups for the popup texts.
        /// yoursessiongaveyou and yoursessiongaveyounothing are different keys, even though one
        /// name starts with the other.
        /// </summary>
        internal static string app_fits_popup_yoursessiongaveyou {
            get {
                return ResourceManager.GetString("app_fits_popup_yoursessiongaveyou", resourceCulture);
            }
        }
        
        internal static string app_fits_popup_tapherefordetails {
            get {
                return ResourceManager.GetString("app_fits_popup_tapherefordetails", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last accessor. A new string is added by writing another getter of the same
        /// shape, with its literal matching a store entry and its name formed by the
        /// hyphen-to-underscore rule.
        /// </summary>
        internal static string app_fits_popup_yoursessiongaveyounothing {
            get {
                return ResourceManager.GetString("app_fits_popup_yoursessiongaveyounothing", resourceCulture);
            }
        }
    }
}
