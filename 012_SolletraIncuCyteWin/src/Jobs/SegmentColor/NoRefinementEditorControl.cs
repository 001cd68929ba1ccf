/*
 * Has no editors of its own and never raises ProcDefChanged; it only provides the IProcDefChanged
 * contract.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using Solletra.IncuCyte.Win.Controls;
using System;

namespace Solletra.IncuCyte.Win.Jobs.SegmentColor
{
    public partial class NoRefinementEditorControl : IcControlBase, IProcDefChanged
    {
        public event Action ProcDefChanged = () => { };

        public NoRefinementEditorControl()
        {
        }
    }
}
