/*
 * Keeps the NF-e form's item table (dtItens) and its totals fields in step. RecalcularImposto
 * fills each item row's tax columns from NewCalculoImposto. CalcularTotalNFe sums those columns
 * into the totals textboxes, the note total and the amount to bill. RateioItem then spreads
 * freight, insurance, discounts and other expenses over the items in proportion to their value.
 * Edits to the expense fields, the recalculate button and a tax-group choice in the grid all run
 * through RecalcularImposto, while LimparCampos resets every field for a new note and loads its
 * number.
 */
#region Usings
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using AlbeLix.Cadastros;
using AlbeLix.Componentes;

using MelviRo.ClassesComuns;
#endregion

namespace AlbeLix.NFe
{
    public partial class FrmNFe_V4 : Form
    {
        /// <summary>
        /// Método utilizado para calcular os totais dos impostos e o total da nota
        /// </summary>
        private void CalcularTotalNFe()
        {
            // On a table with no rows, or only null values, Compute returns DBNull, whose ToString
            // is empty. Each total therefore falls back to the literal "0,00" instead of failing
            // in Convert.ToDecimal.
            object itens = this.dtItens.Compute("SUM(NFeItemValorTotal)", string.Empty);
            this.txtTotalProdutos.Text = (string.IsNullOrEmpty(itens.ToString()) ? "0,00" : Convert.ToDecimal(itens).ToString("N2"));

            object icmsBase = this.dtItens.Compute("SUM(NFeItemIcmsBaseCalculo)", string.Empty);
            this.txtIcmsTotalBaseCalculo.Text = (string.IsNullOrEmpty(icmsBase.ToString()) ? "0,00" : Convert.ToDecimal(icmsBase).ToString("N2"));

            // Unlike every other sum here, the ICMS value total skips rows whose CST/CSOSN is 51,
            // while the ICMS base total above still includes them. For example, two items with
            // ICMS 18,00 and 12,00, the second with code 51, give a base over both but a value of
            // 18,00.
            object icmsValor = this.dtItens.Compute("SUM(NFeItemIcmsValor)", "NFeItemIcmsCstCsosn <> 51");
            this.txtIcmsTotalValor.Text = (string.IsNullOrEmpty(icmsValor.ToString()) ? "0,00" : Convert.ToDecimal(icmsValor).ToString("N2"));

            object icmsValorCredito = this.dtItens.Compute("SUM(NFeItemIcmsValorCredito)", string.Empty);
            this.txtIcmsTotalValorCredito.Text = (string.IsNullOrEmpty(icmsValorCredito.ToString()) ? "0,00" : Convert.ToDecimal(icmsValorCredito).ToString("N2"));

            object ipiBase = this.dtItens.Compute("SUM(NFeItemIpiBaseCalculo)", string.Empty);
            this.txtIpiTotalBaseCalculo.Text = (string.IsNullOrEmpty(ipiBase.ToString()) ? "0,00" : Convert.ToDecimal(ipiBase).ToString("N2"));

            object ipiValor = this.dtItens.Compute("SUM(NFeItemIpiValor)", string.Empty);
            this.txtIpiTotalValor.Text = (string.IsNullOrEmpty(ipiValor.ToString()) ? "0,00" : Convert.ToDecimal(ipiValor).ToString("N2"));

            object pisBase = this.dtItens.Compute("SUM(NFeItemPisBaseCalculo)", string.Empty);
            this.txtPisTotalBaseCalculo.Text = (string.IsNullOrEmpty(pisBase.ToString()) ? "0,00" : Convert.ToDecimal(pisBase).ToString("N2"));

            object pisValor = this.dtItens.Compute("SUM(NFeItemPisValor)", string.Empty);
            this.txtPisTotalValor.Text = (string.IsNullOrEmpty(pisValor.ToString()) ? "0,00" : Convert.ToDecimal(pisValor).ToString("N2"));

            object cofinsBase = this.dtItens.Compute("SUM(NFeItemCofinsBaseCalculo)", string.Empty);
            this.txtCofinsTotalBaseCalculo.Text = (string.IsNullOrEmpty(cofinsBase.ToString()) ? "0,00" : Convert.ToDecimal(cofinsBase).ToString("N2"));

            object cofinsValor = this.dtItens.Compute("SUM(NFeItemCofinsValor)", string.Empty);
            this.txtCofinsTotalValor.Text = (string.IsNullOrEmpty(cofinsValor.ToString()) ? "0,00" : Convert.ToDecimal(cofinsValor).ToString("N2"));

            object icmsSTBase = this.dtItens.Compute("SUM(NFeItemIcmsSTBaseCalculo)", string.Empty);
            this.txtIcmsSTTotalBaseCalculo.Text = (string.IsNullOrEmpty(icmsSTBase.ToString()) ? "0,00" : Convert.ToDecimal(icmsSTBase).ToString("N2"));

            object icmsSTValor = this.dtItens.Compute("SUM(NFeItemIcmsSTValor)", string.Empty);
            this.txtIcmsSTTotalValor.Text = (string.IsNullOrEmpty(icmsSTValor.ToString()) ? "0,00" : Convert.ToDecimal(icmsSTValor).ToString("N2"));

            object ibptFederal = this.dtItens.Compute("SUM(NFeItemValorAproximadoTributosFederal)", string.Empty);
            this.txtIBPTTotalFederal.Text = (string.IsNullOrEmpty(ibptFederal.ToString()) ? "0,00" : Convert.ToDecimal(ibptFederal).ToString("N2"));

            object ibptEstadual = this.dtItens.Compute("SUM(NFeItemValorAproximadoTributosEstadual)", string.Empty);
            this.txtIBPTTotalEstadual.Text = (string.IsNullOrEmpty(ibptEstadual.ToString()) ? "0,00" : Convert.ToDecimal(ibptEstadual).ToString("N2"));

            object ibptMunicipal = this.dtItens.Compute("SUM(NFeItemValorAproximadoTributosMunicipal)", string.Empty);
            this.txtIBPTTotalMunicipal.Text = (string.IsNullOrEmpty(ibptMunicipal.ToString()) ? "0,00" : Convert.ToDecimal(ibptMunicipal).ToString("N2"));
            // The overall approximate-tax total is not summed from dtItens. It re-parses the three
            // textboxes just written, so it always equals federal + state + municipal as
            // displayed, already rounded to two places.
            this.txtIBPTTotalGeral.Text = (Convert.ToDecimal(this.txtIBPTTotalFederal.Text) + Convert.ToDecimal(this.txtIBPTTotalEstadual.Text) + Convert.ToDecimal(this.txtIBPTTotalMunicipal.Text)).ToString("N2");

            object txtTotalPartilhaFCP = this.dtItens.Compute("SUM(NFeItemValorFCP)", string.Empty);
            this.txtPartilhaIcmsTotalFCP.Text = (string.IsNullOrEmpty(txtTotalPartilhaFCP.ToString()) ? "0,00" : Convert.ToDecimal(txtTotalPartilhaFCP).ToString("N2"));

            object txtTotalPartilhaIcmsOrigem = this.dtItens.Compute("SUM(NFeItemValorICMSRemetetente)", string.Empty);
            this.txtPartilhaIcmsTotalOrigem.Text = (string.IsNullOrEmpty(txtTotalPartilhaIcmsOrigem.ToString()) ? "0,00" : Convert.ToDecimal(txtTotalPartilhaIcmsOrigem).ToString("N2"));

            object txtTotalPartilhaIcmsDestino = this.dtItens.Compute("SUM(NFeItemValorICMSDestinatario)", string.Empty);
            this.txtPartilhaIcmsTotalDestino.Text = (string.IsNullOrEmpty(txtTotalPartilhaIcmsDestino.ToString()) ? "0,00" : Convert.ToDecimal(txtTotalPartilhaIcmsDestino).ToString("N2"));

            // Both discounts start at zero, and TryParse leaves them at zero when the text does
            // not parse. A blank or malformed discount field therefore counts as no discount
            // instead of raising.
            decimal descontoNota = 0, descontoItens = 0;

            decimal.TryParse(this.txtDescontoDaNota.Text, out descontoNota);
            decimal.TryParse(this.txtDescontoDosItens.Text, out descontoItens);
            
            // Freight enters the note total only when the first character of the selected freight
            // option is "1" and the freight field is enabled. Substring(0, 1) needs the combo to
            // have text.
            bool freteNaBase = (this.cbbFretePorConta.Text.Substring(0, 1).Equals("1") /*CIF*/ && this.txtValorFrete.Enabled ? true : false);

            // Note total = products + freight (when freteNaBase) + services + ICMS ST + IPI +
            // insurance + other expenses − both discounts. Example: 1.000,00 + 50,00 + 0,00 +
            // 20,00 + 10,00 + 5,00 + 15,00 − (30,00 + 0,00) = 1.070,00.
            this.txtTotalNota.Text = (Convert.ToDecimal(this.txtTotalProdutos.Text) + (freteNaBase ? Convert.ToDecimal(this.txtValorFrete.Text) : 0) + Convert.ToDecimal(this.txtTotalServicos.Text) + Convert.ToDecimal(this.txtIcmsSTTotalValor.Text) + Convert.ToDecimal(this.txtIpiTotalValor.Text) + Convert.ToDecimal(this.txtValorSeguro.Text) + Convert.ToDecimal(this.txtOutrasDespesas.Text) - (descontoNota + descontoItens)).ToString("N2");

            // The billing base counts only items whose NFeItemGerarFinanceiro is "Sim", the text
            // RecalcularImposto writes from the tax group's flag.
            object faturaTotal = dtItens.Compute("SUM(NFeItemValorTotal)", "NFeItemGerarFinanceiro = 'Sim'");
            this.txtFaturaTotalGerar.Text = (string.IsNullOrEmpty(faturaTotal.ToString()) ? "0,00" : Convert.ToDecimal(faturaTotal).ToString("N2"));
            // The amount to bill adds only other expenses and subtracts both discounts. Freight,
            // insurance, IPI and ICMS ST are not added. With 800,00 billable items, 15,00 other
            // expenses and 30,00 discount, it is 785,00.
            this.txtFaturaTotalGerar.Text = (Convert.ToDecimal(this.txtFaturaTotalGerar.Text) + Convert.ToDecimal(this.txtOutrasDespesas.Text) - (descontoNota + descontoItens)).ToString("N2");

            // The count covers every row in dtItens, billable or not.
            this.lblItensQuantidade.Text = this.dtItens.Rows.Count + " PRODUTOS E SERVIÇOS INCLUSOS!";
        }

