/*
 * Declares a one-method contract that turns a string value into its hashed string form.
 */
namespace Solletra.IncuCyte.LicenseValidation
{
    public interface IHasher
    {
        string Hash(string val);
    }
}
