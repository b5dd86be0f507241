using System;
using System.IO;
using System.Xml;

namespace TubeAmplify
{
    /// <summary>
    /// The user's settings, kept in an XML file in the user's application data, read and written
    /// by node path such as "settings/KeywordGridColumn".
    /// </summary>
    public static class MRU
    {
        private static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TubeAmplify", "settings.xml");

        private static XmlDocument Load()
        {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(FilePath))
            {
                doc.Load(FilePath);
            }
            return doc;
        }

        /// <summary>
        /// The text of the node at path, or "" when the file or the node does not exist yet.
        /// </summary>
        public static string GetTag(string path)
        {
            return Load().SelectSingleNode(path)?.InnerText ?? "";
        }

        /// <summary>
        /// Sets the text of the node at path, creating the file and the nodes that are missing.
        /// </summary>
        public static void SetTag(string path, string value)
        {
            XmlDocument doc = Load();
            XmlNode node = doc;
            foreach (string name in path.Split('/'))
            {
                node = node.SelectSingleNode(name) ?? node.AppendChild(doc.CreateElement(name));
            }
            node.InnerText = value;
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            doc.Save(FilePath);
        }
    }
}
