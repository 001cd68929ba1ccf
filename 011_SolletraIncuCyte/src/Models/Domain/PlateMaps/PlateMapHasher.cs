
namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    /// <summary>
    /// Computes a Base64 encoded hash of a serialized plate map, so plate maps can be
    /// tracked and compared as persisted assets.
    /// </summary>
    public class PlateMapHasher
    {
        public string GetHash(byte[] serializedPlateMap)
        {
            // The hasher is disposed after each call, so every hash starts from a fresh instance.
            using (var h = new IncuCyteHasher())
            {
                h.Add(serializedPlateMap);
                return h.GetBase64EncodedHash();
            }
        }
    }

    
}
