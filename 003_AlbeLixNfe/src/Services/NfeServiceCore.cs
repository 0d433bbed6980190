using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using AlbeLix.Nfe.Parametros;
using AlbeLix.Nfe.Util;

namespace AlbeLix.Nfe.Services
{
    /// <summary>
    /// Base of the web service classes: posts the message in a SOAP 1.2 envelope to the service
    /// chosen in servicoVersao, with the certificate of the parameters as TLS client certificate,
    /// unwraps the reply and writes files.
    /// </summary>
    public abstract class NfeServiceCore
    {
        private const string NS_NFE = "http://www.portalfiscal.inf.br/nfe";

        protected NfeParametros parametros;
        /// <summary>
        /// Service entry (version, WSDL namespace, URLs); each service sets it before sending.
        /// </summary>
        protected NfeServicoVersao servicoVersao;
        /// <summary>
        /// State sent as cUF in the 3.10 header; the configured state unless a service changes it.
        /// </summary>
        protected NfeUfEnum ufConsulta;

        protected NfeServiceCore()
        {
            parametros = NfeParametros.getInstance();
            ufConsulta = parametros.Uf;
        }

        #region Comunicação

        /// <summary>
        /// Layout 3.10 call: nfeCabecMsg header with cUF and versaoDados, message in nfeDadosMsg.
        /// Returns the reply envelope as text.
        /// </summary>
        protected string executar(string xmlDados)
        {
            string cabecalho = "<soap12:Header><nfeCabecMsg xmlns=\"" + servicoVersao.Action + "\">"
                + "<cUF>" + NfeUf.getCodigoIbge(ufConsulta) + "</cUF>"
                + "<versaoDados>" + servicoVersao.Versao + "</versaoDados></nfeCabecMsg></soap12:Header>";
            return enviar(cabecalho, xmlDados, false);
        }

        /// <summary>
        /// Layout 4.00 call: no header, message in nfeDadosMsg. Returns the reply envelope as text.
        /// </summary>
        protected string executarV4(string xmlDados)
        {
            return enviar(string.Empty, xmlDados, true);
        }

        private string enviar(string cabecalho, string xmlDados, bool v4)
        {
            string envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                + "<soap12:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap12=\"http://www.w3.org/2003/05/soap-envelope\">"
                + cabecalho
                + "<soap12:Body><nfeDadosMsg xmlns=\"" + servicoVersao.Action + "\">" + xmlDados + "</nfeDadosMsg></soap12:Body>"
                + "</soap12:Envelope>";
            byte[] dados = Encoding.UTF8.GetBytes(envelope);

            // The action parameter is sent only where the service entry asks for it.
            string contentType = "application/soap+xml; charset=utf-8";
            if (servicoVersao.EnviarActionNoContentHeader)
                contentType += "; action=\"" + servicoVersao.Action + "/" + getOperacao(v4) + "\"";

            HttpWebRequest requisicao = (HttpWebRequest)WebRequest.Create(getUrl());
            requisicao.Method = "POST";
            requisicao.ContentType = contentType;
            requisicao.ContentLength = dados.Length;
            if (parametros.Certificado != null)
                requisicao.ClientCertificates.Add(parametros.Certificado);

            using (Stream corpo = requisicao.GetRequestStream())
                corpo.Write(dados, 0, dados.Length);

            using (HttpWebResponse resposta = (HttpWebResponse)requisicao.GetResponse())
            using (StreamReader leitor = new StreamReader(resposta.GetResponseStream(), Encoding.UTF8))
                return leitor.ReadToEnd();
        }

        /// <summary>
        /// URL of the entry for the configured environment. The appSetting NfeServidorUrl of the
        /// program's .config (e.g. "http://127.0.0.1:18080"), when set, replaces scheme://host:port
        /// of every URL and keeps its path; unset, the URL is used as written.
        /// </summary>
        private string getUrl()
        {
            string url = (parametros.Ambiente == AmbienteNfeEnum.PRODUCAO ? servicoVersao.UrlProducao : servicoVersao.UrlHomologacao).Trim();
            string servidor = ConfigurationManager.AppSettings["NfeServidorUrl"];
            if (!string.IsNullOrEmpty(servidor))
                url = servidor.TrimEnd('/') + new Uri(url).PathAndQuery;
            return url;
        }

        /// <summary>
        /// WSDL operation appended to the namespace held in Action to form the SOAP action.
        /// </summary>
        private string getOperacao(bool v4)
        {
            switch (servicoVersao.Servico)
            {
                case NfeServicoEnum.NFE_AUTORIZACAO: return "nfeAutorizacaoLote";
                case NfeServicoEnum.NFE_RET_AUTORIZACAO: return "nfeRetAutorizacaoLote";
                case NfeServicoEnum.NFE_CONSULTA_PROTOCOLO: return v4 ? "nfeConsultaNF" : "nfeConsultaNF2";
                case NfeServicoEnum.NFE_INUTILIZACAO: return v4 ? "nfeInutilizacaoNF" : "nfeInutilizacaoNF2";
                case NfeServicoEnum.NFE_STATUS_SERVICO: return v4 ? "nfeStatusServicoNF" : "nfeStatusServicoNF2";
                case NfeServicoEnum.NFE_CONSULTA_CADASTRO: return v4 ? "consultaCadastro" : "consultaCadastro2";
                case NfeServicoEnum.NFE_MANIFESTACAO_CONSULTA: return "nfeConsultaNFDest";
                default: return "nfeRecepcaoEvento";
            }
        }

        /// <summary>
        /// Returns the reply element (retEnviNFe, retConsReciNFe, retConsSitNFe, retEnvEvento, ...):
        /// the first element of the NF-e namespace in the envelope, inside nfeResultMsg (4.00) or the
        /// operation's Result element (3.10).
        /// </summary>
        protected XmlNode extrairRespostaXml(string resposta)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(resposta);
            foreach (XmlNode no in doc.GetElementsByTagName("*"))
                if (no.NamespaceURI == NS_NFE)
                    return no;
            throw new NfeException("Resposta do serviço sem retorno da NF-e: " + resposta);
        }

        #endregion

        #region Arquivos e ambiente

        /// <summary>
        /// Writes the XML text to the given file (UTF-8), replacing it if present.
        /// </summary>
        protected void gravarArquivo(string caminho, string conteudo)
        {
            File.WriteAllText(caminho, conteudo);
        }

        /// <summary>
        /// tpAmb of layout 3.10: 1 production, 2 homologation.
        /// </summary>
        protected Schema310.TAmb getAmbiente()
        {
            return parametros.Ambiente == AmbienteNfeEnum.PRODUCAO ? Schema310.TAmb.Item1 : Schema310.TAmb.Item2;
        }

        /// <summary>
        /// tpAmb of layout 4.00: 1 production, 2 homologation.
        /// </summary>
        protected Schema400.TAmb getAmbienteV400()
        {
            return parametros.Ambiente == AmbienteNfeEnum.PRODUCAO ? Schema400.TAmb.Item1 : Schema400.TAmb.Item2;
        }

        #endregion
    }
}
