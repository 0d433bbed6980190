/*
 * Validates XML against an XSD by reading it to the end through a schema-validating XmlReader.
 * Rather than stopping at the first problem, every warning and error goes to
 * xmlSettingsValidationEventHandler, which appends it to the static ErroValidadorXML. That text is
 * cleared just before each read; if it is non-empty afterwards, it is thrown as
 * SchemaXmlException. Validar(string, string) checks a file, while Validar and ValidarV4 serialize
 * a note and check it against nfe_v3.10.xsd or nfe_v4.00.xsd in the configured schema folder.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using AlbeLix.Nfe.Parametros;

namespace AlbeLix.Nfe.Util
{
    public class ValidadorSchemaXml
    {

        #region Atributo
        //armazenará errors de validação
        private static string ErroValidadorXML;
        #endregion

        #region Métodos
        /// <summary>
        /// arquivoXML and schemaXML are paths or URIs, read by XmlReader.Create and
        /// XmlSchemaSet.Add.
        /// </summary>
        public static void Validar(string arquivoXML, string schemaXML)
        {
            try
            {
                //parametros de validacao
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.ValidationType = ValidationType.Schema;
                // A null target namespace takes the namespace declared in the schema itself.
                settings.Schemas.Add(null, schemaXML);
                // With a handler attached, validation problems are reported through it instead of
                // being thrown by the reader.
                settings.ValidationEventHandler += new ValidationEventHandler(xmlSettingsValidationEventHandler);

                //ler xml a partir arquivo xml
                XmlReader reader = XmlReader.Create(arquivoXML, settings);

                //ler xml funcao so pra validar
                ErroValidadorXML = string.Empty;
                // Reading every node is what drives validation; the content itself is discarded.
                while (reader.Read()) { }
                reader.Close();

                //se existem erros, lancar excecao
                if (!string.IsNullOrEmpty(ErroValidadorXML))
                    throw new SchemaXmlException(ErroValidadorXML);
            }
            catch (SchemaXmlException e)
            {
                // Both catch blocks pass the exception on to the caller, so schema errors and I/O
                // or parse errors all reach it.
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// NfeAutorizacao.autorizar calls this for each note before sending.
        /// </summary>
        public static void Validar(Schema310.TNFe nfe)
        {
            NfeParametros parametros = NfeParametros.getInstance();

            string arquivoSchema = parametros.LocalSchemas + "\\nfe_v3.10.xsd";

            // A missing schema file fails fast with FileNotFoundException, before the note is
            // serialized.
            if (!File.Exists(arquivoSchema))
                throw new FileNotFoundException(String.Format("Arquivo de schema: {0} para validar a NF-e não foi encontrado", arquivoSchema));

            try
            {
                // The note is validated in the XML form that XmlSerializer produces, with the xsi
                // and xsd namespace declarations removed.
                XmlNode xml = Serializacao.serializar(nfe);

                //parametros de validacao
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.ValidationType = ValidationType.Schema;
                settings.Schemas.Add(null, arquivoSchema);
                settings.ValidationEventHandler += new ValidationEventHandler(xmlSettingsValidationEventHandler);

                //ler xml a partir arquivo xml
                using (TextReader tr = new StringReader(xml.OuterXml))
                {
                    // The reader wraps a StringReader over the serialized text, so nothing is
                    // written to disk.
                    XmlReader reader = XmlReader.Create(tr, settings);
                    //ler xml funcao so pra validar
                    ErroValidadorXML = string.Empty;
                    while (reader.Read()) { }
                    reader.Close();
                }

                //se existem erros, lancar excecao
                if (!string.IsNullOrEmpty(ErroValidadorXML))
                    throw new SchemaXmlException(ErroValidadorXML);
            }
            catch (SchemaXmlException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same as Validar(TNFe), but for Schema400 notes against nfe_v4.00.xsd.
        /// </summary>
        public static void ValidarV4(Schema400.TNFe nfe)
        {
            NfeParametros parametros = NfeParametros.getInstance();

            string arquivoSchema = parametros.LocalSchemas + "\\nfe_v4.00.xsd";

            if (!File.Exists(arquivoSchema))
                throw new FileNotFoundException(String.Format("Arquivo de schema: {0} para validar a NF-e não foi encontrado", arquivoSchema));

            try
            {
                XmlNode xml = Serializacao.serializar(nfe);

                //parametros de validacao
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.ValidationType = ValidationType.Schema;
                settings.Schemas.Add(null, arquivoSchema);
                settings.ValidationEventHandler += new ValidationEventHandler(xmlSettingsValidationEventHandler);

                //ler xml a partir arquivo xml
                using (TextReader tr = new StringReader(xml.OuterXml))
                {
                    XmlReader reader = XmlReader.Create(tr, settings);
                    //ler xml funcao so pra validar
                    ErroValidadorXML = string.Empty;
                    while (reader.Read()) { }
                    reader.Close();
                }

                //se existem erros, lancar excecao
                if (!string.IsNullOrEmpty(ErroValidadorXML))
                    throw new SchemaXmlException(ErroValidadorXML);
            }
            catch (SchemaXmlException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        //trata erros e avisos de validacao
        private static void xmlSettingsValidationEventHandler(object sender, ValidationEventArgs e)
        {
            // Warnings are prefixed "Cuidado:" and errors "ERRO:". Either one makes the text
            // non-empty, so a warning alone also makes validation throw.
            if (e.Severity == XmlSeverityType.Warning)
                ErroValidadorXML += "Cuidado: \r\n" + e.Message + "\r\n";
            else if (e.Severity == XmlSeverityType.Error)
                ErroValidadorXML += "ERRO: \r\n" + e.Message + "\r\n";
            else
                ErroValidadorXML += "ERRO: \r\n" + e.Message + "\r\n";
        }
        #endregion

    }

}
