/*
 * Database provider choice; MsSql is zero, the default when unset.
 */
namespace SysaVan.Base.Enums
{
    public enum DbProviders
    {
        MsSql,
        Oracle,
        OleDb
    }
}
