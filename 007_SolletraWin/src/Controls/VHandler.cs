/*
 * Vertical and horizontal scroll-bar view infos whose ActualVisible getter always returns true,
 * whatever value was stored. The setter still forwards values to the base, and each constructor
 * sets the flag to true when it is created.
 */
using DevExpress.XtraEditors;

namespace Solletra.Win.Controls
{
    public class VHandler : VScrollBarViewInfoWithHandler
    {
        public VHandler(XtraScrollableControl owner) : base(owner)
        {
            this.ActualVisible = true;
        }

        public override bool ActualVisible
        {
            get
            {
                return true;
            }
            protected set
            {
                base.ActualVisible = value;
            }
        }
    }
    public class HHandler : HScrollBarViewInfoWithHandler
    {
        public HHandler(XtraScrollableControl owner) : base(owner)
        {
            this.ActualVisible = true;
        }

        public override bool ActualVisible
        {
            get
            {
                return true;
            }

            protected set
            {
                base.ActualVisible = value;
            }
        }
    }
}
