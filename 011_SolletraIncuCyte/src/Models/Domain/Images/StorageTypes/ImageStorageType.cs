/*
 * Base for chip writers, one subclass per pixel format, each implementing SaveImageChip.
 */
using System;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Images.StorageTypes
{
    public abstract class ImageStorageType
    {
        public abstract void SaveImageChip(string src, string dest, ProcDefImageStackChipState chipInfo, string solletraGuidInfo);

        /// <summary>
        /// Sets the GUID tag only for non-blank text, and logs and swallows any exception so
        /// tagging never stops the chip save.
        /// </summary>
        protected void ApplySolletraGuidInfoSafe(FiBase i, string solletraGuidInfo)
        {
            if (!string.IsNullOrWhiteSpace(solletraGuidInfo))
            {
                try
                {
                    i.Tags.SolletraImageGuid = solletraGuidInfo;
                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex);
                }
            }
        }
    }
}
