/*
 * Backup storage targets numbered 1 to 7; zero names no member.
 */
namespace SysaVan.Base.Enums
{
    public enum MediaTypes
    {
        Local = 1,
        Network = 2,
        FTP = 3,
        USB = 4,
        Drive = 5,
        DropBox = 6,
        Tape = 7
    }
}
