/*
 * Bundles a NavigationDateTree with its four scan-navigation buttons and a loading label, and
 * asserts that all six are non-null.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra;

namespace Solletra.IncuCyte.Win {
    public class NavigationDateTreeContext {
        public NavigationDateTree Tree;
        public SimpleButton GotoFirstScanButton;
        public SimpleButton GotoPreviousScanButton;
        public SimpleButton GotoNextScanButton;
        public SimpleButton GotoLastScanButton;
        public LabelControl LoadingLabel;

        public NavigationDateTreeContext(NavigationDateTree tree, SimpleButton gotoFirstButton, SimpleButton gotoPreviousButton, SimpleButton gotoNextButton, SimpleButton gotoLastButton, LabelControl loadingLabel) {
            SnAssert.NotNull(tree, gotoFirstButton, gotoPreviousButton, gotoNextButton, gotoLastButton, loadingLabel);
            Tree = tree;
            GotoFirstScanButton = gotoFirstButton;
            GotoPreviousScanButton = gotoPreviousButton;
            GotoNextScanButton = gotoNextButton;
            GotoLastScanButton = gotoLastButton;
            LoadingLabel = loadingLabel;
            // The label takes the tree's size and position, so when it is brought to front and
            // shown during a load it covers the tree.
            LoadingLabel.Size = Tree.Size;
            LoadingLabel.Location = Tree.Location;
        }
    }
}
