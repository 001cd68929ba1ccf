/*
 * A dilution series is spread over a rectangle of wells, and each step of the series gets its own
 * item. Indexes along the dilution direction are primary, and indexes across it are secondary. The
 * horizontal subclass uses columns as primary and rows as secondary, and the vertical subclass
 * does the reverse. Create consumes the primary list, so it gives a full result only on a freshly
 * built factory.
 */
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps {
   abstract public class WelItemAreaFactory {
      abstract protected Swell CreateArea(int primaryIndex, int secondaryIndex);

      /// <summary>
      /// Only a valid dilution is accepted. A horizontal direction picks the column-primary
      /// factory, and any other direction picks the row-primary one.
      /// </summary>
      public static WelItemAreaFactory CreateFactory(Dilution d) {
         SnAssert.NotNull(d);
         SnAssert.IsTrue(d.IsValid);

         if (d.Direction.IsHorizontal()) {
            return new HorizontalWellItemAreaFactory(d);
         }
         return new VerticalWelItemAreaFactory(d);
      }

      /// <summary>
      /// Both index lists are copied, so the factory owns them. The primary list is reversed when
      /// the direction equals reversePrimaryOn, so RightToLeft starts at the rightmost column and
      /// BottomToTop at the bottom row.
      /// </summary>
      public WelItemAreaFactory(Dilution d, IEnumerable<int> thePrimaryIndexes, DilutionDirectionCode reversePrimaryOn, IEnumerable<int> theSecondaryIndexes) {
         SnAssert.IsTrue(d.IsValid);

         Dilution = d;
         PrimaryIndexes = thePrimaryIndexes.ToList();
         if (d.Direction == reversePrimaryOn) {
            PrimaryIndexes.Reverse();
         }
         SecondaryIndexes = theSecondaryIndexes.ToList();//ToList() makes a copy of enumerable and allows us to remove elements from seconday indexes while we iterate over the primary.
      }

      protected List<int> PrimaryIndexes { get; set; }
      protected List<int> SecondaryIndexes { get; set; }
      public Dilution Dilution { get; private set; }

      /// <summary>
      /// When the dilution sets no inline replicate count, each dilution step covers one primary
      /// index.
      /// </summary>
      private int InlinePrimaryReplicateCount {
         get {
            if(!Dilution.InlineReplicateCount.HasValue) {
               return 1;
            }
            return Dilution.InlineReplicateCount.Value;
         }
      }

      /// <summary>
      /// Each pass takes the replicate count of primary indexes and pairs each one with every
      /// secondary index to fill one area. The area is added to the result, and the value is
      /// diluted only if more indexes remain. For example, with replicates 2, primary {0,1,2,3} and
      /// secondary {5,6}, the first area holds (0,5) (0,6) (1,5) (1,6) at the initial value. The
      /// second area holds indexes 2 and 3 at the value diluted once.
      /// </summary>
      public List<WellItemArea> Create() {
         List<WellItemArea> result = new List<WellItemArea>();

         var item = Dilution.InitialItem;
         var wia = new WellItemArea(item.CreateWellItem(item));
         double diluteableValue = item.GetDilutableValue;

         DilutionOperation op = null;
         // A manual dilution steps through the listed amounts. Any other operator applies the
         // single DilutionAmount at every step.
         if(Dilution.DilutionOperator == DilutionOperatorCode.Manual) {
            op = Dilution.DilutionOperator.CreateManualDilutionOperation(Dilution.ManualDilutionAmounts);
         } else {
            op = Dilution.DilutionOperator.CreateOperation(Dilution.DilutionAmount);
         }
                           //Example: Inline replicate count = 2, PrimaryIndexes {0,1,2,3}
         while(PrimaryIndexes.Any()) {
            for(var x = InlinePrimaryReplicateCount; x > 0; --x) {
               var primaryIndex = PrimaryIndexes.First();//example 0
               PrimaryIndexes.RemoveAt(0);//PrimaryIndexes now 1,2,3

               foreach(var secondaryIndex in SecondaryIndexes) {
                  var area = CreateArea(primaryIndex, secondaryIndex);
                  wia.Add(area);
               }
            }
            result.Add(wia);
            if(PrimaryIndexes.Any()) {//If we have more wells to dilution do another
               diluteableValue = op.Dilute(diluteableValue);
               wia = new WellItemArea(item.CreateWellItem(item,

diluteableValue));
            }
         }
         return result;
      }
   }

   /// <summary>
   /// Columns are diluted across, and each column is filled down all of the rows in the rectangle.
   /// </summary>
   public class HorizontalWellItemAreaFactory : WelItemAreaFactory {
      public HorizontalWellItemAreaFactory(Dilution d) 
         : base(d, d.IndexRectangle.ColumnIndexes, DilutionDirectionCode.RightToLeft, d.IndexRectangle.RowIndexes) {
         SnAssert.IsTrue(d.Direction.IsHorizontal());
      }

      /// <summary>
      /// The primary index is a column and the secondary index is a row, so they are swapped into
      /// the (row, column) order used by Swell.
      /// </summary>
      protected override Swell CreateArea(int primaryIndex, int secondaryIndex) {
         return new Swell(secondaryIndex, primaryIndex);
      }
   }

   /// <summary>
   /// Rows are diluted down, and each row is filled across all of the columns in the rectangle.
   /// </summary>
   public class VerticalWelItemAreaFactory : WelItemAreaFactory {
      public VerticalWelItemAreaFactory(Dilution d)
         : base(d, d.IndexRectangle.RowIndexes, DilutionDirectionCode.BottomToTop, d.IndexRectangle.ColumnIndexes) {
         SnAssert.IsTrue(d.Direction.IsVertical());
      }

      protected override Swell CreateArea(int primaryIndex, int secondaryIndex) {
         return new Swell(primaryIndex, secondaryIndex);
      }
   }
}
