/*
 * Subclasses GraphBase, adding only a constructor that calls the base one.
 */
namespace Solletra.IncuCyte.Client.Models.Graphs.KineticEc50 {
    public class KineticEc50Base : GraphBase {
        public KineticEc50Base(): base () {
        }
    }
}
