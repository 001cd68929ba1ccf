namespace Solletra.IO.FileCopying
{
  using System.IO;
  
/// <summary>
/// The file content comes from memory instead of a source file.
/// </summary>
public class SourceBytesDestinationFileName : FileCopierItem, IGetDescription
{
	#region Constructors

  public SourceBytesDestinationFileName()
    : this(null, null)
	{
		// delegation
	}

  public SourceBytesDestinationFileName(byte[] aSource, string aDestination)
	{
		SourceBytes = aSource;
		Destination = aDestination;
	}

	#endregion Constructors

	#region Public Properties

	/// <summary>
	/// The source of bytes to save for the destination file...
	/// OPTIONAL...yeah, yeah, you can have (dynamically) NO file source
	/// I think.
	/// </summary>
	public byte[] SourceBytes { get; private set; }

	public string Destination { get; private set; }

  public string SourceName
  {
    get
    {
      // A null source is reported as "null" instead of throwing.
      if (SourceBytes == null)
      {
        return "null";
      }

      // For example, 512 bytes bound for "C:\out\a.txt" gives "a.txt:byte[512]".
      return string.Format("{0}:byte[{1}]",
        Path.GetFileName(Destination),
        SourceBytes.Length);
    }
  }

  public string Description
  {
    get
    {
      return "Src=" + SourceName + " Dest=" + Destination;
    }
  }

  public override string ToString()
  {
    return this.Description;
  }

  /// <summary>
  /// Double dispatch: this picks the copier's Add overload that fits the concrete item type.
  /// </summary>
  public override void Add(FilesCopier copier)
  {
    copier.Add(this);
  }

	#endregion Public Properties
}
}
