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

        public static string DeserializeLiteral(byte[] key, byte[] data)
        {
            for (int i = 0; i < data.Length; ++i)
            {
                // Overwrites data in place, so callers lose the scrambled bytes; key needs at least
                // 64 entries or indexing throws.
                data[i] = (byte)(data[i] ^ key[i % 64]);
            }
            string result = Encoding.UTF8.GetString(data);
            // If the end marker is absent, IndexOf gives -1 and Substring throws
            // ArgumentOutOfRangeException.
            return result.Substring(0, result.IndexOf('\ue44f'));
        }
    }
}
