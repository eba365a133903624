/*
 * Checks ConvertToString on NFC text records built byte by byte: a status byte whose low bits give
 * the language code's length and whose high bit selects UTF-16 over UTF-8, the ASCII language
 * code, then the text.
 */
using System.Linq;
using System.Text;
using Android.Nfc;
using migapp;
using Xunit;

namespace MIGApp.Tests
{
    // Decoding the text record of an NFC tag (Extensions.ConvertToString).
    public class NdefTests
    {
        static NdefRecord Record(byte status, string lang, byte[] body)
        {
            return new NdefRecord(new[] { status }.Concat(Encoding.ASCII.GetBytes(lang)).Concat(body).ToArray());
        }

        [Fact]
        public void TextStartsAfterTheLanguageCodeInTheEncodingTheStatusNames()
        {
            Assert.Equal("TAG-1", Record(2, "en", Encoding.UTF8.GetBytes("TAG-1")).ConvertToString());
            Assert.Equal("Città", Record(0x80 | 2, "it", Encoding.Unicode.GetBytes("Città")).ConvertToString());
        }

        [Fact]
        public void EmptyOrTruncatedRecordsGiveNull()
        {
            Assert.Null(new NdefRecord(new byte[0]).ConvertToString());
            // Status 5 claims a five-byte language code but only two bytes follow, so the record
            // is truncated and gives null.
            Assert.Null(Record(5, "en", new byte[0]).ConvertToString());
            Assert.Equal("", Record(2, "en", new byte[0]).ConvertToString());
        }
    }
}
