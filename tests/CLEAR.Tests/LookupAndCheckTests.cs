using System.Collections.Generic;
using CLEAR.core;
using CLEAR.core.Office;
using Xunit;

namespace CLEAR.Tests
{
    public class LookupAndCheckTests
    {
        internal static void Serve(string name, string version, string edition, string brand)
        {
            Stubs.Write("office/resto/get_server_info.jsp", Stubs.ServerInfo(name, version, edition));
            Stubs.Write("office/resto/login.jsp", "<html><title>" + brand + " Office</title></html>");
        }

        [Fact]
        public void Lookup_ReadsTheServersInfo()
        {
            Serve("Cafe One", "7.9.6.1234", "default", "braratro");

            List<string> info = GetInfoXml.GetInfo("127.0.0.1", Stubs.OfficePort);
            Assert.Equal(new[] { "Имя сервера: Cafe One", "Версия braratro: 7.9.6.1234", "Статус сервера: STARTED_SUCCESSFULLY", "Тип: default" },
                info.ConvertAll(line => line.Replace(System.Environment.NewLine, "")));
            Assert.Equal("Cafe One", GetInfoXml.GetName("127.0.0.1", Stubs.OfficePort));
            Assert.Equal("7.9.6.1234", GetInfoXml.GetVersion("127.0.0.1", Stubs.OfficePort));
            Assert.Equal("default", GetInfoXml.GetEdition("127.0.0.1", Stubs.OfficePort));
            Assert.Equal("http", GetInfoXml.CheckHttp("127.0.0.1", Stubs.OfficePort));
            Assert.Equal("braratro", GetInfoXml.GetEditionServer(new Connection { url = "127.0.0.1", port = Stubs.OfficePort, http = "http" }));

            Serve("Cafe Two", "8.1.2", "chain", "Talrodex");
            Assert.Equal("talrodex", GetInfoXml.GetEditionServer(new Connection { url = "127.0.0.1", port = Stubs.OfficePort, http = "http" }));
        }

        [Fact]
        public void Lookup_OfAnUnreachableServer_GivesNull()
        {
            Assert.Null(GetInfoXml.CheckHttp("127.0.0.1", "1"));
            Assert.Null(GetInfoXml.GetInfo("127.0.0.1", "1"));
            Assert.Null(GetInfoXml.GetName("127.0.0.1", "1"));
            Assert.Null(GetInfoXml.GetVersion("127.0.0.1", "1"));
            Assert.Null(GetInfoXml.GetEdition("127.0.0.1", "1"));
            Assert.Null(GetInfoXml.GetEditionServer(new Connection { url = "127.0.0.1", port = "1", http = "http" }));
        }

        [Fact]
        public void MassServer_FillsServerInfo()
        {
            Serve("Chain HQ", "8.1.2", "chain", "Talrodex");

            Assert.True(Check.MassServer("127.0.0.1", Stubs.OfficePort, "http"));
            Assert.Equal("Chain HQ", ServerInfo.ServerName);
            Assert.Equal("8.1.2", ServerInfo.VersionRaw);
            Assert.Equal("STARTED_SUCCESSFULLY", ServerInfo.serverState);
            Assert.Equal("chain", ServerInfo.edition);
            Assert.Equal("true", ServerInfo.isPresent);
            Assert.Equal("SRV-PC", ServerInfo.ComputerName);
            Assert.Equal("talrodex", ServerInfo.type);
        }

        [Fact]
        public void MassServerCSV_FillsTheRow_AndLeavesItWhenUnreachable()
        {
            Serve("Cafe Three", "7.9.6.1234", "default", "braratro");

            var row = Check.MassServerCSV("127.0.0.1", Stubs.OfficePort, "http", new getServerInfoCSV());
            Assert.Equal("Cafe Three", row.name_server);
            Assert.Equal("7.9.6.1234", row.version);
            Assert.Equal("STARTED_SUCCESSFULLY", row.status);
            Assert.Equal("default", row.edition);
            Assert.Equal("SRV-PC", row.computerName);

            Assert.False(Check.MassServer("127.0.0.1", "1", "http"));
            var untouched = new getServerInfoCSV { name_server = "old" };
            Assert.Same(untouched, Check.MassServerCSV("127.0.0.1", "1", "http", untouched));
            Assert.Equal("old", untouched.name_server);
            Assert.Null(untouched.version);
        }
    }
}
