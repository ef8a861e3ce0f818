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
    /// XORs d in place with a 64-byte repeating key, so callers lose the input; k needs at least 64
    /// bytes.
    /// </summary>
    public static string DeserializeLiteral(byte[] k, byte[] d)
    {
      for (int index = 0; index < d.Length; ++index)
        d[index] = (byte) (d[index] ^ k[index % 64]);
      string lower = Encoding.UTF8.GetString(d);
      // Throws when the end marker is missing.
      return lower.Substring(0, lower.IndexOf('\uE44F'));
    }
  }
}
