/*
 * Narrows IcResUriMaker to an IcPathUriMakerExtended pather. The constructor accepts only the
 * extended type, and a new Pather property hides the base one and casts it back. Factory methods
 * build local-device or archive instances from the IcPathUriMakerExtended factories.
 */
namespace Solletra.IncuCyte.IO
{
    public class IcResUriMakerExtended : IcResUriMaker
    {
        #region Constructors

        public IcResUriMakerExtended(IcPathUriMakerExtended aPather): base(aPather)
        {}

        #endregion //Constructors

        #region - -   Create - -


        public static IcResUriMakerExtended CreateForLocalDeviceExt()
        {
            return new IcResUriMakerExtended(IcPathUriMakerExtended.CreateForLocalDeviceExt());
        }

        public static IcResUriMakerExtended CreateForArchiveExt(string archiveDir)
        {
            return new IcResUriMakerExtended(IcPathUriMakerExtended.CreateForArchiveExt(archiveDir));
        }
        #endregion //- -   Create - -

        #region Properties

        /// <summary>
        /// The cast holds because the base setter is private and this class's only constructor
        /// passes an IcPathUriMakerExtended; code holding a base-typed reference still sees the
        /// base property.
        /// </summary>
        public new IcPathUriMakerExtended Pather { get { return (IcPathUriMakerExtended)base.Pather;} }
        #endregion //Properties
    }
}
