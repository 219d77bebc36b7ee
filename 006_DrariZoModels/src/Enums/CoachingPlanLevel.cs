/*
 * Two plan levels, each tagged with a display name through EnumDisplayNameAttribute.
 */
namespace DrariZo.Models.Enums
{
    public enum CoachingPlanLevel
    {
        [EnumDisplayName(DisplayName = "Débutant")]
        Beginner,
        [EnumDisplayName(DisplayName = "Confirmé")]
        Experienced
    }
}
