namespace LanneTra.Resources.Strings {
    /// <summary>
    ///   Classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, comme ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    internal partial class Resources_en_US {
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LANNETRA 20<br /> KM OF BRUSSELS.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_header_h1 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_header_h1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LANNETRA
        ///&lt;br/&gt;
        ///20KM 
        ///&lt;br/&gt;
        ///OF BRUSSELS.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_header_h1_br {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_header_h1_br", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 15 NOVEMBER 2016.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_header_h2 {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_header_h2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SEE VIDEO.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_header_see_video {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_header_see_video", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SUPPORTERS.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_supporters_title {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_supporters_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LanneTra 20KM of Brussels.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_title {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LANNETRA 20 &lt;br /&gt;KM OF BRUSSELS.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_title_white {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_title_white", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LANNETRA
        ///&lt;br/&gt;
        ///20KM OF
        ///&lt;br/&gt;
        ///BRUSSELS.
        /// </summary>
        internal static string web_event_20kmofbrussels2016_title_white_br {
            get {
                return ResourceManager.GetString("web_event_20kmofbrussels2016_title_white_br", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FREQUENCY.
        /// </summary>
        internal static string web_home_index_carouselsection_beginnerprofile_card_frequency {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_beginnerprofile_card_frequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à GOAL.
        /// </summary>
        internal static string web_home_index_carouselsection_beginnerprofile_card_goal {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_beginnerprofile_card_goal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à HISTORY.
        /// </summary>
        internal static string web_home_index_carouselsection_beginnerprofile_card_history {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_beginnerprofile_card_history", resourceCulture);
            }
        }
        
        internal static string web_home_index_carouselsection_beginnerprofile_card_name {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_beginnerprofile_card_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RUNNING SINCE.
        /// </summary>
        internal static string web_home_index_carouselsection_beginnerprofile_card_runningsince {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_beginnerprofile_card_runningsince", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DISCOVER LANNETRA.
        /// </summary>
        internal static string web_home_index_carouselsection_beginnerprofile_card_title {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_beginnerprofile_card_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Train with our generated plan, our  method is designed for  your effective progress.
        /// </summary>
        internal static string web_home_index_carouselsection_beginnerprofile_description {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_beginnerprofile_description", resourceCulture);
            }
        }
        
        internal static string web_home_index_carouselsection_beginnerprofile_modal_title {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_beginnerprofile_modal_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à "Before I even realized, I ran 8 km and ran my first race, the 5 km of Snowe."&nbsp;.<br /><br />
        /// </summary>
        internal static string web_home_index_carouselsection_beginnerprofile_quote {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_beginnerprofile_quote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LEARN MORE.
        /// </summary>
        internal static string web_home_index_carouselsection_beginnerprofile_title {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_beginnerprofile_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;i class=&quot;fa fa-chevron-left&quot;&gt;&lt;/i&gt; BEGIN &lt;i class=&quot;fa fa-bookmark&quot;&gt;&lt;/i&gt; PROPOSALS &amp; PLANS.
        /// </summary>
        internal static string web_home_index_carouselsection_beginplan {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_beginplan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FREQUENCY.
        /// </summary>
        internal static string web_home_index_carouselsection_experiencedprofile_card_frequency {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_experiencedprofile_card_frequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à GOAL.
        /// </summary>
        internal static string web_home_index_carouselsection_experiencedprofile_card_goal {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_experiencedprofile_card_goal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à HISTORY.
        /// </summary>
        internal static string web_home_index_carouselsection_experiencedprofile_card_history {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_experiencedprofile_card_history", resourceCulture);
            }
        }
        
        internal static string web_home_index_carouselsection_experiencedprofile_card_name {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_experiencedprofile_card_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RUNNING SINCE.
        /// </summary>
        internal static string web_home_index_carouselsection_experiencedprofile_card_runningsince {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_experiencedprofile_card_runningsince", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Train with our generated plan, our  method is designed for  your effective progress.
        /// </summary>
        internal static string web_home_index_carouselsection_experiencedprofile_description {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_experiencedprofile_description", resourceCulture);
            }
        }
        
        internal static string web_home_index_carouselsection_experiencedprofile_modal_title {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_experiencedprofile_modal_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à I've been running for 5 years for health and because I like running! my goal is not speed but distance (endurance).
        /// </summary>
        internal static string web_home_index_carouselsection_experiencedprofile_quote {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_experiencedprofile_quote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à I coach my girlfriend who hesitates a little to run for whole distances with adapted schedules.
        /// </summary>
        internal static string web_home_index_carouselsection_experiencedprofile_quote2 {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_experiencedprofile_quote2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LEARN MORE.
        /// </summary>
        internal static string web_home_index_carouselsection_experiencedprofile_title {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_experiencedprofile_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pas de souci! Le programme conçu par LanneTra vous permet d&apos;arriver sur la ligne d&apos;arrivée sans problème.
        /// </summary>
        internal static string web_home_index_carouselsection_level_beginner {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_level_beginner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun jeu de mots. Vous aimez courir souvent et vous pratiquez le sport régulièrement, vous pouvez gérer les charges exigeantes des plans d&apos;entraînement LanneTra.
        /// </summary>
        internal static string web_home_index_carouselsection_level_experienced {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_level_experienced", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous n&apos;êtes pas un sportif de haut niveau, mais vous avez une bonne base physique et vous aimez pratiquer le sport régulièrement à votre rythme. Les plans conçus par LanneTra sont faits pour vous.
        /// </summary>
        internal static string web_home_index_carouselsection_level_regular {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_level_regular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à WHAT&apos;S YOUR LEVEL?.
        /// </summary>
        internal static string web_home_index_carouselsection_level_title {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_level_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FREQUENCY.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_card_frequency {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_card_frequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à GOAL.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_card_goal {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_card_goal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à HISTORY.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_card_history {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_card_history", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RUNNING SINCE.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_card_runningsince {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_card_runningsince", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Between
        ///Sets.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_modal_betweensets {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_modal_betweensets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Close.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_modal_close {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_modal_close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Day.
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
        ///   Recherche une chaîne localisée semblable à Duration.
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
        ///   Recherche une chaîne localisée semblable à Heart
        ///Rate.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_modal_heartrate {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_modal_heartrate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à of Walking.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_modal_ofwalking {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_modal_ofwalking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recover.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_modal_recover {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_modal_recover", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reps/Time.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_modal_repstime {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_modal_repstime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rest.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_modal_rest {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_modal_rest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Speed.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_modal_speed {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_modal_speed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trot.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_modal_trot {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_modal_trot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Walk.
        /// </summary>
        internal static string web_home_index_carouselsection_profile_modal_walk {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_profile_modal_walk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FREQUENCY.
        /// </summary>
        internal static string web_home_index_carouselsection_regularprofile_card_frequency {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_regularprofile_card_frequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à GOAL.
        /// </summary>
        internal static string web_home_index_carouselsection_regularprofile_card_goal {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_regularprofile_card_goal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à HISTORY.
        /// </summary>
        internal static string web_home_index_carouselsection_regularprofile_card_history {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_regularprofile_card_history", resourceCulture);
            }
        }
        
        internal static string web_home_index_carouselsection_regularprofile_card_name {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_regularprofile_card_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RUNNING SINCE.
        /// </summary>
        internal static string web_home_index_carouselsection_regularprofile_card_runningsince {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_regularprofile_card_runningsince", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Train with our generated plan, our method is designed for your effective progress.
        /// </summary>
        internal static string web_home_index_carouselsection_regularprofile_description {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_regularprofile_description", resourceCulture);
            }
        }
        
        internal static string web_home_index_carouselsection_regularprofile_modal_title {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_regularprofile_modal_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à "I do a little running after my walks, I need a little motivation to do a little more and more as at the moment I don&apos;t dare to go beyond 4 or 5 km."
        /// </summary>
        internal static string web_home_index_carouselsection_regularprofile_quote {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_regularprofile_quote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LEARN MORE.
        /// </summary>
        internal static string web_home_index_carouselsection_regularprofile_title {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_regularprofile_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SEE THE PLAN &lt;i class=&quot;fa fa-chevron-right&quot;&gt;&lt;/i&gt;.
        /// </summary>
        internal static string web_home_index_carouselsection_seeplan {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_seeplan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DISCOVER&lt;/p&gt;OUR PROPOSALS.
        /// </summary>
        internal static string web_home_index_carouselsection_title {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CHOOSE&lt;br /&gt;IN OUR PROPOSALS.
        /// </summary>
        internal static string web_home_index_carouselsection_title_br {
            get {
                return ResourceManager.GetString("web_home_index_carouselsection_title_br", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The application guides you according to these data to make your steps easier and help you for the following sessions..
        /// </summary>
        internal static string web_home_index_circlesummarysection_bubble1_text {
            get {
                return ResourceManager.GetString("web_home_index_circlesummarysection_bubble1_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ENTER&lt;p&gt;YOUR DATA.
        /// </summary>
        internal static string web_home_index_circlesummarysection_bubble1_title {
            get {
                return ResourceManager.GetString("web_home_index_circlesummarysection_bubble1_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à If your distance is exceeded as well If you&apos;re aching or sick, we recalibrate the plan.
        /// </summary>
        internal static string web_home_index_circlesummarysection_bubble2_text {
            get {
                return ResourceManager.GetString("web_home_index_circlesummarysection_bubble2_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FOLLOW THE SESSIONS.
        /// </summary>
        internal static string web_home_index_circlesummarysection_bubble2_title {
            get {
                return ResourceManager.GetString("web_home_index_circlesummarysection_bubble2_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à If you don&apos;t have access to internet we generate one sheet per week for the planning.
        /// </summary>
        internal static string web_home_index_circlesummarysection_bubble3_text {
            get {
                return ResourceManager.GetString("web_home_index_circlesummarysection_bubble3_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EASY&lt;p&gt;TO GO OFFLINE.
        /// </summary>
        internal static string web_home_index_circlesummarysection_bubble3_title {
            get {
                return ResourceManager.GetString("web_home_index_circlesummarysection_bubble3_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The vocal app, designed for use with headphones, meets all your needs for step by step training.
        /// </summary>
        internal static string web_home_index_circlesummarysection_bubble4_text {
            get {
                return ResourceManager.GetString("web_home_index_circlesummarysection_bubble4_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à A MOBILE APPLI&lt;p&gt; IPHONE AND ANDROID.
        /// </summary>
        internal static string web_home_index_circlesummarysection_bubble4_title {
            get {
                return ResourceManager.GetString("web_home_index_circlesummarysection_bubble4_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adapt the steps of your workout come back to their appointment as well, you&apos;ve suspended, up to 4 weeks.
        /// </summary>
        internal static string web_home_index_circlesummarysection_bubble5_text {
            get {
                return ResourceManager.GetString("web_home_index_circlesummarysection_bubble5_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à YOU GO&lt;p&gt;AT YOUR OWN PACE.
        /// </summary>
        internal static string web_home_index_circlesummarysection_bubble5_title {
            get {
                return ResourceManager.GetString("web_home_index_circlesummarysection_bubble5_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à HOW DOES&lt;p&gt;THE PLAN WORK.
        /// </summary>
        internal static string web_home_index_circlesummarysection_title1 {
            get {
                return ResourceManager.GetString("web_home_index_circlesummarysection_title1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à HOW DOES&lt;p&gt;WORKOUT
        ///TRACKING
        ///WORK.
        /// </summary>
        internal static string web_home_index_circlesummarysection_title2 {
            get {
                return ResourceManager.GetString("web_home_index_circlesummarysection_title2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FOR OWN FOLLOW-UP&lt;p&gt;WORKOUTS.
        /// </summary>
        internal static string web_home_index_circlesummarysection_title3 {
            get {
                return ResourceManager.GetString("web_home_index_circlesummarysection_title3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The plans are designed for you progress, you do 1 session up to 4 sessions per week..
        /// </summary>
        internal static string web_home_index_dropdownsection_dropdown1_text_person1 {
            get {
                return ResourceManager.GetString("web_home_index_dropdownsection_dropdown1_text_person1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Target mileage can be changed at any time active by email with set forth in the following information. For example : - Age Weight - -Gender-Regular track training - Antécendents.
        /// </summary>
        internal static string web_home_index_dropdownsection_dropdown1_text_person10 {
            get {
                return ResourceManager.GetString("web_home_index_dropdownsection_dropdown1_text_person10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LanneTra Coaching activities are adapted to your level, you are a beginner or an experienced runner or you&apos;ve already participated in 1 session..
        /// </summary>
        internal static string web_home_index_dropdownsection_dropdown1_text_person11 {
            get {
                return ResourceManager.GetString("web_home_index_dropdownsection_dropdown1_text_person11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LanneTra Training is suspended , you are on vacation, you worked hard or you&apos;re ill enough to modify the plan.
        /// </summary>
        internal static string web_home_index_dropdownsection_dropdown1_text_person12 {
            get {
                return ResourceManager.GetString("web_home_index_dropdownsection_dropdown1_text_person12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à I , we use your data collected in the phase directive conduct you so optimal training that had been adapted to your profile, help achieve your goal..
        /// </summary>
        internal static string web_home_index_dropdownsection_dropdown1_text_person2 {
            get {
                return ResourceManager.GetString("web_home_index_dropdownsection_dropdown1_text_person2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LanneTra If the plan is too hard, goes well beyond your abilities at present, we will help you to reach your goals.
        /// </summary>
        internal static string web_home_index_dropdownsection_dropdown1_text_person3 {
            get {
                return ResourceManager.GetString("web_home_index_dropdownsection_dropdown1_text_person3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LanneTra Your training plans are prepared methodically by our team , to perfectly meet your needs..
        /// </summary>
        internal static string web_home_index_dropdownsection_dropdown1_text_person4 {
            get {
                return ResourceManager.GetString("web_home_index_dropdownsection_dropdown1_text_person4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LanneTra Once the session is downloaded to the Application , you can do it at any time ..
        /// </summary>
        internal static string web_home_index_dropdownsection_dropdown1_text_person5 {
            get {
                return ResourceManager.GetString("web_home_index_dropdownsection_dropdown1_text_person5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à We encourage you throughout the plan to keep you motivated..
        /// </summary>
        internal static string web_home_index_dropdownsection_dropdown1_text_person6 {
            get {
                return ResourceManager.GetString("web_home_index_dropdownsection_dropdown1_text_person6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à We will encourage you throughout the plan to keep you motivated.
        /// </summary>
        internal static string web_home_index_dropdownsection_dropdown1_text_person7 {
            get {
                return ResourceManager.GetString("web_home_index_dropdownsection_dropdown1_text_person7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LanneTra will recalibrate the plan according to your situation, you are sick , injured or had never participated in one event..
        /// </summary>
        internal static string web_home_index_dropdownsection_dropdown1_text_person8 {
            get {
                return ResourceManager.GetString("web_home_index_dropdownsection_dropdown1_text_person8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à We focus on your goal on the first of the race that you will enjoy and are successful, save your efforts for highest same goal.
        /// </summary>
        internal static string web_home_index_dropdownsection_dropdown1_text_person9 {
            get {
                return ResourceManager.GetString("web_home_index_dropdownsection_dropdown1_text_person9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à HOW DOES IT WORK?.
        /// </summary>
        internal static string web_home_index_dropdownsection_dropdown1_title {
            get {
                return ResourceManager.GetString("web_home_index_dropdownsection_dropdown1_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Workout Tracking is an integrated tool that allows you to follow your races , when you need and especially when you are motivated..
        /// </summary>
        internal static string web_home_index_dropdownsection_dropdown2_text {
            get {
                return ResourceManager.GetString("web_home_index_dropdownsection_dropdown2_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à How does workout tracking work?.
        /// </summary>
        internal static string web_home_index_dropdownsection_dropdown2_title {
            get {
                return ResourceManager.GetString("web_home_index_dropdownsection_dropdown2_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à If you frequent several training workout you can separate these two workout in two LanneTra accounts name Trainings and Monitoring.
        /// </summary>
        internal static string web_home_index_dropdownsection_dropdown3_text1 {
            get {
                return ResourceManager.GetString("web_home_index_dropdownsection_dropdown3_text1", resourceCulture);
            }
        }
        
        internal static string web_home_index_dropdownsection_dropdown3_text2 {
            get {
                return ResourceManager.GetString("web_home_index_dropdownsection_dropdown3_text2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à How do I monitor my trainings?.
        /// </summary>
        internal static string web_home_index_dropdownsection_dropdown3_title {
            get {
                return ResourceManager.GetString("web_home_index_dropdownsection_dropdown3_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MORE ABOUT&lt;p&gt;YOUR APPLICATION.
        /// </summary>
        internal static string web_home_index_dropdownsection_title {
            get {
                return ResourceManager.GetString("web_home_index_dropdownsection_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SEE OUR&lt;p&gt; COACHING PLANNING&lt;i class=&quot;fa fa-angle-double-right&quot;&gt;&lt;/i&gt;.
        /// </summary>
        internal static string web_home_index_header_button {
            get {
                return ResourceManager.GetString("web_home_index_header_button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;i&gt;&lt;b&gt;LanneTra&lt;/b&gt;&lt;/i&gt; creates sports training plans tailored to your profile and goals for a trouble-free journey to the finish line.&lt;br /&gt;&lt;br /&gt;We are training today to win tomorrow!.
        /// </summary>
        internal static string web_home_index_header_h3 {
            get {
                return ResourceManager.GetString("web_home_index_header_h3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à YOUR SCHEDULE IS DEFINED BY: &lt;ul class=&apos;fa-ul&apos;&gt;&lt;li&gt;&lt;i class=&apos;fa fa-angle-double-right fa-li fa-lg&apos;&gt;&lt;/i&gt;YOUR GOAL OF PARTICIPATION&lt;/li&gt;&lt;li&gt;&lt;i class=&apos;fa fa-angle-double-right fa-li fa-lg&apos;&gt;&lt;/i&gt;YOUR AVAILABILIT
        ///IES&lt;/li&gt;&lt;li&gt;&lt;i class=&apos;fa fa-angle-double-right fa-li fa-lg&apos;&gt;&lt;/i&gt;YOUR LIVING CONDITIONS&lt;/li&gt;&lt;li&gt;&lt;i class=&apos;fa fa-angle-double-right fa-li fa-lg&apos;&gt;&lt;/i&gt;YOUR PROFILE&lt;/li&gt;&lt;/ul&gt;.
        /// </summary>
        internal static string web_home_index_howtosection_text {
            get {
                return ResourceManager.GetString("web_home_index_howtosection_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à YOUR TRAINING IS DEFINED BY:&lt;br /&gt;&lt;ul class=&quot;fa-ul&quot;&gt;&lt;li&gt;&lt;i class=&quot;fa fa-angle-double-right fa-li fa-lg&quot;&gt;&lt;/i&gt;YOUR GOAL OF PARTICIPATION&lt;/li&gt;&lt;li&gt;&lt;i class=&quot;fa fa-angle-double-right fa-li fa-lg&quot;&gt;&lt;/i&gt;YOUR AVAILABILITIES&lt;/li&gt;&lt;li&gt;&lt;i class=&quot;fa fa-angle-double-right fa-li fa-lg&quot;&gt;&lt;/i&gt;YOUR LIVING CONDITIONS&lt;/li&gt;&lt;li&gt;&lt;i class=&quot;fa fa-angle-double-right fa-li fa-lg&quot;&gt;&lt;/i&gt;YOUR PROFILE&lt;/li&gt;&lt;/ul&gt;.
        /// </summary>
        internal static string web_home_index_howtosection_text_br {
            get {
                return ResourceManager.GetString("web_home_index_howtosection_text_br", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à HOW DOES&lt;p&gt;A TRAINING WORK.
        /// </summary>
        internal static string web_home_index_howtosection_title {
            get {
                return ResourceManager.GetString("web_home_index_howtosection_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à GENERATE MY PLAN.
        /// </summary>
        internal static string web_home_index_supportssection_generatebutton {
            get {
                return ResourceManager.GetString("web_home_index_supportssection_generatebutton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à OUR SUBSCRIPTION&lt;p&gt;OFFERS.
        /// </summary>
        internal static string web_home_index_supportssection_offersbutton {
            get {
                return ResourceManager.GetString("web_home_index_supportssection_offersbutton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;p&gt;&lt;strong&gt;&lt;i&gt;&lt;span style=&quot;font-size:14px;&quot;&gt;&lt;span style=&quot;font-family:verdana,geneva,sans-serif;&quot;&gt;LanneTra provides an effective daily support to the achievement of your goals: break record, breaking a barrier, time is finished or just cover the course..
        /// </summary>
        internal static string web_home_index_supportssection_text1 {
            get {
                return ResourceManager.GetString("web_home_index_supportssection_text1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à We provide you before & during your event, a coaching service via our Web site, our receive or via phone..
        /// </summary>
        internal static string web_home_index_supportssection_text2 {
            get {
                return ResourceManager.GetString("web_home_index_supportssection_text2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LanneTra supports YOU.
        /// </summary>
        internal static string web_home_index_supportssection_title {
            get {
                return ResourceManager.GetString("web_home_index_supportssection_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à JOIN&lt;br /&gt;OUR&lt;br /&gt;NEWSLETTER.
        /// </summary>
        internal static string web_shared_footerpartial_joinnewsletter {
            get {
                return ResourceManager.GetString("web_shared_footerpartial_joinnewsletter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Invalid Email format.
        /// </summary>
        internal static string web_shared_footerpartial_joinnewsletter_invalid {
            get {
                return ResourceManager.GetString("web_shared_footerpartial_joinnewsletter_invalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Required field.
        /// </summary>
        internal static string web_shared_footerpartial_joinnewsletter_required {
            get {
                return ResourceManager.GetString("web_shared_footerpartial_joinnewsletter_required", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à GENERAL&lt;br /&gt;CONDITIONS.
        /// </summary>
        internal static string web_shared_footerpartial_terms {
            get {
                return ResourceManager.GetString("web_shared_footerpartial_terms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ACTIVITIES.
        /// </summary>
        internal static string web_shared_navbarpartial_activities {
            get {
                return ResourceManager.GetString("web_shared_navbarpartial_activities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à BLOG.
        /// </summary>
        internal static string web_shared_navbarpartial_blog {
            get {
                return ResourceManager.GetString("web_shared_navbarpartial_blog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EVENTS.
        /// </summary>
        internal static string web_shared_navbarpartial_events {
            get {
                return ResourceManager.GetString("web_shared_navbarpartial_events", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à HOME.
        /// </summary>
        internal static string web_shared_navbarpartial_home {
            get {
                return ResourceManager.GetString("web_shared_navbarpartial_home", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CONNECTION.
        /// </summary>
        internal static string web_shared_navbarpartial_login {
            get {
                return ResourceManager.GetString("web_shared_navbarpartial_login", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LOGOUT.
        /// </summary>
        internal static string web_shared_navbarpartial_logout {
            get {
                return ResourceManager.GetString("web_shared_navbarpartial_logout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SUBSCRIPTIONS OFFERS.
        /// </summary>
        internal static string web_shared_navbarpartial_offers {
            get {
                return ResourceManager.GetString("web_shared_navbarpartial_offers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à COACHING PLANNING.
        /// </summary>
        internal static string web_shared_navbarpartial_plan {
            get {
                return ResourceManager.GetString("web_shared_navbarpartial_plan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MY PROFILE.
        /// </summary>
        internal static string web_shared_navbarpartial_profile {
            get {
                return ResourceManager.GetString("web_shared_navbarpartial_profile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SUBSCRIPTION.
        /// </summary>
        internal static string web_shared_navbarpartial_subscription {
            get {
                return ResourceManager.GetString("web_shared_navbarpartial_subscription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sorry, you have already had a trial.
        /// </summary>
        internal static string web_subscriptionscontroller_alerts_cantgivetrial {
            get {
                return ResourceManager.GetString("web_subscriptionscontroller_alerts_cantgivetrial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Your subscription has been successfully activated!.
        /// </summary>
        internal static string web_subscriptionscontroller_alerts_directsubscriptionactivated {
            get {
                return ResourceManager.GetString("web_subscriptionscontroller_alerts_directsubscriptionactivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sorry, you dont have any renewable subscription to disable.
        /// </summary>
        internal static string web_subscriptionscontroller_alerts_norenewablesubscription {
            get {
                return ResourceManager.GetString("web_subscriptionscontroller_alerts_norenewablesubscription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sorry, you dont have any subscription right now.
        /// </summary>
        internal static string web_subscriptionscontroller_alerts_nosubscription {
            get {
                return ResourceManager.GetString("web_subscriptionscontroller_alerts_nosubscription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sorry, your subscription is already disabled to renew.
        /// </summary>
        internal static string web_subscriptionscontroller_alerts_renewablealreadydisabled {
            get {
                return ResourceManager.GetString("web_subscriptionscontroller_alerts_renewablealreadydisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Your subscription has been successfully disabled to renew, your subscription will end on {0:dddd, MMMM d, yyyy}.
        /// </summary>
        internal static string web_subscriptionscontroller_alerts_renewabledisabled {
            get {
                return ResourceManager.GetString("web_subscriptionscontroller_alerts_renewabledisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sorry, we encountered a error to disable renewal, please try again.
        /// </summary>
        internal static string web_subscriptionscontroller_alerts_renewaldisableerror {
            get {
                return ResourceManager.GetString("web_subscriptionscontroller_alerts_renewaldisableerror", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Your subscription has been successfully activated!.
        /// </summary>
        internal static string web_subscriptionscontroller_alerts_subscriptionactivated {
            get {
                return ResourceManager.GetString("web_subscriptionscontroller_alerts_subscriptionactivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Your subscription is now expired.
        /// </summary>
        internal static string web_subscriptionscontroller_alerts_subscriptionexpired {
            get {
                return ResourceManager.GetString("web_subscriptionscontroller_alerts_subscriptionexpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Your trial has been successfully activated, you now have acess to all the premium content of lannetra, we hope you enjoy it.
        /// </summary>
        internal static string web_subscriptionscontroller_alerts_trialactivated {
            get {
                return ResourceManager.GetString("web_subscriptionscontroller_alerts_trialactivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Account no..
        /// </summary>
        internal static string web_subscriptions_dashboard_account {
            get {
                return ResourceManager.GetString("web_subscriptions_dashboard_account", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Your subscription will be automatically renewed every year. Please follow the procedure here  to disable the automatic renewal of your subscription at any time. Up until the 15th of February your request will be taken into account for a renewal to start on the 17th of March of the same year..
        /// </summary>
        internal static string web_subscriptions_dashboard_autorenewaltext {
            get {
                return ResourceManager.GetString("web_subscriptions_dashboard_autorenewaltext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Disable auto-renewal.
        /// </summary>
        internal static string web_subscriptions_dashboard_disableautornenewallink {
            get {
                return ResourceManager.GetString("web_subscriptions_dashboard_disableautornenewallink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cancel.
        /// </summary>
        internal static string web_subscriptions_dashboard_disableautornenewalmodal_cancelbutton {
            get {
                return ResourceManager.GetString("web_subscriptions_dashboard_disableautornenewalmodal_cancelbutton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ok.
        /// </summary>
        internal static string web_subscriptions_dashboard_disableautornenewalmodal_okbutton {
            get {
                return ResourceManager.GetString("web_subscriptions_dashboard_disableautornenewalmodal_okbutton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Disable auto-renewal.
        /// </summary>
        internal static string web_subscriptions_dashboard_disableautornenewalmodal_title {
            get {
                return ResourceManager.GetString("web_subscriptions_dashboard_disableautornenewalmodal_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ends on.
        /// </summary>
        internal static string web_subscriptions_dashboard_endson {
            get {
                return ResourceManager.GetString("web_subscriptions_dashboard_endson", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à My active subscription.
        /// </summary>
        internal static string web_subscriptions_dashboard_mysubscriptiontitle {
            get {
                return ResourceManager.GetString("web_subscriptions_dashboard_mysubscriptiontitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Started on.
        /// </summary>
        internal static string web_subscriptions_dashboard_startedon {
            get {
                return ResourceManager.GetString("web_subscriptions_dashboard_startedon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Subscription type.
        /// </summary>
        internal static string web_subscriptions_dashboard_subscriptiontype {
            get {
                return ResourceManager.GetString("web_subscriptions_dashboard_subscriptiontype", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à My subscription.
        /// </summary>
        internal static string web_subscriptions_dashboard_title {
            get {
                return ResourceManager.GetString("web_subscriptions_dashboard_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;i&gt;&lt;span id=&quot;headerLanneTra&quot;&gt;LanneTra&lt;/span&gt;&lt;/i&gt; Reserve. Train. Win..
        /// </summary>
        internal static string web_subscriptions_index_header1 {
            get {
                return ResourceManager.GetString("web_subscriptions_index_header1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à I want &lt;span class=&quot;special&quot;&gt;&lt;strong&gt;to be free by purchasing a subscription &lt;/strong&gt;&lt;/span&gt;for &lt;a href=&quot;/subscription/checkout/&quot;&gt;examples&lt;/a&gt; at the end of my trial.
        /// </summary>
        internal static string web_subscriptions_index_header3 {
            get {
                return ResourceManager.GetString("web_subscriptions_index_header3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à And if ...&lt;br/&gt;
        ///&lt;span class=&quot;special&quot;&gt;&lt;strong&gt;I will discover&lt;/strong&gt;&lt;/span&gt; the LanneTra application on &lt;strong&gt;the basis of a &lt;span style=&quot;line-height:22px;&quot;&gt; &lt;/span&gt; &lt;span class=&quot;special&quot;&gt;10km&lt;/span&gt;&lt;/strong&gt; course &lt;a href=&quot;/subscription/checkout/&quot;&gt;test&lt;/a&gt;.
        /// </summary>
        internal static string web_subscriptions_index_header4 {
            get {
                return ResourceManager.GetString("web_subscriptions_index_header4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DOWNLOAD THE APPLICATION.
        /// </summary>
        internal static string web_subscriptions_index_headerbutton {
            get {
                return ResourceManager.GetString("web_subscriptions_index_headerbutton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ALL THE LANNETRA CONTENT.
        /// </summary>
        internal static string web_subscriptions_index_offers_5to10k_name {
            get {
                return ResourceManager.GetString("web_subscriptions_index_offers_5to10k_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Buy.
        /// </summary>
        internal static string web_subscriptions_index_offers_buy {
            get {
                return ResourceManager.GetString("web_subscriptions_index_offers_buy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Free.
        /// </summary>
        internal static string web_subscriptions_index_offers_freerun_free {
            get {
                return ResourceManager.GetString("web_subscriptions_index_offers_freerun_free", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Very soon.
        /// </summary>
        internal static string web_subscriptions_index_offers_freerun_verysoon {
            get {
                return ResourceManager.GetString("web_subscriptions_index_offers_freerun_verysoon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à from 6 to 24 weeks .
        /// </summary>
        internal static string web_subscriptions_index_offers_from6to24weeks {
            get {
                return ResourceManager.GetString("web_subscriptions_index_offers_from6to24weeks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à from 8 to 24 weeks.
        /// </summary>
        internal static string web_subscriptions_index_offers_from8to24weeks {
            get {
                return ResourceManager.GetString("web_subscriptions_index_offers_from8to24weeks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ALL THE LANNETRA CONTENT.
        /// </summary>
        internal static string web_subscriptions_index_offers_halfmarathon_name {
            get {
                return ResourceManager.GetString("web_subscriptions_index_offers_halfmarathon_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ALL THE LANNETRA CONTENT.
        /// </summary>
        internal static string web_subscriptions_index_offers_improvement_name {
            get {
                return ResourceManager.GetString("web_subscriptions_index_offers_improvement_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ALL THE LANNETRA CONTENT.
        /// </summary>
        internal static string web_subscriptions_index_offers_marathonname {
            get {
                return ResourceManager.GetString("web_subscriptions_index_offers_marathonname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à month.
        /// </summary>
        internal static string web_subscriptions_index_offers_month {
            get {
                return ResourceManager.GetString("web_subscriptions_index_offers_month", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à months.
        /// </summary>
        internal static string web_subscriptions_index_offers_months {
            get {
                return ResourceManager.GetString("web_subscriptions_index_offers_months", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à soon.
        /// </summary>
        internal static string web_subscriptions_index_offers_soon {
            get {
                return ResourceManager.GetString("web_subscriptions_index_offers_soon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à OUR SUBSCRIPTION OFFERS.
        /// </summary>
        internal static string web_subscriptions_index_offers_title {
            get {
                return ResourceManager.GetString("web_subscriptions_index_offers_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à week.
        /// </summary>
        internal static string web_subscriptions_index_offers_week {
            get {
                return ResourceManager.GetString("web_subscriptions_index_offers_week", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à THE APPLI.
        /// </summary>
        internal static string web_subscriptions_index_specschart_app {
            get {
                return ResourceManager.GetString("web_subscriptions_index_specschart_app", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DISTANCE&lt;br /&gt;COVERED.
        /// </summary>
        internal static string web_subscriptions_index_specschart_distance {
            get {
                return ResourceManager.GetString("web_subscriptions_index_specschart_distance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à YOUR PERSONNALIZED&lt;br /&gt;COACHING PLANS.
        /// </summary>
        internal static string web_subscriptions_index_specschart_lannetraplans {
            get {
                return ResourceManager.GetString("web_subscriptions_index_specschart_lannetraplans", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à HEART RATE&lt;br /&gt;RECOVERY.
        /// </summary>
        internal static string web_subscriptions_index_specschart_heartrate {
            get {
                return ResourceManager.GetString("web_subscriptions_index_specschart_heartrate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à TRAINING&lt;br /&gt;HISTORY.
        /// </summary>
        internal static string web_subscriptions_index_specschart_history {
            get {
                return ResourceManager.GetString("web_subscriptions_index_specschart_history", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PACE.
        /// </summary>
        internal static string web_subscriptions_index_specschart_pace {
            get {
                return ResourceManager.GetString("web_subscriptions_index_specschart_pace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à START IN&lt;br /&gt;PERFORMANCE.
        /// </summary>
        internal static string web_subscriptions_index_specschart_performancetest {
            get {
                return ResourceManager.GetString("web_subscriptions_index_specschart_performancetest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à REASSESSMENT&lt;br /&gt;1 example.
        /// </summary>
        internal static string web_subscriptions_index_specschart_reevaluation {
            get {
                return ResourceManager.GetString("web_subscriptions_index_specschart_reevaluation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SCHEDULING&lt;br /&gt;AND BREAK.
        /// </summary>
        internal static string web_subscriptions_index_specschart_schedule {
            get {
                return ResourceManager.GetString("web_subscriptions_index_specschart_schedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à TIME COMPLETING.
        /// </summary>
        internal static string web_subscriptions_index_specschart_time {
            get {
                return ResourceManager.GetString("web_subscriptions_index_specschart_time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Details.
        /// </summary>
        internal static string web_subscriptions_index_specschart_title {
            get {
                return ResourceManager.GetString("web_subscriptions_index_specschart_title", resourceCulture);
            }
        }
    }
}
