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
            XmlDocument document = new XmlDocument();
            document.LoadXml(csv);
            XmlElement documentElement = document.DocumentElement;
            if (documentElement != null)
            {
                foreach (XmlNode childNode in documentElement)
                {
                    foreach (XmlNode licenseNode in childNode.ChildNodes)
                    {
                        string companyName = null;
                        string organizationId = null;
                        string crmOrganizationId = null;
                        string generated = null;
                        string expiration = null;
                        string serialNumber = null;
                        string hwId = null;
                        foreach (XmlNode field in licenseNode.ChildNodes)
                        {
                            if (field.Name == "companyName")
                            {
                                companyName = field.InnerText;
                            }
                            if (field.Name == "organizationId")
                            {
                                organizationId = field.InnerText;
                            }
                            if (field.Name == "crmOrganizationId")
                            {
                                crmOrganizationId = field.InnerText;
                            }
                            if (field.Name == "generated")
                            {
                                generated = field.InnerText;
                            }
                            if (field.Name == "expiration")
                            {
                                expiration = field.InnerText;
                            }
                            if (field.Name == "serialNumber")
                            {
                                serialNumber = field.InnerText;
                            }
                            if (field.Name == "hwId")
                            {
                                hwId = field.InnerText;
                            }
                            if (field.Name == "restrictionsByModule")
                            {
                                System.Xml.Linq.XElement restrictions = System.Xml.Linq.XDocument.Parse("<restrictionsByModule>" + field.InnerXml + "</restrictionsByModule>").Root;
                                foreach (KeyValuePair<string, System.Xml.Linq.XElement> item in restrictions.Elements("k")
                                             .Zip(restrictions.Elements("v"), (k, s) => new KeyValuePair<string, System.Xml.Linq.XElement>(k.Value, s))
                                             .ToDictionary(x => x.Key, x => x.Value))
                                {
                                    string key = item.Key;
                                    string from = null;
                                    string to = null;
                                    string connectionsCount = null;
                                    try
                                    {
                                        foreach (System.Xml.Linq.XElement value in item.Value.Elements("v"))
                                        {
                                            foreach (System.Xml.Linq.XElement threshold in value.Elements("threshold"))
                                            {
                                                foreach (System.Xml.Linq.XElement list in threshold.Elements("list"))
                                                {
                                                    foreach (System.Xml.Linq.XElement entry in list.Elements("i"))
                                                    {
                                                        from = entry.Element("from").Value;
                                                        to = entry.Element("to").Value;
                                                        connectionsCount = entry.Element("connectionsCount").Value;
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
                                        from = from,
                                        to = to,
                                        connectionsCount = connectionsCount
                                    });
                                }
                            }
                            if (!(field.Name == "moduleNames"))
                            {
                                continue;
                            }
                            System.Xml.Linq.XElement moduleNames = System.Xml.Linq.XDocument.Parse("<moduleNames>" + field.InnerXml + "</moduleNames>").Root;
                            foreach (KeyValuePair<string, string> moduleName in moduleNames.Elements("k")
                                         .Zip(moduleNames.Elements("v"), (k, s) => new KeyValuePair<string, string>(k.Value, s.Value))
                                         .ToDictionary(x => x.Key, x => x.Value))
                            {
                                licenseNames.Add(new LicenseNames
                                {
                                    id = moduleName.Key,
                                    name = moduleName.Value
                                });
                                names.Add(moduleName.Value);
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
                    string generated = null;
                    string expiration = null;
                    try
                    {
                        generated = item.generated.Substring(0, 10);
                    }
                    catch
                    {
                        generated = item.generated;
                    }
                    try
                    {
                        expiration = item.expiration.Substring(0, 10);
                    }
                    catch
                    {
                        expiration = item.expiration;
                    }
                    text += "CompanyName - " + item.companyName + "\rUID - " + item.serialNumber + "\rCRMID - " + item.crmOrganizationId + "\rgenerated - " + generated + "\rexpiration - " + expiration + "\r  \r";
                }
                List<Licenses> modules = new List<Licenses>();
                if (licenses.Count > 1)
                {
                    foreach (Licenses license in licenses)
                    {
                        foreach (LicenseNames licenseName in licenseNames)
                        {
                            if (licenseName != null && licenseName.name != null && license.id == licenseName.id && license.from != null && license.to != null)
                            {
                                Licenses found = modules.FirstOrDefault(x => x.name == licenseName.name);
                                if (found != null)
                                {
                                    found.id += ", " + license.id;
                                    break;
                                }
                                string from = null;
                                string to = null;
                                try
                                {
                                    from = license.from.Substring(0, 10);
                                }
                                catch
                                {
                                    from = license.from;
                                }
                                try
                                {
                                    to = license.to.Substring(0, 10);
                                }
                                catch
                                {
                                    to = license.to;
                                }
                                modules.Add(new Licenses
                                {
                                    name = licenseName.name,
                                    id = license.id,
                                    connectionsCount = license.connectionsCount,
                                    from = from,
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
                foreach (Licenses module in modules)
                {
                    text = text + module.name + " | " + module.id + " | " + module.connectionsCount + " | " + module.from + " | " + module.to + "\r";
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
