using CLEAR.core.Office;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace CLEAR.core.OfficeScripts
{
    public class licenseUpdateV2
    {
        public List<Licenses> licenses = new List<Licenses>();
        public List<Licenses> licensesOld = new List<Licenses>();
        public List<LicenseNames> licenseNames = new List<LicenseNames>();
        public List<LicenseInfo> licenseInfoOld = new List<LicenseInfo>();
        public List<LicenseInfo> licenseInfo = new List<LicenseInfo>();
        public List<string> names = new List<string>();
        public List<string> oldid = new List<string>();
        public List<string> newid = new List<string>();

        public string licread(string csv)
        {
            XmlDocument value = new XmlDocument();
            value.LoadXml(csv);
            XmlElement documentElement = value.DocumentElement;
            if (documentElement != null)
            {
                foreach (XmlNode childNode in documentElement)
                {
                    foreach (XmlNode childNode2 in childNode.ChildNodes)
                    {
                        string companyName = null;
                        string organizationId = null;
                        string crmOrganizationId = null;
                        string generated = null;
                        string expiration = null;
                        string serialNumber = null;
                        string hwId = null;
                        foreach (XmlNode childNode3 in childNode2.ChildNodes)
                        {
                            if (childNode3.Name == "companyName")
                            {
                                companyName = childNode3.InnerText;
                            }
                            if (childNode3.Name == "organizationId")
                            {
                                organizationId = childNode3.InnerText;
                            }
                            if (childNode3.Name == "crmOrganizationId")
                            {
                                crmOrganizationId = childNode3.InnerText;
                            }
                            if (childNode3.Name == "generated")
                            {
                                generated = childNode3.InnerText;
                            }
                            if (childNode3.Name == "expiration")
                            {
                                expiration = childNode3.InnerText;
                            }
                            if (childNode3.Name == "serialNumber")
                            {
                                serialNumber = childNode3.InnerText;
                            }
                            if (childNode3.Name == "hwId")
                            {
                                hwId = childNode3.InnerText;
                            }
                            if (childNode3.Name == "restrictionsByModule")
                            {
                                System.Xml.Linq.XElement xElement = System.Xml.Linq.XDocument.Parse("<restrictionsByModule>" + childNode3.InnerXml + "</restrictionsByModule>").Root;
                                foreach (KeyValuePair<string, System.Xml.Linq.XElement> item in xElement.Elements("k")
                                             .Zip(xElement.Elements("v"), (k, s) => new KeyValuePair<string, System.Xml.Linq.XElement>(k.Value, s))
                                             .ToDictionary(x => x.Key, x => x.Value))
                                {
                                    string key = item.Key;
                                    string from = null;
                                    string to = null;
                                    string connectionsCount = null;
                                    try
                                    {
                                        foreach (System.Xml.Linq.XElement item2 in item.Value.Elements("v"))
                                        {
                                            foreach (System.Xml.Linq.XElement item3 in item2.Elements("threshold"))
                                            {
                                                foreach (System.Xml.Linq.XElement item4 in item3.Elements("list"))
                                                {
                                                    foreach (System.Xml.Linq.XElement item5 in item4.Elements("i"))
                                                    {
                                                        from = item5.Element("from").Value;
                                                        to = item5.Element("to").Value;
                                                        connectionsCount = item5.Element("connectionsCount").Value;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    licenses.Add(new Licenses
                                    {
                                        id = key,
                                        @from = from,
                                        to = to,
                                        connectionsCount = connectionsCount
                                    });
                                }
                            }
                            if (!(childNode3.Name == "moduleNames"))
                            {
                                continue;
                            }
                            System.Xml.Linq.XElement xElement2 = System.Xml.Linq.XDocument.Parse("<moduleNames>" + childNode3.InnerXml + "</moduleNames>").Root;
                            foreach (KeyValuePair<string, string> item6 in xElement2.Elements("k")
                                         .Zip(xElement2.Elements("v"), (k, s) => new KeyValuePair<string, string>(k.Value, s.Value))
                                         .ToDictionary(x => x.Key, x => x.Value))
                            {
                                licenseNames.Add(new LicenseNames
                                {
                                    id = item6.Key,
                                    name = item6.Value
                                });
                                names.Add(item6.Value);
                            }
                        }
                        if (serialNumber != null)
                        {
                            licenseInfo.Add(new LicenseInfo
                            {
                                hwId = hwId,
                                companyName = companyName,
                                organizationId = organizationId,
                                crmOrganizationId = crmOrganizationId,
                                generated = generated,
                                expiration = expiration,
                                serialNumber = serialNumber
                            });
                        }
                    }
                }
            }
            return ShowList();
        }

        public string ShowList()
        {
            string text = "";
            try
            {
                foreach (LicenseInfo item in licenseInfo)
                {
                    string text2 = null;
                    string text3 = null;
                    try
                    {
                        text2 = item.generated.Substring(0, 10);
                    }
                    catch
                    {
                        text2 = item.generated;
                    }
                    try
                    {
                        text3 = item.expiration.Substring(0, 10);
                    }
                    catch
                    {
                        text3 = item.expiration;
                    }
                    text += "CompanyName - " + item.companyName + "\rUID - " + item.serialNumber + "\rCRMID - " + item.crmOrganizationId + "\rgenerated - " + text2 + "\rexpiration - " + text3 + "\r  \r";
                }
                List<Licenses> list = licenses;
                List<LicenseNames> list2 = licenseNames;
                List<Licenses> list3 = new List<Licenses>();
                if (list.Count > 1)
                {
                    foreach (Licenses item2 in list)
                    {
                        foreach (LicenseNames item3 in list2)
                        {
                            if (item3 != null && item3.name != null && item2.id == item3.id && item2.from != null && item2.to != null)
                            {
                                Licenses found = list3.FirstOrDefault((Licenses x) => x.name == item3.name);
                                if (found != null)
                                {
                                    found.id += ", " + item2.id;
                                    break;
                                }
                                string from = null;
                                string to = null;
                                try
                                {
                                    from = item2.from.Substring(0, 10);
                                }
                                catch
                                {
                                    from = item2.from;
                                }
                                try
                                {
                                    to = item2.to.Substring(0, 10);
                                }
                                catch
                                {
                                    to = item2.to;
                                }
                                list3.Add(new Licenses
                                {
                                    name = item3.name,
                                    id = item2.id,
                                    connectionsCount = item2.connectionsCount,
                                    @from = from,
                                    to = to
                                });
                                break;
                            }
                        }
                    }
                }
                else
                {
                    text += lang.language.NotHaveAnyLicense;
                }
                text += "Name | ID | ConnectionsCount | From | To \r";
                foreach (Licenses item5 in list3)
                {
                    text = text + item5.name + " | " + item5.id + " | " + item5.connectionsCount + " | " + item5.from + " | " + item5.to + "\r";
                }
            }
            catch (Exception ex)
            {
                text = text + "ERROR! " + ex.Message + "\r";
                Logs.Write("LicenseUpdate", ex.Message, "ERROR", ex.StackTrace);
            }
            return text;
        }
    }
}
