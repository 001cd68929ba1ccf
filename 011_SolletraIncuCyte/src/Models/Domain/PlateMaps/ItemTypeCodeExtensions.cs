/*
 * Dispatches on ItemTypeCode for cell types, compounds, growth conditions and sensors. The
 * predicates each test one code. The transform methods build the matching concrete reference item
 * or well item, either from XML or by copying an existing one. ParseItemTypeCode turns stored type
 * text back into a code. Adding an item type means adding a case to each switch; otherwise the
 * default branch throws UnexpectedCaseException.
 */
using System;
using System.Xml.Linq;

using Solletra.Xml.Linq;



namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{

	public static class ItemTypeCodeExtensions
	{
		public static bool IsGrowthCondition(this ItemTypeCode code) { return code == ItemTypeCode.GrowthCondition; }

		public static bool IsCellType(this ItemTypeCode code) { return code == ItemTypeCode.CellType; }

		public static bool IsCompound(this ItemTypeCode code) { return code == ItemTypeCode.Compound; }

		public static bool IsSensor(this ItemTypeCode code) { return code == ItemTypeCode.Sensor; }

        #region Transform
        public static ReferenceItem CreateReferenceItem(this ItemTypeCode itc, ReferenceItem source)
        {
            // Dispatches on source.TypeCode so the copy has the same concrete type as source; for
            // example, a Sensor source yields a new Sensor from its copy constructor. A null
            // source throws NullReferenceException.
            switch (source.TypeCode)
            {
                case (ItemTypeCode.CellType):
                    return new CellType((CellType)source);
                case (ItemTypeCode.Compound):
                    return new Compound((Compound)source);
                case (ItemTypeCode.GrowthCondition):
                    return new GrowthCondition((GrowthCondition)source);
                case (ItemTypeCode.Sensor):
                    return new Sensor((Sensor)source);
                default:
                    throw new UnexpectedCaseException("ItemTypeCode.CreateReferenceItem(ReferenceItem) (extension) did not expect '{0}'.", source.TypeCode);
            }
        }

        public static ReferenceItem CreateReferenceItem(this ItemTypeCode itc, XElement xe)
        {
            // The element is handed as-is to the chosen constructor, so the caller must know the
            // item type beforehand.
            switch (itc)
            {
                case (ItemTypeCode.CellType):
                    return new CellType(xe);
                case (ItemTypeCode.Compound):
                    return new Compound(xe);
                case (ItemTypeCode.GrowthCondition):
                    return new GrowthCondition(xe);
                case (ItemTypeCode.Sensor):
                    return new Sensor(xe);
                default:
                    throw new UnexpectedCaseException("ItemTypeCode.CreateReferenceItem(XElement) (extension) did not expect '{0}'.", itc);
            }
        }

        public static WellItem CreateWellItem(this ItemTypeCode itc, XElement xe, ReferenceItemManager mgr)
        {
            // The type comes from itc, not from the element; each well item constructor also
            // receives mgr.
            switch (itc)
            {
                case (ItemTypeCode.CellType):
                    return new WellCellType(xe, mgr);
                case (ItemTypeCode.Compound):
                    return new WellCompound(xe, mgr);
                case (ItemTypeCode.GrowthCondition):
                    return new WellGrowthCondition(xe, mgr);
                case (ItemTypeCode.Sensor):
                    return new WellSensor(xe, mgr);
                default:
                    throw new UnexpectedCaseException("ItemTypeCode.CreateWellItem(XElement) (extension) did not expect '{0}'.", itc);
            }
        }

        public static WellItem CreateWellItem(this ItemTypeCode itc, WellItem source, ReferenceItemManager mgr)
        {
            // Casts source to the type that itc names, so the two must match. For example, a
            // WellCompound passed with CellType throws InvalidCastException.
            switch (itc)
            {
                case (ItemTypeCode.CellType):
                    return new WellCellType((WellCellType)source, mgr);
                case (ItemTypeCode.Compound):
                    return new WellCompound((WellCompound)source, mgr);
                case (ItemTypeCode.GrowthCondition):
                    return new WellGrowthCondition((WellGrowthCondition)source, mgr);
                case (ItemTypeCode.Sensor):
                    return new WellSensor((WellSensor)source, mgr);
                default:
                    throw new UnexpectedCaseException("ItemTypeCode.CreateWellItem(WellItem) (extension) did not expect '{0}'.", itc);
            }
        }
        #endregion Transform

		public static ItemTypeCode ParseItemTypeCode(this string itemTypeCodeString)
		{
			// Case-sensitive; text that names no member throws ArgumentException, and null throws
			// ArgumentNullException.
			return (ItemTypeCode)Enum.Parse(typeof(ItemTypeCode), itemTypeCodeString);
		}
	}
}
