using DevExpress.XtraEditors;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Win.Exports
{
	/// <summary>
	/// List box of exportable image types. Each item wraps a provider description in a content
	/// node, and descriptions are counted per format group.
	/// </summary>
	public class ImageTypeExportSelectionControl : ListBoxControl
	{
		private System.ComponentModel.IContainer components = null;

		public event System.Action SelectedProviderChanged = () => { };
		Dictionary<ImageExportFormatGroup, int> _groupCounts = new Dictionary<ImageExportFormatGroup, int>();

		public ImageTypeExportSelectionControl()
			: base()
		{
			SelectedValueChanged += ImageTypeExportSelectionControl_SelectedNodeChanged;
		}

		void ImageTypeExportSelectionControl_SelectedNodeChanged(object arg1, System.EventArgs arg2)
		{
			SelectedProviderChanged();
		}

		public GenericImageFormatProviderDescription SelectedItem 
		{ 
			get
			{
				var node = base.SelectedItem as ExportFormatProviderContentNode;

				if (node == null)
				{
					return null;
				}

				return node.MyItem;
			}
			set
			{
				// The setter hands the description itself to the base list, which finds the content
				// node carrying it through the node's EqualItems; the getter unwraps the node.
				base.SelectedItem = value;
			}
		}

		void AddProvider(GenericImageFormatProviderDescription exportFormatProviderDescription)
		{
			var node = new ExportFormatProviderContentNode(exportFormatProviderDescription, this.Font);
			Items.Add(node);
		}

		public void ClearProviders()
		{
			Items.Clear();
		}

		public bool HasProviders
		{
			get { return Items.Count > 0; }
		}

		public bool HasDisplayLayers { get; private set; }

		public void LoadProviders(IEnumerable<GenericImageFormatProviderDescription> exportFormatProviderDescriptions, string lastTypeGroup)
		{
			// Counts are reset on every load, so HasMultipleDescriptionsForGroup reflects only the
			// latest list.
			_groupCounts = new Dictionary<ImageExportFormatGroup, int>();

			// OrderBy is deferred, so the Where, the foreach and First each sort the input again.
			var ordered = exportFormatProviderDescriptions.OrderBy(x => (int)x.ExportFormatGroup);

			GenericImageFormatProviderDescription chosen = null;
			GenericImageFormatProviderDescription matched = null;

			BeginUpdate();
			ClearProviders();
			// Display-layer matching below is a yes-or-no test on the group name.
			
			// lastTypeGroup must not be null, because Contains and Equals are called on it.
			bool useDisplayLayer = lastTypeGroup.Contains(ImageExportFormatGroup.DisplayLayers.ToString(), System.StringComparison.CurrentCultureIgnoreCase);
			// True only with two or more display-layer descriptions. A single one does not count.
			HasDisplayLayers = ordered.Where(o => o.ExportFormatGroup == ImageExportFormatGroup.DisplayLayers).Count() > 1;

			foreach (var description in ordered)
			{
				// These flags are cleared on the caller's description objects themselves.
				description.ShowOutputFormatDescriptionShort = false;
				description.ShowOutputFormatDescriptionLong = false;
				description.ShowOutputFormatDescriptionOnly = false;

				AddProvider(description);
				AddCount(description);
				string e = description.TypeGroup;

				// An exact, case-sensitive match wins. If several descriptions match, the last one
				// does.
				if (lastTypeGroup.Equals(e))
				{
					chosen = description;
				}

				bool supportedGroup = e.Contains(ImageExportFormatGroup.DisplayLayers.ToString(), System.StringComparison.CurrentCultureIgnoreCase);
				bool hasImageType = description.ImageType != null;
				
				//Try to choose format provider for the active display mode in the image document.
				//Preference to specific image mode.
				if (chosen == null && supportedGroup ==  useDisplayLayer && matched == null && hasImageType && description.ImageType.SupportsImageExportDescriptionMatching())
				{
					// Reached only while no exact or earlier match exists, and only when this
					// description's group agrees with whether lastTypeGroup names display layers.
					var imageDescriptionName = description.ImageType.ImageExportDescriptionMatchingName();

					if (lastTypeGroup.Contains(imageDescriptionName, System.StringComparison.CurrentCultureIgnoreCase))
					{
						matched = description;
					}
				}
			}
			
			//Then last used.
			if (chosen == null)
			{
				//Then what's active in the active image document.
				if (matched != null)
				{
					// Selection priority is the exact last type group, then the image-type match,
					// then the first description in group order.
					SelectedItem = matched;
				}
				//Then default.
				else
				{
					//Then first image provider.
					SelectedItem = ordered.First();
				}
			}
			else
			{
				SelectedItem = chosen;
			}

			EndUpdate();
		}

		public bool HasMultipleDescriptionsForGroup(ImageExportFormatGroup imageExportFormatGroup)
		{
			// A group that was never loaded counts as zero and returns false.
			return _groupCounts.ContainsKey(imageExportFormatGroup) && _groupCounts[imageExportFormatGroup] > 1;
		}

		void AddCount(GenericImageFormatProviderDescription provider)
		{
			if (!_groupCounts.ContainsKey(provider.ExportFormatGroup))
			{
				_groupCounts.Add(provider.ExportFormatGroup,0);
			}

			_groupCounts[provider.ExportFormatGroup] = _groupCounts[provider.ExportFormatGroup] + 1;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		protected void InitializeComponent()
		{
			this.Name = "ImageTypeExportSelectionControl";
			this.Size = new System.Drawing.Size(253, 289);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
