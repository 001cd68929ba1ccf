/*
 * Keeps the selection of a date tree on date-time nodes and moves it to the first, previous, next
 * or last date. OnBeforeSelect filters and recolours each new selection. SelectedDateTime reads
 * the chosen node's date. The Select methods hand a date derived from it to the inherited
 * SelectDateTime and return its result.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Solletra.IncuCyte.Win {
    public class NavigationDateTree : DateTree {
        private System.ComponentModel.Container components;

        public NavigationDateTree()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            // Any node other than a DateTimeDateTreeNode is refused, so the selection stays put; a
            // null node passes.
            if (e.Node != null && !(e.Node is DateTimeDateTreeNode)) {
                e.Cancel = true;
            } else {
                // Colours live on the nodes, so the old node gets the tree's colours back before
                // the new one is highlighted.
                if (SelectedNode != null) {
                    SelectedNode.BackColor = BackColor;
                    SelectedNode.ForeColor = ForeColor;
                }
                if (e.Node != null) {
                    e.Node.BackColor = System.Drawing.SystemColors.Highlight;
                    e.Node.ForeColor = System.Drawing.SystemColors.HighlightText;
                }
            }
            base.OnBeforeSelect(e);
        }
        public DateTime SelectedDateTime {
            get {
                var node = SelectedNode as DateTimeDateTreeNode;
                if (node == null) {
                    // With no date node selected, Previous and Next receive DateTime.MinValue.
                    return DateTime.MinValue;
                }
                return node.DateTime;
            }
        }
        public DateTime SelectedDateTimePrevious {
            get {
                return Previous(SelectedDateTime);
            }
        }
        public DateTime SelectedDateTimeNext {
            get {
                return Next(SelectedDateTime);
            }
        }
        public bool SelectFirst()
        {
            return SelectDateTime(FirstDate);
        }
        public bool SelectPrevious()
        {
            return SelectDateTime(SelectedDateTimePrevious);
        }
        public bool SelectNext()
        {
            return SelectDateTime(SelectedDateTimeNext);
        }
        public bool SelectLast()
        {
            return SelectDateTime(LastDate);
        }
    }
}
