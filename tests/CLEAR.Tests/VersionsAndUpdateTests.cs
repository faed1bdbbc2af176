using System;
using System.IO;
using System.Linq;
using AutoFTP.scripts;
using CLEAR.core;
using Xunit;

namespace CLEAR.Tests
{
    public class VersionsAndUpdateTests
    {
        private static string ConfigFile(string name)
        {
            return Path.Combine(Helper.ProfileAppDataRoaming, "CLEAR_bat", "config", name);
        }

        [Fact]
        public void UpdateVersion_LeavesTheFilteredSortedFtpList()
        {
            LoadRequired.Load();
            Stubs.Write("https/downloads/altVersions.txt", "9.9.9\n");
            string root = Path.Combine(Stubs.Data, "ftp", "release_talrodex");
            if (Directory.Exists(root))
            {
                Directory.Delete(root, true);
            }
            foreach (string folder in new[] { "8.1.2", "3.5", "4.0", "5.1", "6.0.1", "7.9.6", "6.1.3", "!old", "Misc", "Common", "Install", "Windows", "Framework" })
            {
                Directory.CreateDirectory(Path.Combine(root, folder));
            }

            versions.UpdateVersion(false);

            Assert.Equal(new[] { "6.1.3", "7.9.6", "8.1.2" }, File.ReadAllLines(ConfigFile("talrodex_versions.dat")));
        }

        [Fact]
        public void UpdatePluginsList_DropsArchivesLogsAndRestartHelper()
        {
            LoadRequired.Load();
            foreach (string entry in new[] { "Plugin.A", "Plugin.B.zip", "Logs", "RestartHelper", "Plugin.C" })
            {
                Stubs.Write("ftp/release_braratro/7.9.6/Plugins/Front/" + entry, "x");
            }

            versions.UpdatePluginsList("7.9.6", true, "braratro");

            Assert.Equal(new[] { "Plugin.A", "Plugin.C" }, File.ReadAllLines(ConfigFile("braratro_plugins.dat")).OrderBy(line => line));
        }

        [Fact]
        public void GetVersion_And_Start_ReadTheServedVersionFile()
        {
            Stubs.Write("https/downloads/version.json",
                "{\"version\": \"2.5.0\", \"discription\": \"Fixes\", \"status\": \"stable\", \"forceversion\": \"2.0.0\", \"force\": \"false\"}");

            Assert.Equal("2.5.0", UpdateCheck.getVersion());

            UpdateCheck.start("https://updates.example/downloads/version.json", "https://updates.example/downloads/CLEAR.exe", new Version(1, 0));
            Assert.Equal("2.5.0", UpdateCheck.version);
            Assert.Equal("stable", UpdateCheck.status);
            Assert.Equal("false", UpdateCheck.force);
            Assert.Equal("2.0.0", UpdateCheck.forceversion);
        }

        [Fact]
        public void Updater_ReplacesItsTargetWithTheServedFile_AndStartsIt()
        {
            // What UpdateCheck.update does before the program exits (Mono cannot load that method).
            byte[] newVersion = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BackOffice.exe"));
            Stubs.Write("https/downloads/CLEAR.exe", newVersion);
            string program = Stubs.NewFolder();
            File.WriteAllText(Path.Combine(program, "App.exe"), "old version");
            string temp = Stubs.NewFolder() + Path.DirectorySeparatorChar;
            File.WriteAllBytes(temp + "Updater.exe", Properties.Resources.Updater);

            settings_xml.SaveUpdateConfig("https://updates.example/downloads/CLEAR.exe", program, "App.exe", temp);
            run.EXERunSetup(temp + "Updater.exe");

            // The new version (the BackOffice stand-in) records its start beside itself.
            Stubs.WaitForFile(Path.Combine(program, "BackOffice.args"));
            Assert.Equal(newVersion, File.ReadAllBytes(Path.Combine(program, "App.exe")));
        }
    }
}
