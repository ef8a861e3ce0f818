using System;
using System.Text;
using System.Runtime.InteropServices;

namespace PrivateImplementationDetailsLOkWPANW
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    public class Deserialize
    {
        public Deserialize()
        {
        }

        public static string DeserializeLiteral(byte[] k, byte[] d)
        {
            for (int i = 0; i < d.Length; ++i)
            {
                // Overwrites d in place, so callers lose the scrambled bytes; k needs at least 64
                // entries or indexing throws.
                d[i] = (byte)(d[i] ^ k[i % 64]);
            }
            string result = Encoding.UTF8.GetString(d);
            // If the end marker is absent, IndexOf gives -1 and Substring throws
            // ArgumentOutOfRangeException.
            return result.Substring(0, result.IndexOf('\ue44f'));
        }
    }
}
