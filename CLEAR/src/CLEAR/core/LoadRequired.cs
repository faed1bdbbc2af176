using System.IO;

namespace CLEAR.core
{
    /// <summary>
    /// The program's start-up step and the folders it prepares.
    /// </summary>
    public class LoadRequired
    {
        public class required
        {
            /// <summary>
            /// The system temp folder, without a trailing separator.
            /// </summary>
            public static string systemTempFolder
            {
                get { return Path.GetTempPath().TrimEnd(Path.DirectorySeparatorChar); }
            }

            /// <summary>
            /// The folder for downloaded distributions, ending in a separator so a name can be
            /// appended to it.
            /// </summary>
            public static string DistrTempFolder
            {
                get { return Path.Combine(systemTempFolder, "CLEAR_bat", "distr") + Path.DirectorySeparatorChar; }
            }
        }

        /// <summary>
        /// Creates the config and distribution folders and makes the language of
        /// settingsCore.Language active.
        /// </summary>
        public static void Load()
        {
            Directory.CreateDirectory(Path.Combine(Helper.ProfileAppDataRoaming, "CLEAR_bat", "config"));
            Directory.CreateDirectory(required.DistrTempFolder);

            if (stg.settingsCore.Language == "RU_ru")
            {
                RU_ru.langRU();
            }
            else
            {
                EN_en.langEN();
            }
            Logs.Write("LoadRequired", "Loaded, language " + stg.settingsCore.Language, "INFO");
        }
    }
}
