/*
 * Service error-control levels, numbered 0 to 3 like the Win32 codes.
 */
namespace ServiceTools
{
    public enum ServiceError
    {
        Ignore = 0,
        Normal = 1,
        Severe = 2,
        Critical = 3
    }
}
