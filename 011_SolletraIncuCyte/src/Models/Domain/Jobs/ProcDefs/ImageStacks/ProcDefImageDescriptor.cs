using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;

namespace Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks {

	/// <summary>
	/// This class contains all of the information necessary for the creation of a ImageStack, an ImageStackSet, a StackVessel, and a ProcDef
	/// </summary>
	public class AddProcDefImageStack {
		public ScanVesselImageStackIdentifierState Identifier;

		// should only be non-null during a job
		public VesselUnmixPairState[] ColorUnmixes;
		
		// this is optional and is "null" for ilpr
		public AddProcDefImageStackChip ChipInfo;

		public AddProcDefImageStack() {}

		/// <summary>
		/// ChipInfo stays null when the state has no chip.
		/// </summary>
		public AddProcDefImageStack(ProcDefImageStackState val) {
			ChipInfo = AddProcDefImageStackChip.CreateAddProcDefImageStackChip(val.ChipInfo);
			ColorUnmixes = val.ColorUnmixes;
			Identifier = val.Identifier;
		}

		public AddProcDefImageStack(ProcDefImageStack pdis) {
			
			// The identifier is copied into a new state object instead of being shared with pdis.
			Identifier = new ScanVesselImageStackIdentifierState(pdis.Identifier);
			
			// color unmix information is only used for creating a procdef for a job
			var unmixes = new List<VesselUnmixPairState>();
			// Unmixes are taken only from the first color image. With no color images,
			// ColorUnmixes becomes an empty array, never null.
			var firstColorImage = pdis.Images.AllColors().FirstOrDefault();
			if(firstColorImage != null) {
				foreach(var unmix in firstColorImage.ColorUnmixes) {
					var state = new VesselUnmixPairState(unmix);
					unmixes.Add(state);
				}
			}
			ColorUnmixes = unmixes.ToArray();
			// Keeps the chip null when the stack has none.
			ChipInfo = pdis.ChipInfo == null ? null : new AddProcDefImageStackChip(pdis.ChipInfo);	
		}
	}

	#region Exceptions

	[Serializable]
	public class InvalidProcDefImageStackConfigurationException : SolletraApplicationException {
		private const string DefaultMessage = "Invalid Image Stack Configuration Error";

		public InvalidProcDefImageStackConfigurationException() : base(DefaultMessage) {}

		public InvalidProcDefImageStackConfigurationException(string message) : base(message) {}

		public InvalidProcDefImageStackConfigurationException(string messageFormat, params object[] args) : base(messageFormat, args) {}

		public InvalidProcDefImageStackConfigurationException(Exception innerException, string message) : base(innerException, message) {}

		public InvalidProcDefImageStackConfigurationException(Exception innerException) : base(innerException, DefaultMessage) {}

		public InvalidProcDefImageStackConfigurationException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) {}

		protected InvalidProcDefImageStackConfigurationException(SerializationInfo info, StreamingContext context) : base(info, context) {}
	}

	#endregion
}
