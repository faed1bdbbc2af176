/*
 * Checks a remote JSON file for version data and, when it demands a forced update newer than the
 * running build, starts an update. The update writes the embedded Updater.exe to a fresh temp
 * folder, saves the update settings, launches the updater and then exits this process. start fills
 * the static properties from the JSON and calls update only when both the force flag and the
 * version test pass. getVersion is a separate lookup that only returns the server's version
 * string.
 */
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading;

namespace CLEAR.core
{
    public class UpdateCheck
    {
        /// <summary>
        /// Nested class that hides System.Net.WebClient inside UpdateCheck, so GetRequest gets this
        /// timeout-aware client. The cast to HttpWebRequest assumes an http or https URL.
        /// </summary>
        private class WebClient : System.Net.WebClient
        {
            public int Timeout { get; set; }
            protected override WebRequest GetWebRequest(Uri uri)
            {
                var lWebRequest = base.GetWebRequest(uri);
                // Timeout is in milliseconds and covers both getting the response and reading its
                // stream.
                lWebRequest.Timeout = Timeout;
                ((HttpWebRequest)lWebRequest).ReadWriteTimeout = Timeout;
                return lWebRequest;
            }
        }; 
        
        /// <summary>
        /// Set only by start, in this order, so a failure partway leaves later properties at their
        /// previous values (null on first run).
        /// </summary>
        public static string version { get; set; }
        public static string discription { get; set; }
        public static string status { get; set; }
        public static string force { get; set; }
        public static string forceversion { get; set; }
        
        public static string GetRequest(string aURL)
        {
            using (var lWebClient = new WebClient())
            {  
                // 5000 ms gives each request five seconds; errors propagate to the callers, which
                // catch them.
                lWebClient.Timeout = 5000;
                return lWebClient.DownloadString(aURL);
            }
        }
        
        /// <summary>
        /// Returns the server's version string, or null after logging any network or parse failure.
        /// </summary>
        public static string getVersion()
        {
            string fileServer = "https://updates.example/downloads/version.json";

            try
            {
                // Sets the protocols process-wide before the HTTPS request.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                dynamic versionInfo = JObject.Parse(GetRequest(fileServer));
                return versionInfo["version"].ToString();
            }
            catch (Exception err)
            {
                Logs.Write("UpdateCheck", "Failed to get version info from server:" + err.Message, "INFO", "");
                return null;
            }
        }

        public static void start(string url, string fileUrl, Version currentVersion)
        {

            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                dynamic versionInfo = JObject.Parse(GetRequest(url));

                version = versionInfo["version"].ToString();
                discription = System.Text.Encoding.UTF8.GetString(System.Text.Encoding.UTF8.GetBytes(versionInfo["discription"].ToString()));
                status = versionInfo["status"].ToString();
                forceversion = versionInfo["forceversion"];
                force = versionInfo["force"].ToString();

                // new Version throws on a null or malformed string, which lands in the catch
                // below, so no update runs.
                Version vserver = new Version(forceversion);

                // force must equal "true" exactly. Example: forceversion 2.1.0 against current
                // 2.0.5 gives 2.1.0 > 2.0.5, so the update starts.
                if (force == "true" && vserver > currentVersion)
                {
                    Logs.Write("UpdateCheck", vserver + " > " + currentVersion + " | Start force install version: " + version, "INFO", "");
                    update(fileUrl);
                }
            }
            catch (Exception err)
            {
                Logs.Write("UpdateCheck",err.Message, "ERROR", err.StackTrace);
            }
        }

        public static void update(string url)
        {
            System.Guid guid = Guid.NewGuid();
            string systemTempFolder = LoadRequired.required.systemTempFolder;
            // A new GUID per call gives each run its own folder, built with backslash separators.
            string JTempFolder = systemTempFolder + @"\" + guid + @"\";
            try
            {
                if (!Directory.Exists(JTempFolder))
                {
                    Directory.CreateDirectory(JTempFolder);
                }
            }
            catch (Exception err)
            {
                Logs.Write("UpdateCheck", err.Message, "ERROR", err.StackTrace);
            }
            try
            {
                // Each step logs its own failure and carries on; the existence check below decides
                // whether anything runs.
                if (File.Exists(JTempFolder + "Updater.exe"))
                {
                    File.Delete(JTempFolder + "Updater.exe");
                }
            }
            catch (Exception err)
            {
                Logs.Write("UpdateCheck", err.Message, "ERROR", err.StackTrace);
            }
            try
            {
                File.WriteAllBytes(JTempFolder + "Updater.exe", Properties.Resources.Updater);
            }
            catch (Exception err)
            {
                Logs.Write("UpdateCheck", err.Message, "ERROR", err.StackTrace);
            }

            // The running executable's folder and file name are saved with the download URL and
            // temp folder before the updater starts.
            string FilePath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            string FileName = Path.GetFileName(Assembly.GetEntryAssembly().Location);

            Thread.Sleep(500);

            if (File.Exists(JTempFolder + "Updater.exe"))
            {

                settings_xml.SaveUpdateConfig(url, FilePath, FileName, JTempFolder);

                //start updater
                run.EXERunSetup(JTempFolder + "Updater.exe");

                //shutdown
                Logs.Write("Update", "SHUTDOWN!", "INFO", "");
                try
                {
                    // Throws and is logged if there is no WPF Application; the exit below still
                    // ends the process.
                    System.Windows.Application.Current.Shutdown();
                }
                catch (Exception err)
                { Logs.Write("Update", err.Message, "WARN", err.StackTrace); }
                try
                { System.Environment.Exit(0); }
                catch (Exception err)
                { Logs.Write("Update", err.Message, "WARN", err.StackTrace); }
            }
        }


    }
}
