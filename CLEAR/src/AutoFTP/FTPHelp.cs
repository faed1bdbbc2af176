/*
 * Shared helpers for the downloaders: a logger over the core log writer, a file-size lookup, and a
 * progress reporter that turns byte counts into percentages. The size lookup tries FluentFTP first
 * and falls back to an FtpWebRequest SIZE request. It is called before each file transfer, and its
 * result becomes the denominator that SizeCalculateIProgress divides by, so it is kept above 1.
 * One static field remembers the last reported percentage across every download in the process.
 */
using System;
using System.IO;
using System.Net;
using core = CLEAR.core.Logs;
using System.Collections.Generic;
using System.Linq;
using FluentFTP;
using System.Threading.Tasks;
using System.Threading;
using CLEAR.core.stg;
using AutoFTP.connectors;

namespace AutoFTP
{
    public class FTPHelp
    {

        /// <summary>
        /// Runs lazily as an iterator, so the request is only sent when enumeration starts. Each
        /// non-blank listing line yields its last space- or tab-separated token.
        /// </summary>
        public static IEnumerable<string> GetFilesInFtpDirectory(string url, string username, string password)
        {
            FtpWebRequest ftpWebRequest = (FtpWebRequest)WebRequest.Create(url);
            ftpWebRequest.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
            ftpWebRequest.Credentials = new NetworkCredential(username, password);
            using (FtpWebResponse response = (FtpWebResponse)ftpWebRequest.GetResponse())
            using (Stream responseStream = response.GetResponseStream())
            using (StreamReader reader = new StreamReader(responseStream))
                while (!reader.EndOfStream)
                {
                    string file = reader.ReadLine();
                    if (!string.IsNullOrWhiteSpace(file))
                        yield return file.Split(new[] { ' ', '\t' }).Last();
                }
        }
        /// <summary>
        /// Descriptions longer than three characters get a carriage return in front so they start
        /// on their own line. description must not be null, because its Length is read.
        /// </summary>
        public static void Logger(string text, string function = "AutoFTP", string type = "INFO", string description = "")
        {
            if (description.Length > 3)
            {
                description = "\r" + description;
            }
            core.Write(function, text, type, description);
        }
        /// <summary>
        /// Runs the lookup on a thread-pool task and blocks on Result, so it is synchronous for
        /// callers. An exception other than WebException that escapes the fallback path surfaces as
        /// an AggregateException.
        /// </summary>
        public static long GetFileSize(string url, bool braratro)
        {
            long size = 1;

            var data = auth.GetConnection(braratro);
            Task<long> task = Task.Run<long>(() =>
            {


                // The loop ends on a break after a successful path, or when attempt reaches zero.
                // Each WebException decrements attempt and waits one second, so with a start of 1
                // a single failure ends the loop.
                int attempt = 1;

                while (attempt > 0)
                {
                    try
                    {


                        try
                        {


                            using (var client_for_size = new FluentFTP.FtpClient(data.ftp, data.login, data.password))
                            {
                                string fileNameForDownload = url.Replace("ftp://" + data.ftp, "");
                                Logger("FluentFTP -  " + fileNameForDownload);
                                if (settingsCore.debugMode)
                                {
                                    client_for_size.LegacyLogger += OnFTPLogEvent;
                                }
                                if (!braratro)
                                {

                                    // Only the non-braratro connection negotiates encryption.
                                    // Braratro instead switches every transfer type to binary.
                                    client_for_size.Config.EncryptionMode = FtpEncryptionMode.Auto;
                                }
                                if (braratro)
                                {
                                    client_for_size.Config.ListingDataType = FtpDataType.Binary;
                                    client_for_size.Config.DownloadDataType = FtpDataType.Binary;
                                    client_for_size.Config.UploadDataType = FtpDataType.Binary;
                                    client_for_size.Config.FXPDataType = FtpDataType.Binary;
                                }
                                client_for_size.Connect();
                                size = client_for_size.GetFileSize(fileNameForDownload);
                                if (settingsCore.debugMode)
                                {
                                    Logger("FluentFTP: size " + size, "AutoFTP", "DEBUG");
                                }
                                // A result of -1 means FluentFTP could not get a size, and control
                                // goes on to the FtpWebRequest path below.
                                if (size != -1)
                                {
                                    break;

                                }

                            }
                        }
                        catch (Exception n)
                        {
                            Logger("FluentFTP: " + n.Message + "\r" + n.StackTrace);
                        }
                        // As a fallback, a name listing of the configured release folder is
                        // requested and closed before the SIZE request. That request's
                        // ContentLength becomes the size.
                        var request = method.Make(url, 2, braratro);
                        var req_folder = method.Make("ftp://" + data.ftp + "/" + data.folder + "/", (int)FTP_Method.NLST, braratro);

                        using (var response_folder = (FtpWebResponse)req_folder.GetResponse())
                        {
                            response_folder.Close();
                        }

                        using (var response = (FtpWebResponse)request.GetResponse())
                        {
                            size = response.ContentLength;
                            if (settingsCore.debugMode)
                            {
                                Logger("FTP size - " + size, "AutoFTP", "DEBUG");
                            }
                            response.Close();

                        }
                    }
                    catch (WebException e)
                    {
                        if (settingsCore.debugMode)
                        {
                            string status = (e.Response as FtpWebResponse)?.StatusDescription;
                            Logger("Check file size try again, try " + attempt + " out of 20 / sleep for 1.5 sec");
                            Logger("FTP: " + e.Message + "\r" + e.StackTrace + "\r______________________\r" + status);
                        }
                        attempt--;
                        Thread.Sleep(1000);
                        continue;
                    }
                    break;
                }

                // Sizes of 1 or less (the initial value, -1 or zero) are replaced by a fixed
                // fallback, so the later percentage math has a positive denominator.
                if (size <= 1)
                {
                    size = 351401540;
                }
                return size;
            });
            return task.Result;
        }
        static void OnFTPLogEvent(FtpTraceLevel ftpTraceLevel, string logMessage)
        {
            switch (ftpTraceLevel)
            {
                case FtpTraceLevel.Error:
                    Logger(logMessage, "AutoFTP", "ERROR");
                    break;
                case FtpTraceLevel.Verbose:
                    Logger(logMessage, "AutoFTP", "DEBUG");
                    break;
                case FtpTraceLevel.Warn:
                    Logger(logMessage, "AutoFTP", "WARN");
                    break;
                default:
                    Logger(logMessage, "AutoFTP", "INFO");
                    break;
            }
        }
        /// <summary>
        /// This field is shared by every download, including concurrent ones. A percentage reported
        /// by one transfer therefore suppresses the same percentage from another.
        /// </summary>
        static int _lastReportedPercentage = -1;
        /// <summary>
        /// Reports only when the rounded percentage changes. Size 204800 and current 10240 give 5,
        /// which is reported once until another chunk moves it to 10. max is always sent 100. With
        /// size 0 the division yields infinity and Convert.ToInt32 throws, which is caught and
        /// logged.
        /// </summary>
        public static void SizeCalculateIProgress(long size, long current, IProgress<int> progress, IProgress<int> max)
        {
            try
            {
                int percentage = Convert.ToInt32(Math.Round(((double)current / size * 100), 0));
                if (percentage != _lastReportedPercentage)
                {
                    _lastReportedPercentage = percentage;
                    if (max != null) max.Report(100);
                    if (progress != null) progress.Report(percentage);
                }
            }
            catch (Exception e)
            {
                core.Write("AutoFTP", "SizeCalculateIProgress ERROR: " + e.Message, "INFO", "");
            }
        }
    }
}
