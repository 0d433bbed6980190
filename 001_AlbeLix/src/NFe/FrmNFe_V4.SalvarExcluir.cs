/*
 * Handles the delete and save buttons of the NF-e form. Delete removes the items and then the
 * header of the note identified by the number box, the environment in _ambienteID and the logged
 * company's code, then resets the form through btnNovaNFe_Click. Save runs a chain of validations
 * and optionally gathers referenced documents in FrmFinalidadesExtras. It then stores purpose
 * rows, builds an nfeInfo from the form controls, and inserts or updates it followed by items and
 * invoices. The _salvando flag separates new from existing notes throughout, and afterwards the
 * code either generates the XML or previews a DANFE before resetting the form.
 */
using AlbeLix.Classes;
using MelviRo.Classes;
using System;
using System.Windows.Forms;
using MessagingToolkit.Barcode;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Drawing;
using System.Xml.Serialization;
using AlbeLix.Nfe.Util;
namespace AlbeLix.NFe
{
    public partial class FrmNFe_V4 : Form
    {
        /// <summary>
        /// Deletion is allowed only while _salvando is false, which the save path treats as editing
        /// an already stored note; with _salvando true the user is asked for a number instead.
        /// </summary>
        private void btnExcluirNFe_Click(object sender, EventArgs e)
        {
            if (_salvando.Equals(false))
            {
                if (MessageBox.Show("Confirma a exclusão da NF-e informada?", "Pergunta do sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
                {
                    // Items are removed first, then the header, each matched by the same three
                    // keys: the number from txtNumeroNFe, the environment _ambienteID and the
                    // Codigo column of the first row of FrmPrincipal.dtEmpresaLogada.
                    // Convert.ToInt32 throws if the number box is not numeric.
                    var _objNFeItens = new nfeItensInfo();
                    _objNFeItens.NFeItemNumero = Convert.ToInt32(txtNumeroNFe.Text);
                    _objNFeItens.NFeItemAmbiente = this._ambienteID;
                    _objNFeItens.NFeItemEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
                    _objNFeItensControl.Excluir( _objNFeItens);

                    var _objNFe = new nfeInfo();
                    _objNFe.NFeNumero = Convert.ToInt32(txtNumeroNFe.Text);
                    _objNFe.NFeAmbiente = this._ambienteID;
                    _objNFe.NFeEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
                    _objNFeControl.Excluir(_objNFe);

                    MessageBox.Show("NF-e excluida com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Reuses the new-NF-e handler to clear the form once both records are gone.
                    btnNovaNFe_Click(sender, e);
                }
            }
            else
            {
                // Reached when _salvando is true, meaning the form holds a note that was never
                // stored, so there is nothing to delete yet.
                MessageBox.Show("Por favor informe o numero da NF-e que deseja exclui-la!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtNumeroNFe.Focus();
            }
        }

        /// <summary>
        /// Validations run in a fixed order and stop at the first failure, switching to the tab
        /// that holds the offending field and focusing it; nothing is written until every check
        /// passes.
        /// </summary>
        private void btnSalvarNFe_Click(object sender, EventArgs e)
        {
            // A destination ID of 0 means none was picked; the message wording follows rbtCliente.
            if (this._destinatarioID.Equals(0))
            {
                if (rbtCliente.Checked)
                    MessageBox.Show("Por favor selecione o cliente!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("Por favor selecione o fornecedor!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                
                tabGeral.SelectedIndex = 0;
                btnPesquisarDestinatario.Focus();
            }
            else if (this._grupoImpostoPrincipalID.Equals(0))
            {
                MessageBox.Show("Por favor informe o CFOP 1!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabGeral.SelectedIndex = 0;
                txtCFOP1.Focus();
            }
            else if (!string.IsNullOrEmpty(txtPlaca.Text.Replace("-", "").Replace(" ", "").Trim()) && this._transportadoraID.Equals(0))
            {
                // Plate text counts only after hyphens and spaces are removed: "ABC-1234" becomes
                // "ABC1234" and requires a carrier, while " - " becomes empty and skips this
                // check.
                MessageBox.Show("Por favor informe a transportadora!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabGeral.SelectedIndex = 0;
                btnPesquisarTransportadora.Focus();
            }
            else if ((_especieID > 0 || Convert.ToDecimal(txtPesoLiquido.Text) > 0 || Convert.ToDecimal(txtPesoBruto.Text) > 0) && (string.IsNullOrEmpty(txtVolumes.Text) || txtVolumes.Text.Equals("0")))
            {
                // A species, or either weight above zero, demands a volume count that is neither
                // empty nor "0"; for example, a gross weight of 12.5 with volumes "0" stops here.
                MessageBox.Show("Algum campo citado abaixo foi informado.\n\n-Espécie\n-Peso Bruto\n-Peso Liquido\n\nPor favor, obrigatoriamente deve ser informado a quantidade de volumes!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabGeral.SelectedIndex = 0;
                txtVolumes.Focus();
                return;
            }
            else if (gridItens.Rows.Count.Equals(0))
            {
                // An empty item grid sends the user to the second tab, where items are entered.
                MessageBox.Show("Por favor informe os itens da NF-e!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtItemCodigoOrCodigoBarras.Focus();
                tabGeral.SelectedIndex = 1;
            }
            else
            {
                // The extras form receives 0 for a new note and the current number for an existing
                // one.
                FrmFinalidadesExtras _FrmFinalidadesExtras = new FrmFinalidadesExtras(_salvando.Equals(true) ? 0 : Convert.ToInt32(txtNumeroNFe.Text));
                // Purpose codes are the first character of cbbFinalidade's text. Only codes 4 and
                // 2 show the dialog modally, and cancelling it returns before anything is written;
                // for other codes the dialog is not shown, but its grids are still read below.
                if (cbbFinalidade.Text.Substring(0, 1).Equals("4") || cbbFinalidade.Text.Substring(0, 1).Equals("2"))
                {
                    _FrmFinalidadesExtras.ShowInTaskbar = false;
                    _FrmFinalidadesExtras.ShowDialog();

                    if (_FrmFinalidadesExtras._confirmouOperacao.Equals(false)) return;
                }

                // For a new note CarregarUltimoNumero runs before txtNumeroNFe.Text is read for
                // any record below, so it precedes every write that uses the number.
                if (_salvando)
                    CarregarUltimoNumero();

                if (_salvando.Equals(false))
                {
                    // For an existing note, the stored purpose rows for this number, environment
                    // and company are deleted first, so the loops below replace them instead of
                    // adding duplicates.
                    var _objNFeFinalidade = new nfeFinalidadeEmissaoInfo();
                    _objNFeFinalidade.FinalidadeNumeroNFe = Convert.ToInt32(txtNumeroNFe.Text);
                    _objNFeFinalidade.FinalidadeAmbienteNFe = _ambienteID;
                    _objNFeFinalidade.FinalidadeEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
                    _objNFeFinalidadeControl.Excluir(_objNFeFinalidade);
                }

                // Each referenced NF-e becomes one purpose row, with spaces stripped from its
                // access key, tagged "NFe" and stamped with the purpose code.
                foreach (DataGridViewRow item in _FrmFinalidadesExtras.gridNFe.Rows)
                {
                    var _objNFeFinalidade = new nfeFinalidadeEmissaoInfo();
                    _objNFeFinalidade.FinalidadeAmbienteNFe = _ambienteID;
                    _objNFeFinalidade.FinalidadeChaveAcesso = item.Cells["NFeChaveAcesso"].Value.ToString().Replace(" ", "");
                    _objNFeFinalidade.FinalidadeNumeroNFe = Convert.ToInt32(txtNumeroNFe.Text);
                    _objNFeFinalidade.FinalidadeTipoEmissao = Convert.ToInt32(cbbFinalidade.Text.Substring(0, 1));
                    _objNFeFinalidade.FinalidadeTipoDocumentoFiscal = "NFe";
                    _objNFeFinalidade.FinalidadeEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
                    _objNFeFinalidadeControl.Inserir(_objNFeFinalidade);
                }

                // Referenced CT-e rows follow the same pattern, tagged "CTe".
                foreach (DataGridViewRow item in _FrmFinalidadesExtras.gridCTe.Rows)
                {
                    var _objNFeFinalidade = new nfeFinalidadeEmissaoInfo();
                    _objNFeFinalidade.FinalidadeAmbienteNFe = _ambienteID;
                    _objNFeFinalidade.FinalidadeChaveAcesso = item.Cells["CTeChaveAcesso"].Value.ToString().Replace(" ", "");
                    _objNFeFinalidade.FinalidadeNumeroNFe = Convert.ToInt32(txtNumeroNFe.Text);
                    _objNFeFinalidade.FinalidadeTipoEmissao = Convert.ToInt32(cbbFinalidade.Text.Substring(0, 1));
                    _objNFeFinalidade.FinalidadeTipoDocumentoFiscal = "CTe";
                    _objNFeFinalidade.FinalidadeEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
                    _objNFeFinalidadeControl.Inserir(_objNFeFinalidade);
                }

                // Fiscal coupon rows carry an empty access key and store the model, ECF number and
                // COO number instead, tagged "ECF".
                foreach (DataGridViewRow item in _FrmFinalidadesExtras.gridCupomFiscal.Rows)
                {
                    var _objNFeFinalidade = new nfeFinalidadeEmissaoInfo();
                    _objNFeFinalidade.FinalidadeAmbienteNFe = _ambienteID;
                    _objNFeFinalidade.FinalidadeChaveAcesso = string.Empty;
                    _objNFeFinalidade.FinalidadeNumeroNFe = Convert.ToInt32(txtNumeroNFe.Text);
                    _objNFeFinalidade.FinalidadeTipoEmissao = Convert.ToInt32(cbbFinalidade.Text.Substring(0, 1));
                    _objNFeFinalidade.FinalidadeTipoDocumentoFiscal = "ECF";
                    _objNFeFinalidade.FinalidadeCupomFiscalModelo = item.Cells["Modelo"].Value.ToString();
                    _objNFeFinalidade.FinalidadeNumeroECF = Convert.ToInt32(item.Cells["NumeroECF"].Value);
                    _objNFeFinalidade.FinalidadeNumeroCupom = item.Cells["NumeroCOO"].Value.ToString();
                    _objNFeFinalidade.FinalidadeEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
                    _objNFeFinalidadeControl.Inserir(_objNFeFinalidade);
                }

                // The header record uses the same number, environment and company keys as the
                // items and the purpose rows.
                var _objNFe = new nfeInfo();
                _objNFe.NFeNumero = Convert.ToInt32(txtNumeroNFe.Text);
                _objNFe.NFeAmbiente = this._ambienteID;
                _objNFe.NFeEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
                _objNFe.NFeSerie = this._serie;
                _objNFe.NFeFormaEmissao = Convert.ToInt32(cbbFormaEmissao.Text.Substring(0, 1));
                _objNFe.NFeFinalidadeEmissao = Convert.ToInt32(cbbFinalidade.Text.Substring(0, 1));
                // Only one of the client or supplier IDs is filled, chosen by the radio button,
                // and both take their value from _destinatarioID.
                if (rbtCliente.Checked)
                    _objNFe.NFeClienteID = this._destinatarioID;
                else
                    _objNFe.NFeFornecedorID = this._destinatarioID;

                // The issue and exit timestamps pair the picked date with the current clock time.
                // The dd/MM/yyyy text is parsed back by Convert.ToDateTime under the current
                // culture, so that culture must read the day first.
                _objNFe.NFeDataEmissao = Convert.ToDateTime(dtpDataEmissao.Value.ToString("dd/MM/yyyy") + " " + DateTime.Now.ToString("HH:mm:ss"));
                _objNFe.NFeDataSaida = Convert.ToDateTime(dtpDataSaida.Value.ToString("dd/MM/yyyy") + " " + DateTime.Now.ToString("HH:mm:ss"));
                _objNFe.NFeGrupoImpostoID = this._grupoImpostoPrincipalID;
                _objNFe.NFeCFOP1 = txtCFOP1.Text;
                _objNFe.NFeCFOP2 = txtCFOP2.Text;
                // For purpose code 2, the service, product and grand totals and most tax totals
                // are stored as 0. The ICMS base and value on the next lines are taken from the
                // form for every purpose.
                _objNFe.NFeTotalServicos = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtTotalServicos.Text);
                _objNFe.NFeTotalProdutos = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtTotalProdutos.Text);
                _objNFe.NFeTotalGeral = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtTotalNota.Text);
                _objNFe.NFeIcmsBaseCalculo = Convert.ToDecimal(txtIcmsTotalBaseCalculo.Text);
                _objNFe.NFeIcmsValor = Convert.ToDecimal(txtIcmsTotalValor.Text);
                _objNFe.NFeIcmsSTBaseCalculo = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtIcmsSTTotalBaseCalculo.Text);
                _objNFe.NFeIcmsSTValor = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtIcmsSTTotalValor.Text);
                _objNFe.NFeIpiBaseCalculo = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtIpiTotalBaseCalculo.Text);
                _objNFe.NFeIpiValor = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtIpiTotalValor.Text);
                _objNFe.NFePisBaseCalculo = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtPisTotalBaseCalculo.Text);
                _objNFe.NFePisValor = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtPisTotalValor.Text);
                _objNFe.NFePisSTBaseCalculo = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtTotalBCPISST.Text);
                _objNFe.NFePisSTValor = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtTotalValorPISST.Text);
                _objNFe.NFeCofinsBaseCalculo = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtCofinsTotalBaseCalculo.Text);
                _objNFe.NFeCofinsValor = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtCofinsTotalValor.Text);
                _objNFe.NFeCofinsSTBaseCalculo = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtTotalBCCOFINSST.Text);
                _objNFe.NFeCofinsSTValor = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtTotalValorCOFINSST.Text);
                _objNFe.NFeIssqnBaseCalculo = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtIssqnTotalBaseCalculo.Text);
                _objNFe.NFeIssqnValor = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtIssqnTotalValor.Text);
                _objNFe.NFeIbptTotalFederal = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtIBPTTotalFederal.Text);
                _objNFe.NFeIbptTotalEstadual = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtIBPTTotalEstadual.Text);
                _objNFe.NFeIbptTotalMunicipal = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtIBPTTotalMunicipal.Text);
                _objNFe.NFeIbptTotalGeral = cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtIBPTTotalGeral.Text);
                _objNFe.NFeTransportadoraID = this._transportadoraID;
                _objNFe.NFeRedespachoID = this._redespachoID;

                // The freight mode is the first character of cbbFretePorConta and drives the
                // freight value rule below.
                _objNFe.NFeFretePorConta = Convert.ToInt32(cbbFretePorConta.Text.Substring(0, 1));

                _objNFe.NFeEspecieID = this._especieID;
                _objNFe.NFePesoBruto = Convert.ToDecimal(txtPesoBruto.Text);
                _objNFe.NFePesoLiquido = Convert.ToDecimal(txtPesoLiquido.Text);
                _objNFe.NFeMotorista = txtMotorista.Text;
                _objNFe.NFePlaca = txtPlaca.Text;
                _objNFe.NFeDescontoNota = Convert.ToDecimal(txtDescontoDaNota.Text);
                _objNFe.NFeDescontoItens = Convert.ToDecimal(txtDescontoDosItens.Text);
                _objNFe.NFeOutrasDespesas = Convert.ToDecimal(txtOutrasDespesas.Text);
                _objNFe.NFeValorSeguro = Convert.ToDecimal(txtValorSeguro.Text);
                // An empty volume box stores 0.
                _objNFe.NFeVolume = !string.IsNullOrEmpty(txtVolumes.Text) ? Convert.ToInt32(txtVolumes.Text) : 0;

                // The freight value stays 0 unless the freight mode code is 0 or 1 and
                // txtValorFrete is enabled; an empty box then also gives 0.
                _objNFe.NFeValorFrete = 0;

                if ((cbbFretePorConta.Text.Substring(0, 1).Equals("1") || cbbFretePorConta.Text.Substring(0, 1).Equals("0")) && txtValorFrete.Enabled)
                {
                    _objNFe.NFeValorFrete = !string.IsNullOrEmpty(txtValorFrete.Text) ? Convert.ToDecimal(txtValorFrete.Text) : 0;
                }

                // The note's own text is trimmed at both ends. The fixed message comes from the
                // first configuration row, or is empty when there is no configuration row.
                _objNFe.NFeInformacoesAdicionais = txtInformacoesAdicionais.Text.TrimStart().TrimEnd();
                _objNFe.NFeMensagemFixa = FrmPrincipal.dtConfiguracao.Rows.Count > 0 ? FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoMensagemFixa"].ToString().TrimStart().TrimEnd() : string.Empty;

                // A positive ICMS credit total adds a credit notice to the fixed message, joined
                // with " | " when the message already has text. The rate shown comes only from the
                // first row of dtItens; for example, a credit of 12.34 and a first-row rate of 2.5
                // produce "...R$ 12.34 ... aliquota de 2.5%...".
                if (Convert.ToDecimal(txtIcmsTotalValorCredito.Text) > 0)
                {
                    if (string.IsNullOrEmpty(_objNFe.NFeMensagemFixa))
                        _objNFe.NFeMensagemFixa = $"Permite o aproveitamento do credito de ICMS no valor de R$ {txtIcmsTotalValorCredito.Text} correspondente a aliquota de {dtItens.Rows[0]["NFeItemIcmsPercentualCredito"].ToString()}%, nos termos do artigo 23 da LC 123/06.";
                    else
                        _objNFe.NFeMensagemFixa += " | " + $"Permite o aproveitamento do credito de ICMS no valor de R$ {txtIcmsTotalValorCredito.Text} correspondente a aliquota de {dtItens.Rows[0]["NFeItemIcmsPercentualCredito"].ToString()}%, nos termos do artigo 23 da LC 123/06.";
                }

                // Redispatch data seeds the IBPT message only when a redispatch partner is set and
                // its text is not empty.
                if (_redespachoID > 0 && !string.IsNullOrEmpty(_dadosRedespacho))
                {
                    _objNFe.NFeMensagemIBPT = _dadosRedespacho;
                }

                // The tax-approximation text is always appended, after " | " when redispatch
                // text is already there.
                _objNFe.NFeMensagemIBPT += (!string.IsNullOrEmpty(_objNFe.NFeMensagemIBPT) ? " | " : string.Empty) + "Trib aprox R$:" + txtIBPTTotalFederal.Text + " Federal, " + txtIBPTTotalEstadual.Text + " Estadual e " + txtIBPTTotalMunicipal.Text + " Municipal | Fonte: IBPT; ";

                // The access key is derived from the number, series, issue date and emission form
                // code, and only its Chave is stored on the header.
                var chaveNfeRetorno = GeradorChaveNFe.gerarChave(_objNFe.NFeNumero, this._serie, dtpDataEmissao.Value, Convert.ToInt32(cbbFormaEmissao.Text.Substring(0, 1)));
                _objNFe.NFeChaveAcesso = chaveNfeRetorno.Chave;
                // The presence checkbox is stored as 1 or 0.
                _objNFe.NFeDestinatarioPresenteLocal = chkDestinatarioPresenteLocal.Checked ? 1 : 0;
                _objNFe.NFePartilhaIcmsTotalFCP = Convert.ToDecimal(txtPartilhaIcmsTotalFCP.Text);
                _objNFe.NFePartilhaIcmsTotalOrigem = Convert.ToDecimal(txtPartilhaIcmsTotalOrigem.Text);
                _objNFe.NFePartilhaIcmsTotalDestino = Convert.ToDecimal(txtPartilhaIcmsTotalDestino.Text);

                // In both branches the header is inserted or updated before InserirItens and
                // InserirFaturas run with the same note number.
                if (_salvando)
                {
                    _objNFeControl.Inserir(_objNFe);
                    InserirItens(Convert.ToInt32(txtNumeroNFe.Text));
                    InserirFaturas();
                    MessageBox.Show("NF-e salva com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    _objNFeControl.Atualizar(_objNFe);
                    InserirItens(Convert.ToInt32(txtNumeroNFe.Text));
                    InserirFaturas();
                    MessageBox.Show("NF-e alterada com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Without preview, the form locks its action buttons, covers itself with lblStatus
                // and calls Refresh so the label is painted before XML generation runs on this UI
                // thread.
                if (chkPreVisualizarDanfe.Checked.Equals(false))
                {
                    tabGeral.SelectedIndex = 0;
                    btnSalvarNFe.Enabled = btnExcluirNFe.Enabled = btnNovaNFe.Enabled = false;
                    lblStatus.Size = new Size(1102, 463);
                    lblStatus.Location = new Point(1, 1);
                    lblStatus.Visible = true;
                    this.Refresh();
                    // The XML is built from the stored note, looked up by number and environment,
                    // which is why it runs only after the header, items and invoices are written.
                    var NFe_GerarXmlV4 = new NFe_GerarXmlV4();
                    var xmlGerado = NFe_GerarXmlV4.GerarXml(_objNFe.NFeNumero, _objNFe.NFeAmbiente);
                }
                else
                {
                    // With preview checked, a DANFE is produced instead, passing false and the
                    // "Sem Autorização" text, and no XML is generated here.
                    var _objGerarDanfe = new NFe_GerarDanfe();
                    _objGerarDanfe.GerarDanfe(_objNFe.NFeNumero, _objNFe.NFeAmbiente, false, "Sem Autorização");
                }

                // Both paths end by resetting the form for a new note, as the delete handler does.
                btnNovaNFe_Click(sender, e);
            }
        }
        private void ZerarValoresNFeComplementar()
        {

        }
    }
}
