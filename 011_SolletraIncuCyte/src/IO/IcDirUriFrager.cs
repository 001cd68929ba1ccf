namespace Solletra.IncuCyte.IO
{
	/// <summary>
	/// Forms the directory part of a device resource Uri; the archive's remote source provider holds
	/// one (its paths come from DirFragmentFormer).
	/// </summary>
	public class IcDirUriFrager
	{
	}
}