        /// <summary>
        /// Método que carrega o número da última nota
        /// </summary>
        private void CarregarUltimoNumero()
        {
            // Starts from the number PesquisarNumero returns for the current environment and the
            // company in the first row of dtEmpresaLogada.
            this.txtNumeroNFe.Text = this._objNFeControl.PesquisarNumero(this._ambienteID, Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"])).ToString();

            // The configured starting numbers apply only when a configuration row exists.
            // Otherwise the looked-up number stands as is.
            if (FrmPrincipal.dtConfiguracao.Rows.Count > 0)
            {
                // Environment 1 checks the production starting number; any other environment value
                // uses the homologation one.
                if (this._ambienteID.Equals(1 /*producao*/))
                {
                    // The number is only raised, never lowered. If the lookup gives 5 and the
                    // configured production start is 100, the field shows 100. If the lookup gives
                    // 150, it stays 150.
                    if (Convert.ToInt32(this.txtNumeroNFe.Text) < Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoNumeracaoInicialProducao"]))
                    {
                        this.txtNumeroNFe.Text = Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoNumeracaoInicialProducao"]).ToString();
                    }
                }
                else
                {
                    if (Convert.ToInt32(this.txtNumeroNFe.Text) < Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoNumeracaoInicialHomologacao"]))
                    {
                        this.txtNumeroNFe.Text = Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoNumeracaoInicialHomologacao"]).ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Método que limpa o formulário
        /// </summary>
        private void LimparCampos()
        {
            // Goes back to the first tab so the new note starts on its opening page.
            if (this.tabGeral.SelectedIndex != 0)
            {
                this.tabGeral.SelectedIndex = 0;
            }

            // Clears the rows but keeps the same table and its columns, then rebinds the grid to
            // it, so later Compute calls and row writes still find every column.
            this.dtItens.Rows.Clear();
            this.gridItens.DataSource = this.dtItens;
            this.lblItensQuantidade.Text = this.dtItens.Rows.Count + " PRODUTOS E SERVIÇOS INCLUSOS!";

            // Loads the next note number before the rest of the form is reset.
            this.CarregarUltimoNumero();

            this._salvando = true;

            this.rbtCliente.Checked = true;
            this.txtDestinatario.Clear();
            this._destinatarioID = 0;
            this.lblDadosDestinatario.Text = string.Empty;
            // The destination data is replaced by a new, empty table with no columns rather than
            // cleared.
            this.dtDestinatario = new DataTable();

            // Emission and exit dates get the same DateTime.Now value through the chained
            // assignment.
            this.dtpDataEmissao.Value = this.dtpDataSaida.Value = DateTime.Now;
            this.cbbFinalidade.SelectedIndex = this.cbbFormaEmissao.SelectedIndex = 0;

            this._grupoImpostoPrincipalID = 0;
            this.txtCFOP1.Clear();
            this.txtDescricaoCFOP1.Clear();
            this.txtCFOP2.Clear();
            this.txtDescricaoCFOP2.Clear();
            this.cbbTabelaPreco.SelectedIndex = 0;

            // Money fields are reset to "0,00" text, not cleared, because CalcularTotalNFe and
            // RateioItem pass them straight to Convert.ToDecimal.
            this.txtDescontoDaNota.Text = this.txtDescontoDosItens.Text = this.txtValorSeguro.Text = this.txtOutrasDespesas.Text = "0,00";
            this.cbbFretePorConta.SelectedIndex = 0;
            this._transportadoraID = 0;
            this.txtTransportadora.Clear();
            this.lblDadosTransportadora.Text = string.Empty;
            this.txtMotorista.Clear();
            this.txtPlaca.Clear();
            this.txtVolumes.Clear();
            this._especieID = 0;
            this.txtEspecie.Clear();
            // Weights and freight are reset the same way, as parseable zero text.
            this.txtPesoBruto.Text = this.txtPesoLiquido.Text = this.txtValorFrete.Text = "0,00";
            this._redespachoID = 0;
            this.txtRedespacho.Clear();
            this.lblDadosRedespacho.Text = string.Empty;

            this.txtInformacoesAdicionais.Clear();
            this.chkDestinatarioPresenteLocal.Checked = false;

            this.txtItemCodigoOrCodigoBarras.Clear();
            this.txtItemDescricao.Clear();
            this.txtItemNCM.Clear();
            this.txtItemUnidadeMedida.Clear();
            this.cbbItemGrupoImposto.SelectedIndex = 0;
            // Quantity and unit price keep their own decimal widths of four and ten places, while
            // totals use two.
            this.txtItemQuantidade.Text = "0,0000";
            this.txtItemValorUnitario.Text = "0,0000000000";
            this.txtItemTotal.Text = "0,00";

            this.txtTotalServicos.Text = this.txtTotalProdutos.Text = this.txtTotalNota.Text = "0,00";
            // This also zeroes ISSQN and PIS/COFINS ST totals, which CalcularTotalNFe never
            // writes. They stay at "0,00" until other code sets them.
            this.txtIcmsTotalBaseCalculo.Text = this.txtIcmsTotalValor.Text = this.txtIcmsSTTotalBaseCalculo.Text = this.txtIcmsSTTotalValor.Text = this.txtIpiTotalBaseCalculo.Text = this.txtIpiTotalValor.Text = this.txtIssqnTotalBaseCalculo.Text = this.txtIssqnTotalValor.Text = this.txtPisTotalBaseCalculo.Text = this.txtPisTotalValor.Text = this.txtTotalBCPISST.Text = this.txtTotalValorPISST.Text = this.txtCofinsTotalBaseCalculo.Text = this.txtCofinsTotalValor.Text = this.txtTotalBCCOFINSST.Text = this.txtTotalValorCOFINSST.Text = this.txtIBPTTotalFederal.Text = this.txtIBPTTotalEstadual.Text = this.txtIBPTTotalMunicipal.Text = this.txtIBPTTotalGeral.Text = this.txtPartilhaIcmsTotalFCP.Text = this.txtPartilhaIcmsTotalOrigem.Text = this.txtPartilhaIcmsTotalDestino.Text = "0,00";

            // Re-enables the note's delete, save and new buttons and hides the status label.
            this.btnExcluirNFe.Enabled = this.btnSalvarNFe.Enabled = this.btnNovaNFe.Enabled = true;
            this.lblStatus.Visible = false;

            this.txtFaturaTotalGerar.Text = "0,00";
            this.dtpPrimeiroVencimento.Value = DateTime.Now;
            // Billing is reset to zero installments, an empty installment grid and a zero total.
            this.nudQuantidadeParcelas.Value = decimal.Zero;
            this.gridFatura.Rows.Clear();
            this.lblFaturaTotalizador.Text = "0,00";
        }

        /// <summary>
        /// Método para habilitar ou desabilitar o botão de excluir itens da nota
        /// </summary>
        private void gridItens_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // The item-delete button stays enabled only while the grid shows at least one row.
            this.btnItemExcluir.Enabled = (this.gridItens.Rows.Count > 0 ? true : false);
        }

        /// <summary>
        /// Método para habilitar ou desabilitar o botão de excluir itens da nota
        /// </summary>
        private void gridItens_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Shares the same rule as RowsRemoved, so adding or removing rows keeps the button
            // state consistent.
            this.btnItemExcluir.Enabled = (this.gridItens.Rows.Count > 0 ? true : false);
        }

        /// <summary>
        /// Calls the RowsAdded handler with a null argument. That handler ignores both arguments
        /// and only reads gridItens.Rows.Count, so null is accepted.
        /// </summary>
        private void gridItens_Sorted(object sender, EventArgs e)
        {
            // Mono's grid raises RowsRemoved but no RowsAdded when it sorts bound rows.
            this.gridItens_RowsAdded(sender, null);
        }

        /// <summary>
        /// Método utilizado para realizar o rateio da despesa acessória (frete, seguro e despesas acessórias)
        /// </summary>
        private void RateioItem()
        {
            // Each item's share of an expense is item total × expense ÷ (products total + services
            // total), read from the totals textboxes. Those boxes must already hold current sums
            // from CalcularTotalNFe. With no rows the loop body never runs.
            foreach (DataRow dr in this.dtItens.Rows)
            {
                // Calcular o valor rateado
                string rateioDespesa = "0,00";
                // Freight is shared out only while its field is enabled; otherwise every item gets
                // "0,00". Example: item 200,00, products 1.000,00, services 0,00, freight 50,00
                // gives 200 × 50 ÷ 1.000 = 10,00.
                rateioDespesa = (this.txtValorFrete.Enabled ? (Convert.ToDecimal(dr["NFeItemValorTotal"].ToString()) * Convert.ToDecimal(this.txtValorFrete.Text) / (Convert.ToDecimal(this.txtTotalProdutos.Text) + Convert.ToDecimal(this.txtTotalServicos.Text))).ToString("N2") : "0,00");
                dr["NFeItemValorFrete"] = rateioDespesa;

                // Insurance is always shared out, with no enabled check. Each share is rounded to
                // two places on its own, so three items of 100,00 with 10,00 insurance get 3,33
                // each, 9,99 in all.
                rateioDespesa = (Convert.ToDecimal(dr["NFeItemValorTotal"].ToString()) * Convert.ToDecimal(this.txtValorSeguro.Text) / (Convert.ToDecimal(this.txtTotalProdutos.Text) + Convert.ToDecimal(this.txtTotalServicos.Text))).ToString("N2");
                dr["NFeItemValorSeguro"] = rateioDespesa;

                // The discount share uses the sum of both discount fields, note-level and
                // item-level, in the same proportion.
                rateioDespesa = (Convert.ToDecimal(dr["NFeItemValorTotal"].ToString()) * (Convert.ToDecimal(this.txtDescontoDosItens.Text) + Convert.ToDecimal(this.txtDescontoDaNota.Text)) / (Convert.ToDecimal(this.txtTotalProdutos.Text) + Convert.ToDecimal(this.txtTotalServicos.Text))).ToString("N2");
                dr["NFeItemValorDesconto"] = rateioDespesa;

                rateioDespesa = (Convert.ToDecimal(dr["NFeItemValorTotal"].ToString()) * Convert.ToDecimal(this.txtOutrasDespesas.Text) / (Convert.ToDecimal(this.txtTotalProdutos.Text) + Convert.ToDecimal(this.txtTotalServicos.Text))).ToString("N2");
                // Values are stored in the row as N2-formatted strings, the same form
                // RecalcularImposto writes.
                dr["NFeItemValorOutrasDespesas"] = rateioDespesa;
            }
        }

        #region Eventos dos Botões de Calcular Impostos e os Eventos Leave dos Textboxes de Valores
        /// <summary>
        /// Método utilizado para recalcular tudo após o usuário informar a despesa acessória
        /// </summary>
        private void txtOutrasDespesas_Leave(object sender, EventArgs e)
        {
            // Shares out the expenses with the current totals first. RecalcularImposto then zeroes
            // those item columns and, at its end, refreshes the totals and shares them out again.
            this.RateioItem();
            this.RecalcularImposto(-1);
        }

        /// <summary>
        /// Método utilizado para recalcular tudo após o usuário informar a despesa acessória
        /// </summary>
        private void txtValorSeguro_Leave(object sender, EventArgs e)
        {
            // Same sequence as for other expenses: share out, then recalculate every row, which
            // ends with totals and another share-out.
            this.RateioItem();
            this.RecalcularImposto(-1);
        }

        /// <summary>
        /// Método utilizado para recalcular tudo após o usuário informar a despesa acessória
        /// </summary>
        private void txtValorFrete_Leave(object sender, EventArgs e)
        {
            // Same sequence again. The freight share depends on txtValorFrete.Enabled at the time
            // it runs.
            this.RateioItem();
            this.RecalcularImposto(-1);
        }

        /// <summary>
        /// Evento click do botão Nova Nfe
        /// </summary>
        private void btnNovaNFe_Click(object sender, EventArgs e)
        {
            // Resets every field and loads the next number, then puts the cursor in the number
            // field.
            this.LimparCampos();
            this.txtNumeroNFe.Focus();
        }

        /// <summary>
        /// Método utilizado para carregar o gird de impostos de acordo com o calculo realizado na classe de domínio
        /// </summary>
        /// <param name="param_IndexDT">Número da Linha do Dataset gridItens</param>
        private void RecalcularImposto(int param_IndexDT)
        {
            // Makes the billing-flag column writable so the assignments below can store "Sim" or
            // "Não" in it.
            this.dtItens.Columns["NFeItemGerarFinanceiro"].ReadOnly = false;

            // A negative index recalculates every row. Otherwise the index refers to a position in
            // dtItens, not in the grid, and only that row is recalculated.
            if (param_IndexDT < 0)
            {
                foreach (DataRow row in this.dtItens.Rows)
                {
                    // NewCalculoImposto receives the row's tax group, total and item ID. Its
                    // result also overwrites the CFOP, group ID and group description in the row.
                    calculosImpostosInfo calcularImpostos = NewCalculoImposto(Convert.ToInt32(row["NFeItemGrupoImpostoID"]), Convert.ToDecimal(row["NFeItemValorTotal"]), Convert.ToInt32(row["NFeItemID"]));

                    row["NFeItemCFOP"] = calcularImpostos.NFeItemCFOP;
                    row["NFeItemGrupoImpostoID"] = calcularImpostos.NFeItemGrupoImpostoID;
                    row["NFeItemGrupoImpostoDescricao"] = calcularImpostos.NFeItemGrupoImpostoDescricao;
                    // The boolean becomes the text "Sim" or "Não", which CalcularTotalNFe filters
                    // on to get the amount to bill.
                    row["NFeItemGerarFinanceiro"] = (calcularImpostos.NFeItemGerarFinanceiro.Equals(true) ? "Sim" : "Não");
                    row["NFeItemIcmsOrigem"] = calcularImpostos.NFeItemIcmsOrigem;
                    row["NFeItemIcmsCstCsosn"] = calcularImpostos.NFeItemIcmsCstCsosn;
                    // Numeric results are stored as N2 strings, so the row holds values rounded to
                    // two places for Compute to sum.
                    row["NFeItemIcmsBaseCalculo"] = calcularImpostos.NFeItemIcmsBaseCalculo.ToString("N2");
                    row["NFeItemIcmsPercentualReducaoBaseCalculo"] = calcularImpostos.NFeItemIcmsPercentualReducaoBaseCalculo.ToString("N2");
                    row["NFeItemIcmsPercentual"] = calcularImpostos.NFeItemIcmsPercentual.ToString("N2");
                    row["NFeItemIcmsValor"] = calcularImpostos.NFeItemIcmsValor.ToString("N2");
                    row["NFeItemIcmsPercentualCredito"] = calcularImpostos.NFeItemIcmsPercentualCredito.ToString("N2");
                    row["NFeItemIcmsValorCredito"] = calcularImpostos.NFeItemIcmsValorCredito.ToString("N2");
                    row["NFeItemIcmsSTBaseCalculo"] = calcularImpostos.NFeItemIcmsSTBaseCalculo.ToString("N2");
                    row["NFeItemIcmsSTIva"] = calcularImpostos.NFeItemIcmsSTIva.ToString("N2");
                    row["NFeItemIcmsSTPercentualIcmsInternoDestinatario"] = calcularImpostos.NFeItemIcmsSTPercentualIcmsInternoDestinatario.ToString("N2");
                    row["NFeItemIcmsSTValor"] = calcularImpostos.NFeItemIcmsSTValor.ToString("N2");
                    row["NFeItemIpiCst"] = calcularImpostos.NFeItemIpiCst;
                    row["NFeItemIpiBaseCalculo"] = calcularImpostos.NFeItemIpiBaseCalculo.ToString("N2");
                    row["NFeItemIpiPercentual"] = calcularImpostos.NFeItemIpiPercentual.ToString("N2");
                    row["NFeItemIpiValor"] = calcularImpostos.NFeItemIpiValor.ToString("N2");
                    row["NFeItemPisCst"] = calcularImpostos.NFeItemPisCst;
                    row["NFeItemPisBaseCalculo"] = calcularImpostos.NFeItemPisBaseCalculo.ToString("N2");
                    row["NFeItemPisPercentual"] = calcularImpostos.NFeItemPisPercentual.ToString("N2");
                    row["NFeItemPisValor"] = calcularImpostos.NFeItemPisValor.ToString("N2");
                    row["NFeItemCofinsCst"] = calcularImpostos.NFeItemCofinsCst;
                    row["NFeItemCofinsBaseCalculo"] = calcularImpostos.NFeItemCofinsBaseCalculo.ToString("N2");
                    row["NFeItemCofinsPercentual"] = calcularImpostos.NFeItemCofinsPercentual.ToString("N2");
                    row["NFeItemCofinsValor"] = calcularImpostos.NFeItemCofinsValor.ToString("N2");
                    // ISSQN columns are always written as zero by this method.
                    row["NFeItemIssqnBaseCalculo"] = "0,00";
                    row["NFeItemIssqnPercentual"] = "0,00";
                    row["NFeItemIssqnValor"] = "0,00";
                    row["NFeItemValorAproximadoTributosFederal"] = calcularImpostos.NFeItemValorAproximadoTributosFederal.ToString("N2");
                    row["NFeItemValorAproximadoTributosEstadual"] = calcularImpostos.NFeItemValorAproximadoTributosEstadual.ToString("N2");
                    row["NFeItemValorAproximadoTributosMunicipal"] = calcularImpostos.NFeItemValorAproximadoTributosMunicipal.ToString("N2");
                    // Expense shares are zeroed here. The RateioItem call at the end of this
                    // method fills them again from the refreshed totals.
                    row["NFeItemValorFrete"] = "0,00";
                    row["NFeItemValorSeguro"] = "0,00";
                    row["NFeItemValorDesconto"] = "0,00";
                    row["NFeItemValorOutrasDespesas"] = "0,00";
                    row["NFeItemPeso"] = calcularImpostos.NFeItemPeso;
                    row["NFeItemTemIcmsDestino"] = calcularImpostos.TemIcmsDestino;
                    row["NFeItemBaseCalculoUFDestinatario"] = calcularImpostos.BaseCalculoUFDestinatario.ToString("N2");
                    row["NFeItemAliquotaInterestadual"] = calcularImpostos.AliquotaInterestadual.ToString("N2");
                    row["NFeItemAliquotaInterna"] = calcularImpostos.AliquotaInterna.ToString("N2");
                    row["NFeItemPercentualPartilha"] = calcularImpostos.PercentualPartilha.ToString("N2");
                    row["NFeItemPercentualFCP"] = calcularImpostos.PercentualFCP.ToString("N2");
                    row["NFeItemValorFCP"] = calcularImpostos.ValorFCP.ToString("N2");
                    row["NFeItemValorICMSDestinatario"] = calcularImpostos.ValorICMSDestinatario.ToString("N2");
                    row["NFeItemValorICMSRemetetente"] = calcularImpostos.ValorICMSRemetetente.ToString("N2");
                }

                // Rebinds the grid so it shows the rewritten rows.
                this.gridItens.DataSource = this.dtItens;
            }
            else
            {
                // Same mapping as the loop above, applied to the single dtItens row at
                // param_IndexDT.
                calculosImpostosInfo calculaImpostos = NewCalculoImposto(Convert.ToInt32(this.dtItens.Rows[param_IndexDT]["NFeItemGrupoImpostoID"]), Convert.ToDecimal(this.dtItens.Rows[param_IndexDT]["NFeItemValorTotal"]), Convert.ToInt32(this.dtItens.Rows[param_IndexDT]["NFeItemID"]));

                this.dtItens.Rows[param_IndexDT]["NFeItemCFOP"] = calculaImpostos.NFeItemCFOP;
                this.dtItens.Rows[param_IndexDT]["NFeItemGrupoImpostoID"] = calculaImpostos.NFeItemGrupoImpostoID;
                this.dtItens.Rows[param_IndexDT]["NFeItemGrupoImpostoDescricao"] = calculaImpostos.NFeItemGrupoImpostoDescricao;
                // Same "Sim"/"Não" conversion as in the loop, so both paths feed CalcularTotalNFe
                // the same text.
                this.dtItens.Rows[param_IndexDT]["NFeItemGerarFinanceiro"] = (calculaImpostos.NFeItemGerarFinanceiro.Equals(true) ? "Sim" : "Não");
                this.dtItens.Rows[param_IndexDT]["NFeItemIcmsOrigem"] = calculaImpostos.NFeItemIcmsOrigem;
                this.dtItens.Rows[param_IndexDT]["NFeItemIcmsCstCsosn"] = calculaImpostos.NFeItemIcmsCstCsosn;
                this.dtItens.Rows[param_IndexDT]["NFeItemIcmsBaseCalculo"] = calculaImpostos.NFeItemIcmsBaseCalculo.ToString("N2");
                this.dtItens.Rows[param_IndexDT]["NFeItemIcmsPercentualReducaoBaseCalculo"] = calculaImpostos.NFeItemIcmsPercentualReducaoBaseCalculo.ToString("N2");
                this.dtItens.Rows[param_IndexDT]["NFeItemIcmsPercentual"] = calculaImpostos.NFeItemIcmsPercentual.ToString("N2");
                this.dtItens.Rows[param_IndexDT]["NFeItemIcmsValor"] = calculaImpostos.NFeItemIcmsValor.ToString("N2");
                this.dtItens.Rows[param_IndexDT]["NFeItemIcmsPercentualCredito"] = calculaImpostos.NFeItemIcmsPercentualCredito.ToString("N2");
                this.dtItens.Rows[param_IndexDT]["NFeItemIcmsValorCredito"] = calculaImpostos.NFeItemIcmsValorCredito.ToString("N2");
                this.dtItens.Rows[param_IndexDT]["NFeItemIcmsSTBaseCalculo"] = calculaImpostos.NFeItemIcmsSTBaseCalculo.ToString("N2");
                this.dtItens.Rows[param_IndexDT]["NFeItemIcmsSTIva"] = calculaImpostos.NFeItemIcmsSTIva.ToString("N2");
                this.dtItens.Rows[param_IndexDT]["NFeItemIcmsSTPercentualIcmsInternoDestinatario"] = calculaImpostos.NFeItemIcmsSTPercentualIcmsInternoDestinatario.ToString("N2");
                this.dtItens.Rows[param_IndexDT]["NFeItemIcmsSTValor"] = calculaImpostos.NFeItemIcmsSTValor.ToString("N2");
                this.dtItens.Rows[param_IndexDT]["NFeItemIpiCst"] = calculaImpostos.NFeItemIpiCst;
                this.dtItens.Rows[param_IndexDT]["NFeItemIpiBaseCalculo"] = calculaImpostos.NFeItemIpiBaseCalculo.ToString("N2");
                this.dtItens.Rows[param_IndexDT]["NFeItemIpiPercentual"] = calculaImpostos.NFeItemIpiPercentual.ToString("N2");
                this.dtItens.Rows[param_IndexDT]["NFeItemIpiValor"] = calculaImpostos.NFeItemIpiValor.ToString("N2");
                this.dtItens.Rows[param_IndexDT]["NFeItemPisCst"] = calculaImpostos.NFeItemPisCst;
                this.dtItens.Rows[param_IndexDT]["NFeItemPisBaseCalculo"] = calculaImpostos.NFeItemPisBaseCalculo.ToString("N2");
                this.dtItens.Rows[param_IndexDT]["NFeItemPisPercentual"] = calculaImpostos.NFeItemPisPercentual.ToString("N2");
                this.dtItens.Rows[param_IndexDT]["NFeItemPisValor"] = calculaImpostos.NFeItemPisValor.ToString("N2");
                this.dtItens.Rows[param_IndexDT]["NFeItemCofinsCst"] = calculaImpostos.NFeItemCofinsCst;
                this.dtItens.Rows[param_IndexDT]["NFeItemCofinsBaseCalculo"] = calculaImpostos.NFeItemCofinsBaseCalculo.ToString("N2");
                this.dtItens.Rows[param_IndexDT]["NFeItemCofinsPercentual"] = calculaImpostos.NFeItemCofinsPercentual.ToString("N2");
                this.dtItens.Rows[param_IndexDT]["NFeItemCofinsValor"] = calculaImpostos.NFeItemCofinsValor.ToString("N2");
                this.dtItens.Rows[param_IndexDT]["NFeItemIssqnBaseCalculo"] = "0,00";
                this.dtItens.Rows[param_IndexDT]["NFeItemIssqnPercentual"] = "0,00";
                this.dtItens.Rows[param_IndexDT]["NFeItemIssqnValor"] = "0,00";
                this.dtItens.Rows[param_IndexDT]["NFeItemValorAproximadoTributosFederal"] = calculaImpostos.NFeItemValorAproximadoTributosFederal.ToString("N2");
                this.dtItens.Rows[param_IndexDT]["NFeItemValorAproximadoTributosEstadual"] = calculaImpostos.NFeItemValorAproximadoTributosEstadual.ToString("N2");
                this.dtItens.Rows[param_IndexDT]["NFeItemValorAproximadoTributosMunicipal"] = calculaImpostos.NFeItemValorAproximadoTributosMunicipal.ToString("N2");
                // As in the loop, shares are zeroed and then refilled by RateioItem below.
                this.dtItens.Rows[param_IndexDT]["NFeItemValorFrete"] = "0,00";
                this.dtItens.Rows[param_IndexDT]["NFeItemValorSeguro"] = "0,00";
                this.dtItens.Rows[param_IndexDT]["NFeItemValorDesconto"] = "0,00";
                this.dtItens.Rows[param_IndexDT]["NFeItemValorOutrasDespesas"] = "0,00";
                this.dtItens.Rows[param_IndexDT]["NFeItemPeso"] = calculaImpostos.NFeItemPeso;
                this.dtItens.Rows[param_IndexDT]["NFeItemTemIcmsDestino"] = calculaImpostos.TemIcmsDestino;
                this.dtItens.Rows[param_IndexDT]["NFeItemBaseCalculoUFDestinatario"] = calculaImpostos.BaseCalculoUFDestinatario.ToString("N2");
                this.dtItens.Rows[param_IndexDT]["NFeItemAliquotaInterestadual"] = calculaImpostos.AliquotaInterestadual.ToString("N2");
                this.dtItens.Rows[param_IndexDT]["NFeItemAliquotaInterna"] = calculaImpostos.AliquotaInterna.ToString("N2");
                this.dtItens.Rows[param_IndexDT]["NFeItemPercentualPartilha"] = calculaImpostos.PercentualPartilha.ToString("N2");
                this.dtItens.Rows[param_IndexDT]["NFeItemPercentualFCP"] = calculaImpostos.PercentualFCP.ToString("N2");
                this.dtItens.Rows[param_IndexDT]["NFeItemValorFCP"] = calculaImpostos.ValorFCP.ToString("N2");
                this.dtItens.Rows[param_IndexDT]["NFeItemValorICMSDestinatario"] = calculaImpostos.ValorICMSDestinatario.ToString("N2");
                this.dtItens.Rows[param_IndexDT]["NFeItemValorICMSRemetetente"] = calculaImpostos.ValorICMSRemetetente.ToString("N2");
            }

            // Totals must be refreshed before RateioItem, because RateioItem divides by
            // txtTotalProdutos + txtTotalServicos. Calling them the other way round would share
            // expenses against stale totals.
            this.CalcularTotalNFe();
            this.RateioItem();
        }

        /// <summary>
        /// Método utilizado para acionar o evento de recalcular os impostos
        /// </summary>
        /// <param name="sender">Objeto que invoca o evento</param>
        /// <param name="e">Eventos do botão</param>
        private void btnRecalcularImposto_Click(object sender, EventArgs e)
        {
            // Recalculates every row, then the totals and the expense shares.
            this.RecalcularImposto(-1);
        }
        #endregion

        #region Eventos do DATAGRID de ITENS
        /// <summary>
        /// Método utilizado para selecionar o grupo de imposto do item ao clicar na coluna correspondente
        /// </summary>
        private void gridItens_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Acts only when the grid has rows and the clicked cell is in the tax-group
            // description column. Clicks on any other column do nothing here.
            if (this.gridItens.Rows.Count > 0)
            {
                if (e.ColumnIndex == this.gridItens.Columns["NFeItemGrupoImpostoDescricao"].Index)
                {
                    // Opens the tax-group manager modally; execution waits here until it closes.
                    FrmGerenciamentoGruposImpostos grupoImposto = new FrmGerenciamentoGruposImpostos(true);

                    grupoImposto.ShowInTaskbar = false;
                    grupoImposto.ShowDialog();

                    // A group ID above zero means one was chosen. Otherwise the row is left
                    // unchanged and nothing is recalculated.
                    if (grupoImposto._grupoImpostoID > 0)
                    {
                        DataTable resultado = this._objGrupoImpostosControl.PesquisarGrupoPorCodigo(grupoImposto._grupoImpostoID);

                        // Makes the group ID column writable before storing the chosen group in
                        // the row.
                        this.dtItens.Columns["NFeItemGrupoImpostoID"].ReadOnly = false;

                        // The dtItens row index is taken from the row bound to the grid's current
                        // row, so it stays right when the grid is sorted.
                        int indiceDT = this.dtItens.Rows.IndexOf(((DataRowView)this.gridItens.CurrentRow.DataBoundItem).Row);
                        this.dtItens.Rows[indiceDT]["NFeItemGrupoImpostoID"] = grupoImposto._grupoImpostoID;
                        this.dtItens.Rows[indiceDT]["NFeItemGrupoImpostoDescricao"] = grupoImposto._grupoImpostoDescricao;

                        // Recomputes only that row from the newly chosen group, then refreshes all
                        // totals and expense shares.
                        this.RecalcularImposto(indiceDT);
                    }
                }
            }
        }
        #endregion
    }
}
