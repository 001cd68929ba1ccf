using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    /// <summary>
    /// The wells of a plate map that hold equal contents (items, custom label and colour source);
    /// graphs group by replicate and the plate map grid labels each one.
    /// </summary>
    public class Replicate
    {
        public Replicate(IEnumerable<Well> wells)
        {
            var all = wells.ToList();
            SnAssert.IsTrue(all.Any());
            WellAreas = all.Select(w => w.Area).ToList();
            WellItems = all.First().Items.ToList();
            CustomLabel = all.First().CustomLabel;
        }

        public IEnumerable<Swell> WellAreas { get; private set; }

        public IEnumerable<WellItem> WellItems { get; private set; }

        public string CustomLabel { get; private set; }

        /// <summary>
        /// One description per item, and one for the custom label, highest priority first.
        /// </summary>
        private List<WellItemDescription> CreateDescriptions()
        {
            var result = WellItems.Select(wi => wi.Description).ToList();
            if (!String.IsNullOrWhiteSpace(CustomLabel))
                result.Add(new CustomLabelWellItemDescription(CustomLabel));
            return result.OrderByDescending(d => d.Priority).ToList();
        }

        public string GetFullReplicateDescription()
        {
            return String.Join(", ", CreateDescriptions().Select(d => d.Value));
        }

        /// <summary>
        /// The description, one item a line, made to fit bounds: the lowest-priority items are
        /// shortened first, then left out. Empty when not even the first one fits.
        /// </summary>
        public string GetSizeAdjustedReplicateDescription(Graphics g, RectangleF bounds, Font font, StringFormat format)
        {
            var descriptions = CreateDescriptions();
            while (descriptions.Any())
            {
                string text = String.Join(Environment.NewLine, descriptions.Select(d => d.Value));
                SizeF size = g.MeasureString(text, font, (int)Math.Max(1, bounds.Width), format);
                if (size.Height <= bounds.Height && size.Width <= bounds.Width)
                    return text;
                var shortened = descriptions.AsEnumerable().Reverse().FirstOrDefault(d => d.UseFewerCharacters());
                if (shortened == null)
                    descriptions.RemoveAt(descriptions.Count - 1);
            }
            return String.Empty;
        }

        public override string ToString()
        {
            return GetFullReplicateDescription();
        }
    }

    /// <summary>
    /// Groups wells into replicates; wells with neither items nor a custom label belong to none.
    /// </summary>
    public class ReplicateCollector
    {
        public List<Replicate> Collect(IEnumerable<Well> wells)
        {
            var groups = new List<List<Well>>();
            foreach (var well in wells.Where(w => w.Items.Any() || !String.IsNullOrWhiteSpace(w.CustomLabel)))
            {
                var group = groups.FirstOrDefault(g => g[0].HasEqualValues(well));
                if (group == null)
                    groups.Add(new List<Well> { well });
                else
                    group.Add(well);
            }
            return groups.Select(g => new Replicate(g)).ToList();
        }
    }
}
