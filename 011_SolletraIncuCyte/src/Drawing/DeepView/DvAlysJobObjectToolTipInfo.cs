using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Drawing.DeepView
{
    /// <summary>
    /// This class holds data that is needed for mouse-over tool-tips in the DeepView viewer.
    /// 
    /// This class will be returned with a mouse-over-image-request
    /// The reason this class exists is because we want to be able to return ToolTips for objects
    /// that were found on images whose pixels might not be rendered. in order to draw an image we need
    /// pixels, which means the image is rendered and saved into DeepView. But the proper tool-tip
    /// could not be returned for that image because the images were removed prior to request, since they were
    /// no longer in focus.
    /// 
    /// USER STORIES:
    /// Mouse-over: rendered image, available in DeepView
    /// Mouse-over: image rendered but not in DeepView, will be there by the time next request goes out, but is removed.
    /// Mouse-over: image not rendered, will be in DeepView, but doesn't exist when request is made: removed.
    /// </summary>
    public class DvAlysJobObjectToolTipInfo
    {
        /// <summary>
        /// Private but serialized, so the tooltip table is carried in the JSON.
        /// </summary>
        [JsonProperty()]
        private Dictionary<JobImageTypeCode, Dictionary<UInt32, string>> _toolTips;

        /// <summary>
        /// Lets Newtonsoft.Json build an instance without an identifier before filling the fields.
        /// </summary>
        [JsonConstructor()]
        protected DvAlysJobObjectToolTipInfo()
        {
        }

        public DvAlysJobObjectToolTipInfo(ImageStackIdentifierState ident)
        {
            Identifier = ident;
            _toolTips = new Dictionary<JobImageTypeCode, Dictionary<uint, string>>();
        }
                
        [JsonProperty()]
        public ImageStackIdentifierState Identifier { get; private set; }

        /// <summary>
        /// The first tooltip added for a type and object wins; later duplicates are dropped.
        /// Convert.ToUInt32 throws OverflowException for a negative index.
        /// </summary>
        public void Add(JobImageTypeCode type, int objectIndex, string tooltip)
        {
            if(!_toolTips.ContainsKey(type))
            {
                _toolTips.Add(type, new Dictionary<UInt32, string>());
            }
            UInt32 key = Convert.ToUInt32(objectIndex);
            if(!_toolTips[type].ContainsKey(key))
            {
                _toolTips[type].Add(key, tooltip);
            }
        }

      


        public bool IsPassedObject(JobImageTypeCode type, UInt32 objectIndex)
        {
            
            
            if(!_toolTips.ContainsKey(type))
            {
                return false;
            }

            // Only analysis-job mask types can pass; other image types return false.
            var loadedMaskType = type.ToJobImageType() as AlysJobMaskType;
            if (loadedMaskType == null)
            {
                return false;
            }

            var toolTip = string.Empty;
            // The number of stored objects for the type is passed on, for example 3 after tooltips
            // for indexes 0, 1 and 2.
            var count = _toolTips[type].Keys.Count;

            // Background, unprocessed or filtered-out objects count as not passed, even when a
            // tooltip is stored for them.
            if (loadedMaskType.IsMouseOverBackgroundUnprocessedOrFilteredOut(ref toolTip, count, objectIndex))
            {
                return false;
            }           
            return true;
        }

        public string GetToolTip(JobImageTypeCode type, UInt32 objectIndex)
        {
			try
			{
				var toolTip = string.Empty;
				if (!_toolTips.ContainsKey(type))
				{
					return toolTip;
				}
				var loadedMaskType = type.ToJobImageType() as AlysJobMaskType;
				if (loadedMaskType == null)
				{
					return toolTip;
				}

				var count = _toolTips[type].Keys.Count;


				// Here the mask type may fill toolTip with its own text, which is returned instead
				// of the stored one.
				if (loadedMaskType.IsMouseOverBackgroundUnprocessedOrFilteredOut(ref toolTip, count,	objectIndex))
				{
					return toolTip;
				}
			
				var objectToolTipDict = _toolTips[type];
				// Yields empty when the object passed but no tooltip was added for it.
				if (!objectToolTipDict.ContainsKey(objectIndex))
				{
					return string.Empty;
				}

				return objectToolTipDict[objectIndex];
			}
			catch (Exception ex)
			{
				SnTrace.WriteLine(ex);
				// throw ex resets the stack trace to this method; the original is only in the
				// trace log.
				throw ex;
			}


        }

        /// <summary>
        /// Matches on well column, row and site only; the scan and pixel position are not compared.
        /// </summary>
        public bool IsForRequest(DvToolTipRequestInfo req)
        {
            var ident = Identifier;

            return  ident.ScanVesselIdentifier.Swell.ColumnZeroBased == req.ImageSite.Swell.ColumnZeroBased &&
                    ident.ScanVesselIdentifier.Swell.RowZeroBased == req.ImageSite.Swell.RowZeroBased &&
                    ident.ScanVesselIdentifier.SwellSite.ValueZeroBased == req.ImageSite.SwellSite.ValueZeroBased;         
        }

    }
}
