/*
 * Fetches the XML from a server's /resto/get_server_info.jsp page and reads serverName, version,
 * serverState, edition, isPresent and computerName from its root r element. Server takes its
 * endpoint from connection and ServerInfo.http, while MassServer takes it as parameters; both
 * write the values into the shared static ServerInfo fields and also call
 * GetInfoXml.GetEditionServer for ServerInfo.type. MassServerCSV fills a caller-supplied item
 * instead of the statics. SaveToCsv turns a list of objects into semicolon-separated lines under a
 * header of property names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;

namespace CLEAR.core.Office
{
    class Check
    {
        /// <summary>
        /// Returns true once the values are stored and false on any exception. The same catch
        /// handles network errors, malformed XML and missing child elements.
        /// </summary>
        public static bool Server()
        {
            try
            {

                Logs.Write("Check", "GET DATA: url - " + connection.ip + ", port - " + connection.port + ", http - " + ServerInfo.http + ", login - " + connection.login + ", iDid - " + connection.id, "INFO");
                Logs.Write("Check", "LOAD DATA FROM: " + ServerInfo.http + "://" + connection.ip + ":" + connection.port + "/resto/get_server_info.jsp?encoding=UTF-8", "INFO");

                // Загружаем Xml
                XmlDocument doc = new XmlDocument();
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ServerInfo.http + "://" + connection.ip + ":" + connection.port + "/resto/get_server_info.jsp?encoding=UTF-8");
                // HttpWebRequest.Timeout is in milliseconds, so checkTimeout is read as
                // milliseconds and limits GetResponse.
                request.Timeout = stg.settingsCore.checkTimeout;
                using (Stream stream = ((HttpWebResponse)request.GetResponse()).GetResponseStream())
                {
                    // Компилируем Xml из потока
                    XmlTextReader reader = new XmlTextReader(stream);
                    // With no resolver, external DTDs or entities referenced by the response are
                    // not fetched while the document loads.
                    reader.XmlResolver = null;

                    doc.Load(reader);
                }

                // Проходимся по тегу r для поиска необходимых элементов
                XmlNodeList nodeList = doc.DocumentElement.SelectNodes("/r");
                // This is a second HTTP request, to the login page. Its result is null when that
                // page matches neither marker or cannot be loaded, and that null is still copied
                // into ServerInfo.type.
                string edition = GetInfoXml.GetEditionServer(new Connection() { url = connection.ip, port = connection.port, http = ServerInfo.http });

                // SelectNodes("/r") matches only the document root, and only if it is named r, so
                // the loop runs once or not at all. If the root has another name, ServerInfo is
                // left unchanged but true is still returned. A missing child makes node[...] null
                // and throws, which leaves the fields already assigned with their new values.
                foreach (XmlNode node in nodeList)
                {
                    ServerInfo.ServerName = node["serverName"].InnerText;
                    ServerInfo.VersionRaw = node["version"].InnerText;
                    ServerInfo.serverState = node["serverState"].InnerText;
                    ServerInfo.edition = node["edition"].InnerText;
                    ServerInfo.isPresent = node["isPresent"].InnerText;
                    ServerInfo.ComputerName = node["computerName"].InnerText;
                    ServerInfo.type = edition;
                }

                Logs.Write("Check", "Update success", "INFO");
                return true;

            }
            catch (Exception e)
            {
                // The work may run off the UI thread, so the box is shown through the dispatcher.
                // Invoke waits until the user closes it, and only then is the error logged.
                System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    System.Windows.MessageBox.Show(System.Windows.Application.Current.MainWindow, "Check error:\r\n" + e.Message, "Ошибка проверки", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                }));
                Logs.Write("Check", e.Message, "DEBUG", e.StackTrace);
                return false;
            }
        }
        /// <summary>
        /// The endpoint comes from the arguments, and nothing is logged or shown on failure. It
        /// still writes the static ServerInfo fields, so with several calls the last one to finish
        /// decides what ServerInfo holds.
        /// </summary>
        public static bool MassServer(string ip, string port, string http)
        {
            try
            {
                // Загружаем Xml
                XmlDocument doc = new XmlDocument();
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(http + "://" + ip + ":" + port + "/resto/get_server_info.jsp?encoding=UTF-8");

                request.Timeout = stg.settingsCore.checkTimeout;

                using (Stream stream = ((HttpWebResponse)request.GetResponse()).GetResponseStream())
                {
                    // Компилируем Xml из потока
                    XmlTextReader reader = new XmlTextReader(stream);
                    reader.XmlResolver = null;

                    doc.Load(reader);
                }

                // Проходимся по тегу r для поиска необходимых элементов
                XmlNodeList nodeList = doc.DocumentElement.SelectNodes("/r");
                string edition = GetInfoXml.GetEditionServer(new Connection() { url = ip, port = port, http = http });
                foreach (XmlNode node in nodeList)
                {
                    ServerInfo.ServerName = node["serverName"].InnerText;
                    ServerInfo.VersionRaw = node["version"].InnerText;
                    ServerInfo.serverState = node["serverState"].InnerText;
                    ServerInfo.edition = node["edition"].InnerText;
                    ServerInfo.isPresent = node["isPresent"].InnerText;
                    ServerInfo.ComputerName = node["computerName"].InnerText;
                    ServerInfo.type = edition;
                }
                return true;

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The same item instance is returned on success and on failure. After a failure it keeps
        /// whatever fields were set before the exception. isPresent is not copied here.
        /// </summary>
        public static getServerInfoCSV MassServerCSV(string ip, string port, string http, getServerInfoCSV item)
        {
            try
            {
                // Загружаем Xml
                XmlDocument doc = new XmlDocument();
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(http + "://" + ip + ":" + port + "/resto/get_server_info.jsp?encoding=UTF-8");
                request.Timeout = stg.settingsCore.checkTimeout;
                using (Stream stream = ((HttpWebResponse)request.GetResponse()).GetResponseStream())
                {
                    // Компилируем Xml из потока
                    XmlTextReader reader = new XmlTextReader(stream);
                    reader.XmlResolver = null;
                    doc.Load(reader);
                }
                XmlNodeList nodeList = doc.DocumentElement.SelectNodes("/r");
                GetInfoXml.GetEditionServer(new Connection() { url = ip, port = port });
                foreach (XmlNode node in nodeList)
                {
                    item.name_server = node["serverName"].InnerText;
                    item.version = node["version"].InnerText;
                    item.status = node["serverState"].InnerText;
                    item.edition = node["edition"].InnerText;
                    item.computerName = node["computerName"].InnerText;
                }
                return item;
            }
            catch (Exception e)
            {
                Logs.Write("Check", e.Message, "DEBUG", e.StackTrace);
                return item;
            }
        }
        /// <summary>
        /// The header lists T's property names from TypeDescriptor. Each row looks those names up
        /// by reflection on the row's own runtime type. Values are joined with ';' without quoting,
        /// and null values become empty fields. For example, properties a and b give the header
        /// "a;b" and a row "1;x".
        /// </summary>
        private static void SaveToCsv<T>(List<T> reportData, string path)
        {
            try
            {
                var lines = new List<string>();
                IEnumerable<PropertyDescriptor> props = TypeDescriptor.GetProperties(typeof(T)).OfType<PropertyDescriptor>();
                var header = string.Join(";", props.ToList().Select(x => x.Name));
                lines.Add(header);

                // Splitting the header again to recover the names only works while no property
                // name contains ';'.
                var valueLines = reportData.Select(row => string.Join(";", header.Split(';').Select(a => row.GetType().GetProperty(a).GetValue(row, null))));
                lines.AddRange(valueLines);

                if (!File.Exists(path))
                {
                    File.Create(path).Close();
                }

                // WriteAllLines replaces any content already in the file rather than appending,
                // and writes UTF-8.
                File.WriteAllLines(path, lines.ToArray(), Encoding.UTF8);
            }
            catch (Exception e)
            {
                // Failures are only logged, and the caller cannot tell that the file was not
                // written.
                Logs.Write("Check", e.Message, "DEBUG", e.StackTrace);
            }
        }

    }
}
