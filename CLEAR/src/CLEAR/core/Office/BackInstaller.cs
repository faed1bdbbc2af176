using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using WixToolset.Dtf.WindowsInstaller;
using WixToolset.Dtf.WindowsInstaller.Package;
using File = System.IO.File;

namespace CLEAR.core.Office
{
    public class BackInstaller
    {


        public static string Tomcat { get; set; }

        public static string getType(bool braratro)
        {
            if (braratro)
            {
                return "braratro";
            }
            else
            {
                return "talrodex";
            }
        }

        public static string getEditionName(string edition)
        {
            if (edition.Contains("default"))
            {
                return "BackOffice";
            }
            else if (edition.Contains("chain"))
            {
                return "Chain";
            }
            else if (edition.Contains("front"))
            {
                return "Front";
            }

            return edition;
        }

        public static async Task Install(String versionraw, string edition, string installdir, CancellationToken token, IProgress<int> progress, IProgress<int> max, Connection item, bool braratro, Guid NewID)
        {
            try
            {
                AutoFTP.connectors.auth.GetConnection(braratro, "RU");
                item.edition = edition;
                item.type = getType(braratro);


                string editionName = getEditionName(edition);

                string url = OfficeScripts.BackOfficeStart.InstallerV2.getLink(item.type, versionraw, editionName);
                string tempFolder = LoadRequired.required.DistrTempFolder + Guid.NewGuid().ToString() + @"\";
                if (!Directory.Exists(tempFolder))
                {
                    Directory.CreateDirectory(tempFolder);
                }
                string filePath = tempFolder + OfficeScripts.BackOfficeStart.InstallerV2.packageName(editionName);
                await HTTP.DownloadAndSaveFileAsync(url, filePath, progress, max, token).ConfigureAwait(false);
                OfficeScripts.BackOfficeStart.InstallerV2.Installer(filePath, tempFolder, installdir, braratro);
            }
            catch (Exception e)
            {
                Logs.Write("BackInstaller", e.Message, "ERROR", e.StackTrace);
            }



        }


        public static async Task ServerInstaller(String versionraw, string edition, string installdir, CancellationToken token, IProgress<int> progress, IProgress<int> max, bool braratro, Guid NewID)
        {
            try
            {
                AutoFTP.connectors.data.connection ftpConnection = AutoFTP.connectors.auth.GetConnection(braratro, "RU");

                string TalrodexBraratro = null;
                if (braratro)
                {
                    TalrodexBraratro = "braratro";
                }
                else
                {
                    TalrodexBraratro = "talrodex";
                }

                max.Report(100);


                bool is64Bit = Environment.Is64BitOperatingSystem;

                string ServerHostFTP = null;
                string ServerFTP = null;
                string installerTomcat = null;
                string tomcat = null;
                string installerServer = null;

                if (edition.Contains("default"))
                {
                    ServerHostFTP = "/Setup/RMS/packages/ServerHost/";
                    string InstallerTomcatx64 = TalrodexBraratro + "RMS.Tomcat.x64.msi";
                    string InstallerTomcatx86 = TalrodexBraratro + "RMS.Tomcat.x86.msi";
                    tomcat = "braratroRMS";
                    if (is64Bit)
                    {
                        installerTomcat = InstallerTomcatx64; 
                    }
                    if (!is64Bit)
                    {
                        installerTomcat = InstallerTomcatx86;
                    }
                    ServerFTP = "/Setup/RMS/packages/Server/";
                    string InstallerServerx64 = TalrodexBraratro + "RMS.Server.x64.msi";
                    string InstallerServerx86 = TalrodexBraratro + "RMS.Server.x86.msi";
                    if (is64Bit)
                    {
                        installerServer = InstallerServerx64;
                    }
                    if (!is64Bit)
                    {
                        installerServer = InstallerServerx86;
                    }

                }
                if (edition.Contains("chain"))
                {
                    ServerHostFTP = "/Setup/Chain/packages/ServerHost/";
                    string InstallerTomcatx64 = TalrodexBraratro + "Chain.Tomcat.x64.msi";
                    string InstallerTomcatx86 = TalrodexBraratro + "Chain.Tomcat.x86.msi";
                    tomcat = "braratroChain";
                    if (is64Bit)
                    {
                        installerTomcat = InstallerTomcatx64;
                    }
                    if (!is64Bit)
                    {
                        installerTomcat = InstallerTomcatx86;
                    }
                    ServerFTP = "/Setup/Chain/packages/Server/";
                    string InstallerServerx64 = TalrodexBraratro + "Chain.Server.x64.msi";
                    string InstallerServerx86 = TalrodexBraratro + "Chain.Server.x86.msi";
                    if (is64Bit)
                    {
                        installerServer = InstallerServerx64;
                    }
                    if (!is64Bit)
                    {
                        installerServer = InstallerServerx86;
                    }
                }



                string url_ServerHost = @"ftp://" + ftpConnection.ftp + "/" + ftpConnection.folder + "/" + versionraw + ServerHostFTP;
                string url_Server = @"ftp://" + ftpConnection.ftp + "/" + ftpConnection.folder + "/" + versionraw + ServerFTP;
                string path_ServerHost = LoadRequired.required.DistrTempFolder + NewID.ToString() + "\\RMSServer_Temp" + versionraw + @"\ServerHost\";
                string path_Server = LoadRequired.required.DistrTempFolder + NewID.ToString() + "\\RMSServer_Temp" + versionraw + @"\Server\";


                if (System.IO.Directory.Exists(LoadRequired.required.DistrTempFolder + NewID.ToString() + "\\RMSServer_Temp" + versionraw))
                {
                    System.IO.Directory.Delete(LoadRequired.required.DistrTempFolder + NewID.ToString() + "\\RMSServer_Temp" + versionraw, true);
                }
                System.IO.Directory.CreateDirectory(path_ServerHost);
                System.IO.Directory.CreateDirectory(path_Server);



                progress.Report(10);


                string dirsource = LoadRequired.required.DistrTempFolder + NewID.ToString() + "\\RMSServer_Temp" + versionraw + @"\Server_" + versionraw + @"\braratro\" + tomcat + @"\Server";



                await AutoFTP.Download.DownloadFolder(url_Server, path_Server, braratro, true, token, progress, max);

                string serverPackage = LoadRequired.required.DistrTempFolder + NewID.ToString() + "\\RMSServer_Temp" + versionraw + @"\Server\" + installerServer;
                using (InstallPackage InstallPackageServer = new InstallPackage(serverPackage, DatabaseOpenMode.Direct, null, LoadRequired.required.DistrTempFolder + NewID.ToString() + "\\RMSServer_Temp" + versionraw + @"\Server_" + versionraw))
                {
                    InstallPackageServer.ExtractFiles();
                }
                await AutoFTP.Download.DownloadFolder(url_ServerHost, path_ServerHost, braratro, true, token, progress, max);
                string tomcatPackage = LoadRequired.required.DistrTempFolder + NewID.ToString() + "\\RMSServer_Temp" + versionraw + @"\ServerHost\" + installerTomcat;
                using (InstallPackage InstallPackageTomcat = new InstallPackage(tomcatPackage, DatabaseOpenMode.Direct, null, LoadRequired.required.DistrTempFolder + NewID.ToString() + "\\RMSServer_Temp" + versionraw + @"\Server_" + versionraw))
                {
                    InstallPackageTomcat.ExtractFiles();
                }

                System.IO.Directory.CreateDirectory(installdir);
                Copy(dirsource, installdir);
                Thread.Sleep(4000);
                System.IO.Directory.Delete(LoadRequired.required.DistrTempFolder + NewID.ToString(), true);

                max.Report(100);

                progress.Report(60);
                ServerConfig(stg.settingsCore.RMS_port, installdir, token, progress, max);

            }
            catch (Exception e)
            {
                Logs.Write("BackInstaller", e.Message, "ERROR", e.StackTrace);
            }
        }

