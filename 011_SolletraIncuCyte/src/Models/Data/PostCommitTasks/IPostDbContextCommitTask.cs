/*
 * Work item that runs through its single Do method, which receives a SpecialIO instance.
 */
namespace Solletra.IncuCyte.Models.Data.PostCommitTasks
{
    using Solletra.IncuCyte.IO;

    public interface IPostDbContextCommitTask
    {
        void Do(SpecialIO io);
    }
}
