/*
 * Lets the user edit a graph's value range and date range in a window. Initialize stores the
 * data's extents and a save callback, then seeds the four editable values from the current axis
 * or, when there is none, from the extents. The reset methods copy values back from the stored
 * extents. Save checks both ranges before it passes a new axis to the callback and closes the
 * window.
 */
using System;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting
{
    /// <summary>
    /// Edits the vessel graph's value and time ranges; the reset commands go back to the data's
    /// own extents, and Save refuses a range whose minimum is not below its maximum.
    /// </summary>
    public class VesselGraphAxisEditorViewModel : IcViewModelBase
    {
        /// <summary>
        /// Starts as an empty axis so the reset methods work before Initialize; Initialize also
        /// turns a null extents argument into an empty axis.
        /// </summary>
        private VesselGraphAxis _dataExtents = new VesselGraphAxis();
        private Action<VesselGraphAxis> _onSave;

        public virtual double MinValue { get; set; }
        public virtual double MaxValue { get; set; }
        public virtual DateTime DateFrom { get; set; }
        public virtual DateTime DateTo { get; set; }
        public virtual string AxisDescription { get; set; }
        public virtual bool AxisDescriptionVisible { get; set; }

        public void Initialize(VesselGraphAxis dataExtents, VesselGraphAxis current, Action<VesselGraphAxis> onSave)
        {
            _dataExtents = dataExtents ?? new VesselGraphAxis();
            _onSave = onSave;
            // A null current axis means no user range has been set yet, so the editor opens on the
            // data's extents.
            var axis = current ?? _dataExtents;
            MinValue = axis.MinValue;
            MaxValue = axis.MaxValue;
            DateFrom = axis.DateFrom;
            DateTo = axis.DateTo;
        }

        public void ResetScaleValues()
        {
            MinValue = _dataExtents.MinValue;
            MaxValue = _dataExtents.MaxValue;
        }

        public void ResetDateValues()
        {
            DateFrom = _dataExtents.DateFrom;
            DateTo = _dataExtents.DateTo;
        }

        public void Save()
        {
            var messages = this.GetService<IGraphExportMessageService>();
            // Equal bounds fail too: a minimum of 5 with a maximum of 5 is rejected, as is a date
            // range that starts and ends at the same moment.
            if (MinValue >= MaxValue)
            {
                messages?.MaxValueMustBeGreaterThanMinValue(null);
                return;
            }
            if (DateFrom >= DateTo)
            {
                messages?.ToTimeMustBeLaterThanFromTime(null);
                return;
            }
            // The callback gets a new axis built from the edited values, and the window closes
            // only after both checks pass.
            _onSave?.Invoke(new VesselGraphAxis { MinValue = MinValue, MaxValue = MaxValue, DateFrom = DateFrom, DateTo = DateTo });
            WindowingService.Close(UniqueId);
        }
    }
}
