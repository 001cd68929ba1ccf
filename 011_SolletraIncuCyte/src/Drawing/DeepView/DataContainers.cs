/*
 * Defines small data holders for deep-view colour handling and two families of descriptors, colour
 * channel types and colour histogram modes, each tied to a code enum. Each family has an abstract
 * base that lists its members through All, concrete subclasses that report a fixed code and
 * description, and an extension class that maps a code to its descriptor. The extension classes
 * create each descriptor on first request and keep it in a static field, so later lookups for the
 * same code return that same object. All yields those shared instances.
 */
using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvColorChannelPartner
    {
        /// <summary>
        /// Left unassigned here, so it is null until a caller sets it.
        /// </summary>
        public IEnumerable<uint> PartnerChannelIDs;
    }

    public abstract class DvColorChannelType
    {
        /// <summary>
        /// Yields the three channel types in a fixed order by converting each code, so the results
        /// are the cached instances from ToColorChannelType rather than new objects.
        /// </summary>
        public static IEnumerable<DvColorChannelType> All
        {
            get
            {
                yield return DvColorChannelTypeCode.FLRStandard.ToColorChannelType();
                yield return DvColorChannelTypeCode.FLRNoLimits.ToColorChannelType();
                yield return DvColorChannelTypeCode.Ratio.ToColorChannelType();
            }
        }

        /// <summary>
        /// Each subclass returns a constant code that matches the case mapping to it in
        /// ToColorChannelType.
        /// </summary>
        public abstract DvColorChannelTypeCode TypeCode { get; }

        public abstract String Description { get; }
    }

    public class DvFLRStandardColorChannelType : DvColorChannelType
    {
        public override DvColorChannelTypeCode TypeCode
        {
            get { return DvColorChannelTypeCode.FLRStandard; }
        }

        public override string Description
        {
            get { return "FLRStandard"; }
        }
    }

    public class DvFLRNoLimitsColorChannelType : DvColorChannelType
    {
        public override DvColorChannelTypeCode TypeCode
        {
            get { return DvColorChannelTypeCode.FLRNoLimits; }
        }

        public override string Description
        {
            get { return "FLRNoLimits"; }
        }
    }

    public class DvRatioColorChannelType : DvColorChannelType
    {
        public override DvColorChannelTypeCode TypeCode
        {
            get { return DvColorChannelTypeCode.Ratio; }
        }

        public override string Description
        {
            get { return "Ratio"; }
        }
    }

    public static class DvColorChannelTypeCodeExtensions
    {
        /// <summary>
        /// Backing field for the lazily created instance. It stays null until the FLRStandard
        /// property is first read, and the same object is handed out after that.
        /// </summary>
        private static DvFLRStandardColorChannelType _FLRStandard;
        private static DvFLRStandardColorChannelType FLRStandard
        {
            get
            {
                if (_FLRStandard == null)
                {
                    _FLRStandard = new DvFLRStandardColorChannelType();
                }

                return _FLRStandard;
            }
        }

        private static DvFLRNoLimitsColorChannelType _FLRNoLimits;
        private static DvFLRNoLimitsColorChannelType FLRNoLimits
        {
            get
            {
                if (_FLRNoLimits == null)
                {
                    _FLRNoLimits = new DvFLRNoLimitsColorChannelType();
                }

                return _FLRNoLimits;
            }
        }

        private static DvRatioColorChannelType _Ratio;
        private static DvRatioColorChannelType Ratio
        {
            get
            {
                if (_Ratio == null)
                {
                    _Ratio = new DvRatioColorChannelType();
                }

                return _Ratio;
            }
        }

        /// <summary>
        /// Maps a code to its cached descriptor. Any value outside the three handled codes, such as
        /// an undefined integer cast to the enum, throws UnexpectedCaseException instead of
        /// returning null.
        /// </summary>
        public static DvColorChannelType ToColorChannelType(this DvColorChannelTypeCode code)
        {
            switch (code)
            {
                case DvColorChannelTypeCode.FLRStandard:
                    return FLRStandard;
                case DvColorChannelTypeCode.FLRNoLimits:
                    return FLRNoLimits;
                case DvColorChannelTypeCode.Ratio:
                    return Ratio;
                default:
                    throw new UnexpectedCaseException(code);
            }
        }
    }

    public class DvColorHistogramSpec
    {
        public List<uint> HistogramIndexPairings;
    }

    public class DvColorMouseover
    {
        /// <summary>
        /// Stores the mouseover state as given: the on flag, the raw 16-bit sample and the Single
        /// value, with no checks.
        /// </summary>
        public DvColorMouseover(Boolean on, UInt16 rawValue, Single value)
        {
            On = on;
            RawValue = rawValue;
            Value = value;
        }

        public Boolean On;
        public UInt16 RawValue;
        public Single Value;
    }

    public class DvBsColorDescription
    {
        public uint SourceIndex;
    }

    public class DvChannelScanSpec
    {
        /// <summary>
        /// Pairs a scan identifier with a channel number and stores both without validation.
        /// </summary>
        public DvChannelScanSpec(DvScanID scanID, uint channelID)
        {
            ScanID = scanID;
            ChannelID = channelID;
        }

        public DvScanID ScanID;
        public uint ChannelID;
    }

    public class DvChannelSwellSpec
    {
        public DvChannelSwellSpec(DvSwellScan swellScan, uint channelID)
        {
            SwellScan = swellScan;
            ChannelID = channelID;
        }

        public DvSwellScan SwellScan;
        public uint ChannelID;
    }

    public class DvColorHistogram1D
    {
        public Byte[] Data;
    }

    public class DvColorHistogram2D
    {
        public Byte[] Data;
    }

    public abstract class DvColorHistogramMode
    {
        /// <summary>
        /// Yields the three histogram modes in the order OneDim, TwoDimC1, TwoDimC2 through
        /// ToColorHistogramMode, so every enumeration returns the same shared instances.
        /// </summary>
        public static IEnumerable<DvColorHistogramMode> All
        {
            get
            {
                yield return DvColorHistogramModeCode.OneDim.ToColorHistogramMode();
                yield return DvColorHistogramModeCode.TwoDimC1.ToColorHistogramMode();
                yield return DvColorHistogramModeCode.TwoDimC2.ToColorHistogramMode();
            }
        }

        public abstract DvColorHistogramModeCode TypeCode { get; }

        public abstract String Description { get; }
    }

    /// <summary>
    /// Descriptor returned for the OneDim code. Its TypeCode is OneDim, its Description is
    /// "OneDim", and the extension class caches it under OneDim.
    /// </summary>
    public class DvTwoDimC2orHistogramMode : DvColorHistogramMode
    {
        public override DvColorHistogramModeCode TypeCode
        {
            get { return DvColorHistogramModeCode.OneDim; }
        }

        public override string Description
        {
            get { return "OneDim"; }
        }
    }

    public class DvTwoDimC1ColorHistogramMode : DvColorHistogramMode
    {
        public override DvColorHistogramModeCode TypeCode
        {
            get { return DvColorHistogramModeCode.TwoDimC1; }
        }

        public override string Description
        {
            get { return "TwoDimC1"; }
        }
    }

    public class DvTwoDimC2ColorHistogramMode : DvColorHistogramMode
    {
        public override DvColorHistogramModeCode TypeCode
        {
            get { return DvColorHistogramModeCode.TwoDimC2; }
        }

        public override string Description
        {
            get { return "TwoDimC2"; }
        }
    }

    public static class DvColorHistogramModeCodeExtensions
    {
        /// <summary>
        /// Holds the DvTwoDimC2orHistogramMode instance that ToColorHistogramMode returns for
        /// OneDim. It is created on the first read of the OneDim property.
        /// </summary>
        private static DvTwoDimC2orHistogramMode _OneDim;
        private static DvTwoDimC2orHistogramMode OneDim
        {
            get
            {
                if (_OneDim == null)
                {
                    _OneDim = new DvTwoDimC2orHistogramMode();
                }

                return _OneDim;
            }
        }

        private static DvTwoDimC1ColorHistogramMode _TwoDimC1;
        private static DvTwoDimC1ColorHistogramMode TwoDimC1
        {
            get
            {
                if (_TwoDimC1 == null)
                {
                    _TwoDimC1 = new DvTwoDimC1ColorHistogramMode();
                }

                return _TwoDimC1;
            }
        }

        private static DvTwoDimC2ColorHistogramMode _TwoDimC2;
        private static DvTwoDimC2ColorHistogramMode TwoDimC2
        {
            get
            {
                if (_TwoDimC2 == null)
                {
                    _TwoDimC2 = new DvTwoDimC2ColorHistogramMode();
                }

                return _TwoDimC2;
            }
        }

        /// <summary>
        /// Uses the same lookup scheme as ToColorChannelType. Each handled code returns its cached
        /// descriptor, and any other value throws UnexpectedCaseException.
        /// </summary>
        public static DvColorHistogramMode ToColorHistogramMode(this DvColorHistogramModeCode code)
        {
            switch (code)
            {
                case DvColorHistogramModeCode.OneDim:
                    return OneDim;
                case DvColorHistogramModeCode.TwoDimC1:
                    return TwoDimC1;
                case DvColorHistogramModeCode.TwoDimC2:
                    return TwoDimC2;
                default:
                    throw new UnexpectedCaseException(code);
            }
        }
    }

    public class DvColorRangeMouseover
    {
        /// <summary>
        /// Keeps min and max exactly as passed; nothing orders or checks them.
        /// </summary>
        public DvColorRangeMouseover(float min, float max)
        {
            Min = min;
            Max = max;
        }

        public float Min;
        public float Max;
    }
}
