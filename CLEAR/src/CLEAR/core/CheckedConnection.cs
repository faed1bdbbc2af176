namespace CLEAR.core
{
    /// <summary>
    /// The connection that Check.Server checks.
    /// </summary>
    public class connection
    {
        public static string ip { get; set; }
        public static string port { get; set; }
        public static string login { get; set; }
        public static string id { get; set; }
    }
}
