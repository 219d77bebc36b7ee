/*
 * Sends app analytics events to the Facebook SDK's AppEventsLogger. Each static method builds a
 * Bundle of parameters and logs one named event. Most methods share one private SharedPreferences
 * file as state: they read stored tick counts and counters (last open, session start, login count
 * and dates) to derive parameters. All methods except NotificationTapEvent and
 * OnboardingPlanWithoutTest then store their own name under previous_event_name. Every
 * OnboardingXxxEvent method and TakeEnduranceTestEvent read that name before overwriting it, so
 * events logged in sequence are each chained to the one logged just before. RegisterEvent and
 * LogInEvent also set the SDK's user ID and push user properties.
 */
using System;
using System.Linq;
using Android.OS;
using Android.Content;
using DrariZo.Models.DTO;
using Xamarin.Facebook;
using Xamarin.Facebook.AppEvents;

namespace LanneTra.Droid
{
    /// <summary>
    /// Holds no fields. Every call opens the preferences file and creates a new logger from the
    /// Context it is given, so the methods can be called in any order without setup.
    /// </summary>
    public class AnalyticsService
    {
        /// <summary>
        /// Logs App Open with the previous open time and the session start, then stores the current
        /// time as the new last open. user_id is added only when a stored profile exists, so the
        /// event still logs before anyone has signed in.
        /// </summary>
        public static void AppOpenEvent(Context context)
        {
            // Every method that touches preferences uses this same file name and Private mode,
            // which is how they share keys; changing the name in one method would cut it off from
            // the stored timestamps and previous_event_name.
            ISharedPreferences _pref = context.GetSharedPreferences("com.lannetra.lannetrabeta.PREFERENCE_FILE", FileCreationMode.Private);
            LocalStorageManager _localStorageManager = new LocalStorageManager();
            UserDTO _user = _localStorageManager.ReadUserProfile(context);

            // Parameters go into an Android Bundle, which LogEvent sends along with the event
            // name.
            var eventValues = new Bundle();
            if (_user != null)
            {
                eventValues.PutString("user_id", _user.Id);
            }

            // Read before the write below overwrites it, so the event carries the previous open
            // time. On the first run the key is missing and the default is now, so the reported
            // time equals the current time. Stored values are DateTime.Now ticks (local time in
            // 100 ns units), which the DateTime constructor turns back into a date.
            var savedValue = _pref.GetLong("last_app_open_timestamp", DateTime.Now.Ticks);
            var lastOpenTimestamp = new DateTime(savedValue);
            // The pattern gives four-digit year, month, day, 24-hour hour, minute and second with
            // no fraction; sub-second precision in the stored ticks is dropped.
            eventValues.PutString("super_last_app_open", lastOpenTimestamp.ToString("yyyy-MM-dd HH:mm:ss"));
            // Always an empty string; the key is sent with no value.
            eventValues.PutString("super_campaign_source", string.Empty);

            // session_start_time is only read in this class. When it is absent, the current time
            // is used, so the reported session start is simply now.
            var sessionStartValue = _pref.GetLong("session_start_time", DateTime.Now.Ticks);
            var sessionStartTime = new DateTime(sessionStartValue);
            eventValues.PutString("super_session_start_time", sessionStartTime.ToString("yyyy-MM-dd HH:mm:ss"));

            // The event is logged before the preferences are updated, so the parameters above
            // reflect the state before this open.
            AppEventsLogger.NewLogger(context).LogEvent("App Open", eventValues);
            // Apply updates the in-memory preferences at once and writes to disk in the
            // background, so a following event in the same process already sees the new values.
            ISharedPreferencesEditor editor = _pref.Edit();
            editor.PutLong("last_app_open_timestamp", DateTime.Now.Ticks);
            editor.PutString("previous_event_name", "AppOpen");
            editor.Apply();
        }

