/*
 * Carries one mail-style record as plain settable properties: folder type, addresses, subject,
 * body, header, extra text, an identifier string and two integers.
 */
#region Using Directives

using System.Xml.XPath;
using System.Xml.Serialization;
using System.Resources;
using System.Net.Mail;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using Microsoft.Win32;

using System.IO.Compression;

#endregion

namespace solneMex
{
    public class InBoxJournalClass
    {
        public string FolderType { get; set; }
        public int Incr { get; set; }
        public int SNo { get; set; }
        public string To { get; set; }
        public string From { get; set; }
        public string Subject { get; set; }
        public string GUID { get; set; }
        public string Body { get; set; }
        public string Header { get; set; }
        public string Additional { get; set; }
        /// <summary>
        /// The date is held as free text, so no format, parsing or ordering is enforced here.
        /// </summary>
        public string DDate { get; set; }
    }
}
