using System;
using System.Text;
using PrivateImplementationDetailsLOkWPANW;

// ASCII gives one byte per character, so this 64-character key yields 64 bytes.
byte[] key = Encoding.ASCII.GetBytes("Example key of exactly sixty-four bytes for the console program!");
byte[] scrambled = { 13, 29, 13, 1, 31, 76, 3, 82, 4, 8, 89, 84, 7, 3, 0, 0, 0, 0, 14, 4, 0, 28, 14, 157, 248, 247 };

Console.WriteLine(Deserialize.DeserializeLiteral(key, scrambled));
