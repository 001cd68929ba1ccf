/*
 * Fills a Windows Forms ImageList with one icon for each listed metric classification. Each icon
 * is keyed by the same name as its classification member, so a control can look an icon up by that
 * name. Create wraps AddImages and hands back the very list it was given.
 */
using System;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Domain.Graphing;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
	public class MetricClassImageList
	{
		public ImageList AddImages(ImageList classImageList)
		{
			if (classImageList == null)
			{
				throw new ArgumentNullException("classImageList");
			}

			// Seventeen images are added in a fixed order, so on an empty list their indexes run
			// from 0 for None to 16 for AllXHighY; entries already in the list push these indexes
			// up.
			classImageList.Images.Add("None", MetricClassification.None.ToIcon());
			classImageList.Images.Add("AllX", MetricClassification.AllX.ToIcon());
			classImageList.Images.Add("NoneX", MetricClassification.NoneX.ToIcon());
			classImageList.Images.Add("LowX", MetricClassification.LowX.ToIcon());
			classImageList.Images.Add("HighX", MetricClassification.HighX.ToIcon());
			classImageList.Images.Add("LowY", MetricClassification.LowY.ToIcon());
			classImageList.Images.Add("HighY", MetricClassification.HighY.ToIcon());
			classImageList.Images.Add("AllXAllY", MetricClassification.AllXAllY.ToIcon());
			classImageList.Images.Add("NoneXNoneY", MetricClassification.NoneXNoneY.ToIcon());
			classImageList.Images.Add("LowXLowY", MetricClassification.LowXLowY.ToIcon());
			classImageList.Images.Add("LowXHighY", MetricClassification.LowXHighY.ToIcon());
			classImageList.Images.Add("HighXLowY", MetricClassification.HighXLowY.ToIcon());
			classImageList.Images.Add("HighXHighY", MetricClassification.HighXHighY.ToIcon());
			classImageList.Images.Add("LowXAllY", MetricClassification.LowXAllY.ToIcon());
			classImageList.Images.Add("HighXAllY", MetricClassification.HighXAllY.ToIcon());
			classImageList.Images.Add("AllXLowY", MetricClassification.AllXLowY.ToIcon());
			classImageList.Images.Add("AllXHighY", MetricClassification.AllXHighY.ToIcon());

			return classImageList;
		}

		public static ImageList Create(ImageList imageList)
		{
			var imageBuilder = new MetricClassImageList();
			imageBuilder.AddImages(imageList);
			// Returns the argument rather than the result of AddImages; both are the same object.
			return imageList;
		}
	}
}
