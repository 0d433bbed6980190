/*
 * Handles the save and delete buttons of the NF-e form, turning its fields and grids into header,
 * item and related-document records that are written through the form's control objects. Saving
 * first runs a chain of checks that stop early with a message and focus. It then rewrites the
 * related-document records, builds the header record and inserts or updates it. Next it rewrites
 * the items and invoices, and finally shows a DANFE preview or generates the XML. Deleting removes
 * the items and then the header. Whether a note is new or being edited comes from the shared
 * _salvando flag, and every record is keyed by note number, environment and the logged-in
 * company's code.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MelviRo.Classes;
using System.Net.Mime;
using System.Runtime.CompilerServices;

namespace AlbeLix.NFe
{
    public partial class FrmNFe : Form
    {        
        /// <summary>
        /// Deletion runs only when _salvando is false; when it is true, the user is asked for a
        /// note number instead. The user must also confirm. Items are deleted before the header,
        /// and the form is then reset through btnNovaNFe_Click.
        /// </summary>
        private void btnExcluirNFe_Click(object sender, EventArgs e)
        {
            if (_salvando.Equals(false))
            {
                if (MessageBox.Show("Confirma a exclusão da NF-e informada?", "Pergunta do sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    nfeItensInfo itensInfo = new nfeItensInfo();
                    // Convert.ToInt32 throws on empty or non-numeric text, so txtNumeroNFe must
                    // hold digits by this point.
                    itensInfo.NFeItemNumero = Convert.ToInt32(txtNumeroNFe.Text);
                    itensInfo.NFeItemAmbiente = _ambienteID;
                    // The company code comes from the first row of FrmPrincipal.dtEmpresaLogada,
                    // so that table must have at least one row.
                    itensInfo.NFeItemEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
                    // Items are removed first, under the same number, environment and company key
                    // used for the header below.
                    _objNFeItensControl.Excluir(itensInfo);

                    nfeInfo info = new nfeInfo();
                    info.NFeNumero = Convert.ToInt32(txtNumeroNFe.Text);
                    info.NFeAmbiente = _ambienteID;
                    info.NFeEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
                    _objNFeControl.Excluir(info);

                    MessageBox.Show("NF-e excluida com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnNovaNFe_Click(sender, e);
                }
            }
            else
            {
                MessageBox.Show("Por favor informe o numero da NF-e que deseja exclui-la!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtNumeroNFe.Focus();
            }
        }

        /// <summary>
        /// Runs five checks in order: recipient, CFOP 1, carrier when a plate is given, volumes
        /// when species or weights are given, and at least one item. A failing check shows a
        /// message, selects the relevant tab, focuses the control and returns before anything is
        /// written.
        /// </summary>
        private void btnSalvarNFe_Click(object sender, EventArgs e)
        {
            // A _destinatarioID of zero means no recipient was chosen. The message names a client
            // or a supplier depending on rbtCliente.
            if (_destinatarioID.Equals(0))
            {
                if (rbtCliente.Checked)
                    MessageBox.Show("Por favor selecione o cliente!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("Por favor selecione o fornecedor!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);

                tabGeral.SelectedIndex = 0;
                btnPesquisarDestinatario.Focus();

                return;
            }

            if (_grupoImpostoPrincipalID.Equals(0))
            {
                MessageBox.Show("Por favor informe o CFOP 1!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tabGeral.SelectedIndex = 0;
                txtCFOP1.Focus();

                return;
            }

            // Dashes and spaces are removed before the emptiness test. For example, " - " counts
            // as no plate, while "ABC-1234" counts as a plate and then requires _transportadoraID
            // to be non-zero.
            if (!string.IsNullOrEmpty(txtPlaca.Text.Replace("-", "").Replace(" ", "").Trim()))
            {
                if (_transportadoraID.Equals(0))
                {
                    MessageBox.Show("Por favor informe a transportadora!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabGeral.SelectedIndex = 0;
                    btnPesquisarTransportadora.Focus();

                    return;
                }
            }

            // Convert.ToDecimal throws on empty or non-numeric text, so both weight boxes must
            // hold numbers even when no weight applies.
            if ((_especieID > 0 || Convert.ToDecimal(txtPesoLiquido.Text) > 0 || Convert.ToDecimal(txtPesoBruto.Text) > 0))
            {
                // Only an empty box or the exact text "0" counts as missing volumes. A value such
                // as "00" passes this check.
                if (string.IsNullOrEmpty(txtVolumes.Text) || txtVolumes.Text.Equals("0"))
                {
                    MessageBox.Show("Algum campo citado abaixo foi informado.\n\n-Espécie\n-Peso Bruto\n-Peso Liquido\n\nPor favor, obrigatoriamente deve ser informado a quantidade de volumes!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tabGeral.SelectedIndex = 0;
                    txtVolumes.Focus();

                    return;
                }
            }

            if (gridItens.Rows.Count.Equals(0))
            {
                MessageBox.Show("Por favor informe os itens da NF-e!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtItemCodigoOrCodigoBarras.Focus();
                // Focus is set on the item code box before the items tab is selected.
                tabGeral.SelectedIndex = 1;

                return;
            }

            // The extra-purposes form is built in every case, so the three loops below can always
            // read its grids. It gets 0 for a new note, or else the number currently in
            // txtNumeroNFe.
            FrmFinalidadesExtras frmFinalidadesExtrasForm = new FrmFinalidadesExtras((_salvando.Equals(true) ? 0 : Convert.ToInt32(txtNumeroNFe.Text)));
            // Substring(0, 1) needs cbbFinalidade to have text. The dialog is shown only when that
            // first character is "4" or "2".
            if (cbbFinalidade.Text.Substring(0, 1).Equals("4") || cbbFinalidade.Text.Substring(0, 1).Equals("2"))
            {
                frmFinalidadesExtrasForm.ShowInTaskbar = false;
                frmFinalidadesExtrasForm.ShowDialog();

                // If the dialog closes without confirmation, the save stops here and nothing has
                // been written yet.
                if (frmFinalidadesExtrasForm._confirmouOperacao.Equals(false))
                    return;
            }

            // For a new note, this call comes before every later read of txtNumeroNFe. The records
            // below and the access key therefore use whatever number the box holds afterwards.
            if(_salvando)
                CarregarUltimoNumero();

            // When editing, the note's existing related-document records are deleted first. The
            // loops below then insert the full current set instead of adding duplicates.
            if(_salvando.Equals(false))
            {
                nfeFinalidadeEmissaoInfo nfeFinalidadeEmissaoExcluirInfo = new nfeFinalidadeEmissaoInfo();
                nfeFinalidadeEmissaoExcluirInfo.FinalidadeNumeroNFe = Convert.ToInt32(txtNumeroNFe.Text);
                nfeFinalidadeEmissaoExcluirInfo.FinalidadeAmbienteNFe = _ambienteID;
                nfeFinalidadeEmissaoExcluirInfo.FinalidadeEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
                _objNFeFinalidadeControl.Excluir(nfeFinalidadeEmissaoExcluirInfo);
            }

            // Each referenced NF-e row becomes a record tagged "NFe". Its access key has spaces
            // removed, so "3519 0000" is stored as "35190000".
            foreach (DataGridViewRow rowNFe in frmFinalidadesExtrasForm.gridNFe.Rows)
            {
                nfeFinalidadeEmissaoInfo nfeFinalidadeNFeInfo = new nfeFinalidadeEmissaoInfo();
                nfeFinalidadeNFeInfo.FinalidadeAmbienteNFe = _ambienteID;
                nfeFinalidadeNFeInfo.FinalidadeChaveAcesso = rowNFe.Cells["NFeChaveAcesso"].Value.ToString().Replace(" ", "");
                nfeFinalidadeNFeInfo.FinalidadeNumeroNFe = Convert.ToInt32(txtNumeroNFe.Text);
                nfeFinalidadeNFeInfo.FinalidadeTipoEmissao = Convert.ToInt32(cbbFinalidade.Text.Substring(0, 1));
                nfeFinalidadeNFeInfo.FinalidadeTipoDocumentoFiscal = "NFe";
                nfeFinalidadeNFeInfo.FinalidadeEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
                _objNFeFinalidadeControl.Inserir(nfeFinalidadeNFeInfo);
            }

            // Referenced CT-e rows are stored the same way but tagged "CTe" and read from the
            // CTeChaveAcesso column.
            foreach (DataGridViewRow rowCTe in frmFinalidadesExtrasForm.gridCTe.Rows)
            {
                nfeFinalidadeEmissaoInfo nfeFinalidadeCTeInfo = new nfeFinalidadeEmissaoInfo();
                nfeFinalidadeCTeInfo.FinalidadeAmbienteNFe = _ambienteID;
                nfeFinalidadeCTeInfo.FinalidadeChaveAcesso = rowCTe.Cells["CTeChaveAcesso"].Value.ToString().Replace(" ", "");
                nfeFinalidadeCTeInfo.FinalidadeNumeroNFe = Convert.ToInt32(txtNumeroNFe.Text);
                nfeFinalidadeCTeInfo.FinalidadeTipoEmissao = Convert.ToInt32(cbbFinalidade.Text.Substring(0, 1));
                nfeFinalidadeCTeInfo.FinalidadeTipoDocumentoFiscal = "CTe";
                nfeFinalidadeCTeInfo.FinalidadeEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
                _objNFeFinalidadeControl.Inserir(nfeFinalidadeCTeInfo);
            }

            // Fiscal coupon rows have no access key. Instead, each stores the model, the ECF
            // number and the NumeroCOO cell, tagged "ECF".
            foreach (DataGridViewRow rowCupom in frmFinalidadesExtrasForm.gridCupomFiscal.Rows)
            {
                nfeFinalidadeEmissaoInfo nfeFinalidadeCupomInfo = new nfeFinalidadeEmissaoInfo();
                nfeFinalidadeCupomInfo.FinalidadeAmbienteNFe = _ambienteID;
                nfeFinalidadeCupomInfo.FinalidadeChaveAcesso = string.Empty;
                nfeFinalidadeCupomInfo.FinalidadeNumeroNFe = Convert.ToInt32(txtNumeroNFe.Text);
                nfeFinalidadeCupomInfo.FinalidadeTipoEmissao = Convert.ToInt32(cbbFinalidade.Text.Substring(0, 1));
                nfeFinalidadeCupomInfo.FinalidadeTipoDocumentoFiscal = "ECF";
                nfeFinalidadeCupomInfo.FinalidadeCupomFiscalModelo = rowCupom.Cells["Modelo"].Value.ToString();
                nfeFinalidadeCupomInfo.FinalidadeNumeroECF = Convert.ToInt32(rowCupom.Cells["NumeroECF"].Value);
                nfeFinalidadeCupomInfo.FinalidadeNumeroCupom = rowCupom.Cells["NumeroCOO"].Value.ToString();
                nfeFinalidadeCupomInfo.FinalidadeEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
                _objNFeFinalidadeControl.Inserir(nfeFinalidadeCupomInfo);
            }

            // The header record is filled only after all checks and related-document writes. Its
            // number is read again from txtNumeroNFe.
            nfeInfo info = new nfeInfo();
            info.NFeNumero = Convert.ToInt32(txtNumeroNFe.Text);
            info.NFeAmbiente = _ambienteID;
            info.NFeEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
            info.NFeSerie = _serie;
            // Form of emission, purpose and, further down, freight responsibility are all taken as
            // the first character of their combo text, converted to an integer.
            info.NFeFormaEmissao = Convert.ToInt32(cbbFormaEmissao.Text.Substring(0, 1));
            info.NFeFinalidadeEmissao = Convert.ToInt32(cbbFinalidade.Text.Substring(0, 1));            
            // Only one of the client or supplier IDs is set, chosen by rbtCliente. The other keeps
            // whatever default nfeInfo gives it.
            if (rbtCliente.Checked)
                info.NFeClienteID = _destinatarioID;
            else
                info.NFeFornecedorID = _destinatarioID;
            // The date from each picker is joined with the current clock time. The composed text
            // is then parsed back by Convert.ToDateTime under the current culture.
            info.NFeDataEmissao = Convert.ToDateTime(dtpDataEmissao.Value.ToString("dd/MM/yyyy") + " " + DateTime.Now.ToString("HH:mm:ss"));
            info.NFeDataSaida = Convert.ToDateTime(dtpDataSaida.Value.ToString("dd/MM/yyyy") + " " + DateTime.Now.ToString("HH:mm:ss"));

            info.NFeGrupoImpostoID = _grupoImpostoPrincipalID;
            info.NFeCFOP1 = txtCFOP1.Text;
            info.NFeCFOP2 = txtCFOP2.Text;
            // When the purpose code starts with "2", services, products, grand total and all tax
            // totals from here down to the approximate-tax totals are saved as 0.
            info.NFeTotalServicos = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtTotalServicos.Text));
            info.NFeTotalProdutos = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtTotalProdutos.Text));
            info.NFeTotalGeral = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtTotalNota.Text));
            // ICMS base and value are not part of the "2" zeroing and are always taken from their
            // boxes.
            info.NFeIcmsBaseCalculo = Convert.ToDecimal(txtIcmsTotalBaseCalculo.Text);
            info.NFeIcmsValor = Convert.ToDecimal(txtIcmsTotalValor.Text);
            info.NFeIcmsSTBaseCalculo = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtIcmsSTTotalBaseCalculo.Text));
            info.NFeIcmsSTValor = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtIcmsSTTotalValor.Text));
            info.NFeIpiBaseCalculo= (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtIpiTotalBaseCalculo.Text));
            info.NFeIpiValor = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtIpiTotalValor.Text));
            info.NFePisBaseCalculo = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtPisTotalBaseCalculo.Text));
            info.NFePisValor = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtPisTotalValor.Text));
            info.NFePisSTBaseCalculo = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtTotalBCPISST.Text));
            info.NFePisSTValor = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtTotalValorPISST.Text));
            info.NFeCofinsBaseCalculo = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtCofinsTotalBaseCalculo.Text));
            info.NFeCofinsValor = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtCofinsTotalValor.Text));
            info.NFeCofinsSTBaseCalculo = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtTotalBCCOFINSST.Text));
            info.NFeCofinsSTValor = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtTotalValorCOFINSST.Text));
            info.NFeIssqnBaseCalculo = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtIssqnTotalBaseCalculo.Text));
            info.NFeIssqnValor = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtIssqnTotalValor.Text));
            info.NFeIbptTotalFederal = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtIBPTTotalFederal.Text));
            info.NFeIbptTotalEstadual = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtIBPTTotalEstadual.Text));
            info.NFeIbptTotalMunicipal = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtIBPTTotalMunicipal.Text));
            info.NFeIbptTotalGeral = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(txtIBPTTotalGeral.Text));
            info.NFeTransportadoraID = _transportadoraID;
            info.NFeRedespachoID = _redespachoID;
            info.NFeFretePorConta = Convert.ToInt32(cbbFretePorConta.Text.Substring(0, 1));
            info.NFeEspecieID = _especieID;
            info.NFePesoBruto = Convert.ToDecimal(txtPesoBruto.Text);
            info.NFePesoLiquido = Convert.ToDecimal(txtPesoLiquido.Text);
            info.NFeMotorista = txtMotorista.Text;
            info.NFePlaca = txtPlaca.Text;
            info.NFeDescontoNota = Convert.ToDecimal(txtDescontoDaNota.Text);
            info.NFeDescontoItens = Convert.ToDecimal(txtDescontoDosItens.Text);
            info.NFeOutrasDespesas = Convert.ToDecimal(txtOutrasDespesas.Text);
            info.NFeValorSeguro = Convert.ToDecimal(txtValorSeguro.Text);
            // An empty volumes box is stored as 0. Any other text must parse as an integer.
            info.NFeVolume = (!string.IsNullOrEmpty(txtVolumes.Text) ? Convert.ToInt32(txtVolumes.Text) : 0);
            // Freight starts at 0 and is replaced only when the freight option starts with "0" or
            // "1" and txtValorFrete is enabled. An empty freight box in that case also gives 0.
            info.NFeValorFrete = 0;
            if ((cbbFretePorConta.Text.Substring(0, 1).Equals("1") || cbbFretePorConta.Text.Substring(0, 1).Equals("0")) && txtValorFrete.Enabled)
            {
                info.NFeValorFrete = (!string.IsNullOrEmpty(txtValorFrete.Text) ? Convert.ToDecimal(txtValorFrete.Text) : 0);
            }
            // TrimStart followed by TrimEnd removes whitespace at both ends, the same as Trim.
            info.NFeInformacoesAdicionais = txtInformacoesAdicionais.Text.TrimStart().TrimEnd();
            // The fixed message comes from the first configuration row, or is empty when
            // FrmPrincipal.dtConfiguracao has no rows.
            info.NFeMensagemFixa = (FrmPrincipal.dtConfiguracao.Rows.Count > 0 ? FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoMensagemFixa"].ToString().TrimStart().TrimEnd() : string.Empty);
            // The message is built from the text boxes as typed, not from the decimals above.
            // Under purpose "2" it can therefore show amounts even though the saved approximate
            // totals are 0.
            info.NFeMensagemIBPT = "Trib aprox R$:" + txtIBPTTotalFederal.Text + " Federal, " + txtIBPTTotalEstadual.Text + " Estadual e " + txtIBPTTotalMunicipal.Text + " Municipal | Fonte: IBPT; ";
            // The access key is built from the note number, _serie, the emission picker's own
            // value without the clock time added above, and the form-of-emission code.
            AlbeLix.Nfe.Util.ChaveNfeRetorno retorno = AlbeLix.Nfe.Util.GeradorChaveNFe.gerarChave(info.NFeNumero, _serie, dtpDataEmissao.Value, Convert.ToInt32(cbbFormaEmissao.Text.Substring(0, 1)));
            info.NFeChaveAcesso = retorno.Chave;
            info.NFeDestinatarioPresenteLocal = (chkDestinatarioPresenteLocal.Checked ? 1 : 0);
            info.NFePartilhaIcmsTotalFCP = Convert.ToDecimal(txtPartilhaIcmsTotalFCP.Text);
            info.NFePartilhaIcmsTotalOrigem = Convert.ToDecimal(txtPartilhaIcmsTotalOrigem.Text);
            info.NFePartilhaIcmsTotalDestino = Convert.ToDecimal(txtPartilhaIcmsTotalDestino.Text);

            // New notes are inserted and edited notes are updated. Both paths then rewrite the
            // items and invoices, and InserirItens relies on _salvando to decide whether old items
            // are deleted first.
            if (_salvando)
            {
                _objNFeControl.Inserir(info);
                // The header must exist before its items are written, which is why this call
                // follows Inserir.
                InserirItens(Convert.ToInt32(txtNumeroNFe.Text));
                InserirFaturas();
                MessageBox.Show("NF-e salva com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                _objNFeControl.Atualizar(info);
                InserirItens(Convert.ToInt32(txtNumeroNFe.Text));
                InserirFaturas();
                MessageBox.Show("NF-e alterada com sucesso!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // With preview checked, only a DANFE is produced, called with false and the text "Sem
            // Autorização". XML generation runs only when preview is unchecked.
            if (chkPreVisualizarDanfe.Checked)
            {
                AlbeLix.Classes.NFe_GerarDanfe danfe = new Classes.NFe_GerarDanfe();
                danfe.GerarDanfe(info.NFeNumero, info.NFeAmbiente, false, "Sem Autorização");
            }
            else
            {
                tabGeral.SelectedIndex = 0;

                // The three buttons are disabled while the XML is generated, so the form's actions
                // cannot be clicked during the call.
                btnSalvarNFe.Enabled = btnExcluirNFe.Enabled = btnNovaNFe.Enabled = false;

                // The status label is enlarged to cover the form. Refresh forces it to paint
                // before GerarXml runs on the UI thread.
                lblStatus.Size = new Size(1102, 463);
                lblStatus.Location = new Point(1, 1);
                lblStatus.Visible = true;
                Refresh();

                AlbeLix.Classes.NFe_GerarXml nfeGerarXml = new Classes.NFe_GerarXml();
                bool gerouXml = nfeGerarXml.GerarXml(info.NFeNumero, info.NFeAmbiente);
            }

            // The form is reset for a new note whichever branch ran above, including after the
            // preview.
            btnNovaNFe_Click(sender, e);
        }

        private void ZerarValoresNFeComplementar()
        {

        }

        /// <summary>
        /// Rewrites every row of gridItens as an item record under the given number. When editing,
        /// all existing items for that number, environment and company are deleted first, so rows
        /// removed from the grid do not survive.
        /// </summary>
        private void InserirItens(int paramNumeroNFe)
        {
            if (_salvando.Equals(false))
            {
                nfeItensInfo nfeExcluirInfo = new nfeItensInfo();
                nfeExcluirInfo.NFeItemNumero = paramNumeroNFe;
                nfeExcluirInfo.NFeItemAmbiente = _ambienteID;
                nfeExcluirInfo.NFeItemEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
                _objNFeItensControl.Excluir(nfeExcluirInfo);
            }

            foreach (DataGridViewRow row in gridItens.Rows)
            {
                // The local name nfeInfo is an nfeItensInfo instance, not the header type.
                nfeItensInfo nfeInfo = new nfeItensInfo();
                nfeInfo.NFeItemNumero = paramNumeroNFe;
                nfeInfo.NFeItemAmbiente = _ambienteID;
                nfeInfo.NFeItemEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
                // Convert.ToInt32 on an object returns 0 for a null cell but throws on non-numeric
                // text.
                nfeInfo.NFeItemID = Convert.ToInt32(row.Cells["NFeItemID"].Value);
                // Under purpose "2", quantity, unit price, total, ICMS ST, IPI, PIS, COFINS, ISSQN
                // and approximate-tax fields are saved as 0. Own-ICMS, credit, freight, insurance,
                // discount, other-expense and weight values keep their cell values.
                nfeInfo.NFeItemQuantidade = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(row.Cells["NFeItemQuantidade"].Value));
                nfeInfo.NFeItemValorUnitario = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(row.Cells["NFeItemValorUnitario"].Value));
                nfeInfo.NFeItemValorTotal = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(row.Cells["NFeItemValorTotal"].Value));
                nfeInfo.NFeItemGrupoImpostoID = Convert.ToInt32(row.Cells["NFeItemGrupoImpostoID"].Value);
                // Calling ToString on Value throws if the cell is null, so the CFOP, origin and
                // CST cells must always be filled.
                nfeInfo.NFeItemCFOP = row.Cells["NFeItemCFOP"].Value.ToString();
                nfeInfo.NFeItemIcmsOrigem = row.Cells["NFeItemIcmsOrigem"].Value.ToString();
                nfeInfo.NFeItemIcmsCstCsosn = row.Cells["NFeItemIcmsCstCsosn"].Value.ToString();
                nfeInfo.NFeItemIcmsPercentualReducaoBaseCalculo = Convert.ToDecimal(row.Cells["NFeItemIcmsPercentualReducaoBaseCalculo"].Value);
                nfeInfo.NFeItemIcmsPercentual = Convert.ToDecimal(row.Cells["NFeItemIcmsPercentual"].Value);
                nfeInfo.NFeItemIcmsBaseCalculo = Convert.ToDecimal(row.Cells["NFeItemIcmsBaseCalculo"].Value);
                nfeInfo.NFeItemIcmsValor = Convert.ToDecimal(row.Cells["NFeItemIcmsValor"].Value);
                nfeInfo.NFeItemIcmsPercentualCredito = Convert.ToDecimal(row.Cells["NFeItemIcmsPercentualCredito"].Value);
                nfeInfo.NFeItemIcmsValorCredito = Convert.ToDecimal(row.Cells["NFeItemIcmsValorCredito"].Value);
                nfeInfo.NFeItemIcmsSTBaseCalculo = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(row.Cells["NFeItemIcmsSTBaseCalculo"].Value));
                nfeInfo.NFeItemIcmsSTIva = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(row.Cells["NFeItemIcmsSTIva"].Value));
                nfeInfo.NFeItemIcmsSTPercentualIcmsInternoDestinatario = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(row.Cells["NFeItemIcmsSTPercentualIcmsInternoDestinatario"].Value));
                nfeInfo.NFeItemIcmsSTValor = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(row.Cells["NFeItemIcmsSTValor"].Value));
                nfeInfo.NFeItemIpiCst = row.Cells["NFeItemIpiCst"].Value.ToString();
                nfeInfo.NFeItemIpiBaseCalculo = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(row.Cells["NFeItemIpiBaseCalculo"].Value));
                nfeInfo.NFeItemIpiPercentual = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(row.Cells["NFeItemIpiPercentual"].Value));
                nfeInfo.NFeItemIpiValor = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(row.Cells["NFeItemIpiValor"].Value));
                nfeInfo.NFeItemPisCst = row.Cells["NFeItemPisCst"].Value.ToString();
                nfeInfo.NFeItemPisBaseCalculo = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(row.Cells["NFeItemPisBaseCalculo"].Value));
                nfeInfo.NFeItemPisPercentual = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(row.Cells["NFeItemPisPercentual"].Value));
                nfeInfo.NFeItemPisValor = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(row.Cells["NFeItemPisValor"].Value));
                nfeInfo.NFeItemCofinsCst = row.Cells["NFeItemCofinsCst"].Value.ToString();
                nfeInfo.NFeItemCofinsBaseCalculo = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(row.Cells["NFeItemCofinsBaseCalculo"].Value));
                nfeInfo.NFeItemCofinsPercentual = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(row.Cells["NFeItemCofinsPercentual"].Value));
                nfeInfo.NFeItemCofinsValor = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(row.Cells["NFeItemCofinsValor"].Value));
                nfeInfo.NFeItemIssqnBaseCalculo = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(row.Cells["NFeItemIssqnBaseCalculo"].Value));
                nfeInfo.NFeItemIssqnPercentual = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(row.Cells["NFeItemIssqnPercentual"].Value));
                nfeInfo.NFeItemIssqnValor = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(row.Cells["NFeItemIssqnValor"].Value));
                nfeInfo.NFeItemValorAproximadoTributosFederal = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(row.Cells["NFeItemValorAproximadoTributosFederal"].Value));
                nfeInfo.NFeItemValorAproximadoTributosEstadual = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(row.Cells["NFeItemValorAproximadoTributosEstadual"].Value));
                nfeInfo.NFeItemValorAproximadoTributosMunicipal = (cbbFinalidade.Text.Substring(0, 1).Equals("2") ? 0 : Convert.ToDecimal(row.Cells["NFeItemValorAproximadoTributosMunicipal"].Value));
                nfeInfo.NFeItemValorFrete = Convert.ToDecimal(row.Cells["NFeItemValorFrete"].Value);
                nfeInfo.NFeItemValorSeguro = Convert.ToDecimal(row.Cells["NFeItemValorSeguro"].Value);
                nfeInfo.NFeItemValorDesconto = Convert.ToDecimal(row.Cells["NFeItemValorDesconto"].Value);
                nfeInfo.NFeItemValorOutrasDespesas = Convert.ToDecimal(row.Cells["NFeItemValorOutrasDespesas"].Value);
                nfeInfo.NFeItemPeso = Convert.ToDecimal(row.Cells["NFeItemPeso"].Value);
                // Empty-text cells from here on default to false or 0. The cell must still not be
                // null, because ToString is called before the emptiness test.
                nfeInfo.NFeItemTemIcmsDestino = (!string.IsNullOrEmpty(row.Cells["NFeItemTemIcmsDestino"].Value.ToString()) ? Convert.ToBoolean(row.Cells["NFeItemTemIcmsDestino"].Value) : false);
                nfeInfo.NFeItemBaseCalculoUFDestinatario = (!string.IsNullOrEmpty(row.Cells["NFeItemBaseCalculoUFDestinatario"].Value.ToString()) ? Convert.ToDecimal(row.Cells["NFeItemBaseCalculoUFDestinatario"].Value) : 0);
                nfeInfo.NFeItemAliquotaInterestadual = (!string.IsNullOrEmpty(row.Cells["NFeItemAliquotaInterestadual"].Value.ToString()) ? Convert.ToDecimal(row.Cells["NFeItemAliquotaInterestadual"].Value) : 0);
                nfeInfo.NFeItemAliquotaInterna = (!string.IsNullOrEmpty(row.Cells["NFeItemAliquotaInterna"].Value.ToString()) ? Convert.ToDecimal(row.Cells["NFeItemAliquotaInterna"].Value) : 0);
                nfeInfo.NFeItemPercentualPartilha = (!string.IsNullOrEmpty(row.Cells["NFeItemPercentualPartilha"].Value.ToString()) ? Convert.ToDecimal(row.Cells["NFeItemPercentualPartilha"].Value) : 0);
                nfeInfo.NFeItemPercentualFCP = (!string.IsNullOrEmpty(row.Cells["NFeItemPercentualFCP"].Value.ToString()) ? Convert.ToDecimal(row.Cells["NFeItemPercentualFCP"].Value) : 0);
                nfeInfo.NFeItemValorFCP = (!string.IsNullOrEmpty(row.Cells["NFeItemValorFCP"].Value.ToString()) ? Convert.ToDecimal(row.Cells["NFeItemValorFCP"].Value) : 0);
                nfeInfo.NFeItemValorICMSDestinatario = (!string.IsNullOrEmpty(row.Cells["NFeItemValorICMSDestinatario"].Value.ToString()) ? Convert.ToDecimal(row.Cells["NFeItemValorICMSDestinatario"].Value) : 0);
                nfeInfo.NFeItemValorICMSRemetetente = (!string.IsNullOrEmpty(row.Cells["NFeItemValorICMSRemetetente"].Value.ToString()) ? Convert.ToDecimal(row.Cells["NFeItemValorICMSRemetetente"].Value) : 0);
                // Items are inserted one row at a time. An exception on a later row leaves the
                // earlier rows already written.
                _objNFeItensControl.Inserir(nfeInfo);
            }
        }
    }
}
