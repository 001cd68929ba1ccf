namespace Solletra.Win.PictureShowing
{
    /// <summary>
    /// The values are saved as numbers; keep them stable.
    /// </summary>
    public enum DragDropMode
    {
        Disallow     = 0,
        Bitmap       = 1,
        File         = 2,
        FileAndImage = 3,
    }


    /// <summary>
    /// The values from PanMoving on are numbered implicitly, so inserting a member shifts all the
    /// ones after it.
    /// </summary>
    public enum MouseMode
    {
        Default = 0, // waiting for mouse down

        PanMoving,

        RulerActive, // the next mouse down will be first point of ruler

        UserInputOverlayActive, // the next mouse down will create a new point in overlay
        UserInputOverlayPointGrabable, // mouse cursor hovers a overlay point that could be grabbed
        UserInputOverlayMoving,

        Wait,
    }
}
