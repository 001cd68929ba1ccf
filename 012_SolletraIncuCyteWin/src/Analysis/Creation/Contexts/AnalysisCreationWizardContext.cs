/*
 * Holds the state shared by the steps of an analysis creation wizard: the API, the owner window,
 * the main form (which also serves as the wait service), the step enumerator, the chosen scan
 * vessel and image stack selections, and the ProcDef being built. Subclasses supply the job type,
 * the cancellation message and how a replaced ProcDef is released. Assigning ProcDef stores the
 * new value and then passes the old one to HandlePreviousProcDef. LoadNewProcDefImageStacks needs
 * SelectedScanVessel and ProcDef set first. Setting CompletedNotCanceled calls Finish, which does
 * nothing unless overridden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Newtonsoft.Json;
using Solletra;
using Solletra.Mvvm.Services;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.Interfaces;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.VesselViewing;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Analysis.Creation.Views;
using Solletra.IncuCyte.Win.Analysis.Creation.Steps;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Contexts
{
	public abstract class AnalysisCreationWizardContext
	{
		protected AnalysisCreationWizardContext(IAnalysisCreationWizardApi aApi, Form aWindowOwner)
		{
			// Verify arguments.
			SnAssert.NotNull(aApi, aWindowOwner);

			// Store the API.
			this.Api = aApi;

			// Store window owner to use when creating windows.
			this.WindowOwner = aWindowOwner;

			// Set up main form
			this.MainForm = new AnalysisCreationWizardMainForm();

			// Set up collections
			this.SelectedImageStackIdentifiers = new List<DvImageCollectionSelectionInfo>();

			// Set up steps enumerator
			this.StepEnumerator = new AnalysisCreationWizardStepBidirectionalEnumerator();
		}

		public abstract string CancellationMessage { get; }

		public string SerializedConfigManager { get; set; }

		public DvViewportInfo DvViewportInfo { get; set; }
		public bool ClearProcDefPhaseModelOnStacksEdit { get; set; }

		public IAnalysisCreationWizardApi Api { get; private set; }

		public Form WindowOwner { get; set; }

		/// <summary>
		/// Indicators shown through WaitService appear on the wizard's own main form.
		/// </summary>
		public IWaitService WaitService { get { return this.MainForm; } }

		public AnalysisCreationWizardMainForm MainForm { get; private set; }

		public AnalysisCreationWizardStepBidirectionalEnumerator StepEnumerator { get; private set; }
		public AnalysisCreationWizardStepPositionReport GetPositionReport()
		{
			return this.StepEnumerator != null ? this.StepEnumerator.GetPositionReport() : null;
		}

		private ProcDef _ProcDef;
		public ProcDef ProcDef
		{
			get { return _ProcDef; }
			// The handler runs on every assignment, after the new value is already stored, and
			// receives the old value even when it is null.
			protected set
			{
				var old = _ProcDef;
				_ProcDef = value;

				HandlePreviousProcDef(old);
			}
		}
		protected abstract void HandlePreviousProcDef(ProcDef previous);
		public ProcDef SelectedProcDefOrig { get; set; }

		public ScanVessel SelectedScanVessel { get; set; }
		public List<DvImageCollectionSelectionInfo> SelectedImageStackIdentifiers { get; private set; }

		protected abstract JobType GetSelectedAlysJobType();

		private bool _CompletedNotCanceled;
		public bool CompletedNotCanceled
		{
			get { return _CompletedNotCanceled; }
			// Every assignment calls Finish, even when the value does not change.
			set
			{
				_CompletedNotCanceled = value;
				Finish();
			}
		}

		/// <summary>
		/// Each selected identifier not yet in the stack set gets a new ProcDefImageStack, whose
		/// image copies are saved before it is added. With addItemsOnly false, stacks on the
		/// current vessel that are no longer selected are also removed, while stacks from other
		/// vessels are kept. Example: selection {A, B} and stack set {A, C}, with C on this vessel:
		/// B is added, C is removed, and the result is true. The result is false only when nothing
		/// was added or removed.
		/// </summary>
		public bool LoadNewProcDefImageStacks(bool addItemsOnly = true)
		{
			SnAssert.NotNull(this.SelectedScanVessel, this.ProcDef, this.SelectedImageStackIdentifiers);

			var hasStackChanged = false;
			var currentVesselID = this.SelectedScanVessel.ID();
			var vesselRow = Api.GetVesselDataRow(currentVesselID);

			var imageFactory = Api.ScanVesselImageFactory();

			// Add items
			foreach ( var item in this.SelectedImageStackIdentifiers )
			{
				var id = item.ToProcDefImageStackIdentifier();
				// If the proc def doesn't already have a stack with the selected ID, then create a new one.
				if ( ProcDef.StackSet.ContainsStack(id) == false )
				{
					hasStackChanged = true;

					var channelOns = new ImageChannelOnSet(ProcDef);
					var jobType = GetSelectedAlysJobType();

					var procDefImageStack = ProcDefImageStack.CreateForLAJ(
							channelOns,
							this.SelectedScanVessel, 
							jobType, 
							vesselRow, 
							id, 
							imageFactory);

					// The image copies are saved through the API before the stack is added to the
					// set.
					Api.SaveProcDefImageStackImageCopies(procDefImageStack);

					ProcDef.StackSet.AddStack(procDefImageStack, this.SelectedScanVessel.ImagePyramidLevels, this.ClearProcDefPhaseModelOnStacksEdit);
				}
			}

			if ( addItemsOnly == false )
			{
				IEnumerable<ProcDefImageStackIdentifier> stackIDs = this.SelectedImageStackIdentifiers
						.Where(n => n != null)
						.Select(n => n.ToProcDefImageStackIdentifier());

				// Remove items *from current vessel* that were removed in SelectedImageStackIdentifiers.
				var removedIDs = ProcDef.StackSet.Stacks
						.Where(n => (stackIDs.Contains(n.StackIdentifier) == false && ((IDataVessel)n.StackVessel.DataVessel).VesselID == currentVesselID))
						.Select(n => n.StackIdentifier)
						.ToList();
				foreach ( var id in removedIDs )
				{
					ProcDef.StackSet.RemoveStack(id, this.ClearProcDefPhaseModelOnStacksEdit);
				}

				// The removal path sets the flag only if some stack was actually removed.
				if ( removedIDs.Any() )
				{
					hasStackChanged = true;
				}
			}

			return hasStackChanged;
		}

		/// <summary>
		/// Subclasses override this to act when the wizard completes.
		/// </summary>
		protected virtual void Finish()
		{

		}
	}
}
