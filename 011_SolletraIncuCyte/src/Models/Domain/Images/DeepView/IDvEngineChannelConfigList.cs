/*
 * A list of DeepView channel configurations that can be enumerated, can have given configs hidden,
 * and takes user preferences.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Images.DeepView
{
	public interface IDvEngineChannelConfigList
	{
		IEnumerable<DvEngineChannelConfiguration> GetConfigs ();
		void HideConfig (IEnumerable<DvEngineChannelConfiguration> config);
		void SetUserPrefs (IncuCyteUserPreferences userPrefs);
	}
}
