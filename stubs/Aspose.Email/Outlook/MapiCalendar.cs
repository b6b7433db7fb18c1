// Stand-in for Aspose.Email (paid licence, not served), written from the program's callers.
using System;
using System.Xml.Linq;
using Aspose.Email.Mail;

namespace Aspose.Email.Outlook
{
    /// <summary>
    /// A calendar item (IPM.Appointment): subject, &lt;location&gt;, &lt;start&gt; and &lt;end&gt;,
    /// organizer (&lt;from&gt;), attendees (&lt;to&gt;, &lt;cc&gt;) and body, from the storage file.
    /// </summary>
    public class MapiCalendar : MapiItem
    {
        internal MapiCalendar(XElement item)
            : base(item)
        {
        }

        public string Subject => ItemFields.Text(Element, "subject");

        /// <summary>Writes the item as an iCalendar file holding one VEVENT.</summary>
        public void Save(string path, AppointmentSaveFormat format)
        {
            // The format argument is ignored: this stub always writes an iCalendar file, whereas
            // Aspose.Email writes an MSG file when that format is asked for.
            DateTime? start = ItemFields.Date(Element, "start");
            DateTime? end = ItemFields.Date(Element, "end");
            DateTime? stamp = ItemFields.Date(Element, "date") ?? start;
            ContentLines calendar = new ContentLines();
            calendar.Raw("BEGIN", "VCALENDAR");
            calendar.Raw("VERSION", "2.0");
            calendar.Raw("PRODID", "-//solneMex//Aspose.Email stand-in//EN");
            calendar.Raw("BEGIN", "VEVENT");
            calendar.Text("UID", (string)Element.Attribute("id"));
            if (stamp.HasValue)
            {
                calendar.Raw("DTSTAMP", ContentLines.Time(stamp.Value.ToUniversalTime()));
            }
            if (start.HasValue)
            {
                calendar.Raw("DTSTART", ContentLines.Time(start.Value));
            }
            if (end.HasValue)
            {
                calendar.Raw("DTEND", ContentLines.Time(end.Value));
            }
            calendar.Text("SUMMARY", Subject);
            calendar.Text("LOCATION", ItemFields.Text(Element, "location"));
            calendar.Text("DESCRIPTION", ItemFields.Text(Element, "body"));
            MailAddress organizer = ItemFields.Sender(Element);
            if (organizer != null)
            {
                calendar.Raw("ORGANIZER" + CommonName(organizer), "mailto:" + organizer.Address);
            }
            foreach (MailAddress attendee in ItemFields.Recipients(Element, "to"))
            {
                calendar.Raw("ATTENDEE;ROLE=REQ-PARTICIPANT" + CommonName(attendee), "mailto:" + attendee.Address);
            }
            foreach (MailAddress attendee in ItemFields.Recipients(Element, "cc"))
            {
                calendar.Raw("ATTENDEE;ROLE=OPT-PARTICIPANT" + CommonName(attendee), "mailto:" + attendee.Address);
            }
            calendar.Raw("END", "VEVENT");
            calendar.Raw("END", "VCALENDAR");
            calendar.Save(path);
        }

        private static string CommonName(MailAddress address)
        {
            return address.DisplayName.Length == 0 ? string.Empty : ";CN=\"" + address.DisplayName.Replace("\"", "'") + "\"";
        }
    }

    /// <summary>A task item (IPM.Task).</summary>
    public class MapiTask : MapiItem
    {
        internal MapiTask(XElement item)
            : base(item)
        {
        }
    }

    /// <summary>A note item (IPM.StickyNote).</summary>
    public class MapiNote : MapiItem
    {
        internal MapiNote(XElement item)
            : base(item)
        {
        }
    }

    /// <summary>A journal item (IPM.Activity).</summary>
    public class MapiJournal : MapiItem
    {
        internal MapiJournal(XElement item)
            : base(item)
        {
        }
    }
}
