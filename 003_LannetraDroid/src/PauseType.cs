namespace Lannetra.Droid
{
    /// <summary>
    /// Kind of a stored pause row; RunningService inserts 0 for a pause and 1 for a resume.
    /// </summary>
    public enum PauseType
    {
        Pause,
        Resume
    }
}
