
/*
 * Pairs a path root with a path relative to it.
 */
namespace Solletra.IncuCyte.Models.Domain.Images
{
    public class ImageLocation
    {
        public PathRoot PathRoot { get; set; }

        public string RelativePath { get; set; }
    }
}
