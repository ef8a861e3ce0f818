extern alias Part002;
extern alias Part005;

using System;
using System.Text;
using Xunit;

public class DeserializeLiteralTests
{
    static readonly byte[] Key = Encoding.ASCII.GetBytes("The sixty-four byte key used by the test to scramble its literal");

    /// <summary>
    /// Both aliases expose the same namespace and type, so part only selects which assembly runs;
    /// any value other than 002 goes to Part005.
    /// </summary>
    static string DeserializeLiteral(string part, byte[] key, byte[] data) => part == "002"
        ? Part002::PrivateImplementationDetailsLOkWPANW.Deserialize.DeserializeLiteral(key, data)
        : Part005::PrivateImplementationDetailsLOkWPANW.Deserialize.DeserializeLiteral(key, data);

    [Theory]
    [InlineData("002")]
    [InlineData("005")]
    public void RepeatsTheKeyAndStopsAtTheEndMarker(string part)
    {
        byte[] scrambled =
        {
            16, 13, 22, 69, 1, 0, 25, 24, 16, 87, 3, 11, 85, 30, 73, 22, 28, 6, 4, 76, 75, 9, 22, 78, 18, 83,
            0, 10, 79, 23, 30, 72, 84, 28, 13, 65, 0, 69, 7, 28, 69, 84, 28, 73, 11, 23, 11, 76, 11, 13, 25, 23,
            0, 11, 13, 7, 69, 76, 2, 17, 28, 82, 19, 9, 36, 13, 4, 84, 0, 71, 150, 229, 246, 89, 7, 6, 25,
        };

        // The expected 70-character result is longer than the 64-byte key, so decoding must
        // continue past the last key byte.
        Assert.Equal("Deserialized literal long enough that the sixty-four byte key repeats.", DeserializeLiteral(part, Key, scrambled));
        // A three-byte input must throw ArgumentOutOfRangeException instead of returning text.
        Assert.Throws<ArgumentOutOfRangeException>(() => DeserializeLiteral(part, Key, new byte[] { 16, 13, 22 }));
    }
}
