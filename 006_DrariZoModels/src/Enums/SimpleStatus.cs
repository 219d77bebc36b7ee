namespace DrariZo.Models.Enums
{
    /// <summary>
    /// Progress of a training item.
    /// </summary>
    public enum SimpleStatus
    {
        NotStarted
    }
}
