/*
 * Backup source kinds; MSSql is zero, the default when unset.
 */
namespace SysaVan.Base.Enums
{
    public enum BackUpTypes
    {
        MSSql,
        Oracle,
        MYSql,
        Directory,
        Outlook
    }
}
