/*
 * Checks the status of an NF-e batch already sent, by its receipt number, with a 3.10 and a 4.00
 * schema variant that run the same steps. Each call first makes sure the batch's documents are on
 * disk in the pending folder. It then serializes a receipt query, sends it through the inherited
 * service call and deserializes the reply. The batch status code sets flags on
 * NfeRetAutorizacaoRetorno, and on 104 the reply and the pending files are copied to the processed
 * folder. Each protocol marking a document authorized or denied is merged with the stored document
 * into a proc file, filed by the month and year taken from the access key. The pending receipt
 * file and folder are deleted unless the status is 105 or 106, so a later call can repeat the
 * check.
 */
using System;
using System.Collections.Generic;
using AlbeLix.Nfe.Parametros;
using System.Xml;

namespace AlbeLix.Nfe.Services
{
    /// <summary>
    /// Uses parametros, servicoVersao, gravarArquivo, the ambient getters and the web call from
    /// NfeServiceCore, and declares no fields of its own.
    /// </summary>
    public class NfeRetAutorizacao : NfeServiceCore
    {

        /// <summary>
        /// nfes is read only when no receipt file exists yet for numRecibo, and it may be empty.
        /// The result holds the batch flags plus one NfeLoteProtocolo for each protocol in the
        /// reply, in reply order.
        /// </summary>
        public NfeRetAutorizacaoRetorno verificarRetorno(string numRecibo, params Schema310.TNFe[] nfes)
        {

            // For numRecibo "123" this is the LOTES_EM_PROCESSAMENTO folder plus \123-rec.xml. If
            // that file exists, the documents are taken as already stored and are not written
            // again.
            string arqReciboProcessamento = NfeDiretorios.getDiretorio(DiretorioEnum.LOTES_EM_PROCESSAMENTO) + "\\" + numRecibo + "-rec.xml";
            if (!System.IO.File.Exists(arqReciboProcessamento))
            {
                // The trailing backslash lets each document's file name be appended directly to
                // this folder path.
                string diretorioLote = NfeDiretorios.getDiretorio(DiretorioEnum.LOTES_EM_PROCESSAMENTO) + "\\" + numRecibo + "\\";
                if (!System.IO.Directory.Exists(diretorioLote))
                    System.IO.Directory.CreateDirectory(diretorioLote);
                for (int i = 0; i < nfes.Length; i++)
                {
                    XmlNode nfeXml = Util.Serializacao.serializar(nfes[i]);
                    // Removing "NFe" from the Id leaves the bare key, so Id "NFeK" is stored as
                    // "K-nfe.xml". The protocol loop builds the same name from chNFe, and that
                    // name is the only link between a protocol and its document.
                    string arquivoLote = diretorioLote + nfes[i].infNFe.Id.Replace("NFe", "") + "-nfe.xml";
                    gravarArquivo(arquivoLote, nfeXml.OuterXml);
                }
            }

            // Assigns the inherited servicoVersao field, whose Versao value is written into the
            // query.
            servicoVersao = parametros.getVersaoServico(NfeServicoEnum.NFE_RET_AUTORIZACAO);

            Schema310.TConsReciNFe consReciNfe = new Schema310.TConsReciNFe();
            consReciNfe.versao = servicoVersao.Versao;
            consReciNfe.tpAmb = getAmbiente();
            consReciNfe.nRec = numRecibo;
            XmlNode consReciNfeXml = Util.Serializacao.serializar(consReciNfe);

            // The serialized query is sent, extrairRespostaXml picks the response node out of the
            // raw reply, and that node is deserialized as TRetConsReciNFe.
            string retornoXml = executar(consReciNfeXml.OuterXml);
            XmlNode respostaXml = extrairRespostaXml(retornoXml);
            Schema310.TRetConsReciNFe retReciboNfe = (Schema310.TRetConsReciNFe)Util.Serializacao.deserializar(respostaXml, typeof(Schema310.TRetConsReciNFe));
            NfeRetAutorizacaoRetorno result = new NfeRetAutorizacaoRetorno();

            // Only 104, 105 and 106 set a flag. Any other code leaves all three false, and the raw
            // code stays in CodigoStatus for the caller.
            result.LoteProcessado = (retReciboNfe.cStat == "104");
            result.LoteEmProcessamento = (retReciboNfe.cStat == "105");
            result.LoteNaoLocalizado = (retReciboNfe.cStat == "106");
            result.CodigoStatus = retReciboNfe.cStat;
            result.Motivo = retReciboNfe.xMotivo;
            result.CodigoMsgSefaz = retReciboNfe.cMsg;
            result.MsgSefaz = retReciboNfe.cMsg;

            // These paths are built for every status because the protocol loop and the final
            // cleanup use them even when the batch is not 104. arquivoReciboProcessamento is the
            // same path as arqReciboProcessamento.
            string diretorioDestino = NfeDiretorios.getDiretorio(DiretorioEnum.LOTES_PROCESSADOS) + "\\" + numRecibo;
            string arquivoReciboProcessamento = NfeDiretorios.getDiretorio(DiretorioEnum.LOTES_EM_PROCESSAMENTO) + "\\" + numRecibo + "-rec.xml";
            string diretorioOrigem = NfeDiretorios.getDiretorio(DiretorioEnum.LOTES_EM_PROCESSAMENTO) + "\\" + numRecibo;

            // Only on 104 is the reply saved as numRecibo-procRec.xml and the pending documents
            // copied to the processed folder.
            if (result.LoteProcessado)
            {
                string arquivoRetornoProcessado = NfeDiretorios.getDiretorio(DiretorioEnum.LOTES_PROCESSADOS) + "\\" + numRecibo + "-procRec.xml";
                gravarArquivo(arquivoRetornoProcessado, respostaXml.OuterXml);
                if (System.IO.Directory.Exists(diretorioOrigem))
                {
                    if (!System.IO.Directory.Exists(diretorioDestino))
                        System.IO.Directory.CreateDirectory(diretorioDestino);
                    // Only *.xml files directly in the pending folder are copied. The true
                    // argument overwrites copies left by an earlier call.
                    string[] arquivos = System.IO.Directory.GetFiles(diretorioOrigem, "*.xml");
                    foreach (var arquivo in arquivos)
                    {
                        System.IO.FileInfo fileInfo = new System.IO.FileInfo(arquivo);
                        string to = diretorioDestino + "\\" + fileInfo.Name;
                        System.IO.File.Copy(arquivo, to, true);
                    }
                }
            }
            // The list is always created, so it is empty rather than null when the reply has no
            // protNFe.
            result.NfeProt = new List<NfeLoteProtocolo>();
            if (retReciboNfe.protNFe != null)
            {
                foreach (Schema310.TProtNFe prot in retReciboNfe.protNFe)
                {
                    string cStat = prot.infProt.cStat;
                    NfeLoteProtocolo resLote = new NfeLoteProtocolo();
                    // 150 counts as authorized and also sets ForaPrazo, and 110 sets UsoDenegado.
                    // Any other code leaves all three false, and no file is written for it.
                    resLote.AutorizadoUso = (cStat == "100" || cStat == "150");
                    resLote.UsoDenegado = (prot.infProt.cStat == "110");
                    resLote.ForaPrazo = (cStat == "150");
                    resLote.Chave = prot.infProt.chNFe;
                    resLote.NumProtocolo = prot.infProt.nProt;
                    resLote.CodigoStatus = prot.infProt.cStat;
                    resLote.Motivo = prot.infProt.xMotivo;
                    resLote.DataHora = prot.infProt.dhRecbto;
                    result.NfeProt.Add(resLote);

                    // The proc file is built only from a document found in the processed folder.
                    // Documents are copied there only on a 104 reply, so on other statuses only a
                    // copy from an earlier call can match. Otherwise ArquivoXml stays unset.
                    if (resLote.AutorizadoUso || resLote.UsoDenegado)
                    {
                        string arquivoNfe = diretorioDestino + "\\" + prot.infProt.chNFe + "-nfe.xml";
                        if (System.IO.File.Exists(arquivoNfe))
                        {
                            XmlDocument nfeXml = new XmlDocument();
                            nfeXml.Load(arquivoNfe);
                            // The stored document is read back and paired with its own protocol in
                            // a TNfeProc. That object's version is fixed at "3.10" and does not
                            // come from servicoVersao.
                            Schema310.TNFe nfe = (Schema310.TNFe)Util.Serializacao.deserializar(nfeXml.DocumentElement, typeof(Schema310.TNFe));
                            Schema310.TNfeProc nfeProc = new Schema310.TNfeProc();
                            nfeProc.versao = "3.10";
                            nfeProc.NFe = nfe;
                            nfeProc.protNFe = prot;
                            XmlNode nfeProcXml = Util.Serializacao.serializar(nfeProc);
                            string chaveNFe = nfeProc.protNFe.infProt.chNFe;
                            // In the access key, index 2–3 holds the two-digit year and index 4–5
                            // the month. Two digits "XY" become year 20XY. int.Parse throws if
                            // these characters are not digits, and Substring throws if the key is
                            // shorter than six characters.
                            int mes = int.Parse(chaveNFe.Substring(4, 2));
                            int ano = int.Parse(chaveNFe.Substring(2, 2));

                            ano = ano + 2000;
                            string diretorio;
                            // Denied documents (110) go under NFE_DENEGADAS and authorized ones
                            // (100 or 150) under NFE_AUTORIZADAS, each in the folder for that
                            // month and year.
                            if (resLote.UsoDenegado)
                                diretorio = NfeDiretorios.getDiretorio(DiretorioEnum.NFE_DENEGADAS, mes, ano);
                            else
                                diretorio = NfeDiretorios.getDiretorio(DiretorioEnum.NFE_AUTORIZADAS, mes, ano);
                            string arquivo = diretorio + "\\" + prot.infProt.chNFe + "-procNfe.xml";
                            gravarArquivo(arquivo, nfeProcXml.OuterXml);
                            // Tells the caller where the merged document and protocol were
                            // written.
                            resLote.ArquivoXml = arquivo;
                        }
                    }
                }
            }

            // The receipt file and the pending batch folder are removed unless the batch is still
            // being processed (105) or was not found (106); then they stay for the next check.
            if (!result.LoteEmProcessamento && !result.LoteNaoLocalizado && System.IO.File.Exists(arquivoReciboProcessamento))
            {
                System.IO.File.Delete(arquivoReciboProcessamento);
            }

            if (!result.LoteEmProcessamento && !result.LoteNaoLocalizado && System.IO.Directory.Exists(diretorioOrigem))
            {
                // This delete is recursive. On 104 the files were copied first, but on any status
                // other than 104, 105 or 106 they are removed without a copy.
                System.IO.Directory.Delete(diretorioOrigem, true);
            }
            return result;

        }



