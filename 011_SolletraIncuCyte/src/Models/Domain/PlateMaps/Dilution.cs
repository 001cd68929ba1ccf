/*
 * Describes a dilution series over a block of wells: the wells, the starting well item, a step
 * rule (divide, subtract or a manual list), a direction and an optional inline replicate count.
 * Both constructors copy the area and run Validate, which stores its result in IsValid.
 * CreateAddDilutionSpec runs only when that check passed, and passes the whole dilution to a
 * factory that builds the well item areas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
	public class Dilution
	{
		public Dilution(IEnumerable<Swell> anArea, WellItem anInitialWellItem, DilutionOperatorCode aDilutionOperationCode, double aDilutionAmount, DilutionDirectionCode aDirection, int? anInlineReplicateCount)
		{
			// Manual dilutions need a list of amounts, so they must use the other constructor.
			if (aDilutionOperationCode == DilutionOperatorCode.Manual)
			{
				throw new InvalidOperationException("Manual dilutions can not be created using this constructor.");
			}
			Area = anArea.ToList();

			InitialItem = anInitialWellItem;
			DilutionOperator = aDilutionOperationCode;
			DilutionAmount = aDilutionAmount;
			Direction = aDirection;
			InlineReplicateCount = anInlineReplicateCount;
			IsValid = Validate();
		}

		/// <summary>
		/// Sets the operator to Manual and leaves DilutionAmount at 0; the amounts sequence is
		/// stored by reference, not copied.
		/// </summary>
		public Dilution(IEnumerable<Swell> anArea, WellItem anInitialItem, IEnumerable<double> amounts, DilutionDirectionCode aDirection, int? anInlineReplicateCount)
		{
			Area = anArea.ToList();
			InitialItem = anInitialItem;
			DilutionOperator = DilutionOperatorCode.Manual;
			ManualDilutionAmounts = amounts;
			Direction = aDirection;
			InlineReplicateCount = anInlineReplicateCount;
			IsValid = Validate();
		}
		public List<Swell> Area { get; private set; }
		public WellItem InitialItem { get; private set; }
		public DilutionOperatorCode DilutionOperator { get; private set; }
		public double DilutionAmount { get; private set; }
		public IEnumerable<double> ManualDilutionAmounts { get; private set; } //only applicable to manual dilutions
		public DilutionDirectionCode Direction { get; private set; }
		public int? InlineReplicateCount { get; private set; }

		private bool Validate()
		{
			// Builds the rectangle first, so IndexRectangle is set even when the area turns out
			// invalid.
			IndexRectangle = new DilutionRectangle(this.Area);
			if (!IndexRectangle.IsValid)
			{
				return false;
			}
			if (!InlineReplicateCount.HasValue)
			{
				return true;
			}
			// The span along the direction must split evenly into replicates. For example, a
			// vertical dilution over 6 rows with a count of 3 passes (6 % 3 == 0), while a count
			// of 4 fails.
			var l = (Direction.IsVertical() ? IndexRectangle.IndexRectangle.Height : IndexRectangle.IndexRectangle.Width);
			return l % InlineReplicateCount.Value == 0;
		}

		public bool IsValid { get; private set; }
		public DilutionRectangle IndexRectangle { get; private set; }
		
		public List<WellItemArea> CreateAddDilutionSpec()
		{
			if (!IsValid)
			{
				throw new InvalidOperationException("A WellEditorSpec can only be created from a valid Dilution.");
			}
			var factory = WelItemAreaFactory.CreateFactory(this);
			return factory.Create();
		}
	}
}
