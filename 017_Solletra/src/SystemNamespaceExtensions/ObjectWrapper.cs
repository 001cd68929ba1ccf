/*
 * Holds a single value of any type in a public field, which defaults to default(T).
 */
namespace Solletra.SystemNamespaceExtensions
{
	public class ObjectWrapper<T>
	{
		public T Wrapped;

		public ObjectWrapper() : this(default(T)) { }
		public ObjectWrapper(T wrapped) { this.Wrapped = wrapped; }
	} // End class
} // End namespace
