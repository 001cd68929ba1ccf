/*
 * Stores and looks up settings by name as untyped objects, so readers must cast to the expected
 * type.
 */
namespace Solletra.IncuCyte.Models.Domain
{
    public interface ISettings
    {
        object this[string settingName] { get; set; }
    }
}
