/*
 * Task trigger kinds: Scheduled, which is zero and the default, or USB.
 */
namespace SysaVan.Base.Enums
{
    public enum TaskTypes
    {
        Scheduled,
        USB
    }
}
