/*
 * Checks that refused operations leave no authorized or cancelled files behind and report their
 * status codes. Each test configures the library for SP and uses NfeTestes helpers to build, sign
 * and send notes through NfeService. The last test authorizes a note, cancels it once and then
 * repeats the cancellation, comparing the stored event file before and after.
 */
using System;
using System.IO;
using AlbeLix.Nfe;
using AlbeLix.Nfe.Parametros;
using AlbeLix.Nfe.Services;
using Xunit;
using N4 = AlbeLix.Nfe.Schema400;

namespace AlbeLix.Tests
{
    /// <summary>
    /// Refusals of the SEFAZ stand-in and how the library reports them: nothing is filed as authorized or cancelled.
    /// </summary>
    public class NfeRejeicoesTests
    {
        private readonly NfeService servico = new NfeService();

        public NfeRejeicoesTests()
        {
            // Runs before every test, since xUnit creates a new instance for each one.
            NfeTestes.Configurar(NfeUfEnum.SP);
        }

        [Fact]
        public void Nota_alterada_depois_de_assinada_e_rejeitada()
        {
            N4.TNFe nfe = NfeTestes.AssinadaV4();
            // Changing the total after signing leaves a signature that no longer matches the
            // content.
            nfe.infNFe.total.ICMSTot.vNF = "1.00";
            NfeLoteProtocolo protocolo = NfeTestes.AutorizarV4(nfe);
            Assert.Equal("297", protocolo.CodigoStatus);
            Assert.False(protocolo.AutorizadoUso);
            Assert.Null(protocolo.ArquivoXml);
            Assert.False(File.Exists(NfeTestes.Arquivo(DiretorioEnum.NFE_AUTORIZADAS, protocolo.Chave + "-procNfe.xml")));
        }

        [Fact]
        public void Chave_nunca_autorizada_nao_e_consultada_nem_cancelada()
        {
            // The Id carries a three-character prefix before the access key, so Substring(3)
            // leaves the key alone.
            string chave = NfeTestes.Nota().infNFe.Id.Substring(3);
            NfeConsultaProtocoloRetorno consulta = servico.consultarProtocolo_V4(chave);
            Assert.Equal("217", consulta.CodigoStatus);
            Assert.Null(consulta.Protocolo);

            NfeEventoCancelamentoRetorno cancelamento = servico.cancelarV4(chave, "351900000000001", DateTime.Now, "Cancelamento de teste da nota");
            Assert.False(cancelamento.Autorizado);
            Assert.Equal("494", cancelamento.CodigoRespostaCancelamento);
            Assert.Null(cancelamento.ArquivoXml);
        }

        [Fact]
        public void Segundo_cancelamento_e_recusado()
        {
            NfeLoteProtocolo autorizacao = NfeTestes.AutorizarV4(NfeTestes.AssinadaV4());
            Assert.True(servico.cancelarV4(autorizacao.Chave, autorizacao.NumProtocolo, DateTime.Now, "Cancelamento de teste da nota").Autorizado);
            string arquivo = NfeTestes.Arquivo(DiretorioEnum.NFE_CANCELADAS, autorizacao.Chave + "_110111-procEventoNFe.xml");
            // Saved to show that the refused second cancellation leaves the file unchanged.
            string gravado = File.ReadAllText(arquivo);

            NfeEventoCancelamentoRetorno segundo = servico.cancelarV4(autorizacao.Chave, autorizacao.NumProtocolo, DateTime.Now, "Cancelamento de teste da nota");
            Assert.False(segundo.Autorizado);
            Assert.Equal("573", segundo.CodigoRespostaCancelamento);
            Assert.Contains("Duplicidade de Evento", segundo.DescricaoRespostaCancelamento);
            Assert.Null(segundo.ArquivoXml);
            Assert.Equal(gravado, File.ReadAllText(arquivo));
        }
    }
}
