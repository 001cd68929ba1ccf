/*
 * Estimates how long calibration and test procedures take, in whole minutes, for one build type by
 * calling native ScanTimeEstimatorInterop routines that write seconds through pointers to local
 * floats. Every estimate returns -1 as soon as a native call reports false; otherwise the seconds
 * are summed and rounded to the nearest minute. The build type code is also passed to an interop
 * engine created in the constructor, which Dispose releases when userCalled is true.
 */
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Drawers;
using Solletra.IncuCyte.Models.Devices.Optics;
using VelveVo.ScanTimeEstimation;
using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.CalibrationTest
{
    public class CalTestDurationEstimator : DisposableBase
    {
        private ScanTimeEstimatorInterop Engine;
        public BuildType BuildType { get; }

        public CalTestDurationEstimator(BuildType buildType)
        {
            BuildType = buildType;
            var buildTypeCode = BuildType.TypeCode.ToValue();
            Engine = new ScanTimeEstimatorInterop(buildTypeCode);
        }

        protected override void Dispose(bool userCalled)
        {
            // The IsDisposed check makes a second Dispose call a no-op, so Engine is not disposed
            // twice.
            if (IsDisposed)
                return;

            base.Dispose(userCalled);
            if (userCalled)
            {
                Engine.Dispose();
            }
        }

        /// <summary>
        /// Objectives reach the native side by ID only; a null list throws at ForEach. Rounding is
        /// half-up: 89 s gives 1.98 and floors to 1, 90 s gives 2.0 and stays 2.
        /// </summary>
        public int EstimateOpticsTestDuration(List<Objective> objectives)
        {
            float opticsTestDuration_sec = 0;

            var buildType = BuildType.TypeCode.ToValue();

            List<ObjectiveInfo> interopObjectives = new List<ObjectiveInfo>();
            objectives.ForEach(p => interopObjectives.Add((new ObjectiveInfo()
            {
                id = p.ID,
            })));

           
            // unsafe is needed to take the address of the local float; a stack local does not
            // move, so no fixed block is required.
            unsafe
            {
                if (VelveVo.ScanTimeEstimation.ScanTimeEstimatorInterop.EstimateOpticsTestTime(buildType, interopObjectives, &opticsTestDuration_sec))
                    return (int)Math.Floor(opticsTestDuration_sec / 60 + 0.5);
            }

            // -1 marks a failed native estimate; successful results come from rounding the
            // returned seconds.
            return -1;
        }

        /// <summary>
        /// Same flow as the optics estimate, with colorChannels passed through unchecked to the
        /// native call.
        /// </summary>
        public int EstimateFlrCalibrationDuration(List<Objective> objectives, int colorChannels)
        {
            float flrCalDuration_sec = 0;

            var buildType = BuildType.TypeCode.ToValue();

            List<ObjectiveInfo> interopObjectives = new List<ObjectiveInfo>();
            objectives.ForEach(p => interopObjectives.Add((new ObjectiveInfo()
            {
                id = p.ID,
            })));

            unsafe
            {
                if (VelveVo.ScanTimeEstimation.ScanTimeEstimatorInterop.EstimateFLRCalTime(buildType, colorChannels, interopObjectives, &flrCalDuration_sec))
                    return (int)Math.Floor(flrCalDuration_sec / 60 + 0.5);
            }

            return -1;
        }

        public int EstimateSpatialCalibrationDuration(bool confirmTest, DrawerTrayPositionCode drawerPosition)
        {
            // DrawerTrayPositionCode values are shifted down by one, so a code with value 1
            // becomes native position 0.
            int drawerPos = (int)drawerPosition - 1;// position in interop is 0-based
            float spatialCalressult_sec = 0;
            float confirmTestResult_sec = 0;
            float beltConfirmResult_sec = 0;
            float beltCalTime = 0;
            float drawerRepeatabilityTest_sec = 0;

            unsafe
            {
                var spatialCalressult_sec_address = &spatialCalressult_sec;
                var beltCalTime_address = &beltCalTime;
                var confirmTestResult_sec_address = &confirmTestResult_sec;
                var beltConfirmResult_sec_address = &beltConfirmResult_sec;
                var drawerRepeatabilityTest_sec_address = &drawerRepeatabilityTest_sec;

                var buildType = BuildType.TypeCode.ToValue();

                // Both belt and spatial estimates run before either result is checked, so a
                // failure in one still lets the other call happen.
                bool beltCalResult = VelveVo.ScanTimeEstimation.ScanTimeEstimatorInterop.EstimateBeltCalTime(buildType, drawerPos, beltCalTime_address);
                bool spatialCalResult = VelveVo.ScanTimeEstimation.ScanTimeEstimatorInterop.EstimateSpatialCalTime(buildType, drawerPos, spatialCalressult_sec_address);

                if (!beltCalResult || !spatialCalResult)
                    return -1;

                // Confirmation adds spatial confirm and belt confirm times, plus drawer
                // repeatability only for build types that support automation mode; any false
                // return aborts with -1.
                if (confirmTest)
                {
                    if (!VelveVo.ScanTimeEstimation.ScanTimeEstimatorInterop.EstimateSpatialConfirmTime(buildType, drawerPos, true, confirmTestResult_sec_address))
                        return -1;

                    if (!VelveVo.ScanTimeEstimation.ScanTimeEstimatorInterop.EstimateBeltConfirmTime(buildType, drawerPos, beltConfirmResult_sec_address))
                        return -1;

                    if (BuildType.SupportsAutomationMode)
                    {
                        if (!VelveVo.ScanTimeEstimation.ScanTimeEstimatorInterop.EstimateDrawerRepeatabilityTime(drawerRepeatabilityTest_sec_address))
                            return -1;
                    }
                }

            }

            // Components that were not requested stay 0, so they drop out of the sum: 300 s
            // spatial plus 120 s belt gives 420 / 60 + 0.5 = 7.5, floored to 7.
            return (int)Math.Floor((spatialCalressult_sec + beltCalTime + confirmTestResult_sec + beltConfirmResult_sec + drawerRepeatabilityTest_sec) / 60 + 0.5);
        }
    }
}
