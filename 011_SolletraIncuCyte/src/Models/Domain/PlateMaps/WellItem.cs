/*
 * Well contents are modelled as items tied to a shared reference item, which can be serialised to
 * and from XML and compared as groups. Each item resolves its reference item against a
 * ReferenceItemManager, so equal items end up holding the same manager-owned instance. Subclasses
 * supply the description, the coexistence rule and the dilution operations, while this base
 * handles identity, equality and XML. The extension class filters mixed item sequences into the
 * four categories that AreEqualItems compares.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Solletra.Xml.Linq;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps {
   /// <summary>
   /// Two items are equal when their reference items are equal, and the hash code follows the same
   /// rule. Subclasses may narrow equality further, for example by also requiring a matching
   /// runtime type.
   /// </summary>
   public abstract class WellItem {
      private const string XName = "wellItem";
      private const string TypeXName = "type";

      abstract protected WellItemDescription CreateDescription();

      abstract public AddWellItemActionCode CantCoexistAddAction { get; }

      abstract public bool CanCoexist(WellItem wi);

      /// <summary>
      /// The reference item passed here is kept exactly as given, with no lookup in a manager.
      /// </summary>
      public WellItem(ReferenceItem ri) {
         SnAssert.NotNull(ri);
         ReferenceItem = ri;
      }

      /// <summary>
      /// Parses the reference item from a child of the element and uses it as a lookup key. With a
      /// manager, the key is swapped for the manager's matching instance. With a null manager, the
      /// freshly parsed key itself is stored and no lookup happens.
      /// </summary>
      protected WellItem(XElement xe, ReferenceItemManager mgr) {
         var lookupKey = ReferenceItem.CreateFromChildOf(xe);
         if(mgr != null) {
            SetReferenceItemFrom(lookupKey, mgr);
         } else {
            ReferenceItem = lookupKey;
         }
      }

      /// <summary>
      /// Finds the first manager item equal to the key and stores that manager-owned instance.
      /// Storing the shared instance lets other code compare items with ReferenceEquals. A key with
      /// no match throws instead of leaving ReferenceItem null.
      /// </summary>
      private void SetReferenceItemFrom(ReferenceItem lookupKey, ReferenceItemManager lookup) {
         var lookedUpItem = lookup.Items.Where(ri => lookupKey.Equals(ri)).FirstOrDefault();
         if(lookedUpItem == null) {
            throw new DomainObjectNotFoundException("WellItem was unable to find ReferenceItem using passed ReferenceItem (lookupKey) and ReferenceItemManager (lookup).");
         } else {
            ReferenceItem = lookedUpItem;
         }
      }

      /// <summary>
      /// Always resolves through the manager, so a null lookup fails at the Items access.
      /// </summary>
      protected WellItem(ReferenceItem lookupKey, ReferenceItemManager lookup) {
         SetReferenceItemFrom(lookupKey, lookup);
      }

      /// <summary>
      /// Checks that the element is a wellItem, then reads its type attribute. The parsed type code
      /// chooses the concrete subclass that will be constructed.
      /// </summary>
      public static WellItem Create(XElement xe, ReferenceItemManager mgr) {
         xe.AssertLocalName(XName);

         return (xe.StringAttributeVal(TypeXName).ParseItemTypeCode().CreateWellItem(xe, mgr));
      }

      /// <summary>
      /// Re-creates an item of the same type against a different manager, so the copy points at
      /// that manager's instance of the reference item.
      /// </summary>
      public static WellItem Create(WellItem source, ReferenceItemManager mgr) {
         SnAssert.NotNull(source, mgr);

         return (source.TypeCode.CreateWellItem(source, mgr));
      }

      public ReferenceItem ReferenceItem { get; private set; }

      public ItemTypeCode TypeCode {
         get { return ReferenceItem.TypeCode; }
      }

      public abstract WellItem CreateWellItem(WellItem item);
      public abstract WellItem CreateWellItem(WellItem item, double val);
      public abstract double GetDilutableValue { get; }

      public override bool Equals(object obj) {
         return Equals(obj as WellItem);
      }

      virtual public bool Equals(WellItem item) {
         return item != null && Object.Equals(ReferenceItem, item.ReferenceItem);
      }

      public override int GetHashCode() {
         return ReferenceItem.GetHashCode();
      }

      #region Description
      /// <summary>
      /// A new description object is created on every read; nothing is cached.
      /// </summary>
      public WellItemDescription Description {
         get {
            return CreateDescription();
         }
      }
      #endregion Description

      #region Equality
      /// <summary>
      /// Two null sequences count as equal, and exactly one null does not. Lengths are compared
      /// first, then the counts of growth conditions, cell types, compounds and sensors. After
      /// that, each item on the left must appear in the same category on the right. For example,
      /// left {A, B} and right {A, C} pass every count check but fail when B is not found in the
      /// right sequence.
      /// </summary>
      public static bool AreEqualItems(IEnumerable<WellItem> left, IEnumerable<WellItem> right) {
         if(left == null && right == null) {
            return true;
         }
         if(left == null || right == null) {
            return false;
         }

         int count = left.Count();
         int rightCount = right.Count();
         if(count != rightCount) {
            return false;
         }
         int growthCount = left.WellGrowthConditions().Count();
         rightCount = right.WellGrowthConditions().Count();
         if(growthCount != rightCount) {
            return false;
         }
         int cellCount = left.WellCellTypes().Count();
         rightCount = right.WellCellTypes().Count();
         if(cellCount != rightCount) {
            return false;
         }

         int compoundCount = left.WellCompounds().Count();
         rightCount = right.WellCompounds().Count();
         if(compoundCount != rightCount) {
            return false;
         }

         int sensorCount = left.WellSensors().Count();
         rightCount = right.WellSensors().Count();
         if(sensorCount != rightCount) {
            return false;
         }

         foreach(WellItem wi in left.WellGrowthConditions()) {
            if(!right.WellGrowthConditions().Contains(wi)) {
               return false;
            }
         }

         foreach(WellItem wi in left.WellCellTypes()) {
            if(!right.WellCellTypes().Contains(wi)) {
               return false;
            }
         }

         foreach(WellItem wi in left.WellCompounds()) {
            if(!right.WellCompounds().Contains(wi)) {
               return false;
            }
         }

         foreach(WellItem wi in left.WellSensors()) {
            if(!right.WellSensors().Contains(wi)) {
               return false;
            }
         }
         
         return true;
      }
      #endregion Equality

      #region Xml
      /// <summary>
      /// Writes the type code as an attribute and the reference item as a child. That is the same
      /// shape that Create and the XElement constructor read back. AddContent then lets subclasses
      /// append their own data.
      /// </summary>
      public XElement ToXElement() {
         XElement result = new XElement(XName,
            new XAttribute(TypeXName, TypeCode.ToString()),
            ReferenceItem.ToXElement());
         AddContent(result);
         return result;
      }

      virtual protected void AddContent(XElement xe) {
      }
      #endregion Xml
   }

   /// <summary>
   /// The first three filters select by type code and then cast, so an item whose type code claims
   /// a category must really be of that class. Sensors are chosen by runtime type instead. Every
   /// result is a lazy query that re-runs on each enumeration.
   /// </summary>
   public static class WellItemExtensions {
      public static IEnumerable<WellGrowthCondition> WellGrowthConditions(this IEnumerable<WellItem> items) {
         return items.Where(i => i.TypeCode.IsGrowthCondition()).Select(i => (WellGrowthCondition)i);
      }

      public static IEnumerable<WellCellType> WellCellTypes(this IEnumerable<WellItem> items) {
         return items.Where(i => i.TypeCode.IsCellType()).Select(i => (WellCellType)i);
      }

      public static IEnumerable<WellCompound> WellCompounds(this IEnumerable<WellItem> items) {
         return items.Where(i => i.TypeCode.IsCompound()).Select(i => (WellCompound)i);
      }

      public static IEnumerable<WellSensor> WellSensors(this IEnumerable<WellItem> items) {
         return items.OfType<WellSensor>();
      }
   }
}
