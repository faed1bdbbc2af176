using System.IO;

namespace CLEAR.Properties
{
    /// <summary>
    /// The resources embedded in CLEAR.dll.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Updater.exe, built from CLEAR/Updater.
        /// </summary>
        internal static byte[] Updater
        {
            get
            {
                using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("CLEAR.Updater.exe"))
                using (MemoryStream memory = new MemoryStream())
                {
                    stream.CopyTo(memory);
                    return memory.ToArray();
                }
            }
        }
    }
}
