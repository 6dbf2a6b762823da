/*
 * Pins AesUtils to a fixed ciphertext for one text and key, and checks the fixed headers and the
 * clock that Kits gives.
 */
using System;
using MiriRia;
using MiriRia.Utils;
using Xunit;

namespace Tests
{
    public class MiriRiaTests
    {
        [Fact]
        public void AesUtilsEncryptsTheVectorAndDecryptsItBack()
        {
            String encrypted = AesUtils.Encrypt("MiriRia", "0123456789abcdef");

            // This is a fixed expected value, so any change in how AesUtils turns this text and
            // key into output fails here.
            Assert.Equal("+fgdPsctpk0YCEKcBQWc+Q==", encrypted);
            Assert.Equal("MiriRia", AesUtils.Decrypt(encrypted, "0123456789abcdef"));
        }

        [Fact]
        public void KitsGivesTheFixedHeadersAndUnixTimeInMs()
        {
            var headers = Kits.getHeader();

            Assert.Equal(4, headers.Count);
            Assert.Equal("JSON", headers["dataType"]);
            Assert.Equal("", headers["compress"]);
            Assert.Equal("AES", headers["signMethod"]);
            Assert.Equal("10", headers["appRate"]);
            // The value must be Unix time in milliseconds within five seconds; a value in seconds
            // would miss by far more.
            Assert.InRange(Kits.currentTimeMillis() - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), -5000, 5000);
        }
    }
}
