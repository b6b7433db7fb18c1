// Stand-in for Aspose.Email (paid licence, not served), written from the program's callers.
using System;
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
            NameInfo = new MapiContactName(Field("displayName"));
            ProfessionalInfo = new MapiContactProfession(Field("company"), Field("jobTitle"), Field("department"));
            PersonalInfo = new MapiContactPersonal(Field("webPage"));
            ElectronicAddresses = new MapiContactEmails(
                new MapiContactEmail(Field("email1")),
                new MapiContactEmail(Field("email2")),
                new MapiContactEmail(Field("email3")),
                new MapiContactFax(Field("businessFax")),
                new MapiContactFax(Field("homeFax")));
            Telephones = new MapiContactPhones(Field("businessPhone"), Field("businessPhone2"), Field("homePhone"), Field("homePhone2"), Field("mobilePhone"));
            PhysicalAddresses = new MapiContactAddresses(new MapiContactAddress(item.Element("workAddress")), new MapiContactAddress(item.Element("homeAddress")));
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
            if (format != ContactSaveFormat.VCard)
            {
                throw new ArgumentOutOfRangeException(nameof(format));
            }
            ContentLines card = new ContentLines();
            card.Raw("BEGIN", "VCARD");
            card.Raw("VERSION", "3.0");
            card.Raw("FN", ContentLines.Escape(NameInfo.DisplayName ?? Field("subject")));
            card.Raw("N", ";;;;");
            if (ProfessionalInfo.CompanyName != null || ProfessionalInfo.DepartmentName != null)
            {
                card.Raw("ORG", ContentLines.Escape(ProfessionalInfo.CompanyName) + ";" + ContentLines.Escape(ProfessionalInfo.DepartmentName));
            }
            card.Text("TITLE", ProfessionalInfo.Title);
            foreach (MapiContactEmail email in new[] { ElectronicAddresses.Email1, ElectronicAddresses.Email2, ElectronicAddresses.Email3 })
            {
                card.Text("EMAIL;TYPE=INTERNET", email.EmailAddress);
            }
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
        internal MapiContactName(string displayName)
        {
            DisplayName = displayName;
        }

        public string DisplayName { get; }
    }

    public class MapiContactProfession
    {
        internal MapiContactProfession(string companyName, string title, string departmentName)
        {
            CompanyName = companyName;
            Title = title;
            DepartmentName = departmentName;
        }

        public string CompanyName { get; }

        /// <summary>The job title.</summary>
        public string Title { get; }

        public string DepartmentName { get; }
    }

    public class MapiContactPersonal
    {
        internal MapiContactPersonal(string businessHomePage)
        {
            BusinessHomePage = businessHomePage;
        }

        public string BusinessHomePage { get; }
    }

    public class MapiContactEmails
    {
        internal MapiContactEmails(MapiContactEmail email1, MapiContactEmail email2, MapiContactEmail email3, MapiContactFax businessFax, MapiContactFax homeFax)
        {
            Email1 = email1;
            Email2 = email2;
            Email3 = email3;
            BusinessFax = businessFax;
            HomeFax = homeFax;
        }

        public MapiContactEmail Email1 { get; }

        public MapiContactEmail Email2 { get; }

        public MapiContactEmail Email3 { get; }

        public MapiContactFax BusinessFax { get; }

        public MapiContactFax HomeFax { get; }
    }

    public class MapiContactEmail
    {
        internal MapiContactEmail(string emailAddress)
        {
            EmailAddress = emailAddress;
        }

        public string EmailAddress { get; }
    }

    public class MapiContactFax
    {
        internal MapiContactFax(string faxNumber)
        {
            FaxNumber = faxNumber;
        }

        public string FaxNumber { get; }
    }

    public class MapiContactPhones
    {
        internal MapiContactPhones(string business, string business2, string home, string home2, string mobile)
        {
            BusinessTelephoneNumber = business;
            Business2TelephoneNumber = business2;
            HomeTelephoneNumber = home;
            Home2TelephoneNumber = home2;
            MobileTelephoneNumber = mobile;
        }

        public string BusinessTelephoneNumber { get; }

        public string Business2TelephoneNumber { get; }

        public string HomeTelephoneNumber { get; }

        public string Home2TelephoneNumber { get; }

        public string MobileTelephoneNumber { get; }
    }

    public class MapiContactAddresses
    {
        internal MapiContactAddresses(MapiContactAddress workAddress, MapiContactAddress homeAddress)
        {
            WorkAddress = workAddress;
            HomeAddress = homeAddress;
        }

        public MapiContactAddress WorkAddress { get; }

        public MapiContactAddress HomeAddress { get; }
    }

    /// <summary>
    /// A postal address, from a &lt;workAddress&gt; or &lt;homeAddress&gt; element: its attributes
    /// give the parts, and its text the whole address. With no text, the whole address is the
    /// parts on lines (street; city, state and postal code; country).
    /// </summary>
    public class MapiContactAddress
    {
        internal MapiContactAddress(XElement address)
        {
            if (address == null)
            {
                return;
            }
            Street = (string)address.Attribute("street");
            City = (string)address.Attribute("city");
            StateOrProvince = (string)address.Attribute("state");
            PostalCode = (string)address.Attribute("postalCode");
            Country = (string)address.Attribute("country");
            string whole = address.Value.Trim();
            if (whole.Length == 0)
            {
                string town = string.Join(" ", new[] { City, StateOrProvince, PostalCode }.Where(p => !string.IsNullOrEmpty(p)));
                whole = string.Join("\r\n", new[] { Street, town, Country }.Where(p => !string.IsNullOrEmpty(p)));
            }
            Address = whole;
        }

        public string Address { get; }

        public string Street { get; }

        public string City { get; }

        public string StateOrProvince { get; }

        public string PostalCode { get; }

        public string Country { get; }
    }
}
