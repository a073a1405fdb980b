/*
 * Connection states; Open is zero, so an unset value reads Open.
 */
namespace SysaVan.Base.Enums
{
    public enum ConnectionStates
    {
        Open,
        Closed,
        Executing
    }
}
