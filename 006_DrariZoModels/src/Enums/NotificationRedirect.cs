/*
 * Notification redirect targets; Home is 0 and the default, and URL is last at 7.
 */
namespace DrariZo.Models.Enums
{
    public enum NotificationRedirect
    {
        Home,
        PlanCreator,
        Plan,
        Historic,
        ConnectDevice,
        Subscription,
        Freerun,
        URL
    }
}
