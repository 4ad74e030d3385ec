/*
 * Client configuration whose only behavior is constructing its HOPEClientConfig base with true.
 */
using HOPE.Util;

namespace DigiROP.Util
{
    public class DigiROPClientConfig : HOPEClientConfig
    {
        public DigiROPClientConfig() : base(true)
        {

        }
    }
}
