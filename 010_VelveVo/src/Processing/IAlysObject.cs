namespace VelveVo.Processing
{
    /// <summary>
    /// One object that an analysis engine segmented in an image (a colour object, a phase object, a
    /// tube, a spheroid...): its label Index and whether it passed the filters. The analysis
    /// results, masks and metric providers are typed by it.
    /// </summary>
    public interface IAlysObject : IFilteredObject
    {
    }
}
