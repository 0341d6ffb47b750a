using System.Text.RegularExpressions;

namespace Telbevo.Libraries.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Splits title case by putting a space before each capital letter that does not begin the
        /// string: "DateOfBirth" gives "Date Of Birth".
        /// </summary>
        public static string RemoveTitleCase(this string value)
        {
            return Regex.Replace(value, @"(?<!^)(\p{Lu})", " $1");
        }
    }
}
