using System;
using Solletra.BuiltInTypes.Floats.Asserts;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Jobs;

namespace Solletra.IncuCyte.Win {
    public class ProcDefImageChannelEditorHelper {
        public IProcDefChannelEditor ProcDefEditor { get; }
        public Action ProcDefChanged { get; }

        public ProcDefImageChannelEditorHelper(IProcDefChannelEditor editor, Action procDefChanged) {
            ProcDefEditor = editor;
            ProcDefChanged = procDefChanged;
        }

        public void MinMaxEditorChange(MinMaxEditor mme, NullableFloatAssertEditableMinMaxPair mmp) {
            if (mme.MinChecked) {
                // An unchecked limit clears the stored value, while a checked one with invalid
                // input keeps the previous value instead of clearing it.
                if (mme.Min.IsValidInput) {
                    mmp.Min.Value = mme.Min.GetFloat();
                }
            } else {
                mmp.Min.Value = null;
            }
            if (mme.MaxChecked) {
                if (mme.Max.IsValidInput) {
                    mmp.Max.Value = mme.Max.GetFloat();
                }
            } else {
                mmp.Max.Value = null;
            }
            // The change callback fires after the pair is written, so a listener that reads the
            // pair at this point sees the new limits.
            ProcDefChanged();
        }
    }
}
