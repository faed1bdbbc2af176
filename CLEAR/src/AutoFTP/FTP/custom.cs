/*
 * Downloads one FTP file with a login and password supplied by the caller instead of the shared
 * connection settings, copying the stream into a local file in 64-byte chunks.
 */
using System;
using System.IO;
using System.Net;
using logger = AutoFTP.FTPHelp;

namespace AutoFTP.FTP
{
    public class custom
    {
        public static void DownloadFile(string url, string login, string password, string dir)
        {
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(url);

                request.Method = WebRequestMethods.Ftp.DownloadFile;
                request.Credentials = new NetworkCredential(login, password);

                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                using (Stream ftpStream = response.GetResponseStream())
                using (FileStream fs = new FileStream(dir, FileMode.Create))
                {
                    byte[] buffer = new byte[64];
                    int size = 0;
                    while ((size = ftpStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        fs.Write(buffer, 0, size);
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are only logged, not rethrown, so a failed download returns normally and
                // may leave a partial or empty file behind.
                logger.Logger(e.Message, "DownloadFile", "ERROR", e.StackTrace);
            }

        }
    }
}
