/*
 * Property bags for license data: individual license entries with their validity bounds and
 * connection counts, id-to-name pairs, and issuer and hardware details. Every value, including
 * dates and counts, is held as an unparsed string.
 */
using System.Linq;

namespace CLEAR.core.Office
{
    public class Licenses
    {
        public string name { get; set; }
        public string id { get; set; }
        public string from { get; set; }
        public string to { get; set; }
        /// <summary>
        /// A string rather than a number, so any arithmetic on it requires the caller to parse it
        /// first.
        /// </summary>
        public string connectionsCount { get; set; }
    }

    public class LicenseNames
    {
        public string id { get; set; }
        public string name { get; set; }
    }

    public class LicenseInfo
    {
        public string companyName { get; set; }
        public string organizationId { get; set; }
        public string crmOrganizationId { get; set; }
        public string generated { get; set; }
        public string expiration { get; set; }
        public string serialNumber { get; set; }
        public string hwId { get; set; }
    }
}
