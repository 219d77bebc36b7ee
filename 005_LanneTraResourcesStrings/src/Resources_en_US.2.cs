/*
 * Exposes localized text as static read-only string properties. Each property asks the class's
 * ResourceManager for one fixed key, passing the shared resourceCulture, and returns the result
 * unchanged. No getter caches, checks or combines anything, so every read performs a new lookup.
 * The value seen therefore depends on the resource data and on resourceCulture at the moment of
 * the read. The property name is only an identifier for callers: the string literal passed to
 * GetString alone decides which entry is read.
 */
namespace LanneTra.Resources.Strings {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    internal partial class Resources_en_US {
        
        /// <summary>
        /// Reads the entry whose key is identical to this property's name. The getter adds no
        /// fallback or check, so whatever the lookup yields for resourceCulture, including for an
        /// absent entry, reaches the caller as is.
        /// </summary>
        internal static string web_footer_conditions {
            get {
                // The key literal and resourceCulture are the only inputs to the lookup. Every
                // property in the class passes the same resourceCulture, so assigning it once
                // changes the language of all of them on their next read; reads already made keep
                // their old text.
                return ResourceManager.GetString("web_footer_conditions", resourceCulture);
            }
        }
        
        /// <summary>
        /// The newsletter description and name are two independent keys. Each can be reworded or
        /// translated on its own, and a view showing both performs two separate lookups.
        /// </summary>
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
        
