/*
 * Calls each NfeService operation against the SEFAZ server set in the test config and checks both
 * the returned objects and the files the service leaves in the NfeDiretorios folders. Each test
 * first picks a state with NfeTestes.Configurar, then gets a signed note of version 4 or 3.10 from
 * NfeTestes. The Autorizar helper checks the two-step flow: the batch is sent and waits under its
 * receipt number in the in-process folder, then the receipt query removes those files and writes
 * the processed note to the authorized folder. Later tests take an already authorized note from
 * NfeTestes.AutorizarV4 before consulting, cancelling or correcting it.
 */
using System;
using System.IO;
using AlbeLix.Nfe;
using AlbeLix.Nfe.Parametros;
using AlbeLix.Nfe.Services;
using AlbeLix.Nfe.Util;
using Xunit;
using N3 = AlbeLix.Nfe.Schema310;
using N4 = AlbeLix.Nfe.Schema400;

namespace AlbeLix.Tests
{
    /// <summary>
    /// Each service the program calls through NfeService, against the SEFAZ stand-in (scripts/sefaz.sh start; the
    /// test config points NfeServidorUrl at it), with the files they leave in the NfeDiretorios folders.
    /// </summary>
    public class NfeServicosTests
    {
        private readonly NfeService servico = new NfeService();

        /// <summary>
        /// Batch receipt 103 with the batch files, then 104 with protocol 100 and the nfeProc file in autorizadas.
        /// </summary>
        private static void Autorizar(string id, Func<NfeAutorizacaoRetorno> enviar, Func<string, NfeRetAutorizacaoRetorno> verificar)
        {
            // The Id has three characters before the access key, and the files are named by the
            // key alone.
            string chave = id.Substring(3);
            NfeAutorizacaoRetorno envio = enviar();
            Assert.True(envio.LoteRecebido, envio.CodigoStatus + " " + envio.Motivo);
            // The batch path is the receipt number under LOTES_EM_PROCESSAMENTO: the receipt file
            // sits beside it as -rec.xml and each note inside a folder of that name.
            string lote = NfeTestes.Arquivo(DiretorioEnum.LOTES_EM_PROCESSAMENTO, envio.NumeroRecibo);
            Assert.True(File.Exists(lote + "-rec.xml"));
            Assert.True(File.Exists(lote + "\\" + chave + "-nfe.xml"));

            // The receipt from the send is what the query asks for.
            NfeRetAutorizacaoRetorno retorno = verificar(envio.NumeroRecibo);
            Assert.True(retorno.LoteProcessado, retorno.CodigoStatus + " " + retorno.Motivo);
            NfeLoteProtocolo protocolo = Assert.Single(retorno.NfeProt);
            Assert.Equal("100", protocolo.CodigoStatus);
            Assert.True(protocolo.AutorizadoUso);
            Assert.Equal(chave, protocolo.Chave);
            Assert.Equal(NfeTestes.Arquivo(DiretorioEnum.NFE_AUTORIZADAS, chave + "-procNfe.xml"), protocolo.ArquivoXml);
            Assert.Contains("<nProt>" + protocolo.NumProtocolo + "</nProt>", File.ReadAllText(protocolo.ArquivoXml));
            // Once processed, the receipt answer is kept in LOTES_PROCESSADOS, and both the -rec
            // file and the batch folder are removed.
            Assert.True(File.Exists(NfeTestes.Arquivo(DiretorioEnum.LOTES_PROCESSADOS, envio.NumeroRecibo + "-procRec.xml")));
            Assert.False(File.Exists(lote + "-rec.xml"));
            Assert.False(Directory.Exists(lote));
        }

        [Fact]
        public void AutorizarV4_e_verificarRetornoV4_autorizam_a_nota()
        {
            NfeTestes.Configurar(NfeUfEnum.SP);
            N4.TNFe nfe = NfeTestes.AssinadaV4();
            Autorizar(nfe.infNFe.Id, () => servico.autorizarV4(nfe), recibo => servico.verificarRetornoV4(recibo, nfe));
        }

        [Fact]
        public void VerificarRetornoV4_de_lote_nao_localizado_guarda_os_arquivos_do_lote()
        {
            NfeTestes.Configurar(NfeUfEnum.SP);
            N4.TNFe nfe = NfeTestes.AssinadaV4();
            // A receipt made from "35" and the current time to the millisecond was never sent, so
            // it is reported not found and the note's file stays in a folder under that receipt.
            string recibo = "35" + DateTime.Now.ToString("yyMMddHHmmssfff");
            NfeRetAutorizacaoRetorno retorno = servico.verificarRetornoV4(recibo, nfe);
            Assert.True(retorno.LoteNaoLocalizado, retorno.CodigoStatus);
            Assert.True(File.Exists(NfeTestes.Arquivo(DiretorioEnum.LOTES_EM_PROCESSAMENTO, recibo + "\\" + nfe.infNFe.Id.Substring(3) + "-nfe.xml")));
        }

