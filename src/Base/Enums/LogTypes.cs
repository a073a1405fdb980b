/*
 * Log destinations numbered from 1; a zero value names no member.
 */
namespace SysaVan.Base.Enums
{
    public enum LogTypes
    {
        DBLog = 0x1,
        FileLog = 0x2,
        EventLog = 0x3
    }
}
