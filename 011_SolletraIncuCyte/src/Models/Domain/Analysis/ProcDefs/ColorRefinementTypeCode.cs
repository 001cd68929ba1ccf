namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs {
    /// <summary>
    /// Refinement methods allow for post-segmentation identification of in-focus and out-of-focus edges of objects.
    /// There are two such options in IncuCyte:
    ///   Edge-Split - Exact color and behavior to Phase's EdgeSplit
    ///   None - which corresponds with Phase's Intensity
    /// </summary>
    public enum ColorRefinementTypeCode {
        /// <summary>
        ///   Use Edge Splitting during "Refinement" Step to adjust identified color object boundaries.
        /// </summary>
        EdgeSplit = 1,

        /// <summary>
        ///   Do not use Edge Splitting to refine segmentation results. It is otherwise identical to edge split.
        /// </summary>
        None = 2,
    }
}
