/*
 * Sets a logging level: none, UI events only, or full.
 */
namespace DrariZo.Models.Enums
{
    public enum BugFenderLogging
    {
        None,
        UIEvents,
        Full
    }
}
