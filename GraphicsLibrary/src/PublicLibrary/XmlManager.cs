/*
 * Wraps one XmlDocument: LoadXmlFile must run before GetElementsByTagName can return anything from
 * the file.
 */
using System.Xml;

namespace PublicLibrary
{
    public class XmlManager
    {
        private readonly XmlDocument document = new XmlDocument();

        public void LoadXmlFile(string path)
        {
            document.Load(path);
        }

        public XmlNodeList GetElementsByTagName(string name)
        {
            return document.GetElementsByTagName(name);
        }
    }
}
