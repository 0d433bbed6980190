/*
 * Fills in the header data of an electronic invoice (NF-e) and builds its item list. On load it
 * reads the company configuration and certificate, and lookup dialogs or typed codes fill the
 * operation codes (CFOP), tax groups, carriers and items into shared form fields. The principal
 * tax group ID and its DataTable must be set before CarregarGruposImpostos runs, because that
 * method reads both. An item lookup fills dtItemAdicionar, which BuscaPrecoItem and AdicionarItem
 * then read. Adding an item runs the tax calculation against dtDestinatario and the logged-in
 * company, then appends a row to dtItens and recomputes the invoice totals and apportionment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MelviRo.Classes;
using MelviRo.ClassesComuns;
using MessagingToolkit.Barcode;
using System.Drawing.Imaging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AlbeLix.NFe
{
    public partial class FrmNFe : Form
    {
        /// <summary>
        /// Runs once when the form opens. It warns about the certificate, picks the environment,
        /// builds the item table, sets combo defaults, loads the last number, tax groups and price
        /// tables, and reads the configured item search mode.
        /// </summary>
        private void FrmNFe_Load(object sender, EventArgs e)
        {
            //ALERTA CERTIFICADO
            if (FrmPrincipal._CertificadoDigital != null)
            {
                // Shows the certificate's validity window, taken from its NotBefore and NotAfter
                // dates.
                string cNFe = "Validade: " + FrmPrincipal._CertificadoDigital.NotBefore + " à " + FrmPrincipal._CertificadoDigital.NotAfter + "!";

                DateTime dataAtual = DateTime.Now;
                // TimeSpan.Days drops the partial day, so an expiry 10 days and 5 hours away shows
                // "Faltam 10 dias"; an expired certificate gives a negative count.
                TimeSpan diferencaDatas = FrmPrincipal._CertificadoDigital.NotAfter.Subtract(dataAtual);
                string diasRestantes = "Faltam " + diferencaDatas.Days + " dias para vencer o certificado!";

                MessageBox.Show("Dados do certificado digital!\n\n" + cNFe + "\n\n" + diasRestantes, "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Nenhum certificado digital foi informado no cadastro da empresa, sendo assim não será possivel emitir NF-e!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Without a certificate the save and delete buttons stay disabled for the life of
                // the form.
                btnSalvarNFe.Enabled = btnExcluirNFe.Enabled = false;
            }

            // With no configuration row the environment defaults to 1, which the title below shows
            // as production; any other value is shown as homologation.
            _ambienteID = FrmPrincipal.dtConfiguracao.Rows.Count > 0 ? Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"]) : 1;
            this.Text = "Emitir NF-e    |   Ambiente: " + (_ambienteID.Equals(1) ? "Produção" : "Homologação");

            //Cria a estrutura da tabela de itens
            CriarDataTableItens();

            // Both combos start at their first entry; the freight combo below starts at index 3.
            cbbFinalidade.SelectedIndex = cbbFormaEmissao.SelectedIndex = 0;

            cbbFretePorConta.SelectedIndex = 3;

            CarregarUltimoNumero();

            CarregarGruposImpostos();

            //Popula a tabela de preço
            DataTable dt = new DataTable();
            // Only active price tables of the logged-in company are listed; if none come back, the
            // combo keeps no data source and its SelectedValue stays null.
            dt = _objTabelasPrecosControl.PesquisarTabelasAtivas(1, Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));
            if (dt.Rows.Count > 0)
            {
                cbbTabelaPreco.DataSource = dt;
                cbbTabelaPreco.DisplayMember = "TabelaDescricao";
                cbbTabelaPreco.ValueMember = "TabelaID";
                cbbTabelaPreco.SelectedIndex = 0;
            }

            //Busca item por
            _buscaItemPor = FrmPrincipal.dtConfiguracao.Rows.Count > 0 && !string.IsNullOrEmpty(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoBuscaItemPor"].ToString()) ? Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoBuscaItemPor"]) : 0;
            // Search mode 0 searches by internal code, 1 by barcode and 2 by supplier code, as the
            // label tells the user; an empty setting falls back to 0, and any other value leaves
            // the label unchanged.
            if (_buscaItemPor == 0)
                lblBusca.Text = "Código interno";
            else if (_buscaItemPor == 1)
                lblBusca.Text = "Código de barras";
            else if (_buscaItemPor == 2)
                lblBusca.Text = "Código do fornecedor";
        }

        /// <summary>
        /// Resolves the typed CFOP into the principal tax group. A match stores its ID and
        /// DataTable and moves on to CFOP 2; no match, an empty text or "0" resets the ID to 0 and
        /// sends focus to the search button.
        /// </summary>
        private void txtCFOP1_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtCFOP1.Text) && txtCFOP1.Text != "0")
            {
                dtGrupoImpostoPrincipal = new DataTable();
                // The tax regime passed is the first character of the company's RegimeTributacao
                // field, parsed as an integer.
                dtGrupoImpostoPrincipal = _objGrupoImpostosControl.PesquisarPrimeiraGrupoImposto(Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]), Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["RegimeTributacao"].ToString().Substring(0, 1)), txtCFOP1.Text);
                if (dtGrupoImpostoPrincipal.Rows.Count > 0)
                {
                    _grupoImpostoPrincipalID = Convert.ToInt32(dtGrupoImpostoPrincipal.Rows[0]["Tributo_ID"]);
                    txtDescricaoCFOP1.Text = dtGrupoImpostoPrincipal.Rows[0]["DescricaoCFOP"].ToString();

                    //Proximo campo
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

            // Runs on every path, so the item tax-group combo always reflects the current
            // principal group, including after a reset to 0.
            CarregarGruposImpostos();
        }

        /// <summary>
        /// Opens the tax group manager in selection mode and takes back the chosen group ID and
        /// CFOP.
        /// </summary>
        private void btnPesquisarCFOP1_Click(object sender, EventArgs e)
        {
            Cadastros.FrmGerenciamentoGruposImpostos frmGrupoImposto = new Cadastros.FrmGerenciamentoGruposImpostos(true);
            frmGrupoImposto.ShowInTaskbar = false;
            frmGrupoImposto.ShowDialog();

            _grupoImpostoPrincipalID = frmGrupoImposto._grupoImpostoID;
            txtCFOP1.Text = frmGrupoImposto._cfop;
            txtDescricaoCFOP1.Clear();

            // Only a positive ID loads the group table and description; otherwise the description
            // stays cleared.
            if (_grupoImpostoPrincipalID > 0)
            {
                dtGrupoImpostoPrincipal = new DataTable();
                dtGrupoImpostoPrincipal = _objGrupoImpostosControl.PesquisarGrupoPorCodigo(_grupoImpostoPrincipalID);
                txtDescricaoCFOP1.Text = dtGrupoImpostoPrincipal.Rows[0]["DescricaoCFOP"].ToString();
            }

            // Must come after dtGrupoImpostoPrincipal is loaded, because CarregarGruposImpostos
            // reads its first row whenever the principal ID is positive.
            CarregarGruposImpostos();

            txtCFOP2.Focus();
        }

        /// <summary>
        /// CFOP 2 is kept only as text and description; no group ID is stored for it.
        /// </summary>
        private void txtCFOP2_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtCFOP2.Text))
            {
                DataTable dtGrupo = _objGrupoImpostosControl.PesquisarPrimeiraGrupoImposto(Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]), Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["RegimeTributacao"].ToString().Substring(0, 1)), txtCFOP2.Text);
                if (dtGrupo.Rows.Count > 0)
                {
                    txtDescricaoCFOP2.Text = dtGrupo.Rows[0]["DescricaoCFOP"].ToString();

                    //Proximo campo
                    cbbTabelaPreco.Focus();
                }
                else
                {
                    // Unlike CFOP 1, an unmatched CFOP 2 also clears the typed code.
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
            Cadastros.FrmGerenciamentoGruposImpostos frmGrupoImposto = new Cadastros.FrmGerenciamentoGruposImpostos(true);
            frmGrupoImposto.ShowInTaskbar = false;
            frmGrupoImposto.ShowDialog();

            txtCFOP2.Text = frmGrupoImposto._cfop;
            txtDescricaoCFOP2.Clear();

            // The description is looked up by the returned CFOP text, and only when the dialog
            // returned a positive group ID.
            if (frmGrupoImposto._grupoImpostoID > 0)
                txtDescricaoCFOP2.Text = _objGrupoImpostosControl.PesquisarDescricaoCFOP(txtCFOP2.Text);

            //Proximo campo
            cbbTabelaPreco.Focus();
        }

        /// <summary>
        /// Picks the main carrier from the carrier manager and refreshes the carrier and redispatch
        /// summary labels.
        /// </summary>
        private void btnPesquisarTransportadora_Click(object sender, EventArgs e)
        {
            Cadastros.FrmGerenciamentoTransportadoras frmTransp = new Cadastros.FrmGerenciamentoTransportadoras(true);
            frmTransp.ShowInTaskbar = false;
            frmTransp.ShowDialog();

            _transportadoraID = frmTransp._transportadoraID;
            txtTransportadora.Text = frmTransp._transportadoraRazaoSocialNome;

            CarregarDadosTransportadoraRedespacho();

            //Próximo campo
            txtMotorista.Focus();
        }

        /// <summary>
        /// Passes the Enter key to clsPadrao.Tabfunction, so Enter on the plate field is handled
        /// the same way as in other forms that use it.
        /// </summary>
        private void txtPlaca_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                clsPadrao.Tabfunction(e);
        }

        private void btnPesquisarEspecie_Click(object sender, EventArgs e)
        {
            Cadastros.FrmGerenciamentoEspecies frmEspecie = new Cadastros.FrmGerenciamentoEspecies(true);
            frmEspecie.ShowInTaskbar = false;
            frmEspecie.ShowDialog();

            _especieID = frmEspecie._especieID;
            txtEspecie.Text = frmEspecie._especieDescricao;

            //Próximo campo
            txtPesoBruto.Focus();
        }

        /// <summary>
        /// Uses the same carrier manager as the main carrier but stores the result in
        /// _redespachoID.
        /// </summary>
        private void btnPesquisarRedespacho_Click(object sender, EventArgs e)
        {
            Cadastros.FrmGerenciamentoTransportadoras frmTransp = new Cadastros.FrmGerenciamentoTransportadoras(true);
            frmTransp.ShowInTaskbar = false;
            frmTransp.ShowDialog();

            _redespachoID = frmTransp._transportadoraID;
            txtRedespacho.Text = frmTransp._transportadoraRazaoSocialNome;

            // This refresh runs both blocks, so it also reloads the plate from the main carrier
            // when one is set.
            CarregarDadosTransportadoraRedespacho();

            //Próximo campo
            txtInformacoesAdicionais.Focus();
        }

        /// <summary>
        /// Every time focus leaves this field, the form switches to the items tab and puts focus on
        /// the item code field.
        /// </summary>
        private void txtInformacoesAdicionais_Leave(object sender, EventArgs e)
        {
            //Próximo campo
            tabGeral.SelectedIndex = 1;

            txtItemCodigoOrCodigoBarras.Focus();
        }

        /// <summary>
        /// Rebuilds dtDestinatario from the selected recipient type and ID. With no recipient, the
        /// table stays empty and the label blank; NewCalculoImposto later passes this table to the
        /// tax calculation.
        /// </summary>
        private void CarregarDadosDestinatarios()
        {
            lblDadosDestinatario.Text = string.Empty;

            dtDestinatario = new DataTable();

            if (rbtCliente.Checked && _destinatarioID > 0)
            {
                dtDestinatario = _objClientesControl.PesquisarClientePorCodigo(_destinatarioID);
                // Reads the first row directly, so the lookup must return the recipient for a
                // positive ID.
                lblDadosDestinatario.Text = dtDestinatario.Rows[0]["ClienteCPFCNPJ"].ToString() + " | " + dtDestinatario.Rows[0]["ClienteCidade"].ToString();
            }
            else if (rbtFornecedor.Checked && _destinatarioID > 0)
            {
                dtDestinatario = _objFornecedoresControl.PesquisarFornecedorPorCodigo(_destinatarioID);
                lblDadosDestinatario.Text = dtDestinatario.Rows[0]["FornecedorCPFCNPJ"].ToString() + " | " + dtDestinatario.Rows[0]["FornecedorCidade"].ToString();
            }
        }

        /// <summary>
        /// Clears both summary labels and reloads only the parties whose ID is positive.
        /// </summary>
        private void CarregarDadosTransportadoraRedespacho()
        {
            lblDadosRedespacho.Text = lblDadosTransportadora.Text = string.Empty;

            DataTable dt;

            if (_transportadoraID > 0)
            {
                dt = new DataTable();
                dt = _objTransportadora.PesquisarTransportadoraPorCodigo(_transportadoraID);
                lblDadosTransportadora.Text = dt.Rows[0]["TransportadoraCPFCNPJ"].ToString() + " | " + dt.Rows[0]["TransportadoraCidade"].ToString();

                // Choosing a carrier overwrites any plate already typed with the one saved for
                // that carrier.
                txtPlaca.Text = dt.Rows[0]["TransportadoraPlaca"].ToString();
            }

            if (_redespachoID > 0)
            {
                dt = new DataTable();
                dt = _objTransportadora.PesquisarTransportadoraPorCodigo(_redespachoID);
                lblDadosRedespacho.Text = dt.Rows[0]["TransportadoraCPFCNPJ"].ToString() + " | " + dt.Rows[0]["TransportadoraCidade"].ToString();
            }
        }

        /// <summary>
        /// Rebuilds the item tax-group combo: first a "SELECIONE" entry with value "0", then the
        /// principal group if one is set, then the groups the query returns for the company,
        /// operation type and principal group.
        /// </summary>
        private void CarregarGruposImpostos()
        {
            // -1 stays as the operation type when no principal CFOP description is shown;
            // otherwise the type comes from the principal group.
            int tipoEntradaSaica = -1;
            if (!string.IsNullOrEmpty(txtDescricaoCFOP1.Text))
            {
                //Retorna o tipo da operação
                tipoEntradaSaica = _objGrupoImpostosControl.PesquisarTipoEntradaOrSaida(_grupoImpostoPrincipalID);
            }

            DataTable dt = _objGrupoImpostosControl.PesquisarGruposImpostosNFe(Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]), tipoEntradaSaica, _grupoImpostoPrincipalID);
            
            DataTable dtGrupos = new DataTable();
            // Columns added without a type are strings, so the value "0" and the ID compared later
            // by SelectedValue are strings too.
            dtGrupos.Columns.Add("Tributo_ID");
            dtGrupos.Columns.Add("Tributo_Descricao");

            dtGrupos.Rows.Add("0", "SELECIONE");

            // Depends on dtGrupoImpostoPrincipal holding the principal group's row; its
            // description comes from there, not from the query result.
            if (_grupoImpostoPrincipalID > 0)
                dtGrupos.Rows.Add(_grupoImpostoPrincipalID, dtGrupoImpostoPrincipal.Rows[0]["Tributo_Descricao"].ToString());

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dtGrupos.Rows.Add(dt.Rows[i]["Tributo_ID"].ToString(), dt.Rows[i]["Tributo_Descricao"].ToString());
            }

            cbbItemGrupoImposto.DataSource = dtGrupos;
            cbbItemGrupoImposto.DisplayMember = "Tributo_Descricao";
            cbbItemGrupoImposto.ValueMember = "Tributo_ID";
            cbbItemGrupoImposto.SelectedIndex = 0;

            // The ID is converted to a string because the combo's values are string cells; an int
            // would match no entry.
            if (_grupoImpostoPrincipalID > 0)
                cbbItemGrupoImposto.SelectedValue = _grupoImpostoPrincipalID.ToString();

            // Falls back to "SELECIONE" if setting the value selected nothing.
            if (string.IsNullOrEmpty(cbbItemGrupoImposto.Text))
                cbbItemGrupoImposto.SelectedIndex = 0;
        }

        /// <summary>
        /// Looks up the typed code in the mode set by _buscaItemPor. A hit fills description, unit
        /// and NCM, sets quantity 1, loads the price and the recipient-state tax data, then moves
        /// focus. A miss or empty text clears the entry fields.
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
                    // The comma literals here and in LimparCamposAdicaoItem are parsed by
                    // Convert.ToDecimal under the current culture, so they assume a culture whose
                    // decimal separator is a comma.
                    txtItemQuantidade.Text = "1,0000";

                    BuscaPrecoItem();
                    CarregarTributacaoEstadoDestinatario(Convert.ToInt32(dtItemAdicionar.Rows[0]["ItemID"]));

                    //Próximo campo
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
        /// Same filling as the typed lookup, but the item comes from the item manager dialog and is
        /// fetched by its ID, which then goes into the code field.
        /// </summary>
        private void btnPesquisarItem_Click(object sender, EventArgs e)
        {
            Cadastros.FrmGerenciamentoItens frmItem = new Cadastros.FrmGerenciamentoItens(true);
            frmItem.ShowInTaskbar = false;
            frmItem.ShowDialog();

            if (frmItem._itemID > 0)
            {
                dtItemAdicionar = new DataTable();
                dtItemAdicionar = _objItensControl.PesquisarItemPorCodigo(Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]), frmItem._itemID);

                txtItemCodigoOrCodigoBarras.Text = dtItemAdicionar.Rows[0]["ItemID"].ToString();
                txtItemDescricao.Text = dtItemAdicionar.Rows[0]["ItemDescricao"].ToString();
                txtItemUnidadeMedida.Text = dtItemAdicionar.Rows[0]["UnidadeDescricao"].ToString();
                txtItemNCM.Text = dtItemAdicionar.Rows[0]["ItemNCM"].ToString();
                txtItemQuantidade.Text = "1,0000";

                BuscaPrecoItem();
                // Parses the code field back into the item ID; this works because the line above
                // just wrote ItemID into it.
                CarregarTributacaoEstadoDestinatario(Convert.ToInt32(txtItemCodigoOrCodigoBarras.Text));

                //Próximo campo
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
        /// Fills the unit price from the selected price table for the current item, formatted with
        /// ten decimals; with no item loaded it writes zero.
        /// </summary>
        private void BuscaPrecoItem()
        {
            if (dtItemAdicionar.Rows.Count > 0)
            {
                // With no price table bound, SelectedValue is null and Convert.ToInt32 turns it
                // into 0.
                txtItemValorUnitario.Text = _objPrecoVendaControl.PesquisarPrecoVenda(Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]), Convert.ToInt32(dtItemAdicionar.Rows[0]["ItemID"]), Convert.ToInt32(cbbTabelaPreco.SelectedValue)).ToString("N10");
            }
            else
                txtItemValorUnitario.Text = "0,0000000000";
        }

        /// <summary>
        /// Total is quantity times unit price rounded to two decimals by the N2 format; for example
        /// 2,5000 × 3,3333333333 = 8,33333333325, shown as 8,33.
        /// </summary>
        private void CalcularTotalItem()
        {
            txtItemTotal.Text = (Convert.ToDecimal(txtItemQuantidade.Text) * Convert.ToDecimal(txtItemValorUnitario.Text)).ToString("N2");
        }

        private void txtItemQuantidade_Leave(object sender, EventArgs e)
        {
            CalcularTotalItem();
        }

        private void txtItemValorUnitario_Leave(object sender, EventArgs e)
        {
            CalcularTotalItem();
        }

        /// <summary>
        /// Checks the entry in a fixed order: recipient, principal operation, item, quantity, unit
        /// price, NCM and tax group. Each failure shows a message, focuses the field involved and
        /// stops. Only when all pass does it calculate taxes and add the row.
        /// </summary>
        private void btnItemAdicionar_Click(object sender, EventArgs e)
        {
            if (_destinatarioID.Equals(0))
            {
                if (rbtCliente.Checked)
                    MessageBox.Show("Por favor informe o cliente!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                    MessageBox.Show("Por favor informe o fornecedor!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                tabGeral.SelectedIndex = 0;
                btnPesquisarDestinatario.Focus();
                return;
            }
            if (_grupoImpostoPrincipalID.Equals(0))
            {
                MessageBox.Show("Por favor informe a operação fiscal 1!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                tabGeral.SelectedIndex = 0;
                txtCFOP1.Focus();
                return;
            }
            if (txtItemDescricao.Text.Equals(""))
            {
                MessageBox.Show("Por favor informe o Item!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtItemCodigoOrCodigoBarras.Focus();
                return;
            }
            else if (Convert.ToDecimal(txtItemQuantidade.Text).Equals(0))
            {
                MessageBox.Show("Por favor informe a quantidade!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtItemQuantidade.Focus();
                return;
            }
            else if (Convert.ToDecimal(txtItemValorUnitario.Text).Equals(0))
            {
                MessageBox.Show("Por favor informe o valor unitário!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtItemValorUnitario.Focus();
                return;
            }
            else if (string.IsNullOrEmpty(txtItemNCM.Text))
            {
                MessageBox.Show("Item selecionado sem o ncm, por favor informe no cadastro!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // A missing NCM clears the whole entry, since the item record itself has to be
                // corrected first.
                LimparCamposAdicaoItem();
                txtItemCodigoOrCodigoBarras.Focus();
                return;
            }
            else if (cbbItemGrupoImposto.SelectedValue.Equals("0"))
            {
                MessageBox.Show("Por favor informe o grupo de imposto!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cbbItemGrupoImposto.Focus();
                return;
            }
            else
            {
                // Taxes are calculated on the displayed item total, so that total must be up to
                // date; CalcularTotalItem runs when the quantity and price fields lose focus.
                calculosImpostosInfo objImpostoCalculado = NewCalculoImposto(Convert.ToInt32(cbbItemGrupoImposto.SelectedValue), Convert.ToDecimal(txtItemTotal.Text), Convert.ToInt32(dtItemAdicionar.Rows[0]["ItemID"]));
                //Não há cálculo obrigatório
                if (objImpostoCalculado.NFeItemGrupoImpostoID.Equals(0))
                    return;

                //Adiciona o item na tabela 
                AdicionarItem(objImpostoCalculado);

                // Clears the entry only after the row is added, so a skipped calculation leaves
                // the typed item in place.
                LimparCamposAdicaoItem();
                txtItemCodigoOrCodigoBarras.Focus();
            }
        }

        /// <summary>
        /// Resets the entry fields and empties dtItemAdicionar, so BuscaPrecoItem afterwards writes
        /// a zero price.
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
            txtItemValorUnitario.Text = "0,0000000000";
            txtItemTotal.Text = "0,00";
        }

        private void btnItemExcluir_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Deseja realmente remover o item selecionado?", "Informação do sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Takes the table row bound to the current grid row, so the grid's sort order
                // does not matter.
                dtItens.Rows.Remove(((DataRowView)gridItens.CurrentRow.DataBoundItem).Row);
                // Rebinds the grid and then recomputes the invoice totals and apportionment, so
                // the removed item no longer counts.
                gridItens.DataSource = dtItens;

                CalcularTotalNFe();
                RateioItem();
            }
        }

        /// <summary>
        /// Copies the entered item and its calculated taxes into a new dtItens row. Money and rate
        /// fields are stored as two-decimal strings. ISSQN, freight, insurance, discount and other
        /// expenses start at "0,00" before RateioItem runs.
        /// </summary>
        private void AdicionarItem(calculosImpostosInfo objImpostoCalculado)
        {
            DataRow dr = dtItens.NewRow();
            // New rows carry identification "0".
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
            // The financial flag is stored as the text "Sim" or "Não".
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

            // Totals are recomputed before the apportionment, the same order used when an item is
            // removed.
            CalcularTotalNFe();
            RateioItem();

            //Rola o grid
            gridItens.FirstDisplayedScrollingRowIndex = gridItens.Rows.Count - 1;
            // After scrolling to the last row, the selection is cleared and only the new row is
            // selected.
            gridItens.Refresh();
            gridItens.ClearSelection();
            gridItens.Rows[gridItens.Rows.Count - 1].Selected = true;
        }

        /// <summary>
        /// Reads the note-level discount, freight, expense, insurance and total fields, then gets
        /// the item's tax result from CalcularImpostoNovoAltetix. That call receives the tax group,
        /// the item total, the product ID, the recipient table and the logged-in company table. A
        /// result whose NFeItemGrupoImpostoID is 0 makes the caller add nothing.
        /// </summary>
        private calculosImpostosInfo NewCalculoImposto(int param_TipoOperacaoFicalID, decimal param_TotalItem, int param_ProdutoID)
        {
            //Rateios
            decimal valorDescontoDosItens = 0;
            decimal valorDescontoDaNota = 0;
            decimal valorFrete = 0;
            decimal valorOutrasDespesas = 0;
            decimal valorSeguro = 0;
            decimal valorTotalProdutos = 0;
            decimal valorTotalServicos = 0;
            decimal valorRateioDescontoItem = 0;
            decimal valorRateioDescontoNota = 0;
            decimal valorRateioFrete = 0;
            decimal valorRateioOutrasDespesas = 0;
            decimal valorRateioSeguro = 0;

            // TryParse leaves a field at 0 when its text cannot be parsed.
            decimal.TryParse(txtDescontoDosItens.Text, out valorDescontoDosItens);
            decimal.TryParse(txtDescontoDaNota.Text, out valorDescontoDaNota);
            decimal.TryParse(txtValorFrete.Text, out valorFrete);
            decimal.TryParse(txtOutrasDespesas.Text, out valorOutrasDespesas);
            decimal.TryParse(txtValorSeguro.Text, out valorSeguro);
            decimal.TryParse(txtTotalProdutos.Text, out valorTotalProdutos);
            decimal.TryParse(txtTotalServicos.Text, out valorTotalServicos);

            //Verificação de quem é o responsável pelo frete
            bool TemFreteProprio = false;
            // The freight is treated as the form's own only when the selected freight option's
            // text starts with '2'; an empty text counts as not.
            if (cbbFretePorConta.Text != "" && cbbFretePorConta.Text[0] == '2')
                TemFreteProprio = true;

            //Fazendo o rateio dos valores do item na NF-e
            if ((valorTotalProdutos + valorTotalServicos) > 0)
            {
                decimal valorPercentualDoItem = param_TotalItem / (valorTotalProdutos + valorTotalServicos);

                valorRateioDescontoItem = Math.Round(valorDescontoDosItens * valorPercentualDoItem, 2);
                valorRateioDescontoNota = Math.Round(valorDescontoDaNota * valorPercentualDoItem, 2);
                valorRateioFrete = Math.Round(valorFrete * valorPercentualDoItem, 2);
                valorRateioOutrasDespesas = Math.Round(valorOutrasDespesas * valorPercentualDoItem, 2);
                valorRateioSeguro = Math.Round(valorSeguro * valorPercentualDoItem, 2);
            }

            if (!TemFreteProprio)
            {
                valorRateioFrete = 0;
                valorFrete = 0;
            }

            calculosImpostosInfo objCalculosImpostoGravados = new calculosImpostosInfo();

            // The returned object carries the CFOP, group, origin, CST or CSOSN and every tax
            // base, rate and value that AdicionarItem copies into the item row.
            objCalculosImpostoGravados = _objCalcularImpostoControl.CalcularImpostoNovoAltetix(param_TipoOperacaoFicalID, param_TotalItem, param_ProdutoID, dtDestinatario, FrmPrincipal.dtEmpresaLogada);

            return objCalculosImpostoGravados;
        }
    }
}
