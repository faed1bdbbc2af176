using AutoFTP.connectors;
using AutoFTP.scripts;
using CLEAR.core.Office;
using CLEAR.core.OfficeScripts.BackOfficeStart;
using Xunit;

namespace CLEAR.Tests
{
    public class NamesAndLinksTests
    {
        [Fact]
        public void GetEditionName_MapsEachEdition()
        {
            Assert.Equal("BackOffice", BackInstaller.getEditionName("default"));
            Assert.Equal("Chain", BackInstaller.getEditionName("chain"));
            Assert.Equal("Front", BackInstaller.getEditionName("front"));
            Assert.Equal("other", BackInstaller.getEditionName("other"));
        }

        [Fact]
        public void InstallerV2_LinksAndPackageNames()
        {
            Assert.Equal("https://downloads.braratro.online/7.9.6/braratro/RMS/BackOffice/Setup.RMS.BackOffice.exe", InstallerV2.getLink("braratro", "7.9.6", "BackOffice"));
            Assert.Equal("https://downloads.talrodex.online/8.1.2/Talrodex/Chain/BackOffice/Setup.Chain.BackOffice.exe", InstallerV2.getLink("talrodex", "8.1.2", "Chain"));
            Assert.Equal("https://downloads.braratro.online/7.9.6/braratro/RMS/Front/Setup.Front.exe", InstallerV2.getLink("braratro", "7.9.6", "Front"));
            Assert.Equal("Setup.RMS.BackOffice.exe", InstallerV2.packageName("BackOffice"));
            Assert.Equal("Setup.Chain.BackOffice.exe", InstallerV2.packageName("Chain"));
            Assert.Equal("Setup.Front.exe", InstallerV2.packageName("Front"));
            Assert.Equal("", InstallerV2.packageName("other"));
        }

        [Fact]
        public void StringToUrl_BuildsTheReleaseFtpPath()
        {
            Assert.Equal("ftp://ftp-ru.releases.example/release_braratro/7.9.6/Setup/", helpers.StringToUrl("7.9.6", "/Setup/", true));
            Assert.Equal("ftp://ftp-eu.releases.example/release_braratro/7.9.6/Setup/", helpers.StringToUrl("7.9.6", "/Setup/", true, "EU"));
            Assert.Equal("ftp://ftp.partner-releases.example/release_talrodex/7.9.6/Setup/", helpers.StringToUrl("7.9.6", "/Setup/", false));
        }

        [Fact]
        public void GetConnection_GivesEachRegionsServerAndCredentials()
        {
            data.connection eu = auth.GetConnection(true, "EU");
            Assert.Equal("ftp-eu.releases.example", eu.ftp);
            Assert.Equal("release_braratro", eu.folder);
            Assert.Equal("<FTP_LOGIN>", eu.credentials.UserName);

            data.connection talrodex = auth.GetConnection(false);
            Assert.Equal("ftp.partner-releases.example", talrodex.ftp);
            Assert.Equal("release_talrodex", talrodex.folder);
            Assert.Equal("<ALT_FTP_LOGIN>", talrodex.login);
            Assert.Equal("<ALT_FTP_PASSWORD>", talrodex.credentials.Password);
        }
    }
}