        /// <summary>
        /// Logs Sign up with the current time and the time elapsed since the stored session start,
        /// then records Sign up as the previous event name. It reads no profile and sends no
        /// user_id.
        /// </summary>
        public static void SignUpEvent(Context context)
        {
            ISharedPreferences _pref = context.GetSharedPreferences("com.lannetra.lannetrabeta.PREFERENCE_FILE", FileCreationMode.Private);

            var sessionStartValue = _pref.GetLong("session_start_time", DateTime.Now.Ticks);
            var sessionStartTime = new DateTime(sessionStartValue);
            // Local now minus the stored local start. Example: a start stored 90 seconds ago gives
            // 00:01:30 plus a fractional part. With no stored start the default is read a moment
            // before now, so the length is a few ticks, near zero. A stored start in the future
            // gives a negative span, which the format prints with a leading minus.
            var sessionLength = DateTime.Now.Subtract(sessionStartTime);

            var eventValues = new Bundle();
            eventValues.PutString("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // The 'c' format is the invariant constant form [-][d.]hh:mm:ss[.fffffff]. For
            // example, 1 day 2 h 3 min 4 s prints as 1.02:03:04, and a nonzero sub-second part
            // adds seven fraction digits.
            eventValues.PutString("session_length", sessionLength.ToString("c"));

            AppEventsLogger.NewLogger(context).LogEvent("Sign up", eventValues);
            ISharedPreferencesEditor editor = _pref.Edit();
            editor.PutString("previous_event_name", "Sign up");
            editor.Apply();
        }

        /// <summary>
        /// Logs Register and pushes the user's email, a creation date of now and plan free as SDK
        /// user properties. user must be non-null, since its Id and Email are read directly;
        /// numberOfAttempts is passed through unchanged as super_number_of_attempts.
        /// </summary>
        public static void RegisterEvent(Context context, UserDTO user, int numberOfAttempts)
        {
            ISharedPreferences _pref = context.GetSharedPreferences("com.lannetra.lannetrabeta.PREFERENCE_FILE", FileCreationMode.Private);

            var sessionStartValue = _pref.GetLong("session_start_time", DateTime.Now.Ticks);
            var sessionStartTime = new DateTime(sessionStartValue);
            var sessionLength = DateTime.Now.Subtract(sessionStartTime);

            // Defaults to 1, so when number_of_sessions was never stored the event reports one
            // session. No method in this class increments or writes this key.
            var numberOfSessions = _pref.GetInt("number_of_sessions", 1);

            var eventValues = new Bundle();
            eventValues.PutString("user_id", user.Id);
            eventValues.PutString("session_length", sessionLength.ToString("c"));
            eventValues.PutInt("super_number_of_sessions", numberOfSessions);
            eventValues.PutInt("super_number_of_attempts", numberOfAttempts);

            //Facebook Profile
            var profile = new Bundle();
            // createDate is the moment of this call, not a stored value, and plan is always free
            // at registration.
            profile.PutString("email", user.Email);
            profile.PutString("createDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            profile.PutString("plan", "free");

            // UserID is set on the static logger class before UpdateUserProperties, so the
            // properties are sent for this user ID and it stays set for later logging in the
            // process.
            AppEventsLogger.UserID = user.Id;
            // The null second argument passes no callback, so nothing here learns whether the
            // update request succeeded.
            AppEventsLogger.UpdateUserProperties(profile, null);

            AppEventsLogger.NewLogger(context).LogEvent("Register", eventValues);
            ISharedPreferencesEditor editor = _pref.Edit();
            editor.PutString("previous_event_name", "Register");
            editor.Apply();
        }

        /// <summary>
        /// Logs Notification tap with the message text and a constant opened_notification of 1. It
        /// neither reads nor writes preferences, so previous_event_name keeps whatever the last
        /// event stored, and the next onboarding event will not report this tap as its predecessor.
        /// </summary>
        public static void NotificationTapEvent(Context context, string message)
        {
            LocalStorageManager _localStorageManager = new LocalStorageManager();
            UserDTO _user = _localStorageManager.ReadUserProfile(context);

            var eventValues = new Bundle();
            // ReadUserProfile may return null, for example before sign-in; in that case the event
            // is sent without user_id.
            if (_user != null)
            {
                eventValues.PutString("user_id", _user.Id);
            }
            eventValues.PutString("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            eventValues.PutInt("opened_notification", 1);
            // message is sent as given, with no null or length check here.
            eventValues.PutString("notification_message", message);
            AppEventsLogger.NewLogger(context).LogEvent("Notification tap", eventValues);

        }

        /// <summary>
        /// Logs Onboarding Plan Without Test with an optional user_id and the current time. Like
        /// NotificationTapEvent it leaves previous_event_name untouched, so an onboarding event
        /// logged next reports the step before this one.
        /// </summary>
        public static void OnboardingPlanWithoutTest(Context context)
        {
            LocalStorageManager _localStorageManager = new LocalStorageManager();
            UserDTO _user = _localStorageManager.ReadUserProfile(context);

            var eventValues = new Bundle();
            if (_user != null)
            {
                eventValues.PutString("user_id", _user.Id);
            }
            eventValues.PutString("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            AppEventsLogger.NewLogger(context).LogEvent("Onboarding Plan Without Test", eventValues);
        }

        /// <summary>
        /// Logs Log in and pushes profile properties: the login method, a status taken from the
        /// last subscription, first and last login dates, and a running login count. user must be
        /// non-null; a null or empty Subscriptions list yields free.
        /// </summary>
        public static void LogInEvent(Context context, UserDTO user, string loginMethod)
        {
            ISharedPreferences _pref = context.GetSharedPreferences("com.lannetra.lannetrabeta.PREFERENCE_FILE", FileCreationMode.Private);

            var sessionStartValue = _pref.GetLong("session_start_time", DateTime.Now.Ticks);
            var sessionStartTime = new DateTime(sessionStartValue);
            var sessionLength = DateTime.Now.Subtract(sessionStartTime);

            // The counter defaults to 0 and is incremented before use. The first login reports 1
            // and stores 1; after nine stored logins the next one reports 10.
            var numberOfLogin = _pref.GetInt("number_of_login", 0);
            numberOfLogin++;

            // first_login_date is only read in this class. With no stored value, the current time
            // is reported as the first login.
            var firstLoginDateValue = _pref.GetLong("first_login_date", DateTime.Now.Ticks);
            var firstLoginDate = new DateTime(firstLoginDateValue);

            // Read before the write below overwrites it, so last_login in the profile is the login
            // before this one. On the first login it falls back to now.
            var lastLoginDateValue = _pref.GetLong("last_login_date", DateTime.Now.Ticks);
            var lastLoginDate = new DateTime(lastLoginDateValue);


            string userStatus = "";
            // The null check comes first so that Any is never called on a null list.
            if (user.Subscriptions == null || !user.Subscriptions.Any())
            {
                userStatus = "free";
            }
            else
            {
                // Only the last element decides the status. Ended maps to non-converter, Active to
                // paid and Trialing to trialing; any other status leaves userStatus as the empty
                // string, which is then sent as user_type.
                switch (user.Subscriptions.LastOrDefault().SubscriptionStatus)
                {
                    case DrariZo.Models.Enums.SubscriptionStatus.Ended:
                        userStatus = "non-converter";
                        break;

                    case DrariZo.Models.Enums.SubscriptionStatus.Active:
                        userStatus = "paid";
                        break;

                    case DrariZo.Models.Enums.SubscriptionStatus.Trialing:
                        userStatus = "trialing";
                        break;
                }
            }

            // The event itself carries only the id, session length and time; the login details go
            // into the user properties below.
            var eventValues = new Bundle();
            eventValues.PutString("user_id", user.Id);
            eventValues.PutString("session_length", sessionLength.ToString("c"));
            eventValues.PutString("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            //Facebook Profile
            var profile = new Bundle();
            profile.PutString("log_in_method", loginMethod);
            profile.PutString("user_type", userStatus);
            profile.PutString("first_login", firstLoginDate.ToString("yyyy-MM-dd HH:mm:ss"));
            profile.PutString("last_login", lastLoginDate.ToString("yyyy-MM-dd HH:mm:ss"));
            profile.PutInt("number_of_login", numberOfLogin);
            profile.PutString("user_id", user.Id);
            // Same order as in RegisterEvent: the user ID is set first, so the properties are sent
            // for this user.
            AppEventsLogger.UserID = user.Id;
            AppEventsLogger.UpdateUserProperties(profile, null);


            AppEventsLogger.NewLogger(context).LogEvent("Log in", eventValues);
            // Only last_login_date and number_of_login are stored here; first_login_date is left
            // as it was.
            ISharedPreferencesEditor editor = _pref.Edit();
            editor.PutLong("last_login_date", DateTime.Now.Ticks);
            editor.PutInt("number_of_login", numberOfLogin);
            editor.PutString("previous_event_name", "Log in");
            editor.Apply();
        }

        /// <summary>
        /// Logs OnboardingWelcome with the name of the event stored before it, then stores its own
        /// name. Read, log and write must stay in this order: writing first would make the event
        /// report itself as its own predecessor. Example: right after LogInEvent this sends
        /// previous_event_name Log in and leaves OnboardingWelcome stored.
        /// </summary>
        public static void OnboardingWelcomeEvent(Context context, UserDTO user)
        {
            ISharedPreferences _pref = context.GetSharedPreferences("com.lannetra.lannetrabeta.PREFERENCE_FILE", FileCreationMode.Private);
            // Returns an empty string when no event has stored a name yet, such as on a fresh
            // install before AppOpenEvent has run.
            var previousEventName = _pref.GetString("previous_event_name", "");
            var eventValues = new Bundle();
            eventValues.PutString("user_id", user.Id);
            eventValues.PutString("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // This is the only parameter that differs in meaning between the onboarding methods;
            // the rest is user id and time.
            eventValues.PutString("previous_event_name", previousEventName);
            AppEventsLogger.NewLogger(context).LogEvent("OnboardingWelcome", eventValues);
            ISharedPreferencesEditor editor = _pref.Edit();
            editor.PutString("previous_event_name", "OnboardingWelcome");
            editor.Apply();
        }

        /// <summary>
        /// Same read-log-write pattern. If OnboardingWelcomeEvent ran just before, this reports
        /// OnboardingWelcome as its previous event, then stores OnboardingBirthdate.
        /// </summary>
        public static void OnboardingBirthdateEvent(Context context, UserDTO user)
        {
            ISharedPreferences _pref = context.GetSharedPreferences("com.lannetra.lannetrabeta.PREFERENCE_FILE", FileCreationMode.Private);
            var previousEventName = _pref.GetString("previous_event_name", "");
            var eventValues = new Bundle();
            eventValues.PutString("user_id", user.Id);
            eventValues.PutString("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            eventValues.PutString("previous_event_name", previousEventName);
            AppEventsLogger.NewLogger(context).LogEvent("OnboardingBirthdate", eventValues);
            ISharedPreferencesEditor editor = _pref.Edit();
            editor.PutString("previous_event_name", "OnboardingBirthdate");
            editor.Apply();
        }

        /// <summary>
        /// Reports whatever name was stored last. If steps are logged out of order or one is
        /// skipped, previous_event_name shows the actual predecessor, not an expected one.
        /// </summary>
        public static void OnboardingGenderEvent(Context context, UserDTO user)
        {
            ISharedPreferences _pref = context.GetSharedPreferences("com.lannetra.lannetrabeta.PREFERENCE_FILE", FileCreationMode.Private);
            var previousEventName = _pref.GetString("previous_event_name", "");
            var eventValues = new Bundle();
            eventValues.PutString("user_id", user.Id);
            eventValues.PutString("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            eventValues.PutString("previous_event_name", previousEventName);
            AppEventsLogger.NewLogger(context).LogEvent("OnboardingGender", eventValues);
            ISharedPreferencesEditor editor = _pref.Edit();
            editor.PutString("previous_event_name", "OnboardingGender");
            editor.Apply();
        }

        /// <summary>
        /// Stores OnboardingHeight, which the next chained event will report as its previous event.
        /// </summary>
        public static void OnboardingHeightEvent(Context context, UserDTO user)
        {
            ISharedPreferences _pref = context.GetSharedPreferences("com.lannetra.lannetrabeta.PREFERENCE_FILE", FileCreationMode.Private);
            var previousEventName = _pref.GetString("previous_event_name", "");
            var eventValues = new Bundle();
            eventValues.PutString("user_id", user.Id);
            eventValues.PutString("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            eventValues.PutString("previous_event_name", previousEventName);
            AppEventsLogger.NewLogger(context).LogEvent("OnboardingHeight", eventValues);
            ISharedPreferencesEditor editor = _pref.Edit();
            editor.PutString("previous_event_name", "OnboardingHeight");
            editor.Apply();
        }

        /// <summary>
        /// Like the other onboarding steps, user must be non-null because user.Id is read without a
        /// check.
        /// </summary>
        public static void OnboardingWeightEvent(Context context, UserDTO user)
        {
            ISharedPreferences _pref = context.GetSharedPreferences("com.lannetra.lannetrabeta.PREFERENCE_FILE", FileCreationMode.Private);
            var previousEventName = _pref.GetString("previous_event_name", "");
            var eventValues = new Bundle();
            eventValues.PutString("user_id", user.Id);
            eventValues.PutString("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            eventValues.PutString("previous_event_name", previousEventName);
            AppEventsLogger.NewLogger(context).LogEvent("OnboardingWeight", eventValues);
            ISharedPreferencesEditor editor = _pref.Edit();
            editor.PutString("previous_event_name", "OnboardingWeight");
            editor.Apply();
        }

        /// <summary>
        /// Each method stores a distinct name, so a later event can tell which step came directly
        /// before it.
        /// </summary>
        public static void OnboardingGoalEvent(Context context, UserDTO user)
        {
            ISharedPreferences _pref = context.GetSharedPreferences("com.lannetra.lannetrabeta.PREFERENCE_FILE", FileCreationMode.Private);
            var previousEventName = _pref.GetString("previous_event_name", "");
            var eventValues = new Bundle();
            eventValues.PutString("user_id", user.Id);
            eventValues.PutString("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            eventValues.PutString("previous_event_name", previousEventName);
            AppEventsLogger.NewLogger(context).LogEvent("OnboardingGoal", eventValues);
            ISharedPreferencesEditor editor = _pref.Edit();
            editor.PutString("previous_event_name", "OnboardingGoal");
            editor.Apply();
        }

        /// <summary>
        /// If this call repeats, the second call reports OnboardingGoalDate as its own predecessor,
        /// since it was the last name stored.
        /// </summary>
        public static void OnboardingGoalDateEvent(Context context, UserDTO user)
        {
            ISharedPreferences _pref = context.GetSharedPreferences("com.lannetra.lannetrabeta.PREFERENCE_FILE", FileCreationMode.Private);
            var previousEventName = _pref.GetString("previous_event_name", "");
            var eventValues = new Bundle();
            eventValues.PutString("user_id", user.Id);
            eventValues.PutString("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            eventValues.PutString("previous_event_name", previousEventName);
            AppEventsLogger.NewLogger(context).LogEvent("OnboardingGoalDate", eventValues);
            ISharedPreferencesEditor editor = _pref.Edit();
            editor.PutString("previous_event_name", "OnboardingGoalDate");
            editor.Apply();
        }

        /// <summary>
        /// Only the stored name is shared with other calls; the timestamp is taken fresh each time
        /// and is not saved.
        /// </summary>
        public static void OnboardingWeekAvailabilityEvent(Context context, UserDTO user)
        {
            ISharedPreferences _pref = context.GetSharedPreferences("com.lannetra.lannetrabeta.PREFERENCE_FILE", FileCreationMode.Private);
            var previousEventName = _pref.GetString("previous_event_name", "");
            var eventValues = new Bundle();
            eventValues.PutString("user_id", user.Id);
            eventValues.PutString("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            eventValues.PutString("previous_event_name", previousEventName);
            AppEventsLogger.NewLogger(context).LogEvent("OnboardingWeekAvailability", eventValues);
            ISharedPreferencesEditor editor = _pref.Edit();
            editor.PutString("previous_event_name", "OnboardingWeekAvailability");
            editor.Apply();
        }

        /// <summary>
        /// Logs OnboardingSessionAvailability and then stores that name for the next chained event.
        /// </summary>
        public static void OnboardingSessionAvailabilityEvent(Context context, UserDTO user)
        {
            ISharedPreferences _pref = context.GetSharedPreferences("com.lannetra.lannetrabeta.PREFERENCE_FILE", FileCreationMode.Private);
            var previousEventName = _pref.GetString("previous_event_name", "");
            var eventValues = new Bundle();
            eventValues.PutString("user_id", user.Id);
            eventValues.PutString("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            eventValues.PutString("previous_event_name", previousEventName);
            AppEventsLogger.NewLogger(context).LogEvent("OnboardingSessionAvailability", eventValues);
            ISharedPreferencesEditor editor = _pref.Edit();
            editor.PutString("previous_event_name", "OnboardingSessionAvailability");
            editor.Apply();
        }

        /// <summary>
        /// Only records that the Bluetooth step was logged; it does not touch Bluetooth.
        /// </summary>
        public static void OnboardingBluetoothEvent(Context context, UserDTO user)
        {
            ISharedPreferences _pref = context.GetSharedPreferences("com.lannetra.lannetrabeta.PREFERENCE_FILE", FileCreationMode.Private);
            var previousEventName = _pref.GetString("previous_event_name", "");
            var eventValues = new Bundle();
            eventValues.PutString("user_id", user.Id);
            eventValues.PutString("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            eventValues.PutString("previous_event_name", previousEventName);
            AppEventsLogger.NewLogger(context).LogEvent("OnboardingBluetooth", eventValues);
            ISharedPreferencesEditor editor = _pref.Edit();
            editor.PutString("previous_event_name", "OnboardingBluetooth");
            editor.Apply();
        }

        /// <summary>
        /// This method and the goal-specific ones below it follow the same pattern. Each stores its
        /// own goal name, so the step after a goal choice reports which goal event preceded it.
        /// </summary>
        public static void OnboardingGoalWalkEvent(Context context, UserDTO user)
        {
            ISharedPreferences _pref = context.GetSharedPreferences("com.lannetra.lannetrabeta.PREFERENCE_FILE", FileCreationMode.Private);
            var previousEventName = _pref.GetString("previous_event_name", "");
            var eventValues = new Bundle();
            eventValues.PutString("user_id", user.Id);
            eventValues.PutString("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            eventValues.PutString("previous_event_name", previousEventName);
            AppEventsLogger.NewLogger(context).LogEvent("OnboardingGoalWalk", eventValues);
            ISharedPreferencesEditor editor = _pref.Edit();
            editor.PutString("previous_event_name", "OnboardingGoalWalk");
            editor.Apply();
        }

        /// <summary>
        /// Stores OnboardingGoalWeightLoss as the previous event name for the next chained event.
        /// </summary>
        public static void OnboardingGoalWeightLossEvent(Context context, UserDTO user)
        {
            ISharedPreferences _pref = context.GetSharedPreferences("com.lannetra.lannetrabeta.PREFERENCE_FILE", FileCreationMode.Private);
            var previousEventName = _pref.GetString("previous_event_name", "");
            var eventValues = new Bundle();
            eventValues.PutString("user_id", user.Id);
            eventValues.PutString("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            eventValues.PutString("previous_event_name", previousEventName);
            AppEventsLogger.NewLogger(context).LogEvent("OnboardingGoalWeightLoss", eventValues);
            ISharedPreferencesEditor editor = _pref.Edit();
            editor.PutString("previous_event_name", "OnboardingGoalWeightLoss");
            editor.Apply();
        }

        /// <summary>
        /// Stores OnboardingGoalBeFit as the previous event name for the next chained event.
        /// </summary>
        public static void OnboardingGoalBeFitEvent(Context context, UserDTO user)
        {
            ISharedPreferences _pref = context.GetSharedPreferences("com.lannetra.lannetrabeta.PREFERENCE_FILE", FileCreationMode.Private);
            var previousEventName = _pref.GetString("previous_event_name", "");
            var eventValues = new Bundle();
            eventValues.PutString("user_id", user.Id);
            eventValues.PutString("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            eventValues.PutString("previous_event_name", previousEventName);
            AppEventsLogger.NewLogger(context).LogEvent("OnboardingGoalBeFit", eventValues);
            ISharedPreferencesEditor editor = _pref.Edit();
            editor.PutString("previous_event_name", "OnboardingGoalBeFit");
            editor.Apply();
        }

        /// <summary>
        /// The event name and the stored name are the same string, OnboardingGoal510K.
        /// </summary>
        public static void OnboardingGoal510KEvent(Context context, UserDTO user)
        {
            ISharedPreferences _pref = context.GetSharedPreferences("com.lannetra.lannetrabeta.PREFERENCE_FILE", FileCreationMode.Private);
            var previousEventName = _pref.GetString("previous_event_name", "");
            var eventValues = new Bundle();
            eventValues.PutString("user_id", user.Id);
            eventValues.PutString("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            eventValues.PutString("previous_event_name", previousEventName);
            AppEventsLogger.NewLogger(context).LogEvent("OnboardingGoal510K", eventValues);
            ISharedPreferencesEditor editor = _pref.Edit();
            editor.PutString("previous_event_name", "OnboardingGoal510K");
            editor.Apply();
        }

        /// <summary>
        /// Stores OnboardingGoalHalfMarathon as the previous event name for the next chained event.
        /// </summary>
        public static void OnboardingGoalHalfMarathonEvent(Context context, UserDTO user)
        {
            ISharedPreferences _pref = context.GetSharedPreferences("com.lannetra.lannetrabeta.PREFERENCE_FILE", FileCreationMode.Private);
            var previousEventName = _pref.GetString("previous_event_name", "");
            var eventValues = new Bundle();
            eventValues.PutString("user_id", user.Id);
            eventValues.PutString("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            eventValues.PutString("previous_event_name", previousEventName);
            AppEventsLogger.NewLogger(context).LogEvent("OnboardingGoalHalfMarathon", eventValues);
            ISharedPreferencesEditor editor = _pref.Edit();
            editor.PutString("previous_event_name", "OnboardingGoalHalfMarathon");
            editor.Apply();
        }

        /// <summary>
        /// Stores OnboardingGoalMarathon as the previous event name for the next chained event.
        /// </summary>
        public static void OnboardingGoalMarathonEvent(Context context, UserDTO user)
        {
            ISharedPreferences _pref = context.GetSharedPreferences("com.lannetra.lannetrabeta.PREFERENCE_FILE", FileCreationMode.Private);
            var previousEventName = _pref.GetString("previous_event_name", "");
            var eventValues = new Bundle();
            eventValues.PutString("user_id", user.Id);
            eventValues.PutString("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            eventValues.PutString("previous_event_name", previousEventName);
            AppEventsLogger.NewLogger(context).LogEvent("OnboardingGoalMarathon", eventValues);
            ISharedPreferencesEditor editor = _pref.Edit();
            editor.PutString("previous_event_name", "OnboardingGoalMarathon");
            editor.Apply();
        }

        /// <summary>
        /// Called after a goal step, this reports that goal's name, for example
        /// OnboardingGoalMarathon, as its previous event.
        /// </summary>
        public static void OnboardingTestPresentationEvent(Context context, UserDTO user)
        {
            ISharedPreferences _pref = context.GetSharedPreferences("com.lannetra.lannetrabeta.PREFERENCE_FILE", FileCreationMode.Private);
            var previousEventName = _pref.GetString("previous_event_name", "");
            var eventValues = new Bundle();
            eventValues.PutString("user_id", user.Id);
            eventValues.PutString("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            eventValues.PutString("previous_event_name", previousEventName);
            AppEventsLogger.NewLogger(context).LogEvent("OnboardingTestPresentation", eventValues);
            ISharedPreferencesEditor editor = _pref.Edit();
            editor.PutString("previous_event_name", "OnboardingTestPresentation");
            editor.Apply();
        }

        /// <summary>
        /// Right after OnboardingTestPresentationEvent, this reports OnboardingTestPresentation and
        /// then stores OnboardingBeginTest.
        /// </summary>
        public static void OnboardingBeginTestEvent(Context context, UserDTO user)
        {
            ISharedPreferences _pref = context.GetSharedPreferences("com.lannetra.lannetrabeta.PREFERENCE_FILE", FileCreationMode.Private);
            var previousEventName = _pref.GetString("previous_event_name", "");
            var eventValues = new Bundle();
            eventValues.PutString("user_id", user.Id);
            eventValues.PutString("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            eventValues.PutString("previous_event_name", previousEventName);
            AppEventsLogger.NewLogger(context).LogEvent("OnboardingBeginTest", eventValues);
            ISharedPreferencesEditor editor = _pref.Edit();
            editor.PutString("previous_event_name", "OnboardingBeginTest");
            editor.Apply();
        }

        /// <summary>
        /// user comes before context here, while every other method in this class takes context
        /// first. Logs the endurance test with the method, the numeric result, two flags and the
        /// chained previous event name.
        /// </summary>
        public static void TakeEnduranceTestEvent(UserDTO user, Context context, string method, double results, bool trainingPlanCreated, bool testFinished)
        {
            ISharedPreferences _pref = context.GetSharedPreferences("com.lannetra.lannetrabeta.PREFERENCE_FILE", FileCreationMode.Private);
            var previousEventName = _pref.GetString("previous_event_name", "");
            var eventValues = new Bundle();
            eventValues.PutString("user_id", user.Id);
            eventValues.PutString("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            eventValues.PutString("previous_event_name", previousEventName);
            eventValues.PutString("super_method", method);
            // results is sent as a double as it stands, with no range check or rounding in this
            // method.
            eventValues.PutDouble("super_test_vma", results);
            // Both flags are sent exactly as passed, whatever their combination.
            eventValues.PutBoolean("super_training_plan_created", trainingPlanCreated);
            eventValues.PutBoolean("super_test_finished", testFinished);
            AppEventsLogger.NewLogger(context).LogEvent("Take the endurance test", eventValues);
            ISharedPreferencesEditor editor = _pref.Edit();
            // The stored name Take_endurance_test is not the logged name Take the endurance test,
            // so a following chained event reports the underscored form.
            editor.PutString("previous_event_name", "Take_endurance_test");
            editor.Apply();
        }
    }
}
