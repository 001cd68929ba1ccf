/*
 * Builds a date tree from scan times and checks, through its node hierarchy and its Count, how
 * times are filed, ordered, selected, kept apart within one minute and dropped by month. Each test
 * creates its own tree, so no state is shared between them.
 */
using System;
using System.Linq;
using Solletra.IncuCyte.Win;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// The scan browser's date tree files each scan time under its year, month and day, keeps
    /// a day's times in order and selects a time only when the tree holds it.
    /// </summary>
    public class DateTreeTests
    {
        [Fact]
        public void ScanTimesAreFiledByYearMonthDayInOrderAndSelectable()
        {
            // The tree is disposed at the end of the block, so each test uses a fresh, empty one.
            using (var tree = new DateTree())
            {
                var late = new DateTime(2020, 5, 3, 14, 0, 0);
                var early = new DateTime(2020, 5, 3, 10, 0, 0);
                var nextYear = new DateTime(2021, 1, 2, 8, 0, 0);
                tree.Add(late);
                tree.Add(early);
                tree.Add(nextYear);
                // Adding early a second time must not make a new node: the day below still holds
                // exactly two times.
                tree.Add(early);

                Assert.Equal(2, tree.Nodes.Count);
                var year = tree.Nodes.OfType<DateTree.YearDateTreeNode>().Single(n => n.Year == 2020);
                var month = year.Nodes.OfType<DateTree.MonthDateTreeNode>().Single();
                var day = month.Nodes.OfType<DateTree.DayDateTreeNode>().Single();
                // Late was added before early, yet the day lists early first, so the day keeps its
                // times in time order and not in the order they were added.
                Assert.Equal(new[] { early, late }, day.Nodes.OfType<DateTree.DateTimeDateTreeNode>().Select(n => n.DateTime));

                Assert.True(tree.SelectDateTime(early));
                Assert.Equal(early, ((DateTree.DateTimeDateTreeNode)tree.SelectedNode).DateTime);
                // A time one minute off a stored time is not in the tree, so SelectDateTime
                // returns false.
                Assert.False(tree.SelectDateTime(early.AddMinutes(1)));
            }
        }

        [Fact]
        public void TimeInTheSameMinuteAsAStoredOneIsAddedBesideIt()
        {
            using (var tree = new DateTree())
            {
                var first = new DateTime(2020, 5, 3, 10, 0, 0);
                var second = first.AddSeconds(30);
                tree.Add(first);

                // Add returns the node for the time it was given. A time 30 seconds after a stored
                // one still gets its own node, so Count becomes 2.
                Assert.Equal(second, tree.Add(second).DateTime);
                Assert.Equal(2, tree.Count);
            }
        }

        [Fact]
        public void RemovingAMonthDropsItsTimes()
        {
            using (var tree = new DateTree())
            {
                var time = new DateTime(2020, 5, 3, 10, 0, 0);
                tree.Add(time);
                tree.Add(new DateTime(2020, 6, 1, 8, 0, 0));

                // Only the May 2020 time goes. The June time stays, so Count is 1.
                tree.RemoveMonth(2020, 5);

                Assert.Equal(1, tree.Count);
                // After its month is removed, the May time can be added again and then selected.
                Assert.Equal(time, tree.Add(time).DateTime);
                Assert.True(tree.SelectDateTime(time));
            }
        }
    }
}
