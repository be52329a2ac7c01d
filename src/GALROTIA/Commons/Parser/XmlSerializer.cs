using System;
using System.IO;
using System.Text;

#pragma warning disable 1635

namespace GALROTIA.Commons.Parser
{
    /// <summary>
    /// Saves and loads objects as XML files (UTF-8).
    /// </summary>
    public class XmlSerializer
    {
        public void save(object obj, Type type, string path)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(type);
            using (StreamWriter writer = new StreamWriter(path, false, Encoding.UTF8))
            {
                serializer.Serialize(writer, obj);
            }
        }

        public object load(Type type, string path)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(type);
            using (StreamReader reader = new StreamReader(path, Encoding.UTF8))
            {
                return serializer.Deserialize(reader);
            }
        }
    }
}
