/*
 * Signs and verifies byte data with DSA keys held as XML strings. Verification always uses the
 * public key, which is embedded unless a readable public key file replaces it at construction.
 * Signing needs the private key, which is loaded only when the constructor is given an existing
 * private key file. The file-based overloads read whole files into memory and pass the bytes to
 * the byte-array check. GenerateDataSignatureFile signs a data file and writes the raw signature
 * bytes to a second file, overwriting any existing one.
 */
using System.Security.Cryptography;

using Solletra.SystemNamespaceExtensions;

namespace Solletra.IncuCyte.LicenseValidation
{
    /// <summary>
    /// Handler for digital signature operations over an array of bytes.
    /// </summary>
    public sealed class DigitalSignatureHandler : IDigitalSignatureHandler
    {
        const string PUBLIC_KEY_XML = @"
			<DSAKeyValue>
                <P>pkqKeaiA9GFRxMLLoXIA2bPP10+LdAfHz4GbTcnF5P8yTL41g8vo/LqVID8+oc9jqlzmaZV0/eeqp15nysWn9Uw0SC/qVUa8If9OniStaFo5s4i6NdstEdNiQToBB4LArAnRyNVzWNwnj0ynA1M8aXJtrhI9VcvYO5GHsN46XYk=</P>
                <Q>7NfPKMNf24PTL2C/enEGa9M/sKU=</Q>
                <G>byhT0tCzmP22qbqeI9zOHnhe2cEFUh06W3CwdNuIzC6trloe+eLd9tjM6KwQf3ZDgH+F2hThz2pi6GXnofhAXa3iJa13OdWmmJIbwNoxb2WlhhM8GJmv5jo43gclcSOw/iW6VUwAJPRggg+weJjzrDyBseh764du5ZrcHZDLb7I=</G>
                <Y>HFicB3jPscIxXGVLi7ggR+WA9DPdg+W68uajYkyu3KXK33nFN0HPOxzxEXPmgQ9vmdaxK1LgCsisKJ/vAKgpijbZ74ZD9fg0UOnLFqVuo7dfyHkeGS2VYtud9/H4/RcSSie9sQCFjpywXgYogsXGL/rGIS3+ctfwlMKr+dBZGxM=</Y>
                <J>s73ZlGLUq8d+CdXKIjrxHwlR6d7NpfbrcjTLmbadVdT0ShG8i33UHsdK3gNnh1ubpWZqH/HUA0ImwvozMMPSipoN0PahK3T61tResY4/FNoqWPwandbP/zGqLk1E769gu5o+q4pN0CJ0Xqjo</J>
                <Seed>cHukQbaROPYDv8pHEk7zb9MBt0A=</Seed>
                <PgenCounter>Aaw=</PgenCounter>
                <PgenCounter>5Q==</PgenCounter>
            </DSAKeyValue>";
        /// <summary>
        /// Public key used by IsValidDataSignature. It starts as the embedded key and is replaced
        /// only by the two-argument constructor when that file exists.
        /// </summary>
        string _publicKeyXml = @"
			<DSAKeyValue>
                <P>pkqKeaiA9GFRxMLLoXIA2bPP10+LdAfHz4GbTcnF5P8yTL41g8vo/LqVID8+oc9jqlzmaZV0/eeqp15nysWn9Uw0SC/qVUa8If9OniStaFo5s4i6NdstEdNiQToBB4LArAnRyNVzWNwnj0ynA1M8aXJtrhI9VcvYO5GHsN46XYk=</P>
                <Q>7NfPKMNf24PTL2C/enEGa9M/sKU=</Q>
                <G>byhT0tCzmP22qbqeI9zOHnhe2cEFUh06W3CwdNuIzC6trloe+eLd9tjM6KwQf3ZDgH+F2hThz2pi6GXnofhAXa3iJa13OdWmmJIbwNoxb2WlhhM8GJmv5jo43gclcSOw/iW6VUwAJPRggg+weJjzrDyBseh764du5ZrcHZDLb7I=</G>
                <Y>HFicB3jPscIxXGVLi7ggR+WA9DPdg+W68uajYkyu3KXK33nFN0HPOxzxEXPmgQ9vmdaxK1LgCsisKJ/vAKgpijbZ74ZD9fg0UOnLFqVuo7dfyHkeGS2VYtud9/H4/RcSSie9sQCFjpywXgYogsXGL/rGIS3+ctfwlMKr+dBZGxM=</Y>
                <J>s73ZlGLUq8d+CdXKIjrxHwlR6d7NpfbrcjTLmbadVdT0ShG8i33UHsdK3gNnh1ubpWZqH/HUA0ImwvozMMPSipoN0PahK3T61tResY4/FNoqWPwandbP/zGqLk1E769gu5o+q4pN0CJ0Xqjo</J>
                <Seed>cHukQbaROPYDv8pHEk7zb9MBt0A=</Seed>
                <PgenCounter>Aaw=</PgenCounter>
                <PgenCounter>5Q==</PgenCounter>
            </DSAKeyValue>";
        /// <summary>
        /// Stays null unless the constructor loaded a private key file, so
        /// GenerateDataSignatureFile needs an instance built with an existing private key path.
        /// </summary>
        string _privateKeyXml;
        public DigitalSignatureHandler()
        {
        }
        /// <summary>
        /// Missing files are skipped without an error. An absent private key file leaves signing
        /// without a key, and a null or absent public key file keeps the embedded public key.
        /// </summary>
        public DigitalSignatureHandler(string privateKeyFilename, string publicKeyFilename=null)
        {
            if (System.IO.File.Exists(privateKeyFilename))
            {
                _privateKeyXml = ReadKeyPair(privateKeyFilename);
            }
            if(publicKeyFilename!=null && System.IO.File.Exists(publicKeyFilename))
            {
                _publicKeyXml = ReadKeyPair(publicKeyFilename);
            }
        }
        /// <summary>
        /// Validates the signature on the specified data and signature.
        /// </summary>
        /// <param name="filename">The data file</param>
        /// <param name="signatureFilename">The signature file</param>
        /// <returns>True uf the signature is valid on the data, outherwise false.</returns>
        public bool IsValidDataSignature(string filename, string signatureFilename)
        {
            byte[] data = ToBytes(filename);
            byte[] signature = ToBytes(signatureFilename);
            return IsValidDataSignature(data, signature);
        }

