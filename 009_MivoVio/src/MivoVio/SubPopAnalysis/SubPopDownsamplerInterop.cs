using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.ExceptionServices;

using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;

namespace MivoVio.SubPopAnalysis
{
    /// <summary>
    /// This class provides the boundary between C/C++ downsampling code and the 
    /// C# SubPopulation code.
    /// </summary>
    public partial class SubPopGateEngineInterop : ISubPopGateEngine
    {
		/// <summary>	The engine. </summary>
		private unsafe SolletraLib.SubPopAnalysis.ISubPopGateEngine* _engine;

		/// <summary>	Initializes a new instance of the SubPopGateEngineInterop class, taking
		/// 			ownership of the native engine. </summary>
		/// <param name="eng">	If non-null, the eng. </param>
		public unsafe SubPopGateEngineInterop(NativeLayouts.SubPopGateEngineSharedPtr* eng)
        {
            // Moves the engine pointer out of the first slot of the shared-pointer layout and
            // nulls that slot, so only this object frees the native gate engine.
            SolletraLib.SubPopAnalysis.ISubPopGateEngine* e = *(SolletraLib.SubPopAnalysis.ISubPopGateEngine**)eng;
            *(SolletraLib.SubPopAnalysis.ISubPopGateEngine**)eng = null;
            _engine = e;
        }

		/// <summary>	Finalises an instance of the SubPopGateEngineInterop class. </summary>
        ~SubPopGateEngineInterop()
        {
            // Finalizer path: frees the native engine if Dispose was never called.
            this.Dispose(false);
        }

		/// <summary>	Downsamples. </summary>
		/// <param name="inputData">	   Information describing the input. </param>
		/// <param name="numXBins">		   The number x coordinates bins. </param>
		/// <param name="numYBins">		   The number y coordinates bins. </param>
		/// <param name="xPlotRangeMin">   The x coordinate plot range minimum. </param>
		/// <param name="xPlotRangeMax">   The x coordinate plot range maximum. </param>
		/// <param name="yPlotRangeMin">   The y coordinate plot range minimum. </param>
		/// <param name="yPlotRangeMax">   The y coordinate plot range maximum. </param>
		/// <param name="bLogX">		   True to log x coordinate. </param>
		/// <param name="bLogY">		   True to log y coordinate. </param>
		/// <param name="numLevels">	   The number levels. </param>
		/// <param name="dsData">		   [in,out] Information describing the downsampled data. </param>
		/// <param name="densityLabels">   [in,out] The density labels. </param>
		/// <param name="bAutoScale">      True to autoscale. </param>
		/// <param name="minDensity">	   The minimum density. </param>
		/// <param name="maxDensity">	   The maximum density. </param>
        public virtual void downsample(
            List<PointF> inputData,
            uint numXBins,
            uint numYBins,
            float xPlotRangeMin,
            float xPlotRangeMax,
            float yPlotRangeMin,
            float yPlotRangeMax,
            bool bLogX,
            bool bLogY,
            uint numLevels,
            ref List<PointF> dsData,
            ref List<uint> densityLabels,
            bool bAutoScale,
            ref float minDensity,
            ref float maxDensity)
        {
            // These two outputs are not returned from this overload; they exist only to satisfy
            // the ref parameters of the full overload and are dropped afterwards.
            List<uint> downsampledIndices;
            List<List<PointF>> dsPopulationSets = null;
            downsampledIndices = null;

            // Delegates to the full overload with false and 0 for its two extra inputs. Points,
            // density labels and the density range come back through the caller's refs, but the
            // population sets and downsampled indices are discarded.
            downsample(
                inputData,
                numXBins,
                numYBins,
                xPlotRangeMin,
                xPlotRangeMax,
                yPlotRangeMin,
                yPlotRangeMax,
                bLogX,
                bLogY,
                numLevels,
                ref dsData,
                ref densityLabels,
                bAutoScale,
                ref minDensity,
                ref maxDensity
                , false
                , 0
                , ref dsPopulationSets
                , ref downsampledIndices);

        }

		/// <summary>	Disposes of the resources (other than memory) used by the
		/// 			SubPopGateEngineInterop. </summary>
		/// <param name="disposing">	true to release both managed and unmanaged resources; false to
		/// 							release only unmanaged resources. </param>
		[HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Free any unmanaged objects here. 
            FreeEngine();
        }

		/// <summary>	Disposes this object. </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Stops the finalizer from calling Dispose and FreeEngine a second time.
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>	Factory for creating subpopulation gate interop objects. </summary>
    public class SubPopGateEngineInteropFactory
    {
        public SubPopGateEngineInteropFactory()
        {
        }

        /// <summary>
        /// Creates the native gate engine for the job's engine version, handed to its wrapper through
        /// the engine pointer slot.
        /// </summary>
        public static unsafe ISubPopGateEngine create(Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.ProcDefs.SubPopGatingEngDef engineDef,
            Solletra.IncuCyte.Models.Domain.Jobs.IJobVersion version)
        {
            var slot = EngineResults.NewEngineSlot<SolletraLib.SubPopAnalysis.ISubPopGateEngine, NativeLayouts.SubPopGateEngineSharedPtr>(version, false, null);
            return new SubPopGateEngineInterop(&slot);
        }
    }
}
