using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace Solletra.Win.Forms
{
    public class SnColorDialog : ColorDialog
    {
        private Color _defaultColor;
        List<int> _customColors = new List<int>();
        public SnColorDialog()
        {
            SolidColorOnly = false;
            // Duplicates are dropped from the colours the dialog starts with.
            _customColors = CustomColors.Select(c => c).Distinct().Select(c => c).ToList();
        }

        public DialogResult ShowColorDialog(IWin32Window owner, Color currentColor)
        {
            Color = currentColor;
            // Custom colours are set before showing and read back after, so the user's edits carry
            // over to the next call on this instance. The dialog holds 16 (Mono's refuses a longer list).
            CustomColors = _customColors.Take(16).ToArray();
            var dlgResult = ShowDialog(owner);
            _customColors = new List<int>();
            _customColors = CustomColors.ToList();
            // Re-applying the default puts it back at the front if the user removed it.
            DefaultColor = _defaultColor;
            return dlgResult;
        }

        public Color DefaultColor
        {
            get => _defaultColor;
            set
            {
                // Colours are kept as OLE colour ints, the form CustomColors uses.
                var colour = ColorTranslator.ToOle(value);
                if (!_customColors.Contains(colour))
                {
                    // Reversing around Add puts the new colour first: [a,b] becomes [d,a,b].
                    _customColors.Reverse();
                    _customColors.Add(colour);
                    _customColors.Reverse();
                }
                _defaultColor = value;
            }
        }
    }

}
