/*
 * Converts objects to XML text with XmlSerializer through a StringWriter and back through an
 * XmlReader over that text, with one shared instance returned by Create.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace SysaVan.Serialization
{
    public class XMLSerializer : ISerializer
    {
        static ISerializer _instance = new XMLSerializer();

        public string Serialize<T>(T t)
        {
            XmlSerializer xsSubmit = new XmlSerializer(typeof(T));            
            var text = string.Empty;
            using (var sww = new StringWriter())
            {                
                xsSubmit.Serialize(sww, t);
                // StringWriter is UTF-16, so the XML declaration names utf-16 even when the string
                // is later stored as UTF-8; reading back through a StringReader ignores that
                // declaration, so round trips still work.
                text = sww.ToString();
            }

            return text;
        }

        /// <summary>
        /// The t argument is not read; a new T is built from Text, and XML whose root does not
        /// match T makes XmlSerializer throw an InvalidOperationException.
        /// </summary>
        public T Deserialize<T>(T t, string Text)
        {
            XmlSerializer xsSubmit = new XmlSerializer(typeof(T));
            StringReader reader = new StringReader(Text);
            XmlReader xmlreader = XmlReader.Create(reader);
            var returnObject = xsSubmit.Deserialize(xmlreader);


            return (T)returnObject;
        }

        internal static ISerializer Create()
        {
            return _instance;
        }
    }

 
   
}
