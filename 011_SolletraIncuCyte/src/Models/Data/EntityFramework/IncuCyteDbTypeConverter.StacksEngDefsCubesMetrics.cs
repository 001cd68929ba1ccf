/*
 * Converts between LINQ to SQL entity rows and the domain's state objects, in both directions.
 * Reading turns image stack sets, engine definitions, cubes, objectives, metrics and processing
 * models into state objects, with numeric IDs decoded through DbEnumTypeConverter. Writing builds
 * new entities, or fills existing ones, from state. Larger conversions call the smaller ones here
 * and reuse values they compute once, such as magnification and cube, across child items. Most
 * entity-to-state methods return null for a null input, but several helpers assume non-null
 * children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Linq;

using Solletra.Drawing.Sizes;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.ProcDefs;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Specialties;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.TableRows;
using Solletra.IncuCyte.Models.Data.Interfaces;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Images.PyramidLevels;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	public partial class IncuCyteDbTypeConverter
	{

		#region ProcDefImageStackSet

		/// <summary>
		/// Returns null for null. Otherwise it builds the set state and, when it has stacks, a
		/// pyramid list with a full-size level 0 first. Example: a non-chipped 1000x800 set whose
		/// vessel has levels L1 and L2 yields [ {Level0 0, 1000x800}, L1, L2 ]. A chipped set
		/// yields only the first entry.
		/// </summary>
		public ProcDefImageStackSetState Convert( ProcDefImageStackSet value )
		{
			if ( value == null ) { return null; }

			// Decoded once and passed to every stack conversion, so all stacks carry the same
			// magnification as the set.
			var mag = DbEnumTypeConverter.ToObjectiveMagnificationCode( value.ObjectiveMagnificationID );
			// The cube is converted once and shared by the set and each of its stacks.
			var cube = Convert( value.Cube );
			// Sets flagged AlysJobCopy get an empty stack list, even when stack rows exist.
			// Because of that, the pyramid block below is skipped for them.
			var pdiss = new ProcDefImageStackSetState
			{
				AllChips = value.AllChips,
				Channels = ToImageChannelOnStateSet( value ),
				Cube = cube,
				Height_pixels = value.Height_pixels,
				ID = value.ProcDefImageStackSetID,
				ImageStacks = value.AlysJobCopy ? new List<ProcDefImageStackState>() : value.ProcDefImageStacks.Select( stack => Convert( stack, mag, cube ) ).ToList(),
				JobType = DbEnumTypeConverter.ToJobTypeCode( value.JobTypeID ),
				Magnification = mag,
				MicronsPerPixel = value.MicronsPerPixel,
				Name = value.Name,
				User = Convert( value.User ),
				Width_pixels = value.Width_pixels
			};

			// With no stacks, ImagePyramids is not assigned here and keeps whatever the state type
			// defaults to.
			if ( pdiss.ImageStacks.Any() )
			{
				pdiss.ImagePyramids = new List<ImagePyramidLevelState>();
				// Chipped sets skip the vessel levels entirely. Their pyramid is only the level 0
				// entry inserted below.
				if ( !pdiss.AllChips )
				{
					// The assertion must pass before the first stack's vessel levels can stand in
					// for every stack.
					AssertMatchingPyramidLevels( value.ProcDefImageStacks );
					var first = value.ProcDefImageStacks.First();
					pdiss.ImagePyramids = first.Vessel.ImagePyramidLevels.Select( i => ConvertImagePyramidLevel( i ) ).ToList();
				}

				// Inserted at index 0 so the full-resolution size of the set comes before any
				// vessel-derived level.
				pdiss.ImagePyramids.Insert( 0, new ImagePyramidLevelState() { Level0 = 0, Size_pixels = new SnSizeState( pdiss.Width_pixels, pdiss.Height_pixels ) } );
			}
			

			return pdiss;
		}

		/// <summary>
		/// Compares every stack's vessel pyramid with the first stack's: same count, then Level0,
		/// width and height at each index. Order matters, so the same levels in a different order
		/// fail. First() needs at least one stack; the caller only reaches this when stacks exist.
		/// </summary>
		private void AssertMatchingPyramidLevels( EntitySet<ProcDefImageStack> procDefImageStacks )
		{
			var first = procDefImageStacks.First().Vessel.ImagePyramidLevels;
			foreach ( var stack in procDefImageStacks )
			{
				SnAssert.IsTrue( first.Count == stack.Vessel.ImagePyramidLevels.Count );
				for ( int ii = 0; ii < first.Count; ii++ )
				{
					SnAssert.IsTrue( first[ii].Level0 == stack.Vessel.ImagePyramidLevels[ii].Level0 );
					SnAssert.IsTrue( first[ii].Width_pixels == stack.Vessel.ImagePyramidLevels[ii].Width_pixels );
					SnAssert.IsTrue( first[ii].Height_pixels == stack.Vessel.ImagePyramidLevels[ii].Height_pixels );
				}
			}
		}
		#endregion ProcDefImageStackSet

		#region JobVersion

		/// <summary>
		/// Copies only ID and Name. There is no null shortcut here, so v must be non-null.
		/// </summary>
		public JobVersion ConvertVersion( IJobVersion v )
		{
			JobVersion jobVersion = new JobVersion();
			jobVersion.ID = v.ID;
			jobVersion.Name = v.Name;

			return jobVersion;
		}
		#endregion

		#region Analysis

		#region ProcDef

		/// <summary>
		/// Returns null for null. Refinement and segmentation definitions are set only when their
		/// child rows exist; otherwise they stay at the state's defaults. ColorFilter must be
		/// non-null, because ConvertColorFilters reads it directly.
		/// </summary>
		public ColorEngDefState ConvertColor( ColorEngDef aChannel )
		{
			if ( aChannel == null ) { return null; }

			var eng = new ColorEngDefState();
			eng.HoleFillArea_um2 = aChannel.HoleFillArea_um2;
			eng.ObjectFilters = ConvertColorFilters( aChannel.ColorFilter );
			if ( aChannel.ColorRefinementEngDef != null )
			{
				eng.RefinementDef = new ColorRefinementEngDefState
				{
					EdgeSensitivity = aChannel.ColorRefinementEngDef.EdgeSensitivity,
					RefinementType = ConvertColorRefinementTypeID( aChannel.ColorRefinementEngDef.ColorRefinementTypeID )
				};
			}
			if ( aChannel.ColorSegmentationEngDef != null )
			{
				eng.SegmentationDef = ConvertSegmentationDef( aChannel.ColorSegmentationEngDef );
			}
			eng.SizeAdjustment_pixels = aChannel.SizeAdjustment_pixels;

			return eng;
		}
		/// <summary>
		/// The entity's BackgroundSubRadius_um becomes BackgroundRadius_um. The segmentation type
		/// ID is decoded to its enum code.
		/// </summary>
		private ColorSegmentationEngDefState ConvertSegmentationDef( ColorSegmentationEngDef aSegDef )
		{
			return new ColorSegmentationEngDefState
			{
				BackgroundRadius_um = aSegDef.BackgroundSubRadius_um,
				BackgroundThreshold1 = aSegDef.BackgroundThreshold1,
				HysteresisFactor = aSegDef.HysteresisFactor,
				SegmentationType = ConvertColorSegmentationTypeID( aSegDef.ColorSegmentationTypeID ),
			};
		}


		private ColorRefinementTypeCode ConvertColorRefinementTypeID( int value )
		{
			return DbEnumTypeConverter.ToColorRefinementTypeCode( value );
		}


		private ColorSegmentationTypeCode ConvertColorSegmentationTypeID( int value )
		{
			return DbEnumTypeConverter.ToColorSegmentationTypeCode( value );
		}

		/// <summary>
		/// Copies each min/max bound one to one. aFilter must be non-null.
		/// </summary>
		private ColorFiltersState ConvertColorFilters( ColorFilter aFilter )
		{
			return new ColorFiltersState
			{
				MaxArea_um2 = aFilter.MaxArea_um2,
				MaxEccentricity = aFilter.MaxEccentricity,
				MaxIntegratedIntensity = aFilter.MaxIntegratedIntensity,
				MaxMeanIntensity = aFilter.MaxMeanIntensity,
				MinArea_um2 = aFilter.MinArea_um2,
				MinEccentricity = aFilter.MinEccentricity,
				MinIntegratedIntensity = aFilter.MinIntegratedIntensity,
				MinMeanIntensity = aFilter.MinMeanIntensity,
			};
		}

		/// <summary>
		/// Returns null for null. Only the object filters are carried over; OverlapFilter must be
		/// non-null.
		/// </summary>
		public OverlapEngDefState ConvertOverlap( OverlapEngDef aChannel )
		{
			if ( aChannel == null ) { return null; }

			var eng = new OverlapEngDefState();
 			eng.ObjectFilters = ConvertOverlapFilters( aChannel.OverlapFilter );
			return eng;
		}

		private OverlapFiltersState ConvertOverlapFilters( OverlapFilter aFilter )
		{
			return new OverlapFiltersState()
			{
				MinArea = aFilter.MinArea,
				MaxArea = aFilter.MaxArea,
				MinC1MeanIntensity = aFilter.MinC1MeanIntensity,
				MaxC1MeanIntensity = aFilter.MaxC1MeanIntensity,
				MinC1IntegratedIntensity = aFilter.MinC1IntegratedIntensity,
				MaxC1IntegratedIntensity = aFilter.MaxC1IntegratedIntensity,
				MinC2MeanIntensity = aFilter.MinC2MeanIntensity,
				MaxC2MeanIntensity = aFilter.MaxC2MeanIntensity,
				MinC2IntegratedIntensity = aFilter.MinC2IntegratedIntensity,
				MaxC2IntegratedIntensity = aFilter.MaxC2IntegratedIntensity,
				MinC3MeanIntensity = aFilter.MinC3MeanIntensity,
				MaxC3MeanIntensity = aFilter.MaxC3MeanIntensity,
				MinC3IntegratedIntensity = aFilter.MinC3IntegratedIntensity,
				MaxC3IntegratedIntensity = aFilter.MaxC3IntegratedIntensity,
			};
		}

		/// <summary>
		/// Returns null for null. jobType is passed to the phase model conversion, which needs it.
		/// PhaseFilter must be non-null.
		/// </summary>
		public PhaseEngDefState ConvertPhase( PhaseEngDef aChannel, JobType jobType )
		{
			if ( aChannel == null ) { return null; }

			var eng = new PhaseEngDefState();
			eng.ObjectFilters = ConvertPhaseFilters( aChannel.PhaseFilter );
			eng.HoleFillArea_um2 = aChannel.HoleFillArea_um2;
			eng.ModelSizeAdjustment = aChannel.ModelSizeAdjustment;
			eng.PhaseModel = Convert( aChannel.PhaseModel, jobType );
			eng.SizeAdjustment_pixels = aChannel.SizeAdjustment_pixels;

			return eng;
		}

		public PhaseFiltersState ConvertPhaseFilters( PhaseFilter aFilter )
		{
			return new PhaseFiltersState()
			{
				MinArea_um2 = aFilter.MinArea_um2,
				MaxArea_um2 = aFilter.MaxArea_um2,
				MaxEccentricity = aFilter.MaxEccentricity,
				MinEccentricity = aFilter.MinEccentricity,
			};
		}

		#endregion
		#region Sub Population

		/// <summary>
		/// Field-for-field mirror of the reverse overload below. A field added to one should be
		/// added to both, or it is lost on a round trip.
		/// </summary>
		public SubPopObjectFiltersState Convert( SubPopObjectFilters aFilter )
		{
			return new SubPopObjectFiltersState
			{
				MinArea_umSq = aFilter.MinArea_umSq,
				MaxArea_umSq = aFilter.MaxArea_umSq,
				MinEccentricity = aFilter.MinEccentricity,
				MaxEccentricity = aFilter.MaxEccentricity,
				MinTexture_au = aFilter.MinTexture_au,
				MaxTexture_au = aFilter.MaxTexture_au,
				MinFLR1MeanIntensity_au = aFilter.MinFLR1MeanIntensity_au,
				MaxFLR1MeanIntensity_au = aFilter.MaxFLR1MeanIntensity_au,
				MinFLR1IntegratedIntensity_au = aFilter.MinFLR1IntegratedIntensity_au,
				MaxFLR1IntegratedIntensity_au = aFilter.MaxFLR1IntegratedIntensity_au,
				MinFLR2MeanIntensity_au = aFilter.MinFLR2MeanIntensity_au,
				MaxFLR2MeanIntensity_au = aFilter.MaxFLR2MeanIntensity_au,
				MinFLR2IntegratedIntensity_au = aFilter.MinFLR2IntegratedIntensity_au,
				MaxFLR2IntegratedIntensity_au = aFilter.MaxFLR2IntegratedIntensity_au,
				MinFLR3MeanIntensity_au = aFilter.MinFLR3MeanIntensity_au,
				MaxFLR3MeanIntensity_au = aFilter.MaxFLR3MeanIntensity_au,
				MinFLR3IntegratedIntensity_au = aFilter.MinFLR3IntegratedIntensity_au,
				MaxFLR3IntegratedIntensity_au = aFilter.MaxFLR3IntegratedIntensity_au,
			};
		}

		/// <summary>
		/// Reverse of the overload above. It creates a new entity on every call.
		/// </summary>
		public SubPopObjectFilters Convert( SubPopObjectFiltersState aFilter )
		{
			return new SubPopObjectFilters
			{
				MinArea_umSq = aFilter.MinArea_umSq,
				MaxArea_umSq = aFilter.MaxArea_umSq,
				MinEccentricity = aFilter.MinEccentricity,
				MaxEccentricity = aFilter.MaxEccentricity,
				MinTexture_au = aFilter.MinTexture_au,
				MaxTexture_au = aFilter.MaxTexture_au,
				MinFLR1MeanIntensity_au = aFilter.MinFLR1MeanIntensity_au,
				MaxFLR1MeanIntensity_au = aFilter.MaxFLR1MeanIntensity_au,
				MinFLR1IntegratedIntensity_au = aFilter.MinFLR1IntegratedIntensity_au,
				MaxFLR1IntegratedIntensity_au = aFilter.MaxFLR1IntegratedIntensity_au,
				MinFLR2MeanIntensity_au = aFilter.MinFLR2MeanIntensity_au,
				MaxFLR2MeanIntensity_au = aFilter.MaxFLR2MeanIntensity_au,
				MinFLR2IntegratedIntensity_au = aFilter.MinFLR2IntegratedIntensity_au,
				MaxFLR2IntegratedIntensity_au = aFilter.MaxFLR2IntegratedIntensity_au,
				MinFLR3MeanIntensity_au = aFilter.MinFLR3MeanIntensity_au,
				MaxFLR3MeanIntensity_au = aFilter.MaxFLR3MeanIntensity_au,
				MinFLR3IntegratedIntensity_au = aFilter.MinFLR3IntegratedIntensity_au,
				MaxFLR3IntegratedIntensity_au = aFilter.MaxFLR3IntegratedIntensity_au,
			};
		}

		#region Adherent

		/// <summary>
		/// Fills an adherent sub-population entity from state, in this order: the shared ProcDef
		/// fields first, then the phase engine, filters and scalars, and last the color engine
		/// definitions on sink.ProcDef. creatorUserId_PASS_NULL_FOR_UPDATE is forwarded unchanged
		/// to the base Apply.
		/// </summary>
		public void Apply( AdherentSubPopProcDefState source, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, AdherentSubPopProcDefs sink, bool alysJobCopy, int phaseModelID_icdb )
		{
			this.Apply( source as ProcDefState, sink.ProcDef, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, alysJobCopy );
			if ( sink.PhaseEngDef == null )
			{
				// Created only when absent, so an existing entity keeps its PhaseEngDef row and
				// has it updated in place.
				sink.PhaseEngDef = new PhaseEngDef();
			}
			this.Apply( source.Phase, sink.PhaseEngDef, source.JobType, phaseModelID_icdb );
			// Assigns a new filter entity each call, replacing whatever was attached before.
			sink.SubPopObjectFilters = this.Convert( source.ObjectFilters );
			sink.Sensitivity = source.Sensitivity;
			// The state's CellContrastLevel is stored under the entity's CellContrast.
			sink.CellContrast = source.CellContrastLevel;
			sink.SmoothingStrength = source.SmoothingStrength;
			this.ApplyColorEngDefStateSet( source.ColorEngDefs, sink.ProcDef );
		}

		#endregion Adherent
		#endregion
		#region Vessels

		#region Cubes

		/// <summary>
		/// Returns null for null. Each of the three cube colors is converted with the cube's ID.
		/// Every color in Colors.All then receives its acquisition-type exclusions.
		/// </summary>
		public CubeState Convert( Cube value )
		{
			if ( value == null ) { return null; }

			var ccss = new CubeColorStateSet();
			ccss.Color1 = Convert( value.CubeID, value.CubeColor1 );
			ccss.Color2 = Convert( value.CubeID, value.CubeColor2 );
			ccss.Color3 = Convert( value.CubeID, value.CubeColor3 );

			foreach ( CubeColorState color in ccss.All )
			{
				color.ScanTypeColorExclusions = GetExclusionsForCubeColorState( value, color );
			}

			return new CubeState { ID = value.CubeID, Colors = ccss, Name = value.Name };
		}

		/// <summary>
		/// Scans each acquisition type of the cube and keeps exclusions whose CubeID is this cube
		/// and whose CubeColorID is this color. Example: for cube 5, an exclusion {cube 5, color 2,
		/// acquisition 3} adds one entry with AcquisitionTypeID 3 to color 2 only. The result is
		/// empty when nothing matches.
		/// </summary>
		private List<CubeAcquisitionTypeColorExclusionState> GetExclusionsForCubeColorState( Cube cube, CubeColorState color )
		{
			var value = new List<CubeAcquisitionTypeColorExclusionState>();
			foreach ( CubeAcquisitionTypes cat in cube.CubeAcquisitionTypes )
			{
				// Acquisition types with no exclusions are skipped.
				if ( cat.CubeAcquisitionTypeColorExclusions.Count > 0 )
				{
					foreach ( CubeAcquisitionTypeColorExclusions e in cat.CubeAcquisitionTypeColorExclusions )
					{
						if ( e.CubeID == cube.CubeID
							&& e.CubeColorID == color.ID )
						{
							var exclusion = new CubeAcquisitionTypeColorExclusionState
							{
								AcquisitionTypeID = e.AcquisitionTypeID,
								IsInternalOnly = e.IsInternalOnly
							};

							value.Add( exclusion );
						}
					}
				}
			}

			return value;
		}
		/// <summary>
		/// Returns null for a missing color. The channel type depends on the color's position
		/// within the given cube, so the same CubeColor can map differently under another cube ID.
		/// </summary>
		public CubeColorState Convert( int cubeID, CubeColor cc )
		{
			if ( cc == null ) { return null; }

			var color = new CubeColorState
			{
				ID = cc.CubeColorID,
				Name = cc.Name,
				Units = cc.Units,
				WaveLength = cc.EmissionWavelength_nm,
				DisplayColorARGB = cc.DisplayEmissionARGB,
				MinimumAcquisitionTime = cc.MinAcquisitionTime_ms,
				MaximumAcquisitionTime = cc.MaxAcquisitionTime_ms,
				DefaultAcquisitionTime = cc.DefaultAcquisitionTime_ms,
				ChannelType = cc.GetColorPositionCode( cubeID ),
			};

			return color;
		}

		#endregion
		#region Objectives

		/// <summary>
		/// Returns null for null. The installed position is passed through
		/// ObjectiveInstalledPosition.AdjustIfNotInstalled together with validObjectiveIDs, so the
		/// stored position ID is not copied directly.
		/// </summary>
		public ObjectiveState Convert( Objective value, IEnumerable<int> validObjectiveIDs )
		{
			if ( value == null ) { return null; }

			var mag = DbEnumTypeConverter.ToObjectiveMagnificationCode( value.ObjectiveMagnificationTypeID );
			return new ObjectiveState
			{
				CorrectedFov_mm = new SnSizeFState( value.CorrectedFovWidth_mm, value.CorrectedFovHeight_mm ),
				ID = value.ObjectiveID,
				MagnificationCode = mag,
				MagnificationFactor = value.MagnificationFactor,
				Name = value.Name,
				InstalledPositionID = ObjectiveInstalledPosition.AdjustIfNotInstalled( value.ObjectiveID, value.ObjectiveInstalledPositionID, validObjectiveIDs )
			};
		}

		#endregion
		#endregion
		#endregion


		#region Convert to Data (for Save)

		/// <summary>
		/// Builds a new set entity for saving. An initial stack is required unless allowStackless
		/// is true. When an initial stack is present, its chipping must match AllChips: a set with
		/// AllChips true needs a chipped first stack, and one with AllChips false needs an
		/// unchipped first stack. Otherwise an exception is thrown before anything is built.
		/// </summary>
		public ProcDefImageStackSet ConvertProcDefImageStackSet( NewProcDefImageStackSet s, bool allowStackless, bool alysJobCopy )
		{
			if ( !allowStackless && s.InitialStack == null )
			{
				throw new IncuCyteException( "NewProcDefImageStackSet must have an non-null InitialStack." );
			}

			if ( s.InitialStack != null )
			{
				var firstStackIsChipped = s.InitialStack.ChipInfo != null;
				if ( s.AllChips != firstStackIsChipped )
				{
					throw new StackSetRequiresUniformPreviewsChipsException( "NewProcDefImageStackSet requires uniform chipping  SetAllChips={0} adding-IsChipped={1}", s.AllChips, firstStackIsChipped );
				}
			}

			var stackSet = new ProcDefImageStackSet();
			stackSet.AllChips = s.AllChips;
			stackSet.AlysJobCopy = alysJobCopy;
			// Writes a value for every code color, not just those present in s.Channels.
			foreach ( var color in ColorChannelType.AllCodeColors )
			{
				// A missing channel entry counts as off.
				var on = s.Channels.Colors[ color ]?.On ?? false;
				stackSet.SetProcDefImageStackSetColor( color, on );
			}
			stackSet.CubeID = s.CubeID;
			stackSet.JobTypeID = DbEnumTypeConverter.ToJobTypeCodeValue( s.JobType );
			stackSet.Height_pixels = s.Height_pixels;
			stackSet.MicronsPerPixel = s.MicronsPerPixel;
			stackSet.Name = s.Name;
			stackSet.ObjectiveMagnificationID = DbEnumTypeConverter.ToObjectiveMagnificationCodeValue( s.Magnification );
			stackSet.PhaseOn = s.Channels.Phase.On;

			// A stackless set gets no stack rows. A present initial stack is added as the only
			// stack.
			ProcDefImageStack stack = null;
			if ( s.InitialStack != null )
			{
				stack = new ProcDefImageStack();
				ApplyProcDefImageStack( s.InitialStack, stack );
				stackSet.ProcDefImageStacks.Add( stack );
			}
			// s.User must be non-null.
			stackSet.UserID = s.User.ID;
			stackSet.Width_pixels = s.Width_pixels;

			return stackSet;
		}

		/// <summary>
		/// Writes the identifier's image site, row, column, vessel and scan time onto the stack. It
		/// appends one unmix row per ColorUnmix, adding to any rows already present, and sets or
		/// clears the chip.
		/// </summary>
		public void ApplyProcDefImageStack( AddProcDefImageStack addition, ProcDefImageStack stack )
		{
			var identifier = addition.Identifier;

			// System.Convert.ToByte throws OverflowException when the site value falls outside
			// 0–255.
			stack.ImageIndex = System.Convert.ToByte( ConvertImageSite( identifier.SwellSite ) );
			stack.SwellRow = ConvertRow( identifier.Swell );
			stack.SwellColumn = ConvertColumn( identifier.Swell );

			stack.VesselID = identifier.VesselID;
			stack.ScanDateTime = identifier.ScanDateTime;

			foreach ( var u in addition.ColorUnmixes )
			{
				var unmix = new ProcDefImageStackUnmix();
				unmix.RecipientColorChannelTypeID = u.Recipient.ToValue();
				unmix.ContributorColorChannelTypeID = u.Contributor.ToValue();
				unmix.Value_ratio = u.ValueRatio;

				stack.ProcDefImageStackUnmixes.Add( unmix );
			}

			var chipInfo = addition.ChipInfo;
			if ( chipInfo != null )
			{
				// System.Convert.ToInt16 throws OverflowException for a chip width or height
				// outside the Int16 range.
				var value = new ProcDefImageStackChip
				{
					Height_pixels = System.Convert.ToInt16( chipInfo.ChipSize.Height ),
					OriginX = chipInfo.Origin.X,
					OriginY = chipInfo.Origin.Y,
					Width_pixels = System.Convert.ToInt16( chipInfo.ChipSize.Width ),
				};
				stack.ChipInfo = value;
			}
			else
			{
				// Cleared explicitly, so reapplying an unchipped addition to an existing stack
				// removes any earlier chip.
				stack.ChipInfo = null;
			}
		}

		/// <summary>
		/// Throws OverflowException when the zero-based row is outside 0–255.
		/// </summary>
		public byte ConvertRow( SwellState value )
		{
			return System.Convert.ToByte( value.RowZeroBased );
		}


		/// <summary>
		/// Throws OverflowException when the zero-based column is outside 0–255.
		/// </summary>
		public byte ConvertColumn( SwellState value )
		{
			return System.Convert.ToByte( value.ColumnZeroBased );
		}


		/// <summary>
		/// Wraps a stored zero-based byte back into a site state. It is the inverse of the int
		/// overload below.
		/// </summary>
		protected SwellSiteState ConvertImageSite( byte valueZeroBased )
		{
			var value = new SwellSiteState
			{
				ValueZeroBased = valueZeroBased,
			};

			return value;
		}
		public int ConvertImageSite( SwellSiteState value )
		{
			return value.ValueZeroBased;
		}

		#endregion


		#region AlysJob

		/// <summary>
		/// Returns null when either the job or its vessel is missing. Otherwise it pairs the job's
		/// ID, name and decoded job type with a vessel row.
		/// </summary>
		public AlysJob_ID_Name_Type_VesselRow Convert_AlysJob_ID_Name_Type_VesselRow( AlysJob j )
		{
			if ( j == null ) { return null; }
			if ( j.Vessel == null ) { return null; }

			var v = ConvertVesselRow( j.Vessel );
			var jt = DbEnumTypeConverter.ToJobTypeCode( j.AlysJobTypeID );
			return new AlysJob_ID_Name_Type_VesselRow
			(
				j.AlysJobID, j.Name, jt, v
			);
		}

		public VesselDataRow ConvertVesselRow( Vessel v )
		{
			return new VesselDataRow( v );
		}


		#endregion AlysJob


		#region ProcDefMetric

		/// <summary>
		/// Returns null for null. LastModified is stamped with the local current time on every
		/// conversion. Overlap colors are reduced to their IDs, with a null color giving a null ID.
		/// </summary>
		public ProcDefMetric ConvertProcDefMetricState( int procDefID, ProcDefMetricState val )
		{
			if ( val == null ) { return null; }
			var result = new ProcDefMetric
			{
				DenomMetricChannelID = val.DenomMetricChannelID,
				DenomMetricClassificationID = val.DenomMetricClassificationID,
				DenomMetricTypeID = val.DenomMetricTypeID,
				DenomOverlapMetricCubeColorID = val.DenomOverlapMetricColor?.ID,
				DenomMetricValueID = val.DenomMetricValueID,
				LastModified = DateTime.Now,
				Name = val.Name,
				NormalizationScanDateTime = ScanDateTimeState.ToNullableDateTime( val.NormalizationScanDateTime ),
				NumMetricChannelID = val.NumMetricChannelID,
				NumMetricClassificationID = val.NumMetricClassificationID,
				NumMetricTypeID = val.NumMetricTypeID,
				NumMetricValueID = val.NumMetricValueID,
				NumOverlapMetricCubeColorID = val.NumOverlapMetricColor?.ID,
				ProcDefID = procDefID,
				ScanNormalizationModeID = val.ScanNormalizationModeID,
				UnitsOptionID = val.UnitsOptionID,
			};
			return result;
		}
		/// <summary>
		/// A null ID gives null. Otherwise it returns the first color in the cube with that ID, or
		/// null when none matches. cube must be non-null whenever the ID is set.
		/// </summary>
		private CubeColorState GetCubeColor( CubeState cube, int? cubeColorID )
		{
			if ( cubeColorID != null )
			{
				return cube.Colors.All.Where( x => x.ID == cubeColorID ).FirstOrDefault();
			}
			return null;
		}

		/// <summary>
		/// Reverse of ConvertProcDefMetricState. The stored overlap color IDs are resolved back to
		/// color objects in the given cube, so a cube without those colors leaves them null. The
		/// argument order must match the ProcDefMetricState constructor's parameters.
		/// </summary>
		public ProcDefMetricState ToProcDefMetricState( ProcDefMetric val, CubeState cube, int jobTypeID )
		{
			if ( val == null ) { return null; }
			var result =  new ProcDefMetricState
				(
					 val.ProcDefMetricID,
					 val.NumMetricClassificationID,
					 val.NumMetricChannelID,
					 val.NumMetricTypeID,
					 val.NumMetricValueID,
					 GetCubeColor( cube, val.NumOverlapMetricCubeColorID ),
					 val.DenomMetricClassificationID,
					 val.DenomMetricChannelID,
					 val.DenomMetricTypeID,
					 GetCubeColor( cube, val.DenomOverlapMetricCubeColorID ),
					 val.DenomMetricValueID,
					 val.ScanNormalizationModeID,
					 ScanDateTimeState.Create( val.NormalizationScanDateTime ),
					 val.UnitsOptionID,
					 val.Name,
					 cube,
					 DbEnumTypeConverter.ToJobTypeCode( jobTypeID )
				);
			return result;
		}

		#endregion

		#region ProcessingModel

		/// <summary>
		/// Overwrites the keys and timings of an existing row. The state's *Duration_millisec
		/// values go into the row's *_millisec columns.
		/// </summary>
		public void ApplyProcessingModel( ProcessingModel src, int jobID, int jobTaskID, int taskTypeID, AlysJobProcessingModels dest )
		{
			dest.AlysJobID = jobID;
			dest.AlysJobTaskTypeID = taskTypeID;
			dest.CalcThis_millisec = src.CalcThisDuration_millisec;
			dest.IsValid = src.IsValid;
			dest.JobTaskID = jobTaskID;
			dest.LoadExistingValues_millisec = src.LoadExistingValuesDuration_millisec;
			dest.Memory_MB = src.Memory_MB;
			dest.Processing_millisec = src.ProcessingDuration_millisec;
			dest.Save_millisec = src.SaveDuration_millisec;
		}

		/// <summary>
		/// The arguments follow ProcessingModel's constructor order: validity, memory, processing,
		/// save, load-existing, calc-this. Swapping two timings would compile silently, since they
		/// share a type.
		/// </summary>
		public ProcessingModel ToProcessingModel( AlysJobProcessingModels existing )
		{
			return new ProcessingModel( existing.IsValid, existing.Memory_MB, existing.Processing_millisec, existing.Save_millisec, existing.LoadExistingValues_millisec, existing.CalcThis_millisec );
		}

		#endregion ProcessingModel
	}
}
