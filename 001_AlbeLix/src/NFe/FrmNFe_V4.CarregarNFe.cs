/*
 * Loads a stored NF-e into the form, writes the item grid back to the database, picks a per-item
 * tax group from the recipient's data and builds and edits the installment grid. CarregarNFe looks
 * the note up by number, environment and the logged-in company, and fills header fields, freight,
 * totals, items and installments. It also sets the shared _salvando flag, which InserirItens later
 * reads to decide whether stored items must be deleted before the grid rows are inserted again.
 * The remaining event handlers feed the installment grid and its total label or trigger tax
 * recalculation.
 */
using MessagingToolkit.Barcode;
using Newtonsoft.Json;
using MelviRo.Classes;
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace AlbeLix.NFe
{
    public partial class FrmNFe_V4 : Form
    {
        /// <summary>
        /// Saves every row of gridItens as an item of note paramNumeroNFe, keyed by that number,
        /// the current environment and the first row's "Codigo" of the logged-in company.
        /// </summary>
        private void InserirItens(int paramNumeroNFe)
        {
            // _salvando is false only after CarregarNFe found a stored note, so the old items are
            // deleted first and the loop below inserts the grid from scratch; for a note that was
            // not found nothing is deleted.
            if (_salvando.Equals(false))
            {
                // Only the key fields are filled, since Excluir receives just number, environment
                // and company.
                nfeItensInfo objItensInfo = new nfeItensInfo();

                objItensInfo.NFeItemNumero = paramNumeroNFe;
                objItensInfo.NFeItemAmbiente = _ambienteID;
                objItensInfo.NFeItemEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);


                _objNFeItensControl.Excluir(objItensInfo);
            }

            // One insert per grid row, in grid order; an empty grid leaves the note with no items
            // when the delete above ran.
            foreach (DataGridViewRow r in gridItens.Rows)
            {
                nfeItensInfo objItensInfo = new nfeItensInfo();

                objItensInfo.NFeItemNumero = paramNumeroNFe;
                objItensInfo.NFeItemAmbiente = _ambienteID;
                objItensInfo.NFeItemEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);

                objItensInfo.NFeItemID = Convert.ToInt32(r.Cells["NFeItemID"].Value);
                // When the first character of cbbFinalidade.Text is "2", quantity, unit and total
                // value are stored as 0, as are the ICMS-ST, IPI, PIS, COFINS, ISSQN and
                // approximate-tax amounts below; the ICMS fields, freight, insurance, discount,
                // other expenses and weight keep their grid values.
                objItensInfo.NFeItemQuantidade = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(r.Cells["NFeItemQuantidade"].Value);
                objItensInfo.NFeItemValorUnitario = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(r.Cells["NFeItemValorUnitario"].Value);
                objItensInfo.NFeItemValorTotal = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(r.Cells["NFeItemValorTotal"].Value);
                // The grid cells are read by column name, so each of these names must exist as a
                // column of gridItens or the lookup fails.
                objItensInfo.NFeItemGrupoImpostoID = Convert.ToInt32(r.Cells["NFeItemGrupoImpostoID"].Value);
                objItensInfo.NFeItemCFOP = r.Cells["NFeItemCFOP"].Value.ToString();

                objItensInfo.NFeItemIcmsOrigem = r.Cells["NFeItemIcmsOrigem"].Value.ToString();
                objItensInfo.NFeItemIcmsCstCsosn = r.Cells["NFeItemIcmsCstCsosn"].Value.ToString();
                objItensInfo.NFeItemIcmsPercentualReducaoBaseCalculo = Convert.ToDecimal(r.Cells["NFeItemIcmsPercentualReducaoBaseCalculo"].Value);
                objItensInfo.NFeItemIcmsPercentual = Convert.ToDecimal(r.Cells["NFeItemIcmsPercentual"].Value);
                objItensInfo.NFeItemIcmsBaseCalculo = Convert.ToDecimal(r.Cells["NFeItemIcmsBaseCalculo"].Value);
                objItensInfo.NFeItemIcmsValor = Convert.ToDecimal(r.Cells["NFeItemIcmsValor"].Value);
                objItensInfo.NFeItemIcmsPercentualCredito = Convert.ToDecimal(r.Cells["NFeItemIcmsPercentualCredito"].Value);
                objItensInfo.NFeItemIcmsValorCredito = Convert.ToDecimal(r.Cells["NFeItemIcmsValorCredito"].Value);
                objItensInfo.NFeItemIcmsSTBaseCalculo = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(r.Cells["NFeItemIcmsSTBaseCalculo"].Value);
                objItensInfo.NFeItemIcmsSTIva = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(r.Cells["NFeItemIcmsSTIva"].Value);
                objItensInfo.NFeItemIcmsSTPercentualIcmsInternoDestinatario = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(r.Cells["NFeItemIcmsSTPercentualIcmsInternoDestinatario"].Value);
                objItensInfo.NFeItemIcmsSTValor = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(r.Cells["NFeItemIcmsSTValor"].Value);

                // CST codes are stored as text and are not zeroed by the "2" rule, unlike their
                // bases, rates and values.
                objItensInfo.NFeItemIpiCst = r.Cells["NFeItemIpiCst"].Value.ToString();
                objItensInfo.NFeItemIpiBaseCalculo = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(r.Cells["NFeItemIpiBaseCalculo"].Value);
                objItensInfo.NFeItemIpiPercentual = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(r.Cells["NFeItemIpiPercentual"].Value);
                objItensInfo.NFeItemIpiValor = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(r.Cells["NFeItemIpiValor"].Value);

                objItensInfo.NFeItemPisCst = r.Cells["NFeItemPisCst"].Value.ToString();
                objItensInfo.NFeItemPisBaseCalculo = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(r.Cells["NFeItemPisBaseCalculo"].Value);
                objItensInfo.NFeItemPisPercentual = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(r.Cells["NFeItemPisPercentual"].Value);
                objItensInfo.NFeItemPisValor = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(r.Cells["NFeItemPisValor"].Value);

                objItensInfo.NFeItemCofinsCst = r.Cells["NFeItemCofinsCst"].Value.ToString();
                objItensInfo.NFeItemCofinsBaseCalculo = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(r.Cells["NFeItemCofinsBaseCalculo"].Value);
                objItensInfo.NFeItemCofinsPercentual = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(r.Cells["NFeItemCofinsPercentual"].Value);
                objItensInfo.NFeItemCofinsValor = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(r.Cells["NFeItemCofinsValor"].Value);

                objItensInfo.NFeItemIssqnBaseCalculo = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(r.Cells["NFeItemIssqnBaseCalculo"].Value);
                objItensInfo.NFeItemIssqnPercentual = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(r.Cells["NFeItemIssqnPercentual"].Value);
                objItensInfo.NFeItemIssqnValor = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(r.Cells["NFeItemIssqnValor"].Value);

                objItensInfo.NFeItemValorAproximadoTributosFederal = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(r.Cells["NFeItemValorAproximadoTributosFederal"].Value);
                objItensInfo.NFeItemValorAproximadoTributosEstadual = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(r.Cells["NFeItemValorAproximadoTributosEstadual"].Value);
                objItensInfo.NFeItemValorAproximadoTributosMunicipal = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(r.Cells["NFeItemValorAproximadoTributosMunicipal"].Value);

                // Freight, insurance, discount, other expenses and weight are copied whatever the
                // purpose selected.
                objItensInfo.NFeItemValorFrete = Convert.ToDecimal(r.Cells["NFeItemValorFrete"].Value);
                objItensInfo.NFeItemValorSeguro = Convert.ToDecimal(r.Cells["NFeItemValorSeguro"].Value);
                objItensInfo.NFeItemValorDesconto = Convert.ToDecimal(r.Cells["NFeItemValorDesconto"].Value);
                objItensInfo.NFeItemValorOutrasDespesas = Convert.ToDecimal(r.Cells["NFeItemValorOutrasDespesas"].Value);
                objItensInfo.NFeItemPeso = Convert.ToDecimal(r.Cells["NFeItemPeso"].Value);
                // These destination-state columns are converted only when their text is non-empty;
                // an empty cell becomes false or 0 instead of a conversion error.
                objItensInfo.NFeItemTemIcmsDestino = !string.IsNullOrEmpty(r.Cells["NFeItemTemIcmsDestino"].Value.ToString()) ? Convert.ToBoolean(r.Cells["NFeItemTemIcmsDestino"].Value) : false;
                objItensInfo.NFeItemBaseCalculoUFDestinatario = !string.IsNullOrEmpty(r.Cells["NFeItemBaseCalculoUFDestinatario"].Value.ToString()) ? Convert.ToDecimal(r.Cells["NFeItemBaseCalculoUFDestinatario"].Value) : 0;
                objItensInfo.NFeItemAliquotaInterestadual = !string.IsNullOrEmpty(r.Cells["NFeItemAliquotaInterestadual"].Value.ToString()) ? Convert.ToDecimal(r.Cells["NFeItemAliquotaInterestadual"].Value) : 0;
                objItensInfo.NFeItemAliquotaInterna = !string.IsNullOrEmpty(r.Cells["NFeItemAliquotaInterna"].Value.ToString()) ? Convert.ToDecimal(r.Cells["NFeItemAliquotaInterna"].Value) : 0;
                objItensInfo.NFeItemPercentualPartilha = !string.IsNullOrEmpty(r.Cells["NFeItemPercentualPartilha"].Value.ToString()) ? Convert.ToDecimal(r.Cells["NFeItemPercentualPartilha"].Value) : 0;
                objItensInfo.NFeItemPercentualFCP = !string.IsNullOrEmpty(r.Cells["NFeItemPercentualFCP"].Value.ToString()) ? Convert.ToDecimal(r.Cells["NFeItemPercentualFCP"].Value) : 0;
                objItensInfo.NFeItemValorFCP = !string.IsNullOrEmpty(r.Cells["NFeItemValorFCP"].Value.ToString()) ? Convert.ToDecimal(r.Cells["NFeItemValorFCP"].Value) : 0;
                objItensInfo.NFeItemValorICMSDestinatario = !string.IsNullOrEmpty(r.Cells["NFeItemValorICMSDestinatario"].Value.ToString()) ? Convert.ToDecimal(r.Cells["NFeItemValorICMSDestinatario"].Value) : 0;
                objItensInfo.NFeItemValorICMSRemetetente = !string.IsNullOrEmpty(r.Cells["NFeItemValorICMSRemetetente"].Value.ToString()) ? Convert.ToDecimal(r.Cells["NFeItemValorICMSRemetetente"].Value) : 0;

                // Each row becomes a separate insert call, so a failure midway leaves the rows
                // before it already stored.
                _objNFeItensControl.Inserir(objItensInfo);
            }
        }

        /// <summary>
        /// Reads the note typed in txtNumeroNFe and fills the whole form from it, or clears the
        /// form when no row comes back.
        /// </summary>
        private void CarregarNFe()
        {
            // The lookup key is number, environment and company, the same three values
            // InserirItens writes on each item.
            DataTable dt = _objNFeControl.PesquisarNFe(Convert.ToInt32(txtNumeroNFe.Text), _ambienteID, Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));
            // Marks the note as new by default; the branch below resets the flag once a stored
            // note is found, which tells InserirItens to delete existing items before inserting.
            _salvando = true;

            if (dt.Rows.Count > 0)
            {
                _salvando = false;

                // The client id is checked first, so a row with both ids set is loaded as a
                // client; with neither set the radio buttons and _destinatarioID keep their
                // previous values.
                if (!string.IsNullOrEmpty(dt.Rows[0]["NFeClienteID"].ToString()))
                {
                    rbtCliente.Checked = true;
                    _destinatarioID = Convert.ToInt32(dt.Rows[0]["NFeClienteID"]);
                    txtDestinatario.Text = dt.Rows[0]["ClienteNomeRazaoSocial"].ToString();
                }
                else if (!string.IsNullOrEmpty(dt.Rows[0]["NFeFornecedorID"].ToString()))
                {
                    rbtFornecedor.Checked = true;
                    _destinatarioID = Convert.ToInt32(dt.Rows[0]["NFeFornecedorID"]);
                    txtDestinatario.Text = dt.Rows[0]["FornecedorNomeRazaoSocial"].ToString();
                }

                // Runs after _destinatarioID and the radio button are set, since those select
                // whose data is loaded.
                CarregarDadosDestinatarios();

                dtpDataEmissao.Value = Convert.ToDateTime(dt.Rows[0]["NFeDataEmissao"]);
                dtpDataSaida.Value = Convert.ToDateTime(dt.Rows[0]["NFeDataSaida"]);

                // Stored purpose codes 1, 2 and 4 map to combo indices 0, 1 and 2; any other code
                // falls back to index 0.
                if (dt.Rows[0]["NFeFinalidadeEmissao"].ToString().Equals("1"))cbbFinalidade.SelectedIndex = 0;
                else if (dt.Rows[0]["NFeFinalidadeEmissao"].ToString().Equals("2"))cbbFinalidade.SelectedIndex = 1;
                else if (dt.Rows[0]["NFeFinalidadeEmissao"].ToString().Equals("4"))cbbFinalidade.SelectedIndex = 2;
                else cbbFinalidade.SelectedIndex = 0;

                // Codes "1" to "7" map to indices 0 to 6; any other value leaves the previous
                // selection in place.
                if (dt.Rows[0]["NFeFormaEmissao"].ToString().Equals("1"))cbbFormaEmissao.SelectedIndex = 0;
                else if (dt.Rows[0]["NFeFormaEmissao"].ToString().Equals("2"))cbbFormaEmissao.SelectedIndex = 1;
                else if (dt.Rows[0]["NFeFormaEmissao"].ToString().Equals("3"))cbbFormaEmissao.SelectedIndex = 2;
                else if (dt.Rows[0]["NFeFormaEmissao"].ToString().Equals("4"))cbbFormaEmissao.SelectedIndex = 3;
                else if (dt.Rows[0]["NFeFormaEmissao"].ToString().Equals("5"))cbbFormaEmissao.SelectedIndex = 4;
                else if (dt.Rows[0]["NFeFormaEmissao"].ToString().Equals("6"))cbbFormaEmissao.SelectedIndex = 5;
                else if (dt.Rows[0]["NFeFormaEmissao"].ToString().Equals("7"))cbbFormaEmissao.SelectedIndex = 6;

                // The note's main tax group is loaded before CarregarGruposImpostos runs, and
                // _grupoImpostoPrincipalID is the fallback used later by
                // CarregarTributacaoEstadoDestinatario.
                _grupoImpostoPrincipalID = Convert.ToInt32(dt.Rows[0]["NFeGrupoImpostoID"]);
                dtGrupoImpostoPrincipal = new DataTable();
                dtGrupoImpostoPrincipal = _objGrupoImpostosControl.PesquisarGrupoPorCodigo(_grupoImpostoPrincipalID);

                txtCFOP1.Text = dt.Rows[0]["NFeCFOP1"].ToString();
                txtDescricaoCFOP1.Text = dt.Rows[0]["DescricaoCFOP1"].ToString();
                // Runs between CFOP1 and CFOP2, so it sees the new CFOP1 and main group but still
                // the previous CFOP2.
                CarregarGruposImpostos();
                txtCFOP2.Text = dt.Rows[0]["NFeCFOP2"].ToString();
                txtDescricaoCFOP2.Text = dt.Rows[0]["DescricaoCFOP2"].ToString();

                // Stored amounts are shown with the "N2" format, two decimals with group
                // separators in the current culture, e.g. 1234.5 becomes "1,234.50" in an en-US
                // culture.
                txtDescontoDaNota.Text = Convert.ToDecimal(dt.Rows[0]["NFeDescontoNota"]).ToString("N2");
                txtDescontoDosItens.Text = Convert.ToDecimal(dt.Rows[0]["NFeDescontoItens"]).ToString("N2");
                txtOutrasDespesas.Text = Convert.ToDecimal(dt.Rows[0]["NFeOutrasDespesas"]).ToString("N2");
                txtValorSeguro.Text = Convert.ToDecimal(dt.Rows[0]["NFeValorSeguro"]).ToString("N2");

                // Codes "0" to "4" map to indices 0 to 4 and "9" to index 5; any other value keeps
                // the previous choice.
                if (dt.Rows[0]["NFeFretePorConta"].ToString().Equals("0"))cbbFretePorConta.SelectedIndex = 0;
                else if (dt.Rows[0]["NFeFretePorConta"].ToString().Equals("1"))cbbFretePorConta.SelectedIndex = 1;
                else if (dt.Rows[0]["NFeFretePorConta"].ToString().Equals("2"))cbbFretePorConta.SelectedIndex = 2;
                else if (dt.Rows[0]["NFeFretePorConta"].ToString().Equals("3"))cbbFretePorConta.SelectedIndex = 3;
                else if (dt.Rows[0]["NFeFretePorConta"].ToString().Equals("4"))cbbFretePorConta.SelectedIndex = 4;
                else if (dt.Rows[0]["NFeFretePorConta"].ToString().Equals("9"))cbbFretePorConta.SelectedIndex = 5;

                // Carrier, second carrier and package type are reset to empty before loading, so a
                // note without them does not keep ids from the note shown earlier.
                _transportadoraID = 0;
                txtTransportadora.Clear();
                if (!string.IsNullOrEmpty(dt.Rows[0]["NFeTransportadoraID"].ToString()))
                {
                    _transportadoraID = Convert.ToInt32(dt.Rows[0]["NFeTransportadoraID"]);
                    txtTransportadora.Text = dt.Rows[0]["TransportadoraNomeRazaoSocial"].ToString();
                }
                _redespachoID = 0;
                txtRedespacho.Clear();
                if (!string.IsNullOrEmpty(dt.Rows[0]["NFeRedespachoID"].ToString()))
                {
                    _redespachoID = Convert.ToInt32(dt.Rows[0]["NFeRedespachoID"]);
                    txtRedespacho.Text = dt.Rows[0]["RedespachoNomeRazaoSocial"].ToString();
                }

                // Called once both ids are set, so it works with this note's carrier and second
                // carrier, or zero ids when none is stored.
                CarregarDadosTransportadoraRedespacho();

                txtMotorista.Text = dt.Rows[0]["NFeMotorista"].ToString();
                txtPlaca.Text = dt.Rows[0]["NFePlaca"].ToString();

                txtVolumes.Text = dt.Rows[0]["NFeVolume"].ToString();
                _especieID = 0;
                txtEspecie.Clear();
                if (!string.IsNullOrEmpty(dt.Rows[0]["NFeEspecieID"].ToString()))
                {
                    _especieID = Convert.ToInt32(dt.Rows[0]["NFeEspecieID"]);
                    txtEspecie.Text = dt.Rows[0]["EspecieDescricao"].ToString();
                }

                txtPesoBruto.Text = Convert.ToDecimal(dt.Rows[0]["NFePesoBruto"]).ToString("N2");
                txtPesoLiquido.Text = Convert.ToDecimal(dt.Rows[0]["NFePesoLiquido"]).ToString("N2");
                txtValorFrete.Text = Convert.ToDecimal(dt.Rows[0]["NFeValorFrete"]).ToString("N2");

                txtInformacoesAdicionais.Text = dt.Rows[0]["NFeInformacoesAdicionais"].ToString();
                // An empty stored value counts as false rather than being converted.
                chkDestinatarioPresenteLocal.Checked = !string.IsNullOrEmpty(dt.Rows[0]["NFeDestinatarioPresenteLocal"].ToString()) ? Convert.ToBoolean(dt.Rows[0]["NFeDestinatarioPresenteLocal"]) : false;
                txtTotalServicos.Text = Convert.ToDecimal(dt.Rows[0]["NFeTotalServicos"]).ToString("N2");
                txtTotalProdutos.Text = Convert.ToDecimal(dt.Rows[0]["NFeTotalProdutos"]).ToString("N2");
                txtTotalNota.Text = Convert.ToDecimal(dt.Rows[0]["NFeTotalGeral"]).ToString("N2");

                txtIcmsTotalBaseCalculo.Text = Convert.ToDecimal(dt.Rows[0]["NFeIcmsBaseCalculo"]).ToString("N2");
                txtIcmsTotalValor.Text = Convert.ToDecimal(dt.Rows[0]["NFeIcmsValor"]).ToString("N2");
                txtIcmsSTTotalBaseCalculo.Text = Convert.ToDecimal(dt.Rows[0]["NFeIcmsSTBaseCalculo"]).ToString("N2");
                txtIcmsSTTotalValor.Text = Convert.ToDecimal(dt.Rows[0]["NFeIcmsSTValor"]).ToString("N2");

                txtIpiTotalBaseCalculo.Text = Convert.ToDecimal(dt.Rows[0]["NFeIpiBaseCalculo"]).ToString("N2");
                txtIpiTotalValor.Text = Convert.ToDecimal(dt.Rows[0]["NFeIpiValor"]).ToString("N2");

                txtPisTotalBaseCalculo.Text = Convert.ToDecimal(dt.Rows[0]["NFePisBaseCalculo"]).ToString("N2");
                txtPisTotalValor.Text = Convert.ToDecimal(dt.Rows[0]["NFePisValor"]).ToString("N2");
                txtTotalBCPISST.Text = Convert.ToDecimal(dt.Rows[0]["NFePisSTBaseCalculo"]).ToString("N2");
                txtTotalValorPISST.Text = Convert.ToDecimal(dt.Rows[0]["NFePisSTValor"]).ToString("N2");

                txtCofinsTotalBaseCalculo.Text = Convert.ToDecimal(dt.Rows[0]["NFeCofinsBaseCalculo"]).ToString("N2");
                txtCofinsTotalValor.Text = Convert.ToDecimal(dt.Rows[0]["NFeCofinsValor"]).ToString("N2");
                txtTotalBCCOFINSST.Text = Convert.ToDecimal(dt.Rows[0]["NFeCofinsSTBaseCalculo"]).ToString("N2");
                txtTotalValorCOFINSST.Text = Convert.ToDecimal(dt.Rows[0]["NFeCofinsSTValor"]).ToString("N2");

                txtIssqnTotalBaseCalculo.Text = Convert.ToDecimal(dt.Rows[0]["NFeIssqnBaseCalculo"]).ToString("N2");
                txtIssqnTotalValor.Text = Convert.ToDecimal(dt.Rows[0]["NFeIssqnValor"]).ToString("N2");

                txtIBPTTotalFederal.Text = Convert.ToDecimal(dt.Rows[0]["NFeIbptTotalFederal"]).ToString("N2");
                txtIBPTTotalEstadual.Text = Convert.ToDecimal(dt.Rows[0]["NFeIbptTotalEstadual"]).ToString("N2");
                txtIBPTTotalMunicipal.Text = Convert.ToDecimal(dt.Rows[0]["NFeIbptTotalMunicipal"]).ToString("N2");
                txtIBPTTotalGeral.Text = Convert.ToDecimal(dt.Rows[0]["NFeIbptTotalGeral"]).ToString("N2");

                // The old table's rows are cleared before the variable is pointed at the newly
                // loaded table that becomes the grid's source.
                dtItens.Rows.Clear();
                dtItens = _objNFeItensControl.PesquisarItensNFeDataSource(Convert.ToInt32(txtNumeroNFe.Text), _ambienteID, Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));
                gridItens.DataSource = dtItens;
                // Mono's grid raises no RowsAdded for bound rows, so the row count enables the remove button here.
                gridItens_RowsAdded(gridItens, null);

                // Totals are recalculated from the loaded items after the stored totals were
                // written to the text boxes above.
                CalcularTotalNFe();
                CarregarFaturas();

                // Authorization is checked before void; a note with either protocol can be viewed
                // but not saved or deleted.
                if (!string.IsNullOrEmpty(dt.Rows[0]["NFeProtolocoAutorizacao"].ToString()))
                {
                    MessageBox.Show("NF-e já autorizada, segue abaixo o protocolo e a data de autorização!\n\nProtocolo: " + dt.Rows[0]["NFeProtolocoAutorizacao"].ToString() + "\nData e Hora: " + Convert.ToDateTime(dt.Rows[0]["NFeDataHoraAutorizacao"]), "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnExcluirNFe.Enabled = btnSalvarNFe.Enabled = false;
                }
                else if (!string.IsNullOrEmpty(dt.Rows[0]["NFeProtocoloInutilizacao"].ToString()))
                {
                    MessageBox.Show("NF-e está inutilizada, segue abaixo o protocolo e a data de inutilização!\n\nProtocolo: " + dt.Rows[0]["NFeProtocoloInutilizacao"].ToString() + "\nData e Hora: " + Convert.ToDateTime(dt.Rows[0]["NFeDataHoraInutilizacao"]), "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnExcluirNFe.Enabled = btnSalvarNFe.Enabled = false;
                }
                else
                {
                    // Only a note with neither protocol can be saved or deleted again.
                    btnExcluirNFe.Enabled = btnSalvarNFe.Enabled = true;
                }

                dtpDataEmissao.Focus();
            }
            else
            {
                // A number with no stored note clears the form and leaves _salvando true, so a
                // later save inserts without deleting.
                LimparCampos();

                btnPesquisarDestinatario.Focus();
            }
        }

        /// <summary>
        /// Loads the note whenever the number box loses focus.
        /// </summary>
        private void txtNumeroNFe_Leave(object sender, EventArgs e)
        {
            // An empty box becomes "0" so the Convert.ToInt32 call in CarregarNFe gets a number
            // instead of failing.
            if (string.IsNullOrEmpty(txtNumeroNFe.Text))
            {
                txtNumeroNFe.Text = "0";
            }

            CarregarNFe();
        }

        #region GRUPO IMPOSTOS

        /// <summary>
        /// Chooses the item tax group from the recipient's state, document length and
        /// final-consumer flag, falling back to the note's main group.
        /// </summary>
        private void CarregarTributacaoEstadoDestinatario(int paramProdutoID)
        {
            // Clears the choice first, so with no recipient loaded the combo stays on value "0".
            cbbItemGrupoImposto.SelectedValue = "0";

            int tipoContribuinte, tpcliente, ufDestino;
            if (dtDestinatario.Rows.Count.Equals(0))
            {
                return;
            }
            tipoContribuinte = 0;
            tpcliente = 0;
            ufDestino = 0;
            if (rbtCliente.Checked)
            {
                // The state comes from the first two characters of the city id, e.g. a city id
                // "3550308" gives ufDestino 35.
                ufDestino = Convert.ToInt32(dtDestinatario.Rows[0]["ClienteCidadeID"].ToString().Substring(0, 2));

                // A document of exactly 18 characters gives tipoContribuinte 2; any other length,
                // including empty, gives 1.
                if (dtDestinatario.Rows[0]["ClienteCPFCNPJ"].ToString().Length.Equals(18)) tipoContribuinte = 2;
                else tipoContribuinte = 1;

                // Only clients can be marked as final consumers (tpcliente 2); for suppliers
                // tpcliente stays 0.
                if (Convert.ToBoolean(dtDestinatario.Rows[0]["ClienteConsumidorFinal"]).Equals(true)) tpcliente = 2;

            }
            else
            {
                ufDestino = Convert.ToInt32(dtDestinatario.Rows[0]["FornecedorCidadeID"].ToString().Substring(0, 2));

                if (dtDestinatario.Rows[0]["FornecedorCPFCNPJ"].ToString().Length.Equals(18)) tipoContribuinte = 2;
                else tipoContribuinte = 1;
            }

            // If the search returns several rows only the first one's Tributo_ID is used.
            DataTable dt = _objGrupoImpostosControl.PesquisarImpostoNFe(ufDestino, paramProdutoID, tipoContribuinte, tpcliente, Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));

            if (dt.Rows.Count > 0)
            {
                cbbItemGrupoImposto.SelectedValue = dt.Rows[0]["Tributo_ID"].ToString();
            }

            // When no match was found, or the value found is not in the combo, the text still
            // reads "SELECIONE" and the note's main group is selected instead.
            if (cbbItemGrupoImposto.Text.Equals("SELECIONE"))
                cbbItemGrupoImposto.SelectedValue = _grupoImpostoPrincipalID.ToString();
        }

        #endregion

        /// <summary>
        /// The freight box is editable only for the first two freight options; every change
        /// triggers a tax recalculation.
        /// </summary>
        private void cbbFretePorConta_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtValorFrete.Enabled = cbbFretePorConta.SelectedIndex.Equals(1) || cbbFretePorConta.SelectedIndex.Equals(0);

            RecalcularImposto(-1);
        }

        private void txtDescontoDaNota_Leave(object sender, EventArgs e)
        {
            RecalcularImposto(-1);
        }

        /// <summary>
        /// RateioItem runs before RecalcularImposto, so the recalculation works on the values
        /// RateioItem leaves on the items.
        /// </summary>
        private void txtDescontoDosItens_Leave(object sender, EventArgs e)
        {
            RateioItem();
            RecalcularImposto(-1);
        }

        private void tabDadosPrincipais_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any change of installment count rebuilds the installment grid from scratch.
        /// </summary>
        private void nudQuantidadeParcelas_ValueChanged(object sender, EventArgs e)
        {
            AdicionarFatura();
        }

        /// <summary>
        /// Splits the amount in txtFaturaTotalGerar into nudQuantidadeParcelas monthly
        /// installments, giving the rounding remainder to one row.
        /// </summary>
        private void AdicionarFatura()
        {
            // Manual edits to the installments are lost here, since every rebuild starts from an
            // empty grid.
            gridFatura.Rows.Clear();

            // resto starts at the full amount and is reduced by each rounded installment, leaving
            // the rounding difference; a non-numeric text throws here.
            decimal resto = Convert.ToDecimal(txtFaturaTotalGerar.Text);


            // A zero or negative amount builds no rows and leaves the total label unchanged.
            if (Convert.ToDecimal(txtFaturaTotalGerar.Text) > 0)
            {
                for (int i = 0; i < (int)nudQuantidadeParcelas.Value; i++)
                {
                    // Each row gets the first due date plus i months, the payment type, the amount
                    // divided by the count rounded to two places by "N2", and a label like "2/3";
                    // with a count of 0 the loop does not run, so no division happens.
                    gridFatura.Rows.Add((dtpPrimeiroVencimento.Value.AddMonths(i)).ToString("dd/MM/yyyy"), cbbFormaPagamento.Text, (Convert.ToDecimal(txtFaturaTotalGerar.Text) / nudQuantidadeParcelas.Value).ToString("N2"),
                        string.Format("{0}/{1}", i + 1, nudQuantidadeParcelas.Value));

                    // The value is read back from the cell, so resto subtracts the rounded amount
                    // actually shown rather than the exact quotient.
                    resto -= Convert.ToDecimal(gridFatura.Rows[i].Cells["Valor"].Value);
                }

                if (gridFatura.Rows.Count > 0)
                {
                    // Example: 100 in 3 parts gives 33.33 each and resto 0.01, so the first row
                    // becomes 33.34; 200 in 3 gives 66.67 each and resto -0.01, so the last row
                    // becomes 66.66.
                    if (resto > 0)
                    {
                        gridFatura.Rows[0].Cells["Valor"].Value = Convert.ToDecimal(gridFatura.Rows[0].Cells["Valor"].Value) + resto;
                    }
                    else if (resto < 0)
                    {
                        // Subtracting resto * -1 lowers the last installment by the excess, so the
                        // rows add up to the amount again.
                        gridFatura.Rows[gridFatura.Rows.Count - 1].Cells["Valor"].Value = Convert.ToDecimal(gridFatura.Rows[gridFatura.Rows.Count - 1].Cells["Valor"].Value) - resto * -1;
                    }
                }

                // The label shows the source text itself rather than a sum of the rows.
                lblFaturaTotalizador.Text = txtFaturaTotalGerar.Text;
            }
        }
        /// <summary>
        /// Sums the Valor column of every installment row and shows it in the label with two
        /// decimals; an empty grid shows 0.
        /// </summary>
        private void CalcularTotalAdicionado()
        {
            decimal valor;
            valor = decimal.Zero;
            foreach (DataGridViewRow r in gridFatura.Rows)
            {
                valor += Convert.ToDecimal(r.Cells["Valor"].Value);
            }

            lblFaturaTotalizador.Text = valor.ToString("N2");
        }

        /// <summary>
        /// Keeps the row's current date and value so CellEndEdit can restore them when the new
        /// input cannot be converted.
        /// </summary>
        private void gridFatura_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            dataTemp = gridFatura.Rows[gridFatura.CurrentRow.Index].Cells["Vencimento"].Value.ToString();
            valorTemp = Convert.ToDecimal(gridFatura.Rows[gridFatura.CurrentRow.Index].Cells["Valor"].Value);
        }

        /// <summary>
        /// After a value or date edit, normalizes the cell text or restores the saved value when
        /// conversion fails; other columns are left as typed.
        /// </summary>
        private void gridFatura_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (gridFatura.Rows.Count > 0)
            {
                if (e.ColumnIndex == gridFatura.Columns["Valor"].Index)
                {
                    try
                    {
                        // The current row is used rather than e.RowIndex, so this relies on the
                        // edited cell being in the current row.
                        gridFatura.Rows[gridFatura.CurrentRow.Index].Cells["Valor"].Value = Convert.ToDecimal(gridFatura.Rows[gridFatura.CurrentRow.Index].Cells["Valor"].Value).ToString("N2");
                    }
                    catch
                    {
                        // On bad input the value saved at edit start is put back and the total
                        // below is still recalculated.
                        gridFatura.Rows[gridFatura.CurrentRow.Index].Cells["Valor"].Value = valorTemp.ToString("N2");
                        MessageBox.Show("Valor informado é inválido!","Informação do sistema",MessageBoxButtons.OK,MessageBoxIcon.Information);
                    }
                    CalcularTotalAdicionado();
                }
                else if (e.ColumnIndex == gridFatura.Columns["Vencimento"].Index)
                {
                    try
                    {
                        // A convertible date is rewritten as text; any exception restores the date
                        // saved at edit start and shows a message.
                        gridFatura.Rows[gridFatura.CurrentRow.Index].Cells["Vencimento"].Value = Convert.ToDateTime(gridFatura.Rows[gridFatura.CurrentRow.Index].Cells["Vencimento"].Value).ToString("dd/MM/yyy");
                    }
                    catch
                    {
                        gridFatura.Rows[gridFatura.CurrentRow.Index].Cells["Vencimento"].Value = Convert.ToDateTime(dataTemp).ToString("dd/MM/yyyy");
                        MessageBox.Show("Data inválida!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Resets payment type, installments, total label, first due date and count.
        /// </summary>
        private void btnLimparFatura_Click(object sender, EventArgs e)
        {
            cbbFormaPagamento.SelectedIndex = 0;
            gridFatura.Rows.Clear();
            lblFaturaTotalizador.Text = "0,00";
            dtpPrimeiroVencimento.Value = DateTime.Now;
            // Setting the count to zero raises ValueChanged when the count was not already zero,
            // which runs AdicionarFatura; with an amount above zero it builds no rows but sets the
            // label back to the amount text.
            nudQuantidadeParcelas.Value = decimal.Zero;
        }

        /// <summary>
        /// Leaving the first-due-date picker rebuilds all installments, replacing any manual edits
        /// made in the grid.
        /// </summary>
        private void dtpPrimeiroVencimento_Leave(object sender, EventArgs e)
        {
            AdicionarFatura();
        }
    }
}
