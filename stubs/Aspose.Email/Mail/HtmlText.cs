// Stand-in for Aspose.Email (paid licence, not served), written from the program's callers.
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using MimeKit.Text;

namespace Aspose.Email.Mail
{
    /// <summary>Takes the text out of an HTML body, with MimeKit's HTML tokenizer.</summary>
    internal static class HtmlText
    {
        private static readonly string[] BreakingTags = { "br", "p", "div", "tr", "li", "h1", "h2", "h3", "h4", "h5", "h6", "table", "hr" };

        internal static string ToText(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return string.Empty;
            }
            StringBuilder text = new StringBuilder();
            HtmlTokenizer tokenizer = new HtmlTokenizer(new StringReader(html)) { DecodeCharacterReferences = true };
            string hiddenUntil = null;
            while (tokenizer.ReadNextToken(out HtmlToken token))
            {
                if (token is HtmlTagToken tag)
                {
                    string name = tag.Name.ToLowerInvariant();
                    if (hiddenUntil != null)
                    {
                        if (tag.IsEndTag && name == hiddenUntil)
                        {
                            hiddenUntil = null;
                        }
                    }
                    else if (!tag.IsEndTag && !tag.IsEmptyElement && (name == "script" || name == "style" || name == "title"))
                    {
                        hiddenUntil = name;
                    }
                    else if (System.Array.IndexOf(BreakingTags, name) >= 0)
                    {
                        text.Append('\n');
                    }
                }
                else if (token is HtmlDataToken data && hiddenUntil == null)
                {
                    text.Append(Regex.Replace(data.Data, @"\s+", " "));
                }
            }
            // Trims each line and drops runs of blank lines.
            string joined = Regex.Replace(text.ToString(), @"[ \t]*\n[ \t]*", "\n");
            return Regex.Replace(joined, @"\n{3,}", "\n\n").Trim().Replace("\n", "\r\n");
        }
    }
}
