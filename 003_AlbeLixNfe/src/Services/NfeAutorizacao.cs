/*
 * Submits a batch of NF-e notes for authorization and records an accepted batch on disk. Each
 * entry point checks the array and validates every note against the XSD. It then takes the service
 * version from the parameters, wraps the notes in an asynchronous TEnviNFe envelope, serializes it
 * and sends it. The reply body is deserialized to TRetEnviNFe and mapped to NfeAutorizacaoRetorno.
 * When the status is 103, the raw reply and each note are written under the LOTES_EM_PROCESSAMENTO
 * directory, keyed by the receipt number. autorizar uses the 3.10 types and executar; autorizarV4
 * uses the 4.00 types and executarV4.
 */
using System;
using System.Xml;
using AlbeLix.Nfe.Schema310;
using AlbeLix.Nfe.Util;
using AlbeLix.Nfe.Parametros;
using System.IO;

namespace AlbeLix.Nfe.Services
{
    public class NfeAutorizacao : NfeServiceCore
    {

        public NfeAutorizacaoRetorno autorizar(params Schema310.TNFe[] nfe)
        {
            if (nfe == null) throw new ArgumentException("Array de NF-e não pode ser null");

            // Elements are checked before the count, so a null element is reported by its index
            // even in an oversized batch.
            for (int i = 0; i < nfe.Length; i++)
                if (nfe[i] == null) throw new ArgumentException(String.Format("NF-e de ordem {0} do array não pode ser null", i));

            // An empty array passes every check and is sent as a batch with no notes.
            if (nfe.Length > 50) throw new ArgumentException(String.Format("Número de NF-e: {0} excede o limite de 50 por lote", nfe.Length));

            // Schema validation runs before any network call; the first invalid note throws
            // SchemaXmlException and nothing is sent.
            for (int i = 0; i < nfe.Length; i++)
                ValidadorSchemaXml.Validar(nfe[i]);

            // servicoVersao must be set before the envelope is built, because its Versao fills
            // enviNFe.versao.
            base.servicoVersao = base.parametros.getVersaoServico(NfeServicoEnum.NFE_AUTORIZACAO);

            TEnviNFe enviNFe = new TEnviNFe();
            enviNFe.versao = base.servicoVersao.Versao;
            // The batch id is the local time to the second, 14 digits long, so two calls in the
            // same second get the same id.
            enviNFe.idLote = DateTime.Now.ToString("yyyyMMddHHmmss");
            enviNFe.indSinc = TEnviNFeIndSinc.Item0; //Assíncrono
            enviNFe.NFe = nfe;

            XmlNode xmlEnviNFe = Serializacao.serializar(enviNFe);

            //Efetua a comunicação com o serviço
            string resultado = executar(xmlEnviNFe.OuterXml);

            XmlNode xmlResult = extrairRespostaXml(resultado);
            TRetEnviNFe retorno = (TRetEnviNFe)Serializacao.deserializar(xmlResult, typeof(TRetEnviNFe));

            NfeAutorizacaoRetorno retornoFormatado = new NfeAutorizacaoRetorno();
            // LoteRecebido is true only for the exact status string "103". Any other code leaves
            // it false, though a receipt number may still be copied below.
            retornoFormatado.LoteRecebido = retorno.cStat == "103";
            retornoFormatado.CodigoStatus = retorno.cStat;
            retornoFormatado.Motivo = retorno.xMotivo;

            if (retorno.Item != null)
            {
                // The cast assumes the choice element is a TRetEnviNFeInfRec; any other type
                // throws InvalidCastException.
                TRetEnviNFeInfRec itemRet = (TRetEnviNFeInfRec)retorno.Item;
                retornoFormatado.NumeroRecibo = itemRet.nRec;

                if (retornoFormatado.LoteRecebido)
                {
                    // The reply is saved as <dir>\<nRec>-rec.xml, next to a folder with the same
                    // receipt number that holds the notes.
                    string arqRetorno = NfeDiretorios.getDiretorio(DiretorioEnum.LOTES_EM_PROCESSAMENTO) + "\\" + retornoFormatado.NumeroRecibo + "-rec.xml";
                    gravarArquivo(arqRetorno, xmlResult.OuterXml);

                    string pasta = NfeDiretorios.getDiretorio(DiretorioEnum.LOTES_EM_PROCESSAMENTO) + "\\" + retornoFormatado.NumeroRecibo + "\\";

                    if (!Directory.Exists(pasta)) Directory.CreateDirectory(pasta);

                    for (int i = 0; i < nfe.Length; i++)
                    {
                        XmlNode xmlNota = Serializacao.serializar(nfe[i]);

                        //gravar nota como nome do ID 
                        string arquivoNota = pasta + nfe[i].infNFe.Id.Replace("NFe", "") + "-nfe.xml";
                        // Each note is re-serialized and named after its infNFe.Id with "NFe"
                        // removed; for example, Id "NFe" followed by the 44-digit key gives
                        // <key>-nfe.xml.
                        gravarArquivo(arquivoNota, xmlNota.OuterXml);
                    }
                }
            }

            return retornoFormatado;
        }

