/*
 * Holds the fixed connection settings for the two server families and builds a connection object
 * from them. braratro selects between the families, and for braratro the region picks the host.
 * method.Make takes the NetworkCredential from the result, while FluentFTP and the URL builders
 * use the ftp, login, password and folder strings.
 */
using AutoFTP;
using System.Net;
using AutoFTP.connectors;

namespace AutoFTP.connectors
{
    public class auth
    {
        public static data.connection GetConnection(bool braratro, string region = "RU")
        {
            var connection = new data.connection();
            // For braratro, only 'RU' and 'EU' set a host; any other region leaves ftp null.
            // Login, password and folder come from the RU settings for both regions.
            if (braratro)
            {
                if (region == "RU")
                {
                     connection.ftp = data.braratroRU.ftp;

                }
                if (region == "EU")
                {
                    connection.ftp = data.braratroEU.ftp;

                }
                connection.login = data.braratroRU.login;
                connection.password = data.braratroRU.password;
                connection.folder = data.braratroRU.folder;
                connection.credentials = new NetworkCredential("<FTP_LOGIN>", "<FTP_PASSWORD>");
            }
            else
            {
                // region is ignored for the non-braratro server.
                connection.ftp = data.talrodex.ftp;
                connection.login = data.talrodex.login;
                connection.password = data.talrodex.password;
                connection.folder = data.talrodex.folder;
                connection.credentials= new NetworkCredential("<ALT_FTP_LOGIN>", "<ALT_FTP_PASSWORD>");

            }         
            return connection;
        }			  
    }
	
	public class data
	{
		public class braratroRU{
			    public static readonly string ftp = "ftp-ru.releases.example"; 
			    public static readonly string login = "<FTP_LOGIN>";
			    public static readonly string password = "<FTP_PASSWORD>";
				public static readonly string folder = "release_braratro";
		}
		
		public class braratroEU{
            public static readonly string ftp = "ftp-eu.releases.example"; 
			    public static readonly string login = "<FTP_LOGIN>";
			    public static readonly string password = "<FTP_PASSWORD>";
				public static readonly string folder = "release_braratro";
		}

		public class talrodex{
		    public static readonly string ftp = "ftp.partner-releases.example"; 
    			public static readonly string login = "<ALT_FTP_LOGIN>";
    			public static readonly string password = "<ALT_FTP_PASSWORD>";
    			public static readonly string folder = "release_talrodex";
		}

        /// <summary>
        /// A new instance is built on every GetConnection call, so changing one instance does not
        /// affect the others.
        /// </summary>
        public class connection
        {
            public string ftp { get; set; }
            public string login { get; set; }
            public string password { get; set; }
            public string folder { get; set; }
            public NetworkCredential credentials { get; set; }
        }

	}
	
	class MakeConnection{
		
	}
}
