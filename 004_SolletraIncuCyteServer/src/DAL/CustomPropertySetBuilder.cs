/*
 * Merges custom vessel property column rows and value rows into one list of CustomVesselProperty
 * objects. The two typed BuildSet overloads copy their vessel or scan-vessel rows into lists of
 * the shared base types. They then hand those lists to the base-typed overload, which does all of
 * the matching. Columns and values are paired by column ID, and the returned list is ordered by
 * that ID.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Server.DomainModel;

namespace Solletra.IncuCyte.Server.DAL
{
  /// <summary>
  ///   Given the results of the Custom Vessel Properties database queries, build the corresponding CustomProperties object.
  /// </summary>
  public class CustomPropertySetBuilder
  {
    public List<CustomVesselProperty> BuildSet( List<CustomVesselPropertyColumnState> columns, List<CustomVesselPropertyValueState> values )
    {
      List<CustomPropertyColumnStateBase> columnStates = new List<CustomPropertyColumnStateBase>( columns.Count );
      // ForEach with the Add method group upcasts each row into the base-typed list, since a List
      // of a derived type cannot be passed where a List of its base is expected.
      columns.ForEach( columnStates.Add );

      List<CustomPropertyValueStateBase> valueStates = new List<CustomPropertyValueStateBase>( values.Count );
      values.ForEach( valueStates.Add );

      return BuildSet( columnStates, valueStates );
    }


    public List<CustomVesselProperty> BuildSet( List<CustomScanVesselPropertyColumnState> columns, List<CustomScanVesselPropertyValueState> values )
    {
      List<CustomPropertyColumnStateBase> columnStates = new List<CustomPropertyColumnStateBase>( columns.Count );
      columns.ForEach( columnStates.Add );

      List<CustomPropertyValueStateBase> valueStates = new List<CustomPropertyValueStateBase>( values.Count );
      values.ForEach( valueStates.Add );

      return BuildSet( columnStates, valueStates );
    }


    public List<CustomVesselProperty> BuildSet( List<CustomPropertyColumnStateBase> columns, List<CustomPropertyValueStateBase> values )
    {
      // Keyed by column ID so each value can find its column, and so the final list comes out in
      // ascending ID order.
      SortedDictionary<int, CustomVesselProperty> properties = new SortedDictionary<int, CustomVesselProperty>( );

      //configure the name only for corresponding column IDs
      foreach( CustomPropertyColumnStateBase column in columns )
      {
        // SortedDictionary.Add throws ArgumentException if two columns share an ID.
        properties.Add( column.ID, CustomVesselProperty.FromNameOnly( column.Name ) );
      }

      //configure the value for corresponding column IDs
      foreach( CustomPropertyValueStateBase value in values )
      {
        CustomVesselProperty property;

        // A value with no matching column still gets its own entry, holding only the value:
        // columns {1:"Donor"} with values {1:"A", 7:"B"} give [Donor=A, value-only B]. If two
        // values share a ColumnID, the later one overwrites the earlier.
        if( properties.TryGetValue( value.ColumnID, out property ) )
        {
          //add the value to the existing object
          property.Value = value.Name;
          properties[ value.ColumnID ] = property;
        }
        else
        {
          //no column match, add the value only
          properties.Add( value.ColumnID, CustomVesselProperty.FromValueOnly( value.Name ) );
        }
      }

      //build the collection
      List<CustomVesselProperty> result = new List<CustomVesselProperty>( properties.Count );

      // SortedDictionary enumerates Values in ascending key order, so the result is sorted by
      // column ID.
      foreach( CustomVesselProperty property in properties.Values )
      {
        result.Add( property );
      }

      return result;
    }
  }
}
