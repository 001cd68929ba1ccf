using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentNucleus
{
	//--------------------------------------------------------------
	//
	//	This is the entity serialized when we save an AngNucleus
	//	object to the database.
	//
	//--------------------------------------------------------------


	public class AngNucleusObjectTransport
	{
		/// <summary>
		/// Identify the image location whose nucleus objects are being saved.
		/// </summary>
		public int Row0;
		public int Column0;
		public int Site0;
		public List<BasicColorObject> Objects;
	}
}
