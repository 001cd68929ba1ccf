/*
 * An SSA color range image whose file-name type component is fixed and whose payload bytes come
 * from the services' initial-mask payload loader.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.SSA
{
    using Solletra.IO;
    using System;
    using Solletra.IncuCyte.Models.Domain;

    public class SSAColor1RangeImage : SSAColorRangeImage
    {
        /// <summary>
        /// Passes FileNameImageTypeComponent to the base, so every instance uses "C1";
        /// aProcDefImageUseConfig defaults to null.
        /// </summary>
        public SSAColor1RangeImage(IScanVesselImageServices aServices,
            ScanVesselImageStackIdentifier aIdentifier, IReadOnlyRetrySpec retrySpec, ProcDefImageUseConfig aProcDefImageUseConfig = null) :
            base(aServices, aIdentifier, retrySpec, FileNameImageTypeComponent, aProcDefImageUseConfig) { }

        public static string FileNameImageTypeComponent
        {
            get
            {
                return "C1";
            }
        }

        protected override Func<ScanVesselImageStackIdentifier, ImageFileTypeCode, IReadOnlyRetrySpec, string, ProcDefImageUseConfig, byte[]> GetLoadMethod(IScanVesselImageServices s)
        {
            // Returns the method group without calling it; the caller supplies the arguments.
            return (s.GetSsaColorRangeInitialMaskPayload);
        }
    }
}
