/*
 * Recursively mirrors a remote FTP directory into a local folder over the plain, non-SSL request
 * branch. Each level requests a detailed listing and reads it completely, then walks the entries:
 * directories are created locally and recursed into, and files are sized with GetFileSize and
 * streamed in 10 KB chunks. Every entry name is checked by IsInsideFolder before anything is
 * written. Progress is reported per file through the shared SizeCalculateIProgress state.
 */
using AutoFTP.connectors;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using function = AutoFTP.FTPHelp;
using logger = AutoFTP.FTPHelp;

namespace AutoFTP.FTP
{
    class folder
    {
        /// <summary>
        /// url must end with '/' because each entry URL is built by appending the name directly.
        /// The recursion passes fileUrl plus '/' to keep this true.
        /// </summary>
        public static async System.Threading.Tasks.Task DownloadFtpDirectory(string url, string localPath, bool braratro, IProgress<int> progress = null, IProgress<int> max = null, System.Threading.CancellationToken token = default)
        {
            try
            {
                logger.Logger(url);

                auth.GetConnection(braratro);
                FtpWebRequest listRequest = method.Make(url, 0, braratro);
                // The listing is read fully before any entry is processed, so its response is
                // closed before the nested listing and download requests are opened.
                List<string> lines = new List<string>();

                using (var listResponse = (FtpWebResponse)listRequest.GetResponse())
                using (Stream listStream = listResponse.GetResponseStream())
                using (var listReader = new StreamReader(listStream))
                {
                    while (!listReader.EndOfStream)
                    {
                        lines.Add(await listReader.ReadLineAsync());
                    }
                }

                foreach (string line in lines)
                {
                    // Splitting into at most nine fields keeps everything after the eighth field
                    // as the name, so names containing spaces survive. For the line 'drwxr-xr-x 2
                    // u g 4096 Jan 1 10:00 my dir', tokens[0] is the permissions and tokens[8] is
                    // 'my dir'. Lines with fewer fields are skipped.
                    string[] tokens = line.Split(new[] { ' ' }, 9, StringSplitOptions.RemoveEmptyEntries);
                    if (tokens.Length < 9)
                    {
                        continue;
                    }

                    string name = tokens[8];
                    string permissions = tokens[0];

                    string localFilePath = Path.Combine(localPath, name);
                    // Rejects names such as '../x' that would resolve outside localPath.
                    if (!IsInsideFolder(localPath, localFilePath))
                    {
                        logger.Logger("Skipped entry outside target folder: " + name, "DownloadFtpDirectory");
                        continue;
                    }
                    string fileUrl = url + name;

                    if (permissions[0] == 'd')
                    {
                        if (!Directory.Exists(localFilePath))
                        {
                            Directory.CreateDirectory(localFilePath);
                        }

                        await DownloadFtpDirectory(fileUrl + "/", localFilePath, braratro, progress, max, token);
                        // Once a nested call has observed cancellation, this level stops too
                        // instead of going on to its remaining entries.
                        if (token.IsCancellationRequested)
                        {
                            return;
                        }
                    }
                    else
                    {
                        long size = function.GetFileSize(fileUrl, braratro);

                        using (FtpWebResponse fileResponse = (FtpWebResponse)method.Make(fileUrl, (int)connectors.FTP_Method.DOWNLOAD, braratro).GetResponse())
                        using (Stream source = fileResponse.GetResponseStream())
                        using (Stream target = File.Create(localFilePath))
                        {
                            byte[] buffer = new byte[10 * 1024];
                            int read;
                            while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                // Cancellation leaves the current file partial and returns without
                                // an exception.
                                if (token.IsCancellationRequested)
                                {
                                    logger.Logger("CANCELED", "DownloadFtpDirectory");
                                    return;
                                }
                                target.Write(buffer, 0, read);
                                long currentPosition = target.Position;

                                function.SizeCalculateIProgress(size, currentPosition, progress, max);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.Logger(e.Message, "DownloadFtpDirectory", "ERROR", e.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Resolves both paths to absolute form and checks that the candidate starts with the base
        /// plus one separator, ignoring case. For base 'C:\dl' the root becomes 'C:\dl\', so
        /// 'C:\dl\a.txt' passes while 'C:\dl2\a.txt' and 'C:\dl' itself fail. A null or empty base
        /// means the current directory.
        /// </summary>
        private static bool IsInsideFolder(string basePath, string candidate)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(basePath) ? "." : basePath)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(candidate);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

    }
}
