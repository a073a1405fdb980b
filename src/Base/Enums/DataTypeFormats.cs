/*
 * Text formats for serialized data; XmlFormat is the zero default.
 */
namespace SysaVan.Base.Enums
{
    public enum DataTypeFormats
    {
        XmlFormat,
        JSonFormat
    }
}
