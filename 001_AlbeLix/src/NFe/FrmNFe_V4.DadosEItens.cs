/*
 * Builds the item list of an NF-e in a Windows Forms form and fills in its header. On load it
 * reports the digital certificate, reads the environment and item-search settings from
 * FrmPrincipal, and fills the price-table and tax-group combos. The first CFOP picks a principal
 * tax group. Its ID and row (_grupoImpostoPrincipalID, dtGrupoImpostoPrincipal) shape the per-item
 * tax-group list that CarregarGruposImpostos rebuilds. An item found by code or by picker goes
 * into dtItemAdicionar, is priced from the selected price table and totalled. On add it is
 * validated, taxed through NewCalculoImposto against the recipient held in dtDestinatario, and
 * appended to dtItens, after which CalcularTotalNFe and then RateioItem run.
 */
using System;
using System.Data;
using System.Windows.Forms;

using MelviRo;
using MelviRo.ClassesComuns;

namespace AlbeLix.NFe
{
    public partial class FrmNFe_V4 : Form
    {
        #region [ Load Form ]

        /// <summary>
        /// Runs when the form loads and shows the certificate's validity, or warns that none is
        /// set. CriarDataTableItens has to create dtItens here before any item can be added through
        /// AdicionarItem.
        /// </summary>
        private void FrmNFe_Load(object sender, EventArgs e)
        {
            if (FrmPrincipal._CertificadoDigital != null)
            {               
                string vcertificado = "Validade: " + FrmPrincipal._CertificadoDigital.NotBefore + " à " + FrmPrincipal._CertificadoDigital.NotAfter + "!";
                DateTime dataatual = DateTime.Now;
                // Days left are NotAfter minus now, and TimeSpan.Days drops the partial day. For
                // example, 10 days and 20 hours shows as 10, and a certificate that has already
                // expired gives zero or a negative count.
                TimeSpan DateDiff = FrmPrincipal._CertificadoDigital.NotAfter.Subtract(dataatual);
                string dias = "Faltam " + DateDiff.Days + " dias para vencer o certificado!";
                MessageBox.Show("Dados do certificado digital!\n\n" + vcertificado + "\n\n" + dias, "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else 
            {
                MessageBox.Show("Nenhum certificado digital foi informado no cadastro da empresa, sendo assim não será possivel emitir NF-e!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // With no certificate, the save and delete buttons are disabled, but the rest of
                // the form still loads and items can still be entered.
                btnExcluirNFe.Enabled = btnSalvarNFe.Enabled = false;
            }

            // With no configuration row, the environment defaults to 1. The title shows Produção
            // only for 1 and Homologação for any other value.
            _ambienteID = FrmPrincipal.dtConfiguracao.Rows.Count>0 ? Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"]) : 1;
            this.Text = "Emitir NF-e   |   V.4    |   Ambiente: " + (_ambienteID.Equals(1) ? "Produção" : "Homologação");

            CriarDataTableItens();
            cbbFinalidade.SelectedIndex = cbbFormaEmissao.SelectedIndex = 0;
            // Freight starts at index 5. The first character of this combo's text later sets
            // flagFreteFOB in NewCalculoImposto.
            cbbFretePorConta.SelectedIndex = 5;

            CarregarUltimoNumero();
            // At load the item tax-group list is built from whatever principal group the form
            // holds. It is rebuilt each time the first CFOP changes.
            CarregarGruposImpostos();

            DataTable dtTabelaPreco = new DataTable();
            // Only the active price tables of the logged-in company are listed. BuscaPrecoItem
            // uses the selected TabelaID as the price table for every item it prices.
            dtTabelaPreco = _objTabelasPrecosControl.PesquisarTabelasAtivas(1, Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));
            if (dtTabelaPreco.Rows.Count > 0)
            {
                cbbTabelaPreco.DataSource = dtTabelaPreco;
                cbbTabelaPreco.DisplayMember = "TabelaDescricao";
                cbbTabelaPreco.ValueMember = "TabelaID";
                cbbTabelaPreco.SelectedIndex = 0;
            }

            // The search mode is 0 when there is no configuration row or the field is empty. Only
            // 0, 1 and 2 set the label text, but any value is passed as-is to PesquisarItem.
            _buscaItemPor = FrmPrincipal.dtConfiguracao.Rows.Count > 0 && !string.IsNullOrEmpty(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoBuscaItemPor"].ToString()) ? Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoBuscaItemPor"]) : 0;
            if (_buscaItemPor == 0) lblBusca.Text = "Código interno";
            else if (_buscaItemPor == 1) lblBusca.Text = "Código de barras";
            else if (_buscaItemPor == 2) lblBusca.Text = "Código do fornecedor";

            // Only a regime whose first character is "1" shows the ICMS credit columns and total.
            // That same first digit is sent as the regime to both CFOP searches.
            if (FrmPrincipal.dtEmpresaLogada.Rows[0]["RegimeTributacao"].ToString().Substring(0, 1) == "1")
            {
                gridItens.Columns["NFeItemIcmsPercentualCredito"].Visible = true;
                gridItens.Columns["NFeItemIcmsValorCredito"].Visible = true;
                lblCreditoIcms1.Visible = lblCreditoIcms2.Visible = txtIcmsTotalValorCredito.Visible = true;
            }
        }

        #endregion


        #region [ Grupo Imposto  ]

        /// <summary>
        /// Looks up the first tax group for this company, regime digit and typed CFOP, and keeps
        /// its ID and row as the principal group. Text "0" counts as empty. Any miss sets the ID to
        /// 0, clears the description and moves focus to the search button. CarregarGruposImpostos
        /// always runs at the end, so the item list follows the new principal group, or the lack of
        /// one.
        /// </summary>
        private void txtCFOP1_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtCFOP1.Text) && txtCFOP1.Text != "0")
            {
                dtGrupoImpostoPrincipal = new DataTable();
                dtGrupoImpostoPrincipal = _objGrupoImpostosControl.PesquisarPrimeiraGrupoImposto(Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]),
                                                                                                Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["RegimeTributacao"].ToString().Substring(0, 1)),
                                                                                                txtCFOP1.Text);

                if (dtGrupoImpostoPrincipal.Rows.Count > 0)
                {
                    _grupoImpostoPrincipalID = Convert.ToInt32(dtGrupoImpostoPrincipal.Rows[0]["Tributo_ID"]);
                    txtDescricaoCFOP1.Text = dtGrupoImpostoPrincipal.Rows[0]["DescricaoCFOP"].ToString();
                    txtCFOP2.Focus();
                }
                else
                {
                    _grupoImpostoPrincipalID = 0;
                    txtDescricaoCFOP1.Clear();
                    btnPesquisarCFOP1.Focus();
                }
            }
            else 
            {
                _grupoImpostoPrincipalID = 0;
                txtDescricaoCFOP1.Clear();
                btnPesquisarCFOP1.Focus();
            }
            CarregarGruposImpostos();
        }

        /// <summary>
        /// Opens the tax-group manager as a picker and takes its _grupoImpostoID and _cfop even
        /// when nothing was chosen. The description is cleared first, so a zero ID leaves it empty,
        /// which makes CarregarGruposImpostos query with operation type -1. For a positive ID,
        /// dtGrupoImpostoPrincipal is reloaded by code because CarregarGruposImpostos reads the
        /// group's description from its first row.
        /// </summary>
        private void btnPesquisarCFOP1_Click(object sender, EventArgs e)
        {
            AlbeLix.Cadastros.FrmGerenciamentoGruposImpostos frm = new AlbeLix.Cadastros.FrmGerenciamentoGruposImpostos(true);
            frm.ShowInTaskbar = false;
            frm.ShowDialog();

            _grupoImpostoPrincipalID = frm._grupoImpostoID;
            txtCFOP1.Text = frm._cfop;

            txtDescricaoCFOP1.Clear();
            if (_grupoImpostoPrincipalID > 0)
            {
                dtGrupoImpostoPrincipal = new DataTable();
                dtGrupoImpostoPrincipal = _objGrupoImpostosControl.PesquisarGrupoPorCodigo(_grupoImpostoPrincipalID);
                txtDescricaoCFOP1.Text = dtGrupoImpostoPrincipal.Rows[0]["DescricaoCFOP"].ToString();
            }
            CarregarGruposImpostos();
            txtCFOP2.Focus();
        }

        /// <summary>
        /// The second CFOP only fills its own description and never changes
        /// _grupoImpostoPrincipalID or the item tax-group list. Unlike the first CFOP, an unknown
        /// code also clears the typed text, and "0" is looked up like any other code.
        /// </summary>
        private void txtCFOP2_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtCFOP2.Text))
            {
                DataTable dtgrupo = _objGrupoImpostosControl.PesquisarPrimeiraGrupoImposto(Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]),
                                                                                 Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["RegimeTributacao"].ToString().Substring(0, 1)),
                                                                                 txtCFOP2.Text);
                if (dtgrupo.Rows.Count > 0)
                {
                    txtDescricaoCFOP2.Text = dtgrupo.Rows[0]["DescricaoCFOP"].ToString();
                    cbbTabelaPreco.Focus();
                }
                else
                {
                    txtDescricaoCFOP2.Clear();
                    txtCFOP2.Clear();
                    btnPesquisarCFOP2.Focus();
                }
            }
            else 
            {
                txtDescricaoCFOP2.Clear();
                btnPesquisarCFOP2.Focus();
            }
        }

        private void btnPesquisarCFOP2_Click(object sender, EventArgs e)
        {
            AlbeLix.Cadastros.FrmGerenciamentoGruposImpostos frm = new AlbeLix.Cadastros.FrmGerenciamentoGruposImpostos(true);
            frm.ShowInTaskbar = false;
            frm.ShowDialog();
            // The description is fetched by the returned CFOP text rather than by group ID. A zero
            // ID from the picker leaves the description empty.
            txtCFOP2.Text = frm._cfop;

            txtDescricaoCFOP2.Clear();
            if (frm._grupoImpostoID > 0)
                txtDescricaoCFOP2.Text  = _objGrupoImpostosControl.PesquisarDescricaoCFOP(txtCFOP2.Text);

            cbbTabelaPreco.Focus();
        }

        #endregion

        #region [ Transporte ]

        /// <summary>
        /// After the carrier picker closes, CarregarDadosTransportadoraRedespacho refreshes both
        /// the carrier and redispatch labels. It also overwrites txtPlaca with the carrier's plate.
        /// </summary>
        private void btnPesquisarTransportadora_Click(object sender, EventArgs e)
        {
            AlbeLix.Cadastros.FrmGerenciamentoTransportadoras frm = new AlbeLix.Cadastros.FrmGerenciamentoTransportadoras(true);
            frm.ShowInTaskbar = false;
            frm.ShowDialog();
            _transportadoraID          = frm._transportadoraID;
            txtTransportadora.Text     = frm._transportadoraRazaoSocialNome;
            CarregarDadosTransportadoraRedespacho();
            txtMotorista.Focus();
        }

        private void txtPlaca_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Enter key is handed to clsPadrao.Tabfunction; every other key is left to
            // the control.
            if (e.KeyCode == Keys.Return) 
                MelviRo.Classes.clsPadrao.Tabfunction(e);
        }

        private void btnPesquisarEspecie_Click(object sender, EventArgs e)
        {
            AlbeLix.Cadastros.FrmGerenciamentoEspecies frm = new AlbeLix.Cadastros.FrmGerenciamentoEspecies(true);
            frm.ShowInTaskbar = false;
            frm.ShowDialog();
            _especieID                  = frm._especieID;
            txtEspecie.Text             = frm._especieDescricao;
            txtPesoBruto.Focus();
        }

        #endregion

        #region [ Redespacho ]

        /// <summary>
        /// Uses the same carrier picker as the main carrier, but stores the result in
        /// _redespachoID, which builds the _dadosRedespacho text.
        /// </summary>
        private void btnPesquisarRedespacho_Click(object sender, EventArgs e)
        {
            AlbeLix.Cadastros.FrmGerenciamentoTransportadoras frm = new AlbeLix.Cadastros.FrmGerenciamentoTransportadoras(true);
            frm.ShowInTaskbar = false;
            frm.ShowDialog();
            _redespachoID = frm._transportadoraID;
            txtRedespacho.Text = frm._transportadoraRazaoSocialNome;
            CarregarDadosTransportadoraRedespacho();
            txtInformacoesAdicionais.Focus();                   
        }

        #endregion

        #region [ Informações Adicionais ]

        /// <summary>
        /// Every time this field loses focus, whether by Tab, Shift+Tab or mouse, the form switches
        /// to the tab at index 1 and puts focus on the item code box.
        /// </summary>
        private void txtInformacoesAdicionais_Leave(object sender, EventArgs e)
        {
            tabGeral.SelectedIndex = 1;
            txtItemCodigoOrCodigoBarras.Focus();
        }

        #endregion

        #region [ Destinatário ]

        /// <summary>
        /// Fills dtDestinatario from clients or suppliers, depending on which radio button is
        /// checked. The table is replaced with an empty one first, so with no ID, or with neither
        /// radio checked, it stays empty and the label stays blank. dtDestinatario is the recipient
        /// that NewCalculoImposto passes to the tax calculation.
        /// </summary>
        private void CarregarDadosDestinatarios()
        {
            lblDadosDestinatario.Text = string.Empty;
            dtDestinatario = new DataTable();
            if (rbtCliente.Checked && _destinatarioID>0)
            {
                dtDestinatario = _objClientesControl.PesquisarClientePorCodigo(_destinatarioID);
                lblDadosDestinatario.Text = dtDestinatario.Rows[0]["ClienteCPFCNPJ"].ToString() + " | " + dtDestinatario.Rows[0]["ClienteCidade"].ToString();
            }
            else if (rbtFornecedor.Checked && _destinatarioID > 0)
            {
                dtDestinatario = _objFornecedoresControl.PesquisarFornecedorPorCodigo(_destinatarioID);
                lblDadosDestinatario.Text = dtDestinatario.Rows[0]["FornecedorCPFCNPJ"].ToString() + " | " + dtDestinatario.Rows[0]["FornecedorCidade"].ToString();
            }
        }

        #endregion

        #region [ Transporte ] 

        private void CarregarDadosTransportadoraRedespacho()
        {
            // Both labels are cleared first, so a carrier or redispatch ID of 0 leaves its label
            // blank.
            lblDadosRedespacho.Text = lblDadosTransportadora.Text = string.Empty;
            if (_transportadoraID > 0)
            {
                DataTable dtTransportadora = _objTransportadora.PesquisarTransportadoraPorCodigo(_transportadoraID);
                lblDadosTransportadora.Text = dtTransportadora.Rows[0]["TransportadoraCPFCNPJ"].ToString() + " | " + dtTransportadora.Rows[0]["TransportadoraCidade"].ToString();
                txtPlaca.Text = dtTransportadora.Rows[0]["TransportadoraPlaca"].ToString();
            }
            if (_redespachoID > 0)
            {
                // _dadosRedespacho is reset only inside this branch, so when _redespachoID is 0 it
                // keeps whatever text it held before. The text built here reads "Redespacho: name
                // - CPF/CNPJ | Endereço: street, number - district, city".
                _dadosRedespacho = string.Empty;

                DataTable dtRedespacho = _objTransportadora.PesquisarTransportadoraPorCodigo(_redespachoID);
                lblDadosRedespacho.Text = dtRedespacho.Rows[0]["TransportadoraCPFCNPJ"].ToString() + " | " + dtRedespacho.Rows[0]["TransportadoraCidade"].ToString();
                _dadosRedespacho = "Redespacho: " + dtRedespacho.Rows[0]["TransportadoraNomeRazaoSocial"].ToString() +
                                    " - " + dtRedespacho.Rows[0]["TransportadoraCPFCNPJ"].ToString() + 
                                    " | Endereço: " + dtRedespacho.Rows[0]["TransportadoraEndereco"].ToString() + ", " +
                                    dtRedespacho.Rows[0]["TransportadoraNumero"].ToString() + " - " +
                                    dtRedespacho.Rows[0]["TransportadoraBairro"].ToString() + ", " +
                                    dtRedespacho.Rows[0]["TransportadoraCidade"].ToString();
            }
        }

        #endregion

        #region [ Grupo de Imposto ]

        /// <summary>
        /// Rebuilds the per-item tax-group combo. The operation type is -1 when the first CFOP has
        /// no description, and otherwise the principal group's entry/exit type. The list order is
        /// the "SELECIONE" row with ID "0", then the principal group when there is one, then the
        /// groups returned by PesquisarGruposImpostosNFe.
        /// </summary>
        private void CarregarGruposImpostos()
        {
            int TipoOperacao = -1;
            if (!string.IsNullOrEmpty(txtDescricaoCFOP1.Text))
            {
                TipoOperacao = _objGrupoImpostosControl.PesquisarTipoEntradaOrSaida(_grupoImpostoPrincipalID);
            }
            DataTable dtGrupo = _objGrupoImpostosControl.PesquisarGruposImpostosNFe(Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]), TipoOperacao, _grupoImpostoPrincipalID);
            
            DataTable dtgrupoImpostoItem = new DataTable();
            // Columns added by name alone are string columns, so every Tributo_ID is stored as
            // text, including the int principal ID. That is why other code compares SelectedValue
            // with "0" and sets it from ToString().
            dtgrupoImpostoItem.Columns.Add("Tributo_ID");
            dtgrupoImpostoItem.Columns.Add("Tributo_Descricao");
            dtgrupoImpostoItem.Rows.Add("0", "SELECIONE");

            // This reads the description from dtGrupoImpostoPrincipal's first row, so a positive
            // principal ID needs that table loaded, as both handlers of the first CFOP do.
            if (_grupoImpostoPrincipalID>0)
                dtgrupoImpostoItem.Rows.Add(_grupoImpostoPrincipalID, dtGrupoImpostoPrincipal.Rows[0]["Tributo_Descricao"].ToString());

            for (int i = 0; i < dtGrupo.Rows.Count; i++)
            {
                dtgrupoImpostoItem.Rows.Add(dtGrupo.Rows[i]["Tributo_ID"].ToString(), dtGrupo.Rows[i]["Tributo_Descricao"].ToString());
            }

            cbbItemGrupoImposto.DataSource = dtgrupoImpostoItem;
            cbbItemGrupoImposto.DisplayMember = "Tributo_Descricao";
            cbbItemGrupoImposto.ValueMember = "Tributo_ID";

            // The combo starts on "SELECIONE" and then moves to the principal group if there is
            // one. If that value cannot be selected and the text ends up empty, it falls back to
            // "SELECIONE".
            cbbItemGrupoImposto.SelectedIndex = 0;
            if (_grupoImpostoPrincipalID > 0) cbbItemGrupoImposto.SelectedValue = _grupoImpostoPrincipalID.ToString();
            if (string.IsNullOrEmpty(cbbItemGrupoImposto.Text))  cbbItemGrupoImposto.SelectedIndex = 0;

        }

        #endregion

        #region [ Item ]

        /// <summary>
        /// Searches the typed text in the configured mode (_buscaItemPor) and fills the item fields
        /// from the first row found. The default quantity "1,0000" uses a comma as decimal
        /// separator, like every numeric literal on this form. These texts are read back with
        /// Convert.ToDecimal under the current culture. An empty box or a miss clears every item
        /// field.
        /// </summary>
        private void txtItemCodigoOrCodigoBarras_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtItemCodigoOrCodigoBarras.Text))
            {
                dtItemAdicionar = new DataTable();
                dtItemAdicionar = _objItensControl.PesquisarItem(Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]), txtItemCodigoOrCodigoBarras.Text, _buscaItemPor);
                if (dtItemAdicionar.Rows.Count > 0)
                {
                    txtItemDescricao.Text = dtItemAdicionar.Rows[0]["ItemDescricao"].ToString();
                    txtItemUnidadeMedida.Text = dtItemAdicionar.Rows[0]["UnidadeDescricao"].ToString();
                    txtItemNCM.Text = dtItemAdicionar.Rows[0]["ItemNCM"].ToString();
                    txtItemQuantidade.Text = "1,0000";
                    BuscaPrecoItem();
                    // The found item's ID is passed here, whichever search mode was used to find
                    // the item.
                    CarregarTributacaoEstadoDestinatario(Convert.ToInt32(dtItemAdicionar.Rows[0]["ItemID"]));

                    // Focus goes to the tax-group combo only when it still shows "SELECIONE";
                    // otherwise it goes straight to the quantity.
                    if (cbbItemGrupoImposto.SelectedValue.Equals("0"))
                        cbbItemGrupoImposto.Focus();
                    else
                        txtItemQuantidade.Focus();
                }
                else
                {
                    LimparCamposAdicaoItem();
                    btnPesquisarItem.Focus();
                }
            }
            else 
            {
                LimparCamposAdicaoItem();
                btnPesquisarItem.Focus();
            }
        }

        /// <summary>
        /// After the item picker closes, the item is reloaded by ID and the code box gets its
        /// ItemID, whatever search mode is configured. A zero ID clears the item fields.
        /// </summary>
        private void btnPesquisarItem_Click(object sender, EventArgs e)
        {
            AlbeLix.Cadastros.FrmGerenciamentoItens frm = new AlbeLix.Cadastros.FrmGerenciamentoItens(true);
            frm.ShowInTaskbar = false;
            frm.ShowDialog();

            if (frm._itemID > 0)
            {
                dtItemAdicionar = new DataTable();
                dtItemAdicionar = _objItensControl.PesquisarItemPorCodigo(Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]), frm._itemID);

                txtItemCodigoOrCodigoBarras.Text = dtItemAdicionar.Rows[0]["ItemID"].ToString();
                txtItemDescricao.Text = dtItemAdicionar.Rows[0]["ItemDescricao"].ToString();
                txtItemUnidadeMedida.Text = dtItemAdicionar.Rows[0]["UnidadeDescricao"].ToString();
                txtItemNCM.Text = dtItemAdicionar.Rows[0]["ItemNCM"].ToString();
                txtItemQuantidade.Text = "1,0000";
                BuscaPrecoItem();
                // The item ID is read back from the code box just filled with ItemID above.
                CarregarTributacaoEstadoDestinatario(Convert.ToInt32(txtItemCodigoOrCodigoBarras.Text));

                if (cbbItemGrupoImposto.SelectedValue.Equals("0"))
                    cbbItemGrupoImposto.Focus();
                else
                    txtItemQuantidade.Focus();
            }
            else 
            {
                LimparCamposAdicaoItem();
            }
        }

        /// <summary>
        /// Prices the loaded item for the company and the selected price table, formatted with ten
        /// decimals and group separators (N10). For example, 1234.5 becomes "1.234,5000000000"
        /// under a comma-decimal culture. An empty dtItemAdicionar gives zero with ten decimals.
        /// </summary>
        private void BuscaPrecoItem()
        {
            if (dtItemAdicionar.Rows.Count > 0)
            {
                txtItemValorUnitario.Text = _objPrecoVendaControl.PesquisarPrecoVenda(Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]),
                                                                                          Convert.ToInt32(dtItemAdicionar.Rows[0]["ItemID"]),
                                                                                          Convert.ToInt32(cbbTabelaPreco.SelectedValue)).ToString("N10");
            }
            else txtItemValorUnitario.Text = "0,0000000000";
            
        }

        /// <summary>
        /// Multiplies quantity by unit price and rounds to two decimals through N2, keeping the
        /// result as text. For example, 3 × 0,3333333333 = 0,9999999999, which shows as "1,00".
        /// This rounded text is what AdicionarItem stores as the item total and what
        /// NewCalculoImposto receives.
        /// </summary>
        private void CalcularTotalItem()
        {
            txtItemTotal.Text = (Convert.ToDecimal(txtItemQuantidade.Text) * Convert.ToDecimal(txtItemValorUnitario.Text)).ToString("N2");
        }

        /// <summary>
        /// The total is recomputed only when the quantity or unit price box loses focus, so the
        /// item total reflects those boxes as they were when they last lost focus.
        /// </summary>
        private void txtItemQuantidade_Leave(object sender, EventArgs e)
        {
            CalcularTotalItem();
        }

        private void txtItemValorUnitario_Leave(object sender, EventArgs e)
        {
            CalcularTotalItem();
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, with focus on the field at
        /// fault: recipient, first CFOP, item, quantity, unit price, NCM, then tax group. A missing
        /// NCM clears the whole item, since it can only be fixed in the item register.
        /// </summary>
        private void btnItemAdicionar_Click(object sender, EventArgs e)
        {
            if (_destinatarioID.Equals(0))
            {
                if (rbtCliente.Checked) MessageBox.Show("Por favor informe o cliente!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show("Por favor informe o fornecedor!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabGeral.SelectedIndex = 0;
                btnPesquisarDestinatario.Focus();
                return;
            }

            if (_grupoImpostoPrincipalID.Equals(0))
            {
                MessageBox.Show("Por favor informe a operação fiscal 1!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabGeral.SelectedIndex = 0;
                txtCFOP1.Focus();
                return;
            }

            if (txtItemDescricao.Text.Equals(""))
            {
                MessageBox.Show("Por favor informe o Item!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtItemCodigoOrCodigoBarras.Focus();
                return;
            }
            if (Convert.ToDecimal(txtItemQuantidade.Text).Equals(0))
            {
                MessageBox.Show("Por favor informe a quantidade!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtItemQuantidade.Focus();
                return;
            }
            if (Convert.ToDecimal(txtItemValorUnitario.Text).Equals(0))
            {
                MessageBox.Show("Por favor informe o valor unitário!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtItemValorUnitario.Focus();
                return;
            }
            if(string.IsNullOrEmpty(txtItemNCM.Text))
            {
                MessageBox.Show("Item selecionado sem o ncm, por favor informe no cadastro!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                LimparCamposAdicaoItem();
                txtItemCodigoOrCodigoBarras.Focus();
                return;
            }
            if (cbbItemGrupoImposto.SelectedValue.Equals("0"))
            {
                MessageBox.Show("Por favor informe o grupo de imposto!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cbbItemGrupoImposto.Focus();
                return;
            }

            // Calculates taxes from the item's selected tax group, its rounded total text and its
            // ID. A result whose group ID is 0 ends the click with no row added and the item
            // fields still filled.
            calculosImpostosInfo objImpostoCalculado = NewCalculoImposto(Convert.ToInt32(cbbItemGrupoImposto.SelectedValue), Convert.ToDecimal(txtItemTotal.Text), Convert.ToInt32(dtItemAdicionar.Rows[0]["ItemID"]));

            if (objImpostoCalculado.NFeItemGrupoImpostoID.Equals(0)) return;

            AdicionarItem(objImpostoCalculado);
            LimparCamposAdicaoItem();
            txtItemCodigoOrCodigoBarras.Focus();
        }

        /// <summary>
        /// Puts every item field back to its zero default. dtItemAdicionar becomes an empty table,
        /// so BuscaPrecoItem would yield zero, and SelectedValue "0" picks the "SELECIONE" row.
        /// </summary>
        private void LimparCamposAdicaoItem()
        {
            dtItemAdicionar = new DataTable();
            txtItemCodigoOrCodigoBarras.Clear();
            txtItemDescricao.Clear();
            txtItemNCM.Clear();
            txtItemUnidadeMedida.Clear();
            cbbItemGrupoImposto.SelectedValue = "0";
            txtItemQuantidade.Text = "0,0000";
            txtItemValorUnitario.Text  = "0,0000000000";
            txtItemTotal.Text  = "0,00";
        }

        private void btnItemExcluir_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Deseja realmente remover o item selecionado?", "Informação do sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The table row bound to the current grid row is removed, whatever order the grid
                // shows dtItens in.
                dtItens.Rows.Remove(((DataRowView)gridItens.CurrentRow.DataBoundItem).Row);
                // After the removal, the grid is rebound, and the note totals and then RateioItem
                // are rerun in the same order as after an add.
                gridItens.DataSource = dtItens;

                CalcularTotalNFe();
                RateioItem();
            }
        }

        /// <summary>
        /// Appends one row to dtItens from the item fields and the calculated taxes. NFeItemID
        /// holds the product's ItemID and NFeItemIdentificacao starts at "0". Tax amounts are
        /// stored as two-decimal N2 text rather than as numbers, and NFeItemGerarFinanceiro is
        /// stored as "Sim" or "Não".
        /// </summary>
        private void AdicionarItem(calculosImpostosInfo objImpostoCalculado)
        {
            DataRow dr = dtItens.NewRow();
            dr["NFeItemIdentificacao"] = "0";
            dr["NFeItemID"] = dtItemAdicionar.Rows[0]["ItemID"].ToString();
            dr["ItemDescricao"] = txtItemDescricao.Text;
            dr["ItemNCM"] = txtItemNCM.Text;
            dr["NFeItemCFOP"] = objImpostoCalculado.NFeItemCFOP;
            dr["NFeItemQuantidade"] = Convert.ToDecimal(txtItemQuantidade.Text);
            dr["NFeItemValorUnitario"] = Convert.ToDecimal(txtItemValorUnitario.Text);
            dr["NFeItemValorTotal"] = Convert.ToDecimal(txtItemTotal.Text);
            dr["NFeItemGrupoImpostoID"] = objImpostoCalculado.NFeItemGrupoImpostoID;
            dr["NFeItemGrupoImpostoDescricao"] = objImpostoCalculado.NFeItemGrupoImpostoDescricao;
            dr["NFeItemGerarFinanceiro"] = objImpostoCalculado.NFeItemGerarFinanceiro.Equals(true) ? "Sim" : "Não";
            dr["NFeItemIcmsOrigem"] = objImpostoCalculado.NFeItemIcmsOrigem;
            dr["NFeItemIcmsCstCsosn"] = objImpostoCalculado.NFeItemIcmsCstCsosn;
            dr["NFeItemIcmsBaseCalculo"] = objImpostoCalculado.NFeItemIcmsBaseCalculo.ToString("N2");
            dr["NFeItemIcmsPercentualReducaoBaseCalculo"] = objImpostoCalculado.NFeItemIcmsPercentualReducaoBaseCalculo.ToString("N2");
            dr["NFeItemIcmsPercentual"] = objImpostoCalculado.NFeItemIcmsPercentual.ToString("N2");
            dr["NFeItemIcmsValor"] = objImpostoCalculado.NFeItemIcmsValor.ToString("N2");
            dr["NFeItemIcmsPercentualCredito"] = objImpostoCalculado.NFeItemIcmsPercentualCredito.ToString("N2");
            dr["NFeItemIcmsValorCredito"] = objImpostoCalculado.NFeItemIcmsValorCredito.ToString("N2");
            dr["NFeItemIcmsSTBaseCalculo"] = objImpostoCalculado.NFeItemIcmsSTBaseCalculo.ToString("N2");
            dr["NFeItemIcmsSTIva"] = objImpostoCalculado.NFeItemIcmsSTIva.ToString("N2");
            dr["NFeItemIcmsSTPercentualIcmsInternoDestinatario"] = objImpostoCalculado.NFeItemIcmsSTPercentualIcmsInternoDestinatario.ToString("N2");
            dr["NFeItemIcmsSTValor"] = objImpostoCalculado.NFeItemIcmsSTValor.ToString("N2");
            dr["NFeItemIpiCst"] = objImpostoCalculado.NFeItemIpiCst;
            dr["NFeItemIpiBaseCalculo"] = objImpostoCalculado.NFeItemIpiBaseCalculo.ToString("N2");
            dr["NFeItemIpiPercentual"] = objImpostoCalculado.NFeItemIpiPercentual.ToString("N2");
            dr["NFeItemIpiValor"] = objImpostoCalculado.NFeItemIpiValor.ToString("N2");
            dr["NFeItemPisCst"] = objImpostoCalculado.NFeItemPisCst;
            dr["NFeItemPisBaseCalculo"] = objImpostoCalculado.NFeItemPisBaseCalculo.ToString("N2");
            dr["NFeItemPisPercentual"] = objImpostoCalculado.NFeItemPisPercentual.ToString("N2");
            dr["NFeItemPisValor"] = objImpostoCalculado.NFeItemPisValor.ToString("N2");
            dr["NFeItemCofinsCst"] = objImpostoCalculado.NFeItemCofinsCst;
            dr["NFeItemCofinsBaseCalculo"] = objImpostoCalculado.NFeItemCofinsBaseCalculo.ToString("N2");
            dr["NFeItemCofinsPercentual"] = objImpostoCalculado.NFeItemCofinsPercentual.ToString("N2");
            dr["NFeItemCofinsValor"] = objImpostoCalculado.NFeItemCofinsValor.ToString("N2");
            // ISSQN, freight, insurance, discount and other expenses all start at "0,00" in a new
            // row.
            dr["NFeItemIssqnBaseCalculo"] = "0,00";
            dr["NFeItemIssqnPercentual"] = "0,00";
            dr["NFeItemIssqnValor"] = "0,00";
            dr["NFeItemValorAproximadoTributosFederal"] = objImpostoCalculado.NFeItemValorAproximadoTributosFederal.ToString("N2");
            dr["NFeItemValorAproximadoTributosEstadual"] = objImpostoCalculado.NFeItemValorAproximadoTributosEstadual.ToString("N2");
            dr["NFeItemValorAproximadoTributosMunicipal"] = objImpostoCalculado.NFeItemValorAproximadoTributosMunicipal.ToString("N2");
            dr["NFeItemValorFrete"] = "0,00";
            dr["NFeItemValorSeguro"] = "0,00";
            dr["NFeItemValorDesconto"] = "0,00";
            dr["NFeItemValorOutrasDespesas"] = "0,00";
            dr["NFeItemPeso"] = objImpostoCalculado.NFeItemPeso;
            dr["NFeItemTemIcmsDestino"] = objImpostoCalculado.TemIcmsDestino;
            dr["NFeItemBaseCalculoUFDestinatario"] = objImpostoCalculado.BaseCalculoUFDestinatario.ToString("N2");
            dr["NFeItemAliquotaInterestadual"] = objImpostoCalculado.AliquotaInterestadual.ToString("N2");
            dr["NFeItemAliquotaInterna"] = objImpostoCalculado.AliquotaInterna.ToString("N2");
            dr["NFeItemPercentualPartilha"] = objImpostoCalculado.PercentualPartilha.ToString("N2");
            dr["NFeItemPercentualFCP"] = objImpostoCalculado.PercentualFCP.ToString("N2");
            dr["NFeItemValorFCP"] = objImpostoCalculado.ValorFCP.ToString("N2");
            dr["NFeItemValorICMSDestinatario"] = objImpostoCalculado.ValorICMSDestinatario.ToString("N2");
            dr["NFeItemValorICMSRemetetente"] = objImpostoCalculado.ValorICMSRemetetente.ToString("N2");

            dtItens.Rows.Add(dr);

            gridItens.DataSource = dtItens;
            // Mono's grid raises no RowsAdded for bound rows, so the row count enables the remove button here.
            gridItens_RowsAdded(gridItens, null);

            // CalcularTotalNFe runs before RateioItem here, as it does after a removal.
            CalcularTotalNFe();
            RateioItem();

            // Scrolls the last row into view and makes it the only selected row, so the item just
            // added is visible.
            gridItens.FirstDisplayedScrollingRowIndex = gridItens.Rows.Count - 1;
            gridItens.Refresh();
            gridItens.ClearSelection();
            gridItens.Rows[gridItens.Rows.Count - 1].Selected = true;
        }

        #endregion

        #region [ Novo Calculo de Imposto ] 

        /// <summary>
        /// Works out each header amount's share for one item and then calls
        /// CalcularImpostoNovoAltetix. That call receives the chosen tax group ID, the item total,
        /// the product ID, dtDestinatario and the logged-in company's table. Each header field that
        /// fails decimal.TryParse counts as 0.
        /// </summary>
        private calculosImpostosInfo NewCalculoImposto(int param_TipoOperacaoFicalID, decimal param_TotalItem, int param_ProdutoID)
        {
            decimal vDescontoGeral = 0,
                       vDescontoDaNota = 0,
                       vFreteTotal = 0,
                       vOutrasDespesas = 0,
                       vSeguroTotal = 0,
                       vTotalProdutos = 0,
                       vTotalServicos = 0,
                       vDescontoDoItem = 0,
                       vDescontoDaNotaItem = 0,
                       vFreteItem = 0,
                       vOutrasDespesasItem = 0,
                       vSeguroItem = 0;
            // Flag frete
            bool flagFreteFOB = false;
            // Parse em variaveis
            decimal.TryParse(txtDescontoDosItens.Text , out vDescontoGeral);
            decimal.TryParse(txtDescontoDaNota.Text, out vDescontoDaNota);
            decimal.TryParse(txtValorFrete.Text , out vFreteTotal);
            decimal.TryParse(txtOutrasDespesas.Text , out vOutrasDespesas);
            decimal.TryParse(txtValorSeguro.Text , out vSeguroTotal);
            decimal.TryParse(txtTotalProdutos.Text , out vTotalProdutos);
            decimal.TryParse(txtTotalServicos.Text, out vTotalServicos);
            // Verifica se o frete é FOB
            if (cbbFretePorConta.Text != "" && cbbFretePorConta.Text[0] == '2') flagFreteFOB = true;
            // Encontra os percentuais e faz os calculos: total do item/total da nfe
            if ((vTotalProdutos + vTotalServicos) > 0)
            {
                // The share is the item total divided by products plus services. For an item of
                // 200 in totals of 1000 the share is 0,2, so freight 50 gives 10,00 and a discount
                // of 33,33 gives 6,67 (6,666 rounded). When called from btnItemAdicionar_Click,
                // the totals are read before AdicionarItem and CalcularTotalNFe run for the new
                // item. While both totals are zero, no share is computed and every share stays 0.
                decimal vPercenteTotal = (param_TotalItem / (vTotalProdutos + vTotalServicos));
                // Desconto
                vDescontoDoItem = Math.Round(vDescontoGeral * vPercenteTotal, 2);
                // Desconto da Nota
                vDescontoDaNotaItem = Math.Round(vDescontoDaNota * vPercenteTotal, 2);
                // Frete
                vFreteItem = Math.Round(vFreteTotal * vPercenteTotal, 2);
                // Outras despesas
                vOutrasDespesasItem = Math.Round(vOutrasDespesas * vPercenteTotal, 2);
                // Seguro
                vSeguroItem = Math.Round(vSeguroTotal * vPercenteTotal, 2);
            }
            // Se não for frete FOB, zera os valores de frete
            if (!flagFreteFOB)
            {
                // flagFreteFOB is true only when the freight combo's text starts with '2'. In
                // every other case, including empty text, the item and total freight are zeroed.
                vFreteItem = 0;
                vFreteTotal = 0;
            }
            // Faz o calculo dos impostos na classe control
            calculosImpostosInfo _objImposto = new calculosImpostosInfo();
            _objImposto = _objCalcularImpostoControl.CalcularImpostoNovoAltetix(param_TipoOperacaoFicalID,
                                                                           param_TotalItem,
                                                                           param_ProdutoID,                                                                           
                                                                           dtDestinatario, 
                                                                          FrmPrincipal.dtEmpresaLogada);

            return _objImposto;
        }
        #endregion
    }
}
