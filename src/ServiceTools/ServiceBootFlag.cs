/*
 * Service start types, numbered 0 to 4 like the Win32 start-type codes.
 */
namespace ServiceTools
{
    public enum ServiceBootFlag
    {
        Start = 0,
        SystemStart = 1,
        AutoStart = 2,
        DemandStart = 3,
        Disabled = 4
    }
}
