/*
 * Holds a custom property column's numeric ID and its display name.
 */
namespace Solletra.IncuCyte.Server.DAL
{
  public class CustomPropertyColumnStateBase
  {
    public int ID;
    public string Name;

    public CustomPropertyColumnStateBase( int id, string name )
    {
      ID = id;
      Name = name;
    }
  }
}
