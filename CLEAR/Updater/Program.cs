using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml.Linq;

namespace Updater
{
    /// <summary>
    /// Replaces CLEAR with its new version: reads UpdateConfig.xml beside this exe (written by
    /// CLEAR.core.settings_xml.SaveUpdateConfig), waits until the old program's file can be
    /// replaced, downloads the new one over it and starts it.
    /// </summary>
    class Program
    {
        static int Main()
        {
            try
            {
                XElement config = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateConfig.xml")).Root;
                string url = (string)config.Element("url");
                string target = Path.Combine((string)config.Element("FilePath"), (string)config.Element("FileName"));

                WaitUntilFree(target);

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                string download = target + ".new";
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(url, download);
                }
                if (File.Exists(target))
                {
                    File.Delete(target);
                }
                File.Move(download, target);

                Process.Start(new ProcessStartInfo(target)
                {
                    UseShellExecute = false,
                    WorkingDirectory = Path.GetDirectoryName(target)
                });
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Update failed: " + e.Message);
                return 1;
            }
        }

        /// <summary>
        /// The old program is still closing when the Updater starts: wait, at most a minute, until
        /// its file can be opened alone.
        /// </summary>
        static void WaitUntilFree(string path)
        {
            for (int attempt = 0; attempt < 120 && File.Exists(path); attempt++)
            {
                try
                {
                    using (File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    {
                        return;
                    }
                }
                catch (IOException)
                {
                    Thread.Sleep(500);
                }
            }
        }
    }
}
