/*
 * Turns objects into UTF-8 JSON text and back with DataContractJsonSerializer, and hands one
 * shared instance to SerializationFactory through Create.
 */
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.Serialization.Json;

namespace SysaVan.Serialization
{
    public class JSonSerializer : ISerializer
    {
        static ISerializer _instance = new JSonSerializer();
        public string Serialize<T>(T t)
        {
            var stream = new MemoryStream();

            var ser = new DataContractJsonSerializer(typeof(T));
            ser.WriteObject(stream, t);

            // The stream's bytes are decoded as UTF-8, matching the encoding Deserialize uses to
            // turn text back into bytes.
            string text = Encoding.UTF8.GetString(stream.ToArray());

            stream.Close();

            return text;
        }

        /// <summary>
        /// The t argument is not read; a new object is built from Text and cast to T, so JSON that
        /// does not fit T throws from ReadObject or the cast.
        /// </summary>
        public T Deserialize<T>(T t, string Text)
        {
            var deserializer = new DataContractJsonSerializer(typeof(T));

            var stream = new MemoryStream(Encoding.UTF8.GetBytes(Text));            
            var deserialized = deserializer.ReadObject(stream);
            
            return (T)deserialized;
        }

        internal static ISerializer Create()
        {
            return _instance;
        }
    }

 
   
}