        /// <summary>
        /// Same flow as autorizar, but it validates with ValidarV4, builds a Schema400 envelope and
        /// sends through executarV4.
        /// </summary>
        public NfeAutorizacaoRetorno autorizarV4(params Schema400.TNFe[] nfe)
        {
            if (nfe == null) throw new ArgumentException("Array de NF-e não pode ser null");

            for (int i = 0; i < nfe.Length; i++)
                if (nfe[i] == null) throw new ArgumentException(String.Format("NF-e de ordem {0} do array não pode ser null", i));

            if (nfe.Length > 50) throw new ArgumentException(String.Format("Número de NF-e: {0} excede o limite de 50 por lote", nfe.Length));

            for (int i = 0; i < nfe.Length; i++)
                ValidadorSchemaXml.ValidarV4(nfe[i]);

            base.servicoVersao = base.parametros.getVersaoServico(NfeServicoEnum.NFE_AUTORIZACAO);

            Schema400.TEnviNFe enviNFe = new Schema400.TEnviNFe();

            enviNFe.versao = base.servicoVersao.Versao;
            enviNFe.idLote = DateTime.Now.ToString("yyyyMMddHHmmss");
            enviNFe.indSinc = Schema400.TEnviNFeIndSinc.Item0; //Assíncrono
            enviNFe.NFe = nfe;

            XmlNode xmlEnviNFe = Serializacao.serializar(enviNFe);

            //Efetua a comunicação com o serviço
            string resultado = executarV4(xmlEnviNFe.OuterXml);

            XmlNode xmlResult = extrairRespostaXml(resultado);
            // The reply is read with the TRetEnviNFe type imported from Schema310, as in
            // autorizar.
            TRetEnviNFe retorno = (TRetEnviNFe)Serializacao.deserializar(xmlResult, typeof(TRetEnviNFe));

            NfeAutorizacaoRetorno retornoFormatado = new NfeAutorizacaoRetorno();
            retornoFormatado.LoteRecebido = retorno.cStat == "103";
            retornoFormatado.CodigoStatus = retorno.cStat;
            retornoFormatado.Motivo = retorno.xMotivo;

            if (retorno.Item != null)
            {
                TRetEnviNFeInfRec itemRet = (TRetEnviNFeInfRec)retorno.Item;
                retornoFormatado.NumeroRecibo = itemRet.nRec;

                if (retornoFormatado.LoteRecebido)
                {
                    string arqRetorno = NfeDiretorios.getDiretorio(DiretorioEnum.LOTES_EM_PROCESSAMENTO) + "\\" + retornoFormatado.NumeroRecibo + "-rec.xml";
                    gravarArquivo(arqRetorno, xmlResult.OuterXml);

                    string pasta = NfeDiretorios.getDiretorio(DiretorioEnum.LOTES_EM_PROCESSAMENTO) + "\\" + retornoFormatado.NumeroRecibo + "\\";

                    if (!Directory.Exists(pasta)) Directory.CreateDirectory(pasta);

                    for (int i = 0; i < nfe.Length; i++)
                    {
                        XmlNode xmlNota = Serializacao.serializar(nfe[i]);

                        //gravar nota como nome do ID 
                        string arquivoNota = pasta + nfe[i].infNFe.Id.Replace("NFe", "") + "-nfe.xml";
                        gravarArquivo(arquivoNota, xmlNota.OuterXml);
                    }
                }
            }

            return retornoFormatado;
        }

        /// <summary>
        /// Runs Validar over each note in order; the first failure throws.
        /// </summary>
        private void validarNfes(params TNFe[] nfe)
        {
            for (int i = 0; i < nfe.Length; i++)
            {
                ValidadorSchemaXml.Validar(nfe[i]);
            }
        }
    }
}
