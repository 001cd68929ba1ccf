namespace Solletra.Commands
{
    /// <summary>
    /// Something that runs when asked.
    /// </summary>
    public interface IExecutable
    {
        void Execute();
    }

    /// <summary>
    /// A command that a <see cref="RetryingCommandExecuter"/> can run again after a failure.
    /// </summary>
    public interface ISnCommand : IExecutable
    {
        string DebugDescription { get; }
    }
}
