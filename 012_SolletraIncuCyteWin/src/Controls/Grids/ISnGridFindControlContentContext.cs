/*
 * Content context for a grid find control. It provides the tooltips and images, flags for
 * multi-select, action, grouping, delete and button skinning, and Do methods for each command.
 * DoGrouping receives the requested grouped state, and DoTextChanged receives the current search
 * text.
 */
using System.Drawing;

namespace Solletra.IncuCyte.Win.Controls.Grids
{
    public interface ISnGridFindControlContentContext
    {
        bool IsMultiSelectContext { get; }
        bool HasAction { get; }
        string ActionTooltip { get; }
        bool AllowsGrouping { get; }
        string GroupingTooltip { get; }
        Image ActionButtonImage { get; }
        Image CopyButtonImage { get; }
        bool AllowActionButtonSkinning { get; }
        bool AllowsDelete { get; }
        string DeleteTooltip { get; }
        string RefreshButtonTooltip { get; }
        string CopyButtonTooltip { get; }
        string SearchControlTooltip { get; }
        Image SearchControlTooltipImage { get; }
        void DoAction();
        void DoGrouping( bool group );
        void DoRefresh();
        void DoSelectAll();
        void DoSelectNone();
        void DoCopy();
        void DoTextChanged( string text );
        void DoDelete();
    }
}
