/*
 * Downloads one remote file to a local path in 10 KB chunks over the plain, non-SSL request
 * branch, reporting percent progress after each chunk and stopping when the token is cancelled.
 */
using CLEAR.core;
using System;
using System.IO;
using System.Net;
using System.IO.Compression;
using System.Diagnostics;
using function = AutoFTP.FTPHelp;
using logger = AutoFTP.FTPHelp;
using AutoFTP.connectors;
using static AutoFTP.scripts.helpers;

namespace AutoFTP.FTP
{
    class alone
    {
        public static void DownloadFile(string url, string to, bool braratro, System.Threading.CancellationToken token, IProgress<int> progress, IProgress<int> max)
        {

            try
            {

                // The size is looked up before the transfer and used as the progress denominator.
                // GetFileSize never returns 1 or less, so the percentage never divides by zero.
                long length = function.GetFileSize(url, braratro);
                using (FtpWebResponse response = (FtpWebResponse)method.Make(url, (int)FTP_Method.DOWNLOAD, braratro).GetResponse())
                {
                    using (Stream source = response.GetResponseStream())
                    using (Stream target = File.Create(to))
                    {



                        byte[] buffer = new byte[10 * 1024];
                        int bytesRead;
                        while ((bytesRead = source.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            // Cancellation is only seen after a chunk has been read, and that
                            // chunk is not written. The method then returns normally and leaves a
                            // partial file, so the result alone does not distinguish it from a
                            // completed download.
                            if (token.IsCancellationRequested)
                            {
                                logger.Logger("CANCELED", "DownloadFile");
                                return;
                            }
                            target.Write(buffer, 0, bytesRead);
                            // File.Create truncates the file, so Position equals the total bytes
                            // written so far.
                            long current = target.Position;

                            function.SizeCalculateIProgress(length, current, progress, max);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.Logger(e.Message, "DownloadFile", "ERROR", e.StackTrace);
                throw;
            }

        }

    }
}
