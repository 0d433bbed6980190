/*
 * Runs the control classes' list and lookup queries against company 9002 and checks the formatted
 * columns they return. Helpers insert tax groups through the same control class the screens use,
 * and each test reads the data back through a query method. The tests cover Yes/No and type
 * labels, code plus description lists, single-row lookups, the NF-e monitor's date filter and the
 * company expiry update.
 */
using System;
using System.Data;
using System.Linq;
using MelviRo.Classes;
using MelviRo.Classes.Autenticacao;
using Xunit;

namespace AlbeLix.Tests
{
    /// <summary>
    /// SQL do Access (IIf, SWITCH, CStr com &amp;, TOP, #data#, GETDATE) executado no MariaDB pelas classes de controle.
    /// </summary>
    public class DataTestsJet : IDisposable
    {
        const int Empresa = 9002;
        /// <summary>
        /// Company 9002 is cleared before and after each test, so every test starts from empty data
        /// for it.
        /// </summary>
        public DataTestsJet() { DataTestsBanco.Limpar(Empresa); }
        public void Dispose() { DataTestsBanco.Limpar(Empresa); }

        /// <summary>
        /// A CFOP 5102 group with only the CSTs set; regime 3 matches the lookups in this class.
        /// </summary>
        static void NovoGrupo(string descricao, bool gerarFinanceiro)
        {
            Assert.True(new tributacao_GrupoImpostoControl().Inserir(new tributacao_GrupoImpostoInfo
            {
                Tributo_Descricao = descricao, Tributo_RegimeTributacao = 3, Tributo_Tipo = 1, Tributo_IcmsOrIssqn = 1, Tributo_CFOP = "5102",
                Tributo_GerarFinanceiro = gerarFinanceiro, Tributo_IcmsCst = "00", Tributo_IpiCst = "50", Tributo_PisCst = "01", Tributo_CofinsCst = "01", Tributo_EmpresaID = Empresa
            }));
        }

        /// <summary>
        /// The list is read right after one insert into an emptied company, so Rows[0] is that
        /// group.
        /// </summary>
        static DataRow GrupoNaLista()
        {
            NovoGrupo("VENDA TESTE", true);
            return new tributacao_GrupoImpostoControl().PesquisarGruposImpostosDataSource(-1, 3, Empresa).Rows[0];
        }

        [Fact]
        public void IIf_GrupoImpostoMostraSimNao()
        {
            DataRow grupo = GrupoNaLista();
            // GerarFinanceiro was set to true; CalcularIBPT was never set, so its default shows as
            // "Não".
            Assert.Equal("Sim", grupo["GerarFinanceiro"]);
            Assert.Equal("Não", grupo["CalcularIBPT"]);
        }

        [Fact]
        public void Switch_GrupoImpostoMostraTipo()
        {
            DataRow grupo = GrupoNaLista();
            // Tipo 1 and IcmsOrIssqn 1 come back as their code followed by a label.
            Assert.Equal("1 - Saida", grupo["Tipo"]);
            Assert.Equal("1 - ICMS", grupo["IcmsOrIssqn"]);
        }

        [Fact]
        public void CStrComE_ListasMostramCodigoEDescricao()
        {
            Assert.Contains("01 - Operação Tributável com Alíquota Básica", new tabela_PisControl().PesquisarPis(1).Rows.Cast<DataRow>().Select(r => r["Pis"]));
            Assert.Contains("0 - Nacional, exceto as indicadas nos códigos 3, 4, 5 e 8", new tabela_OrigemIcmsControl().PesquisarOrigens().Rows.Cast<DataRow>().Select(r => r["Origem"]));
            // The CFOP column joins the stored code with the CFOP table's description.
            Assert.Equal("5102 - Venda de mercadoria adquirida ou recebida de terceiros", GrupoNaLista()["Tributo_CFOP"]);
        }

        [Fact]
        public void Top_PrimeiroGrupoImpostoTrazUmaLinha()
        {
            // Two groups share company, regime and CFOP, so only a row limit in the query leaves a
            // single row.
            NovoGrupo("VENDA A", true);
            NovoGrupo("VENDA B", false);
            DataTable primeiro = new tributacao_GrupoImpostoControl().PesquisarPrimeiraGrupoImposto(Empresa, 3, "5102");
            Assert.Single(primeiro.Rows);
            Assert.Equal("Venda de mercadoria adquirida ou recebida de terceiros", primeiro.Rows[0]["DescricaoCFOP"]);
        }

        [Fact]
        public void DataJet_MonitorNFeFiltraPeriodoEMostraDestino()
        {
            var fornecedores = new fornecedoresControl();
            fornecedores.Inserir(new fornecedoresInfo { FornecedorEmpresaID = Empresa, FornecedorNomeRazaoSocial = "DESTINO FORNECEDOR", FornecedorSituacao = true });
            int fornecedorID = Convert.ToInt32(fornecedores.PesquisarFornecedoresDataSource(Empresa, false).Rows[0]["FornecedorID"]);
            var nfe = new nfeControl();
            // Note 1 falls on March 10 with a time of day; note 2 is in May, outside the searched
            // month.
            foreach (var (numero, data) in new[] { (1, new DateTime(2024, 3, 10, 15, 0, 0)), (2, new DateTime(2024, 5, 20)) })
                Assert.True(nfe.Inserir(new nfeInfo { NFeNumero = numero, NFeAmbiente = 2, NFeEmpresaID = Empresa, NFeFornecedorID = fornecedorID, NFeDataEmissao = data, NFeDataSaida = data }));

            // The 2 here matches the NFeAmbiente used for both inserts.
            DataTable monitor = nfe.PesquisarNFeDataSourceNova(0, 0, 0, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), 0, 2, Empresa);
            Assert.Single(monitor.Rows);
            Assert.Equal(1, Convert.ToInt32(monitor.Rows[0]["NFeNumero"]));
            Assert.Equal("DESTINO FORNECEDOR", monitor.Rows[0]["Destino"]);
            // The screen writes its status text into Situacao, so the column must accept a string.
            monitor.Rows[0]["Situacao"] = "Autorizada"; // a tela escreve a situação nesta coluna
            Assert.Single(nfe.PesquisarUltimaNFeEmitida(2, Empresa).Rows); // TOP 1
            // With notes 1 and 2 stored, the next number is 3.
            Assert.Equal(3, nfe.PesquisarNumero(2, Empresa));
        }

        [Fact]
        public void Getdate_AtualizaExpiracaoNaAdministracao()
        {
            string cnpj = DataTestsBanco.CnpjTeste;
            Assert.True(new EmpresaWEBControl().RetornaCNPJExistente(cnpj));
            // The expiry stored here is replaced by the update below.
            Assert.True(new EmpresaWEBControl().Inserir(new EmpresaWEBInfo { CNPJ = cnpj, Nome = "TESTE", StatusID = 9, DataCadastro = DateTime.Now, DataAtualizacao = DateTime.Now, DataExpiracao = DateTime.Now }));
            // After the update, Liberacao reads 0 and the CNPJ lookup turns false.
            Assert.True(new AutenticacaoControl().AtualizaSituacaoEmpresaOnLine(cnpj, new DateTime(2030, 1, 31)));
            DataTable situacao = new AutenticacaoControl().RetornaSituacaoEmpresa(cnpj);
            Assert.Equal(0, Convert.ToInt32(situacao.Rows[0]["Liberacao"]));
            Assert.False(new EmpresaWEBControl().RetornaCNPJExistente(cnpj));
        }
    }
}
