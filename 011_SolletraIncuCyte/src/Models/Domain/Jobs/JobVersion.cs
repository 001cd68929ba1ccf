/*
 * A mutable ID and name pair implementing IJobVersion; the copy constructor takes both from any
 * IJobVersion.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs {
    public class JobVersion : IJobVersion {
        public JobVersion() { }
        public JobVersion(int aID, string aName) { this.ID = aID; this.Name = aName; }

        public JobVersion(IJobVersion v) : this(v.ID, v.Name) { }

        public int ID { get; set; }

        public string Name { get; set; }

        public override string ToString() {
            // For name Run A and ID 7, this gives 'Run A' [ID=7].
            return "'{0}' [ID={1}]".FormatSafe(this.Name, this.ID);
        }
    }
}
