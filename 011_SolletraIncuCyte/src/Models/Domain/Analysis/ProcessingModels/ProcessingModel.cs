/*
 * Estimates the memory and time cost of a processing step. TotalDuration_millisec is the sum of
 * four durations: processing, save, load-existing and calc-this. The two UseBest methods merge in
 * a new estimate by keeping the larger value through GetBestLoadCalc. The parameterless
 * constructor, also returned by GetInvalidProcessingModel, gives IsValid false and every figure 0.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels
{
	public class ProcessingModel : IProcessingModel
    {
        /// <summary>
        /// Keeps the larger, more pessimistic figure, for example src 120 and dest 80 give 120.
        /// Math.Max returns NaN if either input is NaN.
        /// </summary>
        public static float GetBestLoadCalc(float src, float dest)
        {
            return Math.Max(src, dest);
        }


        // Only needed by factory and for some error states.
        public ProcessingModel() : this(false, 0, 0, 0, 0, 0) { }
        /// <summary>
        /// All values are stored as given, with no check on range or sign.
        /// </summary>
        public ProcessingModel(bool isValid, int memory_MB, float processingDuration_millisec, float saveDuration_millisec, float loadExistingValuesDuration_millisec, float calcThisDuration_millisec)
        {
            IsValid = isValid;
            Memory_MB = memory_MB;
            ProcessingDuration_millisec = processingDuration_millisec;
            SaveDuration_millisec = saveDuration_millisec;
            LoadExistingValuesDuration_millisec = loadExistingValuesDuration_millisec;
            CalcThisDuration_millisec = calcThisDuration_millisec;
        }

        public static ProcessingModel GetInvalidProcessingModel()
        {
            return new ProcessingModel();
        }

        public bool IsValid { get; set; }
        public int Memory_MB { get; set; }
        public float ProcessingDuration_millisec { get; set; }
        public float SaveDuration_millisec { get; set; }
        // Estimated time to load existing values (checked against a memory setting)
        public float LoadExistingValuesDuration_millisec { get; set; }
        /// <summary>
        /// Merges rather than overwrites, for example a current 50 ms with val 200 gives 200, and a
        /// later val 30 leaves it at 200.
        /// </summary>
        public void UseBest_LoadExistingValuesDuration_millisec(float val)
        {
            LoadExistingValuesDuration_millisec = GetBestLoadCalc(LoadExistingValuesDuration_millisec, val);
        }

        // Estimated time to calc the metrics over the job after the processing.
        public float CalcThisDuration_millisec { get; set; }
        /// <summary>
        /// Same merge rule as for the load duration: the stored value can only grow through this
        /// method.
        /// </summary>
        public void UseBest_CalcThisDuration_millisec(float val)
        {
            CalcThisDuration_millisec = GetBestLoadCalc(CalcThisDuration_millisec, val);
        }

        /// <summary>
        /// Computed on each read, for example 100 + 20 + 50 + 30 gives 200 ms.
        /// </summary>
        public float TotalDuration_millisec
        {
            get
            {
                return ProcessingDuration_millisec + SaveDuration_millisec + LoadExistingValuesDuration_millisec + CalcThisDuration_millisec;
            }
        }


        /// <summary>
        /// Writes every field and the derived total on one line.
        /// </summary>
        public override string ToString()
        {
            return $"IsValid={IsValid} MB={Memory_MB} proc_ms={ProcessingDuration_millisec} save_ms={SaveDuration_millisec}" +
                $" loadExist_ms={LoadExistingValuesDuration_millisec} calcThis_ms={CalcThisDuration_millisec} total_ms={TotalDuration_millisec}";
        }

    }

}
