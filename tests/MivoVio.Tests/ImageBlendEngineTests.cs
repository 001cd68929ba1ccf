using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using MivoVio.ImageBlend;
using Solletra.Drawing;
using Xunit;

namespace MivoVio.Tests
{
    public class ImageBlendEngineTests
    {
        /// <summary>Reads back what the wrapper handed to its native engine (the stand-in's settings table).</summary>
        private unsafe class Engine : ImageBlendEngineInterop
        {
            public Engine() : base(4, 4, 2, 1) { }

            public object Setting(string name, uint index)
            {
                object table = GCHandle.FromIntPtr(m_pBlendEngine->State).Target;
                var values = (Dictionary<string, object>)table.GetType().GetField("_values", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(table);
                object value;
                // Keys join the setting name and the channel index with '#', so ("MaskColorMap",
                // 1) looks up "MaskColorMap#1"; an unset setting gives null.
                return values.TryGetValue(name + "#" + index, out value) ? value : null;
            }
        }

        [Fact]
        public void TheFluorescenceColourMapIsHandedToTheEngine()
        {
            using (var engine = new Engine())
            {
                engine.SetFLRColorMap(1, ColorMapCode.Jet);

                // The wrapper's ColorMapCode.Jet must reach the engine as its own enum value,
                // COLORMAP_JET, under channel 1's mask colour map.
                Assert.Equal(CImageBlendEngine.ColorMap.COLORMAP_JET, engine.Setting("MaskColorMap", 1));
            }
        }
    }
}
