/*
 * Keeps the DeepView engine's channel configurations in lists, one list class per kind of channel,
 * and gives each new entry a channel ID when it is added. The generic base stores entries in one
 * serialized private list and returns them through a virtual filter. Only the color list overrides
 * that filter: it hides entries whose channel type the current scan vessel did not collect. User
 * preferences, the vessel and the job are not serialized. After loading through the private JSON
 * constructors, preferences come back through SetUserPrefs and the vessel through UpdateVessel,
 * but the job stays null. Each AddIfAbsent returns true when it appended a new configuration and
 * false when an equal entry already existed.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.DeepView
{
    using System.Collections.Generic;
    using System.Linq;

    using Solletra.IncuCyte.Drawing.DeepView;
    using Solletra.IncuCyte.Models.Domain.Acquisition;
    using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ImageTypes;
    using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
    using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
    using Solletra.IncuCyte.Models.Domain.Images.PhaseImages;
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
    using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
    using Solletra.IncuCyte.Models.Domain.Scans;
    using Solletra.IncuCyte.Models.Domain.Scans.Channels;

    using Newtonsoft.Json;

    /// <summary>
    /// List of <see cref="DvEngineChannelConfiguration"/>
    /// </summary>
    public abstract class DvEngineChannelConfigList<T> : IDvEngineChannelConfigList where T : DvEngineChannelConfiguration
    {
        /// <summary>
        /// The only serialized state of a list. It holds every entry, including entries that the
        /// subclass filter hides.
        /// </summary>
        [JsonProperty]
        private List<T> _channelConfigs;

        /// <summary>
        /// Not serialized, so it is null after loading until SetUserPrefs runs. Each subclass Add
        /// passes it into the configuration it builds.
        /// </summary>
        [JsonIgnore]
        protected IncuCyteUserPreferences UserPrefs { get; private set; }

        /// <summary>
        /// Every read goes through the filter, so callers see the filtered view, not the raw
        /// stored list.
        /// </summary>
        [JsonIgnore]
        public IEnumerable<T> ChannelConfigs => FilteredConfigList(_channelConfigs);

        /// <summary>
        /// The raw stored list, including entries the filter hides.
        /// </summary>
        protected IEnumerable<T> AllChannelConfigs => _channelConfigs;

        /// <summary>
        /// Subclass JSON constructors chain here, so the list starts empty rather than null before
        /// Json.NET fills it.
        /// </summary>
        protected DvEngineChannelConfigList()
        {
            _channelConfigs = new List<T>();
        }

        protected DvEngineChannelConfigList(IncuCyteUserPreferences aUserPrefs) : this()
        {
            // Preferences are asserted non-null only on this path; SetUserPrefs accepts any value
            // without a check.
            SnAssert.NotNull(aUserPrefs);
            UserPrefs = aUserPrefs;
        }

        /// <summary>
        /// The base returns the stored list itself, so ChannelConfigs and AllChannelConfigs hold
        /// the same entries unless a subclass overrides this.
        /// </summary>
        protected virtual List<T> FilteredConfigList(List<T> val)
        {
            return val;
        }

        public void SetUserPrefs(IncuCyteUserPreferences userPrefs)
        {
            UserPrefs = userPrefs;
        }

        protected void Add(T item)
        {
            _channelConfigs.Add(item);
        }

        /// <summary>
        /// Sorts only the filtered view. In the color list, hidden entries leave gaps in the IDs:
        /// for example 0, 2, 3 when the entry with ID 1 is uncollected.
        /// </summary>
        public IEnumerable<T> GetOrderedListByChannelID()
        {
            return ChannelConfigs.OrderBy(x=> x.ChannelID);
        }

        public IEnumerable<DvEngineChannelConfiguration> GetConfigs()
        {
            return ChannelConfigs;
        }

        /// <summary>
        /// Sets Hidden on whatever configurations are passed in, whether or not this list holds
        /// them. Hidden is not serialized, so the flag is lost after saving and loading.
        /// </summary>
        public void HideConfig(IEnumerable<DvEngineChannelConfiguration> configs)
        {
            foreach (var config in configs)
            {
                config.Hidden = true;
            }
        }
    }

    /// <summary>
    /// Has no filter, so the count used for IDs covers every stored entry.
    /// </summary>
    public class DvEnginePhaseChannelConfigList : DvEngineChannelConfigList<DvEnginePhaseChannelConfiguration>
    {
        [JsonConstructor]
        private DvEnginePhaseChannelConfigList() { }

        public DvEnginePhaseChannelConfigList(IncuCyteUserPreferences aUserPrefs) : base(aUserPrefs) { }

        private void Add(IDvPhaseImageType iType, AcquisitionType at)
        {
            // The new ID is the entry count before appending, so IDs run 0, 1, 2 in the order
            // entries are added. With two entries stored, the next one gets ID 2.
            var channelIndex = ChannelConfigs.Count();
            Add(new DvEnginePhaseChannelConfiguration(channelIndex, iType, UserPrefs, at));
        }

        public bool AddIfAbsent(PhaseContrastImageType iType, AcquisitionType at)
        {
            // Duplicates are found with ImageType.Equals. Both overloads send their argument to
            // the private Add, which takes IDvPhaseImageType.
            if (ChannelConfigs.Cast<DvEnginePhaseChannelConfiguration>()
                              .Where(p => p.ImageType.Equals(iType))
                              .FirstOrDefault() == null)
            {
                Add(iType, at);
                return true;
            }
            return false;
        }

        public bool AddIfAbsent(CorrectedBrightFieldImageType iType, AcquisitionType at)
        {
            if (ChannelConfigs.Cast<DvEnginePhaseChannelConfiguration>()
                              .Where(p => p.ImageType.Equals(iType))
                              .FirstOrDefault() == null)
            {
                Add(iType, at);
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// The filter ties this list's visible content to the current vessel's collected color
    /// channels.
    /// </summary>
    public class DvEngineColorChannelConfigList : DvEngineChannelConfigList<DvEngineColorChannelConfiguration>
    {
        /// <summary>
        /// Not serialized. While it is null, IsCollected returns false for every entry, so
        /// ChannelConfigs is empty until UpdateVessel supplies a vessel.
        /// </summary>
        [JsonIgnore]
        private ScanVessel _scanVessel;

        [JsonIgnore]
        private IDvJob _job;

        [JsonConstructor]
        private DvEngineColorChannelConfigList() { }

        public DvEngineColorChannelConfigList(ScanVessel sv, IDvJob job, IncuCyteUserPreferences aUserPrefs) : base(aUserPrefs)
        {
            _scanVessel = sv;
            _job = job;

        }

        private void UpdateVesselUnmixes()
        {
            // Works on the filtered view, so only collected entries get new unmixing coefficients.
            // Uncollected stored entries keep their old ones.
            ChannelConfigs?.ToList()
                          .ForEach(x => x.UpdateUnmixFromVessel(_scanVessel));
        }

        private bool IsCollected(DvEngineColorChannelConfiguration dv)
        {
            // True when the entry's channel type is among the vessel's collected color channel
            // types. A null vessel gives false through the null-coalescing operator.
            return _scanVessel?.ImageChannels.Colors.Collected.Select(x => x.ChannelType)
                              .Contains(dv.ImageType.ChannelType) ?? false;
        }

        /// <summary>
        /// Builds a new list on every read, so ChannelConfigs always reflects whichever vessel is
        /// current at that moment.
        /// </summary>
        protected override List<DvEngineColorChannelConfiguration> FilteredConfigList(List<DvEngineColorChannelConfiguration> val)
        {
            return val.Where(x => IsCollected(x))
                      .ToList();
        }

        /// <summary>
        /// Example: entries with IDs 0, 1 and 2 where entry 1 is uncollected give a visible count
        /// of 2, which would reuse ID 2. The full count of 3 gives a new, distinct ID.
        /// </summary>
        private void Add(IDvColorImageImageType iType)
        {
            // Counting all stored entries, including hidden uncollected ones, keeps IDs distinct.
            var channelIndex = AllChannelConfigs.Count();
            Add(new DvEngineColorChannelConfiguration(channelIndex, iType, _scanVessel, _job, UserPrefs));
        }

        public bool AddIfAbsent(ColorImageType iType)
        {
            // Searches all stored entries, so a hidden uncollected entry of the same type still
            // blocks a new one. That entry shows again once the vessel collects its channel.
            if (AllChannelConfigs.Cast<DvEngineColorChannelConfiguration>()
                              .Where(p => p.ImageType.Equals(iType))
                              .FirstOrDefault()
                == null)
            {
                Add(iType);
                return true;
            }

            return false;
        }
        
        public bool AddIfAbsent(AtpRatioImageType iType)
        {
            if (AllChannelConfigs.Cast<DvEngineColorChannelConfiguration>()
                              .Where(p => p.ImageType.Equals(iType))
                              .FirstOrDefault() == null)
            {
                Add(iType);
                return true;
            }
            return false;
        }

        public bool AddIfAbsent(AtpRatioCorrectedImageType iType)
        {
            if (AllChannelConfigs.Cast<DvEngineColorChannelConfiguration>()
                              .Where(p => p.ImageType.Equals(iType))
                              .FirstOrDefault() == null)
            {
                Add(iType);
                return true;
            }
            return false;
        }

        public bool AddIfAbsent(ChemoColorPreProcImageType iType)
        {
            if (AllChannelConfigs.Cast<DvEngineColorChannelConfiguration>()
                              .Where(p => p.ImageType.Equals(iType))
                              .FirstOrDefault()
                == null)
            {
                Add(iType);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The vessel must be assigned before the unmix refresh, because the refresh both filters
        /// by _scanVessel and reads coefficients from it.
        /// </summary>
        public void UpdateVessel(ScanVessel scanVessel)
        {
            _scanVessel = scanVessel;
            UpdateVesselUnmixes();
        }
    }

    /// <summary>
    /// Keeps the base filter, so ChannelConfigs holds every stored entry and IDs come from the full
    /// count.
    /// </summary>
    public class DvEngineBsChannelConfigList : DvEngineChannelConfigList<DvEngineBsChannelConfiguration>
    {
        [JsonIgnore]
        private ScanVessel _scanVessel;

        [JsonIgnore]
        private IDvJob _job;

        [JsonConstructor]
        private DvEngineBsChannelConfigList() { }

        public DvEngineBsChannelConfigList(ScanVessel sv, IDvJob job, IncuCyteUserPreferences aUserPrefs) : base(aUserPrefs)
        {
            _scanVessel = sv;
            _job = job;
        }

        private void Add(ColorBackgroundImageType iType)
        {
            var channelIndex = ChannelConfigs.Count();
            Add(new DvEngineBsChannelConfiguration(channelIndex, iType, _scanVessel, _job, UserPrefs));
        }

        /// <summary>
        /// Duplicates are found with ImageType.Equals over all entries, since nothing is filtered.
        /// </summary>
        public bool AddIfAbsent(ColorBackgroundImageType iType)
        {
            if (ChannelConfigs.Cast<DvEngineBsChannelConfiguration>()
                              .Where(p => p.ImageType.Equals(iType))
                              .FirstOrDefault() == null)
            {
                Add(iType);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only replaces the vessel that later additions receive. Unlike the color list, it does
        /// not update existing entries.
        /// </summary>
        public void UpdateVessel(ScanVessel scanVessel)
        {
            _scanVessel = scanVessel;
        }
    }


    /// <summary>
    /// Mask entries get sequential IDs in the order they are added and are never filtered.
    /// </summary>
    public class DvEngineMaskChannelConfigList : DvEngineChannelConfigList<DvEngineMaskChannelConfiguration>
    {
        [JsonConstructor]
        private DvEngineMaskChannelConfigList() { }

        public DvEngineMaskChannelConfigList(IncuCyteUserPreferences aUserPrefs) : base(aUserPrefs) { }

        private void Add(AlysJobMaskType iType)
        {
            var channelIndex = ChannelConfigs.Count();
            Add(new DvEngineMaskChannelConfiguration(channelIndex, iType, UserPrefs));
        }

        public bool AddIfAbsent(AlysJobMaskType iType)
        {
            if (ChannelConfigs.Cast<DvEngineMaskChannelConfiguration>()
                              .Where(p => p.ImageType.Equals(iType))
                              .FirstOrDefault()
                == null)
            {
                Add(iType);
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Has the same add and duplicate rules as DvEngineMaskChannelConfigList and holds the same
    /// configuration type.
    /// </summary>
    public class DvEngineLabledChannelConfigList : DvEngineChannelConfigList<DvEngineMaskChannelConfiguration>
    {
        [JsonConstructor]
        private DvEngineLabledChannelConfigList() { }

        public DvEngineLabledChannelConfigList(IncuCyteUserPreferences aUserPrefs) : base(aUserPrefs) { }

        private void Add(AlysJobMaskType iType)
        {
            var channelIndex = ChannelConfigs.Count();
            Add(new DvEngineMaskChannelConfiguration(channelIndex, iType, UserPrefs));
        }

        public bool AddIfAbsent(AlysJobMaskType iType)
        {
            if (ChannelConfigs.Cast<DvEngineMaskChannelConfiguration>()
                              .Where(p => p.ImageType.Equals(iType))
                              .FirstOrDefault()
                == null)
            {
                Add(iType);
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Stores configurations built from key-value mask image types; the duplicate test here
    /// compares names instead of types.
    /// </summary>
    public class DvEngineKeyValueMaskConfigList : DvEngineChannelConfigList<DvEngineMaskChannelConfiguration>
    {
        [JsonConstructor]
        private DvEngineKeyValueMaskConfigList() { }

        public DvEngineKeyValueMaskConfigList(IncuCyteUserPreferences aUserPrefs) : base(aUserPrefs) { }
        
        private void Add(IDvKeyValueMaskImageType iType)
        {
            var channelIndex = ChannelConfigs.Count();
            Add(new DvEngineMaskChannelConfiguration(channelIndex, iType, UserPrefs));
        }

        public bool AddIfAbsent(IDvKeyValueMaskImageType iType)
        {
            // Compares friendly names with ordinal string equality instead of ImageType.Equals.
            // Two different image types with the same FriendlyName count as duplicates, and a null
            // name matches another null name.
            if (ChannelConfigs.Cast<DvEngineMaskChannelConfiguration>()
                              .Where(p => string.Equals(p.RawImageType.FriendlyName, iType.FriendlyName))
                              .FirstOrDefault()
                == null)
            {
                Add(iType);
                return true;
            }
            return false;
        }
    }
}
