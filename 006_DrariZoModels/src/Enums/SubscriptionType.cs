/*
 * Subscription types numbered implicitly: trials 0 to 3, recurring running plans 4 to 6, one-time
 * running plans 7 to 10, Easy 11, SmartMonthly 12, SmartYearly 13 and Trial3Month 14. Trial3Month
 * sits last, so the values do not follow trial length, and adding a member anywhere but the end
 * would shift every later value.
 */
namespace DrariZo.Models.Enums
{
    public enum SubscriptionType
    {
        [EnumDisplayName(DisplayName = "web_enums_subscriptiontype_trial15days")]
        Trial15Days,
        [EnumDisplayName(DisplayName = "web_enums_subscriptiontype_trial1month")]
        Trial1Month,
        [EnumDisplayName(DisplayName = "web_enums_subscriptiontype_trial6month")]
        Trial6Month,
        [EnumDisplayName(DisplayName = "web_enums_subscriptiontype_trial12month")]
        Trial12Month,
        [EnumDisplayName(DisplayName = "web_enums_subscriptiontype_runningRecurring3Month")]
        RunningRecurring3Month,
        [EnumDisplayName(DisplayName = "web_enums_subscriptiontype_runningRecurring6Month")]
        RunningRecurring6Month,
        [EnumDisplayName(DisplayName = "web_enums_subscriptiontype_runningRecurring12Month")]
        RunningRecurring12Month,
        /// <summary>
        /// These three one-time members carry no EnumDisplayName, unlike their neighbours.
        /// </summary>
        RunningOneTimeFiveTen,
        RunningOneTimeHalfMarathon,
        RunningOneTimeMarathon,
        [EnumDisplayName(DisplayName = "web_enums_subscriptiontype_runningOneTime20KmBrussels2016")]
        RunningOneTime20KmBrussels2016,
        [EnumDisplayName(DisplayName = "web_enums_subscriptiontype_easy")]
        Easy,
        /// <summary>
        /// The labels here are literal text, not web_enums_ keys.
        /// </summary>
        [EnumDisplayName(DisplayName = "Premium Base")]
        SmartMonthly,
        [EnumDisplayName(DisplayName = "Premium Pro Plus")]
        SmartYearly,
        [EnumDisplayName(DisplayName = "web_enums_subscriptiontype_trial3month")]
        Trial3Month,
    }
}
