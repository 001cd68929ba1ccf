/*
 * Single hook taking one colour channel configuration and the full colour config list to update
 * unmix values.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.DeepView
{
	public interface IDisplaysUnmixValues
	{
		void UpdateColorUnmix (DvEngineColorChannelConfiguration config, DvEngineColorChannelConfigList colorConfigs);
	}
}
