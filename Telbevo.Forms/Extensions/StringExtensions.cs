/*
 * Turns a form field name into display text: blank input gives an empty string, otherwise
 * underscores become spaces and runs of spaces collapse to one.
 */
using Telbevo.Libraries.Extensions;
using System;
using System.Text.RegularExpressions;

namespace Telbevo.Forms.Extensions
{
    public static class StringExtensions
    {
        public static string SanitizeFormFieldName(this string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return "";

            return Regex.Replace(value.Replace("_", " ").RemoveTitleCase(), " {2,}", " ");
        }
    }
}
