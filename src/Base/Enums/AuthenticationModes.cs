/*
 * Connection authentication choice: Windows authentication, or a custom mode.
 */
namespace SysaVan.Base.Enums
{
    public enum AuthenticationModes
    {
        WindowsAuthentication,
        CustomMode
    }
}
