using System;
using System.IO;
using System.Xml;

namespace maxutil
{
    /// <summary>
    /// Named string settings kept in a plain XML file: read at construction when the file exists,
    /// written again on every set.
    /// </summary>
    public class XMLParametersHolder
    {
        private string fileName;
        private XmlDocument doc = new XmlDocument();

        public XMLParametersHolder(string fileName)
        {
            this.fileName = fileName;
            if (File.Exists(fileName))
                doc.Load(fileName);
            else
                doc.AppendChild(doc.CreateElement("parameters"));
        }

        /// <summary>
        /// The stored string, or null when the name was never set.
        /// </summary>
        public string getStrParam(string name)
        {
            XmlElement param = findParam(name);
            return (param == null) ? null : param.InnerText;
        }

        public bool getBoolParam(string name, bool defaultValue)
        {
            string s = getStrParam(name);
            return (s == null) ? defaultValue : bool.Parse(s);
        }

        public void setParam(string name, string value)
        {
            XmlElement param = findParam(name);
            if (param == null)
            {
                param = doc.CreateElement("param");
                param.SetAttribute("name", name);
                doc.DocumentElement.AppendChild(param);
            }
            param.InnerText = value;
            doc.Save(fileName);
        }

        public void setParam(string name, bool value)
        {
            setParam(name, value.ToString());
        }

        private XmlElement findParam(string name)
        {
            foreach (XmlElement param in doc.DocumentElement.GetElementsByTagName("param"))
            {
                if (param.GetAttribute("name") == name)
                    return param;
            }
            return null;
        }
    }
}
