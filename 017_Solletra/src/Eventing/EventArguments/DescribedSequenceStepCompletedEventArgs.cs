/*
 * Immutable event data for a finished sequence step: whether it was the final step, its
 * description, the step duration and the sequence duration.
 */
using System;

namespace Solletra.Eventing.EventArguments
{
	/**
	 * \class	DescribedSequenceStepCompletedEventArgs
	 *
	 * \brief	A described sequence step completed event arguments.
	 *
	 * \date	10.04.2012
	 */
	public class DescribedSequenceStepCompletedEventArgs : EventArgs
	{
		private Boolean _isFinalStep;
		private String _description;
		private TimeSpan _stepDuration;
		private TimeSpan _sequenceDuration;

		/// <summary>
		/// Values are stored as given, with no null or range check, so description may be null.
		/// </summary>
		public DescribedSequenceStepCompletedEventArgs(Boolean isfinalStep, String description, TimeSpan stepDuration, TimeSpan sequenceDuration)
		{
			_isFinalStep = isfinalStep;
			_description = description;
			_stepDuration = stepDuration;
			_sequenceDuration = sequenceDuration;
		}

		public Boolean IsFinalStep
		{
			get { return _isFinalStep; }
		}

		public String StepDescription
		{
			get { return _description; }
		}

		public TimeSpan StepDuration
		{
			get { return _stepDuration; }
		}

		public TimeSpan SequenceDuration
		{
			get { return _sequenceDuration; }
		}
	}
}
