/*
 * Gathers what one DeepView mouse-over tooltip needs: the engine's per-channel pixel values under
 * the cursor, and optionally per-object mask tooltip text. SetEngineMouseOverData must run before
 * the color, mask, key-value and pixel getters, because they read _mouseOver without a null check.
 * Object lookups go to the mask data only when its identifier matches the request's swell column,
 * row and site. Otherwise they give false or an empty string.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.ImageTypes;

namespace Solletra.IncuCyte.Drawing.DeepView
{
    /// <summary>
    /// This class is used to marshal data back to the DeepView tooltip
    /// (upload all the keys and values that are currently perceived)
    /// This class will ultimately be serialized to a JSON and sent
    /// back via the DvUpdateResponse
    /// </summary>
    public class DvObjectToolTipInfo
    {
        /// <summary>
        /// Engine mouse-over values. Each list in it is indexed by channel ID.
        /// </summary>
        private DvMouseover _mouseOver;

        /// <summary>
        /// Per-object tooltip data. It can belong to a different image site than the current
        /// request, so every use first checks IsForRequest.
        /// </summary>
        private DvAlysJobObjectToolTipInfo _maskObjectData;

        public DvObjectToolTipInfo()
        {
        }

        /// <summary>
        /// The request is kept with the mouse-over data so that the mask lookups can later match
        /// the mask data's site against it.
        /// </summary>
        public void SetEngineMouseOverData(DvToolTipRequestInfo info, DvMouseover mouseOver)
        {
            this.ToolTipRequestInfo = info;
            this._mouseOver = mouseOver;
        }

        public void SetMaskObjectData(DvAlysJobObjectToolTipInfo data)
        {
            this._maskObjectData = data;
        }

        public DvToolTipRequestInfo ToolTipRequestInfo { get; private set; }

		public float GetColorTooltip(int channelID)
		{
			return _mouseOver.ColorMouseovers[channelID].Value;
		}

        public float GetColorRawValue(int channelID)
        {
            return _mouseOver.ColorMouseovers[channelID].RawValue;
        }


        public float GetScaledTooltip(int channelID)
        {
            return _mouseOver.ScaledColorMouseovers[channelID].Value;
        }

        public float GetScaledRawValue(int channelID)
        {
            return _mouseOver.ScaledColorMouseovers[channelID].RawValue;
        }

        public float GetBackgroundColorTooltip(int channelID)
        {
            return _mouseOver.BsColorMouseovers[channelID].Value;
        }


        public float GetBackgroundColorRawValue(int channelID)
        {
            return _mouseOver.BsColorMouseovers[channelID].RawValue;
        }



        public string GetMaskTooltip(int channelID, JobImageTypeCode typeCode)
        {
            // A true flag means the pixel under the cursor lies inside this mask, so the tooltip
            // shows the image type's friendly name.
            if (_mouseOver.MaskMouseovers[channelID].Value)
            {
                return typeCode.ToJobImageType().FriendlyName;
            }
            return string.Empty;
        }


        public UInt32 GetObjectId(int channelID)
        {
            // Missing data, or a channel ID past the end of the list, gives 0 instead of throwing.
            // For example, with Count 2 and channelID 2 the result is 0.
            if (_mouseOver?.LabeledMouseovers == null) return 0;
            if (_mouseOver.LabeledMouseovers.Count <= channelID) return 0;
            return _mouseOver.LabeledMouseovers[channelID].Value;

        }


        public bool IsPassedObject(JobImageTypeCode type, UInt32 objectIndex)
        {
            // Mask data for another swell or site counts as absent.
            if(_maskObjectData == null || !_maskObjectData.IsForRequest(this.ToolTipRequestInfo))
            {
                return false;
            }
            
            return _maskObjectData.IsPassedObject(type, objectIndex);
        }

        public string GetLabeledToolTip(int channelID, JobImageTypeCode typeCode)
        {
            if (_maskObjectData == null || !_maskObjectData.IsForRequest(this.ToolTipRequestInfo))
            {
                return string.Empty;
            }

            // This is the object index under the cursor. Unlike GetObjectId, there is no bounds or
            // null check here.
            var labeledIndex = _mouseOver.LabeledMouseovers[channelID].Value;

            return _maskObjectData.GetToolTip(typeCode, labeledIndex);
        }

        public string GetKeyValueTooltip(DvEngineMaskChannelConfiguration config)
        {
            // Only sub-population gating display masks give a key-value tooltip. Any other type
            // returns empty even when the flag is set.
            if (config.RawImageType is SubPopGatingDisplayMaskImageType && _mouseOver.KeyValueMouseovers[config.ChannelID].Value)
            {
                return config.MaskFriendlyName;
            }
            return string.Empty;
        }

        public string GetPixel()
        {
            Point pixel = _mouseOver.Pixel;

            // For example, pixel (12, 7) gives "Pixel: (12, 7)".
            return StringExtensions.FormatSafe("Pixel: ({0}, {1})", pixel.X, pixel.Y);
        }


    }
}
