/*
 * Task lifecycle stages; YetNotPlanned is zero, the default starting value.
 */
namespace SysaVan.Base.Enums
{
    public enum TaskPhases
    {
        YetNotPlanned,
        Waiting,
        Backup,
        UploadToMedia,
        Notify,
        Cancelled,
        NotCompleted,
        Completed
    }
}
