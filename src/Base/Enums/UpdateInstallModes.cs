/*
 * Update handling choices; None is zero, the default when unset.
 */
namespace SysaVan.Base.Enums
{
    public enum UpdateInstallModes
    {
        None,
        DownloadAndInstall,
        OnlyDownload,
        OnlyInfo
    }
}
