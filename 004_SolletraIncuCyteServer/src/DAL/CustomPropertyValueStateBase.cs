/*
 * Holds one custom property value: its vessel ID, value text and owning column ID.
 */
namespace Solletra.IncuCyte.Server.DAL
{
  public class CustomPropertyValueStateBase
  {
    public int VessselID;
    public string Name;
    public int ColumnID;

    public CustomPropertyValueStateBase( int vesselID, string name, int columnID )
    {
      VessselID = vesselID;
      Name = name;
      ColumnID = columnID;
    }
  }
}
