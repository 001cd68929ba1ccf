/*
 * Holds one gate definition (metric, high and low threshold names, gate value, axis and id) and
 * folds a list of them into a SubPopGatingEngDef. Json.NET can round-trip the class because every
 * stored property, including those with private setters, carries [JsonProperty].
 * CreateGatingEngDef runs the private helper once for each of the five metrics. For each metric
 * the helper finds in the list, it turns on that metric's gate flag and copies the gate value into
 * the matching threshold.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.ProcDefs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Gating
{
    [JsonObject]
    public class SubPopGateDef
    {
        /// <summary>
        /// Json.NET creates the object through this empty constructor and then fills the
        /// properties, which is how the private setters get their values.
        /// </summary>
        [JsonConstructor]
        public SubPopGateDef()
        {
        }

        public SubPopGateDef(GatingMetricType type
                            , string hiThreshName
                            , string loThreshName
                            , double gate
                            , SubPopGatingMetricAxis axis
                            , int gateDefID)
        {
            GateMetricType = type;
            GatingHighThresholdName = hiThreshName;
            GatingLowThresholdName = loThreshName;
            Gate = gate;
            Axis = axis;
            GateDefID = gateDefID;
        }

        [JsonProperty]
        public int GateDefID { get; set; }

        [JsonProperty]
        public GatingMetricType GateMetricType { get; private set; }

        [JsonProperty]
        public string GatingHighThresholdName { get; set; }
        [JsonProperty]
        public string GatingLowThresholdName { get; set; }

        [JsonProperty]
        public double Gate { get; private set; }

        [JsonProperty]
        public SubPopGatingMetricAxis Axis { get; private set; }

        /// <summary>
        /// A metric with no definition in the list keeps the defaults from SubPopGatingEngDef's
        /// constructor: gate off, threshold 0.0. Example: definitions Area gate 150 and
        /// FLR2MeanIntensity gate 3.5 give AreaGate true, AreaThreshold 150, FLR2MeanIntensityGate
        /// true, FLR2MeanIntensityThreshold 3.5, and the other three off. An empty list gives all
        /// defaults. Definitions of type None are never looked for, so they have no effect.
        /// </summary>
        public static SubPopGatingEngDef CreateGatingEngDef(List<SubPopGateDef> gateDefs)
        {
            SubPopGatingEngDef engDef = new SubPopGatingEngDef();

            SetEngDefValueIfMetricIsUsed(engDef, gateDefs, GatingMetricType.Area, val =>
            {
                engDef.AreaGate = true;
                engDef.AreaThreshold = val;
            });
            
            SetEngDefValueIfMetricIsUsed(engDef, gateDefs, GatingMetricType.Eccentricity, val =>
            {
                engDef.EccentricityGate = true;
                engDef.EccentricityThreshold = val;
            });

            SetEngDefValueIfMetricIsUsed(engDef, gateDefs, GatingMetricType.FLR1MeanIntensity, val =>
            {
                engDef.FLR1MeanIntensityGate = true;
                engDef.FLR1MeanIntensityThreshold = val;
            });

            SetEngDefValueIfMetricIsUsed(engDef, gateDefs, GatingMetricType.FLR2MeanIntensity, val =>
            {
                engDef.FLR2MeanIntensityGate = true;
                engDef.FLR2MeanIntensityThreshold = val;
            });
            

            SetEngDefValueIfMetricIsUsed(engDef, gateDefs, GatingMetricType.FLR3MeanIntensity, val =>
            {
                engDef.FLR3MeanIntensityGate = true;
                engDef.FLR3MeanIntensityThreshold = val;
            });
            
           
            return engDef;
        }

        private static void SetEngDefValueIfMetricIsUsed(SubPopGatingEngDef engDef
                                                        ,List<SubPopGateDef> gateDefs
                                                        , GatingMetricType metricTypeToCheck
                                                        , System.Action<double> actionSetMetricValue)
        {
            // The first definition with the metric wins and the loop stops there. With two Area
            // definitions, gate 100 then 200, AreaThreshold becomes 100.
            foreach (SubPopGateDef def in gateDefs)
            {
                if (def.GateMetricType == metricTypeToCheck)
                {
                    actionSetMetricValue.Invoke(def.Gate);
                    return;
                }
            }
        }
    }
}
