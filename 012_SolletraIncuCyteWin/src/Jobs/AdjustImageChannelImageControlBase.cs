/*
 * Base control for one image-channel adjustment panel, tied to a channel number and carrying blend
 * state, image type and an expanded flag for callers. On load it walks every nested LabelControl
 * and records its original text color once, so that ModifyLabelColorForEnabled can later swap
 * between that color and gray as the control's Enabled changes. Available collapses the panel to
 * zero height or restores initialHeight, which subclasses must set. The TypeDescriptionProvider
 * attribute makes the designer treat it as a UserControl.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Imaging.Blending.BlendChannelStates;

namespace Solletra.IncuCyte.Win.Jobs
{
	[TypeDescriptionProvider(typeof(AdjustImageChannelImageControlBaseControlDescriptionProvider<AdjustImageChannelImageControlBase, UserControl>))]
	public partial class AdjustImageChannelImageControlBase : IcControlBase
	{
		protected int _collapsedHeight;
		protected int initialHeight;

		private Dictionary<LabelControl, Color> _labelForeColors = new Dictionary<LabelControl, Color>();
		private bool _available = true;

		public AdjustImageChannelImageControlBase()
		{ }

		public AdjustImageChannelImageControlBase(int imageStackChannelNumber)
		{
			ImageStackChannelNumber = imageStackChannelNumber;
		}


		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Runs after base.OnLoad; labels added after this pass are never recorded, and
			// ModifyLabelColorForEnabled then leaves them unchanged.
			ApplyFunctionToAllLabels(Controls, CollectOriginalLabelColors);
		}

		private void CollectOriginalLabelColors(LabelControl l)
		{
			// The first recorded color wins, so a later pass cannot store a grayed color as the
			// original.
			if (_labelForeColors.ContainsKey(l)) return;
			_labelForeColors.Add(l, l.Appearance.ForeColor);
		}

		protected void ModifyLabelColorForEnabled(LabelControl l)
		{
			if (!_labelForeColors.ContainsKey(l)) return;
			// For example, a label recorded as black shows GrayText while the control is disabled
			// and black again once it is enabled.
			Color newColor = this.Enabled ? _labelForeColors[l] : SystemColors.GrayText;
			l.Appearance.ForeColor = newColor;
		}

		public int ImageStackChannelNumber { get; set; }


		public bool Available
		{
			get { return _available; }
			set 
			{ 
				_available = value;
				if (!_available)
				{
					// The panel is hidden by zero height only; Visible is not changed here.
					Height = 0;
					return;
				}
				// initialHeight defaults to 0 unless a subclass assigns it, as
				// SkeletonMaskAdjustmentControl does in its constructors.
				Height = initialHeight;
				Visible = true;
			}
		}


		#region "|   Helper methods   |"

		protected delegate void LabelFunction(LabelControl l);

		protected void ApplyFunctionToAllLabels(Control.ControlCollection collection, LabelFunction func)
		{
			foreach (Control control in collection)
			{
				// Depth-first, so a container's child labels are handled before the container
				// itself.
				ApplyFunctionToAllLabels(control.Controls, func);

				var label = control as LabelControl;
				if (label != null) func(label);
			}
		}
		#endregion

		public IBlendChannelState State { get; set; }

		public bool Expanded { get; set; }

		public IImageType ImageType { get; set; }
	}
}
