/*
 * Scrollable control that stacks DevExpress buttons vertically along its left edge. The nested
 * collection is the way buttons are added and removed. Each insert or removal also adds or removes
 * the button in the owner's Controls, then recomputes every button's position, so callers should
 * change Buttons rather than Controls. Clearing empties both lists without a realign.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Win.Controls;

namespace Solletra.IncuCyte.Win
{
    public class ButtonListBox : IcControlBase
    {
        /// <summary>
        /// Created once in the constructor and never replaced, so Buttons is never null.
        /// </summary>
        private ButtonCollection buttons;
        /// <summary>
        /// Gap in pixels between buttons; a new value only takes effect at the next insert or
        /// removal, which is when positions are recomputed.
        /// </summary>
        private int spacing;
        private System.ComponentModel.Container components;

        public ButtonCollection Buttons
        {
            get
            {
                return buttons;
            }
        }

        public int Spacing
        {
            get
            {
                return spacing;
            }
            set
            {
                spacing = value;
            }
        }

        public ButtonListBox()
        {
            this.buttons = new ButtonCollection(this);
            AutoScroll = true;
        }

        protected void ReAlignButtons()
        {
            foreach (SimpleButton simpleButton in Buttons)
            {
                // Each button's top is (its own height + spacing) times its index, e.g. height 23,
                // spacing 4, index 2 gives y = 54; the stack lines up evenly only when all buttons
                // share one height.
                simpleButton.Location = new Point(0, (simpleButton.Height + spacing) * Buttons.IndexOf(simpleButton));
            }
        }


        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void InitializeComponent()
        {
            this.Name = "ButtonListBox";
        }

        #endregion
        
        public class ButtonCollection : Collection<SimpleButton>
        {
            private ButtonListBox owner;

            public ButtonCollection(ButtonListBox buttonListBox)
            {
                this.owner = buttonListBox;
            }

            protected override void InsertItem(int index, SimpleButton item)
            {
                // Stored in the list before the control is added so IndexOf in the realign finds
                // the new button at its position.
                base.InsertItem(index, item);
                this.owner.Controls.Add(item);
                this.owner.ReAlignButtons();
            }

            protected override void RemoveItem(int index)
            {
                // Button captured before removal because this[index] no longer refers to it
                // afterward.
                SimpleButton toRemove = this[index];
                base.RemoveItem(index);
                this.owner.Controls.Remove(toRemove);
                this.owner.ReAlignButtons();
            }

            protected override void ClearItems()
            {
                base.ClearItems();
                this.owner.Controls.Clear();
            }
        }
    }
}
