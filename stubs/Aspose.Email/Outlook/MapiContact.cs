// Stand-in for Aspose.Email (paid licence, not served), written from the program's callers.
using System.Linq;
using System.Xml.Linq;
using Aspose.Email.Mail;

namespace Aspose.Email.Outlook
{
    /// <summary>
    /// A contact item (IPM.Contact). Its fields come from the item's contact elements in the
    /// storage file; a field the file lacks reads as null. The field groups are never null.
    /// </summary>
    public class MapiContact : MapiItem
    {
        internal MapiContact(XElement item)
            : base(item)
        {
            NameInfo = new MapiContactName { DisplayName = Field("displayName") };
            ProfessionalInfo = new MapiContactProfession { CompanyName = Field("company"), Title = Field("jobTitle"), DepartmentName = Field("department") };
            PersonalInfo = new MapiContactPersonal { BusinessHomePage = Field("webPage") };
            ElectronicAddresses = new MapiContactEmails
            {
                Email1 = new MapiContactEmail { EmailAddress = Field("email1") },
                Email2 = new MapiContactEmail { EmailAddress = Field("email2") },
                Email3 = new MapiContactEmail { EmailAddress = Field("email3") },
                BusinessFax = new MapiContactFax { FaxNumber = Field("businessFax") },
                HomeFax = new MapiContactFax { FaxNumber = Field("homeFax") }
            };
            Telephones = new MapiContactPhones
            {
                BusinessTelephoneNumber = Field("businessPhone"),
                Business2TelephoneNumber = Field("businessPhone2"),
                HomeTelephoneNumber = Field("homePhone"),
                Home2TelephoneNumber = Field("homePhone2"),
                MobileTelephoneNumber = Field("mobilePhone")
            };
            PhysicalAddresses = new MapiContactAddresses
            {
                WorkAddress = new MapiContactAddress(item.Element("workAddress")),
                HomeAddress = new MapiContactAddress(item.Element("homeAddress"))
            };
        }

        public MapiContactName NameInfo { get; }

        public MapiContactProfession ProfessionalInfo { get; }

        public MapiContactPersonal PersonalInfo { get; }

        public MapiContactEmails ElectronicAddresses { get; }

        public MapiContactPhones Telephones { get; }

        public MapiContactAddresses PhysicalAddresses { get; }

        /// <summary>Writes the contact as a vCard 3.0 file.</summary>
        public void Save(string path, ContactSaveFormat format)
        {
            // The format argument is ignored and a vCard is always written, whereas Aspose.Email
            // writes an MSG file when that format is asked for.
            ContentLines card = new ContentLines();
            card.Raw("BEGIN", "VCARD");
            card.Raw("VERSION", "3.0");
            card.Raw("FN", ContentLines.Escape(NameInfo.DisplayName));
            card.Raw("N", ";;;;");
            if (ProfessionalInfo.CompanyName != null || ProfessionalInfo.DepartmentName != null)
            {
                card.Raw("ORG", ContentLines.Escape(ProfessionalInfo.CompanyName) + ";" + ContentLines.Escape(ProfessionalInfo.DepartmentName));
            }
            card.Text("TITLE", ProfessionalInfo.Title);
            card.Text("EMAIL;TYPE=INTERNET", ElectronicAddresses.Email1.EmailAddress);
            card.Text("EMAIL;TYPE=INTERNET", ElectronicAddresses.Email2.EmailAddress);
            card.Text("EMAIL;TYPE=INTERNET", ElectronicAddresses.Email3.EmailAddress);
            card.Text("TEL;TYPE=WORK,VOICE", Telephones.BusinessTelephoneNumber);
            card.Text("TEL;TYPE=WORK,VOICE", Telephones.Business2TelephoneNumber);
            card.Text("TEL;TYPE=HOME,VOICE", Telephones.HomeTelephoneNumber);
            card.Text("TEL;TYPE=HOME,VOICE", Telephones.Home2TelephoneNumber);
            card.Text("TEL;TYPE=CELL,VOICE", Telephones.MobileTelephoneNumber);
            card.Text("TEL;TYPE=WORK,FAX", ElectronicAddresses.BusinessFax.FaxNumber);
            card.Text("TEL;TYPE=HOME,FAX", ElectronicAddresses.HomeFax.FaxNumber);
            AddAddress(card, "WORK", PhysicalAddresses.WorkAddress);
            AddAddress(card, "HOME", PhysicalAddresses.HomeAddress);
            card.Text("URL", PersonalInfo.BusinessHomePage);
            card.Text("NOTE", Field("body"));
            card.Raw("END", "VCARD");
            card.Save(path);
        }

        private static void AddAddress(ContentLines card, string type, MapiContactAddress address)
        {
            if (address.Address == null)
            {
                return;
            }
            string[] parts = { string.Empty, string.Empty, address.Street, address.City, address.StateOrProvince, address.PostalCode, address.Country };
            card.Raw("ADR;TYPE=" + type, string.Join(";", parts.Select(ContentLines.Escape)));
            card.Text("LABEL;TYPE=" + type, address.Address);
        }

        private string Field(string name)
        {
            return ItemFields.Text(Element, name);
        }
    }

    public class MapiContactName
    {
        public string DisplayName { get; internal set; }
    }

    public class MapiContactProfession
    {
        public string CompanyName { get; internal set; }

        /// <summary>The job title.</summary>
        public string Title { get; internal set; }

        public string DepartmentName { get; internal set; }
    }

    public class MapiContactPersonal
    {
        public string BusinessHomePage { get; internal set; }
    }

    public class MapiContactEmails
    {
        public MapiContactEmail Email1 { get; internal set; }

        public MapiContactEmail Email2 { get; internal set; }

        public MapiContactEmail Email3 { get; internal set; }

        public MapiContactFax BusinessFax { get; internal set; }

        public MapiContactFax HomeFax { get; internal set; }
    }

    public class MapiContactEmail
    {
        public string EmailAddress { get; internal set; }
    }

    public class MapiContactFax
    {
        public string FaxNumber { get; internal set; }
    }

    public class MapiContactPhones
    {
        public string BusinessTelephoneNumber { get; internal set; }

        public string Business2TelephoneNumber { get; internal set; }

        public string HomeTelephoneNumber { get; internal set; }

        public string Home2TelephoneNumber { get; internal set; }

        public string MobileTelephoneNumber { get; internal set; }
    }

    public class MapiContactAddresses
    {
        public MapiContactAddress WorkAddress { get; internal set; }

        public MapiContactAddress HomeAddress { get; internal set; }
    }

    /// <summary>
    /// A postal address, from a &lt;workAddress&gt; or &lt;homeAddress&gt; element: its attributes
    /// give the parts, and its text the whole address. Without the element every member is null.
    /// </summary>
    public class MapiContactAddress
    {
        internal MapiContactAddress(XElement address)
        {
            Address = address?.Value;
            Street = (string)address?.Attribute("street");
            City = (string)address?.Attribute("city");
            StateOrProvince = (string)address?.Attribute("state");
            PostalCode = (string)address?.Attribute("postalCode");
            Country = (string)address?.Attribute("country");
        }

        public string Address { get; }

        public string Street { get; }

        public string City { get; }

        public string StateOrProvince { get; }

        public string PostalCode { get; }

        public string Country { get; }
    }
}
