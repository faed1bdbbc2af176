using AutoFTP;
using System;
using System.Diagnostics;
using System.Linq;
using System.IO;

namespace CLEAR.core.Office
{
    public class FrameworkInstaller
    {
        public static void Start(string versionraw, string edition, System.Threading.CancellationToken token, IProgress<int> progress, IProgress<int> max, Guid NewID, bool braratro = true)
        {
            AutoFTP.connectors.data.connection connection = AutoFTP.connectors.auth.GetConnection(braratro, "RU");
            try
            {
                string packageName = null;
                string folder = null;

                #region braratro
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

                string pp = versionraw,
                    folderPath = LoadRequired.required.DistrTempFolder + NewID.ToString() + @"\Framework_Temp" + pp + @"\";

                System.IO.Directory.CreateDirectory(folderPath);

                AutoFTP.Download.DownloadFolder("ftp://" + connection.ftp + "/" + connection.folder + "/" + pp + folder, folderPath, braratro, true, token, progress, max).Wait();

                if (RunOfficeHelpers.cancelMethod("Framework", token)) { return; }

                // msi compoments braratro
                Process compoments = new System.Diagnostics.Process();
                compoments.StartInfo = new System.Diagnostics.ProcessStartInfo
                {
                    FileName = "msiexec",
                    Arguments = "/i \"" + folderPath + packageName + "\""
                };
                compoments.Start();
                compoments.WaitForExit();
                compoments.Dispose();

                Logs.Write("Framework", "Framework installed", "INFO");
            }

            catch (Exception e)
            {
                Logs.Write("Framework", e.Message, "DEBUG", e.StackTrace);
            }
        }
    }
}
