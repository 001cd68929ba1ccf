/*
 * Lets a type expose its ImageTypeCode for reading only, with no setter in the contract.
 */
namespace Solletra.IncuCyte.DomainModel
{
	public interface IReadOnlyImageTypeProvider
	{
		ImageTypeCode ImageType { get; }
	}
}
