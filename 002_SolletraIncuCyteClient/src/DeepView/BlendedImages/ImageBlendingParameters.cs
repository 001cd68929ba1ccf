/*
 * Gathers everything one blend needs: a parameter set for each fluorescence channel and for each
 * mask, looked up by key, plus the phase, keep-out mask, mask blend mode, mask weight and unmix
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Client.DeepView.BlendedImages
{
    /// <summary>
    /// defines the parameters for blending qX tiffs and blt images
    /// </summary>
    public class ImageBlendingParameters
    {
        /// <summary>
        /// The lists are read-only references. Callers fill them through the FlrParameters and
        /// MaskParameters getters.
        /// </summary>
        private readonly List<FlrParameters> _flrParameters = new List<FlrParameters>();
        private readonly List<MaskParameters> _maskParameters = new List<MaskParameters>();
        public ImageBlendingParameters()
        {
            SetDefaultValues();
        }

        /// <summary>
        /// The blend mode, weight, phase, keep-out masks, unmix values and both lists are copied.
        /// </summary>
        public ImageBlendingParameters(ImageBlendingParameters other)
        {
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }
            MasksBlendMode = other.MasksBlendMode;
            MasksWeight = other.MasksWeight;
            PhaseParameters = other.PhaseParameters;
            AutoScaleKeepoutMask = other.AutoScaleKeepoutMask;
            FLRAutoScaleKeepoutMask = other.FLRAutoScaleKeepoutMask;
            ProcessingKeepoutMask = other.ProcessingKeepoutMask;
            UnmixC1 = other.UnmixC1;
            UnmixC2 = other.UnmixC2;
            // AddRange copies references, so both instances share the same FlrParameters objects,
            // and changing a channel in one changes it in the other. AutoScaleKeepoutMask is
            // likewise shared.
            _flrParameters.AddRange(other.FlrParameters);
            _maskParameters.AddRange(other.MaskParameters);
        }

        public AutoScaleKeepoutMaskParameters AutoScaleKeepoutMask { get; set; }


        public bool FLRAutoScaleKeepoutMask { get; set; }

        public List<FlrParameters> FlrParameters
        {
            get { return _flrParameters; }
        }

        public List<MaskParameters> MaskParameters
        {
            get { return _maskParameters; }
        }

        public BlendMode MasksBlendMode { get; set; }

        public float MasksWeight { get; set; }

        public PhaseParameters PhaseParameters { get; set; }

        public ProcessingKeepoutMaskParameters ProcessingKeepoutMask { get; set; }

        public float UnmixC1 { get; set; }

        public float UnmixC2 { get; set; }

        public FlrParameters GetFlrParameters(string key)
        {
            // Returns null when no entry has the key. Two entries with the same key make
            // SingleOrDefault throw InvalidOperationException, so keys must be unique within each
            // list.
            return FlrParameters.SingleOrDefault(x => x.Key == key);
        }

        public MaskParameters GetMaskParameters(string key)
        {
            return MaskParameters.SingleOrDefault(x => x.Key == key);
        }

        private void SetDefaultValues()
        {
            // Only the mask blend mode gets a value here. The mask weight and unmix values start
            // at 0, and the reference-type settings start as null.
            MasksBlendMode = BlendMode.Gdi;
        }
    }
}
