
/*
 * Walks an image stack time/space scope one step at a time and, at each step, loads an export
 * provider state for the iterator's current item through the supplied ImageExportProvider. The
 * provider owns that state: each advance disposes the previous one before loading the next, and
 * Dispose releases the last one, so callers must not keep a state past the next MoveNext. Call
 * MoveNext first, because the current state starts as null.
 */
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Exports.FormatProviders {

    public class SequenceProcessorImageSetProvider
    : DisposableBase {

        ImageExportProvider _imageExportProvider;
        ImageStackTimeSpaceScopeIterator _iterator;

        #region Constructors
        public SequenceProcessorImageSetProvider( ImageExportProvider aImageProvider, ImageStackTimeSpaceScope aScope ) {
            SnAssert.NotNull( aImageProvider, aScope );

            _imageExportProvider = aImageProvider;
            Scope = aScope;
            _iterator = new ImageStackTimeSpaceScopeIterator( Scope );
            CurrentImageExportProviderState = null;
        }

        #endregion constructors

        #region IDisposable Members
        /// <summary>
        /// Skips all work once disposed; the loaded state is released only on an explicit dispose,
        /// when userCalled is true.
        /// </summary>
        protected override void Dispose( bool userCalled ) {

            if ( IsDisposed )
                return;

            base.Dispose( userCalled );
            if ( userCalled ) {

                if ( CurrentImageExportProviderState != null ) {
                    CurrentImageExportProviderState.Dispose();
                    CurrentImageExportProviderState = null;
                }

            }
        }

        #endregion IDisposable Members


        #region accessors
        public ImageStackTimeSpaceScope Scope { get; private set; }

        public ImageExportProviderState CurrentImageExportProviderState { get; private set; }
        #endregion

        #region Public Methods

        /// <summary>
        /// Only rewinds the iterator; the state loaded at the last step stays current until the
        /// next MoveNext or Dispose.
        /// </summary>
        public void Reset() {
            _iterator.Reset();
        }

        public bool MoveNext() {
            if ( CurrentImageExportProviderState != null ) {
                CurrentImageExportProviderState.Dispose();
                CurrentImageExportProviderState = null;
            }


            if ( _iterator.MoveNext() ) {
                // set the group, load 1st image
                CurrentImageExportProviderState =
                    _imageExportProvider.Load( _iterator.Current, true );

            } else {
                CurrentImageExportProviderState = null;
            }

            // Success means a state was loaded, so a step whose Load returns null also ends with
            // false even though the iterator advanced.
            return CurrentImageExportProviderState != null;
        }

        public bool MoveNextForDesignerLoad() {
            if ( CurrentImageExportProviderState != null ) {
                CurrentImageExportProviderState.Dispose();
                CurrentImageExportProviderState = null;
            }

            bool newMoveNextResult = _iterator.MoveNext();
            if ( newMoveNextResult ) {
                // set the group, load 1st image
                CurrentImageExportProviderState = _imageExportProvider.Load( _iterator.Current, true );
            } else {
                CurrentImageExportProviderState = null;
            }

            // Unlike MoveNext, this reports the iterator's own result, so it stays true for a step
            // whose Load returned null.
            return newMoveNextResult;
        }

        #endregion

    }



}
