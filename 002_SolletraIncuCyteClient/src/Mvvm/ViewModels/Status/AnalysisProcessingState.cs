namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Status
{
    /// <summary>
    /// This enum tracks the processing state of the Analysis Engine.  This enum is part of the Current Status View.
    /// </summary>
    public enum AnalysisProcessingState
    {
        /// <summary>
        /// Unknown means we have not yet gotten the first authoritative status from 
        /// the server so we don't know what the state is. 
        /// 
        /// This needs to be the default value for this enum
        /// 
        /// State = N/A
        /// </summary>
        Unknown, 

        /// <summary>
        /// Processing means the analysis engine is scanning for new plates, and performing
        /// analysis on vessels in the scanning database as needed. 
        /// 
        /// State = Analyzing
        /// </summary>
        Processing,

        /// <summary>
        /// In paused state, the analysis engine is neither grabbing the results of
        /// scans or performing any analysis. It is paused until user chooses to 
        /// resume it again.
        /// 
        /// State = Paused: (Image, Analysis)
        /// </summary>
        Paused
    }
}
