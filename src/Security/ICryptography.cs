/*
 * Declares text encryption and decryption, each taking the text and a key string.
 */
namespace SysaVan.Security
{
    public interface ICryptography
    {
        string EncryptText(string input, string sKey);
        string DecryptText(string input, string sKey);
    }
}
