namespace CLEAR.core.stg
{
    /// <summary>
    /// The program's settings, with plain defaults; a caller sets them. The "true"/"false" values
    /// are strings because RunOffice compares them with exactly those.
    /// </summary>
    public class settingsCore
    {
        public static bool debugMode { get; set; } = false;

        /// <summary>
        /// Milliseconds, as HttpWebRequest.Timeout takes them.
        /// </summary>
        public static int checkTimeout { get; set; } = 5000;

        public static string RMS_port { get; set; } = "8080";

        /// <summary>
        /// Root of the installed clients: OfficePath\Folder\FolderName+version\BackOffice.exe.
        /// </summary>
        public static string OfficePath { get; set; } = System.IO.Path.Combine(Helper.ProfileAppDataRoaming, "CLEAR_bat", "Office");

        public static string VersionSwitch { get; set; } = "false";
        public static string VersionFirst { get; set; } = "false";
        public static string FullVersion { get; set; } = "false";
        public static string DeleteBackOfficeCashBeforeStart { get; set; } = "false";

        /// <summary>
        /// "RU_ru" or "EN_en".
        /// </summary>
        public static string Language { get; set; } = "EN_en";

        /// <summary>
        /// Culture name written into the client config.
        /// </summary>
        public static string backLanguage { get; set; } = "en-US";

        public static string RMSFolder { get; set; } = "braratroRMS";
        public static string RMSFolderName { get; set; } = "BackOffice";
        public static string ChainFolder { get; set; } = "braratroChain";
        public static string ChainFolderName { get; set; } = "Chain";
        public static string TalrodexRMSFolder { get; set; } = "TalrodexRMS";
        public static string TalrodexRMSFolderName { get; set; } = "BackOffice";
        public static string TalrodexChainFolder { get; set; } = "TalrodexChain";
        public static string TalrodexChainFolderName { get; set; } = "Chain";
    }
}