        /// <summary>
        /// Validates the signature on the specified data and signature.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="signature"></param>
        /// <returns></returns>
        public bool IsValidDataSignature(byte[] data, byte[] signature)
        {
            // A new provider is loaded with the public key on every call, so no key state carries
            // over between verifications.
            DSACryptoServiceProvider rsa = new DSACryptoServiceProvider();
            rsa.FromXmlString(_publicKeyXml);
            // The short-circuit order matters: null or empty data or signature returns false
            // before VerifyData runs, so only non-empty pairs reach the cryptographic check.
            bool result = data != null && data.Length > 0 && signature != null && signature.Length > 0 && rsa.VerifyData(data, signature);
            return result;
        }

        /// <summary>
        /// Generates a signature file on the specified data file.
        /// </summary>
        /// <param name="filename">The data file</param>
        /// <param name="signatureFilename">The signature file</param>
        public void GenerateDataSignatureFile(string filename, string signatureFilename)
        {
            // Signs with the private key, then creates or truncates the signature file and writes
            // the raw signature bytes into it.
            DSACryptoServiceProvider rsa = new DSACryptoServiceProvider();
            rsa.FromXmlString(_privateKeyXml);
            byte[] data = Read(filename);
            byte[] signature = rsa.SignData(data);
            Write(signature, signatureFilename);
        }
        /// <summary>
        /// Returns the whole file content as the XML key string.
        /// </summary>
        string ReadKeyPair(string filename)
        {
            using (System.IO.StreamReader reader = new System.IO.StreamReader(filename))
            {
                return reader.ReadToEnd();
            }
        }
        /// <summary>
        /// Loads the whole file into one buffer whose size comes from the stream length cast to
        /// int.
        /// </summary>
        byte[] Read(string filename)
        {
            using (System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                byte[] result = new byte[fs.Length];
                fs.Read(result, 0, (int)fs.Length);
                return result;
            }
        }
        /// <summary>
        /// FileMode.Create replaces any existing file, so no bytes from an older, longer signature
        /// remain after the write.
        /// </summary>
        void Write(byte[] bytes, string filename)
        {
            using (System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write))
            {
                fs.Write(bytes, 0, bytes.Length);
            }
        }
        /// <summary>
        /// Uses the same whole-file read as Read and feeds the file-based verification overload.
        /// </summary>
        byte[] ToBytes(string filename)
        {
            using (System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                byte[] result = new byte[fs.Length];
                fs.Read(result, 0, (int)fs.Length);
                return result;
            }
        }
    }
}
