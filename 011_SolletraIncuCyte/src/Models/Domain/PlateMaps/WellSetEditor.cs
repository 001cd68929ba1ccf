/*
 * Edits are applied to a chosen subset of a plate's wells, and listeners are told about changes to
 * items, colours and labels. The editor keeps the whole set and a working set. LoadWells replaces
 * the working set with the wells whose areas are listed. Both sets hold the same well objects, so
 * edits through the working set change the plate's wells directly. Dilutions are applied by
 * building one short-lived sub-editor per dilution step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps {
   /// <summary>
   /// Holds either a reference item or a custom colour. The item constructor leaves IsColor false,
   /// and the colour constructor leaves Item null.
   /// </summary>
   public class ColorSourceProvider {
      public ReferenceItem Item { get; private set; }

      public Color CustomColor { get; private set; }

      public bool IsReferenceItem {
         get {
            return Item != null;
         }
      }

      public bool IsColor { get; private set; }

      public ColorSourceProvider(ReferenceItem item) {
         SnAssert.NotNull(item);
         Item = item;
      }

      public ColorSourceProvider(Color custom) {
         IsColor = true; 
         CustomColor = custom;
      }

      /// <summary>
      /// Two nulls match, and a single null does not. Custom colours are compared by value. A
      /// colour never matches an item. Items match only when they are the very same instance.
      /// </summary>
      public static bool Same(ColorSourceProvider p1, ColorSourceProvider p2) {
         if(p1 == null && p2 == null) {
            return true;
         }
         if(p1 == null) {
            return false;
         }
         if(p2 == null) {
            return false;
         }

         if(p1.IsColor && p2.IsColor) {//Same CustomColor
            return p1.CustomColor == p2.CustomColor;
         } 
         if(p1.IsColor) {
            return false;
         } 
         if(p2.IsColor) {
            return false;
         }
         if(p1.Item == null && p2.Item == null) {
            return true;
         } 
         if(p1.Item == null) {
            return false;
         }
         if(p2.Item == null) {
            return false;
         }
         return Object.ReferenceEquals(p1.Item, p2.Item);//reference to the memory in ReferenceItemManager - one for each item
      }
   }

   /// <summary>
   /// Every edit method acts only on the wells currently loaded, never on the rest of AllWells.
   /// </summary>
   public class WellSetEditor : IAddWellItem {
      private WellSet AllWells { get; set; }

      private WellSet WellStore { get; set; }

      public WellSetEditor(WellSet allWells) {
         SnAssert.NotNull(allWells);
         AllWells = allWells;

         // Starts with every well of the set loaded.
         LoadWells(allWells.Wells.Select(w => w.Area));
      }

      /// <summary>
      /// The areas sequence is searched once for each well, so it should be a collection that can
      /// be enumerated repeatedly.
      /// </summary>
      public void LoadWells(IEnumerable<Swell> areas) {
         WellStore = new WellSet(AllWells.Wells.Where(w => areas.Contains(w.Area)));
      }

      /// <summary>
      /// The search covers all wells, not only the loaded ones, and matches reference items by
      /// identity.
      /// </summary>
      public List<Swell> GetAllWellsWithReferenceItem(ReferenceItem i) {
         return AllWells.Wells.Where(w => w.Items.Where(wi => Object.ReferenceEquals(wi.ReferenceItem, i)).Any()).Select(w => w.Area).ToList();
      }

      public event EventHandler ItemsAddedOrRemoved;

      protected virtual void OnItemsAddedOrRemoved(EventArgs e) {
         if (ItemsAddedOrRemoved != null) {
            ItemsAddedOrRemoved(this, e);
         }
      }

      public event EventHandler ColorChanged;

      protected virtual void OnColorChanged(EventArgs e) {
         if (ColorChanged != null) {
            ColorChanged(this, e);
         }
      }

      public event EventHandler LabelChanged;

      protected virtual void OnLabelChanged(EventArgs e) {
         if (LabelChanged != null) {
            LabelChanged(this, e);
         }
      }

      /// <summary>
      /// Each loaded well decides for itself whether the item can be added. ItemsAddedOrRemoved is
      /// raised only if at least one well reports a change.
      /// </summary>
      public void Add(WellItem wi) {
         SnAssert.NotNull(wi);

         bool pim = false;//true when wells are changed.
         foreach(var well in WellStore.Wells) {
            if(well.Add(wi).WellItemsChanged()) {
               pim = true;
            }
         }
         if(pim) {
           OnItemsAddedOrRemoved(new EventArgs());
         }
      }

      /// <summary>
      /// The dilution covers exactly the areas of the wells currently loaded.
      /// </summary>
      public void AddDilution(WellItem wi, DilutionOperatorCode op, double dilutionAmount, DilutionDirectionCode direction, int? inlineReplicateCount) {
         var d = new Dilution(WellStore.Wells.Select(w => w.Area), wi, op, dilutionAmount, direction, inlineReplicateCount);
         Add(d);
      }

      public void AddManualDilution(WellItem wi, IEnumerable<double> amounts, DilutionDirectionCode direction, int? inlineCount) {
         var d = new Dilution(WellStore.Wells.Select(w => w.Area), wi, amounts, direction, inlineCount);
         Add(d);
      }

      /// <summary>
      /// Each spec pairs one diluted item with the areas for its step. A sub-editor over the
      /// working set adds that item to just those wells. The sub-editors' events have no listeners,
      /// so this editor raises one ItemsAddedOrRemoved at the end.
      /// </summary>
      public void Add(Dilution d) {
         if(!d.IsValid) {
            throw new InvalidOperationException("Invalid dilution.");
         }

         foreach(var wia in d.CreateAddDilutionSpec()) {//Every well gets referenceItem;
            var wells = WellStore.GetWells(wia.Area);
            var editor = new WellSetEditor(WellStore);
            editor.LoadWells(wells.Select(w => w.Area));
            editor.Add(wia.Item);//Well (in this WellSetEditor) now contains/references the new item.
         }
         OnItemsAddedOrRemoved(new EventArgs());
      }

      /// <summary>
      /// The event is raised even when no well held the item.
      /// </summary>
      public void Remove(WellItem wi) {
         SnAssert.NotNull(wi);

         foreach(var well in WellStore.Wells) {
            well.Remove(wi);
         }
         OnItemsAddedOrRemoved(new EventArgs());
      }

      public void Remove(ReferenceItem item) {
         if(item == null) {
            return;
         }
         RemoveAll(new ReferenceItem[] { item });
      }

      /// <summary>
      /// Null entries are skipped, and the event is raised once after every loaded well has been
      /// processed.
      /// </summary>
      public void RemoveAll(IEnumerable<WellItem> items) {
         SnAssert.NotNull(items);

         foreach(var well in WellStore.Wells) {
            foreach(var item in items) {
               if(item != null) {
                  well.Remove(item);
               }
            }
         }
         OnItemsAddedOrRemoved(new EventArgs());
      }

      /// <summary>
      /// Collects every loaded well's items that point at one of the given reference items, matched
      /// by identity. Those items are then removed from every loaded well.
      /// </summary>
      public void RemoveAll(IEnumerable<ReferenceItem> items) {
         if(items == null) {
            return;
         }

         List<WellItem> wellItems = new List<WellItem>();
         foreach(var well in WellStore.Wells) {
            foreach(var item in items) {
               wellItems.AddRange(well.Items.Where(i => Object.ReferenceEquals(i.ReferenceItem, item)));
            }
         }
         RemoveAll(wellItems);
      }

      /// <summary>
      /// Each well's items are copied first, so removing them does not modify the collection while
      /// it is being enumerated.
      /// </summary>
      public void RemoveAll() {
         foreach(var well in WellStore.Wells) {
            foreach (var item in well.Items.ToList()) {
               well.Remove(item);
            }
         }
         OnItemsAddedOrRemoved(new EventArgs());
      }

      public void SetColorSource(WellItem item) {
         foreach(var well in WellStore.Wells) {
            well.ColorSource = item;
         }
         OnColorChanged(new EventArgs());
      }

      /// <summary>
      /// Each loaded well gets the first of its items that points at this exact reference item. A
      /// well with no such item throws. Wells handled before that well keep their new colour
      /// source, and no event is raised.
      /// </summary>
      public void SetColorSource(ReferenceItem item) {
         SnAssert.NotNull(item);

         foreach(var well in WellStore.Wells) {
            bool itemFound = false;
            foreach(var wi in well.Items) {
               if(Object.ReferenceEquals(wi.ReferenceItem, item)) {
                  well.ColorSource = wi;
                  itemFound = true;
                  break;
               }
            }
            if(!itemFound) {
               throw new InvalidOperationException("Couldn't find matching WellItem for passed in ReferenceItem.");
            }
         }
         OnColorChanged(new EventArgs());
      }

      /// <summary>
      /// At least one well must be loaded, because First throws otherwise. A null result means the
      /// loaded wells disagree about their colour source.
      /// </summary>
      public ColorSourceProvider GetColorSource() {
         ColorSourceProvider result = WellStore.Wells.First().ColorProvider;
         foreach(var well in WellStore.Wells) {
            if(!ColorSourceProvider.Same(result, well.ColorProvider)) {
               return null;
            }
         }
         return result;
      }

      public void SetCustomColor(Color c) {
         foreach(var well in WellStore.Wells) {
            well.CustomColor = c;
         }
         OnColorChanged(new EventArgs());
      }

      public void ClearCustomColor() {
         foreach(var well in WellStore.Wells) {
            well.CustomColor = null;
         }
         OnColorChanged(new EventArgs());
      }

      /// <summary>
      /// The same label is assigned to every loaded well.
      /// </summary>
      public void SetCustomLabel(string label) {//To not have a custom label surpply " " for label
         foreach(var well in WellStore.Wells) {
            well.CustomLabel = label;
         }
         OnLabelChanged(new EventArgs());
      }

      /// <summary>
      /// The first non-null label found becomes the candidate. Any later well whose label differs,
      /// including a null label, makes the method return null. If all labels are null, the empty
      /// string is returned. For example, labels (null, "A", "A") give "A", while ("A", null) give
      /// null.
      /// </summary>
      public string GetCustomLabel() {//returns null if there's multiple labels. 
         string result = null;
         foreach(var well in WellStore.Wells) {
            if(result == null) {
               result = well.CustomLabel;
            }
            else if(result != well.CustomLabel) {
               return null;
            }
         }
         if(result == null) {
            return "";
         }
         return result;
      }

      /// <summary>
      /// Duplicates that appear across wells are removed with the reference item's own equality.
      /// </summary>
      public List<ReferenceItem> GetAllReferenceItems() {
         List<ReferenceItem> result = new List<ReferenceItem>();
         foreach(var well in WellStore.Wells) {
            foreach(var wi in well.Items) {
               result.Add(wi.ReferenceItem);
            }
         }
         return result.Distinct().ToList();
      }

      /// <summary>
      /// A reference item is kept only when every loaded well holds an item pointing at that exact
      /// instance. The scan of a candidate stops at the first well that lacks it.
      /// </summary>
      public List<ReferenceItem> GetCommonReferenceItems() {
         List<ReferenceItem> astd = GetAllReferenceItems();
         List<ReferenceItem> common = new List<ReferenceItem>();
         foreach(var ri in astd) {
            bool itemInWell = false;
            foreach(var well in WellStore.Wells) {
               itemInWell = well.Items.Where(i => Object.ReferenceEquals(i.ReferenceItem, ri)).Any();
               if(!itemInWell) {
                  break;
               }
            }
            if(itemInWell) {
               common.Add(ri);
            }
         }
         return common;
      }

      public string AreaDescription {
         get { return WellStore.Wells.AreaDescription(); }
      }
   }

   /// <summary>
   /// Collects the wells that share one item in a dilution step, in the order they were added.
   /// </summary>
   public class WellItemArea {
      public List<Swell> _area;
      public WellItemArea(WellItem wi) {
         SnAssert.NotNull(wi);
         Item = wi;
         _area = new List<Swell>();
      }

      public WellItem Item { get; private set; }

      public void Add(Swell area) {
         SnAssert.NotNull(area);
         _area.Add(area);
      }

      public IEnumerable<Swell> Area {
         get {
            return _area.AsEnumerable();
         }
      }
   }
}