        [Fact]
        public void Autorizar_e_verificarRetorno_310_autorizam_a_nota()
        {
            // The 3.10 flow is run under RS, through the methods without the V4 suffix.
            NfeTestes.Configurar(NfeUfEnum.RS);
            N3.TNFe nfe = NfeTestes.Assinada310();
            Autorizar(nfe.infNFe.Id, () => servico.autorizar(nfe), recibo => servico.verificarRetorno(recibo, nfe));
        }

        [Fact]
        public void ConsultarProtocolo_V4_devolve_o_protocolo_da_autorizacao()
        {
            NfeTestes.Configurar(NfeUfEnum.SP);
            NfeLoteProtocolo autorizacao = NfeTestes.AutorizarV4(NfeTestes.AssinadaV4());
            NfeConsultaProtocoloRetorno consulta = servico.consultarProtocolo_V4(autorizacao.Chave);
            Assert.Equal("100", consulta.CodigoStatus);
            Assert.Equal(autorizacao.Chave, consulta.ChaveAcesso);
            Assert.Equal(autorizacao.NumProtocolo, consulta.Protocolo);
        }

        [Fact]
        public void CancelarV4_registra_o_evento_e_move_a_nota_para_canceladas()
        {
            NfeTestes.Configurar(NfeUfEnum.SP);
            NfeLoteProtocolo autorizacao = NfeTestes.AutorizarV4(NfeTestes.AssinadaV4());
            NfeEventoCancelamentoRetorno cancelamento = servico.cancelarV4(autorizacao.Chave, autorizacao.NumProtocolo, DateTime.Now, "Cancelamento de teste da nota");
            Assert.True(cancelamento.Autorizado, cancelamento.CodigoRespostaCancelamento + " " + cancelamento.DescricaoRespostaCancelamento);
            Assert.Equal("135", cancelamento.CodigoRespostaCancelamento);
            Assert.Equal(NfeTestes.Arquivo(DiretorioEnum.NFE_CANCELADAS, autorizacao.Chave + "_110111-procEventoNFe.xml"), cancelamento.ArquivoXml);
            Assert.Contains(cancelamento.NumProtocolo, File.ReadAllText(cancelamento.ArquivoXml));
            Assert.True(File.Exists(NfeTestes.Arquivo(DiretorioEnum.NFE_CANCELADAS, autorizacao.Chave + "-procNfe.xml")));
            // The nfeProc file moves from the authorized folder to canceladas, and a consult then
            // answers 101 instead of 100.
            Assert.False(File.Exists(autorizacao.ArquivoXml));
            Assert.Equal("101", servico.consultarProtocolo_V4(autorizacao.Chave).CodigoStatus);
        }

        [Fact]
        public void EnviarCartaCorrecao_V4_registra_o_evento_e_a_sequencia()
        {
            NfeTestes.Configurar(NfeUfEnum.SP);
            string chave = NfeTestes.AutorizarV4(NfeTestes.AssinadaV4()).Chave;
            // Before any letter the next sequence for the key is 1; the registered letter raises
            // it to 2.
            Assert.Equal(1, EventoSequenciaUtil.getSequencia(chave));
            NfeEventoCartaCorrecaoRetorno carta = servico.enviarCartaCorrecao_V4(chave, 1, DateTime.Now, "Correcao do endereco do destinatario");
            Assert.True(carta.Autorizado, carta.CodigoRespostaCartaCorrecao + " " + carta.DescricaoRespostaCartaCorrecao);
            Assert.Equal("135", carta.CodigoRespostaCartaCorrecao);
            Assert.Equal(NfeTestes.Arquivo(DiretorioEnum.CC_E, chave + "_110110-procEventoNFe.xml"), carta.ArquivoXml);
            Assert.Equal(2, EventoSequenciaUtil.getSequencia(chave));
        }

        [Fact]
        public void Inutilizar_homologa_a_faixa_e_aceita_a_faixa_repetida()
        {
            NfeTestes.Configurar(NfeUfEnum.SP);
            int numero = NfeTestes.NovoNumero();
            NfeInutilizacaoRetorno inutilizacao = servico.inutilizar(1, numero, numero, "Numero pulado por falha do sistema");
            Assert.True(inutilizacao.Autorizado, inutilizacao.CodigoStatus + " " + inutilizacao.Motivo);
            Assert.Equal("102", inutilizacao.CodigoStatus);
            // Built from 35, the two-digit year, the company CNPJ, 55001 and the number twice
            // padded to nine digits as start and end; number 42 ends in 000000042000000042.
            string id = "35" + DateTime.Today.ToString("yy") + NfeTestes.Cnpj + "55001" + numero.ToString("D9") + numero.ToString("D9");
            Assert.True(File.Exists(NfeTestes.Arquivo(DiretorioEnum.INUTILIZACOES, id + "-procInutNFe.xml")));

            // 563: the range was already disabled; accepted, with the protocol cut from the message.
            NfeInutilizacaoRetorno repetida = servico.inutilizar(1, numero, numero, "Numero pulado por falha do sistema");
            Assert.Equal("563", repetida.CodigoStatus);
            Assert.True(repetida.Autorizado);
            // The repeated range returns the same protocol as the first one.
            Assert.Equal(inutilizacao.Protocolo, repetida.Protocolo);
        }
    }
}
