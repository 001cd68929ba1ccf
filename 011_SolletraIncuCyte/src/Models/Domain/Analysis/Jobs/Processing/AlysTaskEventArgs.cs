/*
 * Carries the ID of one analysis task as event data.
 */
using System;


namespace Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Processing
{
	public class AlysTaskEventArgs : EventArgs
	{
		public int TaskID { get; private set; }

		public AlysTaskEventArgs(int taskID)
		{
			TaskID = taskID;
		}
	}
}
