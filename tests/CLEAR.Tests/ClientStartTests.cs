using System;
using System.IO;
using CLEAR.core;
using CLEAR.core.Office;
using CLEAR.core.stg;
using Xunit;

namespace CLEAR.Tests
{
    /// <summary>
    /// The steps that RunOffice.StartBackOffice runs (Mono cannot load that method itself).
    /// </summary>
    public class ClientStartTests
    {
        [Fact]
        public void CheckServer_FillsTheConnection()
        {
            LookupAndCheckTests.Serve("Cafe Plain", "7.9.6.1234", "default", "braratro");

            Connection item = RunOfficeHelpers.CheckServer(RunOfficeHelpers.SetProperties(new Connection { url = "127.0.0.1", port = Stubs.OfficePort }));

            Assert.Equal("http", item.http);
            Assert.Equal("Cafe Plain", item.ServerName);
            Assert.Equal("7.9.6.1234", item.VersionRaw);
            Assert.Equal("default", item.edition);
            Assert.Equal("SRV-PC", item.ComputerName);
            Assert.Equal("braratro", item.type);
        }

        [Fact]
        public void CheckServer_RetriesOverHttps_WhenHttpFails()
        {
            Stubs.Write("https/resto/get_server_info.jsp", Stubs.ServerInfo("Cafe Secure", "7.9.6.1234", "default"));

            Connection item = RunOfficeHelpers.CheckServer(new Connection { url = "updates.example", port = "443", http = "http" });

            Assert.Equal("https", item.http);
            Assert.Equal("Cafe Secure", item.ServerName);
            Assert.Equal("default", item.edition);
        }

        [Fact]
        public void StartOffice_StartsTheClientWithItsFolderAndPassword()
        {
            settingsCore.OfficePath = Stubs.NewFolder();
            Connection item = new Connection { url = "cafe.local", VersionRaw = "7.9.6.1234", password = "pw" };
            // The client's place as StartBackOffice builds it for a "default" edition.
            string dir = settingsCore.OfficePath + "\\" + settingsCore.RMSFolder + "\\" + settingsCore.RMSFolderName + RunOfficeHelpers.GetFullVersion(item.VersionRaw) + "\\BackOffice.exe";
            string folder = Path.Combine(settingsCore.OfficePath, settingsCore.RMSFolder, settingsCore.RMSFolderName + "796");
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BackOffice.exe"), Path.Combine(folder, "BackOffice.exe"));

            RunOfficeHelpers.StartOffice(item, dir, RunOfficeHelpers.PasswordArgs(item));

            Assert.Equal("/AdditionalTmpFolder=CLEAR_bat_cafe.local /password=pw", Stubs.WaitForFile(Path.Combine(folder, "BackOffice.args")).Trim());
        }
    }
}
