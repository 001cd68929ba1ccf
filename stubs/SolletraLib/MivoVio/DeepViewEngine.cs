// Stand-in for the native DeepView engine behind MivoVio's (009) DvEngineInterop (compiled into 009):
// a plain renderer. For each view it is given it fetches, through the tender, tile 0 of every channel
// that is on (then the rest of the level's tiles), and once every fetch is answered it notes the view's
// blended data as available. The blended image is plain arithmetic over the channel images: phase as
// gray (contrast, brightness, weight), each colour channel, unmixed (less each other colour channel
// times its ratio in the channel's UnmixingCoeff), in its colour (or gray under a colour map) scaled
// from its range (set, or the data's own under auto-scale) onto its display calibration's Low to High,
// times its weight, masks and labels laid over in their colour at the masks' blend weight, solid or as outlines. A ratio channel's ranges (set, and
// the autoscale ranges it answers) are in its calibrated units, as its mouseover values are; an autoscale
// request is answered once the channel's data (and a ratio channel's scale and bias) are loaded.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using Solletra.Drawing;
using Solletra.IncuCyte.Drawing.DeepView;

namespace SolletraLib.DeepView
{
    public enum DvSource { Phase, Color, Background, Labeled, Mask }

    internal sealed unsafe class DeepViewEngine
    {
        private sealed class Tile { public int Rows, Cols; public uint[] Px; }
        private sealed class RangeRequest { public DvSource Source; public uint Scan, Channel; public string Prefix; public Action<DvColorRange> Answer; }

        private readonly object _lock = new object();
        private readonly DvVesselDescription _desc;
        private readonly IDvTender _tender;
        private DvBlendConfig _config;
        private List<DvImageView> _views = new List<DvImageView>();
        private readonly HashSet<DvImageView> _noted = new HashSet<DvImageView>();
        // Tiles per source key; a tile that could not be had is stored as null.
        private readonly Dictionary<string, Dictionary<uint, Tile>> _tiles = new Dictionary<string, Dictionary<uint, Tile>>();
        private readonly Dictionary<string, uint> _tileCount = new Dictionary<string, uint>();
        private readonly Dictionary<string, object> _metadata = new Dictionary<string, object>();
        // Blended views and data ranges already worked out; new tiles or a new blend clear them.
        private readonly Dictionary<string, DvBlendedData> _blended = new Dictionary<string, DvBlendedData>();
        private readonly Dictionary<string, DvColorRange> _ranges = new Dictionary<string, DvColorRange>();
        // Autoscale requests not answered yet: the callers ask once (a blend change, a scale mode switch) and never again.
        private readonly List<RangeRequest> _rangeRequests = new List<RangeRequest>();

        public DvResourceLimits Limits;

        private DeepViewEngine(DvVesselDescription desc, DvResourceLimits limits, IDvTender tender)
        {
            _desc = desc;
            Limits = limits;
            _tender = tender;
        }

        public static IDvEngine* Create(DvVesselDescription desc, DvResourceLimits limits, DvTenderInterop* tender)
        {
            IDvEngine* self = (IDvEngine*)Marshal.AllocHGlobal(sizeof(IDvEngine));
            self->State = GCHandle.ToIntPtr(GCHandle.Alloc(new DeepViewEngine(desc, limits, TenderOf(tender))));
            return self;
        }

        public static DeepViewEngine Of(IDvEngine* self) { return (DeepViewEngine)GCHandle.FromIntPtr(self->State).Target; }

        public static void Delete(IDvEngine* self)
        {
            if (self == null) return;
            GCHandle.FromIntPtr(self->State).Free();
            Marshal.FreeHGlobal((IntPtr)self);
        }

        public static DvTenderInterop* CreateTender(IDvTender tender)
        {
            DvTenderInterop* self = (DvTenderInterop*)Marshal.AllocHGlobal(sizeof(DvTenderInterop));
            self->State = GCHandle.ToIntPtr(GCHandle.Alloc(tender));
            return self;
        }

        public static IDvTender TenderOf(DvTenderInterop* self) { return (IDvTender)GCHandle.FromIntPtr(self->State).Target; }

        public static void DeleteTender(DvTenderInterop* self)
        {
            if (self == null) return;
            GCHandle.FromIntPtr(self->State).Free();
            Marshal.FreeHGlobal((IntPtr)self);
        }

