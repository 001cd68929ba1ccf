/*
 * Encrypts and decrypts byte streams and strings with Rijndael, using a key and IV fixed in the
 * class. Each call cuts or pads the key to 16 characters and repeats the IV to 32 characters, and
 * the IV's byte count sets the block size. The data then streams through a CryptoStream into
 * memory. Decryption first pads its input with zero bytes to whole 32-byte blocks; string
 * encryption pads with spaces and returns hex text.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace Solletra.Security
{
  public class Encryption
  {
    private Encryption() { }
    //Keep the following hard-coded and these values associated with the product.
    private const string ENCRYPTION_KEY = "ENCRYPTION_KEY_PLACEHOLDER";
    private const string ENCRYPTION_IV  = "ENCRYPTION_IV_PLACEHOLDER";
    /// <summary>
    /// These counts are characters and bytes, not bits.
    /// </summary>
    private const Int32 BLOCKSIZE = 32; 
    private const Int32 KEYSIZE = 16;  

    /// <summary>
    /// Job of this function is to provide a decrypting stream of information.
    /// The function will have to provide initial encryption key and the iv (algorithm
    /// dependent) information to decrypt the data.
    /// </summary>
    public static MemoryStream DecryptedByteStream(Byte[] byOrig)
    {
      String sEncryptionKey = KeyOfRightLen(ENCRYPTION_KEY);
      String sEncryptionIv  = IVOfRightLen(ENCRYPTION_IV);
      byte[] iv  = System.Text.Encoding.Default.GetBytes(sEncryptionIv);
      byte[] key = System.Text.Encoding.Default.GetBytes(sEncryptionKey);
      byte[] data = DataOfRightLen(byOrig);
      CryptoStream crypto;

      RijndaelManaged rijndael = new RijndaelManaged( );
      // specify an encryption key (it should come from a trusted source)
      rijndael.KeySize = 128;
      // The block size in bits comes from the IV byte count, so 32 bytes gives 256. The IV must be
      // exactly one block long, so the IV length and the block size change together.
      rijndael.BlockSize = iv.Length * 8;

      MemoryStream memoryStreamOut = new MemoryStream(data.Length);
      // transform the document with a rijndael decryptor
      crypto = new CryptoStream(memoryStreamOut, rijndael.CreateDecryptor(key, iv), CryptoStreamMode.Write);
      crypto.Write(data, 0, data.Length);
      // Close flushes the final block and its padding into memoryStreamOut; without it the output
      // would lack its last block. ToArray still works after the inner stream is closed, so a new
      // stream is built from that copy.
      crypto.Close();
      return new MemoryStream(memoryStreamOut.ToArray());
    }

    public static MemoryStream EncryptedStream(MemoryStream OrigStream)
    {
      String sEncryptionKey = KeyOfRightLen(ENCRYPTION_KEY);
      String sEncryptionIv  = IVOfRightLen(ENCRYPTION_IV);
      byte[] iv  = System.Text.Encoding.Default.GetBytes(sEncryptionIv);
      byte[] key = System.Text.Encoding.Default.GetBytes(sEncryptionKey);
      byte[] data = OrigStream.ToArray();
      CryptoStream crypto;

      RijndaelManaged rijndael = new RijndaelManaged( );

      // specify an encryption key (it should come from a trusted source)
      rijndael.KeySize = 128;
      rijndael.BlockSize = iv.Length * 8;

      MemoryStream memoryStreamOut = new MemoryStream(data.Length);
      // transform the document with a rijndael encryptor
      crypto = new CryptoStream(memoryStreamOut, rijndael.CreateEncryptor(key, iv), CryptoStreamMode.Write);
      crypto.Write(data, 0, data.Length);
      crypto.Close();
      // Return the encrypted stream
      return new MemoryStream(memoryStreamOut.ToArray());
    }

    /// <summary>
    /// Repeats the IV text up to BLOCKSIZE characters. A 10-character IV contributes 10, 10, 10 and
    /// then 2 characters, giving 32; a longer IV is cut to 32.
    /// </summary>
    private static String IVOfRightLen(String sOrigIV)
    {
      int Size = BLOCKSIZE;
      String s = ""; 

      do
      {
        s += sOrigIV.Substring(0, System.Math.Min(Size, sOrigIV.Length));
        Size -= sOrigIV.Length;
      } while (Size > 0);
      return s;
    }
    private static String KeyOfRightLen(String sOrigKey)
    {
      // A shorter key gets 20 spaces appended and is then cut, so the result is always KEYSIZE
      // characters: 10 characters become 30, then 16.
      if (sOrigKey.Length < KEYSIZE) sOrigKey += "                    ";
      if (sOrigKey.Length > KEYSIZE) sOrigKey = sOrigKey.Substring(0, KEYSIZE);
      return sOrigKey;
    }
    private static Byte[] DataOfRightLen(Byte[] byOrigData)
    {
      // Appends zero bytes up to the next multiple of BLOCKSIZE, so 40 bytes become 64. Input that
      // is already aligned is returned as the same array.
      if (byOrigData.Length % BLOCKSIZE == 0) return byOrigData;
      Byte[] byRes = new Byte[(byOrigData.Length/BLOCKSIZE*BLOCKSIZE) + BLOCKSIZE];
      byOrigData.CopyTo(byRes, 0);
      return byRes; 
    }

    //  True Encrypted String-based version of Encrypter
    public static String EncryptedString(String sOrig)
    {
      String sEncryptionKey   = KeyOfRightLen(ENCRYPTION_KEY);
      String sEncryptionIv    = IVOfRightLen(ENCRYPTION_IV);
      string DataStr          = DataOfRightLen(sOrig);
      byte[] iv  = System.Text.Encoding.Default.GetBytes(sEncryptionIv);
      byte[] key = System.Text.Encoding.Default.GetBytes(sEncryptionKey);
      byte[] data = System.Text.Encoding.Default.GetBytes(DataStr);
      CryptoStream crypto;

      RijndaelManaged rijndael = new RijndaelManaged( );
      rijndael.KeySize = 128;
      rijndael.BlockSize = iv.Length * 8;

      MemoryStream memoryStreamOut = new MemoryStream();
      // transform the text with a rijndael encryptor
      crypto = new CryptoStream(memoryStreamOut, rijndael.CreateEncryptor(key, iv), CryptoStreamMode.Write);
      crypto.Write(data, 0, data.Length);
      crypto.Close();

      // Each byte is written as hex with no leading zero, so 0x0A becomes "A" while 0xAB becomes
      // "AB".
      byte[] CipherBytes = memoryStreamOut.ToArray();
      string sCipherText = "";
      for (int i=0; i < CipherBytes.Length; i++)
      {
        sCipherText += CipherBytes[i].ToString("X");
      }
      return sCipherText;
    }
    //  String version of Encrypter
    private static string DataOfRightLen(string sOrigData)
    {
      while (sOrigData.Length % BLOCKSIZE != 0) sOrigData += " "; 
      return sOrigData;
    }
  }
}
