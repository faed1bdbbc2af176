namespace CLEAR.core
{
    /// <summary>
    /// One back-office server connection and what the server said of itself.
    /// </summary>
    public class Connection
    {
        public string url { get; set; }
        public string port { get; set; }
        public string http { get; set; }
        public string login { get; set; }
        public string password { get; set; }
        public string id { get; set; }
        public string edition { get; set; }
        public string type { get; set; }
        public string VersionRaw { get; set; }
        public string ServerName { get; set; }
        public string serverState { get; set; }
        public string isPresent { get; set; }
        public string ComputerName { get; set; }
    }
}
