/*
 * Pair of task counts that only a constructor or deserialization can set, since Json.NET fills the
 * private setters marked JsonProperty through the parameterless constructor.
 */
using Newtonsoft.Json;


namespace Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks
{
    public class AlysJobTaskCompletionStatus
    {
        /// <summary>
        /// Arguments come as completed then incomplete, the reverse of the assignment order below;
        /// ToString also prints the complete count first.
        /// </summary>
        public AlysJobTaskCompletionStatus(
            int completed, 
            int incomplete)
        {
            IncompleteTaskCount = incomplete;
            CompleteTaskCount = completed;
        }

        [JsonConstructor]
        public AlysJobTaskCompletionStatus() { }

        [JsonProperty]
        public int IncompleteTaskCount { get; private set; }

        [JsonProperty]
        public int CompleteTaskCount { get; private set; }

        public override string ToString()
        {
            return string.Format("complete={0} incomplete={1}", CompleteTaskCount, IncompleteTaskCount);
        }
    }
}
