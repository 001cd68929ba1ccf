/*
 * Only ScratchWound counts as exposed in support configuration tools; every other code returns
 * false.
 */
using Solletra.IncuCyte.DomainModel;

namespace Solletra.IncuCyte.Support
{
	public static class ExperimentTypeCodeSupportExtensions
	{
		public static bool IsExposedInSupportConfigurationTools(this ExperimentTypeCode code)
		{
			return code == ExperimentTypeCode.ScratchWound;
		}
	}
}
