namespace CLEAR.core
{
    /// <summary>
    /// What the last checked server said of itself (Check.Server, Check.MassServer).
    /// </summary>
    public class ServerInfo
    {
        public static string http { get; set; }
        public static string ServerName { get; set; }
        public static string VersionRaw { get; set; }
        public static string serverState { get; set; }
        public static string edition { get; set; }
        public static string isPresent { get; set; }
        public static string ComputerName { get; set; }
        public static string type { get; set; }
    }
}
