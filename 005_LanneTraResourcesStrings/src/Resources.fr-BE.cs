namespace LanneTra.Resources.Strings {
    internal partial class Resources_fr_BE {
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Imprimer le planning :
        /// </summary>
        internal static string web_coachingplan_generate_warmupmodal_3 {
            get {
                // Each accessor reads its value on every call rather than caching it, so a
                // satellite assembly swapped in with new wording is picked up without touching
                // this class. The key string must match the resource name exactly, because
                // ResourceManager compares names case-sensitively unless IgnoreCase has been set
                // on it.
                return ResourceManager.GetString("web_coachingplan_generate_warmupmodal_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ce bouton permet d&apos;imprimer le planning en PDF. N&apos;oubliez pas de bien paramétrer votre imprimante pour imprimer dans le format désiré ..
        /// </summary>
        internal static string web_coachingplan_generate_warmupmodal_4 {
            get {
                // The value ends in a double period. Anything that appends punctuation to it will
                // add a third mark, so it is best used as a complete sentence.
                return ResourceManager.GetString("web_coachingplan_generate_warmupmodal_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à partager avec l&apos;app .
        /// </summary>
        internal static string web_coachingplan_generate_warmupmodal_5 {
            get {
                // The stored text keeps a trailing space before the end of the value. Layouts that
                // place it next to another label rely on that space for separation, and trimming
                // it would join the two words together.
                return ResourceManager.GetString("web_coachingplan_generate_warmupmodal_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ce bouton permet d&apos;envoyer le fichier ICALENDAR contenu dans la balise &lt;ICALENDAR&gt;valeur&lt;/ICALENDAR&gt;.
        /// </summary>
        internal static string web_coachingplan_generate_warmupmodal_6 {
            get {
                // The value holds the literal text "<ICALENDAR>valeur</ICALENDAR>". In a page that
                // renders resources as raw HTML, the browser would treat that as an unknown tag
                // and hide it. It only shows up as text when the value is HTML-encoded on output.
                return ResourceManager.GetString("web_coachingplan_generate_warmupmodal_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ID du planning .
        /// </summary>
        internal static string web_coachingplan_generate_warmupmodal_7 {
            get {
                // The value ends with a space before its final character. A view that appends an
                // identifier straight after it depends on that space as the separator.
                return ResourceManager.GetString("web_coachingplan_generate_warmupmodal_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ce bouton permet d&apos;avoir accès à votre spécifique coaching plan. Vous pouvez communiquer cet id à  votre coach afin qu&apos;il puisse travailler dessus. .
        /// </summary>
        internal static string web_coachingplan_generate_warmupmodal_8 {
            get {
                // The wording contains a double space inside a sentence. Tests that compare
                // rendered text against a hand-typed expected string have to reproduce that
                // spacing exactly.
                return ResourceManager.GetString("web_coachingplan_generate_warmupmodal_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoyer à un ami des infos par e-mail .
        /// </summary>
        internal static string web_coachingplan_generate_warmupmodal_9 {
            get {
                return ResourceManager.GetString("web_coachingplan_generate_warmupmodal_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Jour.
        /// </summary>
        internal static string web_coachingplan_view_day {
            get {
                // This key and web_home_index_carouselsection_profile_modal_day currently hold the
                // same word, but they are separate keys. Changing one does not change the other.
                return ResourceManager.GetString("web_coachingplan_view_day", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Jours par semaine.
        /// </summary>
        internal static string web_coachingplan_view_daysaweek {
            get {
                return ResourceManager.GetString("web_coachingplan_view_daysaweek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer le planning.
        /// </summary>
        internal static string web_coachingplan_view_deleteplanlink {
            get {
                // This is the link text that opens the delete dialog. The dialog's own title and
                // buttons live under the deleteplanmodal_* keys.
                return ResourceManager.GetString("web_coachingplan_view_deleteplanlink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler.
        /// </summary>
        internal static string web_coachingplan_view_deleteplanmodal_cancelbutton {
            get {
                return ResourceManager.GetString("web_coachingplan_view_deleteplanmodal_cancelbutton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sauvegarder.
        /// </summary>
        internal static string web_coachingplan_view_deleteplanmodal_okbutton {
            get {
                // This key sits in the delete dialog but holds the same save wording as
                // updateplanmodal_okbutton. The two keys resolve independently, so editing the
                // update dialog's label leaves this one unchanged.
                return ResourceManager.GetString("web_coachingplan_view_deleteplanmodal_okbutton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer le planning - Êtes vous sûr ?.
        /// </summary>
        internal static string web_coachingplan_view_deleteplanmodal_title {
            get {
                // The value contains " - " and ends with "?." including the space before the
                // question mark, following French typography. Code that splits titles on the dash
                // would cut this into two pieces.
                return ResourceManager.GetString("web_coachingplan_view_deleteplanmodal_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Repos actif :.
        /// </summary>
        internal static string web_coachingplan_view_exercise_activerest {
            get {
                // Labels that end in " :" carry French spacing before the colon. Views place the
                // value after the label and should not add a second colon.
                return ResourceManager.GetString("web_coachingplan_view_exercise_activerest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tous zones confondues :.
        /// </summary>
        internal static string web_coachingplan_view_exercise_allin {
            get {
                // The trailing colon is part of the value. The view supplies only the figure that
                // follows it.
                return ResourceManager.GetString("web_coachingplan_view_exercise_allin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Durée.
        /// </summary>
        internal static string web_coachingplan_view_exercise_duration {
            get {
                // This key shares its text with web_coachingplan_view_training_duration and
                // profile_modal_duration. Each one is looked up separately, so a wording change
                // has to be made in every key that should change.
                return ResourceManager.GetString("web_coachingplan_view_exercise_duration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exercice :.
        /// </summary>
        internal static string web_coachingplan_view_exercise_exercise {
            get {
                return ResourceManager.GetString("web_coachingplan_view_exercise_exercise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fréquence cardiaque.
        /// </summary>
        internal static string web_coachingplan_view_exercise_heartrate {
            get {
                return ResourceManager.GetString("web_coachingplan_view_exercise_heartrate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vitesse de pointe.
        /// </summary>
        internal static string web_coachingplan_view_exercise_speed {
            get {
                // The value is the same as updateplanmodal_avgspeed, even though that key's name
                // says "avg". Because lookup goes by name, these are two independent strings.
                return ResourceManager.GetString("web_coachingplan_view_exercise_speed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Objectif global :.
        /// </summary>
        internal static string web_coachingplan_view_goal {
            get {
                return ResourceManager.GetString("web_coachingplan_view_goal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mois.
        /// </summary>
        internal static string web_coachingplan_view_monthnumber {
            get {
                // The key name mentions a number, but the value is only the word. Any month number
                // has to be supplied and positioned by the caller.
                return ResourceManager.GetString("web_coachingplan_view_monthnumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Test de performance.
        /// </summary>
        internal static string web_coachingplan_view_performancetest {
            get {
                return ResourceManager.GetString("web_coachingplan_view_performancetest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Semaines restantes.
        /// </summary>
        internal static string web_coachingplan_view_remainingweeks {
            get {
                return ResourceManager.GetString("web_coachingplan_view_remainingweeks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vue du planning.
        /// </summary>
        internal static string web_coachingplan_view_title {
            get {
                return ResourceManager.GetString("web_coachingplan_view_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Distance de pointe.
        /// </summary>
        internal static string web_coachingplan_view_training_distance {
            get {
                // This pairs with web_coachingplan_view_training_duration in the training table
                // header. The distance unit is not part of the string.
                return ResourceManager.GetString("web_coachingplan_view_training_distance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Durée.
        /// </summary>
        internal static string web_coachingplan_view_training_duration {
            get {
                return ResourceManager.GetString("web_coachingplan_view_training_duration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exercice :.
        /// </summary>
        internal static string web_coachingplan_view_training_exercise {
            get {
                return ResourceManager.GetString("web_coachingplan_view_training_exercise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Minutes.
        /// </summary>
        internal static string web_coachingplan_view_training_minutes {
            get {
                // This is a unit word shown next to a numeric duration. It has no placeholder, so
                // the number's position is decided by the view.
                return ResourceManager.GetString("web_coachingplan_view_training_minutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mettre à jour le planning.
        /// </summary>
        internal static string web_coachingplan_view_updateplanlink {
            get {
                return ResourceManager.GetString("web_coachingplan_view_updateplanlink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour exercice :.
        /// </summary>
        internal static string web_coachingplan_view_updateplanmodal_avgheartrate {
            get {
                // Both avgheartrate and maxheartrate currently return the same text. A view that
                // tells the two fields apart by their label alone would show identical captions.
                return ResourceManager.GetString("web_coachingplan_view_updateplanmodal_avgheartrate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vitesse de pointe.
        /// </summary>
        internal static string web_coachingplan_view_updateplanmodal_avgspeed {
            get {
                return ResourceManager.GetString("web_coachingplan_view_updateplanmodal_avgspeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler.
        /// </summary>
        internal static string web_coachingplan_view_updateplanmodal_cancelbutton {
            get {
                return ResourceManager.GetString("web_coachingplan_view_updateplanmodal_cancelbutton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exercice :.
        /// </summary>
        internal static string web_coachingplan_view_updateplanmodal_exercise {
            get {
                return ResourceManager.GetString("web_coachingplan_view_updateplanmodal_exercise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour exercice :.
        /// </summary>
        internal static string web_coachingplan_view_updateplanmodal_maxheartrate {
            get {
                return ResourceManager.GetString("web_coachingplan_view_updateplanmodal_maxheartrate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sauvegarder.
        /// </summary>
        internal static string web_coachingplan_view_updateplanmodal_okbutton {
            get {
                // The value matches deleteplanmodal_okbutton. Localising one does not affect the
                // other.
                return ResourceManager.GetString("web_coachingplan_view_updateplanmodal_okbutton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mettre à jour le planning.
        /// </summary>
        internal static string web_coachingplan_view_updateplanmodal_title {
            get {
                return ResourceManager.GetString("web_coachingplan_view_updateplanmodal_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 1.
        /// </summary>
        internal static string web_coachingplan_view_week1 {
            get {
                // The week1 to week4 keys return only the digits 1 to 4. Any "Semaine" prefix
                // comes from the surrounding markup or from web_coachingplan_view_week_from.
                return ResourceManager.GetString("web_coachingplan_view_week1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 2.
        /// </summary>
        internal static string web_coachingplan_view_week2 {
            get {
                return ResourceManager.GetString("web_coachingplan_view_week2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 3.
        /// </summary>
        internal static string web_coachingplan_view_week3 {
            get {
                return ResourceManager.GetString("web_coachingplan_view_week3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 4.
        /// </summary>
        internal static string web_coachingplan_view_week4 {
            get {
                return ResourceManager.GetString("web_coachingplan_view_week4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Semaine du.
        /// </summary>
        internal static string web_coachingplan_view_week_from {
            get {
                // This is used together with web_coachingplan_view_week_to to frame a date range:
                // "Semaine du" {start} "Au" {end}. Neither value holds a date placeholder, so the
                // dates are joined in by the caller in that order.
                return ResourceManager.GetString("web_coachingplan_view_week_from", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Au.
        /// </summary>
        internal static string web_coachingplan_view_week_to {
            get {
                // This value starts with a capital letter. When it sits mid-sentence after a start
                // date, the capital appears unless the caller changes the case.
                return ResourceManager.GetString("web_coachingplan_view_week_to", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Femme.
        /// </summary>
        internal static string web_enums_gender_female {
            get {
                // This backs a gender enum label. The key name, not the displayed word, is what
                // ties it to the enum member, so renaming the key breaks that mapping.
                return ResourceManager.GetString("web_enums_gender_female", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Homme.
        /// </summary>
        internal static string web_enums_gender_male {
            get {
                return ResourceManager.GetString("web_enums_gender_male", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Course - Prenez part à l&apos;édition 2016 des 20 km de Bruxelles..
        /// </summary>
        internal static string web_enums_subscriptiontype_runningOneTime20KmBrussels2016 {
            get {
                // The key embeds the event year, so a later edition needs a new key. Reusing this
                // one would change the label on existing subscriptions of this type.
                return ResourceManager.GetString("web_enums_subscriptiontype_runningOneTime20KmBrussels2016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Course - Abonnement récurrent - 12 mois.
        /// </summary>
        internal static string web_enums_subscriptiontype_runningRecurring12Month {
            get {
                // The 3, 6 and 12 month recurring labels follow one pattern. Lookup by name means
                // a member name that differs only in casing would not find its text.
                return ResourceManager.GetString("web_enums_subscriptiontype_runningRecurring12Month", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Course - Abonnement récurrent - 3 mois.
        /// </summary>
        internal static string web_enums_subscriptiontype_runningRecurring3Month {
            get {
                return ResourceManager.GetString("web_enums_subscriptiontype_runningRecurring3Month", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Course - Abonnement récurrent - 6 mois.
        /// </summary>
        internal static string web_enums_subscriptiontype_runningRecurring6Month {
            get {
                return ResourceManager.GetString("web_enums_subscriptiontype_runningRecurring6Month", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trial - 12 mois.
        /// </summary>
        internal static string web_enums_subscriptiontype_trial12month {
            get {
                // The trial labels mix English ("Trial") into French text. Switching culture falls
                // back to the parent resources only when the key is missing here, not when the
                // words are in English.
                return ResourceManager.GetString("web_enums_subscriptiontype_trial12month", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trial - 15 jours.
        /// </summary>
        internal static string web_enums_subscriptiontype_trial15days {
            get {
                // The duration in the key name (15days) and in the value (15 jours) are only
                // consistent by convention. Nothing in this accessor checks them against each
                // other.
                return ResourceManager.GetString("web_enums_subscriptiontype_trial15days", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trial - 1 mois.
        /// </summary>
        internal static string web_enums_subscriptiontype_trial1month {
            get {
                return ResourceManager.GetString("web_enums_subscriptiontype_trial1month", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trial - 6 mois.
        /// </summary>
        internal static string web_enums_subscriptiontype_trial6month {
            get {
                return ResourceManager.GetString("web_enums_subscriptiontype_trial6month", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Acheter un planning.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_buysection_buy {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_buysection_buy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à J&apos;ai envie de donner.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_buysection_donateto {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_buysection_donateto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 20 € / mois.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_buysection_donationamount {
            get {
                // The amount and currency sign are fixed text, not formatted from a number.
                // Changing the price means editing the resource rather than a numeric setting.
                return ResourceManager.GetString("web_event_20kmofbrussels2016_buysection_donationamount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 20 €.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_buysection_priceamount {
            get {
                // This is a literal price string. Culture-specific number formatting is not
                // applied to it.
                return ResourceManager.GetString("web_event_20kmofbrussels2016_buysection_priceamount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à \nAchetez le planning de la Course des 20 km de Bruxelles. Le tarif est identique pour la commande d&apos;un planning de 12 semaines ou 52 semaines.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_buysection_pricetext {
            get {
                // The value starts with a "\n" sequence. Depending on how the resource was stored,
                // this is either a real line break or a literal backslash-n, and an HTML view
                // shows neither as a break without extra handling.
                return ResourceManager.GetString("web_event_20kmofbrussels2016_buysection_pricetext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix promotionnel.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_buysection_title {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_buysection_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  20 euros sont reversés à l’organisation des 20 km de Bruxelles au profit de la recherche contre le cancer.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_charitysection_p1 {
            get {
                // The value starts with a space. Markup that places it straight after a bold
                // amount or heading depends on that space to separate the words.
                return ResourceManager.GetString("web_event_20kmofbrussels2016_charitysection_p1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Même si la victoire  ne se mesure pas sur le front des bouches d’égouts, elle a bel est bien commencée.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_charitysection_p2 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_charitysection_p2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  Aujourd’hui tout le monde sait que les chances de guérison sont bien plus élevées si le cancer est détecté au début, d’où l’utilité de la prévention.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_charitysection_p3 {
            get {
                // There is a leading space here as well. Trimming it would change how the
                // paragraph joins the text before it in the view.
                return ResourceManager.GetString("web_event_20kmofbrussels2016_charitysection_p3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L’année prochaine nous ferons encore mieux.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_charitysection_p4 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_charitysection_p4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ouvrir les fenêtres sur l’espoir et la réussite !.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_charitysection_p5 {
            get {
                // The value ends in "!." and is rendered exactly as stored.
                return ResourceManager.GetString("web_event_20kmofbrussels2016_charitysection_p5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coureurs et supporters, nous sommes tous d’accord qu’il faut stopper le cancer.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_charitysection_p6 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_charitysection_p6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &quot;Un cancer guéri pendant qu’un autre coureur est encore en train de courir, c’est savourer déjà le goût de la victoire, cette victoire qui nous concerne tous, cette lutte dont nous sommes colocataires&quot;.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_charitysection_section2_p1 {
            get {
                // The surrounding quotation marks are part of the value, stored as &quot; in the
                // resx. section2_p3 holds the same sentence without quotes, so quoted and unquoted
                // uses pick different keys.
                return ResourceManager.GetString("web_event_20kmofbrussels2016_charitysection_section2_p1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Directeur Général des 20 km de Bruxelles asbl.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_charitysection_section2_p2 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_charitysection_section2_p2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un cancer guéri pendant qu’un autre coureur est encore en train de courir, c’est savourer déjà le goût de la victoire, cette victoire qui nous concerne tous, cette lutte dont nous sommes colocataires .
        /// </summary>
        internal static string web_event_20kmofbrussels2016_charitysection_section2_p3 {
            get {
                // This holds the same sentence as section2_p1 but without the quote marks and with
                // a trailing space. Edits to the quote have to be made in both keys.
                return ResourceManager.GetString("web_event_20kmofbrussels2016_charitysection_section2_p3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prenez vous aussi votre petite place dans ce combat grâce à LanneTra.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_charitysection_section2_title {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_charitysection_section2_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LanneTra et les 20 km de Bruxelles s’unissent dans un même combat  contre le cancer.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_charitysection_title {
            get {
                // web_event_20kmofbrussels2016_charitysection_title_br holds the same text with
                // <br> tags for line breaks. The plain version is the one to use where HTML is
                // encoded or not allowed, such as page titles.
                return ResourceManager.GetString("web_event_20kmofbrussels2016_charitysection_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LanneTra et les 20 km de Bruxelles &lt;br&gt;s’unissent dans un même combat &lt;br&gt;contre le cancer.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_charitysection_title_br {
            get {
                // The embedded <br> tags only produce line breaks when the view writes the value
                // without HTML-encoding. With standard Razor encoding they appear as literal text.
                return ResourceManager.GetString("web_event_20kmofbrussels2016_charitysection_title_br", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Evénement.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_circleicons_1 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_circleicons_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Course à pied.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_circleicons_2 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_circleicons_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caritatif.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_circleicons_3 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_circleicons_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Don&apos;t give up.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_circleicons_4 {
            get {
                // The value is English, even in the fr-BE catalogue. It resolves like any other
                // entry and is not a fallback.
                return ResourceManager.GetString("web_event_20kmofbrussels2016_circleicons_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fermer.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_conditionsmodal_close {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_conditionsmodal_close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le prix restera identique pour les abonnements 3, 6 ou 12 mois.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_conditionsmodal_li1 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_conditionsmodal_li1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prolongez votre abonnement indéfiniment en payant 20€ / mois.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_conditionsmodal_li2 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_conditionsmodal_li2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En achetant le planning spécial 20 km de Bruxelles, vous aidez la recherche concernant le cancer. Vous pouvez décider d&apos;augmenter le montant ou de ne pas reconduire .
        /// </summary>
        internal static string web_event_20kmofbrussels2016_conditionsmodal_li3_beginning {
            get {
                // This is the first part of a sentence finished by li3_end. The value ends in a
                // space so the end part can be appended directly. Views join _beginning, _hashtag
                // and _end in a fixed order, and changing that order changes the sentence.
                return ResourceManager.GetString("web_event_20kmofbrussels2016_conditionsmodal_li3_beginning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à à tout moment.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_conditionsmodal_li3_end {
            get {
                // This value is the tail that follows li3_beginning, typically with li3_hashtag
                // rendered between or around them. It starts in lowercase because it continues a
                // sentence.
                return ResourceManager.GetString("web_event_20kmofbrussels2016_conditionsmodal_li3_end", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LanneTra pourra faire une belle somme pour l&apos;organisation des 20 km de Bruxelles.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_conditionsmodal_li3_hashtag {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_conditionsmodal_li3_hashtag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pendant les 4 samedis précédant le 20km de Bruxelles, il est possible d&apos;ajouter un supplément de 5€ / planning. Par mois, vous pourrez donc renseigner un supplément de 20€ à votre abonnement.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_conditionsmodal_li4_beginning {
            get {
                // The figures are consistent with each other: a 5 € supplement on each of the 4
                // Saturdays gives 4 × 5 € = 20 € per month, which matches the monthly amount in
                // the same sentence. Changing one number means updating the others so the text
                // stays coherent.
                return ResourceManager.GetString("web_event_20kmofbrussels2016_conditionsmodal_li4_beginning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à100€ récoltés contre le cancer.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_conditionsmodal_li4_end {
            get {
                // The value starts with the digits and has no leading space, so the preceding
                // fragment must supply any separator.
                return ResourceManager.GetString("web_event_20kmofbrussels2016_conditionsmodal_li4_end", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;br&gt;Chaque fois qu&apos;un coureur aura parcouru les 20 derniers km, ce sont 100€ en plus pour l&apos;organisation des 20 km de Bruxelles.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_conditionsmodal_li4_hashtag {
            get {
                // The value starts with an HTML <br> tag. It relies on unencoded output to break
                // the line before the sentence.
                return ResourceManager.GetString("web_event_20kmofbrussels2016_conditionsmodal_li4_hashtag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le jour de la course, le coureur pourra envoyer un tweet avec l&apos;outil de partage de sa montre.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_conditionsmodal_li5 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_conditionsmodal_li5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Choisissez votre profil de coureur et épinglez votre place au tableau de la victoire..
        /// </summary>
        internal static string web_event_20kmofbrussels2016_conditionsmodal_title {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_conditionsmodal_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Jours.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_countdownsection_days {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_countdownsection_days", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Heures.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_countdownsection_hours {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_countdownsection_hours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Minutes.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_countdownsection_minutes {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_countdownsection_minutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Secondes.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_countdownsection_seconds {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_countdownsection_seconds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à   La clé pour se surpasser.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_countdownsection_title {
            get {
                // The value starts with several spaces. In HTML they collapse to one, but they are
                // kept in plain-text uses.
                return ResourceManager.GetString("web_event_20kmofbrussels2016_countdownsection_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voir les offres.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_header_buy_plan {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_header_buy_plan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Je choisis le profil qui me ressemble, je choisis le plan que je souhaite emporter avec moi et je me prépare. Je profite également de la visibilité offerte par nos différents outils pour montrer fièrement mon soutien. Nous pourrons ainsi faire ENSEMBLE un avenir sans cancer..
        /// </summary>
        internal static string web_event_20kmofbrussels2016_header_disclamer {
            get {
                // The key name is spelled "disclamer". Lookups must use that exact spelling,
                // because the name is matched literally.
                return ResourceManager.GetString("web_event_20kmofbrussels2016_header_disclamer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mon plan de coaching pour le 20km de Bruxelles.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_header_h1 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_header_h1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mon plan de coaching pour le &lt;br&gt;20 km de Bruxelles.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_header_h1_br {
            get {
                // This is the HTML variant of header_h1, with a <br> tag. The spacing around
                // "20km" differs between the two values, so they are not interchangeable character
                // for character.
                return ResourceManager.GetString("web_event_20kmofbrussels2016_header_h1_br", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Décise d&apos;emporter le plan qui te conviendra le mieux, 20€ sont reversés à l&apos;organisation des 20km contre le cancer.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_header_h2 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_header_h2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voir la vidéo.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_header_see_video {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_header_see_video", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;événement soutenu par LanneTra.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_supporters_title {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_supporters_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 20 km de Bruxelles.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_title {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 20 km de Bruxelles.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_title_white {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_title_white", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 20 km &lt;br&gt;de Bruxelles.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_title_white_br {
            get {
                // This pairs with web_event_20kmofbrussels2016_title_white. Only the _br variant
                // contains markup.
                return ResourceManager.GetString("web_event_20kmofbrussels2016_title_white_br", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fréquence :.
        /// </summary>
        internal static string web_home_index_carouselsection_beginnerprofile_card_frequency {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_beginnerprofile_card_frequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Objectif :.
        /// </summary>
        internal static string web_home_index_carouselsection_beginnerprofile_card_goal {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_beginnerprofile_card_goal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Historique :.
        /// </summary>
        internal static string web_home_index_carouselsection_beginnerprofile_card_history {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_beginnerprofile_card_history", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Assis sur le canapé.
        /// </summary>
        internal static string web_home_index_carouselsection_beginnerprofile_card_name {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_beginnerprofile_card_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ne court jamais.
        /// </summary>
        internal static string web_home_index_carouselsection_beginnerprofile_card_runningsince {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_beginnerprofile_card_runningsince", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Débuter.
        /// </summary>
        internal static string web_home_index_carouselsection_beginnerprofile_card_title {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_beginnerprofile_card_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nouveau, tout petit, la route est longue mais la voie est libre.
        /// </summary>
        internal static string web_home_index_carouselsection_beginnerprofile_description {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_beginnerprofile_description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Débuter - Détail du planning.
        /// </summary>
        internal static string web_home_index_carouselsection_beginnerprofile_modal_title {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_beginnerprofile_modal_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à « Tout recommence. ».
        /// </summary>
        internal static string web_home_index_carouselsection_beginnerprofile_quote {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_beginnerprofile_quote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Débuter - Se former.
        /// </summary>
        internal static string web_home_index_carouselsection_beginnerprofile_title {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_beginnerprofile_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voir le planning.
        /// </summary>
        internal static string web_home_index_carouselsection_beginplan {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_beginplan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fréquence :.
        /// </summary>
        internal static string web_home_index_carouselsection_experiencedprofile_card_frequency {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_experiencedprofile_card_frequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Objectif :.
        /// </summary>
        internal static string web_home_index_carouselsection_experiencedprofile_card_goal {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_experiencedprofile_card_goal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Historique :.
        /// </summary>
        internal static string web_home_index_carouselsection_experiencedprofile_card_history {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_experiencedprofile_card_history", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Partie de zéro.
        /// </summary>
        internal static string web_home_index_carouselsection_experiencedprofile_card_name {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_experiencedprofile_card_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N&apos;a jamais couru avant 2015.
        /// </summary>
        internal static string web_home_index_carouselsection_experiencedprofile_card_runningsince {
            get {
                // The year is fixed text inside the sentence, so it does not move forward with the
                // calendar.
                return ResourceManager.GetString("web_home_index_carouselsection_experiencedprofile_card_runningsince", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nouvellement passionné de course à pied, vous êtes plus actif car vous avez intégré le running dans votre réperoire.
        /// </summary>
        internal static string web_home_index_carouselsection_experiencedprofile_description {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_experiencedprofile_description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Courir - Détail du planning.
        /// </summary>
        internal static string web_home_index_carouselsection_experiencedprofile_modal_title {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_experiencedprofile_modal_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à « Le sport m&apos;avait apaisé. Là tout semblait soudain clair. Limpide. ».
        /// </summary>
        internal static string web_home_index_carouselsection_experiencedprofile_quote {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_experiencedprofile_quote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à « Rien n&apos;est plus comme avant ».
        /// </summary>
        internal static string web_home_index_carouselsection_experiencedprofile_quote2 {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_experiencedprofile_quote2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Débuter - Découverte.
        /// </summary>
        internal static string web_home_index_carouselsection_experiencedprofile_title {
            get {
                // The key says "experienced", but the value begins with the beginner-level word.
                // Profile pages match by key, so the displayed title follows this value, whatever
                // the key name suggests.
                return ResourceManager.GetString("web_home_index_carouselsection_experiencedprofile_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 2 profils / Débuter, Courir, Performer..
        /// </summary>
        internal static string web_home_index_carouselsection_level_beginner {
            get {
                // The three level_* keys hold identical text. Selecting a level by key shows no
                // difference in wording between the levels.
                return ResourceManager.GetString("web_home_index_carouselsection_level_beginner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 2 profils / Débuter, Courir, Performer..
        /// </summary>
        internal static string web_home_index_carouselsection_level_experienced {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_level_experienced", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 2 profils / Débuter, Courir, Performer..
        /// </summary>
        internal static string web_home_index_carouselsection_level_regular {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_level_regular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Choisis ton profil..
        /// </summary>
        internal static string web_home_index_carouselsection_level_title {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_level_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fréquence :.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_card_frequency {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_card_frequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Objectif :.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_card_goal {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_card_goal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Historique :.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_card_history {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_card_history", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Court depuis 2014.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_card_runningsince {
            get {
                // This shares a structure with the beginner and regular profile cards but is a
                // separate key, with its own fixed year in the text.
                return ResourceManager.GetString("web_home_index_carouselsection_profile_card_runningsince", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entre les phases de vitesse ou durant le repos actif, il est conseillé de marcher le temps nécessaire pour récuperer..
        /// </summary>
        internal static string web_home_index_carouselsection_profile_modal_betweensets {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_modal_betweensets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fermer.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_modal_close {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_modal_close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Jour.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_modal_day {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_modal_day", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Distance.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_modal_distance {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_modal_distance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Durée.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_modal_duration {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_modal_duration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exercice.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_modal_exercise {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_modal_exercise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fréquence cardiaque.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_modal_heartrate {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_modal_heartrate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à de marche.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_modal_ofwalking {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_modal_ofwalking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Repos actif.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_modal_recover {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_modal_recover", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sprint :.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_modal_repstime {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_modal_repstime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rempêtage.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_modal_rest {
            get {
                // This is a separate key from profile_modal_recover, even though both appear in
                // the rest-related columns of the plan detail modal.
                return ResourceManager.GetString("web_home_index_carouselsection_profile_modal_rest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vitesse.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_modal_speed {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_modal_speed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Footing.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_modal_trot {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_modal_trot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Echauffement.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_modal_walk {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_modal_walk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fréquence :.
        /// </summary>
        internal static string web_home_index_carouselsection_regularprofile_card_frequency {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_regularprofile_card_frequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Objectif :.
        /// </summary>
        internal static string web_home_index_carouselsection_regularprofile_card_goal {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_regularprofile_card_goal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Historique :.
        /// </summary>
        internal static string web_home_index_carouselsection_regularprofile_card_history {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_regularprofile_card_history", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fan du runner.
        /// </summary>
        internal static string web_home_index_carouselsection_regularprofile_card_name {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_regularprofile_card_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Court sporadiquement depuis 20 ans.
        /// </summary>
        internal static string web_home_index_carouselsection_regularprofile_card_runningsince {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_regularprofile_card_runningsince", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Court depuis longtemps déjà, vous avez atteint un certain niveau de fitness. Vous n&apos;avez pas encore de but précis pour performer à la course.
        ///Vous recherchez surtout la fitness & le plaisir. Pour vous maintenir en bonne santé et rester heureux.
        ///Votre but visible est le 20km de Bruxelles. Vous vous y préparez activement..
        /// </summary>
        internal static string web_home_index_carouselsection_regularprofile_description {
            get {
                // This value contains two embedded line breaks. In HTML they render as spaces
                // unless the view converts them, and they also contain a raw "&" that is
                // HTML-encoded on output.
                return ResourceManager.GetString("web_home_index_carouselsection_regularprofile_description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Se vaincre - Détail du planning.
        /// </summary>
        internal static string web_home_index_carouselsection_regularprofile_modal_title {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_regularprofile_modal_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à « C&apos;est un jeu à vaincre vous-même, et un prix qui n&apos;est pas celui de la course elle-même. Pour être vainqueur il faut avant tout vaincre ses faiblesses, son manque de foi... ».
        /// </summary>
        internal static string web_home_index_carouselsection_regularprofile_quote {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_regularprofile_quote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Performer - Se vaincre.
        /// </summary>
        internal static string web_home_index_carouselsection_regularprofile_title {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_regularprofile_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voir le planning.
        /// </summary>
        internal static string web_home_index_carouselsection_seeplan {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_seeplan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Du profil à l&apos;exercice .
        /// </summary>
        internal static string web_home_index_carouselsection_title {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Du profil &lt;br&gt;à l&apos;exercice .
        /// </summary>
        internal static string web_home_index_carouselsection_title_br {
            get {
                // This is the markup variant of web_home_index_carouselsection_title. Both values
                // keep the trailing space.
                return ResourceManager.GetString("web_home_index_carouselsection_title_br", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Plan d&apos;entraînement .
        /// </summary>
        internal static string web_home_index_circlesummarysection_bubble1_text {
            get {
                return ResourceManager.GetString("web_home_index_circlesummarysection_bubble1_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calendar .
        /// </summary>
        internal static string web_home_index_circlesummarysection_bubble1_title {
            get {
                // The bubbleN_title values are English words with a trailing space. Each
                // bubbleN_title is shown alongside the bubbleN_text with the same N.
                return ResourceManager.GetString("web_home_index_circlesummarysection_bubble1_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Boostez votre motivation avec l&apos;app LanneTra : atteignez vos objectifs en 12 semaines avec un plan d&apos;entraînement adapté à votre niveau.
        /// </summary>
        internal static string web_home_index_circlesummarysection_bubble2_text {
            get {
                return ResourceManager.GetString("web_home_index_circlesummarysection_bubble2_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Texting .
        /// </summary>
        internal static string web_home_index_circlesummarysection_bubble2_title {
            get {
                return ResourceManager.GetString("web_home_index_circlesummarysection_bubble2_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre entraîneur vous délivre informations quotidiennes et conseils.
        ///Notifiez-le de votre entraînement du jour, envoyez-lui des textos et partagez votre agenda..
        /// </summary>
        internal static string web_home_index_circlesummarysection_bubble3_text {
            get {
                // This value contains a line break between its two sentences. How that break looks
                // depends on whether the view converts it for HTML.
                return ResourceManager.GetString("web_home_index_circlesummarysection_bubble3_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Share .
        /// </summary>
        internal static string web_home_index_circlesummarysection_bubble3_title {
            get {
                return ResourceManager.GetString("web_home_index_circlesummarysection_bubble3_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  Partagez votre agenda avec vos amis pour les prévenir de votre emploi du temps.
        ///Invitez vos amis à venir courir avec vous en leur communique votre planning..
        /// </summary>
        internal static string web_home_index_circlesummarysection_bubble4_text {
            get {
                // The value starts with a space and contains a line break. Both survive lookup
                // unchanged.
                return ResourceManager.GetString("web_home_index_circlesummarysection_bubble4_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Monitor .
        /// </summary>
        internal static string web_home_index_circlesummarysection_bubble4_title {
            get {
                return ResourceManager.GetString("web_home_index_circlesummarysection_bubble4_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suivez vos sorties avec Strava.com pour avoir la photo de vos bilans et courbes de progrès après chaque entraînement.
        ///Partagez avec vos amis et démontrez votre assiduité..
        /// </summary>
        internal static string web_home_index_circlesummarysection_bubble5_text {
            get {
                // This is the last text bubble in the sequence. Its line break and its final "..".
                // are part of the stored value.
                return ResourceManager.GetString("web_home_index_circlesummarysection_bubble5_text", resourceCulture);
            }
        }
    }
}
