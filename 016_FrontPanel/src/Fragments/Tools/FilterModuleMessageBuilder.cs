/*
 * Assembles the user-facing titles and messages for filter module detection and reset from string
 * resources, read through the Resources passed to the constructor. Most members look up one
 * string. The composite messages join a prefix, a cube or lamp house name and a suffix, with
 * spaces only where the code adds them. TrimCubeName shortens module names for display and is used
 * by the success message.
 */
using Android.Content.Res;

namespace FrontPanel.Fragments.Tools
{
    public class FilterModuleMessageBuilder
    {
        /// <summary>
        /// Held for the builder's lifetime; every method reads from it, so it must be non-null
        /// before any call.
        /// </summary>
        private Resources _resources;

        public FilterModuleMessageBuilder(Resources res)
        {
            _resources = res;
        }

        public string GetResetFilterModuleDescriptionText(int timeout)
        {
            var timeoutPrefix = _resources.GetString(Resource.String.cubeImplementDescriptionTimeoutPrefix);
            var timeoutSuffix = _resources.GetString(Resource.String.cubeImplementDescriptionTimeoutSuffix);

            // For example, a timeout of 90 gives the prefix text, a space, 90, a space and the
            // suffix.
            return string.Format("{0} {1} {2}", timeoutPrefix, timeout, timeoutSuffix);
        }

        public string GetDetectedCubeHasNotChangedMessage(string cube)
        {
            var prefix = _resources.GetString(Resource.String.cubeResetFailHasNotChangedPrefix);
            var suffix = _resources.GetString(Resource.String.cubeResetFailHasNotChangedSuffix);

            // No space is added between the cube name and the suffix, so any separator must come
            // from the suffix resource.
            return prefix + " " + cube + suffix;
        }

	    public string GetDetectedCubeHasNotChangedTitle()
	    {
		    return _resources.GetString(Resource.String.cubeResetFailHasNotChangedTitle);
	    }

	    public string GetDetectedCubeChangedTitle()
	    {
			return _resources.GetString(Resource.String.cubeResetDetectedCubeChangedTitle);
		}

		public string GetDetectedCubeChangedMessage(string detected, string expected)
	    {
			var prefix = _resources.GetString(Resource.String.cubeResetDetectedCubeChangedMessage1);
			var mid1 = _resources.GetString(Resource.String.cubeResetDetectedCubeChangedMessage2);
			var mid2 = _resources.GetString(Resource.String.cubeResetDetectedCubeChangedMessage3);

			// The expected cube is placed first even though it is the second parameter, so callers
			// must pass detected, then expected.
			return prefix + " " + expected + mid1 + " " + detected + mid2;
		}

	    public string GetDetectedLamphouseMismatchedTitle()
	    {
			return _resources.GetString(Resource.String.cubeResetLampHouseDetectedMismatchedTitle);
		}

		public string GetDetectedLamphouseMismatchedMessage(string detected)
	    {
			var prefix = _resources.GetString(Resource.String.cubeResetDetectedLampHouseMismatchMessage1);
			var suffix = _resources.GetString(Resource.String.cubeResetDetectedLampHouseMismatchMessage2);

			return prefix + " " + detected + suffix;
		}

	    public string GetFailedCubeDetectionTitle()
	    {
			return _resources.GetString(Resource.String.cubeResetFailedCubeDetectionTitle);
		}

		public string GetFailedCubeDetectionMessage()
	    {
			return _resources.GetString(Resource.String.cubeResetFailedCubeDetectionMessage);
		}
		
	    public string ResetScheduleAndCubeFailTitle()
	    {
			return _resources.GetString(Resource.String.cubeResetFailTitle);
		}

		public string ResetScheduleAndCubeFailMessage()
	    {
			return _resources.GetString(Resource.String.cubeResetFailMessage);
		}

	    public string GetResetScheduleAndCubeSuccessTitle()
	    {
			return _resources.GetString(Resource.String.cubeResetSuccessTitle);
		}

		public string GetResetScheduleAndCubeSuccessMessage(string cube)
	    {
			// Trimmed without the length limit, so only the module marker is removed here.
			var cubeName = TrimCubeName(cube, false);

			var prefix = _resources.GetString(Resource.String.cubeResetSuccessMessageNamePrefix);
			var suffix = _resources.GetString(Resource.String.cubeResetSuccessMessageNameSuffix);

			return prefix + " " + cubeName + " " + suffix;
		}

	    public string GetResetCubeFailTitle()
	    {
			return _resources.GetString(Resource.String.cubeResetFailTitle);
		}

		public string GetResetCubeFailMessage()
	    {
		    return _resources.GetString(Resource.String.cubeResetFailMessage);
	    }

	    public string GetLamphouseMismatchTitle()
	    {
		    return _resources.GetString(Resource.String.cubeResetFailLampHouseMismatchTitle);
	    }

	    public string GetLamphouseMismatchMessage()
	    {
		    return _resources.GetString(Resource.String.cubeResetFailLampHouseMismatchMessage);
		}

		public string TrimCubeName(string cubeName, bool limitTextLength)
	    {
		    var trim = " Optical Module";
		    // Everything from the first occurrence of the marker onward is removed, so "Blue
		    // Optical Module" becomes "Blue"; a name without the marker is unchanged.
		    if (cubeName.Contains(trim))
		    {
			    var trimStart = cubeName.IndexOf(trim);
			    cubeName = cubeName.Remove(trimStart);
		    }

		    // Names longer than 20 characters keep their first 17 and gain three dots, giving
		    // exactly 20; a 20-character name passes through untouched.
		    if (limitTextLength && cubeName.Length > 20)
		    {
			    cubeName = cubeName.Remove(17);
			    cubeName += "...";
		    }

		    return cubeName;
	    }
    }
}
