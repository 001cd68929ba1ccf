/*
 * Wraps stored cal test state for viewing. The constructor builds image stack identifiers and an
 * optics config from the state. GetImageStack then loads one image for a chosen image type and
 * site friendly name. Only the latest stack is kept, and it is disposed when the next stack is
 * requested or when CleanUpCalTestImages is called. The three subclasses expose their typed search
 * record and date. The matching state classes pair the identifiers, log and record with the right
 * type code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.Diagnostics;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Diagnostics.DeepView;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;

namespace Solletra.IncuCyte.Models.Domain.Diagnostics
{
    public abstract class ViewableCalTest
    {

        /// <summary>
        /// One entry per stored image stack, built once from the state and then filtered by image
        /// type and site friendly name.
        /// </summary>
        private List<CalTestImageStackIdentifier> _identifier;
        private ICalTestImageFactory _imageFactory;
        /// <summary>
        /// The stack most recently returned by GetImageStack, which this object disposes.
        /// </summary>
        private CalTestImageStack _currentImgStack;

        public ViewableCalTest(ViewableCalTestState viewableCalTestState, ICalTestImageFactory factory)
        {
            TestLog = viewableCalTestState.TestLog;
            _identifier = viewableCalTestState.ImageStackIdentifier.Select(i=>new CalTestImageStackIdentifier(i) ).ToList();
            _imageFactory = factory;
            OpticsConfig = new OpticsConfig(new Objective(viewableCalTestState.OpticsConfig.Objective), new Cube(viewableCalTestState.OpticsConfig.Cube));
            TestType = viewableCalTestState.CalTestType;
        }

        public CalTestImageStack GetImageStack(CalTestImageTypeCode type, string calTestImageSiteFriendlyName)
        {
            // The earlier stack is disposed before the lookup, so a stack the caller already holds
            // becomes unusable even if this call then throws.
            if (_currentImgStack != null)
            {
                _currentImgStack.Dispose();
            }
            var calTestImageStack = _identifier.Where(a => a.ImageType == type && a.CalTestImageSiteFriendlyName == calTestImageSiteFriendlyName);
            // When several identifiers match, the first in list order wins; when none match,
            // CalTestImageNotFoundException is thrown.
            var identifier = calTestImageStack.FirstOrDefault();
            if (identifier == null)
            {
                throw new CalTestImageNotFoundException("Cannot find cal test image");
            }

            var retrySpec = IncuCyteConstants.PatientIORetrySpec;
            var img = identifier.ImageType.ToImageType().CreateImage(_imageFactory, identifier, retrySpec);

            // Each stack holds exactly one image.
            _currentImgStack= new CalTestImageStack(new List<IIncuCyteImage>(){img});
            return _currentImgStack;
        }

        private bool IsMatchingImage(CalTestImageType type, string calTestImageSite, IIncuCyteImage img)
        {
            var typedImg = img as ICalTestImage;
            if (typedImg == null)
            {
                throw new CalTestImageNotFoundException("Was expecting a cal test image");
            }

            return typedImg.ImageType == type && ((CalTestImageInfo)typedImg.Info).CalTestImageSiteFriendlyName == calTestImageSite;
        }

        public CalTestTypeCode TestType { get; set; }
        private string TestLog { get; set; }
        public OpticsConfig OpticsConfig { get; private set; }
        public abstract SearchCalTest CalTest { get; }
        public abstract DateTime TestDateTime { get;  }
        /// <summary>
        /// Returns site names in identifier order, keeps duplicates, and gives an empty list when
        /// nothing matches.
        /// </summary>
        public List<string> GetImageSites( CalTestImageTypeCode imageType)
        {
            return _identifier.Where(b => b.ImageType == imageType).Select(b => b.CalTestImageSiteFriendlyName).ToList();
        }

        public List<CalTestImageType> GetImageTypes()
        {
            // Duplicates are removed with CalTestImageType's default equality comparer.
            return _identifier.Select(b=>b.ImageType.ToImageType()).Distinct().ToList();
        }
        public CalTestTypeCode GetTestType()
        {
            return TestType;
        }

        public string GetTestLog()
        {
            return TestLog;
        }

        /// <summary>
        /// Disposes the stack last returned by GetImageStack but keeps the reference, so the caller
        /// must not use that stack afterwards.
        /// </summary>
        public void CleanUpCalTestImages()
        {
            if (_currentImgStack != null)
            {
                _currentImgStack.Dispose();
            }
        }
    }

    
    public class ViewableOpticsCalTest : ViewableCalTest
    {
        private SearchOpticsCalTest _calTest;
        /// <summary>
        /// Checks that the state holds a SearchOpticsCalTest. The explicit cast throws
        /// InvalidCastException if it does not, whatever the assert does.
        /// </summary>
        public ViewableOpticsCalTest(SearchViewableOpticsCalTest  test, ICalTestImageFactory factory) : base(test, factory)
        {
            SnAssert.IsTrue(test.CalTest is SearchOpticsCalTest);
            _calTest = (SearchOpticsCalTest) test.CalTest;
        }

        public override SearchCalTest CalTest
        {
            get { return _calTest; }
        }

        public override DateTime TestDateTime
        {
            // Throws InvalidOperationException if the search record has no date.
            get { return _calTest.DateTime.Value; }
        }
    }

    public class ViewableFlrCalTest : ViewableCalTest
    {
        private SearchFLRCalTest _calTest;

        /// <summary>
        /// Same check and cast as the optics variant, but for SearchFLRCalTest; TestDateTime also
        /// throws if the date is null.
        /// </summary>
        public ViewableFlrCalTest(SearchViewableFlrCalTest test, ICalTestImageFactory factory) : base(test, factory)
        {
            SnAssert.IsTrue(test.CalTest is SearchFLRCalTest);
            _calTest = (SearchFLRCalTest) test.CalTest;
        }

        public override SearchCalTest CalTest
        {
            get { return _calTest; }
        }

        public override DateTime TestDateTime
        {
            get { return _calTest.DateTime.Value; }
        }
    }

    public class ViewableSpatialCalTest : ViewableCalTest
    {
        private SearchSpatialCalTest _calTest;

        /// <summary>
        /// Same check and cast for SearchSpatialCalTest; TestDateTime likewise needs a non-null
        /// date.
        /// </summary>
        public ViewableSpatialCalTest(SearchViewableSpatialCalTest test, ICalTestImageFactory factory) : base(test, factory)
        {
            SnAssert.IsTrue(test.CalTest is SearchSpatialCalTest);
            _calTest = (SearchSpatialCalTest)test.CalTest;
        }

        public override SearchCalTest CalTest
        {
            get { return _calTest; }
        }
        public override DateTime TestDateTime
        {
            get { return _calTest.DateTime.Value; }
        }
    }

    /// <summary>
    /// A plain data holder with public fields. The parameterless constructor leaves every field
    /// null or default.
    /// </summary>
    public abstract class ViewableCalTestState
    {
        public List<CalTestImageStackIdentifierState> ImageStackIdentifier;
        public string TestLog;
        public CalTestTypeCode CalTestType;
        public SearchCalTest CalTest;
        public OpticsConfigState OpticsConfig;

        public ViewableCalTestState()
        {

        }

        /// <summary>
        /// Leaves CalTest and CalTestType unset; each subclass constructor assigns both.
        /// </summary>
        public ViewableCalTestState(List<CalTestImageStackIdentifierState> identifiers, string logEntry, OpticsConfigState config)
        {
            TestLog = logEntry;
            ImageStackIdentifier = identifiers;
            OpticsConfig = config;
        }
    }

    public class SearchViewableOpticsCalTest : ViewableCalTestState
    {
        private SearchViewableOpticsCalTest()
        {
        }

        /// <summary>
        /// calTest.OpticsConfig is read in the base call, so a null calTest throws
        /// NullReferenceException before the body runs.
        /// </summary>
        public SearchViewableOpticsCalTest(List<CalTestImageStackIdentifierState> ids, string logEntry, SearchOpticsCalTest calTest):base(ids, logEntry, calTest.OpticsConfig )
        {
            CalTest = calTest;
            CalTestType = CalTestTypeCode.OpticsCalTest;
        }
    }

    public class SearchViewableFlrCalTest : ViewableCalTestState
    {
        private SearchViewableFlrCalTest()
        {
        }

        /// <summary>
        /// Pairs a FLR search record with its identifiers and log and marks the state as
        /// FlrCalTest.
        /// </summary>
        public SearchViewableFlrCalTest(List<CalTestImageStackIdentifierState> ids, string logEntry, SearchFLRCalTest calTest) : base(ids, logEntry, calTest.OpticsConfig)
        {
            CalTest = calTest;
            CalTestType = CalTestTypeCode.FlrCalTest;
        }
    }

    public class SearchViewableSpatialCalTest : ViewableCalTestState
    {
        private SearchViewableSpatialCalTest()
        {
        }

        /// <summary>
        /// Pairs a spatial search record with its identifiers and log and marks the state as
        /// SpatialCalTest.
        /// </summary>
        public SearchViewableSpatialCalTest(List<CalTestImageStackIdentifierState> ids, string logEntry, SearchSpatialCalTest calTest) : base(ids, logEntry, calTest.OpticsConfig)
        {
            CalTest = calTest;
            CalTestType = CalTestTypeCode.SpatialCalTest;
        }
    }
}
