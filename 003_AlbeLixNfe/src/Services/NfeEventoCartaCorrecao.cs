/*
 * Builds, signs and sends one correction-letter event for an NF-e, maps the reply into
 * NfeEventoCartaCorrecaoRetorno and, when the event status is accepted, writes the signed event
 * paired with its result to disk. Both public methods take the same path: store the
 * event-reception version in the inherited servicoVersao, fill a TEnvEvento envelope, sign its
 * single event, pass the serialized envelope to executar and deserialize the reply as
 * TRetEnvEvento. They differ only in where the month and year of the output folder come from: the
 * access key in enviarCartaCorrecao, the returned registration time in enviarCartaCorrecao_V4.
 */
using AlbeLix.Nfe;
using AlbeLix.Nfe.Parametros;
using AlbeLix.Nfe.SchemaEventoCCe100;
using AlbeLix.Nfe.Util;
using System.Xml;


namespace AlbeLix.Nfe.Services
{
    /// <summary>
    /// Carta de Correcao de Nota Fiscal
    /// </summary>
    public class NfeEventoCartaCorrecao : NfeServiceCore
    {
        /// <summary>
        /// Carta de Correcao de Nota Fiscal
        /// </summary>
        /// <param name="chaveNfe">Chave da NFe</param>
        /// <param name="sequencia">Sequencia de correcao</param>
        /// <param name="data">Data da correcao</param>
        /// <param name="correcao">descricao da correcao</param>
        /// <returns></returns>
		public NfeEventoCartaCorrecaoRetorno enviarCartaCorrecao(string chaveNfe, int sequencia, System.DateTime data, string correcao)
        {
            servicoVersao = parametros.getVersaoServico(NfeServicoEnum.RECEPCAO_EVENTO);

            // The Id joins the prefix, the event type code matching tpEvento below, the key and
            // the sequence padded to two digits, so sequencia 3 gives ID110110, the key, then 03.
            string id = "ID" + "110110" + chaveNfe + sequencia.ToString("00");

            TEnvEvento eventoNFe = new TEnvEvento();
            eventoNFe.versao = servicoVersao.Versao;
            // The lot id is the local time to the second as 14 digits.
            eventoNFe.idLote = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            // The envelope holds exactly one event, and signing, response handling and the saved
            // record all address index 0.
            eventoNFe.evento = new TEvento[1];
            eventoNFe.evento[0] = new TEvento();
            eventoNFe.evento[0].versao = servicoVersao.Versao;
            eventoNFe.evento[0].infEvento = new TEventoInfEvento();
            eventoNFe.evento[0].infEvento.Id = id;
            eventoNFe.evento[0].infEvento.cOrgao = getCodigoUf();
            eventoNFe.evento[0].infEvento.tpAmb = getAmbiente();
            eventoNFe.evento[0].infEvento.ItemElementName = SchemaEventoCCe100.ItemChoiceType.CNPJ;
            // ItemElementName selects the CNPJ choice, so Item is written as a CNPJ element.
            eventoNFe.evento[0].infEvento.Item = parametros.CNPJ; // CNPJ
            eventoNFe.evento[0].infEvento.chNFe = chaveNfe;
            // With a DateTime, zzz appends the machine's UTC offset as ±hh:mm, so the timestamp
            // always carries a zone.
            eventoNFe.evento[0].infEvento.dhEvento = data.ToString("yyyy-MM-ddTHH':'mm':'sszzz");
			eventoNFe.evento[0].infEvento.tpEvento = SchemaEventoCCe100.TEventoInfEventoTpEvento.Item110110;
            // nSeqEvento is unpadded while the Id pads to two digits: 3 is written as "3" here and
            // "03" there.
            eventoNFe.evento[0].infEvento.nSeqEvento = sequencia.ToString();
			eventoNFe.evento[0].infEvento.verEvento = SchemaEventoCCe100.TEventoInfEventoVerEvento.Item100;
            eventoNFe.evento[0].infEvento.detEvento = new TEventoInfEventoDetEvento();
			eventoNFe.evento[0].infEvento.detEvento.versao = SchemaEventoCCe100.TEventoInfEventoDetEventoVersao.Item100;
			eventoNFe.evento[0].infEvento.detEvento.descEvento = SchemaEventoCCe100.TEventoInfEventoDetEventoDescEvento.CartadeCorrecao;
            // The correction text is passed through as given, with no length or content check
            // here.
            eventoNFe.evento[0].infEvento.detEvento.xCorrecao = correcao;
			eventoNFe.evento[0].infEvento.detEvento.xCondUso = SchemaEventoCCe100.TEventoInfEventoDetEventoXCondUso.ACartadeCorrecaoedisciplinadapeloparagrafo1oAdoart7odoConvenioSNde15dedezembrode1970epodeserutilizadapararegularizacaodeerroocorridonaemissaodedocumentofiscaldesdequeoerronaoestejarelacionadocomIasvariaveisquedeterminamovalordoimpostotaiscomobasedecalculoaliquotadiferencadeprecoquantidadevalordaoperacaooudaprestacaoIIacorrecaodedadoscadastraisqueimpliquemudancadoremetenteoudodestinatarioIIIadatadeemissaooudesaida;
			
            //Assina a mensagem
            XmlNode nodeEvento = Serializacao.serializar(eventoNFe.evento[0]);
            // Only the single event is signed, over its infEvento element, so every infEvento
            // field must be set before this point; a change made afterwards would not be covered
            // by the signature.
            AssinaturaDigital ad = new AssinaturaDigital();
            ad.assinar(nodeEvento.OuterXml, "infEvento", parametros.Certificado);
            // The second child of the signed document's first node is read back as SignatureType
            // and attached, so the envelope serialized next carries the signature.
            eventoNFe.evento[0].Signature = (SignatureType)Serializacao.deserializar(ad.XmlDocumentoAssinado.ChildNodes[0].ChildNodes[1], typeof(SignatureType));

            // enviar
            XmlNode nodeEventoNFe = Serializacao.serializar(eventoNFe);
            // executar returns the raw reply text, and extrairRespostaXml yields the node that is
            // deserialized as TRetEnvEvento.
            string xmlEventoNFe = executar(nodeEventoNFe.OuterXml);
            XmlNode nodeRetorno = extrairRespostaXml(xmlEventoNFe);
            TRetEnvEvento evento = (TRetEnvEvento)Serializacao.deserializar(nodeRetorno, typeof(TRetEnvEvento));

            NfeEventoCartaCorrecaoRetorno retorno = new NfeEventoCartaCorrecaoRetorno();
            // CodigoStatus and Motivo describe the lot as a whole; the per-event result is read
            // below.
            retorno.CodigoStatus = evento.cStat;
            retorno.Motivo = evento.xMotivo;
			

            // Without any retEvento only the lot fields are set, Autorizado keeps its default
            // false and nothing is written.
            if (evento.retEvento != null && evento.retEvento.Length > 0)
            {
                // Only the first result is read, matching the single event sent.
                SchemaEventoCCe100.TretEvento retEvento = evento.retEvento[0];

                // Three event status codes count as accepted; any other leaves Autorizado false
                // and skips saving, though its code and text are still returned.
                string cStat = retEvento.infEvento.cStat;
                // Evento registrado e vinculado a NF-e
                // Evento registrado
                retorno.Autorizado = (cStat == "135" || cStat == "136" || cStat == "155");
                retorno.CodigoRespostaCartaCorrecao = retEvento.infEvento.cStat;
                retorno.DescricaoRespostaCartaCorrecao = retEvento.infEvento.xMotivo;
                retorno.NumProtocolo = retEvento.infEvento.nProt;
                retorno.EmailDestinatario = retEvento.infEvento.emailDest;
                // DataHora keeps the raw registration time string; enviarCartaCorrecao_V4 parses
                // it to pick the folder.
                retorno.DataHora = retEvento.infEvento.dhRegEvento;

                if (retorno.Autorizado)
                {
                    // The saved record pairs the signed event with its returned result under the
                    // same version.
                    TProcEvento procEvento = new TProcEvento();
                    procEvento.versao = servicoVersao.Versao;
                    procEvento.evento = eventoNFe.evento[0];
                    procEvento.retEvento = retEvento;

                    // The folder comes from the access key: indices 4-5 give the month and indices
                    // 2-3 the two-digit year, so "07" there gives ano 7 + 2000 = 2007. Non-digits
                    // in those places make Int32.Parse throw.
                    int mes = System.Int32.Parse(chaveNfe.Substring(4, 2));
                    int ano = System.Int32.Parse(chaveNfe.Substring(2, 2));
                    ano = ano + (2000);

                    // salva a autorizacao protocolada
                    XmlNode nodeProt = Serializacao.serializar(procEvento);

                    string dirProt = NfeDiretorios.getDiretorio(DiretorioEnum.CC_E, mes, ano);
                    // The name holds the key and event type but not the sequence, so each accepted
                    // correction of one key maps to the same path within a folder.
                    string arquivoProt = dirProt + "\\" + chaveNfe + "_110110-procEventoNFe.xml";
                    gravarArquivo(arquivoProt, nodeProt.OuterXml);
                    // ArquivoXml is set only here, after the file has been written.
                    retorno.ArquivoXml = arquivoProt;
                }
            }

            return retorno;
        }
        
