using System;

namespace CLEAR.core
{
    public class Helper
    {
        /// <summary>
        /// The user's roaming application-data folder.
        /// </summary>
        public static string ProfileAppDataRoaming
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData); }
        }
    }
}
