using System;
using System.Globalization;

namespace Telbevo.Libraries.Converters
{
    public static class StringConverters
    {
        /// <summary>
        /// The time parsed culture-invariantly; null when the text is null, blank or no time.
        /// </summary>
        public static DateTime? ToDateTimeNullable(this string value)
        {
            return DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out var result) ? result : (DateTime?)null;
        }

        /// <summary>
        /// True for "True" in any letter case; false for "False", null, blank or anything else.
        /// </summary>
        public static bool ToBoolean(this string value)
        {
            return string.Equals(value, bool.TrueString, StringComparison.OrdinalIgnoreCase);
        }
    }
}
