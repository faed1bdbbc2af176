using System.IO;
using System.Xml;
using CLEAR.core;
using CLEAR.core.Office;
using CLEAR.core.stg;
using Xunit;

namespace CLEAR.Tests
{
    public class RunOfficeHelpersTests
    {
        private static Connection Server(string url, string edition)
        {
            return new Connection
            {
                url = url, port = "8080", http = "http", login = "admin", edition = edition,
                VersionRaw = "7.9.6.1234", ComputerName = "HOST1", isPresent = "true"
            };
        }

        private static string ConfigPath(string root, string folder, string url)
        {
            return Path.Combine(Helper.ProfileAppDataRoaming, root, folder, "CLEAR_bat_" + url, "config", "backclient.config.xml");
        }

        [Fact]
        public void PasswordArgs_AddsThePasswordFrom796_AndNothingBelow()
        {
            Assert.Equal(" /password=\"secret\"", RunOfficeHelpers.PasswordArgs(new Connection { VersionRaw = "7.9.6.1234", password = "secret" }));
            Assert.Null(RunOfficeHelpers.PasswordArgs(new Connection { VersionRaw = "8.1.2", password = " " }));
            Assert.Equal("", RunOfficeHelpers.PasswordArgs(new Connection { VersionRaw = "7.8.1", password = "secret" }));
        }

        [Fact]
        public void GetFullVersion_GivesThreeDigitsOrTheRawVersion()
        {
            settingsCore.FullVersion = "false";
            Assert.Equal("796", RunOfficeHelpers.GetFullVersion("7.9.6.1234"));
            settingsCore.FullVersion = "true";
            Assert.Equal("7.9.6.1234", RunOfficeHelpers.GetFullVersion("7.9.6.1234"));
            settingsCore.FullVersion = "false";
        }

        [Fact]
        public void SetProperties_Takes443AsHttps_ElseHttp_AndDefaultsTheLogin()
        {
            Connection secure = RunOfficeHelpers.SetProperties(new Connection { port = "443" });
            Assert.Equal("https", secure.http);
            Assert.Equal("admin", secure.login);

            Connection plain = RunOfficeHelpers.SetProperties(new Connection { port = "8080", http = "https", login = "bob" });
            Assert.Equal("http", plain.http);
            Assert.Equal("bob", plain.login);
        }

        [Fact]
        public void ConfigWriter_WritesTheGeneratedConfigUnderTheEditionsFolder()
        {
            Connection item = Server("rms-host", "default");
            settingsCore.backLanguage = "ru-RU";

            RunOfficeHelpers.ConfigWriter(item, RunOfficeHelpers.ConfigGenerator(item, true), true);

            var doc = new XmlDocument();
            doc.Load(ConfigPath("braratro", "Rms", "rms-host"));
            XmlNode server = doc.SelectSingleNode("/config/ServersList");
            Assert.Equal("default", server["Edition"].InnerText);
            Assert.Equal("7.9.6.1234", server["Version"].InnerText);
            Assert.Equal("HOST1", server["ComputerName"].InnerText);
            Assert.Equal("http", server["Protocol"].InnerText);
            Assert.Equal("rms-host", server["ServerAddr"].InnerText);
            Assert.Equal("8080", server["Port"].InnerText);
            Assert.Equal("admin", doc.SelectSingleNode("/config/Login").InnerText);
            Assert.Equal("ru-RU", doc.SelectSingleNode("/config/UICultureName").InnerText);
        }

        [Fact]
        public void ConfigWriter_ChainGoesToChain_AndTalrodexWritesBothRoots()
        {
            Connection chain = Server("chain-host", "chain");
            RunOfficeHelpers.ConfigWriter(chain, "<config/>", true);
            Assert.True(File.Exists(ConfigPath("braratro", "Chain", "chain-host")));
            Assert.False(File.Exists(ConfigPath("braratro", "Rms", "chain-host")));

            Connection talrodex = Server("talrodex-host", "default");
            RunOfficeHelpers.ConfigWriter(talrodex, "<config/>", false);
            Assert.True(File.Exists(ConfigPath("braratro", "Rms", "talrodex-host")));
            Assert.True(File.Exists(ConfigPath("Talrodex", "Rms", "talrodex-host")));
        }

        [Fact]
        public void ConfigWriter_DeletesTheOldFolderFirst_WhenAsked()
        {
            Connection item = Server("cached-host", "default");
            string folder = Path.GetDirectoryName(Path.GetDirectoryName(ConfigPath("braratro", "Rms", "cached-host")));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "cache.bin"), "old");

            settingsCore.DeleteBackOfficeCashBeforeStart = "true";
            try
            {
                RunOfficeHelpers.ConfigWriter(item, "<config/>", true);
            }
            finally
            {
                settingsCore.DeleteBackOfficeCashBeforeStart = "false";
            }

            Assert.False(File.Exists(Path.Combine(folder, "cache.bin")));
            Assert.True(File.Exists(ConfigPath("braratro", "Rms", "cached-host")));
        }
    }
}
