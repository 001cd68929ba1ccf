using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube
{
	//--------------------------------------------------------------
	//
	//	This is the entity serialized when we save an AngTube
	//	object to the database.
	//
	//--------------------------------------------------------------


	public class AngTubeObjectTransport
	{
		/// <summary>
		/// Row0, Column0 and Site0 locate the image that the object list belongs to.
		/// </summary>
		public int Row0;
		public int Column0;
		public int Site0;
		public List<AngTubeObject> Objects;
	}
}
