/*
 * Pairs a scan-vessel image stack identifier, which must not be null, with a job ID.
 * DebugDescription renders both on one line by handing a fresh builder to AppendDebugDescription,
 * which callers can also use to append to their own builder.
 */
using System.Text;

namespace Solletra.IncuCyte.Models.Domain.Images
{
	public class IncuCyteImageStackActiveIdentifierSet
	{
		public IncuCyteImageStackActiveIdentifierSet(IScanVesselImageStackIdentifier aIdentifier, int aJobID)
		{
			SnAssert.NotNull(new object[]
			{
				aIdentifier
			});
			this.ScanVesselIdentifier = aIdentifier;
			this.JobID = aJobID;
		}

		public IScanVesselImageStackIdentifier ScanVesselIdentifier { get; private set; }
		
		public int JobID { get; private set; }

		public string DebugDescription
		{
			get
			{
				StringBuilder stringBuilder = new StringBuilder();
				this.AppendDebugDescription(stringBuilder);
				return stringBuilder.ToString();
			}
		}

		public void AppendDebugDescription(StringBuilder sb)
		{
			sb.AppendFormat("Identifier='{0}' JobID='{1}'", this.ScanVesselIdentifier, this.JobID);
		}
	}
}
