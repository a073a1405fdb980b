/*
 * Maps an EncryptionAlgorithms value to an ICryptography instance; every value, DES included,
 * yields a new AESCryptography.
 */
using SysaVan.Base.Enums;

namespace SysaVan.Security
{
    public static class CryptographyFactory
    {
        public static ICryptography GetCyrptography(EncryptionAlgorithms cryptographyType) {
            switch (cryptographyType)
            {                
                default:
                    return new AESCryptography();                    
            }
        }
    }
}
