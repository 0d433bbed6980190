/*
 * Queries the current status of an Nfe by its access key. Each method fills a consultation
 * request, serializes it to XML and sends it through the inherited executar or executarV4 call. It
 * then unwraps the reply with extrairRespostaXml and deserializes it into the schema's return
 * type. pesquisar uses the Schema310 types at version 3.10, and pesquisar_V4 uses the Schema400
 * types at version 4.00. Both copy the reply into the same NfeConsultaProtocoloRetorno, so callers
 * see one result shape whichever version they call.
 */
using AlbeLix.Nfe.Parametros;

namespace AlbeLix.Nfe.Services
{
	

	public class NfeConsultaProtocolo : NfeServiceCore
	{
		public NfeConsultaProtocoloRetorno pesquisar(string chaveNfe)
		{
			// Stores the configured version for this service in the inherited servicoVersao field
			// before the request is built, so it is already set by the time executar runs.
			servicoVersao = parametros.getVersaoServico(NfeServicoEnum.NFE_CONSULTA_PROTOCOLO);
			AlbeLix.Nfe.Schema310.TConsSitNFe consultaProtocolo = new AlbeLix.Nfe.Schema310.TConsSitNFe();
			consultaProtocolo.versao = Nfe.Schema310.TVerConsSitNFe.Item310;
			consultaProtocolo.tpAmb = getAmbiente();
			consultaProtocolo.xServ = AlbeLix.Nfe.Schema310.TConsSitNFeXServ.CONSULTAR;
			consultaProtocolo.chNFe = chaveNfe;

			System.Xml.XmlNode consultaProtocoloXml = Util.Serializacao.serializar(consultaProtocolo);

			string xmlRetorno = executar(consultaProtocoloXml.OuterXml);

			System.Xml.XmlNode node = extrairRespostaXml(xmlRetorno);

			Nfe.Schema310.TRetConsSitNFe protocoloRetorno = (Nfe.Schema310.TRetConsSitNFe)Util.Serializacao.deserializar(node, typeof(Nfe.Schema310.TRetConsSitNFe));

			NfeConsultaProtocoloRetorno retorno = new NfeConsultaProtocoloRetorno();
			retorno.CodigoStatus = protocoloRetorno.cStat;
			retorno.Motivo = protocoloRetorno.xMotivo;
			retorno.ChaveAcesso = protocoloRetorno.chNFe;


			// protNFe may be absent from the reply. In that case Protocolo and DataHora stay null,
			// and the caller has only the status code, the reason and the key to go by.
			if (protocoloRetorno.protNFe != null)
			{
				retorno.Protocolo = protocoloRetorno.protNFe.infProt.nProt;
				retorno.DataHora = protocoloRetorno.protNFe.infProt.dhRecbto;
			}
			return retorno;

		}
        /// <summary>
        /// Differs from pesquisar only in the Schema400 types, getAmbienteV400 and the executarV4
        /// call. Mapping the reply into the result works the same way.
        /// </summary>
        public NfeConsultaProtocoloRetorno pesquisar_V4(string chaveNfe)
        {
            servicoVersao = parametros.getVersaoServico(NfeServicoEnum.NFE_CONSULTA_PROTOCOLO);
            AlbeLix.Nfe.Schema400.TConsSitNFe consultaProtocolo = new AlbeLix.Nfe.Schema400.TConsSitNFe();
            consultaProtocolo.versao = Nfe.Schema400.TVerConsSitNFe.Item400;
            consultaProtocolo.tpAmb = getAmbienteV400();
            consultaProtocolo.xServ = AlbeLix.Nfe.Schema400.TConsSitNFeXServ.CONSULTAR;
            consultaProtocolo.chNFe = chaveNfe;

            System.Xml.XmlNode consultaProtocoloXml = Util.Serializacao.serializar(consultaProtocolo);

            string xmlRetorno = executarV4(consultaProtocoloXml.OuterXml);

            System.Xml.XmlNode node = extrairRespostaXml(xmlRetorno);

            Nfe.Schema400.TRetConsSitNFe protocoloRetorno = (Nfe.Schema400.TRetConsSitNFe)Util.Serializacao.deserializar(node, typeof(Nfe.Schema400.TRetConsSitNFe));

            NfeConsultaProtocoloRetorno retorno = new NfeConsultaProtocoloRetorno();
            retorno.CodigoStatus = protocoloRetorno.cStat;
            retorno.Motivo = protocoloRetorno.xMotivo;
            retorno.ChaveAcesso = protocoloRetorno.chNFe;


            if (protocoloRetorno.protNFe != null)
            {
                retorno.Protocolo = protocoloRetorno.protNFe.infProt.nProt;
                retorno.DataHora = protocoloRetorno.protNFe.infProt.dhRecbto;
            }
            return retorno;

        }
    }
}
