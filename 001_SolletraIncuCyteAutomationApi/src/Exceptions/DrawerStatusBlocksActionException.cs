/*
 * Defines the exception for an action that the current drawer state forbids. It records the
 * blocking DrawerStateCode in Status and, given an action name, builds its message from that name
 * and the code.
 */
using System;
using System.Runtime.Serialization;


namespace Solletra.IncuCyte.AutomationApi.Exceptions
{
  [Serializable]
  public class DrawerStatusBlocksActionException : AutomationException
  {
    /// <summary>
    /// For example, action "Open" with DrawerStateCode.Unknown gives "Open prohibited for drawer
    /// status Unknown.".
    /// </summary>
    public DrawerStatusBlocksActionException(DrawerStateCode val, string action) : base(
      string.Format("{0} prohibited for drawer status {1}.", action, val))
    {
      this.Status = val;
    }

    public DrawerStatusBlocksActionException(string message) : base(message)
    {
      // A plain message carries no state, so Status is set to Unknown.
      this.Status = DrawerStateCode.Unknown;
    }
    public DrawerStateCode Status { get; private set; }
    protected DrawerStatusBlocksActionException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
