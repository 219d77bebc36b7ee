/*
 * Maps a theme index from 0 to 12 to either a theme style resource id or a hex color string. Both
 * methods switch over the same thirteen indices.
 */
namespace LanneTra.Droid
{
    public class ThemeManager
    {
        /// <summary>
        /// Returns the style resource for indices 0 to 12. Any other value, negative numbers
        /// included, returns 0 instead of a style id, so a caller must check for 0 before applying
        /// the result.
        /// </summary>
        public int ApplyTheme(int themeSelected)
        {
            switch (themeSelected)
            {
                case 0:
                    return Resource.Style.Theme1;
                case 1:
                    return Resource.Style.Theme2;
                case 2:
                    return Resource.Style.Theme3;
                case 3:
                    return Resource.Style.Theme4;
                case 4:
                    return Resource.Style.Theme5;
                case 5:
                    return Resource.Style.Theme6;
                case 6:
                    return Resource.Style.Theme7;
                case 7:
                    return Resource.Style.Theme8;
                case 8:
                    return Resource.Style.Theme9;
                case 9:
                    return Resource.Style.Theme10;
                case 10:
                    return Resource.Style.Theme11;
                case 11:
                    return Resource.Style.Theme12;
                case 12:
                    return Resource.Style.Theme13;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Returns the color string for indices 0 to 12. Any other index falls back to the same
        /// string as index 0, so this method never returns null.
        /// </summary>
        public string GetTheme(int themeSelected)
        {
            switch (themeSelected)
            {
                case 0:
                    return "#F44336";
                case 1:
                    return "#E91E63";
                case 2:
                    return "#9C27B0";
                case 3:
                    return "#673AB7";
                case 4:
                    return "#3F51B5";
                case 5:
                    return "#2196F3";
                case 6:
                    return "#03A9F4";
                case 7:
                    return "#00BCD4";
                case 8:
                    return "#009688";
                case 9:
                    return "#4CAF50";
                case 10:
                    return "#8BC34A";
                case 11:
                    return "#CDDC39";
                case 12:
                    return "#FF9800";
                default:
                    return "#F44336";
            }
        }
    }
}