        /// <summary>
        /// Same request, signing and response mapping as enviarCartaCorrecao; only the output
        /// folder differs, taking its month and year from the registration time returned by the
        /// service instead of from the access key.
        /// </summary>
        public NfeEventoCartaCorrecaoRetorno enviarCartaCorrecao_V4(string chaveNfe, int sequencia, System.DateTime data, string correcao)
        {
            servicoVersao = parametros.getVersaoServico(NfeServicoEnum.RECEPCAO_EVENTO);

            string id = "ID" + "110110" + chaveNfe + sequencia.ToString("00");

            TEnvEvento eventoNFe = new TEnvEvento();
            eventoNFe.versao = servicoVersao.Versao;
            eventoNFe.idLote = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            eventoNFe.evento = new TEvento[1];
            eventoNFe.evento[0] = new TEvento();
            eventoNFe.evento[0].versao = servicoVersao.Versao;
            eventoNFe.evento[0].infEvento = new TEventoInfEvento();
            eventoNFe.evento[0].infEvento.Id = id;
            eventoNFe.evento[0].infEvento.cOrgao = getCodigoUf();
            eventoNFe.evento[0].infEvento.tpAmb = getAmbiente();
            eventoNFe.evento[0].infEvento.ItemElementName = SchemaEventoCCe100.ItemChoiceType.CNPJ;
            eventoNFe.evento[0].infEvento.Item = parametros.CNPJ; // CNPJ
            eventoNFe.evento[0].infEvento.chNFe = chaveNfe;
            eventoNFe.evento[0].infEvento.dhEvento = data.ToString("yyyy-MM-ddTHH':'mm':'sszzz");
            eventoNFe.evento[0].infEvento.tpEvento = SchemaEventoCCe100.TEventoInfEventoTpEvento.Item110110;
            eventoNFe.evento[0].infEvento.nSeqEvento = sequencia.ToString();
            eventoNFe.evento[0].infEvento.verEvento = SchemaEventoCCe100.TEventoInfEventoVerEvento.Item100;
            eventoNFe.evento[0].infEvento.detEvento = new TEventoInfEventoDetEvento();
            eventoNFe.evento[0].infEvento.detEvento.versao = SchemaEventoCCe100.TEventoInfEventoDetEventoVersao.Item100;
            eventoNFe.evento[0].infEvento.detEvento.descEvento = SchemaEventoCCe100.TEventoInfEventoDetEventoDescEvento.CartadeCorrecao;
            eventoNFe.evento[0].infEvento.detEvento.xCorrecao = correcao;
            eventoNFe.evento[0].infEvento.detEvento.xCondUso = SchemaEventoCCe100.TEventoInfEventoDetEventoXCondUso.ACartadeCorrecaoedisciplinadapeloparagrafo1oAdoart7odoConvenioSNde15dedezembrode1970epodeserutilizadapararegularizacaodeerroocorridonaemissaodedocumentofiscaldesdequeoerronaoestejarelacionadocomIasvariaveisquedeterminamovalordoimpostotaiscomobasedecalculoaliquotadiferencadeprecoquantidadevalordaoperacaooudaprestacaoIIacorrecaodedadoscadastraisqueimpliquemudancadoremetenteoudodestinatarioIIIadatadeemissaooudesaida;

            //Assina a mensagem
            XmlNode nodeEvento = Serializacao.serializar(eventoNFe.evento[0]);
            AssinaturaDigital ad = new AssinaturaDigital();
            ad.assinar(nodeEvento.OuterXml, "infEvento", parametros.Certificado);
            eventoNFe.evento[0].Signature = (SignatureType)Serializacao.deserializar(ad.XmlDocumentoAssinado.ChildNodes[0].ChildNodes[1], typeof(SignatureType));

            // enviar
            XmlNode nodeEventoNFe = Serializacao.serializar(eventoNFe);
            string xmlEventoNFe = executar(nodeEventoNFe.OuterXml);
            XmlNode nodeRetorno = extrairRespostaXml(xmlEventoNFe);
            TRetEnvEvento evento = (TRetEnvEvento)Serializacao.deserializar(nodeRetorno, typeof(TRetEnvEvento));

            NfeEventoCartaCorrecaoRetorno retorno = new NfeEventoCartaCorrecaoRetorno();
            retorno.CodigoStatus = evento.cStat;
            retorno.Motivo = evento.xMotivo;


            if (evento.retEvento != null && evento.retEvento.Length > 0)
            {
                SchemaEventoCCe100.TretEvento retEvento = evento.retEvento[0];

                string cStat = retEvento.infEvento.cStat;
                // Evento registrado e vinculado a NF-e
                // Evento registrado
                retorno.Autorizado = (cStat == "135" || cStat == "136" || cStat == "155");
                retorno.CodigoRespostaCartaCorrecao = retEvento.infEvento.cStat;
                retorno.DescricaoRespostaCartaCorrecao = retEvento.infEvento.xMotivo;
                retorno.NumProtocolo = retEvento.infEvento.nProt;
                retorno.EmailDestinatario = retEvento.infEvento.emailDest;
                retorno.DataHora = retEvento.infEvento.dhRegEvento;

                if (retorno.Autorizado)
                {
                    TProcEvento procEvento = new TProcEvento();
                    procEvento.versao = servicoVersao.Versao;
                    procEvento.evento = eventoNFe.evento[0];
                    procEvento.retEvento = retEvento;

					
					// DateTime.Parse converts a string carrying an offset to the machine's local
					// time, so month and year follow the local clock: month 3 prints as "03" and
					// parses to 3. A null or unparseable DataHora throws here, after retorno is
					// filled but before any file is written.
					int mes = System.Int32.Parse(System.DateTime.Parse(retorno.DataHora).ToString("MM").PadLeft(2, '0'));
					int ano = System.Int32.Parse(System.DateTime.Parse(retorno.DataHora).ToString("yy").PadLeft(2, '0'));
                    ano = ano + (2000);
                    

                    // salva a autorizacao protocolada
                    XmlNode nodeProt = Serializacao.serializar(procEvento);

                    string dirProt = NfeDiretorios.getDiretorio(DiretorioEnum.CC_E, mes, ano);
                    string arquivoProt = dirProt + "\\" + chaveNfe + "_110110-procEventoNFe.xml";
                    gravarArquivo(arquivoProt, nodeProt.OuterXml);
                    retorno.ArquivoXml = arquivoProt;
                }
            }

            return retorno;
        }

