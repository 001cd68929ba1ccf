/*
 * Opens a saved graph file and shows it in a graph window. Fluent setters collect the file path,
 * user preferences, user, parent view model, windowing service and message service. Open checks
 * the required ones, validates the file, and asks the windowing service for a graph view whose
 * model is filled from the file's XML, either as a time plot or as a histogram. Failures during
 * validation or display are logged and shown through the message service rather than rethrown, so
 * the caller always gets this back and must check ViewModel.
 */
using System;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.Mvvm.Services;
using Solletra.Mvvm.ViewModels;
using System.Linq;
using Solletra.Log;

namespace Solletra.IncuCyte.Client.Models.GraphingSave
{
    public class OpenGraphFile : GraphingSaveBase
    {
        /// <summary>
        /// Assigned only in ShowGraphView, so it stays null when validation fails or Open was never
        /// called.
        /// </summary>
        private GraphViewModel _viewModel;

        private string _filePath;
        private IncuCyteUserPreferences _userPrefs;
        private User _user;
        private SnViewModelBase _parentViewModel;
        private IWindowingService _windowingService;
        private IGraphSaveMessageService _messageService;
        /// <summary>
        /// Passed unchecked to every error message, so it may be null.
        /// </summary>
        private object _ownerWindow;

        /// <summary>
        /// Result of the last validation; ShowGraphView reads its graph-kind flags and both
        /// initializers read its FileContentXml.
        /// </summary>
        private ValidateGraphFile5 _fileValidator;
        /// <summary>
        /// Becomes "TimePlot" or "Histogram" once ShowGraphView has picked the kind, stays empty
        /// before that, and is spliced into the version error text in Open.
        /// </summary>
        public string graphType = "";
        public OpenGraphFile()
        {
        }

        public GraphViewModel ViewModel
        {
            get { return _viewModel; }
        }

        /// <summary>
        /// An empty path is rejected as well as null, both with ArgumentNullException; every setter
        /// returns this so calls can be chained before Open.
        /// </summary>
        public OpenGraphFile SetFilePath(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException("filePath");
            }

            _filePath = filePath;
            return this;
        }

        public OpenGraphFile SetUserPrefs(IncuCyteUserPreferences userPrefs)
        {
            if (userPrefs == null)
            {
                throw new ArgumentNullException("userPrefs");
            }

            _userPrefs = userPrefs;
            return this;
        }

        public OpenGraphFile SetUser(User user)
        {
            if (user == null)
            {
                throw new ArgumentNullException("user");
            }

            _user = user;
            return this;
        }

        /// <summary>
        /// The only setter without a null check, because a null parent is passed on to the
        /// windowing service as is.
        /// </summary>
        public OpenGraphFile SetParentViewModel(SnViewModelBase parentViewModel)
        {
            _parentViewModel = parentViewModel;
            return this;
        }

        public OpenGraphFile SetWindowingService(IWindowingService windowingService)
        {
            if (windowingService == null)
            {
                throw new ArgumentNullException("windowingService");
            }

            _windowingService = windowingService;
            return this;
        }

        public OpenGraphFile SetMessageService(IGraphSaveMessageService messageService, object ownerWindow)
        {
            if (messageService == null)
            {
                throw new ArgumentNullException("messageService");
            }

            _messageService = messageService;
            _ownerWindow = ownerWindow;
            return this;
        }

        /// <summary>
        /// The setup checks sit outside the try, so a missing setter call still throws to the
        /// caller, while problems with the file itself are only reported.
        /// </summary>
        public OpenGraphFile Open()
        {
            if (string.IsNullOrEmpty(_filePath))
            {
                throw WasNotCalledException("SetFilePath");
            }

            if (_userPrefs == null)
            {
                throw WasNotCalledException("SetUserPrefs");
            }

            if (_user == null)
            {
                throw WasNotCalledException("SetUser");
            }

            // parent view model may be null

            if (_windowingService == null)
            {
                throw WasNotCalledException("SetWindowingService");
            }

            if (_messageService == null)
            {
                throw WasNotCalledException("SetMessageService");
            }
            // Specific file errors are caught before the general Exception handler; each is
            // traced, logged under "Open", and then shown to the user.
            try
            {
                ValidateFile();
                ShowGraphView();
            }
            catch (VersionNotCorrectException ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex, "Open");

                _messageService.ShowError(_ownerWindow, "The " + graphType + " Graph file was created with a newer version of the GUI and cannot be opened.", "Error Opening Graph");
            }
            catch (FileCouldNotBeParsedException ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex, "Open");