        public static void Copy(string sourceDirectory, string targetDirectory)
        {
            DirectoryInfo diSource = new DirectoryInfo(sourceDirectory);
            DirectoryInfo diTarget = new DirectoryInfo(targetDirectory);

            CopyAll(diSource, diTarget);
        }

        public static void CopyAll(DirectoryInfo source, DirectoryInfo target)
        {

            Directory.CreateDirectory(target.FullName);

            // Copy each file into the new directory.
            foreach (FileInfo fi in source.GetFiles())
            {
                Console.WriteLine(@"Copying {0}\{1}", target.FullName, fi.Name);
                fi.CopyTo(Path.Combine(target.FullName, fi.Name), true);
            }

            // Copy each subdirectory using recursion.
            foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
            {
                DirectoryInfo nextTargetSubDir =
                    target.CreateSubdirectory(diSourceSubDir.Name);
                CopyAll(diSourceSubDir, nextTargetSubDir);
            }
        }

        internal static void ServerConfig(string port, string installdir, CancellationToken token, IProgress<int> progress, IProgress<int> max)
        {
            var files = Directory.GetDirectories(installdir, "Tomcat*").Where(file => Regex.IsMatch(file, "Tomcat[0-9]", RegexOptions.IgnoreCase));


            string Tomcat = null;

            foreach (var file in files)
            {
                Logs.Write("BackInstaller", "DIR ", file, "");
                var text = File.ReadAllText(file + @"\conf\server.xml");
                File.WriteAllText(file + @"\conf\server.xml", text);
                Tomcat = file;
            }


            BackInstaller.Tomcat = Tomcat;
            if (Directory.Exists(installdir + @"\TomcatConf"))
            {
                Copy(installdir + @"\TomcatConf", Tomcat + @"\conf\");
                Directory.Delete(installdir + @"\TomcatConf", true);
            }

            if (Directory.Exists(installdir + @"\webapps"))
            {
                Copy(installdir + @"\webapps", Tomcat + @"\webapps\");
                Directory.Delete(installdir + @"\webapps", true);
            }

            progress.Report(70);
        }
    }
}
