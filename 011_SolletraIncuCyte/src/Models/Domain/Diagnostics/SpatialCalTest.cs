/*
 * Defines the spatial calibration test type, whose code is SpatialCalTest, along with plain public
 * fields for its result. It also defines a search row whose attributes control how it appears in
 * bound views. IDs, codes and the config stay hidden, while readable names, position,
 * confirmation, date and result are shown. The magnification name and code are read through
 * OpticsConfig, so that config must be set before either is used.
 */
using System;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Diagnostics.DeepView;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using System.ComponentModel;
using Solletra.IncuCyte.Models.Devices.Drawers;

namespace Solletra.IncuCyte.Models.Domain.Diagnostics
{
    public class SpatialCalTest : CalTestType
    {
        public ObjectiveState Objective;
        public DrawerTrayPositionCode Position;
        public bool ConfirmTest;
        public DateTime DateTime;
        public bool Result;
        public int DiagnosticEntryID;

        public override string FriendlyName
        {
            get { return "Spatial Calibration"; }
        }

        public override string ToString()
        {
            return FriendlyName;
        }

        public override CalTestTypeCode TypeCode
        {
            get { return CalTestTypeCode.SpatialCalTest; }
        }
    }


    public class SearchSpatialCalTest : SearchCalTest
    {
        /// <summary>
        /// Hidden from views that honour BrowsableAttribute, while staying available to code.
        /// </summary>
        [Browsable(false)]
        public override int CalTestID { get; set; }

        [DisplayName("Magnification")]
        public string ObjectiveName
        {
            // Throws NullReferenceException if OpticsConfig or its Objective is null.
            get { return OpticsConfig.Objective.Name; }
        }

        [Browsable(false)]
        public ObjectiveMagnificationCode ObjectiveCode
        {
            get { return OpticsConfig.Objective.MagnificationCode; }
        }
        [Browsable(false)]
        public OpticsConfigState OpticsConfig { get; set; }

        /// <summary>
        /// The shown Position text and the hidden PositionCode are set separately, and nothing here
        /// keeps them consistent.
        /// </summary>
        [DisplayName("Position")]
        public string Position { get; set; }
        [Browsable(false)]
        public DrawerTrayPositionCode PositionCode { get; set; }

        [DisplayName("Confirm Test")]
        public bool ConfirmTest { get; set; }

        /// <summary>
        /// Nullable, but the viewable wrappers read DateTime.Value, which throws
        /// InvalidOperationException when it is null.
        /// </summary>
        [DisplayName("Date/Time")]
        public DateTime? DateTime { get; set; }

        [DisplayName("Result")]
        public string Result { get; set; }
    }
}