        public void AddScan(DvScanDescription scan) { lock (_lock) _desc.Scans.Add(scan); }

        public void Configure(DvBlendConfig config)
        {
            lock (_lock) { _config = config; _noted.Clear(); _blended.Clear(); }
            Update();
        }

        public void SetViews(IEnumerable<DvImageView> views)
        {
            lock (_lock) { _views = views.ToList(); _noted.Clear(); }
            Update();
        }

        public void WindDown() { lock (_lock) { _views = new List<DvImageView>(); } }

        public uint ScaledSource(uint channel) { return _desc.ScaledColorDescriptions[(int)channel].SourceIndex; }

        public void SetMetadata(string name, object key, object value)
        {
            lock (_lock) _metadata[name + "/" + KeyOf(key)] = value;
            AnswerRangeRequests();
        }

        public uint PyramidLevelForScale(float scale)
        {
            // The coarsest level that still has at least one image pixel per screen pixel.
            var levels = _desc.PryamidLevels;
            uint level = 0;
            for (int i = 1; i < levels.Count; i++)
                if (scale * levels[0].ImageSize.Width <= levels[i].ImageSize.Width) level = (uint)i;
            return level;
        }

        /// <summary>A fetched tile, or null when it could not be had; tile 0 tells the tile size, so the level's other tiles follow.</summary>
        public void SetSource(DvSource source, DvSourceDataSpec spec, ILockingImageData data)
        {
            Tile tile = data == null ? null : Copy(data, source == DvSource.Labeled ? 32 : source == DvSource.Phase || source == DvSource.Mask ? 8 : 16);
            var more = new List<DvSourceDataSpec>();
            string key = Key(source, spec.SourceTileSpec.ImageID, spec.SourceTileSpec.PyramidLevel, spec.ChannelID);
            lock (_lock)
            {
                if (!_tiles.ContainsKey(key)) return;
                _tiles[key][spec.SourceTileSpec.TileID] = tile;
                _blended.Clear(); _ranges.Clear();
                Size size = LevelSize(spec.SourceTileSpec.PyramidLevel);
                if (spec.SourceTileSpec.TileID == 0 && tile != null && (tile.Cols < size.Width || tile.Rows < size.Height))
                {
                    uint across = (uint)((size.Width + tile.Cols - 1) / tile.Cols), down = (uint)((size.Height + tile.Rows - 1) / tile.Rows);
                    _tileCount[key] = across * down;
                    for (uint t = 1; t < across * down; t++)
                        more.Add(new DvSourceDataSpec(new DvSourceTileSpec(spec.SourceTileSpec.ImageID, spec.SourceTileSpec.PyramidLevel, t), spec.ChannelID));
                }
            }
            if (more.Count > 0) Fetch(source, more);
            Update();
        }

        private void Update()
        {
            var fetches = new Dictionary<DvSource, List<DvSourceDataSpec>>();
            var ready = new List<DvImageView>();
            var metadata = new List<DvChannelScanSpec>();
            lock (_lock)
            {
                if (_config == null) return;
                foreach (var view in _views)
                {
                    bool resolved = true;
                    foreach (var need in Needs())
                    {
                        uint level = SourceLevel(need.Item1, view.PyramidLevel);
                        string key = Key(need.Item1, view.ImageID, level, need.Item2);
                        if (!_tiles.ContainsKey(key))
                        {
                            _tiles[key] = new Dictionary<uint, Tile>();
                            _tileCount[key] = 1;
                            if (!fetches.ContainsKey(need.Item1)) fetches[need.Item1] = new List<DvSourceDataSpec>();
                            fetches[need.Item1].Add(new DvSourceDataSpec(new DvSourceTileSpec(view.ImageID, level, 0), need.Item2));
                        }
                        resolved &= _tiles[key].Count >= _tileCount[key];
                        // A colour channel's scale and bias, which its mouseover values are calibrated by, asked once a scan.
                        var scan = new DvChannelScanSpec(view.ImageID.ScanID, need.Item2);
                        if (need.Item1 == DvSource.Color && !_metadata.ContainsKey("ColorMetadata/" + KeyOf(scan)))
                        {
                            _metadata["ColorMetadata/" + KeyOf(scan)] = null;
                            metadata.Add(scan);
                        }
                    }
                    if (resolved && _noted.Add(view)) ready.Add(view);
                }
            }
            foreach (var f in fetches) Fetch(f.Key, f.Value);
            foreach (var m in metadata) _tender.FetchColorMetadata(m);
            AnswerRangeRequests();
            foreach (var view in ready) _tender.NoteBlendedDataAvailability(view);
        }

