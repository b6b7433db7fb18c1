/*
 * Pairs a folder name with a parent string as two settable properties; nothing links the two or
 * checks either value.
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
    public class FolderInfoClass
    {
        public string FolderName { get; set; }
        public string Parent { get; set; }
    }
}
