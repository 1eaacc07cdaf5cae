/*
 * Checks whether a string looks like an email address in three stages. First, DomainMapper
 * converts the part after the @ to ASCII and reports failure through the invalid field, since a
 * Replace callback cannot return a flag. Next, a fixed set of characters is rejected outright.
 * Last, a regular expression checks the whole shape; a timeout on either regex counts as invalid.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ShareCode
{
    public class RegexUtilities // https://docs.microsoft.com/en-us/dotnet/api/system.text.regularexpressions.regexoptions
    {
        /// <summary>
        /// Written by DomainMapper and read by IsValidEmail, so it must be reset at the start of
        /// each check.
        /// </summary>
        bool invalid = false;

        // https://docs.microsoft.com/en-us/dotnet/standard/base-types/how-to-verify-that-strings-are-in-valid-email-format
        public bool IsValidEmail(string strIn)
        {
            invalid = false;
            if (String.IsNullOrEmpty(strIn))
                return false;

            // Read before the mapping below, whose punycode labels always start with xn--.
            bool doubleHyphen = strIn.Contains("--");

            // Use IdnMapping class to convert Unicode domain names.
            try
            {
                // The pattern takes the first @ and everything after it, so only the domain goes
                // through IdnMapping, and a Unicode label comes back as an ASCII label starting
                // with xn--.
                strIn = Regex.Replace(strIn, @"(@)(.+)$", this.DomainMapper, RegexOptions.None, TimeSpan.FromMilliseconds(200));
            }
            catch (RegexMatchTimeoutException)
            {
                return false;
            }

            if (invalid)
                return false;

            if (strIn.Contains("?"))
                return false;
                    
            if (strIn.Contains("/"))
                return false;
            
            if (strIn.Contains("\'"))
                return false;
            
            // Because the flag was read from the raw input, a domain typed already in xn-- form is
            // rejected, while one produced by the mapping above is not.
            if (doubleHyphen)
                return false;
            
            if (strIn.Contains("{"))
                return false;
            
            if (strIn.Contains("}"))
                return false;
            
            if (strIn.Contains("|"))
                return false;
            
            if (strIn.Contains("="))
                return false;
            
            if (strIn.Contains("+"))
                return false;
            
            if (strIn.Contains("!"))
                return false;
            
            if (strIn.Contains("#"))
                return false;
            
            if (strIn.Contains("$"))
                return false;
            
            if (strIn.Contains("^"))
                return false;
            
            if (strIn.Contains("&"))
                return false;
            
            if (strIn.Contains("%"))
                return false;
            
            if (strIn.Contains("*"))
                return false;
            
            if (strIn.Contains("`"))
                return false;
            
            if (strIn.Contains("~"))
                return false;
                        
            // Return true if strIn is in valid e-mail format.
            try
            {
                // The local part is either quoted, or starts and ends with a letter or digit and
                // never has two dots in a row. The domain is either a bracketed dotted IPv4
                // literal or dotted labels ending in a top label of 2 to 24 letters or digits.
                return Regex.IsMatch(strIn,
                      @"^(?(\"")(\""[^\""]+?\""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9]{2,24}))$",
                      RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250));
            }
            catch (RegexMatchTimeoutException e)
            {
                return false;
            }
        }

        private string DomainMapper(Match match)
        {
            // IdnMapping class with default property values.
            IdnMapping idn = new IdnMapping();

            // Group 2 is the domain and group 1 the @. On an ArgumentException the domain is
            // returned unconverted, and the flag makes IsValidEmail fail.
            string domainName = match.Groups[2].Value;
            try
            {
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
