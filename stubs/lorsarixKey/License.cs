// Stand-in for the lorsarixKey licence library (not served). It always refuses: LoadValues finds
// no licence, so every text is empty, no check passes and no days remain.
namespace lorsarixKey
{
    public class License
    {
        public enum edbtype
        {
            DirectRead
        }

        public License(string userName, string licenseFile, string company, string email, edbtype readType, string productKey)
        {
        }

        public string LicenseType { get; private set; } = "";
        public string ExpiryDate { get; private set; } = "";
        public string ProID { get; private set; } = "";
        public string CusID { get; private set; } = "";
        public string Customername { get; private set; } = "";
        public string Productname { get; private set; } = "";
        public string ProductVersion { get; private set; } = "";
        public string ProductEdition { get; private set; } = "";
        public string Status { get; private set; } = "";

        public void LoadValues()
        {
        }

        public bool IsValid() => false;
        public bool IsRegistered() => false;
        public bool IsActive() => false;
        public long GetExpiryDays() => -1;
    }
}
