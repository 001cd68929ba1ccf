namespace Solletra.OSes
{
    /// <summary>
    /// Values <see cref="SystemInfo"/> reads once (they are slow to read through WMI) and keeps.
    /// </summary>
    public class SystemInfoState
    {
        private string _baseBoardProduct;
        private string _baseBoardSerialNumber;

        public string GetBaseBoardProduct() => _baseBoardProduct;

        public void SetBaseBoardProduct(string value) => _baseBoardProduct = value;

        public string GetBaseBoardSerialNumber() => _baseBoardSerialNumber;

        public void SetBaseBoardSerialNumber(string value) => _baseBoardSerialNumber = value;
    }
}
