/*
 * A plate's wells are stored and looked up by area, with at most one well per area, and can be
 * saved to XML. Adding a well whose area is already present replaces the earlier well. Size is
 * worked out from the largest row and column indexes actually stored. Lookups by area throw
 * KeyNotFoundException when an area is missing.
 */
using Solletra.Collections;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Xml.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps {
   public class WellSet {
      private Dictionary<Swell, Well> _store;
      private const string XName = "wells";

      public WellSet() {
         _store = new Dictionary<Swell, Well>();
      }

      public WellSet(int capacity) {
         _store = new Dictionary<Swell, Well>(capacity);
      }

      /// <summary>
      /// Builds an empty grid of rowCount by columnCount wells, indexed from zero. For example, 8
      /// rows by 12 columns gives 96 wells.
      /// </summary>
      public WellSet(int rowCount, int columnCount)
         : this(rowCount * columnCount) {
         foreach(var row in Enumerable.Range(0, rowCount)) {
            foreach(var col in Enumerable.Range(0, columnCount)) {
               var well = new Well(row, col);
               _store[well.Area] = well;
            }
         }
      }

      /// <summary>
      /// The well objects themselves are stored rather than copies, so any change made through this
      /// set is visible to every other holder of those wells.
      /// </summary>
      public WellSet(IEnumerable<Well> wells)
         : this(wells.Count()) {
         Add(wells);
      }

      /// <summary>
      /// Every child element is read as a well. A later child with the same area overwrites an
      /// earlier one.
      /// </summary>
      public WellSet(XElement xe, ReferenceItemManager mgr)
         : this() {
         xe.AssertLocalName(XName);

         Well well;
         foreach(var child in xe.Elements()) {
            well = new Well(child, mgr);
            Add(well);
         }
      }

      public WellSet(WellSet source, ReferenceItemManager mgr)
         : this() {
         SnAssert.NotNull(source, mgr);

         var wells = source.Wells.Select(w => new Well(w, mgr));
         Add(wells);
      }

      public void Add(IEnumerable<Well> wells) {
         foreach(var well in wells) {
            Add(well);
         }
      }

      private void Add(Well w) {
         _store[w.Area] = w;
      }

      /// <summary>
      /// The Select wraps the values in a lazy query, so callers cannot cast the result back to the
      /// dictionary's collection.
      /// </summary>
      public IEnumerable<Well> Wells {
         get {
            return _store.Values.Select(w => w);
         }
      }

      /// <summary>
      /// Iteration is deferred, so a missing area throws only when its element is reached during
      /// enumeration.
      /// </summary>
      public IEnumerable<Well> GetWells(IEnumerable<Swell> areas) {//A subset of wells.
         foreach(var area in areas) {
            yield return _store[area];
         }
      }

      public Well GetWell(Swell area) {
         return _store[area];
      }

      public Well GetWell(int rowIndex, int columnIndex) {
         var area = new Swell(rowIndex, columnIndex);
         return GetWell(area);
      }

      public int Count {
         get {
            return _store.Count;
         }
      }

      #region Xml
      /// <summary>
      /// Every well first refreshes its control wells against the full set, and only then is it
      /// serialised.
      /// </summary>
      public XElement ToXElement() {//Saves all wells.
         Wells.ForEach(w => w.UpdateControlWells(Wells));

         return new XElement(XName,
            Wells.Select(w => w.ToXElement(true)));
      }
      #endregion Xml

      #region Sensors
      /// <summary>
      /// Each well that has an ATP sensor is checked against the others that have one. The answer
      /// is true when no well has an ATP sensor.
      /// </summary>
      public bool AreAtpSensorsValid() {
         var wellsWithAtpSensors = Wells.Where(w => w.HasAnyAtpSensor).ToList();
         return wellsWithAtpSensors.All(w => w.IsAtpSensorValid(wellsWithAtpSensors)); 
      }
      #endregion Sensors

      /// <summary>
      /// Width is the largest column index plus 1, and height is the largest row index plus 1. For
      /// example, wells up to row 7 and column 11 give a size of 12 by 8. An empty set gives a zero
      /// size.
      /// </summary>
      public Size Size {
         get {
            if(_store.Any()) {
               int maxRowIndex = Wells.Select(w => w.Area.RowZeroBased).Max();
               return new Size(Wells.Select(w => w.Area.ColumnZeroBased).Max() + 1, maxRowIndex + 1);
            } else {
               return new Size();
            }
         }
      }
   }
}
