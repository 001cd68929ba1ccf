namespace VelveVo.Processing
{
    /// <summary>
    /// A segmented object that the analysis filters passed or failed; Index is its label in the
    /// labelled image.
    /// </summary>
    public interface IFilteredObject
    {
        int Index { get; }

        bool Passed { get; }
    }
}
