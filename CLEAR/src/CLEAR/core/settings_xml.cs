using System.IO;
using System.Xml.Linq;

namespace CLEAR.core
{
    public class settings_xml
    {
        /// <summary>
        /// The file, beside Updater.exe, that the Updater reads.
        /// </summary>
        public const string UpdateConfigName = "UpdateConfig.xml";

        /// <summary>
        /// Writes the Updater's config into JTempFolder (ending in a separator): where the new
        /// version is (url) and which program it replaces (FilePath\FileName).
        /// </summary>
        public static void SaveUpdateConfig(string url, string FilePath, string FileName, string JTempFolder)
        {
            new XDocument(new XElement("update",
                new XElement("url", url),
                new XElement("FilePath", FilePath),
                new XElement("FileName", FileName))).Save(JTempFolder + UpdateConfigName);
            Logs.Write("settings_xml", "UPDATE CONFIG: " + url + " -> " + Path.Combine(FilePath, FileName), "INFO");
        }
    }
}
