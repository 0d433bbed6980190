/*
 * Checks one interstate sale from São Paulo to a final consumer in Rio de Janeiro through the tax
 * calculation: ICMS, IPI, PIS, COFINS, ICMS ST and the destination-state ICMS share. The test
 * creates a tax rate, an item with ST data for state 33 and a tax group for company 9003. It then
 * passes the company and client as hand-built DataTables to CalcularImpostoNovoAltetix and
 * compares each amount with figures worked from a 1000,00 value.
 */
using System;
using System.Data;
using MelviRo.Classes;
using MelviRo.ClassesComuns;
using Xunit;

namespace AlbeLix.Tests
{
    public class DataTestsImpostos : IDisposable
    {
        const int Empresa = 9003;
        /// <summary>
        /// xUnit builds a new instance for every test, so the constructor and Dispose clear company
        /// 9003 before and after each run.
        /// </summary>
        public DataTestsImpostos() { DataTestsBanco.Limpar(Empresa); }
        public void Dispose() { DataTestsBanco.Limpar(Empresa); }

        [Fact]
        public void CalculaIcmsIpiPisCofinsStEPartilhaDeVendaSPparaRJ()
        {
            // A alíquota interestadual SP -> RJ, como o programa a importa de AliquotaEstados.txt
            var aliquotas = new estadosAliquotasControl();
            // The rate is inserted only when no row for origin 35 and destination 33 exists, so an
            // existing row is reused rather than duplicated.
            if (aliquotas.PesquisarRegistro(35, 33).Rows.Count == 0)
                Assert.True(aliquotas.Inserir(new estadosAliquotasInfo { EstadoOrigemID = 35, EstadoDestinoID = 33, ICMSAliquota = 12 }));
            Assert.True(new itensControl().Inserir(new itensInfo { ItemEmpresaID = Empresa, ItemID = 1, ItemDescricao = "CERVEJA TESTE", ItemNCM = DataTestsBanco.NcmTeste, ItemTipo = 1, ItemSituacao = true }));
            Assert.True(new itensNcmSubstituicaoTributariaControl().Inserir(new itensNcmSubstituicaoTributariaInfo { STNcm = DataTestsBanco.NcmTeste, STEstadoID = 33, STIva = 40, STAliquotaInternaDestinatario = 18 }));
            var grupos = new tributacao_GrupoImpostoControl();
            Assert.True(grupos.Inserir(new tributacao_GrupoImpostoInfo
            {
                Tributo_Descricao = "VENDA INTERESTADUAL", Tributo_RegimeTributacao = 3, Tributo_Tipo = 1, Tributo_IcmsOrIssqn = 1, Tributo_CFOP = "6102", Tributo_EmpresaID = Empresa,
                Tributo_IcmsCst = "10", Tributo_IcmsPercentualBaseCalculo = 100, Tributo_IcmsPercentual = 12, Tributo_CalcularIcmsST = true,
                Tributo_IpiCst = "50", Tributo_IpiPercentualBaseCalculo = 100, Tributo_IpiPercentual = 10,
                Tributo_PisCst = "01", Tributo_PisTipoBaseCalculo = 1, Tributo_PisPercentualBaseCalculo = 100, Tributo_PisPercentual = 1.65m,
                Tributo_CofinsCst = "01", Tributo_CofinsTipoBaseCalculo = 1, Tributo_CofinsPercentualBaseCalculo = 100, Tributo_CofinsPercentual = 7.6m
            }));
            // Inserir only reports success, so the new group's ID is read back by company, regime
            // 3 and CFOP 6102.
            int grupoID = Convert.ToInt32(grupos.PesquisarPrimeiraGrupoImposto(Empresa, 3, "6102").Rows[0]["Tributo_ID"]);

            // Empresa em São Paulo; cliente consumidor final no Rio de Janeiro
            var empresa = new DataTable();
            empresa.Columns.Add("Codigo", typeof(int));
            empresa.Columns.Add("Cidade", typeof(int));
            empresa.Rows.Add(Empresa, 3550308);
            var cliente = new DataTable();
            cliente.Columns.Add("ClienteNomeRazaoSocial");
            cliente.Columns.Add("ClienteCidadeID", typeof(int));
            cliente.Columns.Add("ClienteConsumidorFinal", typeof(int));
            cliente.Rows.Add("CLIENTE TESTE", 3304557, 1);

            // Every expected amount below is derived from the 1000 passed here.
            calculosImpostosInfo r = new calculosImpostosControl().CalcularImpostoNovoAltetix(grupoID, 1000m, 1, cliente, empresa);

            Assert.Equal("6102", r.NFeItemCFOP);
            Assert.Equal(1000m, r.NFeItemIcmsBaseCalculo);
            // 12% ICMS on a full base of 1000 gives 120.
            Assert.Equal(120m, r.NFeItemIcmsValor);
            Assert.Equal(100m, r.NFeItemIpiValor);
            // PIS 1000 x 1,65% = 16,5 and COFINS 1000 x 7,6% = 76.
            Assert.Equal(16.5m, r.NFeItemPisValor);
            Assert.Equal(76m, r.NFeItemCofinsValor);
            Assert.Equal(1540m, r.NFeItemIcmsSTBaseCalculo);   // (1000 + 100) x 1,40
            Assert.Equal(157.2m, r.NFeItemIcmsSTValor);        // 1540 x 18% - 120
            // The client row marks a final consumer, and the test expects the destination share to
            // apply.
            Assert.True(r.TemIcmsDestino);
            Assert.Equal(12m, r.AliquotaInterestadual);        // SP -> RJ
            Assert.Equal(18m, r.AliquotaInterna);
            Assert.Equal(60m, r.ValorICMSDestinatario);        // 1000 x (18% - 12%), partilha 100%
            // The whole difference goes to the destination state, so the sender's part is zero.
            Assert.Equal(0m, r.ValorICMSRemetetente);
        }
    }
}
