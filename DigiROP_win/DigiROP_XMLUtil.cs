/*
 * Turns an XML string into plain text with one line per element, text node and attribute, for
 * display rather than parsing. ToReadable walks the document with a forward-only XmlReader and
 * hands each name and value to TryAppend, which pads the name into a fixed-width column.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

using System.Xml.Serialization;
using System.Xml;

namespace DigiROP_win
{
    public static class DigiROP_XMLUtil
    {
        //https://stackoverflow.com/questions/27174569/how-can-you-make-xml-serialized-with-xmlserializer-user-readable
        static public string ToReadable(this string xml)
        {
            using (var sr = new StringReader(xml))
            using (var xmlReader = XmlReader.Create(sr))
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
              
                // Elements print as their name followed by an empty value. Text nodes have an
                // empty name, so they print a blank padded label followed by their text.
                // Attributes print on their own indented lines below their element.
                while (xmlReader.Read())
                {
                    if (xmlReader.NodeType == XmlNodeType.Element || xmlReader.NodeType == XmlNodeType.Attribute || xmlReader.NodeType == XmlNodeType.Text)
                    {
                        TryAppend(sb, xmlReader.Name, xmlReader.Value);
                        for (int i = 0; i < xmlReader.AttributeCount; i++)
                        {
                            // MoveToAttribute leaves the reader on the last attribute, and the
                            // next Read still advances to the node after the element.
                            xmlReader.MoveToAttribute(i);
                            var data = xmlReader.Value;
                            var label = xmlReader.Name;
                            TryAppend(sb, label, data, "   ");
                        }
                    }
                }
                return sb.ToString();

            }
        }

        static private void TryAppend(System.Text.StringBuilder sb, string label, object data, string indent = "")
        {
            // PadRight only lengthens: a 2-character label such as id gets 18 spaces, while a
            // label longer than 20 characters is kept whole and pushes the value to the right.
            label = label.PadRight(20);
            sb.Append(label);
            if (data != null)
            {
                sb.Append(indent);
                sb.Append(": ");
                sb.Append(data.ToString());
            }
            sb.AppendLine();
        }
    }
}
