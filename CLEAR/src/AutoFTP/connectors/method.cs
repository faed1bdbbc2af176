/*
 * Builds FtpWebRequest objects for a URL, setting credentials and an FTP command chosen by a
 * numeric type code, plus SSL and transfer options for the non-braratro server.
 */
using System.IO;
using System.Net;

namespace AutoFTP.connectors
{
    class method
    {
        /// <summary>
        /// type 0 asks for a detailed listing, 2 for a file size, and the FTP_Method DOWNLOAD and
        /// NLST values for a download or a name listing. Any other code leaves FtpWebRequest's
        /// default method, which is a download. The host comes from url; region is only passed on
        /// to GetConnection.
        /// </summary>
        public static FtpWebRequest Make(string url, int type, bool braratro, string region = "RU")
        {
            data.connection connection = auth.GetConnection(braratro, region);
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(url);
            request.Credentials = connection.credentials;


            if (braratro)
            {
                if (type == 0)
                {
                    request.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
                }
                if (type == (int)FTP_Method.DOWNLOAD)
                {
                    request.Method = WebRequestMethods.Ftp.DownloadFile;
                }
                if (type == 2)
                {
                    request.Method = WebRequestMethods.Ftp.GetFileSize;
                    request.UsePassive = true;
                }
                if (type == (int)FTP_Method.NLST)
                {
                    request.Method = WebRequestMethods.Ftp.ListDirectory;
                }
            }
            else
            {
                // SSL, passive mode and binary transfers are set for every non-braratro request,
                // whatever the type.
                request.EnableSsl = true;
                request.UsePassive = true;
                request.UseBinary = true;
                request.Credentials = connection.credentials;
                if (type == 0)
                {
                    request.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
                }
                if (type == (int)FTP_Method.DOWNLOAD)
                {
                    request.Method = WebRequestMethods.Ftp.DownloadFile;
                }
                if (type == 2)
                {
                    request.Method = WebRequestMethods.Ftp.GetFileSize;
                }
                if (type == (int)FTP_Method.NLST)
                {
                    request.Method = WebRequestMethods.Ftp.ListDirectory;
                }
            }


            return request;
        }
    }


}
