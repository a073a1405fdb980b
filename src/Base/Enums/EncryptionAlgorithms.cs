/*
 * Cipher selection; None is zero, so an unset field selects None.
 */
namespace SysaVan.Base.Enums
{
    public enum EncryptionAlgorithms
    {
        None,
        AES,
        DES
    }
}
