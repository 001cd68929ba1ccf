/*
 * Holds a classification with its display text. ToString returns the text, and equality and
 * hashing use the classification alone, so two instances with different text but the same
 * classification are equal and hash alike.
 */
namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public class MetricClassificationDisplay
    {
        // Instance Properties
        public MetricClassification Classification { get; }
        public string Text { get; }

        // Constructors
        public MetricClassificationDisplay(MetricClassification classification, string text)
        {
            Classification = classification;
            Text = text;
        }

        // Object methods
        public override string ToString()
        {
            return Text;
        }
        public override int GetHashCode()
        {
            return Classification.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            return obj is MetricClassificationDisplay && this == (MetricClassificationDisplay)obj;
        }
        public static bool operator ==(MetricClassificationDisplay x, MetricClassificationDisplay y)
        {
            // Object casts give reference checks without calling this operator again. The same
            // reference or two nulls are equal, and one null against a non-null is not.
            if ((object)x == (object)y) return true;
            if ((object)x == null || (object)y == null) return false;
            return x.Classification == y.Classification;
        }
        public static bool operator !=(MetricClassificationDisplay x, MetricClassificationDisplay y)
        {
            return !(x == y);
        }
    }
}
