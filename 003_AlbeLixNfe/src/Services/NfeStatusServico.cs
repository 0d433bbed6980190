/*
 * Builds a consStatServ request, sends it and reads the authority's reply into a
 * NfeStatusServicoRetorno. The request carries the version attribute, tpAmb, cUF and xServ STATUS.
 * The service entry's version picks the 4.00 or 3.10 envelope of the base class. The reply fields
 * are read by XPath in the NF-e namespace.
 */
using System.Xml;
using AlbeLix.Nfe.Parametros;

namespace AlbeLix.Nfe.Services
{
    /// <summary>
    /// Queries the status of the authority's service (consStatServ) for the configured state.
    /// </summary>
    public class NfeStatusServico : NfeServiceCore
    {
        private const string NS_NFE = "http://www.portalfiscal.inf.br/nfe";

        public NfeStatusServicoRetorno consultar()
        {
            // This must come first: the version attribute, the envelope choice, the URL and the
            // SOAP action below all read servicoVersao.
            servicoVersao = parametros.getVersaoServico(NfeServicoEnum.NFE_STATUS_SERVICO);

            XmlDocument doc = new XmlDocument();
            XmlElement consStatServ = doc.CreateElement("consStatServ", NS_NFE);
            consStatServ.SetAttribute("versao", servicoVersao.Versao);
            doc.AppendChild(consStatServ);
            consStatServ.AppendChild(doc.CreateElement("tpAmb", NS_NFE)).InnerText = ((int)parametros.Ambiente).ToString();
            consStatServ.AppendChild(doc.CreateElement("cUF", NS_NFE)).InnerText = parametros.CodigoUf;
            consStatServ.AppendChild(doc.CreateElement("xServ", NS_NFE)).InnerText = "STATUS";

            // Services registered with layout 4.00 take the 4.00 envelope.
            string resultado = servicoVersao.Versao == "4.00" ? executarV4(doc.OuterXml) : executar(doc.OuterXml);
            XmlNode retConsStatServ = extrairRespostaXml(resultado);

            XmlNamespaceManager ns = new XmlNamespaceManager(retConsStatServ.OwnerDocument.NameTable);
            ns.AddNamespace("nfe", NS_NFE);
            NfeStatusServicoRetorno retorno = new NfeStatusServicoRetorno();
            // A missing element gives null through ?. rather than throwing. The values stay the
            // strings the service sent, so cStat "107" is not parsed.
            retorno.CodigoStatus = retConsStatServ.SelectSingleNode("nfe:cStat", ns)?.InnerText;
            retorno.Motivo = retConsStatServ.SelectSingleNode("nfe:xMotivo", ns)?.InnerText;
            retorno.DataHora = retConsStatServ.SelectSingleNode("nfe:dhRecbto", ns)?.InnerText;
            return retorno;
        }
    }
}
