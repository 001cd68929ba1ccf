/*
 * Defines an optics test record and a matching row type for search results. OpticsCalTest holds
 * the cube, objective, pass/fail result, timestamp and diagnostic entry ID, and always reports the
 * friendly name "Optics Test" and CalTestTypeCode.OpticsCalTest. SearchOpticsCalTest derives its
 * magnification and optical-module names from OpticsConfig. System.ComponentModel attributes set
 * the captions shown for columns and hide the ID, the objective code and the config itself.
 */
using System;

using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Diagnostics
{    
    public class OpticsCalTest : CalTestType
    {
        public CubeState Cube;
        public ObjectiveState Objective;        
        public bool Result;
        public DateTime DateTime;
        public int DiagnosticEntryID;                 

        public override string FriendlyName { get { return "Optics Test"; } }
        public override string ToString() { return FriendlyName; }

        public override CalTestTypeCode TypeCode
        {
            get
            {
                return CalTestTypeCode.OpticsCalTest;
            }
        }
    }

    public class SearchOpticsCalTest : SearchCalTest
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

        [System.ComponentModel.DisplayName( "Date/Time" )]
        public Nullable<DateTime> DateTime { get; set; }

        [System.ComponentModel.DisplayName( "Result" )]
        public string Result { get; set; }
    }
}
