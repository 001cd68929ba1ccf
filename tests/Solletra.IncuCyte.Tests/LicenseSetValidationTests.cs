using System;
using System.IO;
using System.Linq;
using Solletra.IncuCyte.LicenseValidation;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Licenses;
using Xunit;

namespace Solletra.IncuCyte.Tests
{
    /// <summary>
    /// A licence file grants features only when the instrument's public key verifies its
    /// signature and it names this device. Files here are written in the licence format but never
    /// signed (no key is made), so every grant in them must be refused; the only things that hold
    /// are those the code grants without a licence.
    /// </summary>
    public class LicenseSetValidationTests : IDisposable
    {
        private readonly string Dir;
        private readonly string LicenceFile;
        private readonly string SignatureFile;

        public LicenseSetValidationTests()
        {
            Dir = TestFolders.NewTempDir("licence");
            LicenceFile = Path.Combine(Dir, "license.xml");
            SignatureFile = Path.Combine(Dir, "signature.txt");
        }

        public void Dispose()
        {
            TestFolders.DeleteQuietly(Dir);
        }

        private static JobTypeCode LicensableJobType
        {
            get { return JobType.All.First(t => t.RequiresLicense).TypeCode; }
        }

        /// <summary>A set granting everything without end to device "tag-1".</summary>
        private static IcLicenseSet GenerousSet()
        {
            var set = new IcLicenseSet("tag-1")
            {
                ControllerUpdates = IcLicense.CreateUnlimited(),
                ColorCubeSupport = IcLicense.CreateUnlimited(),
                MayCreateDemos = IcLicense.CreateUnlimited(),
                SnaAnyColor = IcLicense.CreateUnlimited(),
                Edition = IcEditionCode.FullFeatures,
            };
            set.AddAcquisitionType(AcquisitionTypeCode.ScratchWound, IcLicense.Unlimited);
            set.AddAlysJobType(LicensableJobType, IcLicense.Unlimited);
            return set;
        }

        [Fact]
        public void NewSetsGrantNothingAndTheLastGrantOfATypeWins()
        {
            var set = new IcLicenseSet();
            Assert.Equal("", set.DeviceTag);
            Assert.False(set.ControllerUpdates.IsValid);
            Assert.False(set.ColorCubeSupport.IsValid);
            Assert.False(set.MayCreateDemos.IsValid);
            Assert.False(set.SnaAnyColor.IsValid);
            Assert.Empty(set.AcquisitionTypes);
            Assert.Empty(set.AlysJobTypes);

            set.ControllerUpdates = null;
            Assert.False(set.ControllerUpdates.IsValid);

            set.AddAcquisitionType(AcquisitionTypeCode.ScratchWound, IcLicense.Unlimited);
            set.AddAcquisitionType(AcquisitionTypeCode.ScratchWound, IcLicense.Never);
            Assert.Single(set.AcquisitionTypes);
            Assert.False(set.GetAcquisitionType(AcquisitionTypeCode.ScratchWound).IsValid);
            Assert.Null(set.GetAcquisitionType(AcquisitionTypeCode.Chemotaxis));
        }

        [Fact]
        public void LicenceFileFormatKeepsTheGrants()
        {
            var until = new DateTime(2031, 3, 4);
            var set = GenerousSet();
            set.MayCreateDemos = new IcLicense(until);
            IcLicenseSet.Save(set, new FileInfo(LicenceFile));

            var back = IcLicenseSet.Load(new FileInfo(LicenceFile));
            Assert.Equal("tag-1", back.DeviceTag);
            Assert.True(back.EditionFound);
            Assert.Equal(IcEditionCode.FullFeatures, back.Edition);
            Assert.Equal(until, back.MayCreateDemos.ValidUntil);
            Assert.Equal(IcLicense.Unlimited, back.ControllerUpdates.ValidUntil);
            Assert.Equal(IcLicense.Unlimited, back.GetAcquisitionType(AcquisitionTypeCode.ScratchWound).ValidUntil);
            Assert.Equal(IcLicense.Unlimited, back.GetAlysJobType(LicensableJobType).ValidUntil);
        }

