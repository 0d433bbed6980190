/*
 * Keeps the invoice's item table dtItens and the form's totals boxes in step: it recalculates each
 * item's taxes, sums the item columns into the totals, spreads freight, insurance, discounts and
 * other expenses over the items, resets the form for a new invoice and proposes its number. The
 * totals boxes hold N2-formatted strings that later steps read back with Convert.ToDecimal, so the
 * text in these boxes is the working data, and the "0,00" literals use a comma as decimal
 * separator to match that format. RecalcularImposto is the main path: it rewrites the item rows,
 * then calls CalcularTotalNFe and only after that RateioItem, which divides by the product total
 * the first one just refreshed. The freight, insurance and other-expenses Leave handlers and the
 * recalc button all go through RecalcularImposto(-1), and a tax-group change from the grid goes
 * through it for one row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using MelviRo;
using MelviRo.ClassesComuns;
using GarbeTra;

namespace AlbeLix.NFe
{
    public partial class FrmNFe : Form
    {

        /// <summary>
        /// Every box is filled from a SUM over a dtItens column; DataTable.Compute returns DBNull
        /// when there are no rows to sum, and DBNull prints as an empty string, which is why each
        /// result falls back to "0,00". All IBPT and DIFAL sums are shown alongside the ICMS, ST,
        /// IPI, PIS and COFINS ones, and the invoice and billing totals are built last from boxes
        /// filled above, so those boxes must be filled first.
        /// </summary>
        private void CalcularTotalNFe()
        {
            object totalProdutos = this.dtItens.Compute("SUM(NFeItemValorTotal)", string.Empty);
            this.txtTotalProdutos.Text = string.IsNullOrEmpty(totalProdutos.ToString()) ? "0,00" : Convert.ToDecimal(totalProdutos).ToString("N2");
            object icmsBaseCalculo = this.dtItens.Compute("SUM(NFeItemIcmsBaseCalculo)", string.Empty);
            this.txtIcmsTotalBaseCalculo.Text = string.IsNullOrEmpty(icmsBaseCalculo.ToString()) ? "0,00" : Convert.ToDecimal(icmsBaseCalculo).ToString("N2");
            object icmsValor = this.dtItens.Compute("SUM(NFeItemIcmsValor)", string.Empty);
            this.txtIcmsTotalValor.Text = string.IsNullOrEmpty(icmsValor.ToString()) ? "0,00" : Convert.ToDecimal(icmsValor).ToString("N2");
            object ipiBaseCalculo = this.dtItens.Compute("SUM(NFeItemIpiBaseCalculo)", string.Empty);
            this.txtIpiTotalBaseCalculo.Text = string.IsNullOrEmpty(ipiBaseCalculo.ToString()) ? "0,00" : Convert.ToDecimal(ipiBaseCalculo).ToString("N2");
            object ipiValor = this.dtItens.Compute("SUM(NFeItemIpiValor)", string.Empty);
            this.txtIpiTotalValor.Text = string.IsNullOrEmpty(ipiValor.ToString()) ? "0,00" : Convert.ToDecimal(ipiValor).ToString("N2");
            object pisBaseCalculo = this.dtItens.Compute("SUM(NFeItemPisBaseCalculo)", string.Empty);
            this.txtPisTotalBaseCalculo.Text = string.IsNullOrEmpty(pisBaseCalculo.ToString()) ? "0,00" : Convert.ToDecimal(pisBaseCalculo).ToString("N2");
            object pisValor = this.dtItens.Compute("SUM(NFeItemPisValor)", string.Empty);
            this.txtPisTotalValor.Text = string.IsNullOrEmpty(pisValor.ToString()) ? "0,00" : Convert.ToDecimal(pisValor).ToString("N2");
            object cofinsBaseCalculo = this.dtItens.Compute("SUM(NFeItemCofinsBaseCalculo)", string.Empty);
            this.txtCofinsTotalBaseCalculo.Text = string.IsNullOrEmpty(cofinsBaseCalculo.ToString()) ? "0,00" : Convert.ToDecimal(cofinsBaseCalculo).ToString("N2");
            object cofinsValor = this.dtItens.Compute("SUM(NFeItemCofinsValor)", string.Empty);
            this.txtCofinsTotalValor.Text = string.IsNullOrEmpty(cofinsValor.ToString()) ? "0,00" : Convert.ToDecimal(cofinsValor).ToString("N2");
            object icmsSTBaseCalculo = this.dtItens.Compute("SUM(NFeItemIcmsSTBaseCalculo)", string.Empty);
            this.txtIcmsSTTotalBaseCalculo.Text = string.IsNullOrEmpty(icmsSTBaseCalculo.ToString()) ? "0,00" : Convert.ToDecimal(icmsSTBaseCalculo).ToString("N2");
            object icmsSTValor = this.dtItens.Compute("SUM(NFeItemIcmsSTValor)", string.Empty);
            this.txtIcmsSTTotalValor.Text = string.IsNullOrEmpty(icmsSTValor.ToString()) ? "0,00" : Convert.ToDecimal(icmsSTValor).ToString("N2");
            object tributosFederal = this.dtItens.Compute("SUM(NFeItemValorAproximadoTributosFederal)", string.Empty);
            this.txtIBPTTotalFederal.Text = string.IsNullOrEmpty(tributosFederal.ToString()) ? "0,00" : Convert.ToDecimal(tributosFederal).ToString("N2");
            object tributosEstadual = this.dtItens.Compute("SUM(NFeItemValorAproximadoTributosEstadual)", string.Empty);
            this.txtIBPTTotalEstadual.Text = string.IsNullOrEmpty(tributosEstadual.ToString()) ? "0,00" : Convert.ToDecimal(tributosEstadual).ToString("N2");
            object tributosMunicipal = this.dtItens.Compute("SUM(NFeItemValorAproximadoTributosMunicipal)", string.Empty);
            this.txtIBPTTotalMunicipal.Text = string.IsNullOrEmpty(tributosMunicipal.ToString()) ? "0,00" : Convert.ToDecimal(tributosMunicipal).ToString("N2");
            // The overall IBPT total adds the three boxes just written, so it adds rounded
            // two-place values: federal 10,00 plus state 5,50 plus municipal 0,00 shows 15,50.
            this.txtIBPTTotalGeral.Text = (Convert.ToDecimal(this.txtIBPTTotalFederal.Text) + Convert.ToDecimal(this.txtIBPTTotalEstadual.Text) + Convert.ToDecimal(this.txtIBPTTotalMunicipal.Text)).ToString("N2");
            object valorFCP = this.dtItens.Compute("SUM(NFeItemValorFCP)", string.Empty);
            this.txtPartilhaIcmsTotalFCP.Text = string.IsNullOrEmpty(valorFCP.ToString()) ? "0,00" : Convert.ToDecimal(valorFCP).ToString("N2");
            object icmsRemetente = this.dtItens.Compute("SUM(NFeItemValorICMSRemetetente)", string.Empty);
            this.txtPartilhaIcmsTotalOrigem.Text = string.IsNullOrEmpty(icmsRemetente.ToString()) ? "0,00" : Convert.ToDecimal(icmsRemetente).ToString("N2");
            object icmsDestinatario = this.dtItens.Compute("SUM(NFeItemValorICMSDestinatario)", string.Empty);
            this.txtPartilhaIcmsTotalDestino.Text = string.IsNullOrEmpty(icmsDestinatario.ToString()) ? "0,00" : Convert.ToDecimal(icmsDestinatario).ToString("N2");
            // The two discounts are read with TryParse, so text that does not parse counts as zero
            // here, while every other box in the sum goes through Convert.ToDecimal and throws on
            // bad text.
            decimal descontoNota = default(decimal);
            decimal.TryParse(this.txtDescontoDaNota.Text, out descontoNota);
            decimal descontoItens = default(decimal);
            decimal.TryParse(this.txtDescontoDosItens.Text, out descontoItens);
            // Invoice total is products plus freight plus services plus ICMS ST plus IPI plus
            // insurance plus other expenses, minus both discounts. Freight is added only when the
            // freight combo text starts with "1" and the freight box is enabled; the combo text
            // must not be empty or Substring throws. Example: products 100,00, freight 10,00 under
            // "1", services 0,00, ST 5,00, IPI 2,00, insurance 1,00, other 0,00 and discounts 3,00
            // give 115,00.
            this.txtTotalNota.Text = (Convert.ToDecimal(this.txtTotalProdutos.Text) + ((this.cbbFretePorConta.Text.Substring(0, 1).Equals("1") && this.txtValorFrete.Enabled) ? Convert.ToDecimal(this.txtValorFrete.Text) : decimal.Zero) + Convert.ToDecimal(this.txtTotalServicos.Text) + Convert.ToDecimal(this.txtIcmsSTTotalValor.Text) + Convert.ToDecimal(this.txtIpiTotalValor.Text) + Convert.ToDecimal(this.txtValorSeguro.Text) + Convert.ToDecimal(this.txtOutrasDespesas.Text) - (descontoNota + descontoItens)).ToString("N2");
            // Only items whose NFeItemGerarFinanceiro text is "Sim" count toward billing;
            // RecalcularImposto writes that text from the tax calculation.
            object totalFinanceiro = this.dtItens.Compute("SUM(NFeItemValorTotal)", "NFeItemGerarFinanceiro = 'Sim'");
            this.txtFaturaTotalGerar.Text = string.IsNullOrEmpty(totalFinanceiro.ToString()) ? "0,00" : Convert.ToDecimal(totalFinanceiro).ToString("N2");
            // The billed amount adds other expenses and subtracts both discounts, but adds no
            // freight, insurance, IPI or ST: 80,00 billed items plus 5,00 other expenses minus
            // 3,00 discount gives 82,00.
            this.txtFaturaTotalGerar.Text = (Convert.ToDecimal(this.txtFaturaTotalGerar.Text) + Convert.ToDecimal(this.txtOutrasDespesas.Text) - (descontoNota + descontoItens)).ToString("N2");
            // The count covers every row in dtItens, products and services alike.
            this.lblItensQuantidade.Text = this.dtItens.Rows.Count + " PRODUTOS E SERVIÇOS INCLUSOS!";
        }

        /// <summary>
        /// Asks the control object for a number for the current environment and the logged
        /// company's Codigo from the first company row, then raises it to the configured starting
        /// number when it is lower. Example: a lookup result of 5 with a production start of 100
        /// shows 100; a lookup result of 150 stays 150. With no configuration row the lookup result
        /// is shown as is.
        /// </summary>
        private void CarregarUltimoNumero()
        {
            this.txtNumeroNFe.Text = this._objNFeControl.PesquisarNumero(this._ambienteID, Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"])).ToString();
            if (FrmPrincipal.dtConfiguracao.Rows.Count > 0)
            {
                // An environment value of 1 compares against the production start column; any
                // other value compares against the homologation start column.
                if (this._ambienteID.Equals(1))
                {
                    if (Convert.ToInt32(this.txtNumeroNFe.Text) < Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoNumeracaoInicialProducao"]))
                    {
                        this.txtNumeroNFe.Text = Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoNumeracaoInicialProducao"]).ToString();
                        return;
                    }
                }
                else if (Convert.ToInt32(this.txtNumeroNFe.Text) < Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoNumeracaoInicialHomologacao"]))
                {
                    this.txtNumeroNFe.Text = Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoNumeracaoInicialHomologacao"]).ToString();
                    return;
                }
            }
        }
        /// <summary>
        /// Removing rows enables the delete-item button only while the grid still has rows, so it
        /// turns off when the last item goes.
        /// </summary>
        private void gridItens_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (gridItens.Rows.Count > 0)
            {
                btnItemExcluir.Enabled = true;
            }
            else
            {
                btnItemExcluir.Enabled = false;
            }
        }

        /// <summary>
        /// Same rule as the removal handler, run when rows arrive.
        /// </summary>
        private void gridItens_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (gridItens.Rows.Count > 0)
            {
                btnItemExcluir.Enabled = true;
            }
            else
            {
                btnItemExcluir.Enabled = false;
            }
        }

        private void gridItens_Sorted(object sender, EventArgs e)
        {
            // Mono's grid raises RowsRemoved but no RowsAdded when it sorts bound rows.
            gridItens_RowsAdded(sender, null);
        }

        /// <summary>
        /// Spreads the note-level charges over the items in proportion to each item's total: share
        /// = item total × charge / (products total + services total), rounded to two places.
        /// Example: item 60,00, products 100,00, services 0,00 and freight 10,00 give a freight
        /// share of 6,00. With per-item rounding the shares need not add up to the charge: three
        /// items of 33,33, 33,33 and 33,34 with freight 10,00 get 3,33 each, 9,99 in all. A zero
        /// products-plus-services total makes the decimal division throw.
        /// </summary>
        private void RateioItem()
        {
            foreach(DataRow _row in dtItens.Rows)
            {
                var rateio = "0,00";
                // The freight share depends only on whether the freight box is enabled; when it is
                // disabled every item gets "0,00".
                rateio = txtValorFrete.Enabled ? (Convert.ToDecimal(_row["NFeItemValorTotal"].ToString()) * Convert.ToDecimal(txtValorFrete.Text) / (Convert.ToDecimal(txtTotalProdutos.Text) + Convert.ToDecimal(txtTotalServicos.Text))).ToString("N2") : "0,00";
                _row["NFeItemValorFrete"] = rateio;

                rateio = (Convert.ToDecimal(_row["NFeItemValorTotal"].ToString()) * Convert.ToDecimal(txtValorSeguro.Text) / (Convert.ToDecimal(txtTotalProdutos.Text) + Convert.ToDecimal(txtTotalServicos.Text))).ToString("N2");
                _row["NFeItemValorSeguro"] = rateio;

                // The discount share spreads the sum of the item discount and the note discount.
                rateio = (Convert.ToDecimal(_row["NFeItemValorTotal"].ToString()) * (Convert.ToDecimal(txtDescontoDosItens.Text) + Convert.ToDecimal(txtDescontoDaNota.Text)) / (Convert.ToDecimal(txtTotalProdutos.Text) + Convert.ToDecimal(txtTotalServicos.Text))).ToString("N2");
                _row["NFeItemValorDesconto"] = rateio;

                rateio = (Convert.ToDecimal(_row["NFeItemValorTotal"].ToString()) * Convert.ToDecimal(txtOutrasDespesas.Text) / (Convert.ToDecimal(txtTotalProdutos.Text) + Convert.ToDecimal(txtTotalServicos.Text))).ToString("N2");
                _row["NFeItemValorOutrasDespesas"] = rateio;
            }
        }

        /// <summary>
        /// Apportions with the current totals, then recalculates every item; the recalculation
        /// zeroes the apportioned columns and apportions again at its end, so the final shares come
        /// from that second pass.
        /// </summary>
        private void txtOutrasDespesas_Leave(object sender, EventArgs e)
        {
            RateioItem();
            RecalcularImposto(-1);
        }

        /// <summary>
        /// Same two steps as the other-expenses handler, run when the insurance box loses focus.
        /// </summary>
        private void txtValorSeguro_Leave(object sender, EventArgs e)
        {
            RateioItem();
            RecalcularImposto(-1);
        }

        /// <summary>
        /// Same two steps, run when the freight box loses focus.
        /// </summary>
        private void txtValorFrete_Leave(object sender, EventArgs e)
        {
            RateioItem();
            RecalcularImposto(-1);
        }

        /// <summary>
        /// Clears the form for a new invoice and puts the cursor on the invoice number.
        /// </summary>
        private void btnNovaNFe_Click(object sender, EventArgs e)
        {
            LimparCampos();
            txtNumeroNFe.Focus();
        }

        /// <summary>
        /// Returns the form to a blank invoice: first tab selected, no items, new proposed number,
        /// default destination, CFOPs, carrier, transport and item-entry fields, and every total
        /// and billing field at zero.
        /// </summary>
        private void LimparCampos()
        {
            if (tabGeral.SelectedIndex != 0)
                tabGeral.SelectedIndex = 0;

            // Only the rows are cleared, so the item table keeps its columns and the grid is bound
            // back to that same table.
            dtItens.Rows.Clear();
            gridItens.DataSource = dtItens;
            lblItensQuantidade.Text = dtItens.Rows.Count + " PRODUTOS E SERVIÇOS INCLUSOS!";

            // The number lookup runs after the items are cleared and before the remaining fields
            // are reset.
            CarregarUltimoNumero();
            _salvando = true;

            rbtCliente.Checked = true;
            txtDestinatario.Clear();
            _destinatarioID = 0;
            lblDadosDestinatario.Text = string.Empty;
            // A fresh empty table replaces the previous recipient's data rather than clearing rows
            // in the old one.
            dtDestinatario = new DataTable();

            dtpDataEmissao.Value = dtpDataSaida.Value = DateTime.Now;

            cbbFinalidade.SelectedIndex = cbbFormaEmissao.SelectedIndex = 0;

            _grupoImpostoPrincipalID = 0;

            txtCFOP1.Clear();
            txtDescricaoCFOP1.Clear();
            txtCFOP2.Clear();
            txtDescricaoCFOP2.Clear();

            cbbTabelaPreco.SelectedIndex = 0;

            // These four boxes are read back with Convert.ToDecimal and TryParse by the total and
            // apportion steps, so they are reset to a parseable zero rather than cleared.
            txtDescontoDaNota.Text = txtDescontoDosItens.Text = txtValorSeguro.Text = txtOutrasDespesas.Text = "0,00";

            cbbFretePorConta.SelectedIndex = 0;

            _transportadoraID = 0;
            txtTransportadora.Clear();
            lblDadosTransportadora.Text = string.Empty;

            txtMotorista.Clear();
            txtPlaca.Clear();
            txtVolumes.Clear();

            _especieID = 0;
            txtEspecie.Clear();

            // Freight is reset to "0,00" for the same reason: the apportion and total steps parse
            // it.
            txtValorFrete.Text = txtPesoLiquido.Text = txtPesoBruto.Text = "0,00";

            _redespachoID = 0;
            txtRedespacho.Clear();
            lblDadosRedespacho.Text = string.Empty;

            txtInformacoesAdicionais.Clear();
            chkDestinatarioPresenteLocal.Checked = false;

            txtItemCodigoOrCodigoBarras.Clear();
            txtItemDescricao.Clear();
            txtItemNCM.Clear();
            txtItemUnidadeMedida.Clear();
            cbbItemGrupoImposto.SelectedIndex = 0;
            // Quantity and unit price use four and ten decimal places, unlike the two-place money
            // fields.
            txtItemQuantidade.Text = "0,0000";
            txtItemValorUnitario.Text = "0,0000000000";
            txtItemTotal.Text = "0,00";

            txtTotalServicos.Text = txtTotalProdutos.Text = txtTotalNota.Text = "0,00";
            // One chained assignment sets every totals box, including the ISSQN, PIS ST and COFINS
            // ST boxes that CalcularTotalNFe never writes, to "0,00".
            txtIcmsTotalBaseCalculo.Text = txtIcmsTotalValor.Text
            = txtIcmsSTTotalBaseCalculo.Text = txtIcmsSTTotalValor.Text
            = txtIpiTotalBaseCalculo.Text = txtIpiTotalValor.Text
            = txtIssqnTotalBaseCalculo.Text = txtIssqnTotalValor.Text
            = txtPisTotalBaseCalculo.Text = txtPisTotalValor.Text
            = txtTotalBCPISST.Text = txtTotalValorPISST.Text
            = txtCofinsTotalBaseCalculo.Text = txtCofinsTotalValor.Text
            = txtTotalBCCOFINSST.Text = txtTotalValorCOFINSST.Text
            = txtIBPTTotalFederal.Text = txtIBPTTotalEstadual.Text
            = txtIBPTTotalMunicipal.Text = txtIBPTTotalGeral.Text
            = txtPartilhaIcmsTotalFCP.Text = txtPartilhaIcmsTotalOrigem.Text = txtPartilhaIcmsTotalDestino.Text = "0,00";

            // Delete, save and new-invoice buttons are re-enabled for the new invoice.
            btnExcluirNFe.Enabled = btnSalvarNFe.Enabled = btnNovaNFe.Enabled = true;

            lblStatus.Visible = false;

            txtFaturaTotalGerar.Text = "0,00";
            dtpPrimeiroVencimento.Value = DateTime.Now;
            // The installment count and the billing grid start empty, with the billing total label
            // at zero.
            nudQuantidadeParcelas.Value = decimal.Zero;
            gridFatura.Rows.Clear();
            lblFaturaTotalizador.Text = "0,00";
        }

        /// <summary>
        /// A negative index recalculates every row of dtItens; any other value is a row index in
        /// dtItens itself, not a grid position. Each pass copies the tax result into the row,
        /// formatting decimals as N2 text, and then refreshes totals and apportionment.
        /// </summary>
        private void RecalcularImposto(Int32 param_IndexDT)
        {
            // NFeItemGerarFinanceiro is made writable first because both branches below assign to
            // it, and writing to a read-only DataColumn throws.
            dtItens.Columns["NFeItemGerarFinanceiro"].ReadOnly = false;

            if (param_IndexDT < 0)
            {
                foreach (DataRow dtrIndex in dtItens.Rows)
                {
                    // Each row's tax group, total value and item ID are passed to
                    // NewCalculoImposto, and its result fields are copied into the same row.
                    calculosImpostosInfo objCalculoImposto = NewCalculoImposto(Convert.ToInt32(dtrIndex["NFeItemGrupoImpostoID"]), Convert.ToDecimal(dtrIndex["NFeItemValorTotal"]), Convert.ToInt32(dtrIndex["NFeItemID"]));

                    dtrIndex["NFeItemCFOP"] = objCalculoImposto.NFeItemCFOP;

                    dtrIndex["NFeItemGrupoImpostoID"] = objCalculoImposto.NFeItemGrupoImpostoID;
                    dtrIndex["NFeItemGrupoImpostoDescricao"] = objCalculoImposto.NFeItemGrupoImpostoDescricao;
                    // The boolean becomes the text "Sim" or "Não"; "Sim" is the exact text the
                    // billing SUM filter in CalcularTotalNFe matches.
                    dtrIndex["NFeItemGerarFinanceiro"] = (objCalculoImposto.NFeItemGerarFinanceiro.Equals(true) ? "Sim" : "Não");

                    dtrIndex["NFeItemIcmsOrigem"] = objCalculoImposto.NFeItemIcmsOrigem;
                    dtrIndex["NFeItemIcmsCstCsosn"] = objCalculoImposto.NFeItemIcmsCstCsosn;
                    dtrIndex["NFeItemIcmsBaseCalculo"] = objCalculoImposto.NFeItemIcmsBaseCalculo.ToString("N2");
                    dtrIndex["NFeItemIcmsPercentualReducaoBaseCalculo"] = objCalculoImposto.NFeItemIcmsPercentualReducaoBaseCalculo.ToString("N2");
                    dtrIndex["NFeItemIcmsPercentual"] = objCalculoImposto.NFeItemIcmsPercentual.ToString("N2");
                    dtrIndex["NFeItemIcmsValor"] = objCalculoImposto.NFeItemIcmsValor.ToString("N2");
                    dtrIndex["NFeItemIcmsPercentualCredito"] = objCalculoImposto.NFeItemIcmsPercentualCredito.ToString("N2");
                    dtrIndex["NFeItemIcmsValorCredito"] = objCalculoImposto.NFeItemIcmsValorCredito.ToString("N2");
                    dtrIndex["NFeItemIcmsSTBaseCalculo"] = objCalculoImposto.NFeItemIcmsSTBaseCalculo.ToString("N2");
                    dtrIndex["NFeItemIcmsSTIva"] = objCalculoImposto.NFeItemIcmsSTIva.ToString("N2");
                    dtrIndex["NFeItemIcmsSTPercentualIcmsInternoDestinatario"] = objCalculoImposto.NFeItemIcmsSTPercentualIcmsInternoDestinatario.ToString("N2");
                    dtrIndex["NFeItemIcmsSTValor"] = objCalculoImposto.NFeItemIcmsSTValor.ToString("N2");

                    dtrIndex["NFeItemIpiCst"] = objCalculoImposto.NFeItemIpiCst;
                    dtrIndex["NFeItemIpiBaseCalculo"] = objCalculoImposto.NFeItemIpiBaseCalculo.ToString("N2");
                    dtrIndex["NFeItemIpiPercentual"] = objCalculoImposto.NFeItemIpiPercentual.ToString("N2");
                    dtrIndex["NFeItemIpiValor"] = objCalculoImposto.NFeItemIpiValor.ToString("N2");

                    dtrIndex["NFeItemPisCst"] = objCalculoImposto.NFeItemPisCst;
                    dtrIndex["NFeItemPisBaseCalculo"] = objCalculoImposto.NFeItemPisBaseCalculo.ToString("N2");
                    dtrIndex["NFeItemPisPercentual"] = objCalculoImposto.NFeItemPisPercentual.ToString("N2");
                    dtrIndex["NFeItemPisValor"] = objCalculoImposto.NFeItemPisValor.ToString("N2");

                    dtrIndex["NFeItemCofinsCst"] = objCalculoImposto.NFeItemCofinsCst;
                    dtrIndex["NFeItemCofinsBaseCalculo"] = objCalculoImposto.NFeItemCofinsBaseCalculo.ToString("N2");
                    dtrIndex["NFeItemCofinsPercentual"] = objCalculoImposto.NFeItemCofinsPercentual.ToString("N2");
                    dtrIndex["NFeItemCofinsValor"] = objCalculoImposto.NFeItemCofinsValor.ToString("N2");

                    // ISSQN base, rate and value are always written as zero here, whatever the tax
                    // group.
                    dtrIndex["NFeItemIssqnBaseCalculo"] = "0,00";
                    dtrIndex["NFeItemIssqnPercentual"] = "0,00";
                    dtrIndex["NFeItemIssqnValor"] = "0,00";

                    dtrIndex["NFeItemValorAproximadoTributosFederal"] = objCalculoImposto.NFeItemValorAproximadoTributosFederal.ToString("N2");
                    dtrIndex["NFeItemValorAproximadoTributosEstadual"] = objCalculoImposto.NFeItemValorAproximadoTributosEstadual.ToString("N2");
                    dtrIndex["NFeItemValorAproximadoTributosMunicipal"] = objCalculoImposto.NFeItemValorAproximadoTributosMunicipal.ToString("N2");

                    // The apportioned charges are zeroed here and filled again by RateioItem at
                    // the end of this method, after the totals it divides by are up to date.
                    dtrIndex["NFeItemValorFrete"] = "0,00";
                    dtrIndex["NFeItemValorSeguro"] = "0,00";
                    dtrIndex["NFeItemValorDesconto"] = "0,00";
                    dtrIndex["NFeItemValorOutrasDespesas"] = "0,00";

                    dtrIndex["NFeItemPeso"] = objCalculoImposto.NFeItemPeso;

                    //DIFAL
                    dtrIndex["NFeItemTemIcmsDestino"] = objCalculoImposto.TemIcmsDestino;
                    dtrIndex["NFeItemBaseCalculoUFDestinatario"] = objCalculoImposto.BaseCalculoUFDestinatario.ToString("N2");
                    dtrIndex["NFeItemAliquotaInterestadual"] = objCalculoImposto.AliquotaInterestadual.ToString("N2");
                    dtrIndex["NFeItemAliquotaInterna"] = objCalculoImposto.AliquotaInterna.ToString("N2");
                    dtrIndex["NFeItemPercentualPartilha"] = objCalculoImposto.PercentualPartilha.ToString("N2");
                    dtrIndex["NFeItemPercentualFCP"] = objCalculoImposto.PercentualFCP.ToString("N2");
                    dtrIndex["NFeItemValorFCP"] = objCalculoImposto.ValorFCP.ToString("N2");
                    dtrIndex["NFeItemValorICMSDestinatario"] = objCalculoImposto.ValorICMSDestinatario.ToString("N2");
                    dtrIndex["NFeItemValorICMSRemetetente"] = objCalculoImposto.ValorICMSRemetetente.ToString("N2");
                }

                // The grid is bound to dtItens again once every row has been rewritten.
                gridItens.DataSource = dtItens;
            }
            else
            {
                // Same copy as the loop above, applied only to dtItens.Rows at the given index; an
                // index past the last row throws.
                calculosImpostosInfo objCalculoImposto = NewCalculoImposto(Convert.ToInt32(dtItens.Rows[param_IndexDT]["NFeItemGrupoImpostoID"]), Convert.ToDecimal(dtItens.Rows[param_IndexDT]["NFeItemValorTotal"]), Convert.ToInt32(dtItens.Rows[param_IndexDT]["NFeItemID"]));

                dtItens.Rows[param_IndexDT]["NFeItemCFOP"] = objCalculoImposto.NFeItemCFOP;

                dtItens.Rows[param_IndexDT]["NFeItemGrupoImpostoID"] = objCalculoImposto.NFeItemGrupoImpostoID;
                dtItens.Rows[param_IndexDT]["NFeItemGrupoImpostoDescricao"] = objCalculoImposto.NFeItemGrupoImpostoDescricao;
                dtItens.Rows[param_IndexDT]["NFeItemGerarFinanceiro"] = (objCalculoImposto.NFeItemGerarFinanceiro.Equals(true) ? "Sim" : "Não");

                dtItens.Rows[param_IndexDT]["NFeItemIcmsOrigem"] = objCalculoImposto.NFeItemIcmsOrigem;
                dtItens.Rows[param_IndexDT]["NFeItemIcmsCstCsosn"] = objCalculoImposto.NFeItemIcmsCstCsosn;
                dtItens.Rows[param_IndexDT]["NFeItemIcmsBaseCalculo"] = objCalculoImposto.NFeItemIcmsBaseCalculo.ToString("N2");
                dtItens.Rows[param_IndexDT]["NFeItemIcmsPercentualReducaoBaseCalculo"] = objCalculoImposto.NFeItemIcmsPercentualReducaoBaseCalculo.ToString("N2");
                dtItens.Rows[param_IndexDT]["NFeItemIcmsPercentual"] = objCalculoImposto.NFeItemIcmsPercentual.ToString("N2");
                dtItens.Rows[param_IndexDT]["NFeItemIcmsValor"] = objCalculoImposto.NFeItemIcmsValor.ToString("N2");
                dtItens.Rows[param_IndexDT]["NFeItemIcmsPercentualCredito"] = objCalculoImposto.NFeItemIcmsPercentualCredito.ToString("N2");
                dtItens.Rows[param_IndexDT]["NFeItemIcmsValorCredito"] = objCalculoImposto.NFeItemIcmsValorCredito.ToString("N2");
                dtItens.Rows[param_IndexDT]["NFeItemIcmsSTBaseCalculo"] = objCalculoImposto.NFeItemIcmsSTBaseCalculo.ToString("N2");
                dtItens.Rows[param_IndexDT]["NFeItemIcmsSTIva"] = objCalculoImposto.NFeItemIcmsSTIva.ToString("N2");
                dtItens.Rows[param_IndexDT]["NFeItemIcmsSTPercentualIcmsInternoDestinatario"] = objCalculoImposto.NFeItemIcmsSTPercentualIcmsInternoDestinatario.ToString("N2");
                dtItens.Rows[param_IndexDT]["NFeItemIcmsSTValor"] = objCalculoImposto.NFeItemIcmsSTValor.ToString("N2");

                dtItens.Rows[param_IndexDT]["NFeItemIpiCst"] = objCalculoImposto.NFeItemIpiCst;
                dtItens.Rows[param_IndexDT]["NFeItemIpiBaseCalculo"] = objCalculoImposto.NFeItemIpiBaseCalculo.ToString("N2");
                dtItens.Rows[param_IndexDT]["NFeItemIpiPercentual"] = objCalculoImposto.NFeItemIpiPercentual.ToString("N2");
                dtItens.Rows[param_IndexDT]["NFeItemIpiValor"] = objCalculoImposto.NFeItemIpiValor.ToString("N2");

                dtItens.Rows[param_IndexDT]["NFeItemPisCst"] = objCalculoImposto.NFeItemPisCst;
                dtItens.Rows[param_IndexDT]["NFeItemPisBaseCalculo"] = objCalculoImposto.NFeItemPisBaseCalculo.ToString("N2");
                dtItens.Rows[param_IndexDT]["NFeItemPisPercentual"] = objCalculoImposto.NFeItemPisPercentual.ToString("N2");
                dtItens.Rows[param_IndexDT]["NFeItemPisValor"] = objCalculoImposto.NFeItemPisValor.ToString("N2");

                dtItens.Rows[param_IndexDT]["NFeItemCofinsCst"] = objCalculoImposto.NFeItemCofinsCst;
                dtItens.Rows[param_IndexDT]["NFeItemCofinsBaseCalculo"] = objCalculoImposto.NFeItemCofinsBaseCalculo.ToString("N2");
                dtItens.Rows[param_IndexDT]["NFeItemCofinsPercentual"] = objCalculoImposto.NFeItemCofinsPercentual.ToString("N2");
                dtItens.Rows[param_IndexDT]["NFeItemCofinsValor"] = objCalculoImposto.NFeItemCofinsValor.ToString("N2");

                dtItens.Rows[param_IndexDT]["NFeItemIssqnBaseCalculo"] = "0,00";
                dtItens.Rows[param_IndexDT]["NFeItemIssqnPercentual"] = "0,00";
                dtItens.Rows[param_IndexDT]["NFeItemIssqnValor"] = "0,00";

                dtItens.Rows[param_IndexDT]["NFeItemValorAproximadoTributosFederal"] = objCalculoImposto.NFeItemValorAproximadoTributosFederal.ToString("N2");
                dtItens.Rows[param_IndexDT]["NFeItemValorAproximadoTributosEstadual"] = objCalculoImposto.NFeItemValorAproximadoTributosEstadual.ToString("N2");
                dtItens.Rows[param_IndexDT]["NFeItemValorAproximadoTributosMunicipal"] = objCalculoImposto.NFeItemValorAproximadoTributosMunicipal.ToString("N2");

                dtItens.Rows[param_IndexDT]["NFeItemValorFrete"] = "0,00";
                dtItens.Rows[param_IndexDT]["NFeItemValorSeguro"] = "0,00";
                dtItens.Rows[param_IndexDT]["NFeItemValorDesconto"] = "0,00";
                dtItens.Rows[param_IndexDT]["NFeItemValorOutrasDespesas"] = "0,00";

                dtItens.Rows[param_IndexDT]["NFeItemPeso"] = objCalculoImposto.NFeItemPeso;

                //DIFAL
                dtItens.Rows[param_IndexDT]["NFeItemTemIcmsDestino"] = objCalculoImposto.TemIcmsDestino;
                dtItens.Rows[param_IndexDT]["NFeItemBaseCalculoUFDestinatario"] = objCalculoImposto.BaseCalculoUFDestinatario.ToString("N2");
                dtItens.Rows[param_IndexDT]["NFeItemAliquotaInterestadual"] = objCalculoImposto.AliquotaInterestadual.ToString("N2");
                dtItens.Rows[param_IndexDT]["NFeItemAliquotaInterna"] = objCalculoImposto.AliquotaInterna.ToString("N2");
                dtItens.Rows[param_IndexDT]["NFeItemPercentualPartilha"] = objCalculoImposto.PercentualPartilha.ToString("N2");
                dtItens.Rows[param_IndexDT]["NFeItemPercentualFCP"] = objCalculoImposto.PercentualFCP.ToString("N2");
                dtItens.Rows[param_IndexDT]["NFeItemValorFCP"] = objCalculoImposto.ValorFCP.ToString("N2");
                dtItens.Rows[param_IndexDT]["NFeItemValorICMSDestinatario"] = objCalculoImposto.ValorICMSDestinatario.ToString("N2");
                dtItens.Rows[param_IndexDT]["NFeItemValorICMSRemetetente"] = objCalculoImposto.ValorICMSRemetetente.ToString("N2");
            }

            // Totals are summed before apportioning because RateioItem reads the products and
            // services totals that this call refreshes.
            CalcularTotalNFe();
            RateioItem();
        }

        /// <summary>
        /// Recalculates every item on demand, with the same totals and apportion steps as the field
        /// handlers.
        /// </summary>
        private void btnRecalcularImposto_Click(object sender, EventArgs e)
        {
            RecalcularImposto(-1);
        }

        /// <summary>
        /// A click on the tax-group description cell opens the tax-group manager as a modal dialog;
        /// a group ID above zero after it closes means a group was picked, and that item gets the
        /// new group and is recalculated on its own.
        /// </summary>
        private void gridItens_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gridItens.Rows.Count > 0)
            {
                if (e.ColumnIndex == gridItens.Columns["NFeItemGrupoImpostoDescricao"].Index)
                {
                    // The constructor argument is passed as the form expects; the dialog is kept
                    // out of the taskbar.
                    var objGrupoImpostos = new Cadastros.FrmGerenciamentoGruposImpostos(true)
                    {
                        ShowInTaskbar = false
                    };

                    objGrupoImpostos.ShowDialog();

                    // A group ID of zero or below leaves the item unchanged.
                    if (objGrupoImpostos._grupoImpostoID > 0)
                    {
                        var dtGrupoImpostos = new DataTable();

                        dtGrupoImpostos = _objGrupoImpostosControl.PesquisarGrupoPorCodigo(objGrupoImpostos._grupoImpostoID);

                        // The group ID column is unlocked before it is written, since writing to a
                        // read-only column throws.
                        dtItens.Columns["NFeItemGrupoImpostoID"].ReadOnly = false;
                        // The grid's current row is mapped to its bound table row, so sorting the
                        // grid does not change which item is updated.
                        DataRow rowItem = ((DataRowView)gridItens.CurrentRow.DataBoundItem).Row;
                        rowItem["NFeItemGrupoImpostoID"] = objGrupoImpostos._grupoImpostoID;
                        rowItem["NFeItemGrupoImpostoDescricao"] = objGrupoImpostos._grupoImpostoDescricao;

                        // IndexOf turns the bound row back into its position in dtItens, which is
                        // the index RecalcularImposto expects.
                        RecalcularImposto(dtItens.Rows.IndexOf(rowItem));
                    }
                }
            }
        }
    }
}
