/*
 * Object-to-text conversion; Deserialize also receives an instance of T.
 */
namespace SysaVan.Serialization
{
    public interface ISerializer
    {
        string Serialize<T>(T t);
        T Deserialize<T>(T t, string Text);
    }
}
