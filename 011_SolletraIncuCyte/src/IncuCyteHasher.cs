using System;
using System.Security.Cryptography;
using System.Text;

namespace Solletra.IncuCyte
{
    /// <summary>
    /// SHA-256 over everything added, in the order added, given as Base64 text (plate map hashes,
    /// device tags). One instance makes one hash.
    /// </summary>
    public sealed class IncuCyteHasher : IDisposable
    {
        private readonly HashAlgorithm _algorithm = SHA256.Create();

        public void Add(byte[] data)
        {
            _algorithm.TransformBlock(data, 0, data.Length, null, 0);
        }

        public void Add(string value)
        {
            Add(Encoding.UTF8.GetBytes(value ?? string.Empty));
        }

        public string GetBase64EncodedHash()
        {
            _algorithm.TransformFinalBlock(new byte[0], 0, 0);
            return Convert.ToBase64String(_algorithm.Hash);
        }

        public void Dispose()
        {
            _algorithm.Dispose();
        }
    }
}
