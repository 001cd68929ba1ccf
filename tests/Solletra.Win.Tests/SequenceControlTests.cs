/*
 * Drives SequenceControl through a subclass that feeds it synthetic left-button mouse events, and
 * checks how clicks and drags map to items. Items split the width in proportion to their Value. A
 * click inside the top band, at y 2 with VerticalShuffleAmount 5, hits no item. The last test
 * checks that SequenceItemCollection keeps ValueSum correct through add, insert, replace, remove
 * and clear.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Solletra.Win.Controls;
using Xunit;

namespace Solletra.Win.Tests
{
    public class SequenceControlTests
    {
        /// <summary>
        /// Calls the protected OnMouseClick and OnMouseMove directly, so no window or real mouse is
        /// needed.
        /// </summary>
        private class TestSequenceControl : SequenceControl
        {
            public void Click(int x, int y) => OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));

            /// <summary>
            /// A move with the left button held and a click count of 0 acts as a drag.
            /// </summary>
            public void Drag(int x, int y) => OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x, y, 0));
        }

        // Items 1 and 3 share a 400 px wide control: the first covers 0..100, the second 100..400.
        private static TestSequenceControl TwoItems(out SequenceItem first, out SequenceItem second)
        {
            // The values add up to 4, so each unit gets 400 / 4 = 100 px: value 1 covers 0..100
            // and value 3 covers 100..400.
            var control = new TestSequenceControl { Size = new Size(400, 60), VerticalShuffleAmount = 5 };
            control.SequenceItems.Add(first = new SequenceItem { Value = 1, Text = "a" });
            control.SequenceItems.Add(second = new SequenceItem { Value = 3, Text = "b" });
            return control;
        }

        [Fact]
        public void AClickFindsTheItemByItsShareOfTheWidth()
        {
            var control = TwoItems(out var first, out var second);
            var clicked = new List<int>();
            control.SequenceItemClicked += (sender, args) => clicked.Add(args.ItemIndex);

            // x 50 falls in item 0 and x 250 in item 1.
            control.Click(50, 30);
            control.Click(250, 30);
            // The shuffle band at the top and bottom is no item.
            control.Click(250, 2);

            Assert.Equal(new[] { 0, 1 }, clicked);
        }

        [Fact]
        public void DraggingOverTheNextItemReportsTheDirection()
        {
            var control = TwoItems(out var first, out var second);
            var drags = new List<(SequenceItem, DragDirection)>();
            control.SequenceItemDragged += (sender, item, direction) => drags.Add((item, direction));

            control.Drag(50, 30);
            // Moving from x 50 (item 0) to x 300 (item 1) must report exactly one drag: the first
            // item, to the Right.
            control.Drag(300, 30);

            Assert.Equal(new[] { (first, DragDirection.Right) }, drags);
        }

        [Fact]
        public void TheCollectionKeepsTheSumOfValues()
        {
            var items = new SequenceItemCollection();
            var a = new SequenceItem { Value = 2 };
            items.Add(a);
            // Inserting 5 before the 2 gives a sum of 7.
            items.Insert(0, new SequenceItem { Value = 5 });
            Assert.Equal(7, items.ValueSum);

            // Replacing the 2 at index 1 with a 1 changes the sum to 7 − 2 + 1 = 6.
            items[1] = new SequenceItem { Value = 1 };
            Assert.Equal(6, items.ValueSum);

            // Removing the 5 at index 0 leaves only the 1.
            items.RemoveAt(0);
            Assert.Equal(1, items.ValueSum);
            items.Clear();
            Assert.Equal(0, items.ValueSum);
        }
    }
}
