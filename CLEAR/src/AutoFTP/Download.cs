/*
 * Dispatches single-file and whole-folder downloads to one of two implementations: when braratro
 * is true the AutoFTP.FTP classes run, otherwise the AutoFTP.FTPs classes, whose requests
 * method.Make builds with SSL enabled. The same braratro value is passed on, so the connection
 * details and the size lookup match the chosen branch. The async flag only decides whether the
 * work is pushed onto a thread-pool task. Progress, max and token flow unchanged into the download
 * loops.
 */
using System;
using System.Net;
using CLEAR;
using System.Threading;
using System.Threading.Tasks;
using function = AutoFTP.FTPHelp;
using logger = AutoFTP.FTPHelp;
using AutoFTP.connectors;

namespace AutoFTP
{
    public class Download
    {
        /// <summary>
        /// With async false the download runs on the calling thread and the returned Task is
        /// already complete. With async true the blocking transfer runs inside Task.Run and the
        /// caller awaits it. Exceptions rethrown by the download surface from the await.
        /// </summary>
        public static async Task DownloadFileAlone(string url, string to, bool braratro, bool async = false, CancellationToken token = default(CancellationToken), IProgress<int> progress = null, IProgress<int> max = null)
        {
            logger.Logger("DownloadFileAlone: url - '" + url + "', to - '" + to + "', braratro - '" + braratro + "', async - '" + async + "'");
            if (braratro)
            {
                if (!async)
                {
                    FTP.alone.DownloadFile(url, to, braratro, token, progress, max);
                }
                else
                {
                    await Task.Run(() =>
                    {
                        FTP.alone.DownloadFile(url, to, braratro, token, progress, max);
                    });
                }
            }
            else
            {
                if (!async)
                {
                    FTPs.alone.DownloadFile(url, to, braratro, token, progress, max);
                }
                else
                {
                    await Task.Run(() =>
                    {
                        FTPs.alone.DownloadFile(url, to, braratro, token, progress, max);
                    });
                }
            }
        }
        public static async Task DownloadFolder(string url, string to, bool braratro, bool async = false, CancellationToken token = default(CancellationToken), IProgress<int> progress = null, IProgress<int> max = null)
        {
            logger.Logger("DownloadFolder: url - '" + url + "', to - '" + to + "', braratro - '" + braratro + "', async - '" + async + "'");
            if (braratro)
            {
                if (!async)
                {
                    // DownloadFtpDirectory is async but makes blocking network calls, so without
                    // Task.Run those calls run on the calling thread up to its first await that
                    // actually yields.
                    await FTP.folder.DownloadFtpDirectory(url, to, braratro, progress, max, token);
                }
                else
                {
                    await Task.Run(() => FTP.folder.DownloadFtpDirectory(url, to, braratro, progress, max, token));
                }
            }
            else
            {
                if (!async)
                {
                    await FTPs.folder.DownloadFtpDirectory(url, to, braratro, progress, max, token);
                }
                else
                {
                    await Task.Run(() => FTPs.folder.DownloadFtpDirectory(url, to, braratro, progress, max, token));
                }
            }
        }
    }
}
