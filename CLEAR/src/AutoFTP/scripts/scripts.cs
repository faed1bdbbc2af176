/*
 * Builds release-server URLs and refreshes local list files in the roaming AppData
 * CLEAR_bat\config folder. UpdateVersion first writes the versions file from an HTTPS text list,
 * then overwrites the same file with a filtered, sorted FTP name listing. The HTTPS copy therefore
 * remains only if the FTP step fails before writing. UpdatePluginsList saves a name listing of a
 * version's front plugins folder and strips certain entries in three read-filter-write passes.
 * Failures are logged and turned into a false result or a silent return rather than exceptions.
 */
using CLEAR.core;
using FluentFTP;
using Newtonsoft.Json;
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using logger = AutoFTP.FTPHelp;
using AutoFTP.connectors;

namespace AutoFTP.scripts
{
    public class helpers
    {
        public static string StringToUrl(string iver, string setup, bool braratro, string region = "RU")
        {
            var data = auth.GetConnection(braratro, region);
            return "ftp://" + data.ftp + "/" + data.folder + "/" + iver + setup;
        }
        /// <summary>
        /// Returns the name used as the prefix of the config file names, as in
        /// braratro_versions.dat.
        /// </summary>
        public static string GetType(bool braratro)
        {
            string type = null;
            if (braratro)
            {
                type = "braratro";
            }
            else
            {
                type = "talrodex";
            }
            return type;
        }
    }
    public class versions
    {
        /// <summary>
        /// The listing always comes from the RU host for braratro. type only chooses the file name;
        /// braratro alone chooses the server.
        /// </summary>
        public static void UpdatePluginsList(string iver, bool braratro, string type)
        {
            try
            {
                var data = auth.GetConnection(braratro, "RU");
                string url = "ftp://" + data.ftp + "/" + data.folder + "/" + iver + "/Plugins/Front/";
                string plugins = Helper.ProfileAppDataRoaming + "\\CLEAR_bat\\config\\" + type + "_plugins.dat";
                using (FtpWebResponse response = (FtpWebResponse)method.Make(url, (int)FTP_Method.NLST, braratro).GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    // The raw listing is saved first, and the passes below read and rewrite this
                    // same file.
                    File.WriteAllText(plugins, reader.ReadToEnd());
                }

                string tempFile = Path.GetTempFileName();
                var linesList0 = File.ReadAllLines(Helper.ProfileAppDataRoaming + "\\CLEAR_bat\\config\\" + type + "_plugins.dat").ToList();

                // Walking from the end keeps RemoveAt from shifting entries not yet checked. In
                // ['a.zip','b.zip','X'], removing index 1 and then index 0 leaves ['X'], whereas a
                // forward walk would skip 'b.zip' after removing 'a.zip'.
                for (int i = linesList0.Count - 1; i >= 0; i--)
                {
                    if (linesList0[i].EndsWith(".zip"))
                    {
                        linesList0.RemoveAt(i);
                    }

                }

                File.WriteAllLines(Helper.ProfileAppDataRoaming + "\\CLEAR_bat\\config\\" + type + "_plugins.dat", linesList0);

                var linesList = File.ReadAllLines(Helper.ProfileAppDataRoaming + "\\CLEAR_bat\\config\\" + type + "_plugins.dat").ToList();

                for (int i = linesList.Count - 1; i >= 0; i--)
                {
                    // EndsWith here is culture-sensitive and case-sensitive, so 'Logs' is removed
                    // while 'logs' is kept.
                    if (linesList[i].EndsWith("Logs"))
                    {
                        linesList.RemoveAt(i);
                    }
                }

                File.WriteAllLines(Helper.ProfileAppDataRoaming + "\\CLEAR_bat\\config\\" + type + "_plugins.dat", linesList);

                var linesList2 = File.ReadAllLines(Helper.ProfileAppDataRoaming + "\\CLEAR_bat\\config\\" + type + "_plugins.dat").ToList();

                for (int i = linesList2.Count - 1; i >= 0; i--)
                {
                    if (linesList2[i].EndsWith("RestartHelper"))
                    {
                        linesList2.RemoveAt(i);
                    }

                }
                File.WriteAllLines(Helper.ProfileAppDataRoaming + "\\CLEAR_bat\\config\\" + type + "_plugins.dat", linesList2);
                File.Delete(tempFile);
            }
            catch (System.Exception exception)
            {
                // Any failure, including a missing config directory, is only logged. The plugins
                // file may be left unfiltered or only partly filtered.
                Logs.Write("UpdatePluginsList", exception.Message, "ERROR", exception.StackTrace);
            }
        }
        /// <summary>
        /// Runs the HTTPS list first and the FTP listing second. Both write
        /// &lt;type&gt;_versions.dat and their return values are ignored, so the FTP result wins
        /// whenever its listing is read successfully.
        /// </summary>
        public static void UpdateVersion(bool braratro)
        {
            string type = null;
            if (braratro)
            {
                type = "braratro";
            }
            else
            {
                type = "talrodex";
            }
            updiiko(type, braratro);

            updftp(type, braratro);
        }
        /// <summary>
        /// Replaces the versions file with a name listing of the release folder, drops entries by
        /// prefix, sorts the rest, and returns whether all of this finished.
        /// </summary>
        public static bool updftp(string type, bool braratro)
        {
            try
            {
                var data = auth.GetConnection(braratro);
                Logs.Write("UpdateVersion:" + type, "Update FTP versions list", "INFO", "");
                string url = "ftp://" + data.ftp + "/" + data.folder + "/";
                string versions = Helper.ProfileAppDataRoaming + "\\CLEAR_bat\\config\\" + type + "_versions.dat";
                using (FtpWebResponse response = (FtpWebResponse)method.Make(url, (int)FTP_Method.NLST, braratro).GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    File.WriteAllText(versions, reader.ReadToEnd());
                }

                string tempFile = Path.GetTempFileName();
                var linesList = System.IO.File.ReadAllLines(Helper.ProfileAppDataRoaming + "\\CLEAR_bat\\config\\" + type + "_versions.dat").ToList();
                // Removes every entry whose lowercased name starts with 3, 4, 5, 6.0, !, m, the
                // Cyrillic letter м, c, i, w or f. So '6.0.1' and 'Config' are removed while '6.1'
                // and '7.2' stay. A failure on one line is logged and the walk continues.
                for (int i = linesList.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        if (linesList[i].ToLower().StartsWith("3"))
                        {
                            linesList.RemoveAt(i);
                        }

                        else if (linesList[i].ToLower().StartsWith("4"))
                        {
                            linesList.RemoveAt(i);
                        }

                        else if (linesList[i].ToLower().StartsWith("5"))
                        {
                            linesList.RemoveAt(i);
                        }

                        else if (linesList[i].ToLower().StartsWith("6.0"))
                        {
                            linesList.RemoveAt(i);
                        }

                        else if (linesList[i].ToLower().StartsWith("!"))
                        {
                            linesList.RemoveAt(i);
                        }

                        else if (linesList[i].ToLower().StartsWith("m"))
                        {
                            linesList.RemoveAt(i);
                        }

                        else if (linesList[i].ToLower().StartsWith("м"))
                        {
                            linesList.RemoveAt(i);
                        }

                        else if (linesList[i].ToLower().StartsWith("c"))
                        {
                            linesList.RemoveAt(i);
                        }

                        else if (linesList[i].ToLower().StartsWith("i"))
                        {
                            linesList.RemoveAt(i);
                        }
                        else if (linesList[i].ToLower().StartsWith("w"))
                        {
                            linesList.RemoveAt(i);
                        }
                        else if (linesList[i].ToLower().StartsWith("c"))
                        {
                            linesList.RemoveAt(i);
                        }
                        else if (linesList[i].ToLower().StartsWith("f"))
                        {
                            linesList.RemoveAt(i);
                        }
                        else if (linesList[i].ToLower().StartsWith("i"))
                        {
                            linesList.RemoveAt(i);
                        }

                    } catch (Exception e)
                    {
                        Logs.Write("UpdateVersion:" + type, e.Message, "ERROR", e.StackTrace + "\rtype: " + braratro);
                    }
                }
                System.IO.File.WriteAllLines(Helper.ProfileAppDataRoaming + "\\CLEAR_bat\\config\\" + type + "_versions.dat", linesList);

                string input2 = Helper.ProfileAppDataRoaming + "\\CLEAR_bat\\config\\" + type + "_versions.dat";
                string output2 = Helper.ProfileAppDataRoaming + "\\CLEAR_bat\\config\\" + type + "_versions.dat";
                string[] linesList2 = System.IO.File.ReadAllLines(input2);
                // Array.Sort uses the default string comparison, so the order is textual, not
                // numeric: '10.1', '7.5' and '8.0' sort in that order.
                Array.Sort(linesList2);
                System.IO.File.WriteAllLines(output2, linesList2);
                File.Delete(tempFile);

                Logs.Write("UpdateVersion:" + type, "COMPLETE " + type, "INFO", "");
                return true;
            }
            catch (Exception e)
            {
                Logs.Write("UpdateVersion:" + type, e.Message, "ERROR", e.StackTrace);
                return false;
            }
        }
        /// <summary>
        /// Fetches the text list for the chosen server over HTTPS with UpdateCheck.GetRequest and
        /// writes it to &lt;type&gt;_versions.dat unchanged.
        /// </summary>
        public static bool updiiko(string type, bool braratro)
        {
            Logs.Write("UpdateVersion:" + type, "Update https://updates.releases.example/ versions list", "INFO", "");
            try
            {
                    string UpdateCheckUrlCloud = "https://updates.releases.example/downloads/mainVersions.txt";
                    string UpdateCheckUrlCloud_talrodex = "https://updates.releases.example/downloads/altVersions.txt";
                    string Url;
                    if (braratro)
                    {
                        Url = UpdateCheckUrlCloud;
                        string Result = UpdateCheck.GetRequest(Url); File.WriteAllText(Helper.ProfileAppDataRoaming + "\\CLEAR_bat\\config\\" + type + "_versions.dat", Result);
                        Logs.Write("UpdateVersion:" + type, "COMPLETE " + type, "INFO", "");
                    }
                    else
                    {
                        Url = UpdateCheckUrlCloud_talrodex;
                        string Result = UpdateCheck.GetRequest(Url); File.WriteAllText(Helper.ProfileAppDataRoaming + "\\CLEAR_bat\\config\\" + type + "_versions.dat", Result);
                        Logs.Write("UpdateVersion:" + type, "COMPLETE " + type, "INFO", "");
                    }
                return true;
            }
            catch
            {
                // Any exception is swallowed, logged at INFO level, and reported by returning
                // false.
                Logs.Write("UpdateVersion:" + type, "Update versions list FAILED", "INFO", "");
                return false;
            }

        }
    }

}