        [Fact]
        public void UnsignedOrBadlySignedFilesAreRefused()
        {
            IcLicenseSet.Save(GenerousSet(), new FileInfo(LicenceFile));

            // No signature file at all.
            var noSignature = new LicenseSetValidator(LicenceFile, SignatureFile, "tag-1", "tag-1");
            Assert.False(noSignature.IsValidSignature);
            Assert.False(noSignature.IsLicensingValid);

            // Signatures of the right shape and of the wrong shape.
            var rng = new Random(31);
            foreach (int length in new[] { 40, 40, 20, 1 })
            {
                var sig = new byte[length];
                rng.NextBytes(sig);
                File.WriteAllBytes(SignatureFile, sig);
                var v = new LicenseSetValidator(LicenceFile, SignatureFile, "tag-1", "tag-1");
                Assert.False(v.IsValidSignature);
                Assert.False(v.IsLicensingValid);
            }

            // The file itself still reads: the refusal is about who signed it.
            Assert.Equal("tag-1", new LicenseSetValidator(LicenceFile, SignatureFile, "tag-1", "tag-1").LicenseSet.DeviceTag);
        }

        [Fact]
        public void MissingLicenceFileIsRefused()
        {
            File.WriteAllBytes(SignatureFile, new byte[40]);
            var v = new LicenseSetValidator(LicenceFile, SignatureFile, "tag-1", "tag-1");
            Assert.False(v.IsValidSignature);
            Assert.False(v.IsLicensingValid);
        }

        /// <summary>
        /// What the device answers from a refused file: nothing licensed, no dates, the
        /// LicensingInvalid edition, even though the file grants everything without end.
        /// </summary>
        [Fact]
        public void RefusedFileLicensesNothing()
        {
            IcLicenseSet.Save(GenerousSet(), new FileInfo(LicenceFile));
            File.WriteAllBytes(SignatureFile, new byte[40]);
            var licences = new IncuCyteLicenses(LicenceFile, SignatureFile, "tag-1", "tag-1");

            Assert.False(licences.IsLicensingValid);
            Assert.False(licences.HasControllerUpdatesLicense);
            Assert.False(licences.HasColorCubeLicense);
            Assert.False(licences.HasMayCreateDemosLicense);
            Assert.False(licences.HasSnaAnyColorLicense);
            Assert.Equal(DateTime.MinValue, licences.ControllerUpdatesLicenseValidUntil);
            Assert.Empty(licences.LicensedAcquisitionTypes);
            Assert.Empty(licences.LicensedAlysJobTypes);
            Assert.False(licences.IsLicensedAcquisitionType(AcquisitionTypeCode.ScratchWound));
            Assert.Equal(DateTime.MinValue, licences.AcquisitionTypeLicenseValidUntil(AcquisitionTypeCode.ScratchWound));
            Assert.False(licences.IsLicensedAlysJobType(LicensableJobType));
            Assert.Equal(IcEditionCode.LicensingInvalid, licences.Edition);
            Assert.Empty(licences.LicensedObjectiveIDs);
            // A controller update is allowed only up to the licence's date; a refused file has none.
            Assert.False(IcLicense.GetIsValid(DateTime.Now, licences.ControllerUpdatesLicenseValidUntil));
        }

        /// <summary>
        /// The accept path the code allows without any licence: acquisition types that need no
        /// licence are usable without end, whatever the licence file says.
        /// </summary>
        [Fact]
        public void FreeAcquisitionTypesNeedNoLicence()
        {
            IcLicenseSet.Save(new IcLicenseSet("tag-1") { Edition = IcEditionCode.FullFeatures }, new FileInfo(LicenceFile));
            var licences = new IncuCyteLicenses(LicenceFile, SignatureFile, "tag-1", "tag-1");

            var free = AcquisitionType.All.Where(t => !t.RequiresLicense).Select(t => t.TypeCode).ToList();
            Assert.NotEmpty(free);
            foreach (var code in free)
            {
                Assert.Equal(IcLicense.Unlimited, licences.AcquisitionTypeLicenseValidUntil(code));
                Assert.False(licences.IsLicensedAcquisitionType(code));
            }
        }
    }
}
