/*
 * Temperature reading taken at one device time, during one activity, for one acquisition type. The
 * gantry board reading is always present. The optics board, cube board and camera readings may be
 * null, and the shorter constructor sets all three to null.
 */
using System;

namespace Solletra.IncuCyte.Models.Devices
{
    public class DeviceTemperature : IDeviceTemperature
    {
        /// <summary>
        /// The parameterless form, for example for deserialization, starts as Idle with every
        /// reading at its default value.
        /// </summary>
        public DeviceTemperature()
        {
            DeviceActivity = DeviceActivityTypeCode.Idle;
        }

        /// <summary>
        /// Passes to the full constructor with the optics board, cube board and camera readings as
        /// null. For example, (t, Scanning, 37.2f, 37.0f, 3) keeps 37.2 for the gantry, 37.0 for
        /// the prediction and ID 3.
        /// </summary>
        public DeviceTemperature(DateTime aDeviceDateTime, DeviceActivityTypeCode aDeviceActivity, float aGantryBoardDegreesCelcius, float aPredictedTemp, int aAcquisitionTypeID)
            : this(aDeviceDateTime, aDeviceActivity, aGantryBoardDegreesCelcius, null, null, aPredictedTemp, aAcquisitionTypeID, null)
        {
        }

        public DeviceTemperature(DateTime aDeviceDateTime, DeviceActivityTypeCode aDeviceActivity, float aGantryBoardDegreesCelcius, Nullable<float> aOpticsBoardDegreesCelcius, Nullable<float> aCubeBoardDegreesCelcius, float aPredictedTemp, int aAcquisitionTypeID, Nullable<float> aCameraDegreesCelcius)
        {
            DeviceDateTime = aDeviceDateTime;
            DeviceActivity = aDeviceActivity;
            GantryBoardDegreesCelcius = aGantryBoardDegreesCelcius;
            OpticsBoardDegreesCelcius = aOpticsBoardDegreesCelcius;
            CubeBoardDegreesCelcius = aCubeBoardDegreesCelcius;
            PredictedTemp = aPredictedTemp;
            AcquisitionTypeID = aAcquisitionTypeID;
            CameraDegreesCelcius = aCameraDegreesCelcius;
        }

        public DateTime DeviceDateTime { get; set; }

        public DeviceActivityTypeCode DeviceActivity { get; set; }
        public float GantryBoardDegreesCelcius { get; set; }
        public Nullable<float> OpticsBoardDegreesCelcius { get; set; }
        public Nullable<float> CubeBoardDegreesCelcius { get; set; }
        /// <summary>
        /// A plain float that the caller sets, not computed in this class.
        /// </summary>
        public float PredictedTemp { get; set; }
        public int AcquisitionTypeID { get; set; }
        public Nullable<float> CameraDegreesCelcius { get; set; }
    }
}