                _messageService.ErrorFileCouldNotBeParsed(_ownerWindow);
            }
            catch (VesselNotFoundException ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex, "Open");

                // The message uses the device name and vessel ID carried by the exception.
                _messageService.ErrorVesselNotFound(_ownerWindow, ex.DeviceName, ex.VesselID);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex, "Open");

                _messageService.ShowError(_ownerWindow, ex, UnexpectedError);
            }

            return this;
        }

        /// <summary>
        /// A fresh validator is built on every call, so calling Open again re-reads the file from
        /// disk.
        /// </summary>
        private void ValidateFile()
        {
            _fileValidator = new ValidateGraphFile5()
                .SetFilePath(_filePath)
                .Validate();
        }

        /// <summary>
        /// Time plot is tested first, so a file with both flags opens as a time plot; with neither
        /// flag the continuation stays null and the window is still shown without an initializer.
        /// </summary>
        private void ShowGraphView()
        {
            if (_fileValidator != null)
            {
                Action<GraphViewModel> continuation = null;

                if (_fileValidator.IsTimePlot)
                {
                    graphType = "TimePlot";
                    continuation = InitializeTimePlotGraphViewModel;
                }
                else if (_fileValidator.IsHistogram)
                {
                    graphType = "Histogram";
                    continuation = InitializeHistogramGraphViewModel;
                }

                // The chosen initializer is handed to Show as its continuation instead of being
                // called here.
                _viewModel = _windowingService?.Show<GraphViewModel>(null, "GraphingExporting.Graph", string.Empty, _parentViewModel, null, continuation);
            }
        }

        /// <summary>
        /// The first deserialized plot becomes the primary graph and the rest are added as combined
        /// graphs. Their vessels are added too, except ones equal to the primary's. For plots A, B
        /// and C, A initializes the model, B and C are combined, and IsGraphOnGraph is true. An
        /// empty list leaves the model with only PreventClose set.
        /// </summary>
        private void InitializeTimePlotGraphViewModel(GraphViewModel vm)
        {
            vm.PreventClose = true;

            var timePlotGraphData = new DeserializeTimePlotGraph5()
                .SetContentXml(_fileValidator.FileContentXml)
                .SetUserPreferences(_userPrefs)
                .SetUser(_user)
                .Deserialize();

            var timePlotGraphDataList = timePlotGraphData.TimePlotList;
            if (timePlotGraphDataList.Count > 0)
            {
                var primaryGraph = timePlotGraphDataList.First();
                vm.Initialize(primaryGraph);

                var combinedGraphs = timePlotGraphDataList.Where(p => p != primaryGraph).ToList();
                vm.CombinedGraphs.AddRange(combinedGraphs);

                var vessels = timePlotGraphDataList.Select(f => f.SupportData.Vessel).Where(p => p != primaryGraph.SupportData.Vessel).ToList();
                vm.SupportData.Vessels.AddRange(vessels);

                vm.IsGraphOnGraph = timePlotGraphData.TimePlotList.Count > 1; // Graph On Graph
            }
        }

        /// <summary>
        /// A histogram file holds a single histogram, so there is nothing to combine.
        /// </summary>
        private void InitializeHistogramGraphViewModel(GraphViewModel vm)
        {
            vm.PreventClose = true;

            var histogramGraphData = new DeserializeHistogramGraph5()
                .SetContentXml(_fileValidator.FileContentXml)
                .SetUserPreferences(_userPrefs)
                .SetUser(_user)
                .Deserialize();

            vm.Initialize(histogramGraphData.Histogram);
        }
    }
}
