/*
 * Walks every combination of scan date-time, swell and swell site named by an
 * ImageStackTimeSpaceScope, producing one ImageStackTimeSpace per MoveNext call. Setting Spec or
 * calling Reset copies the scope's three collections into arrays, rebuilds a chain of three
 * wrapping incrementers (one per array) and clears Current. MoveNext advances the chain and stops
 * once the scan date-time incrementer reports that it has wrapped.
 */
using System.Linq;

using Solletra.Collections.Iterators;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Images
{
    public class ImageStackTimeSpaceScopeIterator
    {
        private ScanDateTime[] Sdts;
        private Swell[] Swells;
        private SwellSite[] SwellSites;

        public ImageStackTimeSpaceScopeIterator() : this(null)
        {
        }

        public ImageStackTimeSpaceScopeIterator(ImageStackTimeSpaceScope spec)
        {
            SetIterationInfo(spec);
        }

        public ImageStackTimeSpaceScope Spec
        {
            get { return _spec; }
            // Assigning a scope restarts the iteration, and assigning null clears the arrays and
            // incrementers. MoveNext requires a non-null Spec, checked by SnAssert.NotNull.
            set { SetIterationInfo(value); }
        }

        private void SetIterationInfo(ImageStackTimeSpaceScope spec)
        {
            _spec = spec;

            if (spec != null)
            {
                // Takes a snapshot of the scope's collections, so later changes to them are seen
                // only after Reset or a new Spec.
                Sdts = spec.ScanDateTimes.ToArray();
                Swells = spec.Swells.ToArray();
                SwellSites = spec.SwellSites.ToArray();
                // Counts come from the arrays. The scan date-time incrementer is the outermost;
                // the area incrementer is chained to it, and the site incrementer is chained to
                // the area incrementer.
                _incrementers = new IncrementerSet(Sdts.Length, Swells.Length, SwellSites.Length);
            }
            else
            {
                Sdts = null;
                Swells = null;
                SwellSites = null;
                _incrementers = null;
            }

            Current = null;
        }

        public void Reset()
        {
            SetIterationInfo(_spec);
        }

        public ImageStackTimeSpace Current { get; private set; }

        public bool MoveNext()
        {
            SnAssert.NotNull(Spec);

            Indexes indexes = _incrementers.GetNext();

            if (indexes != null)
            {
                // Builds fresh Swell and SwellSite objects from the array entries instead of
                // handing out the stored ones.
                Current = new ImageStackTimeSpace(Sdts[indexes.ScanDateTimeIndex], new Swell(Swells[indexes.ImageAreaIndex].RowZeroBased, Swells[indexes.ImageAreaIndex].ColumnZeroBased), new SwellSite(SwellSites[indexes.ImageSiteindex].ValueZeroBased));
                return true;
            }
            return false;
        }

        private class IncrementerSet
        {
            public IncrementerSet(int scanDateTimeCount, int imageAreaCount, int imageSiteCount)
            {
                ScanDateTimeIncrementer = new Int32ChainableWrappingIncrementer(scanDateTimeCount);
                ImageAreaIncrementer = new Int32ChainableWrappingIncrementer(imageAreaCount, ScanDateTimeIncrementer);
                ImageSiteIncrementer = new Int32ChainableWrappingIncrementer(imageSiteCount, ImageAreaIncrementer);

                _hadFirstGetNext = false;
            }

            /// <summary>
            /// The first call reads the starting indexes without incrementing, and each later call
            /// increments the site incrementer. Null is returned once the scan date-time
            /// incrementer has wrapped.
            /// </summary>
            public Indexes GetNext()
            {
                if (_hadFirstGetNext)
                    ImageSiteIncrementer.Increment();
                else
                    _hadFirstGetNext = true;

                return ScanDateTimeIncrementer.HasWrapped ? null : new Indexes(ScanDateTimeIncrementer.Current, ImageAreaIncrementer.Current, ImageSiteIncrementer.Current);
            }

            public Int32ChainableWrappingIncrementer ScanDateTimeIncrementer;
            public Int32ChainableWrappingIncrementer ImageAreaIncrementer;
            public Int32ChainableWrappingIncrementer ImageSiteIncrementer;

            private bool _hadFirstGetNext;
        }

        private class Indexes
        {
            public Indexes(int scanDateTimeIndex, int imageAreaIndex, int imageSiteIndex)
            {
                ScanDateTimeIndex = scanDateTimeIndex;
                ImageAreaIndex = imageAreaIndex;
                ImageSiteindex = imageSiteIndex;
            }

            public int ScanDateTimeIndex;
            public int ImageAreaIndex;
            public int ImageSiteindex;
        }

        private IncrementerSet _incrementers;
        private ImageStackTimeSpaceScope _spec;
    }
}
