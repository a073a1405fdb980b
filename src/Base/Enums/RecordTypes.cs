/*
 * Record edit modes; New is zero, the default when unset.
 */
namespace SysaVan.Base.Enums
{
    public enum RecordTypes
    {
        New,
        Modify,
        Delete,
        Copy,
        View
    }
}