        private void Fetch(DvSource source, List<DvSourceDataSpec> specs)
        {
            switch (source)
            {
                case DvSource.Phase: _tender.FetchPhaseSourceData(specs); break;
                case DvSource.Color: _tender.FetchColorSourceData(specs); break;
                case DvSource.Background: _tender.FetchColorBackgroundData(specs); break;
                case DvSource.Labeled: _tender.FetchLabeledSourceData(specs); break;
                default: _tender.FetchMaskSourceData(specs); break;
            }
        }

        /// <summary>The sources and channels the current blend shows.</summary>
        private IEnumerable<Tuple<DvSource, uint>> Needs()
        {
            foreach (uint ch in On(_config.PhaseConfigs, c => c.On)) yield return Tuple.Create(DvSource.Phase, ch);
            foreach (uint ch in On(_config.ColorConfigs, c => c.On))
            {
                yield return Tuple.Create(DvSource.Color, ch);
                foreach (var u in Contributors(ch)) yield return Tuple.Create(DvSource.Color, u.Item1);
            }
            foreach (uint ch in On(_config.BsColorConfigs, c => c.On))
            {
                yield return Tuple.Create(DvSource.Background, ch);
                yield return Tuple.Create(DvSource.Color, _desc.BsColorDescriptions[(int)ch].SourceIndex);
            }
            foreach (uint ch in On(_config.LabeledConfigs, c => c.On)) yield return Tuple.Create(DvSource.Labeled, ch);
            foreach (uint ch in On(_config.MaskConfigs, c => c.On)) yield return Tuple.Create(DvSource.Mask, ch);
        }

        /// <summary>
        /// The colour channels that colour channel ch is unmixed from, with their ratios: ratio k of its
        /// UnmixingCoeff belongs to the k-th other colour position, in the positions' order (as
        /// VesselUnmixPair.CreatePairs lays them out); ratios of 0 are left out.
        /// </summary>
        private IEnumerable<Tuple<uint, float>> Contributors(uint ch)
        {
            var configs = _config.ColorConfigs;
            var ratios = (configs[(int)ch].UnmixingCoeff ?? new float[0]).ToArray();
            var others = configs.Select((c, i) => Tuple.Create((uint)i, c.ColorPositionCode))
                .Where(o => o.Item2 != configs[(int)ch].ColorPositionCode)
                .GroupBy(o => o.Item2).OrderBy(g => g.Key).Select(g => g.First().Item1).ToArray();
            for (int k = 0; k < ratios.Length && k < others.Length; k++)
                if (ratios[k] != 0) yield return Tuple.Create(others[k], ratios[k]);
        }

        private static IEnumerable<uint> On<T>(List<T> configs, Func<T, bool> on)
        {
            for (int i = 0; configs != null && i < configs.Count; i++)
                if (on(configs[i])) yield return (uint)i;
        }

        /// <summary>The blended view; a 1 by 1 image while its data is still being fetched.</summary>
        public DvBlendedData Blend(DvImageView view)
        {
            lock (_lock)
            {
                string viewKey = Key(DvSource.Phase, view.ImageID, view.PyramidLevel, 0) + "/" + view.FoV;
                DvBlendedData done;
                if (_blended.TryGetValue(viewKey, out done)) return new DvBlendedData(done.ImageData, view);
                Size size = LevelSize(view.PyramidLevel);
                bool loaded = _config != null && Needs().All(n => Loaded(Key(n.Item1, view.ImageID, SourceLevel(n.Item1, view.PyramidLevel), n.Item2)));
                int x0 = (int)(view.FoV.X * size.Width), y0 = (int)(view.FoV.Y * size.Height);
                int w = loaded ? Math.Max(1, (int)Math.Round(view.FoV.Width * size.Width)) : 1;
                int h = loaded ? Math.Max(1, (int)Math.Round(view.FoV.Height * size.Height)) : 1;
                var rgb = new float[w * h * 3];
                if (loaded) Compose(view, x0, y0, w, h, rgb);
                var bmp = new Bitmap(w, h, PixelFormat.Format32bppArgb);
                BitmapData bits = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                for (int y = 0; y < h; y++)
                {
                    byte* row = (byte*)bits.Scan0 + y * bits.Stride;
                    for (int x = 0; x < w; x++)
                    {
                        int i = (y * w + x) * 3;
                        row[x * 4] = ToByte(rgb[i + 2]); row[x * 4 + 1] = ToByte(rgb[i + 1]); row[x * 4 + 2] = ToByte(rgb[i]); row[x * 4 + 3] = 255;
                    }
                }
                bmp.UnlockBits(bits);
                if (loaded) _blended[viewKey] = new DvBlendedData(bmp, view);
                return new DvBlendedData(bmp, view);
            }
        }