        /// <summary>
        /// Runs the same steps as verificarRetorno, but on Schema400 types with executarV4 and
        /// getAmbienteV400, so a change to one method usually needs the same change in the other.
        /// </summary>
        public NfeRetAutorizacaoRetorno verificarRetornoV4(string numRecibo, params Schema400.TNFe[] nfes)
        {

            // The receipt file's existence decides whether nfes is written to the pending folder,
            // the same as in the 3.10 path.
            string arqReciboProcessamento = NfeDiretorios.getDiretorio(DiretorioEnum.LOTES_EM_PROCESSAMENTO) + "\\" + numRecibo + "-rec.xml";
            if (!System.IO.File.Exists(arqReciboProcessamento))
            {
                string diretorioLote = NfeDiretorios.getDiretorio(DiretorioEnum.LOTES_EM_PROCESSAMENTO) + "\\" + numRecibo + "\\";
                if (!System.IO.Directory.Exists(diretorioLote))
                    System.IO.Directory.CreateDirectory(diretorioLote);
                for (int i = 0; i < nfes.Length; i++)
                {
                    XmlNode nfeXml = Util.Serializacao.serializar(nfes[i]);
                    // The name must be the bare key plus "-nfe.xml" so the protocol loop can find
                    // the document by chNFe.
                    string arquivoLote = diretorioLote + nfes[i].infNFe.Id.Replace("NFe", "") + "-nfe.xml";
                    gravarArquivo(arquivoLote, nfeXml.OuterXml);
                }
            }

            servicoVersao = parametros.getVersaoServico(NfeServicoEnum.NFE_RET_AUTORIZACAO);

            Schema400.TConsReciNFe consReciNfe = new Schema400.TConsReciNFe();
            consReciNfe.versao = servicoVersao.Versao;
            consReciNfe.tpAmb = getAmbienteV400();
            consReciNfe.nRec = numRecibo;
            XmlNode consReciNfeXml = Util.Serializacao.serializar(consReciNfe);

            // The query is sent through executarV4, and the reply is parsed as
            // Schema400.TRetConsReciNFe by the same extraction step.
            string retornoXml = executarV4(consReciNfeXml.OuterXml);
            XmlNode respostaXml = extrairRespostaXml(retornoXml);
            Schema400.TRetConsReciNFe retReciboNfe = (Schema400.TRetConsReciNFe)Util.Serializacao.deserializar(respostaXml, typeof(Schema400.TRetConsReciNFe));
            NfeRetAutorizacaoRetorno result = new NfeRetAutorizacaoRetorno();

            // The three batch flags are set from 104, 105 and 106. Any other code leaves all of
            // them false.
            result.LoteProcessado = (retReciboNfe.cStat == "104");
            result.LoteEmProcessamento = (retReciboNfe.cStat == "105");
            result.LoteNaoLocalizado = (retReciboNfe.cStat == "106");
            result.CodigoStatus = retReciboNfe.cStat;
            result.Motivo = retReciboNfe.xMotivo;
            result.CodigoMsgSefaz = retReciboNfe.cMsg;
            result.MsgSefaz = retReciboNfe.cMsg;

            string diretorioDestino = NfeDiretorios.getDiretorio(DiretorioEnum.LOTES_PROCESSADOS) + "\\" + numRecibo;
            string arquivoReciboProcessamento = NfeDiretorios.getDiretorio(DiretorioEnum.LOTES_EM_PROCESSAMENTO) + "\\" + numRecibo + "-rec.xml";
            string diretorioOrigem = NfeDiretorios.getDiretorio(DiretorioEnum.LOTES_EM_PROCESSAMENTO) + "\\" + numRecibo;

            // The reply file and the copy into LOTES_PROCESSADOS happen only when the batch status
            // is 104.
            if (result.LoteProcessado)
            {
                string arquivoRetornoProcessado = NfeDiretorios.getDiretorio(DiretorioEnum.LOTES_PROCESSADOS) + "\\" + numRecibo + "-procRec.xml";
                gravarArquivo(arquivoRetornoProcessado, respostaXml.OuterXml);
                if (System.IO.Directory.Exists(diretorioOrigem))
                {
                    if (!System.IO.Directory.Exists(diretorioDestino))
                        System.IO.Directory.CreateDirectory(diretorioDestino);
                    string[] arquivos = System.IO.Directory.GetFiles(diretorioOrigem, "*.xml");
                    foreach (var arquivo in arquivos)
                    {
                        System.IO.FileInfo fileInfo = new System.IO.FileInfo(arquivo);
                        string to = diretorioDestino + "\\" + fileInfo.Name;
                        System.IO.File.Copy(arquivo, to, true);
                    }
                }
            }
            result.NfeProt = new List<NfeLoteProtocolo>();
            if (retReciboNfe.protNFe != null)
            {
                foreach (Schema400.TProtNFe prot in retReciboNfe.protNFe)
                {
                    string cStat = prot.infProt.cStat;
                    NfeLoteProtocolo resLote = new NfeLoteProtocolo();
                    // The status rules match the 3.10 path: 100 and 150 are authorized, 150 is
                    // also late, and 110 is denied.
                    resLote.AutorizadoUso = (cStat == "100" || cStat == "150");
                    resLote.UsoDenegado = (prot.infProt.cStat == "110");
                    resLote.ForaPrazo = (cStat == "150");
                    resLote.Chave = prot.infProt.chNFe;
                    resLote.NumProtocolo = prot.infProt.nProt;
                    resLote.CodigoStatus = prot.infProt.cStat;
                    resLote.Motivo = prot.infProt.xMotivo;
                    resLote.DataHora = prot.infProt.dhRecbto;
                    result.NfeProt.Add(resLote);

                    if (resLote.AutorizadoUso || resLote.UsoDenegado)
                    {
                        string arquivoNfe = diretorioDestino + "\\" + prot.infProt.chNFe + "-nfe.xml";
                        if (System.IO.File.Exists(arquivoNfe))
                        {
                            XmlDocument nfeXml = new XmlDocument();
                            nfeXml.Load(arquivoNfe);
                            Schema400.TNFe nfe = (Schema400.TNFe)Util.Serializacao.deserializar(nfeXml.DocumentElement, typeof(Schema400.TNFe));
                            Schema400.TNfeProc nfeProc = new Schema400.TNfeProc();
                            // The version of the combined document is fixed at "4.00".
                            nfeProc.versao = "4.00";
                            nfeProc.NFe = nfe;
                            nfeProc.protNFe = prot;
                            XmlNode nfeProcXml = Util.Serializacao.serializar(nfeProc);
                            string chaveNFe = nfeProc.protNFe.infProt.chNFe;
                            // The month and year come from the same key positions as in the 3.10
                            // path, with 2000 added to the year.
                            int mes = int.Parse(chaveNFe.Substring(4, 2));
                            int ano = int.Parse(chaveNFe.Substring(2, 2));

                            ano = ano + 2000;
                            string diretorio;
                            if (resLote.UsoDenegado)
                                diretorio = NfeDiretorios.getDiretorio(DiretorioEnum.NFE_DENEGADAS, mes, ano);
                            else
                                diretorio = NfeDiretorios.getDiretorio(DiretorioEnum.NFE_AUTORIZADAS, mes, ano);
                            string arquivo = diretorio + "\\" + prot.infProt.chNFe + "-procNfe.xml";
                            gravarArquivo(arquivo, nfeProcXml.OuterXml);
                            // ArquivoXml is set only when a stored document was found and the proc
                            // file was written.
                            resLote.ArquivoXml = arquivo;
                        }
                    }
                }
            }

            // As in the 3.10 path, the pending files stay while the batch is 105 or 106.
            if (!result.LoteEmProcessamento && !result.LoteNaoLocalizado && System.IO.File.Exists(arquivoReciboProcessamento))
            {
                System.IO.File.Delete(arquivoReciboProcessamento);
            }

            if (!result.LoteEmProcessamento && !result.LoteNaoLocalizado && System.IO.Directory.Exists(diretorioOrigem))
            {
                // This removes the pending folder for every status except 105 and 106, after any
                // copy made for 104.
                System.IO.Directory.Delete(diretorioOrigem, true);
            }
            return result;

        }





    }
}
