/*
 * Log outcome kinds numbered from 1, so zero matches no member.
 */
namespace SysaVan.Base.Enums
{
    public enum LogStatusTypes
    {
        Success = 0x1,
        Warning = 0x2,
        Fail = 0x3,
        Error = 0x4,
        Information = 0x5
    }
}
