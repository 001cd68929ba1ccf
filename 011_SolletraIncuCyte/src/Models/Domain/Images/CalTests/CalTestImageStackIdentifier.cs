/*
 * Identifies one calibration-test image by test id, time, test type, image type, site friendly
 * name and site file prefix. The identifier is read-only once built. It converts both ways with a
 * state class of public fields, either by building from the state or by copying from any
 * identifier.
 */
using System;

using Solletra.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Diagnostics;

namespace Solletra.IncuCyte.Models.Domain.Images.CalTests
{
    public class CalTestImageStackIdentifier : ICalTestImageStackIdentifier
    {
        /// <summary>
        /// Leaves every field at its default: id 0, the default DateTime and null site names.
        /// </summary>
        public CalTestImageStackIdentifier() // Default ctor for serializer
        {
        }

        public CalTestImageStackIdentifier(int calTestId, DateTime dateTime, CalTestTypeCode testType, CalTestImageTypeCode testImageTypeCode,
            string calTestImageSiteFreindlyName, string calTestImageSiteFilePrefix)
        {
            _dateTime = dateTime;
            _testType = testType;
            _calTestID = calTestId;
            _calTestImageTypeCode = testImageTypeCode;
            _calTestImageSiteFriendlyName = calTestImageSiteFreindlyName;
            _calTestImageSiteFilePrefix = calTestImageSiteFilePrefix;
        }

        /// <summary>
        /// Passes the state fields straight through in the main constructor's order, with no
        /// checks.
        /// </summary>
        public CalTestImageStackIdentifier(CalTestImageStackIdentifierState state)
            : this(state.CalTestID, state.DateTime, state.TestType, state.ImageType, state.CalTestImageSiteFriendlyName, state.CalTestImageSiteFilePrefix)
        {
        }

        public DateTime DateTime
        {
            get { return _dateTime; }
        }

        public CalTestTypeCode TestType
        {
            get { return _testType; }
        }

        public int CalTestID
        {
            get { return _calTestID; }
        }

        public CalTestImageTypeCode ImageType
        {
            get { return _calTestImageTypeCode; }
        }

        public string CalTestImageSiteFriendlyName
        {
            get { return _calTestImageSiteFriendlyName; }
        }

        public string CalTestImageSiteFilePrefix
        {
            get { return _calTestImageSiteFilePrefix; }
        }

        /// <summary>
        /// Backing fields are set only by constructors, so the public view of the identifier cannot
        /// change after it is built.
        /// </summary>
        private CalTestTypeCode _testType;
        private DateTime _dateTime;
        private int _calTestID;
        private CalTestImageTypeCode _calTestImageTypeCode;
        private string _calTestImageSiteFriendlyName;
        private string _calTestImageSiteFilePrefix;
    }

    /// <summary>
    /// Public fields with a parameterless constructor. The copying constructor reads every value
    /// from an existing identifier.
    /// </summary>
    public class CalTestImageStackIdentifierState
    {
        public CalTestTypeCode TestType;
        public DateTime DateTime;
        public int CalTestID;
        public CalTestImageTypeCode ImageType;
        public string CalTestImageSiteFriendlyName;
        public string CalTestImageSiteFilePrefix;

        public CalTestImageStackIdentifierState()
        {
        }

        /// <summary>
        /// The identifier must not be null, since each of its properties is read without a check.
        /// </summary>
        public CalTestImageStackIdentifierState(ICalTestImageStackIdentifier identifier)
        {
            TestType = identifier.TestType;
            DateTime = identifier.DateTime;
            ImageType = identifier.ImageType;
            CalTestID = identifier.CalTestID;
            CalTestImageSiteFilePrefix = identifier.CalTestImageSiteFilePrefix;
            CalTestImageSiteFriendlyName = identifier.CalTestImageSiteFriendlyName;
        }
    }
}
