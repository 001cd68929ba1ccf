/*
 * Holds the blending rule that the whole process uses to choose between local and remote blending.
 * Until it is replaced, the rule always chooses remote.
 */
using System;
namespace Solletra.IncuCyte.Client.DeepView.BlendedImages
{
    /// <summary>
    /// Defines the current blending rule
    /// </summary>
    public static class ImageBlendingRules
    {
        private static Interfaces.IImageBlendingRule _rule = new AlwaysBlendRemoteRule();
        public static Interfaces.IImageBlendingRule Rule
        {
            get
            {
                return _rule;
            }
            set
            {
                // Rejecting null keeps GetImageBlendMode from dereferencing a missing rule.
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                _rule = value;
            }
        }

        public static ImageBlendMode GetImageBlendMode()
        {
            return Rule.GetImageBlendMode();
        }
    }
}
