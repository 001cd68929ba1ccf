namespace Solletra.IncuCyte.Models.Domain.Images {
	/// <summary>
	/// Services idiom combined with a service factory idiom.  This are useful when a class is repeatedly way down the call stack.
	/// This idiom avoids having to pass a factory or services down the entire call stack, saves memory.
	/// Persisted classes like ProcDef should implement this interface instead of IScanVesselImageFactory
	/// No more context binding needed!
	/// </summary>
	public interface IScanVesselImageFactoryProvider {
		/// <summary>
		/// Reach the factory through this provider rather than holding the factory, so it need not
		/// be passed down the call stack.
		/// </summary>
		IScanVesselImageFactory ScanVesselImageFactory { get; }
	}
}
