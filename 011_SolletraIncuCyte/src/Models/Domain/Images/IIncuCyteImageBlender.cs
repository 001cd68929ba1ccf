/*
 * Holds blend settings for one phase image, for fluorescence images addressed by flrImageNumber
 * and for masks addressed by maskImageNumber. Most settings come as get/set pairs, and mask weight
 * and mask blend mode are set once for all masks. GetBlendedImage produces the composite from
 * these settings, and CloneBlender copies the setup.
 */
using System.Drawing;
using Solletra.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Images.Exports;


namespace Solletra.IncuCyte.Models.Domain.Images {
	public interface IIncuCyteImageBlender {
		IIncuCyteImageBlender CloneBlender ();

		void EnablePhase (bool enable);
		bool IsPhaseEnabled ();
		void SetPhaseWeight (float weight);
		float GetPhaseWeight ();
		void SetPhaseBrightness (float brightness);
		float GetPhaseBrightness ();
		void SetPhaseContrast (float contrast);
		float GetPhaseContrast ();
		void SetPhaseDisplayMode (PhaseDisplayMode mode);
		PhaseDisplayMode GetPhaseDisplayMode ();

		void EnableFLR (int flrImageNumber, bool enable);
		bool IsFLREnabled (int flrImageNumber);
		void SetFLRWeight (int flrImageNumber, float weight);
		float GetFLRWeight (int flrImageNumber);
		void SetFLRMinIntensity (int flrImageNumber, float minIntensity);
		float GetFLRMinIntensity (int flrImageNumber);
		void SetFLRMaxIntensity (int flrImageNumber, float maxIntensity);
		float GetFLRMaxIntensity (int flrImageNumber);
		void SetFLRIntensityAutoScale (int flrImageNumber, bool autoScale);
		bool GetFLRIntensityAutoScale (int flrImageNumber);
		void SetFLRColor (int flrImageNumber, System.Drawing.Color col);
		System.Drawing.Color GetFLRColor (int flrImageNumber);
		void SetFLRAutoScaleThreshold (int flrImageNumber, float low, float high);
		/// <summary>
		/// Two-value getters return through ref parameters, so callers must pass variables that
		/// already hold a value.
		/// </summary>
		void GetFLRAutoScaleThreshold (int flrImageNumber,ref float low, ref float high);
		void SetFLRDisplayCalibrationRange (int flrImageNumber, float low, float high);
		void GetFLRDisplayCalibrationRange (int flrImageNumber, ref float low, ref float high);


		void EnableMask (int maskImageNumber, bool enable);
		bool IsMaskEnabled (int maskImageNumber);
		void SetMaskColor (int maskImageNumber, System.Drawing.Color color);
		System.Drawing.Color GetMaskColor (int maskImageNumber);

		/// <summary>
		/// OutlineMode.Area has the same value as Solid, so setting either one gives a filled mask,
		/// and GetMaskOutlineMode can only return the shared value.
		/// </summary>
		void SetMaskOutlineMode (int maskImageNumber, OutlineMode mode);
		OutlineMode GetMaskOutlineMode (int maskImageNumber);
		void SetMaskOutlinesWidth (int maskImageNumber, int width);
		int GetMaskOutlineWidth (int maskImageNumber);

		void SetMaskWeight (float weight);
		float GetMaskWeight ();

		/// <summary>
		/// BlendMode.Color and SpotFind equal Blend, and SourceOver equals Overlay, so a mode read
		/// back may not match the alias name that was set.
		/// </summary>
		void SetMasksBlendMode (BlendMode mode);
		BlendMode GetMaskBlendMode ();


		Image GetBlendedImage (BlendImagesWrapper blendWrapper);

		/// <summary>
		/// Dispose is declared here directly; this interface does not extend IDisposable.
		/// </summary>
		void Dispose ();
	}
}
