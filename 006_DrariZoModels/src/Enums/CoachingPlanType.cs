/*
 * Three plan types, running, cycling and walking, each tagged with a display name through
 * EnumDisplayNameAttribute.
 */
namespace DrariZo.Models.Enums
{
    public enum CoachingPlanType
    {
        [EnumDisplayName(DisplayName = "Course à pied")]
        Running,
        [EnumDisplayName(DisplayName = "Vélo")]
        Cycling,
        [EnumDisplayName(DisplayName = "Marche")]
        Walking
    }
}
