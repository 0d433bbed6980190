/*
 * Sends a cancellation event for an authorized Nfe and files the outcome. Each cancel method
 * builds a one-event batch, then serializes the event alone and signs its infEvento element with
 * the configured certificate. It embeds that signature back into the event, serializes the whole
 * batch and posts it through executar or executarV4. The first event result in the reply decides
 * the outcome. When the status is accepted, the sent event and its result are saved together as a
 * procEvento file in the cancelled folder, and the authorized invoice file is moved beside it.
 * getCodigoUf and getAmbiente turn the configuration into the event schema's enum values.
 */
using AlbeLix.Nfe.Parametros;
using AlbeLix.Nfe.SchemaEventoCanc100;
using System;
using System.IO;
using System.Xml;

namespace AlbeLix.Nfe.Services
{
    public class NfeEventoCancelamento : NfeServiceCore
    {

        /// <summary>
        /// The arguments go into the event as given: data becomes dhEvento and
        /// numProtocoloAutorizacao becomes the nProt being cancelled. The batch's CodigoStatus and
        /// Motivo are returned even when no event result comes back; in that case Autorizado stays
        /// false and ArquivoXml stays null.
        /// </summary>
        public NfeEventoCancelamentoRetorno cancelar(string chaveNfe,string numProtocoloAutorizacao, DateTime data, string justificativa)
        {

            // The version read here is written into the batch, into the event and, on success,
            // into the procEvento, so all three carry the same value.
            servicoVersao = parametros.getVersaoServico(NfeServicoEnum.RECEPCAO_EVENTO);

            // The event Id is the fixed prefix for event type 110111, then the access key, then
            // the two-digit sequence 01, which matches nSeqEvento "1". A 44-character key gives an
            // Id of 8 + 44 + 2 = 54 characters.
            string id = "ID110111" + chaveNfe + "01";

            TEnvEvento envEvento = new TEnvEvento();
            envEvento.versao = servicoVersao.Versao;
            // The batch id is the local time to the second, for example 20190315103000, so two
            // calls within the same second send the same idLote.
            envEvento.idLote = DateTime.Now.ToString("yyyyMMddHHmmss");
            envEvento.evento = new TEvento[1];
            envEvento.evento[0] = new TEvento();
            envEvento.evento[0].versao = servicoVersao.Versao;
            envEvento.evento[0].infEvento = new TEventoInfEvento();
            envEvento.evento[0].infEvento.Id = id;
            envEvento.evento[0].infEvento.cOrgao = getCodigoUf();
            envEvento.evento[0].infEvento.tpAmb = getAmbiente();
            envEvento.evento[0].infEvento.ItemElementName = ItemChoiceType.CNPJ;
            envEvento.evento[0].infEvento.Item = parametros.CNPJ;
            envEvento.evento[0].infEvento.chNFe = chaveNfe;
            // The colons are quoted so they stay literal whatever the culture's time separator is,
            // and zzz adds the UTC offset with its colon. For example, 15 March 2019 10:30:00 at
            // UTC-3 becomes 2019-03-15T10:30:00-03:00.
            envEvento.evento[0].infEvento.dhEvento = data.ToString("yyyy-MM-ddTHH':'mm':'sszzz");
            envEvento.evento[0].infEvento.tpEvento = TEventoInfEventoTpEvento.Item110111;
            envEvento.evento[0].infEvento.nSeqEvento = "1";
            envEvento.evento[0].infEvento.verEvento = TEventoInfEventoVerEvento.Item100;
            envEvento.evento[0].infEvento.detEvento = new TEventoInfEventoDetEvento();
            envEvento.evento[0].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.Cancelamento;
            envEvento.evento[0].infEvento.detEvento.versao = TEventoInfEventoDetEventoVersao.Item100;
            envEvento.evento[0].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.Cancelamento;
            envEvento.evento[0].infEvento.detEvento.nProt = numProtocoloAutorizacao;
            envEvento.evento[0].infEvento.detEvento.xJust = justificativa;

            
            // Only the single event is serialized for signing, because the signature covers its
            // infEvento element and not the batch.
            XmlNode envioXml = Util.Serializacao.serializar(envEvento.evento[0]);

            Util.AssinaturaDigital ad = new Util.AssinaturaDigital();
            ad.assinar(envioXml.OuterXml, "infEvento", parametros.Certificado);

            // Takes the second child of the signed document's root, the Signature placed after
            // infEvento, and turns it back into an object on the event. If the signed layout puts
            // another node at that position, that node is deserialized instead. No event field
            // should change after this point, or the content that was signed and the content that
            // is sent will differ.
            envEvento.evento[0].Signature = (SignatureType)Util.Serializacao.deserializar(ad.XmlDocumentoAssinado.ChildNodes[0].ChildNodes[1], typeof(SignatureType));

            // The batch is serialized only now, so the event inside it already carries the
            // attached signature.
            XmlNode xmlNode = Util.Serializacao.serializar(envEvento);

            string pathArquivo = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Fabrikam Software";

            // Writes the whole outgoing batch to a fixed file under the user's application data
            // folder, overwriting it on every call; the NFeTemp folder is created when missing.
            Directory.CreateDirectory(pathArquivo + "\\NFeTemp");
            File.WriteAllText(pathArquivo + "\\NFeTemp\\NFe_teste.xml", xmlNode.OuterXml);

            string xmlRetorno = executar(xmlNode.OuterXml);
            
            XmlNode retornoXml = extrairRespostaXml(xmlRetorno);

            TRetEnvEvento retEnvEvento = (TRetEnvEvento)Util.Serializacao.deserializar(retornoXml, typeof(TRetEnvEvento));

            NfeEventoCancelamentoRetorno retorno = new NfeEventoCancelamentoRetorno();
            retorno.CodigoStatus = retEnvEvento.cStat;
            retorno.Motivo = retEnvEvento.xMotivo;

            // Only the first event result is read. When the list is missing or empty, the result
            // carries just the batch status.
            if (retEnvEvento.retEvento != null && retEnvEvento.retEvento.Length > 0)
            {
                TRetEvento tRetEvento = retEnvEvento.retEvento[0];
                string cStatCancelamento = tRetEvento.infEvento.cStat;
                // Status codes 135, 136 and 155 all count as accepted, and only 155 also sets
                // ForaPrazo. Any other code leaves Autorizado false, and nothing is written to
                // disk.
                retorno.Autorizado = cStatCancelamento == "135" || cStatCancelamento == "136"||cStatCancelamento == "155";
                retorno.ForaPrazo = cStatCancelamento == "155";
                retorno.CodigoRespostaCancelamento = cStatCancelamento;
                retorno.DescricaoRespostaCancelamento = tRetEvento.infEvento.xMotivo;
                retorno.NumProtocolo = tRetEvento.infEvento.nProt;
                retorno.EmailDestinatario = tRetEvento.infEvento.emailDest;
                retorno.DataHora = tRetEvento.infEvento.dhRegEvento;


                if (retorno.Autorizado)
                {
                    // The procEvento pairs the signed event, exactly as sent, with the service's
                    // result for it, and it is stored as the cancellation record.
                    TProcEvento procEvento = new TProcEvento();
                    procEvento.versao = servicoVersao.Versao;
                    procEvento.evento = envEvento.evento[0];
                    procEvento.retEvento = tRetEvento;

                    // The access key holds the two-digit year at positions 2–3 and the month at
                    // 4–5, so a key starting "351903" gives the folder of March 2019 (the month
                    // goes to getDiretorio's mes). A key that is too short or not numeric throws here.
                    var uf = Int32.Parse(chaveNfe.Substring(4, 2));
                    var ano = Int32.Parse(chaveNfe.Substring(2, 2));
                    // Adding 2000 maps the two digits into the range 2000–2099, so 19 becomes
                    // 2019.
                    ano = ano + 2000;

                    XmlNode xmlNodeProcEvento = Util.Serializacao.serializar(procEvento);

                    // The procEvento file is written before the authorized file is moved. If the
                    // move fails, the record stays on disk, but the exception means no result is
                    // returned.
                    string pathNfeEnvioCancelamento = NfeDiretorios.getDiretorio(DiretorioEnum.NFE_CANCELADAS, uf, ano);
                    string arquivoCancelamento = pathNfeEnvioCancelamento + "\\" + chaveNfe + "_110111-procEventoNFe.xml";
                    gravarArquivo(arquivoCancelamento, xmlNodeProcEvento.OuterXml);
                    retorno.ArquivoXml = arquivoCancelamento;

                    string pathNfeEnvioCancelar = NfeDiretorios.getDiretorio(DiretorioEnum.NFE_AUTORIZADAS, uf, ano);
                    string arquivoAutorizada = pathNfeEnvioCancelar + "\\" + chaveNfe + "-procNfe.xml";
                    // The authorized file, named after the key plus -procNfe.xml, is moved only if
                    // it exists, and it keeps its name. File.Move throws if a file with that name
                    // is already in the cancelled folder, for example when the same key is
                    // cancelled twice.
                    if (File.Exists(arquivoAutorizada))
                    {
                        FileInfo fileInfo = new FileInfo(arquivoAutorizada);
                        File.Move(arquivoAutorizada, pathNfeEnvioCancelamento + "\\" + fileInfo.Name);
                    }
                }
            }
            return retorno;

        }
/// <summary>
/// Follows the same steps and result handling as cancelar, but sends the batch through executarV4
/// and writes no copy to the temporary folder.
/// </summary>
public NfeEventoCancelamentoRetorno cancelarV4(string chaveNfe,string numProtocoloAutorizacao, DateTime data, string justificativa)
        {

            servicoVersao = parametros.getVersaoServico(NfeServicoEnum.RECEPCAO_EVENTO);

            string id = "ID110111" + chaveNfe + "01";

            TEnvEvento envEvento = new TEnvEvento();
            envEvento.versao = servicoVersao.Versao;
            envEvento.idLote = DateTime.Now.ToString("yyyyMMddHHmmss");
            envEvento.evento = new TEvento[1];
            envEvento.evento[0] = new TEvento();
            envEvento.evento[0].versao = servicoVersao.Versao;
            envEvento.evento[0].infEvento = new TEventoInfEvento();
            envEvento.evento[0].infEvento.Id = id;
            envEvento.evento[0].infEvento.cOrgao = getCodigoUf();
            envEvento.evento[0].infEvento.tpAmb = getAmbiente();
            envEvento.evento[0].infEvento.ItemElementName = ItemChoiceType.CNPJ;
            envEvento.evento[0].infEvento.Item = parametros.CNPJ;
            envEvento.evento[0].infEvento.chNFe = chaveNfe;
            envEvento.evento[0].infEvento.dhEvento = data.ToString("yyyy-MM-ddTHH':'mm':'sszzz");
            envEvento.evento[0].infEvento.tpEvento = TEventoInfEventoTpEvento.Item110111;
            envEvento.evento[0].infEvento.nSeqEvento = "1";
            envEvento.evento[0].infEvento.verEvento = TEventoInfEventoVerEvento.Item100;
            envEvento.evento[0].infEvento.detEvento = new TEventoInfEventoDetEvento();
            envEvento.evento[0].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.Cancelamento;
            envEvento.evento[0].infEvento.detEvento.versao = TEventoInfEventoDetEventoVersao.Item100;
            envEvento.evento[0].infEvento.detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.Cancelamento;
            envEvento.evento[0].infEvento.detEvento.nProt = numProtocoloAutorizacao;
            envEvento.evento[0].infEvento.detEvento.xJust = justificativa;

            
            XmlNode envioXml = Util.Serializacao.serializar(envEvento.evento[0]);

            Util.AssinaturaDigital ad = new Util.AssinaturaDigital();
            ad.assinar(envioXml.OuterXml, "infEvento", parametros.Certificado);

            envEvento.evento[0].Signature = (SignatureType)Util.Serializacao.deserializar(ad.XmlDocumentoAssinado.ChildNodes[0].ChildNodes[1], typeof(SignatureType));

            XmlNode xmlNode = Util.Serializacao.serializar(envEvento);

            

            string xmlRetorno = executarV4(xmlNode.OuterXml);
            
            XmlNode retornoXml = extrairRespostaXml(xmlRetorno);

            TRetEnvEvento retEnvEvento = (TRetEnvEvento)Util.Serializacao.deserializar(retornoXml, typeof(TRetEnvEvento));

            NfeEventoCancelamentoRetorno retorno = new NfeEventoCancelamentoRetorno();
            retorno.CodigoStatus = retEnvEvento.cStat;
            retorno.Motivo = retEnvEvento.xMotivo;

            if (retEnvEvento.retEvento != null && retEnvEvento.retEvento.Length > 0)
            {
                TRetEvento tRetEvento = retEnvEvento.retEvento[0];
                string cStatCancelamento = tRetEvento.infEvento.cStat;
                retorno.Autorizado = cStatCancelamento == "135" || cStatCancelamento == "136"||cStatCancelamento == "155";
                retorno.ForaPrazo = cStatCancelamento == "155";
                retorno.CodigoRespostaCancelamento = cStatCancelamento;
                retorno.DescricaoRespostaCancelamento = tRetEvento.infEvento.xMotivo;
                retorno.NumProtocolo = tRetEvento.infEvento.nProt;
                retorno.EmailDestinatario = tRetEvento.infEvento.emailDest;
                retorno.DataHora = tRetEvento.infEvento.dhRegEvento;


                if (retorno.Autorizado)
                {
                    TProcEvento procEvento = new TProcEvento();
                    procEvento.versao = servicoVersao.Versao;
                    procEvento.evento = envEvento.evento[0];
                    procEvento.retEvento = tRetEvento;

                    var uf = Int32.Parse(chaveNfe.Substring(4, 2));
                    var ano = Int32.Parse(chaveNfe.Substring(2, 2));
                    ano = ano + 2000;

                    XmlNode xmlNodeProcEvento = Util.Serializacao.serializar(procEvento);

                    string pathNfeEnvioCancelamento = NfeDiretorios.getDiretorio(DiretorioEnum.NFE_CANCELADAS, uf, ano);
                    string arquivoCancelamento = pathNfeEnvioCancelamento + "\\" + chaveNfe + "_110111-procEventoNFe.xml";
                    gravarArquivo(arquivoCancelamento, xmlNodeProcEvento.OuterXml);
                    retorno.ArquivoXml = arquivoCancelamento;

                    string pathNfeEnvioCancelar = NfeDiretorios.getDiretorio(DiretorioEnum.NFE_AUTORIZADAS, uf, ano);
                    string arquivoAutorizada = pathNfeEnvioCancelar + "\\" + chaveNfe + "-procNfe.xml";
                    if (File.Exists(arquivoAutorizada))
                    {
                        FileInfo fileInfo = new FileInfo(arquivoAutorizada);
                        File.Move(arquivoAutorizada, pathNfeEnvioCancelamento + "\\" + fileInfo.Name);
                    }
                }
            }
            return retorno;

        }

        /// <summary>
        /// Returns Item35 when CodigoUf is the empty string. Otherwise it appends the code to
        /// "Item", so "41" gives Item41, and a code with no matching member makes Enum.Parse throw
        /// ArgumentException.
        /// </summary>
        private TCOrgaoIBGE getCodigoUf()
        {
            TCOrgaoIBGE enumAux = TCOrgaoIBGE.Item35;

            if (parametros.CodigoUf != string.Empty)
            {
                enumAux = (TCOrgaoIBGE)Enum.Parse(typeof(TCOrgaoIBGE), "Item" + parametros.CodigoUf);
            }


            return enumAux;
        }

        /// <summary>
        /// Maps PRODUCAO to Item1 and HOMOLOGACAO to Item2; any other Ambiente value keeps the
        /// Item1 default.
        /// </summary>
        protected TAmb getAmbiente()
        {
            TAmb tEnum = TAmb.Item1;
            switch (parametros.Ambiente)
            {
                case AmbienteNfeEnum.PRODUCAO:
                    tEnum = TAmb.Item1;
                    break;

                case AmbienteNfeEnum.HOMOLOGACAO:
                    tEnum = TAmb.Item2;
                    break;
            }

            return tEnum;
        }
    }
}
