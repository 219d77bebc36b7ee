/*
 * Checks whether a string looks like an e-mail address in two regex passes. The first pass
 * rewrites the part after the first '@' to its ASCII (IDN) form through DomainMapper. DomainMapper
 * reports a bad domain by setting the instance field invalid, which IsValidEmail reads right after
 * the replace. Both passes have timeouts, and a timeout counts as not valid.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace LanneTra.Droid.Services
{
    public class RegexUtilities
    {
        /// <summary>
        /// Written by DomainMapper during Regex.Replace and read afterwards; it is an instance
        /// field, so it carries state between the two methods of one call.
        /// </summary>
        bool invalid = false;

        public bool IsValidEmail(string strIn)
        {
            // Reset on every call so a failure left over from an earlier address can't reject this
            // one.
            invalid = false;
            if (String.IsNullOrEmpty(strIn))
            {
                return false;
            }

            // Use IdnMapping class to convert Unicode domain names.
            try
            {
                // "(@)(.+)$" captures the first '@' and everything after it, so only the domain
                // goes through IdnMapping. For example, a Unicode domain becomes its xn-- ASCII
                // form before the format check.
                strIn = Regex.Replace(strIn, @"(@)(.+)$", this.DomainMapper,
                                      RegexOptions.None, TimeSpan.FromMilliseconds(200));
            }
            catch (RegexMatchTimeoutException)
            {
                return false;
            }
            if (invalid)
            {
                return false;
            }

            // Return true if strIn is in valid e-mail format.
            try
            {
                // The local part is either quoted, or alphanumeric at both ends with no two dots
                // in a row. The domain is either a bracketed four-number literal, whose numbers
                // are not range-checked, or dotted labels ending in a 2 to 24 character top-level
                // label. Letter case is ignored.
                return Regex.IsMatch(strIn,
                    @"^(?("")("".+?(?<!\\)""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))" +
                    @"(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-0-9a-z]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$",
                    RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250));
            }
            catch (RegexMatchTimeoutException)
            {
                return false;
            }
        }

        private string DomainMapper(Match match)
        {
            // IdnMapping class with default property values.
            IdnMapping idn = new IdnMapping();

            string domainName = match.Groups[2].Value;
            try
            {
                // GetAscii throws ArgumentException for a domain it can't convert; the original
                // text is still returned, but the flag makes IsValidEmail return false.
                domainName = idn.GetAscii(domainName);
            }
            catch (ArgumentException)
            {
                invalid = true;
            }
            return match.Groups[1].Value + domainName;
        }
    }
}
