/*
 * Downloads the framework components package for a given server version and edition from an FTP
 * source and runs it with msiexec. The FTP host and folder come from AutoFTP's connection for the
 * braratro flag and "RU". Files go into a temporary folder unique to NewID. A cancellation check
 * sits between the download and the install, and every failure is only logged.
 */
using AutoFTP;
using System;
using System.Diagnostics;
using System.Linq;
using System.IO;

namespace CLEAR.core.Office
{
    public class FrameworkInstaller
    {
        /// <summary>
        /// token and the two progress reporters go straight to the download. braratro selects both
        /// the FTP connection and the download mode.
        /// </summary>
        public static void Start(string versionraw, string edition, System.Threading.CancellationToken token, IProgress<int> progress, IProgress<int> max, Guid NewID, bool braratro = true)
        {
            AutoFTP.connectors.data.connection connection = AutoFTP.connectors.auth.GetConnection(braratro, "RU");
            try
            {
                string packageName = null;
                string folder = null;

                #region braratro
                // The edition is matched by substring. If it contains both words, the chain folder
                // wins because it is checked second. If it contains neither, packageName and
                // folder stay null and concatenate as empty strings. A null edition throws into
                // the catch.
                if (edition.Contains("default"))
                {
                    packageName = "FrameworkComponents.msi";
                    folder = "/Setup/RMS/packages/Framework/";
                }
                if (edition.Contains("chain"))
                {
                    folder = "/Setup/Chain/packages/Framework/";
                    packageName = "FrameworkComponents.msi";
                }
                #endregion

                // For example, versionraw "7.5" gives DistrTempFolder + NewID +
                // "\Framework_Temp7.5\", with the trailing backslash so packageName can be
                // appended directly.
                string folderPath = LoadRequired.required.DistrTempFolder + NewID.ToString() + @"\Framework_Temp" + versionraw + @"\";

                System.IO.Directory.CreateDirectory(folderPath);

                // Wait() blocks until the download finishes. A failure inside the task surfaces as
                // an AggregateException that the catch below logs.
                AutoFTP.Download.DownloadFolder("ftp://" + connection.ftp + "/" + connection.folder + "/" + versionraw + folder, folderPath, braratro, true, token, progress, max).Wait();

                // When cancelled, the method returns before msiexec starts, and the downloaded
                // files stay in the temporary folder.
                if (RunOfficeHelpers.cancelMethod("Framework", token)) { return; }

                // msi components braratro
                Process components = new System.Diagnostics.Process();
                components.StartInfo = new System.Diagnostics.ProcessStartInfo
                {
                    FileName = "msiexec",
                    Arguments = "/i \"" + folderPath + packageName + "\""
                };
                components.Start();
                // The call blocks until msiexec exits. Its exit code is not read, so the success
                // log line is written whatever the installer's result.
                components.WaitForExit();
                components.Dispose();

                Logs.Write("Framework", "Framework installed", "INFO");
            }

            catch (Exception e)
            {
                Logs.Write("Framework", e.Message, "DEBUG", e.StackTrace);
            }
        }
    }
}
