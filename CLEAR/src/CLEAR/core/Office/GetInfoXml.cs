/*
 * Queries a server's /resto pages for identifying details. GetEditionServer looks for brand
 * markers in the login page HTML. The other getters read the get_server_info.jsp XML and first
 * call CheckHttp to choose http or https. They report failure by returning null, or an empty list
 * from GetInfo, instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Net;
using System.IO;

namespace CLEAR.core.Office
{
    public class GetInfoXml
    {
        /// <summary>
        /// The result is decided by case-sensitive substring matches on the HTML. If both markers
        /// appear, "talrodex" wins because it is checked last. If neither appears, or the download
        /// fails, the result is null.
        /// </summary>
        public static string GetEditionServer(Connection item)
        {
            string edition = null;

            try
            {
                // A null item.http gives a URL starting with "://", which makes the download throw
                // and the method return null.
                string url = item.http + "://" + item.url + ":" + item.port + "/resto/login.jsp";
                string html;

                using (WebClient wc = new WebClient())
                {
                    html = wc.DownloadString(url);
                }

                if (html.Contains("braratro"))
                {
                    edition = "braratro";
                }
                if (html.Contains("Talrodex"))
                {
                    edition = "talrodex";
                }

                return edition;
            }
            catch (Exception) { }
            return edition;
        }

        /// <summary>
        /// Each r node adds four labelled lines ending in a newline. The result is null when the
        /// request fails, and an empty list when parsing fails or the root is not r.
        /// </summary>
        public static List<string> GetInfo(string url, string port)
        {
            List<string> list = new List<string>();
            try
            {
                // When CheckHttp finds neither scheme it returns null. The info URL then starts
                // with "://", WebRequest.Create throws, and the inner catch returns null.
                string http = CheckHttp(url, port);

                XmlDocument doc = new XmlDocument();
                string infoUrl = http + "://" + url + ":" + port + "/resto/get_server_info.jsp?encoding=UTF-8";
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(infoUrl);
                    request.Timeout = stg.settingsCore.checkTimeout;
                    using (System.IO.Stream stream = ((HttpWebResponse)request.GetResponse()).GetResponseStream())
                    {
                        XmlTextReader reader = new XmlTextReader(stream);
                        reader.XmlResolver = null;

                        doc.Load(reader);

                    }
                }
                catch (Exception ex)
                {
                    Logs.Write("GetInfo", infoUrl, "INFO");
                    Logs.Write("GetInfo", ex.Message, "DEBUG", ex.StackTrace);
                    return null;
                }

                // Проходимся по тегу r для поиска необходимых элементов
                XmlNodeList nodeList = doc.DocumentElement.SelectNodes("/r");

                
                foreach (XmlNode node in nodeList)
                {
                    // All four values are read before any Add, so a missing element throws before
                    // anything from that node reaches the list, and the outer catch returns the
                    // list as it stands.
                    string name = node["serverName"].InnerText;
                    string version = node["version"].InnerText;
                    string state = node["serverState"].InnerText;
                    string edition = node["edition"].InnerText;

                    list.Add("Имя сервера: " + name + Environment.NewLine);
                    list.Add("Версия braratro: " + version + Environment.NewLine);
                    list.Add("Статус сервера: " + state + Environment.NewLine);
                    list.Add("Тип: " + edition + Environment.NewLine);
                }
            }
            catch (Exception) { }
            return list;
        }
        /// <summary>
        /// Returns the serverName text, or null if the request, the parse or the element lookup
        /// fails.
        /// </summary>
        public static string GetName(string url, string port)
        {
            string name = null;
            try
            {
                string http = CheckHttp(url, port);

                XmlDocument doc = new XmlDocument();
                string infoUrl = http + "://" + url + ":" + port + "/resto/get_server_info.jsp?encoding=UTF-8";
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(infoUrl);
                    request.Timeout = stg.settingsCore.checkTimeout;
                    using (System.IO.Stream stream = ((HttpWebResponse)request.GetResponse()).GetResponseStream())
                    {
                        XmlTextReader reader = new XmlTextReader(stream);
                        reader.XmlResolver = null;

                        doc.Load(reader);

                    }
                }
                catch (Exception ex)
                {
                    Logs.Write("GetName", infoUrl, "INFO");
                    Logs.Write("GetName", ex.Message, "DEBUG", ex.StackTrace);
                    return null;
                }

                // Проходимся по тегу r для поиска необходимых элементов
                XmlNodeList nodeList = doc.DocumentElement.SelectNodes("/r");

                foreach (XmlNode node in nodeList)
                {
                    name = node["serverName"].InnerText;
                }
            }
            catch (Exception) { }
            return name;
        }
        /// <summary>
        /// The same fetch and parse as GetName, returning the version text exactly as it appears in
        /// the XML, or null on any failure.
        /// </summary>
        public static string GetVersion(string url, string port)
        {
            string version = null;
            try
            {
                string http = CheckHttp(url, port);

                XmlDocument doc = new XmlDocument();
                string infoUrl = http + "://" + url + ":" + port + "/resto/get_server_info.jsp?encoding=UTF-8";
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(infoUrl);
                    request.Timeout = stg.settingsCore.checkTimeout;
                    using (System.IO.Stream stream = ((HttpWebResponse)request.GetResponse()).GetResponseStream())
                    {
                        XmlTextReader reader = new XmlTextReader(stream);
                        reader.XmlResolver = null;

                        doc.Load(reader);

                    }
                }
                catch (Exception ex)
                {
                    Logs.Write("GetName", infoUrl, "INFO");
                    Logs.Write("GetName", ex.Message, "DEBUG", ex.StackTrace);
                    return null;
                }

                // Проходимся по тегу r для поиска необходимых элементов
                XmlNodeList nodeList = doc.DocumentElement.SelectNodes("/r");

                foreach (XmlNode node in nodeList)
                {
                    version = node["version"].InnerText;
                }
            }
            catch (Exception) { }
            return version;
        }
        /// <summary>
        /// Each scheme is tested by opening the info page and disposing the stream unread.
        /// WebClient throws on connection errors and non-success statuses, so for example a 404
        /// over http falls through to the https attempt. The checkTimeout setting is not applied to
        /// these probes.
        /// </summary>
        public static string CheckHttp(string url, string port)
        {
            try
            {
                using (var client = new WebClient())
                using (client.OpenRead("http://" + url + ":" + port + "/resto/get_server_info.jsp?encoding=UTF-8"))
                {
                    return "http";
                }
            }
            catch
            {
                try
                {
                    using (var client = new WebClient())
                    using (client.OpenRead("https://" + url + ":" + port + "/resto/get_server_info.jsp?encoding=UTF-8"))
                    {
                        return "https";
                    }
                }
                catch { }
                return null;
            }
        }
        /// <summary>
        /// Unlike the other getters, this one lets XmlDocument.Load fetch the URL itself, so
        /// checkTimeout does not apply and any failure, including a null scheme, returns null.
        /// </summary>
        public static string GetEdition(string url, string port)
        {
            string edition = null;
            try
            {
                string http = CheckHttp(url, port);

                XmlDocument doc = new XmlDocument();
                doc.Load(http + "://" + url + ":" + port + "/resto/get_server_info.jsp?encoding=UTF-8");

                // Проходимся по тегу r для поиска необходимых элементов
                XmlNodeList nodeList = doc.DocumentElement.SelectNodes("/r");

                foreach (XmlNode node in nodeList)
                {
                    edition = node["edition"].InnerText;
                }
            }
            catch (Exception)
            {
                return null;
            }
            return edition;
        }
    }
}
