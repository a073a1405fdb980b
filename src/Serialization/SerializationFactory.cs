/*
 * Picks the shared serializer for a DataTypeFormats value: JSON for JSonFormat, XML for XmlFormat
 * and for any other value, so unknown formats fall back to XML rather than failing.
 */
using SysaVan.Base.Enums;

namespace SysaVan.Serialization
{
    public static class SerializationFactory
    {
        public static ISerializer GetSerializer(DataTypeFormats format)
        {
            if (format == DataTypeFormats.XmlFormat) return XMLSerializer.Create();
            else if (format == DataTypeFormats.JSonFormat) return JSonSerializer.Create();
            else return XMLSerializer.Create();
        }
    }
}
