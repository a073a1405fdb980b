/*
 * Implements the ICryptography contract with AES-256 in CBC mode through RijndaelManaged, for byte
 * arrays, Base64 text and whole files. Each operation derives both the 32-byte key and the 16-byte
 * IV from the password and a fixed salt with PBKDF2 (Rfc2898DeriveBytes). As a result, the same
 * password always gives the same key and IV, and no IV is stored with the ciphertext. The text
 * methods hash the password with SHA-256 before derivation, while the file methods pass the
 * password string directly. Text and file ciphertexts are therefore not interchangeable, even
 * under the same password.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace SysaVan.Security
{
    public class AESCryptography : ICryptography
    {
        /// <summary>
        /// Chunk size in bytes for CopyStream, so files are streamed in 8192-byte reads rather than
        /// loaded whole.
        /// </summary>
        const int SizeOfBuffer = 8192;

        
        // Function to Get Randon Key
        public string GenerateKey()
        {
            // Returns the Base64 form of the random key a DES provider generates; that key is 8
            // bytes, giving a 12-character string.
            var des = new DESCryptoServiceProvider();
            return Convert.ToBase64String(des.Key);
        }

        // Function to Encrypt text
        public byte[] Encrypt(byte[] bytesToBeEncrypted, byte[] passwordBytes)
        {
            byte[] encryptedBytes = null;
            byte[] saltBytes = Encoding.ASCII.GetBytes("SALT_PLACEHOLDER");

            using (MemoryStream ms = new MemoryStream())
            {
                using (RijndaelManaged AES = new RijndaelManaged())
                {
                    AES.KeySize = 256;
                    AES.BlockSize = 128;


                    // PBKDF2 with 1000 iterations: the first 32 bytes it yields become the key and
                    // the next 16 the IV, so the two GetBytes calls must stay in this order and
                    // Decrypt must repeat them exactly.
                    var key = new Rfc2898DeriveBytes(passwordBytes, saltBytes, 1000);
                    AES.Key = key.GetBytes(AES.KeySize / 8);
                    AES.IV = key.GetBytes(AES.BlockSize / 8);

                    AES.Mode = CipherMode.CBC;

                    using (var cs = new CryptoStream(ms, AES.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(bytesToBeEncrypted, 0, bytesToBeEncrypted.Length);
                        // Closing the CryptoStream flushes the final padded block into ms, which
                        // is why ToArray comes after it; output length is the input rounded up to
                        // the next multiple of 16, e.g. 20 bytes become 32 and 32 become 48.
                        cs.Close();
                    }
                    encryptedBytes = ms.ToArray();
                }
            }

          

            return encryptedBytes;
        }

        // Function to Decrypt text
        public byte[] Decrypt(byte[] bytesToBeDecrypted, byte[] passwordBytes)
        {            

            byte[] decryptedBytes = null;

            // The salt bytes must be at least 8 bytes.
            byte[] saltBytes = Encoding.ASCII.GetBytes("SALT_PLACEHOLDER");

            using (MemoryStream ms = new MemoryStream())
            {
                using (RijndaelManaged AES = new RijndaelManaged())
                {
                    
                    AES.KeySize = 256;
                    AES.BlockSize = 128;
                    
                    var key = new Rfc2898DeriveBytes(passwordBytes, saltBytes, 1000);
                    AES.Key = key.GetBytes(AES.KeySize / 8);
                    AES.IV = key.GetBytes(AES.BlockSize / 8);
                    
                    AES.Mode = CipherMode.CBC;

                    // Decryption also writes through the CryptoStream into ms; with a wrong
                    // password or damaged data the padding check on close usually throws a
                    // CryptographicException.
                    using (var cs = new CryptoStream(ms, AES.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(bytesToBeDecrypted, 0, bytesToBeDecrypted.Length);
                        cs.Close();
                    }
                    decryptedBytes = ms.ToArray();


                }
            }
            return decryptedBytes;
        }

        /// <summary>
        /// The input is opened first; if creating the output fails, the input is closed before the
        /// exception is rethrown so its handle is not left open.
        /// </summary>
        public void EncryptFile(string filePath, string sOutputFilename, string sKey)
        {
            FileStream fsInput = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            FileStream fsOutput;
            try
            {
                fsOutput = new FileStream(sOutputFilename, FileMode.Create, FileAccess.Write);
            }
            catch
            {
                fsInput.Close();
                throw;
            }


            byte[] saltBytes = Encoding.ASCII.GetBytes("SALT_PLACEHOLDER");

            
            RijndaelManaged AES = new RijndaelManaged();
            AES.KeySize = 256;
            AES.BlockSize = 128;

            // This overload takes the string password with the default iteration count instead of
            // the SHA-256 hashed bytes the text methods use, so only DecryptFile reads these
            // files.
            var key = new Rfc2898DeriveBytes(sKey, saltBytes);
            AES.Key = key.GetBytes(AES.KeySize / 8);
            AES.IV = key.GetBytes(AES.BlockSize / 8);
            
            using (var cs = new CryptoStream(fsOutput, AES.CreateEncryptor(), CryptoStreamMode.Write))
            {
                CopyStream(fsInput, cs);
            }
        }


        /// <summary>
        /// Copies input to output in SizeOfBuffer chunks until Read returns 0, then disposes both
        /// streams; callers must not use either stream afterwards.
        /// </summary>
        static void CopyStream(Stream input, Stream output)
        {
            using (output)
            {
                using (input)
                {
                    byte[] buffer = new byte[SizeOfBuffer];
                    int read;
                    while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, read);
                    }
                }
            }
        }


        public void DecryptFile(string encryptedFilePath, string sOutputFilename, string sKey)
        {
            FileStream fsInput = new FileStream(encryptedFilePath, FileMode.Open, FileAccess.Read);
            FileStream fsOutput;
            try
            {
                fsOutput = new FileStream(sOutputFilename, FileMode.Create, FileAccess.Write);
            }
            catch
            {
                fsInput.Close();
                throw;
            }

            byte[] saltBytes = Encoding.ASCII.GetBytes("SALT_PLACEHOLDER");

           
            RijndaelManaged AES = new RijndaelManaged();
            AES.KeySize = 256;
            AES.BlockSize = 128;

            var key = new Rfc2898DeriveBytes(sKey, saltBytes);
            AES.Key = key.GetBytes(AES.KeySize / 8);
            AES.IV = key.GetBytes(AES.BlockSize / 8);

            // A wrong password usually surfaces as a padding error and is rethrown as
            // InvalidDataException; any other failure is rewrapped as a plain Exception that keeps
            // only the message.
            try
            {
                using (var cs = new CryptoStream(fsOutput, AES.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    CopyStream(fsInput, cs);
                }
            }
            catch (CryptographicException)
            {
                throw new System.IO.InvalidDataException("Please supply a correct password");
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public string EncryptText(string input, string sKey)
        {
            byte[] inputbytes = UTF8Encoding.UTF8.GetBytes(input);
            byte[] keybytes = UTF8Encoding.UTF8.GetBytes(sKey);

            // Hashing first turns a key string of any length into 32 bytes, which Encrypt then
            // feeds to PBKDF2.
            keybytes = SHA256.Create().ComputeHash(keybytes);

            byte[] bytesEncrypted = Encrypt(inputbytes, keybytes);
            // Base64 makes the ciphertext storable as text; 32 encrypted bytes become a
            // 44-character string.
            string text = Convert.ToBase64String(bytesEncrypted);

            return text;            
        }

        public string DecryptText(string input, string sKey)
        {
            // Input must be Base64 as produced by EncryptText, otherwise FromBase64String throws a
            // FormatException before any decryption.
            byte[] inputbytes = Convert.FromBase64String(input);
            byte[] keybytes = UTF8Encoding.UTF8.GetBytes(sKey);

            keybytes = SHA256.Create().ComputeHash(keybytes);
            byte[] bytesDecrypted = Decrypt(inputbytes, keybytes);
            string text = UTF8Encoding.UTF8.GetString(bytesDecrypted);

            return text;
        }
    }
}
