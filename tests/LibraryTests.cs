/*
 * Unit tests of ShareCommon helpers that need no window. They cover AES and RSA round trips in
 * Cryptography, AmzAccount.RegionName, the date-string properties of the models, and the display
 * properties of EmailBounce and EmailDomainDailyQuota.
 */
using System;
using System.Security.Cryptography;
using ShareCommon;
using Xunit;

namespace Tests
{
    public class LibraryTests
    {
        [Fact]
        public void AesEncryptThenDecryptGivesTheTextBack()
        {
            var cipher = Cryptography.AES.Encrypt("hello", "secret");
            Assert.Equal("hello", Cryptography.AES.Decrypt(cipher, "secret"));
            // The same text and passphrase encrypt to different cipher text on each call, so tests
            // compare decrypted text, never cipher text.
            Assert.NotEqual(cipher, Cryptography.AES.Encrypt("hello", "secret"));
        }

        [Fact]
        public void AesWithAWrongPassphraseDoesNotGiveTheTextBack()
        {
            var cipher = Cryptography.AES.Encrypt("a secret message", "passphrase");
            string result;
            // A wrong passphrase may throw CryptographicException (for example on bad padding) or
            // give other text. Either way the test passes, with null standing for the throw.
            try
            {
                result = Cryptography.AES.Decrypt(cipher, "other passphrase");
            }
            catch (CryptographicException)
            {
                result = null;
            }
            Assert.NotEqual("a secret message", result);
        }

        [Fact]
        public void AesWithAnExplicit128BitKeySize()
        {
            // The 32-byte key then sets the key size back to 256 bits, and both ways agree.
            var cipher = Cryptography.AES.Encrypt("hello world", "x", 128);
            Assert.Equal("hello world", Cryptography.AES.Decrypt(cipher, "x", 128));
        }

        [Fact]
        public void RsaEncryptWithThePublicKeyDecryptWithThePrivateKey()
        {
            // GenerateKeys reports success as a bool and hands back both keys through out strings.
            // Here 1024 is the key size in bits.
            Assert.True(Cryptography.RSA.GenerateKeys(out var privateKey, out var publicKey, 1024));
            var cipher = Cryptography.RSA.Encrypt("hello", publicKey);
            Assert.Equal("hello", Cryptography.RSA.Decrypt(cipher, privateKey));
        }

        [Fact]
        public void RegionNameShowsTheDisplayNameOfAKnownKey()
        {
            // A known system name gives the endpoint's DisplayName with the key in parentheses.
            // The upper-case "US-EAST-1", blanks and null all pass through unchanged, so the
            // lookup matches only the exact key.
            Assert.Equal(Amazon.RegionEndpoint.USWest2.DisplayName + " (us-west-2)", new AmzAccount { Region = "us-west-2" }.RegionName);
            Assert.Equal("US-EAST-1", new AmzAccount { Region = "US-EAST-1" }.RegionName);
            Assert.Equal("  ", new AmzAccount { Region = "  " }.RegionName);
            Assert.Null(new AmzAccount().RegionName);
        }

        [Fact]
        public void DateStringsAreEmptyForZeroAndFormattedForATimestamp()
        {
            // The timestamp is made from a local DateTime, and the Str properties turn it back
            // into the same local date and time.
            var timestamp = new DateTime(2024, 3, 5, 10, 20, 30).DateTimeToUnixTimestamp();
            // A zero timestamp gives "" for User and EmailMaster but "N/A" for EmailDetail,
            // UserInfo and EmailBounce. Set values give a date-only format for the first group and
            // date plus time for the second.
            Assert.Equal("", new User().ExpireDateStr);
            Assert.Equal("", new User().CreatedDateStr);
            Assert.Equal("", new EmailMaster().TimeSendStr);
            Assert.Equal("N/A", new EmailDetail().TimeSendStr);
            Assert.Equal("N/A", new UserInfo().CreatedDateStr);
            Assert.Equal("N/A", new EmailBounce().UpdateDateStr);
            // The expected value goes through the same "dd/MM/yyyy" format, whose "/" is the
            // current culture's date separator, so the check holds under any culture.
            Assert.Equal(new DateTime(2024, 3, 5).ToString("dd/MM/yyyy"), new User { ExpireDate = timestamp }.ExpireDateStr);
            Assert.Equal(new DateTime(2024, 3, 5).ToString("dd/MM/yyyy"), new EmailMaster { TimeSend = timestamp }.TimeSendStr);
            Assert.Equal("2024-03-05 10:20:30", new EmailDetail { TimeSend = timestamp }.TimeSendStr);
            Assert.Equal("2024-03-05 10:20:30", new EmailBounce { UpdateDate = timestamp }.UpdateDateStr);
        }

        [Fact]
        public void SenderLockedStrAndLocalNextSendTime()
        {
            Assert.Equal("Locked", new EmailBounce { SenderLocked = true }.SenderLockedStr);
            Assert.Equal("", new EmailBounce().SenderLockedStr);
            var utc = new DateTime(2024, 1, 1, 12, 0, 0, DateTimeKind.Utc);
            // NextSendTime is stored as UTC, and LocalNextSendTime is its ToLocalTime, so the
            // expected value follows the test machine's time zone.
            Assert.Equal(utc.ToLocalTime(), new EmailDomainDailyQuota { NextSendTime = utc }.LocalNextSendTime);
        }
    }
}
