/*
 * A StringWriter whose Encoding property reports UTF-8 by default, or the encoding given to its
 * constructor; only that reported value changes.
 */
using System.IO;
using System.Text;

namespace ZALTANO
{
    public class StringWriterUtf8 : StringWriter
    {
        private Encoding m_encoding = Encoding.UTF8;

        public StringWriterUtf8()
        {
        }

        public StringWriterUtf8(Encoding e)
        {
            m_encoding = e;
        }

        public override Encoding Encoding
        {
            get { return m_encoding; }
        }
    } // Of class 'StringWriterUtf8'
}
