/*
 * Maps any culture to one of three: French gives fr-FR, Dutch gives nl-BE, and every other
 * language gives en-US. Only the two-letter language code counts, so fr-CA gives fr-FR and en-GB
 * gives en-US.
 */
namespace LanneTra.Droid
{
    /// <summary>
    /// The most common methods used to manage cultural resources.
    /// </summary>
    public class CultureInfoManager
    {
        public System.Globalization.CultureInfo DetermineCulture(System.Globalization.CultureInfo culture)
        {
            switch (culture.TwoLetterISOLanguageName)
            {
                case "fr":
                    culture = new System.Globalization.CultureInfo("fr-FR");
                    break;
                case "nl":
                    culture = new System.Globalization.CultureInfo("nl-BE");
                    break;
                default:
                    culture = new System.Globalization.CultureInfo("en-US");
                    break;
            }

            return culture;
        }
    }
}
