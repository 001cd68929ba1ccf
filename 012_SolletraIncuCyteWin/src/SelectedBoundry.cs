/*
 * Names a start or end boundary selection, or None, with Start as the default zero value.
 */
namespace Solletra.IncuCyte.Win
{
    public enum SelectedBoundry
    {
        Start, 
        End,
        None
    }
}
