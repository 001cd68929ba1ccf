/*
 * Drives the sub-population object data export wizard manager directly. LoadContext gives it the
 * API, the wells, all scan times, the first scan and the chosen times. The tests then read file
 * names, CanComplete and the outcome of a failing export.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm;
using Moq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.Services.Exports;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.ObjectDataCommon;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests.Mvvm
{
    /// <summary>
    /// The object data export names one file per chosen scan time from the prefix, the time
    /// since the first scan and the file format picked on the format page, and cannot complete
    /// without a format.
    /// </summary>
    public class ObjectDataExportTests
    {
        [Fact]
        public void FileNamesFollowThePickedFormatAndTheTimeSinceTheFirstScan()
        {
            var first = new ScanDateTime(2024, 3, 1, 8, 0);
            var later = new ScanDateTime(2024, 3, 2, 10, 30);
            var manager = new SubPopExportWizardManagerViewModel();
            // The HashSet holds all scan times. The first scan is time zero for relative names,
            // and the last list holds the chosen times.
            manager.LoadContext(new Mock<ISubPopObjectExportApi>().Object, null, null, new List<Swell> { new Swell(0, 1) },
                new HashSet<ScanDateTime> { first, later }, first, new List<ScanDateTime> { later });
            manager.ExportPrefix = "ssa";
            manager.ExportDirectory = System.IO.Path.GetTempPath();

            var formats = new SelectExportFormatPageViewModel().ExportTypes.ToList();
            // With no format picked yet, the manager starts on the first format the format page
            // offers.
            Assert.Equal(manager.ExportType, formats[0]);
            // Later is 1 day, 2 hours and 30 minutes after first, which gives 01d02h30m, with the
            // csv extension of the default format.
            Assert.Equal("ssa_01d02h30m.csv", manager.BuildExportFileNameAndFormat(later));
            Assert.True(manager.CanComplete());

            // The tab-delimited format gives a txt extension, and the first scan itself is
            // 00d00h00m.
            manager.ExportType = formats.Single(f => f.CellDelimiter == "\t");
            Assert.Equal("ssa_00d00h00m.txt", manager.BuildExportFileNameAndFormat(first));

            manager.ShowAbsTime = true;
            // With absolute time, the name carries the scan's own date and time instead of the
            // offset.
            Assert.Equal("ssa_2024-03-02_10h30m.txt", manager.BuildExportFileNameAndFormat(later));

            manager.ExportType = null;
            Assert.False(manager.CanComplete());
        }

        // An export whose data can't be had shows the error and closes its progress window, as a finished one does.
        [Fact]
        public void AFailedExportClosesItsProgressWindow()
        {
            var later = new ScanDateTime(2024, 3, 2, 10, 30);
            var api = new Mock<ISubPopObjectExportApi>();
            // Every data request fails, so the export never gets any data to write.
            api.Setup(a => a.GetSubPopObjectData(It.IsAny<int>(), It.IsAny<ScanDateTime>(), It.IsAny<List<Swell>>(), It.IsAny<JobType>()))
                .Throws(new InvalidOperationException("not served"));
            var manager = new SubPopExportWizardManagerViewModel();
            // The job is built without running any constructor; only its type is used here.
            manager.LoadContext(api.Object, (Job)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(SubPopGatingJob)), null,
                new List<Swell> { new Swell(0, 1) }, new HashSet<ScanDateTime> { later }, later, new List<ScanDateTime> { later });
            manager.ExportDirectory = System.IO.Path.GetTempPath();
            ((ISupportServices)manager).ServiceContainer.RegisterService(new Mock<IGeneralMessageService>().Object);
            var progress = new Mock<IExportProgressService>();

            // Export reports through the progress service before it returns, so the checks can
            // follow at once.
            manager.Export(new[] { later }, progress.Object);

            progress.Verify(p => p.DisplayError(It.IsAny<IGeneralMessageService>(), It.Is<Exception>(e => e.Message == "not served")), Times.Once);
            progress.Verify(p => p.CloseForm(), Times.Once);
        }
    }
}
