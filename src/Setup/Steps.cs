/*
 * Setup wizard stages, declared in order from Startup to Finish.
 */
namespace SysaVan.Setup
{
    internal enum Steps
    {
        Startup,
        Licence,
        FileSettings,
        Setup,
        Finish
    }
}
