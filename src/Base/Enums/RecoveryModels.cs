/*
 * Backup recovery modes; FULL is zero, the default when none set.
 */
namespace SysaVan.Base.Enums
{
    public enum RecoveryModels
    {
        FULL,
        DIFFERANTIAL
    }
}
