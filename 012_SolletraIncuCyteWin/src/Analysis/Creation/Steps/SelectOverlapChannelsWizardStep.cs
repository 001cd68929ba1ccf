/*
 * Wizard step that lets the user choose overlap masks between the colors of the scan vessel's
 * optics cube, and stores them as overlap channel types in the basic channel selections. Each
 * selected mask is classified by comparing its ordered color IDs against the cube's color pairs
 * and its triple. HasChannelSelectionChanged is set when the stored overlaps differ, and
 * ChannelSelections is then reassigned so observers of that property see the change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Win.Analysis.Creation.Contexts;
using Solletra.IncuCyte.Win.Analysis.Creation.Views;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Steps
{
	public class SelectOverlapChannelsWizardStep : AnalysisCreationWizardStep
	{
		private ISelectOverlapChannelsWizardStepContext _context;
		private SelectOverlapChannelsWizardStepControl _control;

		public SelectOverlapChannelsWizardStep(ISelectOverlapChannelsWizardStepContext context)
		{
			_context = context;
			_control = new SelectOverlapChannelsWizardStepControl();
		}

		public override System.Windows.Forms.Control GetControl()
		{
			return this._control;
		}

		protected override void DoItIfEnabled()
		{
			_control.LoadContext(_context.SelectedAlysJobType, _context.ChannelSelections.Basic,
								 _context.SelectedScanVessel.OpticsConfig.Cube);
		}

		protected override void OnDidIt()
		{
			if (Result.PersistState)
			{
				// Each returned OverlapMaskSelection is classified by the four GetOverlapChannel
				// methods below.
				var cubeNames = _control.GetSelections();

				var overlapChannels = new List<OverlapChannelType>();

				foreach (var cubeName in cubeNames)
				{
					// Single() throws unless exactly one classifier matches, so every mask must
					// equal one allowed color combination; on a cube that is not three-color only
					// the Color1+Color2 pair can match. Example: a mask with IDs [Color1, Color3]
					// on a three-color cube matches only GetOverlapChannel13Type.
					var newOverlapType = 
					(
						new OverlapChannelType[]
						{
							GetOverlapChannel12Type(cubeName), GetOverlapChannel13Type(cubeName), GetOverlapChannel23Type(cubeName), GetOverlapChannel123Type(cubeName)
						}
					).Where(p => p != null).Single();

					if (newOverlapType != null)
					{
						overlapChannels.Add(newOverlapType);
					}
				}

				// When no overlaps are stored yet, any selection, even an empty one, counts as a
				// change.
				if (_context.ChannelSelections.Basic.OverlapChannels == null)
				{
					_context.ChannelSelections.Basic.SetOverlapChannels(overlapChannels);
					_context.HasChannelSelectionChanged = true;
					var runme = _context.ChannelSelections;
					// Without the null step, the reassignment would pass the same reference the
					// property already holds.
					_context.ChannelSelections = null; // force property changed notification
					_context.ChannelSelections = runme; // force property changed notification
				}
				else
				{
					// The comparison is by CodeOverlap and in order, so the same overlaps listed
					// in a different order still count as changed.
					var origCodes = _context.ChannelSelections.Basic.OverlapChannels.Select(f => f.CodeOverlap).ToList();
					var newCodes = overlapChannels.Select(f => f.CodeOverlap).ToList();

					_context.HasChannelSelectionChanged = !origCodes.SequenceEqual(newCodes);

					if (_context.HasChannelSelectionChanged)
					{
						_context.ChannelSelections.Basic.SetOverlapChannels(overlapChannels);
						var runme = _context.ChannelSelections;
						_context.ChannelSelections = null; // force property changed notification
						_context.ChannelSelections = runme; // force property changed notification
					}
				}
			}

			base.OnDidIt();
		}

		private OverlapChannelType GetOverlapChannel12Type(OverlapMaskSelection mask)
		{
			var cube = _context.SelectedScanVessel.OpticsConfig.Cube;

			var colorIDs = new int[] { cube.Colors.Color1.ID, cube.Colors.Color2.ID };

			// SequenceEqual is order-sensitive: a mask that lists Color2 before Color1 does not
			// match this pair.
			if (mask.Colors.Select(f => f.ID).ToArray().SequenceEqual(colorIDs))
			{
				return new Overlap12ChannelType();
			}
			return null;
		}

		private OverlapChannelType GetOverlapChannel13Type(OverlapMaskSelection mask)
		{
			var cube = _context.SelectedScanVessel.OpticsConfig.Cube;

			// Returns before Color3 is read when the cube is not a three-color cube; the same
			// guard appears in the 23 and 123 checks.
			if (!cube.Is3ColorCube)
			{
				return null;
			}

			var colorIDs = new int[] { cube.Colors.Color1.ID, cube.Colors.Color3.ID };

			if (mask.Colors.Select(f => f.ID).ToArray().SequenceEqual(colorIDs))
			{
				return new Overlap13ChannelType();
			}
			return null;
		}

		private OverlapChannelType GetOverlapChannel23Type(OverlapMaskSelection mask)
		{
			var cube = _context.SelectedScanVessel.OpticsConfig.Cube;

			if (!cube.Is3ColorCube)
			{
				return null;
			}

			var colorIDs = new int[] { cube.Colors.Color2.ID, cube.Colors.Color3.ID };

			if (mask.Colors.Select(f => f.ID).ToArray().SequenceEqual(colorIDs))
			{
				return new Overlap23ChannelType();
			}
			return null;
		}

		private OverlapChannelType GetOverlapChannel123Type(OverlapMaskSelection mask)
		{
			var cube = _context.SelectedScanVessel.OpticsConfig.Cube;
			if (!cube.Is3ColorCube)
			{
				return null;
			}

			// All three colors must appear in cube order; a mask with only two of them fails here
			// and is left to the pair checks.
			var colorIDs = new int[] { cube.Colors.Color1.ID, cube.Colors.Color2.ID, cube.Colors.Color3.ID };

			if (mask.Colors.Select(f => f.ID).ToArray().SequenceEqual(colorIDs))
			{
				return new Overlap123ChannelType();
			}
			return null;
		}
	}
}
