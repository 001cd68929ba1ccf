/*
 * Wraps a ScanPattern as a Windows Forms list item that displays the pattern's own text and equals
 * any other wrapper whose pattern has the same ID.
 */
using System.Windows.Forms;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Client.Mvvm.Services.Scheduling;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling
{
    public partial class ScheduleVesselView : ScheduleVesselViewBase, IScheduleVesselService
    {
        public class ScanPatternComboBoxItem
        {
            public ScanPattern Value { get; private set; }
            public ScanPatternComboBoxItem(ScanPattern sp)
            {
                SnAssert.NotNull(sp);
                this.Value = sp;
            }
            public override string ToString()
            {
                return Value.ToString();
            }

            public override bool Equals(object obj)
            {
                var o = obj as ScanPatternComboBoxItem;
                if (o == null)
                    return false;
                // Equality ignores all other pattern data, so wrappers of distinct ScanPattern
                // objects that share an ID match.
                return this.Value.ID == o.Value.ID;
            }
            public override int GetHashCode()
            {
                // Hashes the same ID that Equals compares, so equal items always get equal hash
                // codes.
                return Value.ID.GetHashCode();
            }
        }
    }
}
