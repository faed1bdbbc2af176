using System;
using System.IO;

namespace CLEAR.core
{
    /// <summary>
    /// The program's log: one line a call in CLEAR_bat\logs under the roaming AppData folder.
    /// </summary>
    public class Logs
    {
        private static readonly object locker = new object();

        public static void Write(string function, string text, string type, string description = "")
        {
            try
            {
                string folder = Path.Combine(Helper.ProfileAppDataRoaming, "CLEAR_bat", "logs");
                string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + type + "] " + function + ": " + text + (string.IsNullOrEmpty(description) ? "" : " " + description);

                // Downloads log from worker threads, so one writer at a time.
                lock (locker)
                {
                    Directory.CreateDirectory(folder);
                    File.AppendAllText(Path.Combine(folder, "CLEAR_" + DateTime.Now.ToString("yyyy-MM-dd") + ".log"), line + Environment.NewLine);
                }
            }
            catch (Exception)
            {
                // A log that cannot be written must never stop the caller.
            }
        }
    }
}
