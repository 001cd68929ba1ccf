/*
 * Bit depths whose values equal their bit count, with 0 meaning unknown.
 */
namespace Solletra.IncuCyte.Models.Domain.Images
{
	public enum ImageBitDepth{BitDepthUnknown=0, BitDepth8=8, BitDepth16=16, BitDepth32=32 };
}
