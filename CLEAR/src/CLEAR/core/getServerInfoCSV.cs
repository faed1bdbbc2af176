namespace CLEAR.core
{
    /// <summary>
    /// One row of a server list check (Check.MassServerCSV).
    /// </summary>
    public class getServerInfoCSV
    {
        public string name_server { get; set; }
        public string version { get; set; }
        public string status { get; set; }
        public string edition { get; set; }
        public string computerName { get; set; }
    }
}
