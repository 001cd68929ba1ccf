/*
 * User preferences that construct with fixed empty arguments and never persist: Save does nothing.
 */
namespace Solletra.IncuCyte
{
    public class IcUserPrefsNoLoadNoSave : IncuCyteUserPreferences
    {
        public IcUserPrefsNoLoadNoSave()
            : base("", null, null, null, true)
        {
        }

        public override void Save()
        {
            //No op.
        }
    }
}
