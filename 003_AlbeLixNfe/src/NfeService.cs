/*
 * Single entry point for the NF-e web-service operations. Each public method creates a fresh
 * service object from AlbeLix.Nfe.Services and returns that object's result unchanged, so no state
 * carries over between calls. Most operations come in pairs: one takes Schema310 notes or calls
 * the 3.10 path, and a _V4 or V4 variant calls the 4.00 path. Validation, batch rules and
 * exceptions all come from the service class that is called.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using AlbeLix.Nfe.Parametros;
using AlbeLix.Nfe.Services;

namespace AlbeLix.Nfe
{
    public class NfeService
    {
        public NfeStatusServicoRetorno consultarStatusServico()
        {
            return new NfeStatusServico().consultar();           
        }

        public NfeConsultaCadastroRetorno consultaCadastro(NfeUfEnum uf, NfeTipoDocumentoEnum tipo, string documento)
        {
            return new NfeConsultaCadastro().consultar(uf, tipo, documento);
        }
        
        public NfeConsultaProtocoloRetorno consultarProtocolo(string chave)
        {
            return new NfeConsultaProtocolo().pesquisar(chave);
        }

        public NfeConsultaProtocoloRetorno consultarProtocolo_V4(string chave)
        {
            return new NfeConsultaProtocolo().pesquisar_V4(chave);
        }

        /// <summary>
        /// Accepts any number of notes as params. NfeAutorizacao rejects a null array, a null
        /// element or more than 50 notes before anything is sent.
        /// </summary>
        public NfeAutorizacaoRetorno autorizar(params Schema310.TNFe[] nfe)
        {
            return new NfeAutorizacao().autorizar(nfe);
        }

        public NfeAutorizacaoRetorno autorizarV4(params Schema400.TNFe[] nfe)
        {
            return new NfeAutorizacao().autorizarV4(nfe);
        }

        /// <summary>
        /// Passes the receipt number and the notes straight to NfeRetAutorizacao.verificarRetorno.
        /// </summary>
        public NfeRetAutorizacaoRetorno verificarRetorno(string numRecibo, params Schema310.TNFe[] nfe)
        {
            return new NfeRetAutorizacao().verificarRetorno(numRecibo, nfe);
        }

        public NfeRetAutorizacaoRetorno verificarRetornoV4(string numRecibo, params Schema400.TNFe[] nfe)
        {
            return new NfeRetAutorizacao().verificarRetornoV4(numRecibo, nfe);
        }

        public NfeInutilizacaoRetorno inutilizar(int serie, int numeroInicial, int numeroFinal, string justificativa)
        {
            return new NfeInutilizacao().inutilizar(serie, numeroInicial, numeroFinal, justificativa);
        }

        /// <summary>
        /// cancelar and cancelarV4 take the same arguments and differ only in which
        /// NfeEventoCancelamento method they call.
        /// </summary>
        public NfeEventoCancelamentoRetorno cancelar(string chaveNfe, string numProtocoloAutorizacao, DateTime data, string justificativa)
        {
            return new NfeEventoCancelamento().cancelar(chaveNfe, numProtocoloAutorizacao, data, justificativa);
        }

        public NfeEventoCancelamentoRetorno cancelarV4(string chaveNfe, string numProtocoloAutorizacao, DateTime data, string justificativa)
        {
            return new NfeEventoCancelamento().cancelarV4(chaveNfe, numProtocoloAutorizacao, data, justificativa);
        }

        /// <summary>
        /// sequencia is passed through unchanged; EventoSequenciaUtil.getSequencia returns the next
        /// one for a key.
        /// </summary>
        public NfeEventoCartaCorrecaoRetorno enviarCartaCorrecao(string chaveNfe, int sequencia, DateTime data, string correcao)
        {
            return new NfeEventoCartaCorrecao().enviarCartaCorrecao(chaveNfe, sequencia, data, correcao);
        }

        public NfeEventoCartaCorrecaoRetorno enviarCartaCorrecao_V4(string chaveNfe, int sequencia, DateTime data, string correcao)
        {
            return new NfeEventoCartaCorrecao().enviarCartaCorrecao_V4(chaveNfe, sequencia, data, correcao);
        }
    }
}
