using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace ZALTANO
{
    /// <summary>
    /// Utility class for XML
    /// </summary>
    public static class XMLUtil
    {
        /// <summary>
        /// This is shared by all callers, so changing it affects every later call.
        /// </summary>
        public static Encoding encoding = Encoding.UTF8;

        /// <summary>
        /// Convert object to XML-document
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>the XML-document</returns>
        public static string ToXMLString(object obj) 
        {
            // Without this, StringWriter would report UTF-16 and the declaration would say so.
            StringWriter sw = new StringWriterUtf8(encoding);
            XmlSerializer x = new XmlSerializer(obj.GetType());
            x.Serialize(sw, obj);
            return sw.ToString();
        }

        /// <summary>
        /// Convert object to XML-document and write it to given file
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="obj"></param>
        public static void WriteXMLFile(string filename, object obj) 
        {
            StreamWriter sw = new StreamWriter(filename, false, encoding);
            try { sw.Write(ToXMLString(obj)); }
            finally { sw.Close(); }
        }

        /// <summary>
        /// Read an XML-document and convert it to an object
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="t"></param>
        /// <returns>Object</returns>
        public static object ReadXMLFile(string filename, Type t) 
        {
            object r = null;
            // A missing file returns null, but deserialization errors still throw.
            if (File.Exists(filename))
            {
                StreamReader sr = new StreamReader(filename, encoding); 
                try
                {
                    XmlSerializer x = new XmlSerializer(t);
                    r = x.Deserialize(sr);
                }
                finally { sr.Close(); }
            }
            return r;
        }

        /// <summary>
        /// Factory + deserializer
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static T Deserialize<T>(string filename) where T : class
        {
            T t = null;
            // An empty name or missing file returns null. The finally closes the reader even when
            // Deserialize throws.
            if (!String.IsNullOrEmpty(filename) && File.Exists(filename))
            {
                StreamReader sr = null;
                try
                {
                    // This uses StreamReader's own encoding detection, not the encoding field.
                    sr = new StreamReader(filename); 
                    XmlSerializer x = new XmlSerializer(typeof(T));
                    object o = x.Deserialize(sr);
                    t = o as T;
                    return t;
                }
                finally
                {
                    if (sr != null)
                        sr.Close();
                }
            }
            else
                return t;
        }

        /// <summary>
        /// Factory + deserializer from string
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="s"></param>
        /// <returns></returns>
        public static T DeserializeString<T>(string s) where T : class
        {
            StringReader sr = new StringReader(s);
            XmlSerializer x = new XmlSerializer(typeof(T));
            object o = x.Deserialize(sr);
            T t = o as T;
            sr.Close();
            return t;
        }
    } // Of class 'XMLUtil'
}
