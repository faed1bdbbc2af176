namespace CLEAR.core
{
    /// <summary>
    /// Windows versions supported by utility
    /// </summary>
    enum WindowsVersion
    {
        /// <summary>
        /// Windows version below 7 or not NT 
        /// </summary>
        Unsupported,
        /// <summary>
        /// Microsoft Windows NT 6.1 or Windows Server 2008 R2
        /// </summary>
        Windows7,
        /// <summary>
        /// Microsoft Windows NT 6.2 or Windows Server 2012
        /// </summary>
        Windows8,
        /// <summary>
        /// Microsoft Windows NT 10 or Windows Server 2016
        /// </summary>
        Windows10,
        /// <summary>
        /// Windows 10 Pro
        /// </summary>
        Windows10Pro,
        /// <summary>
        /// Windows 11
        /// </summary>
        Windows11
    }
}
