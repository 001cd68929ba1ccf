/*
 * Exceptions raised when the device's current activity forbids an action. The base type builds its
 * message from an action name and a DeviceActivityCode and exposes that code as Value. The two
 * subclasses fix the action name for beginning a scan and for powering down.
 */
using System;
using System.Runtime.Serialization;


namespace Solletra.IncuCyte.AutomationApi.Exceptions
{
  [Serializable]
  public class DeviceActivityBlocksActionException : AutomationException
  {
    /// <summary>
    /// For example, action "PowerDown" and DeviceActivityCode.Unknown give the message "PowerDown
    /// prohibited for device activity Unknown.".
    /// </summary>
    public DeviceActivityBlocksActionException(DeviceActivityCode val, string action) : base(
      string.Format("{0} prohibited for device activity {1}.", action, val))
    {
      this.Value = val;
    }

    /// <summary>
    /// No code is passed here, so Value is set to Unknown rather than being left at the enum's
    /// default.
    /// </summary>
    public DeviceActivityBlocksActionException(string message) : base(message)
    {
      this.Value = DeviceActivityCode.Unknown;
    }
    public DeviceActivityCode Value { get; private set; }
    protected DeviceActivityBlocksActionException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }



  /// <summary>
  /// Passes "BeginScan" as the action name, so callers only have to supply the activity code.
  /// </summary>
  [Serializable]
  public class DeviceActivityBlocksBeginScanException : DeviceActivityBlocksActionException
  {
    public DeviceActivityBlocksBeginScanException(DeviceActivityCode val) : base(val, "BeginScan") { }
    public DeviceActivityBlocksBeginScanException(string message) : base(message) { }
    protected DeviceActivityBlocksBeginScanException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }

  [Serializable]
  public class DeviceActivityBlocksPowerDownException : DeviceActivityBlocksActionException
  {
    /// <summary>
    /// Passes "PowerDown" as the action name; the message-only overload below leaves Value as
    /// Unknown.
    /// </summary>
    public DeviceActivityBlocksPowerDownException(DeviceActivityCode val) : base(val, "PowerDown") { }
    public DeviceActivityBlocksPowerDownException(string message) : base(message) { }
    protected DeviceActivityBlocksPowerDownException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }

}
