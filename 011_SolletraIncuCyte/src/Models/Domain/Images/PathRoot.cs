namespace Solletra.IncuCyte.Models.Domain.Images {
	/// <summary>
	/// root directory for a path
	/// </summary>
	public enum PathRoot { ScanData = 1, Jobs };
}
