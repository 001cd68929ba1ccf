/*
 * Context for the wizard that launches an analysis job. LajFlowType selects one of three paths:
 * create a new ProcDef, use an existing one, or copy one. It enables only the matching step group.
 * Changing the flow type, the job type or the channel selections sets ProcDef to null, and
 * HandlePreviousProcDef then disposes the previous one. Loading stacks creates an empty ProcDef if
 * none exists and then syncs its stacks to the selection. When CompletedNotCanceled is set to
 * true, Finish passes LaunchAlysJob to LaunchAnalysisJobService. LaunchAlysJob saves a new or
 * copied ProcDef, builds a NewJob from the scope selections, color unmixes, name and notes, and
 * adds the job.
 */
using System;
using Windows = System.Windows;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Solletra;
using Solletra.IncuCyte.Analysis;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Analysis.Creation.Services;
using Solletra.IncuCyte.Win.Analysis.Creation.Steps;
using Solletra.IncuCyte.Win.Mvvm.Services.Jobs;
using DevExpress.Mvvm;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Contexts
{
	public class LaunchAnalysisJobWizardContext : AnalysisCreationWizardContext, IDisposable,
			IAnalysisCreationWizardServices,
			ISelectAlysJobTypeWizardStepContext, ISelectImageChannelsWizardStepContext,
			ISelectOverlapChannelsWizardStepContext, ISelectScanVesselImageStackWizardStepContext, 
			ISelectLajFlowTypeWizardStepContext,
			ISelectExistingProcDefWizardStepContext, IPreviewProcDefWizardStepContext,
			ISelectTimeSpaceScopeWizardStepContext,
			IGetAlysJobNameAndNotesWizardStepContext, ILaunchSummaryWizardStepContext
	{
		
		#region Cons/Dest
		
		
		/// <summary>
		/// The step groups start empty; SetCreateNewVsSelectExistingProcDefGroupStepsEnabled
		/// switches them on or off when LajFlowType changes.
		/// </summary>
		public LaunchAnalysisJobWizardContext(ILaunchAnalysisJobWizardApi aApi, Windows.Forms.Form aWindowOwner) : base(aApi, aWindowOwner)
		{
			this.CreateNewProcDefStepGroup = new AnalysisCreationWizardStepGroup();
			this.SelectExistingProcDefStepGroup = new AnalysisCreationWizardStepGroup();
			this.CopyExistingProcDefStepGroup = new AnalysisCreationWizardStepGroup();
		}

		/// <summary>
		/// JsonIgnore keeps the disposal flag out of the JSON form of this context.
		/// </summary>
		[JsonIgnore]
		public bool IsDisposed { get; private set; }
		
		protected void AssertNotDisposed()
		{
			if ( IsDisposed )
			{
				throw new ObjectDisposedException(GetType().Name);
			}
		}
		
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		~LaunchAnalysisJobWizardContext()
		{
			Dispose(false);
		}

		/// <summary>
		/// Only an explicit Dispose clears ProcDef, which disposes the held ProcDef through
		/// HandlePreviousProcDef. The finalizer path leaves managed objects alone.
		/// </summary>
		protected virtual void Dispose(bool userCalled)
		{
			if ( IsDisposed == false )
			{
				if ( userCalled )
				{
					this.ProcDef = null;
				}
			}
		}

		protected override void HandlePreviousProcDef(ProcDef previous)
		{
			// A null previous, as on the first assignment or when clearing an already empty
			// ProcDef, is skipped.
			if ( previous != null )
			{
				/*
					We do not distinguish between copy and non-copy procedure definitions here; both get disposed because 
					either way, a copy of the "procedure definitions" in the vessel has been created and assigned to this->ProcDef.
					The old ProcDef is therefore no longer needed.
				*/
				previous.Dispose();
			}
		}

		#endregion Cons
		
		#region Steps
		public AnalysisCreationWizardStepGroup CreateNewProcDefStepGroup { get; private set; }
		public AnalysisCreationWizardStepGroup SelectExistingProcDefStepGroup { get; private set; }
		public AnalysisCreationWizardStepGroup CopyExistingProcDefStepGroup { get; private set; }

		/// <summary>
		/// Exactly one of the three groups is enabled, the one matching the flow type; Unknown
		/// throws.
		/// </summary>
		private void SetCreateNewVsSelectExistingProcDefGroupStepsEnabled()
		{
			if ( LajFlowType == LaunchAlysJobFlowType.Unknown )
			{
				throw new InvalidOperationException("You must set a value for LajFlowType before invoking helper method SetCreateNewVsSelectExistingProcDefGroupStepsEnabled.");
			}

			CreateNewProcDefStepGroup.SetStepsEnabled(LajFlowType == LaunchAlysJobFlowType.CreateNew);
			SelectExistingProcDefStepGroup.SetStepsEnabled(LajFlowType == LaunchAlysJobFlowType.UseExisting);
			CopyExistingProcDefStepGroup.SetStepsEnabled(LajFlowType == LaunchAlysJobFlowType.CopyExisting);
		}

		/// <summary>
		/// The job type is set first. If it differs, its setter clears ChannelSelections and
		/// ProcDef, disposing the previous ProcDef before the new one is assigned. UseExisting
		/// holds the given instance directly, so a later replacement disposes it. CopyExisting
		/// holds a copy tied to SelectedScanVessel. Any other flow type throws.
		/// </summary>
		public void SetSelectedExistingProcDef(ProcDef val, bool clearProcDefPhaseModelOnStacksEdit)
		{
			SelectedAlysJobType = val == null ? null : val.JobType;
			SelectedProcDefOrig = val;

			switch ( LajFlowType )
			{
				case LaunchAlysJobFlowType.UseExisting:
					ProcDef = val;
					break;

				case LaunchAlysJobFlowType.CopyExisting:
					var fullCopy = false;
					var user = Api.CurrentUser();
					ProcDef = val == null ? 
							null :
							val.CreateCopy(Api.ScanVesselImageFactory(), fullCopy, user, clearProcDefPhaseModelOnStacksEdit, this.SelectedScanVessel);
					break;

				default:
					throw new UnexpectedCaseException(LajFlowType);
			}
		}

		#endregion Steps
		
		#region ISelectAlysJobTypeWizardStepContext Members

		private JobType _SelectedAlysJobType;
		public JobType SelectedAlysJobType
		{
			get { return _SelectedAlysJobType; }
			set
			{
				// object.Equals handles null. Choosing the same job type again keeps the channel
				// selections and the ProcDef.
				if ( object.Equals(_SelectedAlysJobType, value) == false )
				{
					_SelectedAlysJobType = value;
					ChannelSelections = null;
					ProcDef = null;
				}
			}
		}

		protected override JobType GetSelectedAlysJobType()
		{
			return SelectedAlysJobType;
		}
		
		#endregion ISelectAlysJobTypeWizardStepContext Members
		
		#region ISelectImageChannelsWizardStepContext Members

		public bool HasChannelSelectionChanged { get; set; }

		private ImageChannelSelections _ChannelSelections;
		public ImageChannelSelections ChannelSelections
		{
			get { return _ChannelSelections; }
			set
			{
				// HasEqualValues compares contents, so a new instance with equal values does not
				// discard the ProcDef.
				if ( ImageChannelSelections.HasEqualValues(_ChannelSelections, value) == false )
				{
					_ChannelSelections = value;
					ProcDef = null;
				}
			}
		}

		#endregion ISelectImageChannelsWizardStepContext Members
		
		#region ISelectTimeSpaceScopeWizardStepContext Members

		public TimeSpaceScopeSelections ScopeSelections { get; set; }

		#endregion ISelectTimeSpaceScopeWizardStepContext Members

		#region ISelectLajFlowTypeWizardStepContext Members

		private LaunchAlysJobFlowType _lajFlowType;
		public LaunchAlysJobFlowType LajFlowType
		{
			get { return _lajFlowType; }
			set
			{
				// Rejecting Unknown keeps the flow type in a state the step-group helper and
				// CreateProcDefStacklessIfAbsent accept.
				if ( value == LaunchAlysJobFlowType.Unknown )
				{
					throw new InvalidOperationException("Setting LajFlowType to Unknown is not allowed.");
				}

				if ( _lajFlowType != value )
				{
					_lajFlowType = value;
					// The step groups are switched first, then the dependent choices are cleared.
					// Setting the job type to null already clears the channels and the ProcDef
					// when the type changes. The two lines after it cover the case where the job
					// type was already null.
					SetCreateNewVsSelectExistingProcDefGroupStepsEnabled();
					
					SelectedAlysJobType = null;
					ChannelSelections = null;
					ProcDef = null;
				}
			}
		}

		#endregion ISelectLajFlowTypeWizardStepContext Members

		#region IGetAlysJobNameAndNotes Members

		public string AlysJobName { get; set; }
		public string AlysJobNotes { get; set; }

		#endregion IGetAlysJobNameAndNotes Members

		#region ISelectStacksWizardStepContext Members

		public bool HasImageStackChanged { get; private set; }
		
		/// <summary>
		/// Replaces the contents of the selection list, makes sure a ProcDef exists, and runs a
		/// full sync that both adds and removes stacks. On any exception it logs the error, hides
		/// the indicator, posts the invalid-stack message and returns false. The finally block
		/// hides the indicator again, so on failure HideIndicator runs twice.
		/// </summary>
		public bool LoadProcDefAndImageStacks(List<DvImageCollectionSelectionInfo> selectedImageStackIdentifiers)
		{
			SnAssert.NotNull(selectedImageStackIdentifiers);

			try
			{
				WaitService.ShowIndicator("Loading Image Stacks...");
				this.SelectedImageStackIdentifiers.Clear();
				this.SelectedImageStackIdentifiers.AddRange(selectedImageStackIdentifiers);
                CreateProcDefStacklessIfAbsent();
				// Resetting first means that if the sync throws, the flag reads false rather than
				// keeping a value from an earlier run.
				HasImageStackChanged = false;
				HasImageStackChanged = LoadNewProcDefImageStacks(false);
				return true;
			}
			catch ( Exception e )
			{
				SnTrace.WriteLine(e);
				WaitService.HideIndicator();
				ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().NewProcDefImageStackInvalid(this);
				return false;
			}
			finally
			{
				WaitService.HideIndicator();
			}
		}

		/// <summary>
		/// Throws for Unknown and UseExisting, since in the UseExisting flow the ProcDef comes from
		/// SetSelectedExistingProcDef. It builds a new ProcDef only when none is held, so a copied
		/// or already-built ProcDef is kept. SelectedScanVessel must be set.
		/// </summary>
		public void CreateProcDefStacklessIfAbsent()
		{
			if ( LajFlowType == LaunchAlysJobFlowType.Unknown )
			{
				throw new InvalidOperationException("It is invalid to call the private helper method CreateProcDefStacklessIfAbsent before LajFlowType has been set.");
			}

			if ( LajFlowType == LaunchAlysJobFlowType.UseExisting )
			{
				throw new InvalidOperationException("It is invalid to call the private helper method CreateProcDefStacklessIfAbsent when electing to use an existing proc def (instead of create a new one).");
			}

			SnAssert.NotNull(this.SelectedScanVessel);

			var svessel = this.SelectedScanVessel;
			
			if ( ProcDef == null )
			{
				this.ProcDef = CreateNewProcDef(svessel);
			}
		}
		
		/// <summary>
		/// Requires a job type and channel selections. It builds stack set 0 with no stacks, using
		/// the vessel's cube, magnification and pyramid levels and a channel-on set from the job
		/// type's basic channel selections. The job type then creates the ProcDef using the device
		/// build type, and HandleKolFeatures is applied before it is returned.
		/// </summary>
		private ProcDef CreateNewProcDef(ScanVessel v)
		{
			SnAssert.NotNull(this.SelectedAlysJobType, this.ChannelSelections);

			var user = Api.CurrentUser();

			var previewsChips = v.PreviewsChips;
			// If the vessel previews chips, the standard chip size for its objective is used;
			// otherwise the full channel image size is used.
			var chipSize = previewsChips ? 
					Api.GetStandardChipSize(v.OpticsConfig.Objective) : 
					v.ImageChannels.ImageSize;
			
			var childStacks = new List<ProcDefImageStack>();		//	new ProcDef has no child stacks, but workflow requires a list 
																	//	of zero Stack objects below a ProcDefImageStackSet.

			var basicChannelSelections = SelectedAlysJobType.GetBasicChannelSelections(ChannelSelections);
			var channelOns = new ImageChannelOnSet(basicChannelSelections);

			var stackSet = new ProcDefImageStackSet(
				0,		//	zero: this is the first of this ProcDef's Stack Sets
				v.OpticsConfig.Cube, 
				v.OpticsConfig.Objective.Magnification,
				SelectedAlysJobType,
				string.Empty,			//	note: Stack set name is in ProcDef, not stack set.
				channelOns,
				user,
				previewsChips,
				childStacks, 
				v.ImagePyramidLevels,
				chipSize);

			// The hardware build type reported by the device status API is passed to NewProcDef.
			var buildType = Api.DeviceStatusApi().GetHardwareConfig().BuildType;

			var procDef = SelectedAlysJobType.NewProcDef(
				stackSet, 
				string.Empty,
				user, 
				ChannelSelections, 
				buildType);

			procDef.HandleKolFeatures(Api);
			return procDef;
		}

		#endregion ISelectStacksWizardStepContext Members

		#region ILaunchSummaryWizardStepContext Members

		public NewJob AlysJob { get; set; }
		/// <summary>
		/// This context always reports 0.
		/// </summary>
		public int? CurrentImageStackCount
		{
			get
			{
				return 0;
			}
		}

		public ScanDateTime LastOfferedScanTime { get; set; }

		/// <summary>
		/// Requires the vessel, job type, scope selections and ProcDef. The space scope gets one
		/// SwellState per selected swell. The time scope gets the open-ended flag and the selected
		/// scans as DateTime values. Each color unmix on the vessel becomes a VesselUnmixPairState.
		/// The result is stored in AlysJob, which LaunchAlysJob then submits.
		/// </summary>
		private void CreateAlysJob()
		{
			SnAssert.NotNull(this.SelectedScanVessel, this.SelectedAlysJobType, this.ScopeSelections, this.ProcDef);

			// Create scope state
			var jobScopeState = new JobScopeState();
			jobScopeState.SpaceScope = 
					ScopeSelections.SelectedSwells
					.Select(sw => new SwellState(sw))
					.ToList();

			jobScopeState.TimeScope = new JobTimeScopeState();
			jobScopeState.TimeScope.IsOpenEnded = ScopeSelections.IsOpenEnded;
			jobScopeState.TimeScope.ScanTimes = 
					ScopeSelections.SelectedScans
					.Select(sdt => sdt.ToDateTime())
					.ToList();

			// Create unmixes
			var jobUnmixes = new List<VesselUnmixPairState>();
			
			foreach ( var vup in this.SelectedScanVessel.ColorUnmixes )
			{
				var vupState = new VesselUnmixPairState(vup);
				jobUnmixes.Add(vupState);
			}

			// Create the New Job
			var alysJobTypeCode = this.SelectedAlysJobType.TypeCode;
			var engine = this.SelectedAlysJobType.CurrentEngineVersion;
			var user = Api.CurrentUser();
			var jobName = this.AlysJobName;
			var jobNotes = this.AlysJobNotes;
			var procDefID = this.ProcDef.ID.Value;
			var vesselID = SelectedScanVessel.ID();
			var jobParams = jobScopeState;
			var unmixes = jobUnmixes;
		    this.AlysJob = new NewJob(alysJobTypeCode, engine, user, 
		        jobName, jobNotes, jobParams, procDefID, vesselID, unmixes, null, this.LastOfferedScanTime.ToDateTime());
		}

		/// <summary>
		/// Only new or copied ProcDefs are saved here; an existing ProcDef used as is is not saved
		/// again. The save happens before the job is built from ProcDef.ID.
		/// </summary>
		public void LaunchAlysJob()
		{
			if ( LajFlowType == LaunchAlysJobFlowType.CreateNew || LajFlowType == LaunchAlysJobFlowType.CopyExisting )
			{
				Api.ProcessingDefinitionSetupApi().SaveProcDef(this.ProcDef);
			}

			this.CreateAlysJob();

			Api.AddNewJob(this.AlysJob);
		}

		#endregion ILaunchSummaryWizardStepContext Members

		/// <summary>
		/// Runs only when the wizard completed; a cancel does nothing. LaunchAlysJob is passed as a
		/// delegate to the service, together with the launch API, wait service, main form and flow
		/// type.
		/// </summary>
		protected override void Finish()
		{
			if ( this.CompletedNotCanceled )
			{
				var launcher = new LaunchAnalysisJobService();
				launcher.Launch(
						this.LaunchAlysJob, 
						Api.LaunchAnalysisJobsApi(), 
						this.WaitService, 
						this.MainForm,
						LajFlowType);
			}
		}

		public override string CancellationMessage
		{
			get { return "Are you sure you want to exit without running an Analysis?"; }
		}

		/// <summary>
		/// This context always reports that it is not editing a ProcDef.
		/// </summary>
		public bool IsProcDefEdit { get { return false; } }
	}

	/// <summary>
	/// Holds an overlap mask's ID, name and cube colors.
	/// </summary>
	public class OverlapMaskSelection
	{
		public int MaskID { get; set; }
		public string MaskName { get; set; }
		public List<CubeColor> Colors { get; set; }
	}

	public class TimeSpaceScopeSelections
	{
		/// <summary>
		/// Null sequences become empty arrays, so SelectedScans and SelectedSwells are never null.
		/// Non-null input is copied with ToArray, so later changes to the caller's sequence do not
		/// affect these selections.
		/// </summary>
		public TimeSpaceScopeSelections(
		    IEnumerable<ScanDateTime> aSelectedScans, bool aIsOpenEnded,
		    IEnumerable<Swell> aSelectedSwells, int aTaskCount)
		{
			var _selScans = aSelectedScans == null ? null : aSelectedScans.ToArray();
			this.SelectedScans = _selScans == null ? new ScanDateTime[0] : _selScans;

			this.IsOpenEnded = aIsOpenEnded;

			var _aSelectedSwells = aSelectedSwells == null ? null : aSelectedSwells.ToArray();
			this.SelectedSwells = _aSelectedSwells == null ? new Swell[0] : _aSelectedSwells;

			this.TaskCount = aTaskCount;
		}

		public IEnumerable<ScanDateTime> SelectedScans { get; private set; }
		public bool IsOpenEnded { get; private set; }
		public IEnumerable<Swell> SelectedSwells { get; private set; }
		public int TaskCount { get; private set; }
	}
}
