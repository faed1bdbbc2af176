using System.Diagnostics;
using System.IO;

namespace CLEAR.core
{
    public class run
    {
        /// <summary>
        /// Starts the program at path in its own folder.
        /// </summary>
        public static void EXERunSetup(string path)
        {
            Logs.Write("run", "START: " + path, "INFO");
            Process.Start(new ProcessStartInfo(path)
            {
                UseShellExecute = false,
                WorkingDirectory = Path.GetDirectoryName(path)
            });
        }
    }
}
