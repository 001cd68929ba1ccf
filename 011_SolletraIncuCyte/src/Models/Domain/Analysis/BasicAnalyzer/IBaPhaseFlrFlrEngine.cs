/*
 * Defines a trainable engine that segments a phase image together with two further channels, Flr1
 * and Flr2. train and process return the engine itself, so calls can be chained. The get methods
 * then read out the results: labels, objects and metrics for phase, Flr1, Flr2 and a cross-channel
 * result, plus background images and histograms for the two Flr channels.
 */
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Previewing;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer
{
	public interface IBaPhaseFlrFlrEngine : IJobEngine
	{
		/// <summary>
		/// Both overloads take a sequence of IImage8uC1Data images; the second adds a matching
		/// ChipDescriptor sequence.
		/// </summary>
		IBaPhaseFlrFlrEngine train   (IEnumerable<IImage8uC1Data> imgData);
		IBaPhaseFlrFlrEngine train   (IEnumerable<IImage8uC1Data> imgData, IEnumerable<ChipDescriptor> chipData);

		/// <summary>
		/// terminateTraining, getPhaseModel and isPhaseTrained expose the training state; phase is
		/// the only channel with a trained model in this contract.
		/// </summary>
		void terminateTraining();
		PhaseModel getPhaseModel   ();
		bool isPhaseTrained    ();

		/// <summary>
		/// process takes the phase image and both Flr images in one call; the second overload adds
		/// a single ChipDescriptor, while training takes a sequence of them.
		/// </summary>
		IBaPhaseFlrFlrEngine process(IImage8uC1Data phaseImage, IFlrImageData FLR1Image, IFlrImageData FLR2Image);
		IBaPhaseFlrFlrEngine process(IImage8uC1Data phaseImage, IFlrImageData FLR1Image, IFlrImageData FLR2Image, ChipDescriptor chipData);

		/// <summary>
		/// The label getters return nothing and take an image or pyramid argument, so the caller
		/// supplies the destination; the Pyramid forms take ILockingImage32uC1List.
		/// </summary>
		void getPhaseLabels          (IImage32uC1Data            image);
		void getPhaseLabelsPyramid   (ILockingImage32uC1List     imgPyramid);
		List<PhaseObject> getPhaseObjects();
		PhaseMetrics getPhaseImageMetrics();

		void getFlr1Labels                (IImage32uC1Data         image);
		void getFlr1LabelsPyramid         (ILockingImage32uC1List  imgPyramid);
		List<BasicColorObject> getFlr1Objects        ();
		BasicColorMetrics getFlr1ImageMetrics     ();

		/// <summary>
		/// Background getters use IImage16uC1Data and ILockingImage16uC1List rather than the label
		/// image types, and exist only for Flr1 and Flr2.
		/// </summary>
		void getFlr1BackgroundImage        (IImage16uC1Data        image);
		void getFlr1BackgroundImagePyramid (ILockingImage16uC1List imgPyramid);
		/// <summary>
		/// The sub histogram comes as a list of uint values, with row and column counts reported
		/// separately as uint; this name capitalises FLR1 while its neighbours use Flr1.
		/// </summary>
		List<uint>  getFLR1BackgroundSubHistogram    ();
		uint        getFlr1BackgroundNRows           ();
		uint        getFlr1BackgroundNCols           ();

		void getFlr2Labels                (IImage32uC1Data         image);
		void getFlr2LabelsPyramid         (ILockingImage32uC1List  imgPyramid);
		List<BasicColorObject> getFlr2Objects        ();
		BasicColorMetrics getFlr2ImageMetrics     ();

		void getFlr2BackgroundImage        (IImage16uC1Data        image);
		void getFlr2BackgroundImagePyramid (ILockingImage16uC1List imgPyramid);
		List<uint>  getFLR2BackgroundSubHistogram    ();
		uint        getFlr2BackgroundNRows           ();
		uint        getFlr2BackgroundNCols           ();

		/// <summary>
		/// The cross-channel group mirrors the Flr groups for labels, objects and metrics but has
		/// no background methods.
		/// </summary>
		void getCrossChannelLabels         (IImage32uC1Data        image);
		void getCrossChannelLabelsPyramid  (ILockingImage32uC1List imgPyramid);
		List<BasicColorObject> getCrossChannelObjects ();
		BasicColorMetrics getCrossChannelImageMetrics ();
	}
}