        /// <summary>
        /// The key contains "indexv2" while its neighbours use "index_". They are distinct keys, so
        /// a lookup with one never returns the other's text, and editing this entry leaves the
        /// index entries untouched.
        /// </summary>
        internal static string web_home_indexv2_title {
            get {
                return ResourceManager.GetString("web_home_indexv2_title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The features entries come in title/description pairs: feedback, level,
        /// performanceprediction, test, uniquemethod and voicecoach. Each half is its own key, so
        /// following the pattern for another feature means two resource entries and two mirrored
        /// properties.
        /// </summary>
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
        
        /// <summary>
        /// The heading's wording hint lives in the key name, but the displayed sentence comes only
        /// from the stored entry. Rewording the heading is a resource edit; changing the key needs
        /// the literal and the entry renamed together, or the lookup no longer finds it.
        /// </summary>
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
        
        /// <summary>
        /// The subtitle key is independent of the main title above it, so the two lines can be
        /// edited or translated separately without touching this getter.
        /// </summary>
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
        
        /// <summary>
        /// Another title/description pair under the home index prefix. It is read by two lookups
        /// that share no state beyond resourceCulture.
        /// </summary>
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
        
        /// <summary>
        /// The three hometop entries, a main title, a start button label and a subtitle, are
        /// separate keys. Changing the button's text is a resource edit; the property keeps reading
        /// the same literal.
        /// </summary>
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
        
        /// <summary>
        /// A single entry read by name. The getter has no parameters, so any list of stores or
        /// platforms shown alongside it must come from the entry text itself or from the caller.
        /// </summary>
        internal static string web_home_index_markets_appavailable {
            get {
                return ResourceManager.GetString("web_home_index_markets_appavailable", resourceCulture);
            }
        }
        
        /// <summary>
        /// The digit in this key is part of the key text only. The getter does no arithmetic with
        /// it, and any duration shown to the user comes from the entry's stored text, so changing a
        /// trial length means editing the entry, not this property.
        /// </summary>
        internal static string web_home_index_offers_3monthtrial {
            get {
                return ResourceManager.GetString("web_home_index_offers_3monthtrial", resourceCulture);
            }
        }
        
        /// <summary>
        /// Four button labels follow: connection, downloadapp, subscribe and tryforfree. Each
        /// getter reads one fixed key, so the choice of which button to show and when is made by
        /// whoever reads these properties.
        /// </summary>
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
        
        /// <summary>
        /// Seven offers_features keys follow, one per listed feature: cloudstorage, heartrate,
        /// performanceprediction, progressionfeedback, test, trainingprogram and voicecoach. They
        /// are separate from the similarly named home features entries above, so the same feature
        /// can be worded differently in the two places.
        /// </summary>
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
        
        /// <summary>
        /// The free, month, or and year entries are read one key at a time. A price line assembled
        /// from a caller's amount plus the month or year entry gets its wording from
        /// resourceCulture, while the amount itself never passes through these getters.
        /// </summary>
        internal static string web_home_index_offers_free {
            get {
                return ResourceManager.GetString("web_home_index_offers_free", resourceCulture);
            }
        }
        
        /// <summary>
        /// The offers section heading. It is distinct from web_navbar_offers further down, so a
        /// menu label and a section heading can differ even though both mention offers.
        /// </summary>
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
        
        /// <summary>
        /// The paymentmodal keys cover a yearly switch prompt, code entry and its outcomes, a price
        /// and two titles. validcode and invalidcode are two fixed entries; deciding which one to
        /// show happens in the caller, since each getter returns one entry.
        /// </summary>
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
        
        /// <summary>
        /// If the stored price text contains format placeholders, this getter returns them
        /// unfilled. Substituting an amount is the caller's job, for example with string.Format,
        /// and a mismatch between placeholders and arguments would surface there rather than here.
        /// </summary>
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
        
        /// <summary>
        /// Monthly and yearly titles are separate entries. A caller picking by billing period reads
        /// one or the other; no getter here takes the period as an argument.
        /// </summary>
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
        
        /// <summary>
        /// Three entries share this payment-form prefix: monthlyoffer, subscribe and yearlyoffer.
        /// They are independent of the paymentmodal keys above, so two payment flows can show
        /// different wording for the same offer.
        /// </summary>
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
        
        /// <summary>
        /// The trial subtitle is read like its neighbours. Its text is not derived from the
        /// 3monthtrial entry, so keeping the two consistent is a matter of editing both resource
        /// entries.
        /// </summary>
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
                return ResourceManager.GetString("web_home_index_team_alex_description", resourceCulture);
            }
        }
        
        internal static string web_home_index_team_fernand_description {
            get {
                return ResourceManager.GetString("web_home_index_team_sam_description", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three team_function keys hold role labels (cofounder, softwareengineer,
        /// sportsadvisor) that are not tied to any one member's key. A single role entry can
        /// therefore be shown under more than one member without duplicating text.
        /// </summary>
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
        
        internal static string web_home_index_team_gregorydelguste_description {
            get {
                return ResourceManager.GetString("web_home_index_team_jordanmiller_description", resourceCulture);
            }
        }
        
        internal static string web_home_index_team_laurent_description {
            get {
                return ResourceManager.GetString("web_home_index_team_chris_description", resourceCulture);
            }
        }
        
        /// <summary>
        /// The team section's main title and subtitle are two keys read independently of the member
        /// entries. Reordering or removing members does not affect them.
        /// </summary>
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
        
        internal static string web_home_index_team_vincentrousseau_description {
            get {
                return ResourceManager.GetString("web_home_index_team_robinwalker_description", resourceCulture);
            }
        }
        
        internal static string web_home_index_team_yvesdascotte_description {
            get {
                return ResourceManager.GetString("web_home_index_team_taylorreed_description", resourceCulture);
            }
        }
        
        internal static string web_home_index_testimonials_agnesvets_testimonial {
            get {
                return ResourceManager.GetString("web_home_index_testimonials_janedoe_testimonial", resourceCulture);
            }
        }
        
        internal static string web_home_index_testimonials_catherinewanty_testimonial {
            get {
                return ResourceManager.GetString("web_home_index_testimonials_maryjones_testimonial", resourceCulture);
            }
        }
        
        internal static string web_home_index_testimonials_davidrose_testimonial {
            get {
                return ResourceManager.GetString("web_home_index_testimonials_peterbrown_testimonial", resourceCulture);
            }
        }
        
        /// <summary>
        /// The read-more label is one shared entry rather than one per testimonial, so changing it
        /// changes the link text under every testimonial that reads this property.
        /// </summary>
        internal static string web_home_index_testimonials_readmore {
            get {
                return ResourceManager.GetString("web_home_index_testimonials_readmore", resourceCulture);
            }
        }
        
        internal static string web_home_index_testimonials_stephanebourgeois_testimonial {
            get {
                return ResourceManager.GetString("web_home_index_testimonials_paulsmith_testimonial", resourceCulture);
            }
        }
        
        /// <summary>
        /// The testimonials heading. It is separate from web_navbar_testimonials, so menu and
        /// heading text can be translated independently.
        /// </summary>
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
        
        /// <summary>
        /// The meta description and keywords are each returned as one string exactly as stored. If
        /// the keywords entry holds a list, any splitting or joining is done by the caller, because
        /// the getter returns the raw text.
        /// </summary>
        internal static string web_layout_metheor_meta_description {
            get {
                return ResourceManager.GetString("web_layout_metheor_meta_description", resourceCulture);
            }
        }
        
        internal static string web_layout_metheor_meta_keywords {
            get {
                return ResourceManager.GetString("web_layout_metheor_meta_keywords", resourceCulture);
            }
        }
        
        /// <summary>
        /// The navbar entries are blog, connection_connected, connection_notconnected, features,
        /// offers, team and testimonials. Each getter reads the same key on every call and holds no
        /// sign-in state, so choosing between the connected and notconnected labels happens where
        /// these properties are read.
        /// </summary>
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
        
        /// <summary>
        /// The "aboutlannetra" keys include short connector words such as "and" and "get". These
        /// suggest the page builds sentences from several entries, so editing one entry may affect
        /// how the neighbouring entries read.
        /// </summary>
        internal static string web_event_aboutlannetra_accuracy {
            // Each read is a separate lookup at call time. If resourceCulture changes between
            // reading two of the aboutlannetra entries, text joined from them mixes two cultures.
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
        
        /// <summary>
        /// Four event_features keys: coachadvices, currentlevel, performanceprediction and
        /// uniquemethod. Despite similar names, they are distinct from the home features keys, so
        /// editing one set leaves the other unchanged.
        /// </summary>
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
        
        /// <summary>
        /// Two entries under an event-specific prefix. The getters have no notion of an event being
        /// current or over, and return the stored text whenever they are read.
        /// </summary>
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
        
        /// <summary>
        /// Many keys from here on use hyphens, which C# identifiers cannot contain. The property
        /// name replaces each hyphen with an underscore while the literal keeps the hyphens, so
        /// app_refused reads "app-refused". A property name therefore cannot be reused as a key
        /// without turning its underscores back into hyphens.
        /// </summary>
        internal static string app_refused {
            get {
                return ResourceManager.GetString("app-refused", resourceCulture);
            }
        }
        
        /// <summary>
        /// Seven stress-speak keys differ only in the word before "MinutLeftHeartrate". The letter
        /// case inside each key is kept as is in the property name; only the hyphens change. The
        /// minute word is part of the key text, and no getter computes or formats a number.
        /// </summary>
        internal static string app_stress_speak_fourMinutLeftHeartrate {
            get {
                return ResourceManager.GetString("app-stress-speak-fourMinutLeftHeartrate", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_heightMinutLeftHeartrate {
            get {
                return ResourceManager.GetString("app-stress-speak-heightMinutLeftHeartrate", resourceCulture);
            }
        }
        
        internal static string app_stress_speak_nineMinutLeftHeartrate {
            get {
                return ResourceManager.GetString("app-stress-speak-nineMinutLeftHeartrate", resourceCulture);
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
        
        /// <summary>
        /// This key and web_home_pricing_free_subscription further down are distinct entries in
        /// different naming styles. Editing the text of one leaves the other as it was.
        /// </summary>
        internal static string app_subscription_free {
            get {
                return ResourceManager.GetString("app-subscription-free", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three disclamer keys end in premium, premiumplus and premiumtrial. Selecting the one
        /// that matches a plan is not done here, since each property reads its own fixed key.
        /// </summary>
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
        
        /// <summary>
        /// problem1 through problem5 are five separate keys, not an indexed list. Showing them in
        /// order means reading each property, and adding a sixth needs a new entry and a new
        /// property, because nothing here builds keys from a number.
        /// </summary>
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
        
        /// <summary>
        /// The question entry sits beside the numbered problems but is read on its own. Its text
        /// does not depend on how many problem entries exist.
        /// </summary>
        internal static string web_home_index_problems_problem_question {
            get {
                return ResourceManager.GetString("web_home_index_problems_problem_question", resourceCulture);
            }
        }
        
        /// <summary>
        /// The "1stmonthfree" part of the key is fixed text used only for lookup. Any duration or
        /// price shown comes from the stored entry, not from the key.
        /// </summary>
        internal static string web_home_pricing_checkoutmodal_1stmonthfree {
            get {
                return ResourceManager.GetString("web_home_pricing_checkoutmodal_1stmonthfree", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three feature-list descriptions follow, one per tier: freerun, premium and premiumplus.
        /// Each tier's description is a single string, so a multi-line list must be encoded in the
        /// entry text or split by the caller.
        /// </summary>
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
        
        /// <summary>
        /// The two premiumplus web-plan entries, generation and update, are separate keys. A change
        /// to one feature's wording does not affect the other, or the tier's general feature
        /// description above.
        /// </summary>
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
        
        /// <summary>
        /// save and thewholething are single entries. When a savings figure is shown, the number
        /// comes from the caller; the getter returns only the stored text.
        /// </summary>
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
        
        /// <summary>
        /// The vip descriptions are many independent keys sharing the descriptions_vip prefix. The
        /// order they appear in on a page is decided wherever they are read, since their order in
        /// this class has no effect on lookup.
        /// </summary>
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
        
        internal static string web_home_pricing_descriptions_vip_withvincentrousseau {
            get {
                return ResourceManager.GetString("web_home_pricing_descriptions_vip_withrobinwalker", resourceCulture);
            }
        }
        
        /// <summary>
        /// discover, firstsup, freemonth and free_subscription are pricing entries read by fixed
        /// key. The text shown for each comes from the entry, whatever its key suggests.
        /// </summary>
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
        
        /// <summary>
        /// A call-to-action label read like the others. Its key differs from
        /// web_home_index_hometop_startnow_button, so the two buttons can carry different wording.
        /// </summary>
        internal static string web_index_buttons_calltoaction_beginnow {
            get {
                return ResourceManager.GetString("web_index_buttons_calltoaction_beginnow", resourceCulture);
            }
        }
        
        /// <summary>
        /// Five historic status entries: syncing, noActivity, cleaning, receiving and sending.
        /// Mapping a sync step to the right entry is up to the caller, as each property returns one
        /// fixed string.
        /// </summary>
        internal static string app_historic_syncing {
            get {
                return ResourceManager.GetString("app-historic-syncing", resourceCulture);
            }
        }
        
        internal static string app_historic_noActivity {
            get {
                return ResourceManager.GetString("app-historic-noActivity", resourceCulture);
            }
        }
        
        internal static string app_historic_cleaning {
            get {
                return ResourceManager.GetString("app-historic-cleaning", resourceCulture);
            }
        }
        
        internal static string app_historic_receiving {
            get {
                return ResourceManager.GetString("app-historic-receiving", resourceCulture);
            }
        }
        
        internal static string app_historic_sending {
            get {
                return ResourceManager.GetString("app-historic-sending", resourceCulture);
            }
        }
        
        /// <summary>
        /// The currency symbol comes from a resource entry. The character shown is whatever the
        /// entry holds for resourceCulture, and a caller placing it before or after an amount does
        /// so itself.
        /// </summary>
        internal static string app_symbols_euro {
            get {
                return ResourceManager.GetString("app-symbols-euro", resourceCulture);
            }
        }
        
        /// <summary>
        /// extradays and youget are separate entries. A coupon message built from them and a day
        /// count takes the count from the caller, since neither getter accepts an argument.
        /// </summary>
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
        
        /// <summary>
        /// This offers entry sits far from the other offers keys. Property order in the class has
        /// no effect on lookup, which goes only by the literal.
        /// </summary>
        internal static string web_home_index_offers_with {
            get {
                return ResourceManager.GetString("web_home_index_offers_with", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two summary entries whose keys contain "WLTest" are read independently. Whether the
        /// last or a successful test is described depends on which property the caller reads.
        /// </summary>
        internal static string app_summary_successfulWLTest {
            get {
                return ResourceManager.GetString("app-summary-successfulWLTest", resourceCulture);
            }
        }
        
        internal static string app_summary_lastWLTest {
            get {
                return ResourceManager.GetString("app-summary-lastWLTest", resourceCulture);
            }
        }
        
        /// <summary>
        /// A generic not-available message. Every caller reading it gets the same text, so
        /// rewording it changes every place that shows it.
        /// </summary>
        internal static string app_not_available {
            get {
                return ResourceManager.GetString("app-not-available", resourceCulture);
            }
        }
        
        /// <summary>
        /// updateProfile and skipUpdateProfile form a choice pair. Both are plain fixed-key reads,
        /// and the action taken for each choice is outside these getters.
        /// </summary>
        internal static string app_planCreator_updateProfile {
            get {
                return ResourceManager.GetString("app-planCreator-updateProfile", resourceCulture);
            }
        }
        
        internal static string app_planCreator_skipUpdateProfile {
            get {
                return ResourceManager.GetString("app-planCreator-skipUpdateProfile", resourceCulture);
            }
        }
        
        internal static string app_planCreator_wantsGenerateFromOldTest {
            get {
                return ResourceManager.GetString("app-planCreator-wantsGenerateFromOldTest", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter returns only the message text. It does not check the user's subscription, so
        /// whether the message applies is decided by whoever reads it.
        /// </summary>
        internal static string app_planCreator_haveToPremiumPlusInOrderToGenerate {
            get {
                return ResourceManager.GetString("app-planCreator-haveToPremiumPlusInOrderToGenerate", resourceCulture);
            }
        }
        
        internal static string app_planCreator_collectiveSports {
            get {
                return ResourceManager.GetString("app-planCreator-collectiveSports", resourceCulture);
            }
        }
        
        /// <summary>
        /// The summary entries shareYourRun, feeling, difficulty, easy, hard and weightChanged are
        /// separate keys. The easy and hard labels are two entries rather than one parameterised
        /// string.
        /// </summary>
        internal static string app_summary_shareYourRun {
            get {
                return ResourceManager.GetString("app-summary-shareYourRun", resourceCulture);
            }
        }
        
        internal static string app_summary_feeling {
            get {
                return ResourceManager.GetString("app-summary-feeling", resourceCulture);
            }
        }
        
        internal static string app_summary_difficulty {
            get {
                return ResourceManager.GetString("app-summary-difficulty", resourceCulture);
            }
        }
        
        internal static string app_summary_easy {
            get {
                return ResourceManager.GetString("app-summary-easy", resourceCulture);
            }
        }
        
        internal static string app_summary_hard {
            get {
                return ResourceManager.GetString("app-summary-hard", resourceCulture);
            }
        }
        
        internal static string app_summary_weightChanged {
            get {
                return ResourceManager.GetString("app-summary-weightChanged", resourceCulture);
            }
        }
        
        /// <summary>
        /// wantToUseTest and dontWantToUseTest are the two answers to one choice. Each is its own
        /// entry, so their lengths or tone can be adjusted independently.
        /// </summary>
        internal static string app_planCreator_wantToUseTest {
            get {
                return ResourceManager.GetString("app-planCreator-wantToUseTest", resourceCulture);
            }
        }
        
        internal static string app_planCreator_dontWantToUseTest {
            get {
                return ResourceManager.GetString("app-planCreator-dontWantToUseTest", resourceCulture);
            }
        }
        
        internal static string app_planCreator_disclaimer {
            get {
                return ResourceManager.GetString("app-planCreator-disclaimer", resourceCulture);
            }
        }
        
        /// <summary>
        /// The gpslost text exists under two keys, one with "speak" and one without. They are
        /// separate entries, so the spoken and the displayed wording can differ, and editing one
        /// does not update the other.
        /// </summary>
        internal static string app_speak_firstStressTest_gpslost {
            get {
                return ResourceManager.GetString("app-speak-firstStressTest-gpslost", resourceCulture);
            }
        }
        
        internal static string app_firstStressTest_gpslost {
            get {
                return ResourceManager.GetString("app-firstStressTest-gpslost", resourceCulture);
            }
        }
        
        /// <summary>
        /// The hrLost entry is read the same way as the gpslost entries above. The getter only
        /// supplies text and takes no part in detecting signal loss.
        /// </summary>
        internal static string app_speak_hrLost {
            get {
                return ResourceManager.GetString("app-speak-hrLost", resourceCulture);
            }
        }
        
        internal static string app_home_recoverAfterCrash {
            get {
                return ResourceManager.GetString("app-home-recoverAfterCrash", resourceCulture);
            }
        }
        
        /// <summary>
        /// speedSmooth and gpsFrequency return label text only. The settings' actual values are
        /// neither read nor stored by these properties.
        /// </summary>
        internal static string app_settings_speedSmooth {
            get {
                return ResourceManager.GetString("app-settings-speedSmooth", resourceCulture);
            }
        }
        
        internal static string app_settings_gpsFrequency {
            get {
                return ResourceManager.GetString("app-settings-gpsFrequency", resourceCulture);
            }
        }
        
        /// <summary>
        /// The half-marathon and marathon goal labels are two fixed entries. Any distance figure
        /// shown with them comes from the stored text or the caller, not from a calculation here.
        /// </summary>
        internal static string app_planGoal_halfMarathon_label {
            get {
                return ResourceManager.GetString("app-planGoal-halfMarathon-label", resourceCulture);
            }
        }
        
        internal static string app_planGoal_marathon_label {
            get {
                return ResourceManager.GetString("app-planGoal-marathon-label", resourceCulture);
            }
        }
        
        internal static string app_speak_training_averageDistance {
            get {
                return ResourceManager.GetString("app-speak-training-averageDistance", resourceCulture);
            }
        }
        
        /// <summary>
        /// The distance unit comes from the resource entry. A caller combining it with a number, as
        /// the averageDistance entry above may need, controls the formatting of that number.
        /// </summary>
        internal static string app_km {
            get {
                return ResourceManager.GetString("app-km", resourceCulture);
            }
        }
        
        /// <summary>
        /// The subscription entries run from here to the end of the class. Every one is a separate
        /// key under the app-subscription prefix, and each getter reads its own key on every call.
        /// </summary>
        internal static string app_subscription_terms {
            get {
                return ResourceManager.GetString("app-subscription-terms", resourceCulture);
            }
        }
        
        internal static string app_subscription_freeTrialTitle {
            get {
                return ResourceManager.GetString("app-subscription-freeTrialTitle", resourceCulture);
            }
        }
        
        internal static string app_subscription_withoutEngagement {
            get {
                return ResourceManager.GetString("app-subscription-withoutEngagement", resourceCulture);
            }
        }
        
        internal static string app_subscription_beginFreeTrial {
            get {
                return ResourceManager.GetString("app-subscription-beginFreeTrial", resourceCulture);
            }
        }
        
        /// <summary>
        /// perMonthAfterTrial, perYear and perMonth are three independent suffixes. A caller shows
        /// a price by appending one to an amount it supplies, and choosing among them depends on
        /// the plan being displayed.
        /// </summary>
        internal static string app_subscription_perMonthAfterTrial {
            get {
                return ResourceManager.GetString("app-subscription-perMonthAfterTrial", resourceCulture);
            }
        }
        
        internal static string app_subscription_perYear {
            get {
                return ResourceManager.GetString("app-subscription-perYear", resourceCulture);
            }
        }
        
        /// <summary>
        /// Capital letters inside these keys survive into the property names unchanged; only
        /// hyphens are replaced. For example, "app-subscription-AutoRenewalMonthly" becomes
        /// app_subscription_AutoRenewalMonthly.
        /// </summary>
        internal static string app_subscription_AutoRenewalMonthly {
            get {
                return ResourceManager.GetString("app-subscription-AutoRenewalMonthly", resourceCulture);
            }
        }
        
        internal static string app_subscription_AutoRenewalYearly {
            get {
                return ResourceManager.GetString("app-subscription-AutoRenewalYearly", resourceCulture);
            }
        }
        
        internal static string app_subscription_SelectSubscription {
            get {
                return ResourceManager.GetString("app-subscription-SelectSubscription", resourceCulture);
            }
        }
        
        internal static string app_subscription_subscribeCTA {
            get {
                return ResourceManager.GetString("app-subscription-subscribeCTA", resourceCulture);
            }
        }
        
        internal static string app_subscription_perMonth {
            get {
                return ResourceManager.GetString("app-subscription-perMonth", resourceCulture);
            }
        }
        
        /// <summary>
        /// currentSubscription and subscribedYet are read without any subscription data. Which
        /// message fits the user's state is decided by whoever reads these properties.
        /// </summary>
        internal static string app_subscription_currentSubscription {
            get {
                return ResourceManager.GetString("app-subscription-currentSubscription", resourceCulture);
            }
        }
        
        internal static string app_subscription_subscribedYet {
            get {
                return ResourceManager.GetString("app-subscription-subscribedYet", resourceCulture);
            }
        }
        
        internal static string app_subscription_switchSubscription {
            get {
                return ResourceManager.GetString("app-subscription-switchSubscription", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last entry reads its hyphenated key like the others. Adding a property after it
        /// means choosing a key literal that matches the resource entry exactly, plus an identifier
        /// with underscores in place of any hyphens.
        /// </summary>
        internal static string app_subscription_switchPremium {
            get {
                return ResourceManager.GetString("app-subscription-switchPremium", resourceCulture);
            }
        }
    }
}
