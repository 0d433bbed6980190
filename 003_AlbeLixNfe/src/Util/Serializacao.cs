using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;


namespace AlbeLix.Nfe.Util
{
    /// <summary>
    /// Converts objects to and from XML nodes with XmlSerializer.
    /// </summary>
    public class Serializacao
    {
        public static XmlNode serializar(Object obj)
        {
            if (obj == null) throw new ArgumentNullException("Argument cannot be null");

            XmlNode node = null;
            XmlSerializer serializer = new XmlSerializer(obj.GetType());

            using (MemoryStream ms = new MemoryStream())
            {
                //Serializa o Objeto para um MemoryStream
                try
                {
                    serializer.Serialize(ms, obj);
                }                
                catch(InvalidOperationException)
                {
                    // Returns null instead of throwing when the type cannot be serialized; callers
                    // reading OuterXml would then fail.
                    return null;
                }

                ms.Position = 0;

                //Cria um XMLDocument apartir do MemoryStream
                XmlDocument doc = new XmlDocument();
                doc.Load(ms);
                node = doc.DocumentElement;
            }

            // Removes the default schema namespace declarations that XmlSerializer adds, keeping
            // the output as the schemas expect.
            node.Attributes.RemoveNamedItem("xmlns:xsi");
            node.Attributes.RemoveNamedItem("xmlns:xsd");

            return node;
        }       

        /// <summary>
        /// Deserializa um XmlNode para o tipo desejádo
        /// http://stackoverflow.com/questions/1462556/deserialize-xml-into-object?rq=1
        /// </summary>
        /// <param name="node"></param>
        /// <param name="objectType"></param>
        /// <returns></returns>
        public static object deserializar(XmlNode node, System.Type objectType)
        {
            if (node == null) throw new ArgumentNullException("Argument cannot be null");

            XmlSerializer serializer = new XmlSerializer(objectType);

            using (MemoryStream ms = new MemoryStream())
            {                                
                //Cria um XmlDocument e carrega o node para dentro dele
                XmlDocument doc = new XmlDocument();
                // The node is imported into a new document so it can be saved and read as a
                // complete stream.
                doc.AppendChild(doc.ImportNode(node, true));
                doc.Save(ms);
                ms.Position = 0;

                XmlReaderSettings defaultSetting = new XmlReaderSettings();            

                //Carrega o MemoryStream para o XmlRead
                XmlReader sr = XmlReader.Create(ms);

                // On failure the deserialization error is passed on to the caller.
                //Efetua a deserialização do xml
                return serializer.Deserialize(sr);
            }
        }

    }
}
