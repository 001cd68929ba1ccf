/*
 * Wraps calibration-test image info, with or without the image bytes. The lite class holds only
 * the info, and the full payload adds the raw bytes. Both can be built straight from info or from
 * a state object, which is turned into info first.
 */
using System;
using System.Xml.Serialization;
using System.Data.Linq.Mapping;

using Solletra.Diagnostics;

using Solletra.IncuCyte.IO;

namespace Solletra.IncuCyte.Models.Domain.Images.CalTests
{
    public class CalTestImagePayloadLite
    {
        public CalTestImagePayloadLite(CalTestImagePayloadState aState)
            : this(new CalTestImageInfo(aState.ImageInfo))
        {
        }

        public CalTestImagePayloadLite(CalTestImageInfo aImageInfo)
        {
            // Non-null info is required. The bytes in the derived payload have no such check.
            SnAssert.NotNull(aImageInfo, aImageInfo);
            ImageInfo = aImageInfo;
        }

        public CalTestImageInfo ImageInfo { get; private set; }
    }

    public class CalTestImagePayload : CalTestImagePayloadLite
    {
        /// <summary>
        /// Bytes travel beside the state rather than inside it, because the state class holds only
        /// the image info.
        /// </summary>
        public CalTestImagePayload(CalTestImagePayloadState aState, Byte[] aImageBytes)
            : this(new CalTestImageInfo(aState.ImageInfo), aImageBytes)
        {
        }

        public CalTestImagePayload(CalTestImageInfo aImageInfo, Byte[] aImageBytes)
            : base(aImageInfo)
        {
            // The array is stored as given, with no length or null check.
            ImageBytes = aImageBytes;
        }

        public byte[] ImageBytes { get; private set; }
    }

    public class CalTestImagePayloadState
    {
        public CalTestImageInfoState ImageInfo;
    }
}
