/*
 * Sends a signed request covering a range of document numbers in one series, with a justification,
 * and maps the TRetInutNFe reply into NfeInutilizacaoRetorno. The request is built as TInutNFe,
 * signed over infInut, stored as a local copy, passed to executar, and its reply is deserialized.
 * When the status is accepted, the request and reply are saved together as a TProcInutNFe.
 * servicoVersao has to be set first, because both the request and the saved record take their
 * version from it.
 */
using AlbeLix.Nfe;
using AlbeLix.Nfe.Parametros;
using AlbeLix.Nfe.Schema310;
using AlbeLix.Nfe.Util;
using System;
using System.Xml;

namespace AlbeLix.Nfe.Services
{
    public class NfeInutilizacao : NfeServiceCore
    {
        /// <summary>
        /// Inutilização de Numeração de NF-e
        /// </summary>
        /// <param name="serie">Número de série da NF-e</param>
        /// <param name="numeroInicial">Número inicial que se deseja inutilizar</param>
        /// <param name="numeroFinal">Número final que se deseja inutilizar</param>
        /// <param name="justificativa">Justificativa para a inutilização</param>
        /// <returns>Retorno da inutilização com status, motivo e protocolo</returns>
		public NfeInutilizacaoRetorno inutilizar(int serie, int numeroInicial, int numeroFinal, string justificativa)
        {            
            // Define a versão
            servicoVersao = parametros.getVersaoServico(NfeServicoEnum.NFE_INUTILIZACAO);

            // Parâmetros
            int ano = DateTime.Today.Year - 2000;

            // The Id joins the state code, the two-digit year from the local clock, the CNPJ, the
            // Modelo enum's numeric value, the series padded to three digits and both numbers
            // padded to nine, so serie 1 from 15 to 20 ends in 001000000015000000020. ano is
            // computed once, so the Id and infInut.ano always agree.
            string id = "ID" 
                       + parametros.CodigoUf 
                        + ano.ToString("00")
						+ parametros.CNPJ
						+ ((int)parametros.Modelo) 
                        + serie.ToString("D3")
						+ numeroInicial.ToString("D9")
						+ numeroFinal.ToString("D9");

            TInutNFe inutNfe = new TInutNFe();
            inutNfe.versao = servicoVersao.Versao;
            //
            // Dados da inutilizacao
            //
            inutNfe.infInut = new TInutNFeInfInut();
            inutNfe.infInut.Id = id;
            inutNfe.infInut.tpAmb = getAmbiente();
            inutNfe.infInut.xServ = TInutNFeInfInutXServ.INUTILIZAR;
            inutNfe.infInut.cUF = getCodigoUf();
            inutNfe.infInut.ano = ano.ToString("00");
            inutNfe.infInut.CNPJ = parametros.CNPJ;
            // mod is set through this switch, while the Id uses the enum's numeric value; any
            // other Modelo leaves mod at its default.
            switch (parametros.Modelo)
            {
                case NfeModeloDocEnum.NFe:
                    inutNfe.infInut.mod = TMod.Item55;
                    break;
                case NfeModeloDocEnum.NFCe:
                    inutNfe.infInut.mod = TMod.Item65;
                    break;
            }
            // The series and the numbers go unpadded here (1, 15), unlike their padded forms in
            // the Id.
            inutNfe.infInut.serie = serie.ToString();
			inutNfe.infInut.nNFIni = numeroInicial.ToString();
			inutNfe.infInut.nNFFin = numeroFinal.ToString();
	
            inutNfe.infInut.xJust = justificativa;

            //Assina a mensagem
            XmlNode nodeInutNFe = Serializacao.serializar(inutNfe);
            AssinaturaDigital ad = new AssinaturaDigital();            
            // The second child of the signed document's first node is read back as the Signature
            // and attached before the request is serialized again.
            ad.assinar(nodeInutNFe.OuterXml, "infInut", parametros.Certificado);            
            inutNfe.Signature = (SignatureType)Serializacao.deserializar(ad.XmlDocumentoAssinado.ChildNodes[0].ChildNodes[1], typeof(SignatureType));

            //Agora envia para o SEFAZ
            nodeInutNFe = Serializacao.serializar(inutNfe);
			// CreateDirectory does nothing when the folder exists, and WriteAllText replaces the
			// file, so only the latest signed request is kept.
			string dirTemp = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Exemplo Software";
			System.IO.Directory.CreateDirectory(dirTemp + @"\NFeTemp");
			System.IO.File.WriteAllText(dirTemp + @"\NFeTemp\NFe_Inutilizacao_V4-nfe.xml", nodeInutNFe.OuterXml);

			string xmlInutNFe = executar(nodeInutNFe.OuterXml);

            // Resultado/protocolo
            XmlNode nodeRetorno = extrairRespostaXml(xmlInutNFe);
            TRetInutNFe retInutNFe = (TRetInutNFe)Serializacao.deserializar(nodeRetorno, typeof(TRetInutNFe));
            NfeInutilizacaoRetorno inutilizacaoRetorno = new NfeInutilizacaoRetorno();
            // Without infInut the result keeps all defaults: Autorizado false and every string
            // null.
            if (retInutNFe.infInut != null)
            {
                string cStat = retInutNFe.infInut.cStat;
                // Autorizado
                
				inutilizacaoRetorno.Autorizado = (cStat == "102" || cStat == "563");
				inutilizacaoRetorno.CodigoStatus = cStat;
				inutilizacaoRetorno.Motivo = retInutNFe.infInut.xMotivo;
				inutilizacaoRetorno.DataHora = retInutNFe.infInut.dhRecbto;


				//tratamento para aceitar como cStat 102 as inutilizações já existentes
				if (cStat == "563")
                {
					// For the second accepted code, Protocolo is 15 characters starting at index 6
					// of the text after the first '['. A null Motivo, a missing '[' or text that
					// is too short throws, the exception is swallowed, and Protocolo stays null.
					try
					{
						string[] aMotivo = inutilizacaoRetorno.Motivo.Split(new char[] { '[' });
						inutilizacaoRetorno.Protocolo = aMotivo[1].Substring(6, 15);
					}
					catch (Exception)
					{

					}

                }
                else
					inutilizacaoRetorno.Protocolo = retInutNFe.infInut.nProt;
                

                // Both accepted codes save the record, including the one whose protocol was cut
                // from Motivo.
                if (inutilizacaoRetorno.Autorizado)
                {
                    TProcInutNFe procInutNFe = new TProcInutNFe();
                    procInutNFe.versao = servicoVersao.Versao;
                    procInutNFe.inutNFe = inutNfe;
                    procInutNFe.retInutNFe = retInutNFe;

                    // salva a autorizacao protocolada
                    XmlNode nodeProt = Serializacao.serializar(procInutNFe);
                    
                    string dirProt = NfeDiretorios.getDiretorio(DiretorioEnum.INUTILIZACOES);
                    // The name is the Id without "ID", so a repeated request for the same range
                    // gives the same path.
                    string arquivoProt = dirProt + "\\" + id.Replace("ID", "") + "-procInutNFe.xml";
                    gravarArquivo(arquivoProt, nodeProt.OuterXml);
                }
            }

            return inutilizacaoRetorno;
        }

        /// <summary>
        /// Uses the same lookup as the correction event's helper but targets TCodUfIBGE: empty
        /// CodigoUf gives Item35, and an unmatched code makes Enum.Parse throw.
        /// </summary>
        private TCodUfIBGE getCodigoUf()
        {
            TCodUfIBGE codUF = TCodUfIBGE.Item35;
            if (parametros.CodigoUf != string.Empty)
            {
                codUF = (TCodUfIBGE)System.Enum.Parse(typeof(TCodUfIBGE), "Item" + parametros.CodigoUf);
            }
            return codUF;
        }
    }

    /// <summary>
    /// Autorizado is true for either accepted code; Protocolo comes from nProt or, for the second
    /// code, from Motivo, and may be null.
    /// </summary>
    public class NfeInutilizacaoRetorno
    {
        public bool Autorizado { get; set; }
        public string CodigoStatus { get; set; }
        public string Motivo { get; set; }
        public string DataHora { get; set; }
        public string Protocolo { get; set; }
    }
}
