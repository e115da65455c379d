/*
 * Encrypts a string into Base64 text and decrypts it back. The key comes from a passphrase literal
 * and a random per-call salt through PBKDF2 (Rfc2898DeriveBytes, 1000 iterations). EncryptString
 * emits salt, IV and ciphertext concatenated in that order, and DecryptString splits that same
 * layout. Both methods must therefore keep the same passphrase, iteration count, sizes and cipher
 * settings, or text written earlier no longer decrypts.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Amazon_Bulk_Phones_Validator
{
    public class AesOperation
    {
        /// <summary>
        /// Used both as the key size and as the Rijndael block size in bits; 256 / 8 gives the
        /// 32-byte key, salt and IV lengths that the data layout depends on.
        /// </summary>
        private const int Keysize = 256;
        private const int DerivationIterations = 1000;
        public static string EncryptString(string plainText)
        {
            var saltStringBytes = Generate256BitsOfRandomEntropy();
            // The IV must be one block long, which is 32 bytes here because the block size is set
            // to 256 bits rather than the 128 bits of AES.
            var ivStringBytes = Generate256BitsOfRandomEntropy();
            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);

            using (var password = new Rfc2898DeriveBytes("LICENSE_ENCRYPTION_PASSPHRASE", saltStringBytes, DerivationIterations))
            {
                var keyBytes = password.GetBytes(Keysize / 8);
                using (var symmetricKey = new RijndaelManaged())
                {
                    symmetricKey.BlockSize = Keysize;
                    symmetricKey.Mode = CipherMode.CBC;
                    symmetricKey.Padding = PaddingMode.PKCS7;
                    using (var encryptor = symmetricKey.CreateEncryptor(keyBytes, ivStringBytes))
                    {
                        using (var memoryStream = new MemoryStream())
                        {
                            using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                            {
                                cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                                // Writes the padded final block; without it memoryStream would
                                // lack the last block. With PKCS7, 5 bytes of input become one
                                // 32-byte block, so the result is 32 + 32 + 32 = 96 bytes, or 128
                                // Base64 characters. Empty input still yields a full padding
                                // block.
                                cryptoStream.FlushFinalBlock();
                                var cipherTextBytes = saltStringBytes;
                                cipherTextBytes = cipherTextBytes.Concat(ivStringBytes).ToArray();
                                cipherTextBytes = cipherTextBytes.Concat(memoryStream.ToArray()).ToArray();
                                memoryStream.Close();
                                cryptoStream.Close();
                                return Convert.ToBase64String(cipherTextBytes);
                            }
                        }
                    }
                }
            }
        }
        public static string DecryptString(string cipherText)
        {
            var cipherTextBytesWithSaltAndIv = Convert.FromBase64String(cipherText);
            // Follows the layout EncryptString writes: bytes 0 to 31 are the salt, 32 to 63 the
            // IV, and the rest the ciphertext. Malformed Base64 makes Convert.FromBase64String
            // throw a FormatException.
            var saltStringBytes = cipherTextBytesWithSaltAndIv.Take(Keysize / 8).ToArray();
            var ivStringBytes = cipherTextBytesWithSaltAndIv.Skip(Keysize / 8).Take(Keysize / 8).ToArray();
            var cipherTextBytes = cipherTextBytesWithSaltAndIv.Skip((Keysize / 8) * 2).Take(cipherTextBytesWithSaltAndIv.Length - ((Keysize / 8) * 2)).ToArray();
            using (var password = new Rfc2898DeriveBytes("LICENSE_ENCRYPTION_PASSPHRASE", saltStringBytes, DerivationIterations))
            {
                var keyBytes = password.GetBytes(Keysize / 8);
                using (var symmetricKey = new RijndaelManaged())
                {
                    symmetricKey.BlockSize = Keysize;
                    symmetricKey.Mode = CipherMode.CBC;
                    symmetricKey.Padding = PaddingMode.PKCS7;
                    using (var decryptor = symmetricKey.CreateDecryptor(keyBytes, ivStringBytes))
                    {
                        using (var memoryStream = new MemoryStream(cipherTextBytes))
                        {
                            using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                            {
                                using (var streamReader = new StreamReader(cryptoStream, Encoding.UTF8))
                                {
                                    // Reads the decrypted bytes as UTF-8, the encoding
                                    // EncryptString used to produce them.
                                    return streamReader.ReadToEnd();
                                }
                            }
                        }
                    }
                }
            }
        }

        private static byte[] Generate256BitsOfRandomEntropy()
        {
            var randomBytes = new byte[32];
            using (var rngCsp = new RNGCryptoServiceProvider())
            {
                rngCsp.GetBytes(randomBytes);
            }
            return randomBytes;
        }
    }
}
