/*
 * Checks the supplier, ID and helper classes against the shared database, all under company code
 * 9001. The supplier test carries one record through insert, listing, update, lookup by code and
 * delete. The city comes back as "<city> - <UF>" text, and a record set inactive drops out of the
 * listing. Two smaller tests check that the last ID of an empty table reads as zero, and that GTIN
 * validation and the encrypt/decrypt round trip work.
 */
using System;
using System.Data;
using MelviRo.Classes;
using Xunit;

namespace AlbeLix.Tests
{
    public class DataTestsCadastros : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this code is cleared both before and after
        /// every test.
        /// </summary>
        const int Empresa = 9001;
        public DataTestsCadastros() { DataTestsBanco.Limpar(Empresa); }
        public void Dispose() { DataTestsBanco.Limpar(Empresa); }

        [Fact]
        public void Fornecedor_InsereAtualizaPesquisaExclui()
        {
            var control = new fornecedoresControl();
            var info = new fornecedoresInfo { FornecedorEmpresaID = Empresa, FornecedorNomeRazaoSocial = "FORNECEDOR TESTE LTDA", FornecedorCidadeID = 3550308, FornecedorSituacao = true };
            Assert.True(control.Inserir(info));

            // + entre textos: a cidade vem como "<cidade> - <UF>"
            DataTable lista = control.PesquisarFornecedoresDataSource(Empresa, true);
            Assert.Single(lista.Rows);
            Assert.Equal("Sao Paulo - SP", lista.Rows[0]["Cidade"]);

            // Inserir returns only a bool, so the new ID is read back from the listing.
            info.FornecedorID = Convert.ToInt32(lista.Rows[0]["FornecedorID"]);
            info.FornecedorCidadeID = 3304557;
            info.FornecedorSituacao = false;
            Assert.True(control.Atualizar(info));
            DataRow linha = control.PesquisarFornecedorPorCodigo(info.FornecedorID).Rows[0];
            Assert.Equal("Rio de Janeiro - RJ", linha["FornecedorCidade"]);
            // No delivery city was ever set, so the column stays NULL.
            Assert.Equal(DBNull.Value, linha["FornecedorCidadeEntrega"]);
            Assert.Equal("0", linha["FornecedorSituacao"].ToString());
            // Listing with true leaves out inactive suppliers, so the one just deactivated no
            // longer shows.
            Assert.Empty(control.PesquisarFornecedoresDataSource(Empresa, true).Rows);

            Assert.True(control.Excluir(info));
            Assert.Empty(control.PesquisarFornecedorPorCodigo(info.FornecedorID).Rows);
        }

        [Fact]
        public void GetLastId_DeTabelaVaziaEhZero()
        {
            var conexao = new Conexao("AlbeLixConnection");
            conexao.Executar("CREATE TABLE IF NOT EXISTS TesteVazia (TesteID INT)");
            // The finally drops the table even when the assertion fails.
            try { Assert.Equal(0, conexao.GetLastId("TesteVazia", "TesteID")); }
            finally { conexao.Executar("DROP TABLE TesteVazia"); }
        }

        [Fact]
        public void ClsPadrao_ValidaGtinECryptografiaVoltaAoTexto()
        {
            Assert.True(clsPadrao.ValidaCodigoGTIN("7891000100103"));
            // Under the GTIN check digit rule, 1·3+2+3·3+4+5·3+6+7·3 = 60, which gives check digit
            // 0, so 12345670 passes. The two 13-digit codes differ only in the last digit, so only
            // one can pass.
            Assert.True(clsPadrao.ValidaCodigoGTIN("12345670"));
            Assert.False(clsPadrao.ValidaCodigoGTIN("7891000100104"));
            Assert.False(clsPadrao.ValidaCodigoGTIN("SEM GTIN"));
            var cripto = new clsCryptografia();
            // True encrypts and false decrypts, so the text must come back unchanged.
            string guardado = cripto.Crypto("31/01/2030", true);
            Assert.NotEqual("31/01/2030", guardado);
            Assert.Equal("31/01/2030", cripto.Crypto(guardado, false));
        }
    }
}
