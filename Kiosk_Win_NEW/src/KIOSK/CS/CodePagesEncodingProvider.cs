/*
 * An EncodingProvider whose two GetEncoding overrides return null for every code page number and
 * name.
 */
using System.Text;

namespace KIOSK.CS
{
    public sealed class CodePagesEncodingProvider : EncodingProvider
    {
        public override Encoding GetEncoding(int codepage)
        {
            return null;
        }

        public override Encoding GetEncoding(string name)
        {
            return null;
        }
    }
}
