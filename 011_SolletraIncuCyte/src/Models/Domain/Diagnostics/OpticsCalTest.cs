/*
 * Defines a fluorescence calibration record and a matching row type for search results. FLRCalTest
 * holds the result, timestamp, cube, objective and diagnostic entry ID, and always reports the
 * friendly name "Fluorescence Calibration" and CalTestTypeCode.FlrCalTest. SearchFLRCalTest
 * derives its magnification and optical-module names from OpticsConfig. System.ComponentModel
 * attributes set the captions shown for columns and hide the ID, the objective code and the config
 * itself.
 */
using System;

using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Diagnostics
{
    public class FLRCalTest : CalTestType
    {
        public bool Result;
        public DateTime DateTime;
        public CubeState Cube;
        public ObjectiveState Objective;                 
        public int DiagnosticEntryID;                    

        public override string FriendlyName { get { return "Fluorescence Calibration"; } }
        public override string ToString() { return FriendlyName; }

        public override CalTestTypeCode TypeCode
        {
            get
            {
                return CalTestTypeCode.FlrCalTest;
            }
        }
    }

    public class SearchFLRCalTest : SearchCalTest
    {
        [System.ComponentModel.Browsable( false )]
        public override int CalTestID
        {
            get;
            set;
        }

        [System.ComponentModel.DisplayName( "Magnification" )]
        public string ObjectiveName 
        { 
            get 
            {
                // OpticsConfig must be set before ObjectiveName, ObjectiveCode or CubeName is
                // read; a null config, objective or cube throws NullReferenceException.
                return this.OpticsConfig.Objective.Name;
            }
        }
        
        [System.ComponentModel.Browsable( false )]
        public ObjectiveMagnificationCode ObjectiveCode
        {
            get
            {
                return this.OpticsConfig.Objective.MagnificationCode;
            }
        }

        [System.ComponentModel.Browsable( false )]
        public OpticsConfigState OpticsConfig
        {
            get;
            set;
        }

        [System.ComponentModel.DisplayName( "Optical Module" )]
        public string CubeName
        {
            get
            {
                return this.OpticsConfig.Cube.Name;
            }
        }
        
        [System.ComponentModel.DisplayName("Date/Time")]
        public Nullable<DateTime> DateTime { get; set; }

        [System.ComponentModel.DisplayName("Result")]
        public string Result { get; set; }
    }
}
