/*
 * Archive formats; None is zero, so an unset value selects None.
 */
namespace SysaVan.Base.Enums
{
    public enum CompressionFormats
    {
        None,
        zip,
        rar
    }
}
