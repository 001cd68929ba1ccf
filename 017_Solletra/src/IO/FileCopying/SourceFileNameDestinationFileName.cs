/*
 * Pairs a source path with a destination path as one copy item. Description renders both paths,
 * and Add hands the item to a FilesCopier.
 */
namespace Solletra.IO.FileCopying
{
public class SourceFileNameDestinationFileName : FileCopierItem, IGetDescription
{
	#region Constructors

  public SourceFileNameDestinationFileName()
    : this(null, null)
	{
		// delegation
	}

  public SourceFileNameDestinationFileName(string aSource, string aDestination)
	{
		Source = aSource;
		Destination = aDestination;
	}

	#endregion Constructors

	#region Public Properties

	public string Source { get; set; }
	public string Destination { get; set; }

  public string Description
  {
    get
    {
      return "Src={0} Dest={1}".FormatSafe(Source, Destination);
    }
  }

  public override string ToString()
  {
    return this.Description;
  }

  public override void Add(FilesCopier copier)
  {
    // Passing this concrete type lets overload resolution pick the FilesCopier.Add overload for
    // file-name pairs.
    copier.Add(this);
  }
	#endregion Public Properties
}
}
