using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Solletra.IncuCyte.LicenseValidation;
using Xunit;

namespace Solletra.IncuCyte.Tests
{
    /// <summary>
    /// The date rules of single licences and features, and the signature check that every licence
    /// file must pass. No key is made here: a signature the instrument's public key does not
    /// verify must be refused, whatever its shape.
    /// </summary>
    public class LicenseRulesTests
    {
        [Fact]
        public void LicenceHoldsThroughTheWholeLastDay()
        {
            var until = new DateTime(2020, 5, 1, 9, 30, 0);
            Assert.True(IcLicense.GetIsValid(new DateTime(2020, 5, 1, 23, 59, 59), until));
            Assert.True(IcLicense.GetIsValid(new DateTime(2019, 1, 1), until));
            Assert.False(IcLicense.GetIsValid(new DateTime(2020, 5, 2, 0, 0, 0), until));
        }

        [Fact]
        public void DefaultLicencesAreLapsedAndUnlimitedOnesHold()
        {
            Assert.False(new IcLicense().IsValid);
            Assert.False(IcLicense.CreateDefault().IsValid);
            Assert.False(IcLicense.CreateNever().IsValid);
            Assert.Equal(DateTime.MinValue, new IcLicense((DateTime?)null).ValidUntil);
            Assert.False(new IcLicense(DateTime.Now.AddDays(-1)).IsValid);

            Assert.True(IcLicense.CreateUnlimited().IsValid);
            Assert.True(new IcLicense(DateTime.Now.Date).IsValid);
            Assert.Equal(DateTime.MaxValue.Date, IcLicense.Unlimited);
        }

        [Fact]
        public void FeatureNeedsItsFlagAndADateNotPastOrARevokedExpiry()
        {
            Assert.False(new LicenseFeature().IsValid());
            Assert.True(new LicenseFeature(true).IsValid());
            Assert.False(new LicenseFeature(false).IsValid());

            var today = new LicenseFeature(true, false);
            Assert.True(today.IsValid());
            today.ValidUntil = DateTime.Now.AddDays(-1);
            Assert.False(today.IsValid());
            today.ValidUntil = null;
            Assert.False(today.IsValid());
            today.ValidUntilRevoked = true;
            Assert.True(today.IsValid());

            var copy = new LicenseFeature(today);
            Assert.True(copy.Value);
            Assert.True(copy.ValidUntilRevoked);
            copy.SetValues(null);
            Assert.False(copy.IsValid());
        }

        private static byte[] LicenceText()
        {
            return Encoding.UTF8.GetBytes("<licenseItemSet><licenseItem name=\"DeviceTag\" value=\"tag\" /></licenseItemSet>");
        }

        /// <summary>
        /// The key either answers false or, for a signature whose numbers are out of its range,
        /// throws; the licence validator turns both into a refusal.
        /// </summary>
        private static bool Accepted(Func<bool> check)
        {
            try
            {
                return check();
            }
            catch (CryptographicException)
            {
                return false;
            }
        }

        [Fact]
        public void SignaturesTheInstrumentKeyDoesNotVerifyAreRefused()
        {
            var handler = new DigitalSignatureHandler();
            byte[] data = LicenceText();

            // A DSA signature is 40 bytes (r and s of 20 bytes each); random ones of that shape fail.
            var rng = new Random(20200501);
            for (int i = 0; i < 5; i++)
            {
                var sig = new byte[40];
                rng.NextBytes(sig);
                Assert.False(Accepted(() => handler.IsValidDataSignature(data, sig)));
            }
            Assert.False(Accepted(() => handler.IsValidDataSignature(data, new byte[40])));
            Assert.False(Accepted(() => handler.IsValidDataSignature(data, new byte[0])));
            Assert.False(Accepted(() => handler.IsValidDataSignature(data, null)));
            Assert.False(Accepted(() => handler.IsValidDataSignature(new byte[0], new byte[40])));
            Assert.False(Accepted(() => handler.IsValidDataSignature(null, new byte[40])));
        }

        [Fact]
        public void SignatureFilesAreCheckedLikeBytes()
        {
            string dir = TestFolders.NewTempDir("sig");
            try
            {
                string licence = Path.Combine(dir, "license.xml");
                string signature = Path.Combine(dir, "signature.txt");
                File.WriteAllBytes(licence, LicenceText());
                var sig = new byte[40];
                new Random(7).NextBytes(sig);
                File.WriteAllBytes(signature, sig);
                Assert.False(Accepted(() => new DigitalSignatureHandler().IsValidDataSignature(licence, signature)));

                // A signature that is not 40 bytes long is not even checked: the key refuses it outright.
                File.WriteAllBytes(signature, SHA1.Create().ComputeHash(LicenceText()));
                Assert.ThrowsAny<CryptographicException>(() => new DigitalSignatureHandler().IsValidDataSignature(licence, signature));

                File.WriteAllBytes(signature, new byte[0]);
                Assert.False(new DigitalSignatureHandler(null, null).IsValidDataSignature(licence, signature));
            }
            finally
            {
                TestFolders.DeleteQuietly(dir);
            }
        }
    }
}
