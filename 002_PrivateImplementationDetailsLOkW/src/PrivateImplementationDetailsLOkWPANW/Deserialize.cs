using System;
using System.Runtime.InteropServices;
using System.Text;

namespace PrivateImplementationDetailsLOkWPANW
{
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  public class Deserialize
  {
    public Deserialize()
    {
    }

    /// <summary>
    /// XORs data in place with a 64-byte repeating key, so callers lose the input; key needs at least
    /// 64 bytes.
    /// </summary>
    public static string DeserializeLiteral(byte[] key, byte[] data)
    {
      for (int index = 0; index < data.Length; ++index)
        data[index] = (byte) (data[index] ^ key[index % 64]);
      string result = Encoding.UTF8.GetString(data);
      // Throws when the end marker is missing.
      return result.Substring(0, result.IndexOf('\uE44F'));
    }
  }
}
