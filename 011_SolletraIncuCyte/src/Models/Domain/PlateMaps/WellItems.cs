/*
 * A growth-condition item can sit in a well only once, and it has no dilution behaviour. Its
 * display text comes from the growth condition's display name.
 */
using System;
using System.Xml.Linq;
using Solletra.Xml.Linq;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps {
   public class WellGrowthCondition : WellItem {
      public WellGrowthCondition(GrowthCondition gc)
         : base(gc) {
      }

      public WellGrowthCondition(XElement xe, ReferenceItemManager mgr)
         : base(xe, mgr) {
      }

      /// <summary>
      /// Re-resolves the source's reference item through the given manager. A manager without an
      /// equal item throws.
      /// </summary>
      public WellGrowthCondition(WellGrowthCondition source, ReferenceItemManager mgr)
         : base(source.ReferenceItem, mgr) {
      }

      public GrowthCondition GrowthCondition {
         get {
            return (GrowthCondition)ReferenceItem;
         }
      }

      /// <summary>
      /// Equality also requires both sides to be growth conditions, so a different item type with
      /// an equal reference item does not match.
      /// </summary>
      public override bool Equals(WellItem item) {
         return item is WellGrowthCondition && base.Equals(item);
      }

      protected override WellItemDescription CreateDescription() {
         return new WellGrowthConditionDescription(this);
      }

      public override AddWellItemActionCode CantCoexistAddAction {
         get { return AddWellItemActionCode.RefuseDuplicate; }
      }

      /// <summary>
      /// A second copy of an equal growth condition cannot coexist with the first.
      /// CantCoexistAddAction asks that such a duplicate be refused.
      /// </summary>
      public override bool CanCoexist(WellItem wi) {
         return !Equals(wi);
      }

      /// <summary>
      /// These dilution members all throw, so a growth condition cannot be the initial item of a
      /// dilution. The area factory calls these members on that item.
      /// </summary>
      public override WellItem CreateWellItem(WellItem item) {
         throw new InvalidOperationException();
      }

      public override WellItem CreateWellItem(WellItem item, double val) {
         throw new InvalidOperationException();
      }

      public override double GetDilutableValue {
         get { throw new InvalidOperationException(); }
      }
   }

   public class WellGrowthConditionDescription : WellItemDescription {
      private WellGrowthCondition DataSource { get; set; }

      public WellGrowthConditionDescription(WellGrowthCondition wgc) {
         DataSource = wgc;
      }

      public override string Value {
         get { return DataSource.GrowthCondition.DisplayName; }
      }

      /// <summary>
      /// A fixed priority of 0 is used for every growth-condition description.
      /// </summary>
      public override int Priority {
         get { return 0; }
      }
   }
}
