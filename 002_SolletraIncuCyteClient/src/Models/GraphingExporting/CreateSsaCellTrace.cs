/*
 * Builds intensity-over-time traces for SSA objects. The objects, the image channels and the
 * processing definition are set through chained setters. Build then turns each selected object's
 * per-frame intensities into points spaced by the definition's frame period, and works out the
 * Y-axis units. Only the objects are required; the other two only refine the time scale and the
 * units.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Images.Channels;

namespace Solletra.IncuCyte.Client.Models.GraphingExporting
{
    /// <summary>
    /// Builds cell traces from SSA objects: each object's per-frame intensities placed at the
    /// frame times of the definition's frame rate. Build(objectId) traces that one object;
    /// Build(null) traces every object.
    /// </summary>
    public class CreateSsaCellTrace
    {
        private List<ISsaObject> _ssaObjects;
        private IColorImageChannelSet _imageChannels;
        private ProcDef _procDef;

        public List<CellTrace> CellTraces { get; private set; } = new List<CellTrace>();

        /// <summary>Units of the analysed colour channel, for the Y axis.</summary>
        public string ColorUnits { get; private set; } = "";

        public CreateSsaCellTrace SetSsaObjects(List<ISsaObject> ssaObjects)
        {
            // A null list is refused here, so Build's own check catches only a builder on which
            // SetSsaObjects was never called.
            _ssaObjects = ssaObjects ?? throw new ArgumentNullException(nameof(ssaObjects));
            return this;
        }

        public CreateSsaCellTrace SetImageChannels(IColorImageChannelSet imageChannels)
        {
            _imageChannels = imageChannels;
            return this;
        }

        public CreateSsaCellTrace SetProcDef(ProcDef procDef)
        {
            _procDef = procDef;
            return this;
        }

        public CreateSsaCellTrace Build(int? objectId)
        {
            if (_ssaObjects == null)
            {
                throw new InvalidOperationException("SetSsaObjects was not called.");
            }

            var framesPerSecond = (_procDef as SsaProcDef)?.EngineDef?.FramesPerSecond ?? 0f;
            // A definition that is not an SSA one, or that has no positive frame rate, falls back
            // to one second per frame; at 4 frames per second, frame 3 lands at 0.75 seconds.
            var secondsPerFrame = framesPerSecond > 0 ? 1.0 / framesPerSecond : 1.0;

            // With a single object, the id is ignored and that object is traced; an id that
            // matches nothing gives no traces.
            var objects = objectId.HasValue && _ssaObjects.Count > 1
                ? _ssaObjects.Where(o => o.Index == objectId.Value)
                : _ssaObjects;

            CellTraces = objects.Select(o =>
            {
                var trace = new CellTrace(o.Index);
                // An object without intensities still gets a trace, with no points.
                var intensities = o.Intensity ?? new List<float>();
                for (int frame = 0; frame < intensities.Count; frame++)
                {
                    trace.Points.Add(new CellTrace.TracePoint(frame * secondsPerFrame, intensities[frame]));
                }
                return trace;
            }).ToList();

            // Without a first colour channel or a cube, the units keep their last value, which is
            // empty on a fresh builder.
            if (_imageChannels?.Color1 != null && _procDef?.Cube != null)
            {
                ColorUnits = _imageChannels.Color1.ChannelType.CubeColor(_procDef.Cube).OriginalUnits;
            }

            return this;
        }
    }
}
