namespace Solletra.IncuCyte.Exports.Sequences {
  using System;

  /// <remarks>
  /// Caller configures class subscribers to this interface's <see cref="ISequenceWriter"/> callbacks:
  /// 
  /// <see cref="ISequenceEventer.SequenceCompleted"/> should really be the only one ever used.
  /// 
  /// (We've never had the other two subscibed so either they don't ever happen, or they don't *happen* in that
  /// they could).
  /// </remarks>
  public interface ISequenceEventer {
    /// <summary>
    /// Completion is the event the remarks above say subscribers rely on.
    /// </summary>
    event EventHandler SequenceCompleted;
    /// <summary>
    /// Raised on cancellation; subscribers must not treat it as completion.
    /// </summary>
    event EventHandler SequenceCanceled;
    event EventHandler SequenceErrored;
  }
}