        /// <summary>
        /// Empty CodigoUf falls back to Item35; otherwise the member named "Item" plus the code is
        /// chosen, so "41" maps to Item41, and a code with no matching member makes Enum.Parse
        /// throw.
        /// </summary>
        private TCOrgaoIBGE getCodigoUf()
        {
            TCOrgaoIBGE codUF = TCOrgaoIBGE.Item35;
            if (parametros.CodigoUf != string.Empty)
            {
                codUF = (TCOrgaoIBGE)System.Enum.Parse(typeof(TCOrgaoIBGE), "Item" + parametros.CodigoUf);
            }
            return codUF;
        }

        /// <summary>
        /// PRODUCAO maps to Item1 and HOMOLOGACAO to Item2; any other value keeps the Item1
        /// default.
        /// </summary>
        protected TAmb getAmbiente()
        {
            TAmb ambiente = TAmb.Item1;
            switch (parametros.Ambiente)
            {
                case AmbienteNfeEnum.PRODUCAO:
                    ambiente = TAmb.Item1;
                    break;
                case AmbienteNfeEnum.HOMOLOGACAO:
                    ambiente = TAmb.Item2;
                    break;
            }
            return ambiente;
        }
    }

    /// <summary>
    /// Autorizado and ArquivoXml stay false and null unless the event status is accepted; the
    /// per-event fields stay null when the reply has no event result.
    /// </summary>
    public class NfeEventoCartaCorrecaoRetorno
    {
        public bool Autorizado { get; set; }
        public string CodigoStatus { get; set; }
        public string Motivo { get; set; }
        public string CodigoRespostaCartaCorrecao { get; set; }
        public string DescricaoRespostaCartaCorrecao { get; set; }
        public string NumProtocolo { get; set; }
        public string EmailDestinatario { get; set; }
        public string ArquivoXml { get; set; }
        public string DataHora { get; set; }
    }
}
