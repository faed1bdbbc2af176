namespace AutoFTP.connectors
{
    /// <summary>
    /// The request kinds that method.Make takes as an int.
    /// </summary>
    public enum FTP_Method
    {
        DOWNLOAD = 1,
        NLST = 3
    }
}
