// Stand-in for Aspose.Email (paid licence, not served), written from the program's callers.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Aspose.Email.Outlook
{
    /// <summary>
    /// Writes the "NAME;PARAMS:value" lines shared by vCard (RFC 2426) and iCalendar (RFC 5545):
    /// text values escaped, CRLF line ends.
    /// </summary>
    internal sealed class ContentLines
    {
        private readonly StringBuilder text = new StringBuilder();

        /// <summary>Adds a line whose value is written as it is.</summary>
        internal void Raw(string name, string value)
        {
            text.Append(name).Append(':').Append(value).Append("\r\n");
        }

        /// <summary>Adds a text line, escaped; a null or empty value adds nothing.</summary>
        internal void Text(string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                Raw(name, Escape(value));
            }
        }

        internal static string Escape(string value)
        {
            return (value ?? string.Empty).Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,")
                .Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\\n");
        }

        /// <summary>An iCalendar DATE-TIME: UTC times end in Z, others are written as local time.</summary>
        internal static string Time(DateTime time)
        {
            string value = time.ToString("yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture);
            return time.Kind == DateTimeKind.Utc ? value + "Z" : value;
        }

        internal void Save(string path)
        {
            File.WriteAllText(path, text.ToString(), new UTF8Encoding(false));
        }
    }
}