        private void Compose(DvImageView view, int x0, int y0, int w, int h, float[] rgb)
        {
            uint level = view.PyramidLevel;
            for (int i = 0; i < _config.PhaseConfigs.Count; i++)
            {
                var c = _config.PhaseConfigs[i];
                if (!c.On) continue;
                var phase = Sampler(Key(DvSource.Phase, view.ImageID, level, (uint)i));
                Paint(rgb, w, h, (x, y, a) => { a[0] = a[1] = a[2] = ((phase(x0 + x, y0 + y) / 255f - 0.5f) * c.Contrast + 0.5f + c.Brightness) * c.Weight; });
            }
            for (int i = 0; i < _config.ColorConfigs.Count; i++)
                PaintColor(rgb, w, h, _config.ColorConfigs[i], Key(DvSource.Color, view.ImageID, level, (uint)i), null, 0, x0, y0,
                    Contributors((uint)i).Select(u => Tuple.Create(Sampler(Key(DvSource.Color, view.ImageID, level, u.Item1)), u.Item2)).ToArray());
            for (int i = 0; i < _config.BsColorConfigs.Count; i++)
                PaintColor(rgb, w, h, _config.BsColorConfigs[i], Key(DvSource.Color, view.ImageID, level, _desc.BsColorDescriptions[i].SourceIndex),
                    Key(DvSource.Background, view.ImageID, SourceLevel(DvSource.Background, level), (uint)i), (int)(level - SourceLevel(DvSource.Background, level)), x0, y0);
            float weight = _config.MasksBlendWeight;
            for (int i = 0; i < _config.LabeledConfigs.Count; i++)
                Overlay(rgb, w, h, _config.LabeledConfigs[i], weight, Key(DvSource.Labeled, view.ImageID, level, (uint)i), x0, y0);
            for (int i = 0; i < _config.MaskConfigs.Count; i++)
                Overlay(rgb, w, h, _config.MaskConfigs[i], weight, Key(DvSource.Mask, view.ImageID, level, (uint)i), x0, y0);
        }

        /// <summary>The background, when there is one, is read at a level backShift levels finer than the view's.</summary>
        /// <summary>
        /// The channel's value is less each contributor's value times its unmixing ratio (the channel's
        /// UnmixingCoeff, one ratio a contributor).
        /// </summary>
        private void PaintColor(float[] rgb, int w, int h, DvColorChannelConfig c, string key, string background, int backShift, int x0, int y0,
            Tuple<Func<int, int, uint>, float>[] unmix = null)
        {
            if (!c.On) return;
            Func<int, int, uint> sample = Sampler(key), backAt = background == null ? (x, y) => 0u : Sampler(background);
            Func<int, int, uint> back = (x, y) => backAt(x << backShift, y << backShift);
            unmix = unmix ?? new Tuple<Func<int, int, uint>, float>[0];
            Func<int, int, float> value = (x, y) =>
            {
                float v = (float)sample(x, y) - back(x, y);
                for (int k = 0; k < unmix.Length; k++) v -= unmix[k].Item2 * unmix[k].Item1(x, y);
                return Math.Max(0f, v);
            };
            // Auto-scale: the lowest to highest value of the channel in the swell's images, or in the whole scan's.
            DvColorRange range = c.AutoScaleMode == DvAutoScaleModeCode.None ? (c.ChannelType == DvColorChannelTypeCode.Ratio ? Uncalibrated(key, c.Range) : c.Range)
                : DataRange(Prefix(key, c.AutoScaleMode == DvAutoScaleModeCode.Swell ? 5 : 3));
            float span = Math.Max(range.Max - range.Min, 1e-6f);
            Color color = c.ColorMap == ColorMapCode.None ? c.Color : Color.White;
            // The range's Min shows at the display calibration's Low of the full display range, its Max at High.
            DvColorDisplayCalibration cal = c.DisplayCalibration ?? new DvColorDisplayCalibration { Low = 0, High = 1 };
            Paint(rgb, w, h, (x, y, a) =>
            {
                // In a colour-mapped layer a pixel of ushort.MaxValue marks no value (an ATP ratio's background): left unpainted.
                float v = c.ColorMap != ColorMapCode.None && sample(x0 + x, y0 + y) == ushort.MaxValue ? 0f
                    : (cal.Low + (cal.High - cal.Low) * Math.Min(1f, Math.Max(0f, (value(x0 + x, y0 + y) - range.Min) / span))) * c.Weight;
                a[0] = color.R / 255f * v; a[1] = color.G / 255f * v; a[2] = color.B / 255f * v;
            });
        }

