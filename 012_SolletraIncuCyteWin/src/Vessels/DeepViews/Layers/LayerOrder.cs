namespace Solletra.IncuCyte.Win.Vessels.DeepViews.Layers
{
    /// <summary>
    /// Draw order of the image collection selection layers among the deep view's layers (image 2,
    /// grid 3, metric overlay 4, chipping 6, selection mode 7, measuring tool 9, legend 11): the
    /// selections go over the metric overlay, their message over the measuring tool.
    /// </summary>
    public enum LayerOrder
    {
        ImageCollectionSelection = 5,
        ImageCollectionSelectionMessage = 10
    }
}
