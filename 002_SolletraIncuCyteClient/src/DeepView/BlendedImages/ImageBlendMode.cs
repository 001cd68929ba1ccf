namespace Solletra.IncuCyte.Client.DeepView.BlendedImages
{
    /// <summary>
    /// Selects where blended images come from and how they are cached.
    /// </summary>
    public enum ImageBlendMode
    {
        /// <summary>
        /// Remote mode is used to minimize the local data transferring.
        /// It communicates with WebServer/device for each request.
        /// It's slowest mode due of heavy network traffic.
        /// Take into account JPEG compression parameter.
        /// </summary>
        Remote,
        /// <summary>
        /// There is few ways: download all image to local store, cache in memory, 
        /// cache in disk images in pre-defined size and resize it right now,
        /// the mode imply local download and use BMP/PNG compression.
        /// Fastest among all modes.
        /// </summary>
        RemoteAndDownload,
        /// <summary>
        /// There is few ways: share the same pre-downloaded resources like whole directory or zip archive,
        /// dynamically parse the db of the device, needs latest FLR parameters every time it initializes and creates dynamically chaching structures.
        /// The mode imply no local download and use BMP/PNG compression.
        /// The main challenge - to cache only the data that was accessed already.
        /// </summary>
        Local
    }
}
