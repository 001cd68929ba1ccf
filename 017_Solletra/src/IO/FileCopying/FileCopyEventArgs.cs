/*
 * Defines the event arguments raised for each copy item. A base class carries the described item
 * and a cancel flag that can only be switched on. Three subclasses cover an existing target left
 * in place, a failed copy and a successful copy, and each builds its Description from the item's
 * own Description. The failure variant also carries the exception and the failure mode.
 */
namespace Solletra.IO.FileCopying
{
  using System;

  //----------------------------------------------
  #region File Copy Event Args....
  public abstract class FileCopyBaseEventArgs : EventArgs
  {
    /// <summary>
    /// The spanning item that's connecting and supplying all information...
    /// </summary>
    public IGetDescription Item;

    public abstract string Description { get; }

    private bool _cancel;
    public bool Cancel
    {
      get
      {
        return this._cancel;
      }
      /// <summary>
      /// Only setting "true" is allowed
      /// i.e., false does not re-enable!
      /// </summary>
      set
      {
        // OR-assignment makes the flag sticky: if one handler sets true and a later handler sets
        // false, Cancel still reads true.
        this._cancel |= value;
      }
    }

    public FileCopyBaseEventArgs(IGetDescription anItem)
    {
      // Item must be non-null because every Description override reads Item.Description.
      SnAssert.NotNull(anItem);

      this.Item = anItem;
      this._cancel = false;
    }

  }

  public class FileCopyExistingLeftEventArgs : FileCopyBaseEventArgs
  {
    public FileCopyExistingLeftEventArgs(IGetDescription anItem)
      : base(anItem)
    {
      // delegation
    }

    public override string Description
    {
      get
      {
        return string.Format("Existing left: {0}", this.Item.Description);
      }
    }
  }

  public class FileCopyFailedEventArgs : FileCopyBaseEventArgs
  {
    public Exception Error;
    public FileCopyFailureMode FailureMode;

    public override string Description
    {
      get
      {
        return string.Format("Copy failed: {0} when={1} [{2}]", this.Item.Description, this.FailureMode, this.Error.Message);
      }
    }

    public FileCopyFailedEventArgs(IGetDescription anItem, Exception anEx, FileCopyFailureMode aFailureMode)
      : base(anItem)
    {
      // Required because Description reads Error.Message.
      SnAssert.NotNull(anEx);

      this.Error = anEx;
      this.FailureMode = aFailureMode;
    }
  }

  public class FileCopySucceededEventArgs : FileCopyBaseEventArgs
  {
    public FileCopySucceededEventArgs(IGetDescription anItem)
      : base(anItem)
    {
      // delegation
    }

    public override string Description
    {
      get
      {
        return string.Format("Copy succeeded: {0}", this.Item.Description);
      }
    }
  }
  #endregion File Copy Event Args....
}
