/*
 * Location point kinds; Normal is 0 and so the default, while the other five mark start, finish
 * and pause states.
 */
namespace DrariZo.Models.Enums
{
    public enum LocationPointType
    {
        Normal,
        StartLocationPoint,
        FinishLocationPoint,
        StartPauseLocationPoint,
        PauseLocationPoint,
        FinishPauseLocationPoint
    }
}