        private void Overlay(float[] rgb, int w, int h, DvMaskChannelConfig c, float weight, string key, int x0, int y0)
        {
            if (!c.On) return;
            bool outline = c.OutlineMode == OutlineModeCode.Outline;
            var sample = Sampler(key);
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    uint v = sample(x0 + x, y0 + y);
                    if (v == 0) continue;
                    if (outline && sample(x0 + x - 1, y0 + y) == v && sample(x0 + x + 1, y0 + y) == v && sample(x0 + x, y0 + y - 1) == v && sample(x0 + x, y0 + y + 1) == v) continue;
                    int i = (y * w + x) * 3;
                    rgb[i] = rgb[i] * (1 - weight) + c.Color.R / 255f * weight;
                    rgb[i + 1] = rgb[i + 1] * (1 - weight) + c.Color.G / 255f * weight;
                    rgb[i + 2] = rgb[i + 2] * (1 - weight) + c.Color.B / 255f * weight;
                }
        }

        /// <summary>Adds each pixel's colour, which add writes into the one buffer it is given.</summary>
        private static void Paint(float[] rgb, int w, int h, Action<int, int, float[]> add)
        {
            var a = new float[3];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    add(x, y, a);
                    int i = (y * w + x) * 3;
                    rgb[i] += a[0]; rgb[i + 1] += a[1]; rgb[i + 2] += a[2];
                }
        }

        /// <summary>Lowest and highest value over the loaded images whose key starts with prefix.</summary>
        private DvColorRange DataRange(string prefix)
        {
            DvColorRange known;
            if (_ranges.TryGetValue(prefix, out known)) return known;
            float min = float.MaxValue, max = float.MinValue;
            foreach (var entry in _tiles.Where(t => t.Key.StartsWith(prefix)))
                foreach (var tile in entry.Value.Values.Where(t => t != null))
                    foreach (uint p in tile.Px.Where(p => p != ushort.MaxValue)) { min = Math.Min(min, p); max = Math.Max(max, p); }
            // Data of one value (an ATP ratio image whose objects share a ratio) shows that value at full.
            return _ranges[prefix] = min > max ? new DvColorRange(0, 1) : new DvColorRange(min < max ? min : 0, max);
        }

        /// <summary>The channel's range in the scan (or the swell) through answer, now or once its data is loaded.</summary>
        public void RequestAutoscaleRange(DvSource source, uint scan, DvSwell swell, uint channel, Action<DvColorRange> answer)
        {
            string prefix = source + "/" + channel + "/" + scan + "/" + (swell == null ? "" : swell.Row + "/" + swell.Col + "/");
            // A newer request of the same kind for the channel replaces one still waiting (e.g. for a well passed by).
            lock (_lock) { _rangeRequests.RemoveAll(q => q.Source == source && q.Channel == channel && q.Answer.Method == answer.Method); _rangeRequests.Add(new RangeRequest { Source = source, Scan = scan, Channel = channel, Prefix = prefix, Answer = answer }); }
            AnswerRangeRequests();
        }

        private void AnswerRangeRequests()
        {
            var answers = new List<Action>();
            lock (_lock)
            {
                foreach (var r in _rangeRequests.ToList())
                {
                    var keys = _tiles.Keys.Where(k => k.StartsWith(r.Prefix)).ToList();
                    bool ratio = r.Source == DvSource.Color && _config != null && r.Channel < _config.ColorConfigs.Count && _config.ColorConfigs[(int)r.Channel].ChannelType == DvColorChannelTypeCode.Ratio;
                    if (keys.Count == 0 || !keys.All(Loaded) || ratio && ColorMetadata(r.Scan, r.Channel) == null) continue;
                    DvColorRange range = DataRange(r.Prefix);
                    if (ratio) range = new DvColorRange(Calibrated(r.Scan, r.Channel, (uint)range.Min), Calibrated(r.Scan, r.Channel, (uint)range.Max));
                    _rangeRequests.Remove(r);
                    answers.Add(() => r.Answer(range));
                }
            }
            foreach (var answer in answers) answer();
        }

        /// <summary>The values of every channel at a point given in fractions of the image, at the finest level loaded.</summary>
        public DvMouseover Mouseover(DvImageID id, PointF point)
        {
            lock (_lock)
            {
                Size size = LevelSize(0);
                int x = (int)(point.X * size.Width), y = (int)(point.Y * size.Height);
                Func<DvSource, uint, uint> at = (s, ch) =>
                {
                    uint level = (uint)Enumerable.Range(0, _desc.PryamidLevels.Count).FirstOrDefault(l => Loaded(Key(s, id, (uint)l, ch)));
                    Size ls = LevelSize(level);
                    return Sample(Key(s, id, level, ch), (int)(point.X * ls.Width), (int)(point.Y * ls.Height));
                };
                var colors = (_config?.ColorConfigs ?? new List<DvColorChannelConfig>()).Select((c, i) => new DvColorMouseover(c.On, (ushort)at(DvSource.Color, (uint)i), Calibrated(id.ScanID.ScanID, (uint)i, at(DvSource.Color, (uint)i)))).ToList();
                var ranges = (_config?.ColorConfigs ?? new List<DvColorChannelConfig>()).Select(c => new DvColorRangeMouseover(c.Range.Min, c.Range.Max)).ToList();
                var masks = (_config?.MaskConfigs ?? new List<DvMaskChannelConfig>()).Select((c, i) => new DvMaskMouseover(c.On, at(DvSource.Mask, (uint)i) != 0)).ToList();
                var labels = (_config?.LabeledConfigs ?? new List<DvMaskChannelConfig>()).Select((c, i) => new DvLabeledMouseover(c.On, at(DvSource.Labeled, (uint)i))).ToList();
                // Background-subtracted channels: their colour source less the job's background, as they are painted.
                var bsConfigs = _config?.BsColorConfigs ?? new List<DvColorChannelConfig>();
                Func<int, uint> bs = i => (uint)Math.Max(0, (int)at(DvSource.Color, _desc.BsColorDescriptions[i].SourceIndex) - (int)at(DvSource.Background, (uint)i));
                var bsColors = bsConfigs.Select((c, i) => new DvColorMouseover(c.On, (ushort)bs(i), bs(i) * (Calibrated(id.ScanID.ScanID, _desc.BsColorDescriptions[i].SourceIndex, 1) - Calibrated(id.ScanID.ScanID, _desc.BsColorDescriptions[i].SourceIndex, 0)))).ToList();
                var bsRanges = bsConfigs.Select(c => new DvColorRangeMouseover(c.Range.Min, c.Range.Max)).ToList();
                return new DvMouseover(id, point, new Point(x, y), colors, ranges, bsColors, bsRanges,
                    new List<DvColorMouseover>(), new List<DvColorRangeMouseover>(), masks, labels, new List<DvMaskMouseover>());
            }
        }

        /// <summary>A colour channel's scale and bias in a scan, null until they have come.</summary>
        private DvColorMetadata ColorMetadata(uint scan, uint channel)
        {
            object meta;
            return _metadata.TryGetValue("ColorMetadata/" + scan + "/" + channel, out meta) ? (DvColorMetadata)meta : null;
        }

        private float Calibrated(uint scan, uint channel, uint raw)
        {
            var m = ColorMetadata(scan, channel);
            return m == null ? raw : raw * m.Scale + m.Bias;
        }

        /// <summary>A ratio channel's set range in the raw values of its image (key), by the scale and bias of its scan.</summary>
        private DvColorRange Uncalibrated(string key, DvColorRange range)
        {
            var m = ColorMetadata(uint.Parse(key.Split('/')[2]), uint.Parse(key.Split('/')[1]));
            return m == null ? range : new DvColorRange((range.Min - m.Bias) / m.Scale, (range.Max - m.Bias) / m.Scale);
        }

        private bool Loaded(string key)
        {
            Dictionary<uint, Tile> tiles;
            return _tiles.TryGetValue(key, out tiles) && tiles.Count >= _tileCount[key];
        }

        private uint Sample(string key, int x, int y) { return Sampler(key)(x, y); }

        /// <summary>The values of one loaded image by pixel, 0 where it has none.</summary>
        private Func<int, int, uint> Sampler(string key)
        {
            Dictionary<uint, Tile> tiles;
            Tile first;
            if (!_tiles.TryGetValue(key, out tiles) || !tiles.TryGetValue(0, out first) || first == null) return (x, y) => 0;
            int level = int.Parse(key.Split('/')[6]);
            int across = (LevelSize((uint)level).Width + first.Cols - 1) / first.Cols;
            return (x, y) =>
            {
                Tile tile;
                if (x < 0 || y < 0 || !tiles.TryGetValue((uint)(y / first.Rows * across + x / first.Cols), out tile) || tile == null) return 0;
                int tx = x % first.Cols, ty = y % first.Rows;
                return tx < tile.Cols && ty < tile.Rows ? tile.Px[ty * tile.Cols + tx] : 0;
            };
        }

        /// <summary>
        /// The level a source is fetched at for a view: the device serves a job's backgrounds at level 0 and
        /// from level 4 on only (its image repository refuses levels 1 to 3), so those views take level 0's.
        /// </summary>
        private static uint SourceLevel(DvSource source, uint viewLevel)
        {
            return source == DvSource.Background && viewLevel > 0 && viewLevel < 4 ? 0 : viewLevel;
        }

        private Size LevelSize(uint level)
        {
            var levels = _desc.PryamidLevels;
            return level < levels.Count ? levels[(int)level].ImageSize : levels.Count > 0 ? levels[0].ImageSize : new Size(1, 1);
        }

        private static string Key(DvSource source, DvImageID id, uint level, uint channel)
        {
            var site = id.ImageSite;
            return source + "/" + channel + "/" + id.ScanID.ScanID + "/" + site.Swell.Row + "/" + site.Swell.Col + "/" + site.SwellSite + "/" + level;
        }

        private static string Prefix(string key, int parts) { return string.Join("/", key.Split('/').Take(parts)) + "/"; }

        private static string KeyOf(object key)
        {
            var scan = key as DvChannelScanSpec;
            if (scan != null) return scan.ScanID.ScanID + "/" + scan.ChannelID;
            var swell = key as DvChannelSwellSpec;
            if (swell != null) return swell.SwellScan.ScanID.ScanID + "/" + swell.SwellScan.Swell.Row + "/" + swell.SwellScan.Swell.Col + "/" + swell.ChannelID;
            var image = key as DvSourceImageSpec;
            return image.ImageID.ScanID.ScanID + "/" + image.ImageID.ImageSite.Swell.Row + "/" + image.ImageID.ImageSite.Swell.Col + "/" + image.ImageID.ImageSite.SwellSite + "/" + image.ChannelID;
        }

        private static Tile Copy(ILockingImageData data, int bits)
        {
            data.Lock();
            try
            {
                var tile = new Tile { Rows = (int)data.NRows, Cols = (int)data.NCols };
                tile.Px = new uint[tile.Rows * tile.Cols];
                for (int y = 0; y < tile.Rows; y++)
                {
                    byte* row = (byte*)data.PData + y * data.StepBytes;
                    for (int x = 0; x < tile.Cols; x++)
                        tile.Px[y * tile.Cols + x] = bits == 8 ? row[x] : bits == 16 ? ((ushort*)row)[x] : ((uint*)row)[x];
                }
                return tile;
            }
            finally { data.Unlock(); }
        }

        private static byte ToByte(float v) { return (byte)Math.Round(Math.Min(1f, Math.Max(0f, v)) * 255f); }
    }
}
