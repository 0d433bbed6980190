using System;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Security.Cryptography.Xml;

namespace AlbeLix.Nfe.Util
{
    /// <summary>
    /// Signs one element of an XML message with an X509 certificate and reports the outcome as a
    /// status code plus a message in msgResultado.
    /// </summary>
    public class AssinaturaDigital
    {

        public XmlDocument XmlDocumentoAssinado { get; private set; }

        public string msgResultado { get; private set; }

        /// <summary>
        /// Método responsável pelo assinamento das mensagens a serem enviadas para o webService.
        /// ATENÇÃO: a tag de assinatura deve ser única na mensagem; a mensagem de ENVIO e 
        /// CONSULTA do LOTE, deve assinada separadamente. 
        /// </summary>
        /// <param name="XMLString"> conteúdo que será assinado</param>
        /// <param name="RefUri"> Nome da tag que será assinada (deve ser única)</param>
        /// <param name="X509Cert">Certificado Digital</param>
        /// <returns>0: Assinatura realizada com sucesso
        /// !=0: Erro no processo  de assinatura</returns>

        /*CABEÇALHO DO RETORNO

            0 - Assinatura realizada com sucesso
            1 - Erro: Problema ao acessar o certificado digital
            3 - Erro: XML mal formado
            4 - Erro: A tag de assinatura não existe
            5 - Erro: A tag de assinatura não é unica
            7 - Erro: Ao assinar o documento*/

        public int assinar(string XMLString, string RefUri, X509Certificate2 X509Cert)
        {
            // Status codes follow the header above: 0 success, 1 certificate, 3 malformed XML, 4
            // tag missing, 5 tag repeated, 7 signing failure.
            int estatus = 0;
            msgResultado = "Assinatura realizada com sucesso";
            try
            {
                // Reading the key algorithm first makes an unusable certificate, including a null
                // one, fail here with status 1 before any XML work.
                string mi = X509Cert.GetKeyAlgorithm().ToString();                

                XmlDocument _xmldoc = new XmlDocument();
                _xmldoc.PreserveWhitespace = false;

                try
                {
                    _xmldoc.LoadXml(XMLString);
                    // The tag name must occur exactly once, since the signature reference points
                    // to a single element.
                    int qtdeRefUri = _xmldoc.GetElementsByTagName(RefUri).Count;
                    if(qtdeRefUri == 0)
                    {
                        estatus = 4;                        
                        msgResultado = "A tag de assinatura " + RefUri.Trim() + " inexiste";
                    }
                    else if(qtdeRefUri > 1)
                    {
                        estatus = 5;
                        msgResultado = "A tag de assinatura " + RefUri.Trim() + " não é unica";
                    }
                    else
                    {
                        try
                        {
                            SignedXml signedXml = new SignedXml(_xmldoc);

                            signedXml.SigningKey = X509Cert.PrivateKey;

                            Reference reference = new Reference();

                            // Only an attribute named exactly "Id" sets the reference URI; without
                            // it the URI stays unset and the reference covers the whole document.
                            XmlAttributeCollection _Uri = _xmldoc.GetElementsByTagName(RefUri).Item(0).Attributes;

                            foreach (XmlAttribute _atributo in _Uri)
                            {
                                if (_atributo.Name == "Id")
                                    reference.Uri = "#" + _atributo.InnerText;
                            }

                            // The enveloped transform excludes the Signature element from the
                            // digest, so appending it to the document later does not invalidate
                            // the signature.
                            XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();

                            reference.AddTransform(env);

                            XmlDsigC14NTransform c14 = new XmlDsigC14NTransform();
                            reference.AddTransform(c14);

                            signedXml.AddReference(reference);

                            KeyInfo keyInfo = new KeyInfo();


                            keyInfo.AddClause(new KeyInfoX509Data(X509Cert));

                            signedXml.KeyInfo = keyInfo;

                            // Fails with status 7 if the certificate has no usable private key.
                            signedXml.ComputeSignature();

                            XmlElement xmlDigitalSignature = signedXml.GetXml();

                            // The signature is appended to the document root, not inside the
                            // signed element.
                            _xmldoc.DocumentElement.AppendChild(_xmldoc.ImportNode(xmlDigitalSignature, true));

                            // The new document created here is replaced on the next line; the
                            // property ends up holding the signed document itself.
                            this.XmlDocumentoAssinado = new XmlDocument();
                            this.XmlDocumentoAssinado.PreserveWhitespace = false;
                            this.XmlDocumentoAssinado = _xmldoc;
                        }
                        catch (Exception e)
                        {
                            estatus = 7;                        
                            msgResultado = "Erro: Ao assinar o documento - " + e.Message;
                        }
                    }
                }                
                catch (Exception e)
                {
                    estatus = 3;
                    msgResultado = "Erro: XML mal formado - " + e.Message;
                }
            }
            catch (Exception e)
            {
                estatus = 1;
                msgResultado = "Erro: Problema ao acessar o certificado digital " + e.Message;
            }
            return estatus;
        }
    }
}
