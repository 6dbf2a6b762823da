/*
 * Round-trips non-ASCII text through the CryptoUtils AES pair, and tests the salted hash check
 * against a fixed hash and a fresh one.
 */
using System;
using RenneTra;
using Xunit;

namespace Tests
{
    public class RenneTraTests
    {
        [Fact]
        public void AesCryptoEncryptsWithTheBuiltInKeyAndAesDecryptGivesTheTextBack()
        {
            String text = "Grüße, 商品 no. 7";
            String encrypted = CryptoUtils.AesCrypto(text);

            Assert.NotEqual(text, encrypted);
            // This throws, and so fails the test, unless the ciphertext is Base64.
            Convert.FromBase64String(encrypted);
            Assert.Equal(text, CryptoUtils.AESDecrypt(encrypted));
        }

        [Fact]
        public void CheckMd5SaltTakesTheRightPasswordOnly()
        {
            Assert.True(CryptoUtils.checkMd5Salt("secret", "12d0aacdc8cc4d854ee3d122db0fa24d"));
            // Only the case of one letter differs, and the check refuses it.
            Assert.False(CryptoUtils.checkMd5Salt("Secret", "12d0aacdc8cc4d854ee3d122db0fa24d"));

            String hash = CryptoUtils.Md5SaltCrypto("pass word");
            Assert.True(CryptoUtils.checkMd5Salt("pass word", hash));
        }
    }
}
