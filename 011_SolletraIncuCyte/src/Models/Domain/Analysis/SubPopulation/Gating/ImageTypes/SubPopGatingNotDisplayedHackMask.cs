/*
 * Defines a key-value mask image type for sub-population gating that never appears as a displayed
 * channel. It has no icon, blend control or file-name component, most of its flags report false,
 * and it registers in the channel config manager's key-value list. All instances are
 * interchangeable: Equals accepts any instance, GetHashCode is constant, and EqualTypes compares
 * only fixed values. EmbeddedIn links it to the gating mask job image type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.ImageTypes {
    public class SubPopGatingNotDisplayedHackMask : IDvKeyValueMaskImageType, INotAnIIncuCyteImageImageType, IImageType {
        [JsonIgnore]
        public string FriendlyName {
            // Nothing in the class assigns this get-only property, so it is null on every
            // instance.
            get;
        }

        [JsonIgnore]
        public bool IsPhaseSinglePlaneAcq {
            get { return false; }
        }

        [JsonIgnore]
        public bool IsColorSinglePlaneAcq {
            get { return false; }
        }

        [JsonIgnore]
        public bool IsMask {
            get { return true; }
        }

        [JsonIgnore]
        public bool IsAlysJobMask {
            get { return false; }
        }

        [JsonIgnore]
        public bool IsSinglePlaneAcqAlysJobMask {
            get { return false; }
        }

        [JsonIgnore]
        public string FileNameImageTypeComponent {
            get { return ""; }
        }

        [JsonIgnore]
        public int BlenderChannelIndex0 {
            get { return 0; }
        }

        /// <summary>
        /// The private setter is never called in this class, so the value stays default(Color),
        /// which is Color.Empty.
        /// </summary>
        [JsonIgnore]
        public Color BlenderColorDefault {
            get;
            private set;
        }

        [JsonIgnore]
        public bool IsTop {
            get { return false; }
        }

        [JsonIgnore]
        public bool IsBottom {
            get { return false; }
        }

        [JsonIgnore]
        public int ImageTypeBlenderGroupOffset0 {
            // Reading this throws, so code that places channels in blender groups must not query
            // this type.
            get { throw new IcNotExpectedFunctionalityException(); }
        }

        [JsonIgnore]
        public bool IsSinglePlaneAcq {
            get { return false; }
        }

        [JsonIgnore]
        public ImageFileTypeCode FileTypeOnDisk {
            get { return ImageFileTypeCode.TiffLabeled32; }
        }

        [JsonIgnore]
        public bool IsPhase {
            get { return false; }
        }

        [JsonIgnore]
        public bool IsColor {
            get { return false; }
        }

        public IDvEngineChannelConfigList GetConfigListForType(DvEngineChannelConfigManager manager) {
            return manager.KeyValueConfigList;
        }

        public bool AddImageTypeIfAbsent(DvEngineChannelConfigManager manager, AcquisitionType at) {
            // The acquisition type is ignored; the type always goes into the key-value list, the
            // same list GetConfigListForType returns.
            return manager.KeyValueConfigList.AddIfAbsent(this);
        }

        public bool EqualTypes(IImageType other) {
            SubPopGatingNotDisplayedHackMask o = other as SubPopGatingNotDisplayedHackMask;
            if (o == null) {
                return false;
            }

            // Both sides have a null FriendlyName and the same constant key, so any two instances
            // of this class match.
            return o.FriendlyName == FriendlyName && o.LabledImageKey == LabledImageKey;
        }

        public uint LabledImageKey {
            get {
                // 256 * 256 = 65536, the smallest value that does not fit in 16 bits.
                const uint firstAvailableValue = 256U * 256U;
                return firstAvailableValue;                 // > 256^2-1
            }
        }

        public override bool Equals(object obj) {
            // True for any instance of this class and false for null or any other type; neither
            // object's own state is consulted.
            return !Object.Equals(obj as SubPopGatingNotDisplayedHackMask, null);
        }

        public override int GetHashCode() {
            // Constant across instances, which keeps it consistent with Equals.
            return IcImageTypeCode.SubPopGatingMask.GetHashCode() + (int) LabledImageKey;
        }

        [JsonIgnore]
        public IEnumerable<JobImageType> EmbeddedIn {
            get {
                // A new SubPopGatingMaskImageType is created on each enumeration.
                yield return new SubPopGatingMaskImageType();
            }
        }

        public IDvBlendControl CreateDvBlendingControl(IDvBlendControlFactory factory, ProcDef pdef) {
            return null;
        }

        public System.Drawing.Image GetIcon(ProcDef pd) {
            return null;
        }

        public DvBlendControlGroup ControlGroup {
            get { return DvBlendControlGroup.ChannelMasks; }
        }
    }
}
