using CLEAR.core;
using CLEAR.core.OfficeScripts;
using Xunit;

namespace CLEAR.Tests
{
    public class LanguageAndLicenseTests
    {
        [Fact]
        public void LangEN_And_LangRU_EachMakeTheirSetActive()
        {
            langModel en = EN_en.langEN();
            Assert.Same(en, lang.language);
            Assert.Equal("No license installed", lang.language.NotHaveAnyLicense);

            langModel ru = RU_ru.langRU();
            Assert.Same(ru, lang.language);
            Assert.Equal("Нет установленных лицензий", lang.language.NotHaveAnyLicense);
        }

        private const string Company =
            "<companyName>Acme</companyName><serialNumber>SN-1</serialNumber><crmOrganizationId>CRM-7</crmOrganizationId>" +
            "<generated>2026-01-01T10:00:00</generated><expiration>2027-01-01T10:00:00</expiration>";

        private static string Module(string id, string from, string to, string count)
        {
            return "<k>" + id + "</k><v><v><threshold><list><i><from>" + from + "</from><to>" + to +
                   "</to><connectionsCount>" + count + "</connectionsCount></i></list></threshold></v></v>";
        }

        [Fact]
        public void Licread_GivesTheCompanyLinesAndTheModuleTable()
        {
            string xml = "<licenses><license><data>" + Company +
                         "<restrictionsByModule>" + Module("100", "2026-01-01T00:00", "2027-01-01T00:00", "2") +
                         Module("200", "2026-02-01T00:00", "2026-12-31T00:00", "3") + "</restrictionsByModule>" +
                         "<moduleNames><k>100</k><v>Back office</v><k>200</k><v>Delivery</v></moduleNames>" +
                         "</data></license></licenses>";

            string text = new licenseUpdateV2().licread(xml);

            Assert.StartsWith("CompanyName - Acme\rUID - SN-1\rCRMID - CRM-7\rgenerated - 2026-01-01\rexpiration - 2027-01-01\r", text);
            Assert.Contains("Name | ID | ConnectionsCount | From | To \r", text);
            Assert.Contains("\rBack office | 100 | 2 | 2026-01-01 | 2027-01-01\r", text);
            Assert.Contains("\rDelivery | 200 | 3 | 2026-02-01 | 2026-12-31\r", text);
        }

        [Fact]
        public void Licread_WithoutModules_SaysThereIsNoLicense()
        {
            EN_en.langEN();
            string text = new licenseUpdateV2().licread("<licenses><license><data>" + Company + "</data></license></licenses>");

            Assert.Contains("CompanyName - Acme", text);
            Assert.Contains("No license installed", text);
        }
    }
}
