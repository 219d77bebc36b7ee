/*
 * Two genders with web_enums_gender_ display keys; Male is 0 and so the default value.
 */
namespace DrariZo.Models.Enums
{
    public enum Gender
    {
        [EnumDisplayName(DisplayName = "web_enums_gender_male")]
        Male,
        [EnumDisplayName(DisplayName = "web_enums_gender_female")]
        Female
    }
}
