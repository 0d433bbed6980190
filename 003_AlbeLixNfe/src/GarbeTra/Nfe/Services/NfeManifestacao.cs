/*
 * Queries the manifestation service: it selects that service's version, serializes a
 * recipient-info schema object, sends it through the base class's executar and extracts the XML
 * body of the reply with extrairRespostaXml.
 */
using System.Xml;
using AlbeLix.Nfe.Parametros;
using AlbeLix.Nfe.Util;
using AlbeLix.Nfe.Schema310;
using AlbeLix.Nfe.Services;

namespace GarbeTra.Nfe.Services
{
    public class NfeManifestacao : NfeServiceCore
    {
        public void pesquisar(string chaveNfe)
        {
            base.servicoVersao = base.parametros.getVersaoServico(NfeServicoEnum.NFE_MANIFESTACAO_CONSULTA);

            TNFeInfNFeDest NFeInfDest = new TNFeInfNFeDest();

            XmlNode data = Serializacao.serializar(NFeInfDest);

            //Efetua a comunicação com o serviço
            string resultado = executar(data.OuterXml);
            XmlNode xmlResult = extrairRespostaXml(resultado);
        }
    }
}
