/*
 * Event data for a failed image load: the stack identifier, the image type and the exception. The
 * constructor asserts that all three are non-null, and they are set only there.
 */
namespace Solletra.IncuCyte.Models.Domain.Images
{
    public class IncuCyteImageLoadExceptionEventArgs : System.EventArgs
    {
        public IncuCyteImageLoadExceptionEventArgs(ScanVesselImageStackIdentifier aIdentifier, ImageType aImageType, System.Exception aException)
        {
            Solletra.SnAssert.NotNull(aIdentifier, aImageType, aException);
            Identifier = aIdentifier;
            ImageType = aImageType;
            LoadException = aException;
        }

        public ScanVesselImageStackIdentifier Identifier
        {
            get;
            private set;
        }

        public ImageType ImageType
        {
            get;
            private set;
        }

        public System.Exception LoadException
        {
            get;
            private set;
        }
    }
}
