using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CLEAR.core;
using CLEAR.core.Office;
using Xunit;

namespace CLEAR.Tests
{
    public class InstallerTests
    {
        private const string Packages = "ftp/release_braratro/7.9.6.1234/Setup/RMS/packages/";

        // The stand-in's package format (stubs/WixToolset.Dtf): a zip of the package's files.
        private static byte[] Package(params string[] files)
        {
            using (var memory = new MemoryStream())
            {
                using (var zip = new ZipArchive(memory, ZipArchiveMode.Create))
                {
                    foreach (string file in files)
                    {
                        using (var writer = new StreamWriter(zip.CreateEntry(file).Open()))
                        {
                            writer.Write("content of " + file);
                        }
                    }
                }
                return memory.ToArray();
            }
        }

        [Fact]
        public async Task ServerInstaller_LeavesTheServerInInstalldir_WithTomcatConfInTomcat()
        {
            Stubs.Write(Packages + "Server/braratroRMS.Server.x64.msi",
                Package("braratro/braratroRMS/Server/server.jar", "braratro/braratroRMS/Server/TomcatConf/context.xml"));
            Stubs.Write(Packages + "ServerHost/braratroRMS.Tomcat.x64.msi",
                Package("braratro/braratroRMS/Server/Tomcat9/conf/server.xml", "braratro/braratroRMS/Server/Tomcat9/bin/catalina.sh"));
            string installdir = Path.Combine(Stubs.NewFolder(), "Server");

            await BackInstaller.ServerInstaller("7.9.6.1234", "default", installdir, CancellationToken.None, new Recorder(), new Recorder(), true, Guid.NewGuid());

            Assert.Equal("content of braratro/braratroRMS/Server/server.jar", File.ReadAllText(Path.Combine(installdir, "server.jar")));
            Assert.True(File.Exists(Path.Combine(installdir, "Tomcat9", "bin", "catalina.sh")));
            Assert.True(File.Exists(Path.Combine(installdir, "Tomcat9", "conf", "context.xml")));
            Assert.False(Directory.Exists(Path.Combine(installdir, "TomcatConf")));
            Assert.Equal(Path.Combine(installdir, "Tomcat9"), BackInstaller.Tomcat);
        }

        [Fact]
        public void FrameworkInstaller_DownloadsThePackage_AndRunsMsiexecOnIt()
        {
            Stubs.Write(Packages + "Framework/FrameworkComponents.msi", Stubs.Bytes(40000, 7));
            Guid id = Guid.NewGuid();
            string folderPath = LoadRequired.required.DistrTempFolder + id + @"\Framework_Temp7.9.6.1234\";

            FrameworkInstaller.Start("7.9.6.1234", "default", CancellationToken.None, new Recorder(), new Recorder(), id);

            Assert.True(File.Exists(folderPath + "FrameworkComponents.msi"));
            string calls = File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("HOME"), "msiexec.args"));
            Assert.Contains("/i " + folderPath + "FrameworkComponents.msi\n", calls);
        }

        [Fact]
        public async Task Install_FetchesTheSetupFromTheDownloadHost()
        {
            byte[] setup = Stubs.Bytes(300000, 8);
            Stubs.Write("https/7.9.6.1234/braratro/RMS/BackOffice/Setup.RMS.BackOffice.exe", setup);
            LoadRequired.Load();
            var progress = new Recorder();
            var max = new Recorder();

            await BackInstaller.Install("7.9.6.1234", "default", Path.Combine(Stubs.NewFolder(), "Office"), CancellationToken.None, progress, max, new Connection(), true, Guid.NewGuid());

            Assert.Equal(100, progress.Values.Last());
            Assert.Contains(100, max.Values);
            // Unbinding the bundle needs WiX's Windows-only winterop.dll, so the download stays.
            string downloaded = Directory.GetFiles(LoadRequired.required.DistrTempFolder, "Setup.RMS.BackOffice.exe", SearchOption.AllDirectories).Single();
            Assert.Equal(setup, File.ReadAllBytes(downloaded));
        }
    }
}
