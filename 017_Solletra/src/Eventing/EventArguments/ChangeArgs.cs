using System;

namespace Solletra.Eventing.EventArguments
{
	/**
	 * \class	ChangeArgs
	 *
	 * \brief	Change arguments.
	 *
	 * \date	12.07.2011
	 *
	 * \tparam	T	Generic type parameter.
	 * \seealso	T:System.EventArgs
	 */
	public class ChangeArgs<T> : EventArgs
	{
		public ChangeArgs(T aOldValue, T aNewValue)
		{
			OldValue = aOldValue;
			NewValue = aNewValue;
		}

		/**
		 * \fn	public T OldValue
		 *
		 * \brief	Gets the old value.
		 *
		 * \date	12.07.2011
		 *
		 * \return	The old value.
		 */
		public T OldValue { get; private set; }

		/**
		 * \fn	public T NewValue
		 *
		 * \brief	Gets the new value.
		 *
		 * \date	12.07.2011
		 *
		 * \return	The new value.
		 */
		public T NewValue { get; private set; }

		/**
		 * \fn	public override string ToString()
		 *
		 * \brief	Converts this ChangeArgs to its string representation.
		 *
		 * \date	12.07.2011
		 *
		 * \return	A string that represents this ChangeArgs.
		 */
		public override string ToString()
		{
			return "{0} -> {1}".FormatSafe(OldValue, NewValue);
		}
	}
}
