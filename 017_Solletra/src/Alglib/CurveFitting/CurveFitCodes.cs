namespace Solletra.Alglib.CurveFitting
{
    /// <summary>
    /// The dose-response models <see cref="CurveFitAlgorithmFactory"/> builds engines for.
    /// </summary>
    public enum CurveFitEquation
    {
        FourPL,
        FivePL
    }

    /// <summary>
    /// Weighting of the points in a fit (see CurveFitEngine.CalculateWeight).
    /// </summary>
    public enum CurveFitWeight
    {
        None,
        OneOverY,
        OneOverYSquared
    }
}
