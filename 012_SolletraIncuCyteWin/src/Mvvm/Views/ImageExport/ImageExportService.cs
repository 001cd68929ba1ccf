/*
 * Runs image and movie export for a scan vessel. LaunchWizard builds an export context around an
 * ImageExportProvider loaded at the vessel's first image, then opens the wizard with a view model
 * whose parent is this service. LaunchExport later reads that view model's context and the user
 * preferences, turns each selected well site into a SequenceSpec, and asks the chosen factory for
 * one processor per sequence. Designer crop, scale, quality and frame rate are held in fields
 * between ApplyDesignerConfig and the factory calls. Files that already exist are confirmed and
 * deleted before a progress form runs the processors, and static helpers build and filter the
 * format choices the wizard offers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using DevExpress.XtraEditors.DXErrorProvider;
using Solletra.Mvvm.Services;
using Solletra.IncuCyte.Client.Mvvm.Services.Exports;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Exports;
using Solletra.IncuCyte.Exports.FormatProviders;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselViewing;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Exports.DeepViews;
using Solletra.IncuCyte.Win.Exports;
using Solletra.IncuCyte.Win.Exports.Sequences;

using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Models.Domain.Images;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.PlateMaps;

namespace Solletra.IncuCyte.Win.Mvvm.Views.ImageExport
	{
	public class ImageExportService:IImageExportService
		{
		/// <summary>
		/// Output settings taken from the designer configuration by ApplyDesignerConfig and passed
		/// to every processor the factory creates. When no designer is required they keep whatever
		/// an earlier export set, or their zero defaults.
		/// </summary>
		private int _quality;
		private int _framesPerSecond;
		private RectangleF _cropPercent;
		private float _imageScale;
		/// <summary>
		/// Kept so that RequiresDesign, which takes no arguments, can read the selected image type
		/// of the export now running.
		/// </summary>
		private ImageExportWizardManagerViewModel _viewModel;


		#region IImageExportService Members
		/// <summary>
		/// Returns false on cancel (null file info), on a thrown exception, or when the user
		/// declines to overwrite files. It returns true once the processors have been handed to the
		/// manager, not when they finish.
		/// </summary>
		public bool LaunchExport(SequenceExportFileInfo exportFileInfo, ImageExportWizardManagerViewModel viewModel)
			{
			if (exportFileInfo == null)
				{
				// User canceled, do nothing.
				return false;
				}

			// Timestamp, legend, overlay, alignment and colormap ruler flags come from user
			// preferences; colormap values come from the export context.
			var API = viewModel.Api.UserPrefs();
			_viewModel = viewModel;
			bool exportSuccessful = true;
			try
				{
				var imageTypeDescription = viewModel.ExportContext.SelectedImageType;
				if (imageTypeDescription == null)
					{
					throw new InvalidOperationException("Found something that wasn't an ExportFormatProviderDescription in the image type (format) box.");
					}
				string destinationPath = new System.IO.DirectoryInfo(exportFileInfo.Directory).FullName;
				var prefix = exportFileInfo.FilenamePrefix;
				var extension = exportFileInfo.DotlessExtension;
				var typeCode = exportFileInfo.TypeCode;
				int imageNumber = 0;
				bool showTimeStamp = API.ExportShowTimestamp;
				bool showImageLegend = API.ExportShowLegend;
				bool showOverlays = API.ExportShowPois;
				bool alignTimeStampWithExperiment = API.AlignExportTimeStampWithExperiment;
				bool displayColorMapRuler = API.ExportShowColormap;
				var exportColormap = viewModel.ExportContext.ColorMap;
				bool? colormapAutoscaling = viewModel.ExportContext.ColorMapIsAutoScaleBySwell;
				var colormapScaleMax = viewModel.ExportContext.ColorMapMax;
				var colormapScaleMin = viewModel.ExportContext.ColorMapMin;

				// The result is a lazy iterator, so Count below runs it once and the foreach runs
				// it again, building new specs each time. For example, 3 sites give 3 specs, and
				// each spec covers every export time of its site.
				IEnumerable<SequenceSpec> sequences = CreateSequences(_viewModel.ExportContext, alignTimeStampWithExperiment);

				int numberOfSequenceSpecs = sequences.Count();
				int totalNumberOfImagesPerSequenceExpected = imageTypeDescription.NumberOfImages;
				ISequenceProcessorFactory factory = exportFileInfo.Factory;
				if (factory == null)
					{
					throw new InvalidOperationException("Found something that wasn't an ISequenceProcessorFactory in the sequence type box.");
					}

				// ApplyDesignerConfig must run before GetDestinationSize because it fills
				// _cropPercent and _imageScale. The size it sets from the config is then replaced
				// by the one computed from the provider's source image size.
				if (RequiresDesign)
					{
					ApplyDesignerConfig(_viewModel.ExportContext.ExportDesignerConfig);
					var sourceSize = _viewModel.ExportContext.ImageExportProviderContext.ImageExportProviderState.ImageSize.Size_pixels;
					DestinationSize = ExportDesigner.GetDestinationSize(sourceSize, _cropPercent, _imageScale);
					}
				else
					{
					// Size.Empty is set so that DestinationSize.Value below never meets a null.
					DestinationSize = Size.Empty;
					}
				PoiExportServices poiServices = null;
				List<ISequenceProcessor> processors = new List<ISequenceProcessor>();
				foreach (var sequence in sequences)
					{
					var area = sequence.Area.ToString();
					var site = sequence.Site.ToString();
					// Filename times are measured either from the experiment start or from the
					// earliest selected export time.
					ScanDateTime alignmentPoint = viewModel.AlignTimestampsWithExport
						? viewModel.ExportContext.InitialExperimentTime
						: viewModel.ExportContext.ExportTimes.Min();
					ExportFilenameContext context = new ExportFilenameContext(destinationPath, prefix,
						extension, area, site, imageNumber, numberOfSequenceSpecs,
						totalNumberOfImagesPerSequenceExpected, viewModel.ExportContext.ShowAbsoluteTimeInFilenames,
						alignmentPoint, viewModel.ExportContext.ExportTimes.Min(), 0,
						viewModel.ExportContext.ExportTimes.Count());
					// Each sequence gets its own running index, 0, 1, 2 for three sites, alongside
					// the total count, for use in its filenames.
					imageNumber++;
					processors.Add(factory.Create(
						sequence, context, showTimeStamp, showImageLegend, showOverlays, _cropPercent,
						DestinationSize.Value, _quality, Convert.ToDouble(_framesPerSecond),
						typeCode,
						poiServices,
						exportColormap,
						displayColorMapRuler,
						colormapAutoscaling,
						colormapScaleMax,
						colormapScaleMin
					));
					}
				// The progress form is shown and the manager started only when there are no
				// existing files, or the user agreed to replace them.
				if (CheckDeleteFilenames(processors))
					{
					var form = new SequenceExportProgress(viewModel.ExportContext.ImageExportProviderContext.ImageExportProviderState.ImageExportApi.SessionType(),
						viewModel.ExportContext.ImageExportProviderContext.ImageExportProviderState.ImageExportApi.SessionDescriptor());
					form.Show();
					SequenceProcessorManager manager = new SequenceProcessorManager(processors, form);
					manager.Start();
					}
				else
					{
					exportSuccessful = false;
					}
				}
			catch(Exception ex)
				{
				exportSuccessful = false;
				SnTrace.WriteLine(ex);
				Solletra.Log.GUILogger.Instance.WriteLog(ex);
				ServiceContainer.Default.GetRequiredService<IExportMessageService>().ExportError(this, ex);
				}
			// This runs whether the export succeeded or not, so the designer settings keep the
			// last crop, scale, quality and frame rate for the next time the wizard is used.
			var temp = viewModel.ExportContext.ExportDesignerConfig;
			if (temp != null)
				{
				viewModel.ExportContext.DesignerSettings.CropPercent = temp.CropPercent;
				viewModel.ExportContext.DesignerSettings.Scale = temp.ImageScale;
				viewModel.ExportContext.DesignerSettings.Quality = temp.Quality;
				viewModel.ExportContext.DesignerSettings.FramesPerSecond = temp.FramesPerSecond;
				}
			return exportSuccessful;
			}


		/// <summary>
		/// Copies every designer value into the fields that LaunchExport passes on to the processor
		/// factory.
		/// </summary>
		private void ApplyDesignerConfig(ExportDesignerConfig designerConfig)
			{
			_quality = designerConfig.Quality;
			_framesPerSecond = designerConfig.FramesPerSecond;
			_cropPercent = designerConfig.CropPercent;
			_imageScale = designerConfig.ImageScale;
			DestinationSize = designerConfig.DestinationSize;

			}

		private Size? DestinationSize { get; set; }

		/// <summary>
		/// Decided by the format group of the selected image type; it throws if _viewModel or that
		/// type is null.
		/// </summary>
		private bool RequiresDesign => _viewModel.ExportContext.SelectedImageType.ExportFormatGroup.RequiresExportDesigner();


		/// <summary>
		/// Collects every planned output file that already exists across all processors. If none
		/// exist, it returns true without asking. Otherwise it asks the user, passing the total hit
		/// count and the distinct count, so two processors both naming one existing file give 2 and
		/// 1, along with the last name found. On yes the files are deleted, and the user's answer
		/// is returned.
		/// </summary>
		private bool CheckDeleteFilenames(IEnumerable<ISequenceProcessor> processors)
			{
			SnAssert.NotNull(processors);
			bool doExport = false;
			List<string> names = new List<string>();
			string nameInfo = null;
			foreach (var processor in processors)
				{
				foreach (var name in processor.Filenames)
					{
					{
					if (File.Exists(name))
						{
						names.Add(name);
						nameInfo = name.Substring(name.LastIndexOf("//") + 1);
						}
					}
					}
				}
			if (!names.Any())
				{
				return true;
				}
			doExport = ServiceContainer.Default.GetRequiredService<IExportMessageService>().SureToReplaceFiles(this, names.Count, names.Distinct().Count(), nameInfo);
			if (doExport)
				{
				foreach (var processor in processors)
					{
					foreach (var name in names.Distinct())
						{
						File.Delete(name);
						}
					}
				}
			return doExport;
			}


		/// <summary>
		/// Yields one SequenceSpec per selected export site. Each spec iterates all export times
		/// for just that one well and site through the shared image export provider. The reference
		/// time is the earliest export time, or the experiment start when alignTimesWithExperiment
		/// is set.
		/// </summary>
		public static IEnumerable<SequenceSpec> CreateSequences(DvImageExportContext context, bool alignTimesWithExperiment)
			{
			var sites = context.ExportSites;
			var dates = context.ExportTimes.ToArray();
			var provider = context.ImageExportProviderContext.ImageExportProvider;
			var refTime = dates.Min();
			if (alignTimesWithExperiment)
				{
				refTime = context.InitialExperimentTime;
				}
			foreach (var imageIndex in sites)
				{
				var iterationScope = new ImageStackTimeSpaceScope(dates, new Swell[] {imageIndex.Swell },
					new SwellSite[] {imageIndex.SwellSite});
				var imageSetProvider = new SequenceProcessorImageSetProvider(provider, iterationScope);
				yield return new SequenceSpec(imageSetProvider, refTime, context.VesselId, context.JobId);
				}
			}



		/// <summary>
		/// Changes each description in place so that only the long output description shows.
		/// Formats that need the export designer get the cropping factory; all others get the bulk
		/// factory. The returned list holds the same objects as the input.
		/// </summary>
		public static List<GenericImageFormatProviderDescription> InitializeFormatDiscriptions(IEnumerable<GenericImageFormatProviderDescription> descriptions)
			{
			var result = new List<GenericImageFormatProviderDescription>();
			foreach (var description in descriptions)
				{
				description.ShowOutputFormatDescriptionShort = false;
				description.ShowOutputFormatDescriptionLong = true;
				description.ShowOutputFormatDescriptionOnly = true;
				if (description.ExportFormatGroup.RequiresExportDesigner())
					{ description.Factory = new CroppedImageSequenceProcessorFactory(); }
				else
					{
					description.Factory = new BulkImageSequenceProcessorFactory();
					}
				result.Add(description);
				}
			return result;
			}


		/// <summary>
		/// Lazy. For a movie export it yields four movie formats, each sized by the number of
		/// distinct selected SwellSite values. Otherwise it yields the master descriptions whose
		/// format group matches the current type, plus two MetaMorph formats when the current type
		/// has any image. Nothing is yielded if master is empty and the type has no image.
		/// </summary>
		public static IEnumerable<IExportFormatProviderDescription> FormatDescriptions(IEnumerable<GenericImageFormatProviderDescription> master, DvImageExportContext context)
			{
			var current = context.SelectedImageType;
			var currentTypeCode = current.TypeCode;
			var group = context.ExportFormatGroup;
			var selectedImageIndexes = context.ExportSites.Select(s => s.SwellSite).Distinct();
			if (context.IsMovie)
				{
				yield return new MovieExportFormatDescription(new Mpeg4SequenceProcessorFactory(), group,
					selectedImageIndexes.Count(), currentTypeCode);
				yield return new MovieExportFormatDescription(new Wmv1SequenceProcessorFactory(), group,
					selectedImageIndexes.Count(), currentTypeCode);
				yield return new MovieExportFormatDescription(new AviMpeg4SequenceProcessorFactory(), group,
					selectedImageIndexes.Count(), currentTypeCode);
				yield return new MovieExportFormatDescription(new AviUncompressedSequenceProcessorFactory(), group,
					selectedImageIndexes.Count(), currentTypeCode);
				}
			else
				{
				foreach (var item in master)
					{
					if (item.ExportFormatGroup == current.ExportFormatGroup)
						{
						yield return item;
						}
					}
				if (current.HasHdrImage || current.HasLdrImage || current.HasImage || current.HasMultipleImages)
					{
					yield return new MetaMorphExportFormatDescription(new MetaMorphMultiDimensionalFileSequenceProcessorFactory(), group,selectedImageIndexes.Count(), currentTypeCode);
					yield return new MetaMorphExportFormatDescription(new MetaImagingSeriesTiffSequenceProcessorFactory(), group, selectedImageIndexes.Count(), currentTypeCode);
					}
				}
			}



		/// <summary>
		/// Keeps the descriptions whose TypeGroup matches the selected image type and copies the
		/// selected factory's display flags onto them. The objects are changed in place, so the
		/// input list sees the same flags. Description-only is true when either the short or the
		/// long flag is set.
		/// </summary>
		public static List<GenericImageFormatProviderDescription> FilterDescriptions(DvImageExportContext context, List<GenericImageFormatProviderDescription> unfiltered)
			{
			var result = new List<GenericImageFormatProviderDescription>();
			if (context.SelectedImageType == null)
				{
				// this is approx. the null case
				return result;
				}
			var factory = context.SelectedFactory;
			if (factory == null)
				{
				throw new InvalidOperationException("Found something that wasn't an ISequenceProcessorFactory in the sequence type box.");
				}
			var typeGroup = context.SelectedImageType.TypeGroup;
			foreach (var description in unfiltered.Where(description => description.TypeGroup == typeGroup))
				{
				description.ShowOutputFormatDescriptionShort = factory.ShowOutputFormatDescriptionShort;
				description.ShowOutputFormatDescriptionLong = factory.ShowOutputFormatDescriptionLong;
				description.ShowOutputFormatDescriptionOnly = factory.ShowOutputFormatDescriptionShort || factory.ShowOutputFormatDescriptionLong;
				result.Add(description);
				}
			return result;
			}


		public void LaunchWizard(DvImageExportType exportType, IDeepViewUiState uiState, IDeepViewDemoApi api, ScanVessel sv, Job job, ScanDateTime initialExperimentTime,ScanDateTime firstScan, ExportDesignerSettingsContext exportSettingsContext, object messagingView)
			{
			DvImageExportContext context = new DvImageExportContext(
				sv, 
				job,
				initialExperimentTime,
				CreateCurrentImageExportProviderContext(uiState, api, sv, job, messagingView),
				firstScan,
				exportSettingsContext,
				exportType is DvQuickExport, 
				uiState);
			// The export type fills in the context before the wizard reads it.
			exportType.InitializeContext(context);
			ShowExpWizard(exportType, api.ImageExportApi(), context, uiState);
			}


		public void ShowExpWizard(DvImageExportType exportType, IImageExportApi api, DvImageExportContext context, IDeepViewUiState uiState)
			{
			WizardViewModel exportWizard;
			var viewModel = ViewModelSource.Create<ImageExportWizardManagerViewModel>();
			// Making this service the parent lets the wizard view model reach it when the user
			// launches the export.
			viewModel.SetParentViewModel(this);
			viewModel.LoadContext(exportType, api, context, uiState.ConfigManager.SerializeToString(), uiState.ViewPortInfo);
			ServiceContainer.Default.GetRequiredService<IWindowingService>().Show<WizardViewModel>(null, "Common.Wizard", "Image Export", null, viewModel, (model) =>
											{
												exportWizard = model;
											});
			}

		/// <summary>
		/// The vessel must have at least one image, which the assertion checks. The provider state
		/// is loaded at the first image's scan time, well and site, over the full image rectangle.
		/// LaunchExport later reads the source image size from this state.
		/// </summary>
		private ImageExportProviderContext CreateCurrentImageExportProviderContext(IDeepViewUiState uiState, IDeepViewDemoApi api, ScanVessel sv, Job job, object messagingView)
			{
			var imageDetailsApi = api.ImageDetailsApi();
			var imageExportApi = api.ImageExportApi();
			SnAssert.IsTrue(sv.ImageInfos().Any());
			var initialSourceRect = new RectangleF(PointF.Empty, sv.ImageSize().Size_pixels);
			var _provider = CreateImageExportProvider(uiState, imageDetailsApi, imageExportApi, initialSourceRect, sv, job, api, messagingView);
			ScanVesselImageStackIdentifier identifier = sv.ImageInfos().First().Identifier;
			var timeSpace = new ImageStackTimeSpace(identifier.ScanDateTime, identifier.Swell, identifier.SwellSite);
			var state = _provider.Load(timeSpace, true);
			
			return new ImageExportProviderContext(_provider, state);
			}



		/// <summary>
		/// Builds the set of exportable image types: the vessel's own types plus job image types
		/// when a job is given. When there is a job, the combined list is ordered by the job type.
		/// Only types marked exportable are passed to the provider.
		/// </summary>
		private ImageExportProvider CreateImageExportProvider(IDeepViewUiState uiState, IVesselViewImageDetailsApi Api, 
			IImageExportApi imageExportApi,
			RectangleF initialSourceRect, ScanVessel sv, Job job, IDeepViewDemoApi dvApi, object messagingView)
			{
			var cubeColors = sv.OpticsConfig.Cube.Colors;
			var id = sv.ID();
			var jobID = job == null ? 0 : job.ID;
			// Ensure there's scan vessel images and types for the current vessel, whatever that might be.
			sv.ImageChannels.CreateScanVesselImageTypes();
			var factory = new ScanVesselImageFactory(Api.ScanVesselImageServices());
			// The base identifier points at well (0,0) and site 0 at the vessel's scan time; it is
			// only a starting identifier for the as-saved images.
			var baseIdentifier = new ScanVesselImageStackIdentifier(sv.ID(), sv.ScanTime(), new Swell(0, 0), new SwellSite(0));
			var scanVesselImages = sv.CreateScanVesselImagesForAsSavedExport(factory, baseIdentifier, null, IncuCyteConstants.ImpatientIORetrySpec).ToList();
			var unmixPairs = sv.ColorUnmixes.ToList();
			List<ImageType> allTypes = new List<ImageType>();

			if (job != null)
				{
				var plateMapServices = dvApi.ImageSiteNavigationAndImageDetailsApi().ImageDetailsApi().VesselDocumentationApi().PlateMapServices();
				// The plate map is loaded only when there is a job, before the job image types are
				// created.
				sv.Documentation().GetMap(plateMapServices.GetPlateMap);
				var jobImages = job.CreateJobImageTypes();
				allTypes.AddRange(jobImages);
				}

			var imageInfo = new OwningImageStack(baseIdentifier, scanVesselImages, sv.ImageSize(), sv.AcquisitionType(), sv.OpticsConfig);
			var imageSize = imageInfo.ImageSize;
			var claimantTypes = imageInfo.ExportImageTypes.ToList();
			claimantTypes.AddRange(allTypes);
			if(job != null)
			{
				claimantTypes = job.JobType.OrderImageTypesForExport(claimantTypes); 
			}
			var imageTypes = claimantTypes.Where(i => i.IsExportable);
			var factoryAPI = Api.ScanVesselImageServices().ScanVesselImageFactory;
			var jobFactoryAPI = Api.JobImageServices().JobImageFactory;
			// The blender loader is attached after construction through a property, not passed in
			// the constructor.
			var blenderLoader = Win.Exports.DvImageAndMovieExporter.CreateBlenderDelayLoader(Api.DeepViewImageProviderApi(), uiState, messagingView, sv, job);
			ImageMarkExportContext annotationContext = null;
			return new ImageExportProvider(cubeColors, id, job, imageSize, imageTypes, unmixPairs, initialSourceRect, factoryAPI, jobFactoryAPI, imageExportApi, annotationContext, sv.AcquisitionType()) { BlenderDelayLoader = blenderLoader};
			}
		#endregion
		}
	}
