
/*
 * Maps each VideoWriter.Encoding to a file extension without its leading dot and to a readable
 * description. Several encodings share a result: both AVI encodings give "avi", and both WMV
 * encodings give "wmv" with the same description. Alias members such as H264 or BGR24 hold the
 * same numbers as the named members, so they reach the same cases; for example, H264 gives "mp4".
 */
namespace Solletra.Movies
{
    public static class VideoExtensions
    {
        public static string ToDotlessExtension(this VideoWriter.Encoding encoding)
        {
            switch (encoding)
            {
                case VideoWriter.Encoding.AviMpeg4:
                    return "avi";
                case VideoWriter.Encoding.Mpeg4:
                    return "mp4";
                case VideoWriter.Encoding.AviUncompressed:
                    return "avi";
                case VideoWriter.Encoding.Wmv1:
                    return "wmv";
                case VideoWriter.Encoding.Wmv2:
                    return "wmv";
                default:
                    // Reached only by an integer cast to the enum that matches none of its
                    // members, for example (VideoWriter.Encoding)5.
                    throw new UnexpectedCaseException("What kind of encoding is this?");
            }
        }

        public static string ToDescription(this VideoWriter.Encoding encoding)
        {
            switch (encoding)
            {
                case VideoWriter.Encoding.AviMpeg4:
                    return "Windows AVI Video (MPEG-4 compression)";
                case VideoWriter.Encoding.Mpeg4:
                    return "MPEG - 4 Video";
                case VideoWriter.Encoding.AviUncompressed:
                    return "Windows AVI Video (uncompressed)";
                case VideoWriter.Encoding.Wmv1:
                    return "Windows Media Video";
                case VideoWriter.Encoding.Wmv2:
                    return "Windows Media Video";
                default:
                    throw new UnexpectedCaseException("What kind of encoding is this?");
            }
        }
    }
}
