namespace Solletra.IncuCyte.LicenseValidation
{
    /// <summary>
    /// Checks that data was signed with the licensing key.
    /// </summary>
    public interface IDigitalSignatureHandler
    {
        bool IsValidDataSignature(byte[] data, byte[] signature);
    }
}
