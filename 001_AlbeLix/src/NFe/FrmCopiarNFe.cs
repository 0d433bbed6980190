/*
 * Copies an existing NF-e into a new one. The user types the number of a note, picks a client or
 * supplier as recipient and sets the emission and exit dates. The save handler then reads that
 * note's header and items through the nfe controllers and inserts them under a fresh number. The
 * recipient search opens a client or supplier management form as a dialog, stores the chosen code
 * in destinatarioID and fills the read-only detail boxes from a lookup by that code. Either radio
 * button's change resets destinatarioID to 0, and saving refuses to run while it is 0. Environment
 * and company are read from the first rows of FrmPrincipal's configuration and logged company
 * tables at each use.
 */
using MelviRo.Classes;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace AlbeLix.NFe
{
    /// <summary>
    /// KeyPreview is set in InitializeComponent, so the form's KeyDown sees keys before the focused
    /// control; that is what lets Escape and F7 work from any field.
    /// </summary>
    public class FrmCopiarNFe : System.Windows.Forms.Form
    {

        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupDestinatario;
        /// <summary>
        /// Holds the last recipient lookup; it is replaced on each load and only read inside
        /// CarregarDadosDestinatarios.
        /// </summary>
        private System.Data.DataTable dtDestinatario;
        private AlbeLix.Componentes.TextBoxNorriVio txtDestinatarioCidade;
        private AlbeLix.Componentes.TextBoxNorriVio txtDestinatarioCEP;
        private AlbeLix.Componentes.TextBoxNorriVio txtDestinatarioBairro;
        private AlbeLix.Componentes.TextBoxNorriVio txtDestinatarioNumero;
        private AlbeLix.Componentes.TextBoxNorriVio txtDestinatarioEndereco;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label77;
        private AlbeLix.Componentes.TextBoxNorriVio txtDestinatarioIERG;
        private System.Windows.Forms.Label label8;
        private AlbeLix.Componentes.TextBoxNorriVio txtDestinatarioCnpjCpf;
        private System.Windows.Forms.Label label4;
        private AlbeLix.Componentes.TextBoxNorriVio txtDestinatario;
        public System.Windows.Forms.Button btnPesquisarDestinatario;
        private System.Windows.Forms.RadioButton rbtCliente;
        private System.Windows.Forms.RadioButton rbtFornecedor;
        private AlbeLix.Componentes.DateTimePickerNorriVio dtpDataSaida;
        private AlbeLix.Componentes.DateTimePickerNorriVio dtpDataEmissao;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnSalvar;
        private AlbeLix.Componentes.NumericTextBox txtNumeroNFe;
        private System.Windows.Forms.Label label3;
        
        /// <summary>
        /// Data-access controllers created once per form instance: the client and supplier ones
        /// feed the detail boxes, and the two nfe ones read the source note and insert the copy.
        /// </summary>
        clientesControl _objClientesControl = new clientesControl();
        fornecedoresControl _objFornecedoresControl = new fornecedoresControl();
        nfeControl _objNFeControl = new nfeControl();
        nfeItensControl _objNFeItensControl = new nfeItensControl();

        /// <summary>
        /// Code of the chosen client or supplier, with 0 meaning none chosen. Which table it refers
        /// to depends on the checked radio button, so both CheckedChanged handlers reset it to 0 so
        /// that a client code is never saved as a supplier or the reverse.
        /// </summary>
        int destinatarioID = 0;

        private System.ComponentModel.IContainer components = null;

        public FrmCopiarNFe()
        {
            InitializeComponent();
            Icon = AlbeLix.Properties.Resources.play_favicon;
        }

        /// <summary>
        /// Escape closes the form and F7 runs the same handler as the Copiar [ F7 ] button; other
        /// keys are left alone.
        /// </summary>
        private void FrmCopiarNFe_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                Close();
            else if (e.KeyCode == System.Windows.Forms.Keys.F7)
                btnSalvar_Click(sender, e);
        }

        /// <summary>
        /// Checks the input in order, the NF-e number first and then the recipient. Only the first
        /// failing check is reported, and focus moves to the control to fix. Nothing is read from
        /// the database until both checks pass.
        /// </summary>
        private void btnSalvar_Click(object sender, System.EventArgs e)
        {
            // The designer starts this box at "0", so this branch only catches a box the user
            // emptied; a number of 0 passes and then depends on the lookup finding a note with
            // that number.
            if (string.IsNullOrEmpty(txtNumeroNFe.Text))
            {
                MessageBox.Show("Por favor informe o número da NF-e!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtNumeroNFe.Focus();
            }
            else if (destinatarioID.Equals(0))
            {
                if (rbtCliente.Checked)
                    MessageBox.Show("Por favor selecione o cliente!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                else
                    MessageBox.Show("Por favor selecione o fornecedor!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                btnPesquisarDestinatario.Focus();
            }
            else
            {
                // Looks up the source note by typed number, configured environment and logged
                // company; the same three keys are used again to read its items after the header
                // insert.
                DataTable dtnfe = _objNFeControl.PesquisarNFe(Convert.ToInt32(txtNumeroNFe.Text), Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"]), Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));

                // An empty result goes to the else branch, which reports the note as not found for
                // the named environment.
                if (dtnfe.Rows.Count > 0)
                {
                    nfeInfo nfeInfo = new nfeInfo();

                    // The copy gets a fresh number from PesquisarNumero for the current
                    // environment and company. The typed source number is used afterwards only for
                    // the item lookup and the success message.
                    nfeInfo.NFeNumero = _objNFeControl.PesquisarNumero(Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"]), Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));
                    nfeInfo.NFeAmbiente = Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"]);
                    nfeInfo.NFeEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
                    // Series and emission form are carried over from the source, so the access key
                    // built below uses the source's series and form with the new number.
                    nfeInfo.NFeSerie = Convert.ToInt32(dtnfe.Rows[0]["NFeSerie"]);
                    nfeInfo.NFeFormaEmissao = Convert.ToInt32(dtnfe.Rows[0]["NFeFormaEmissao"]);
                    nfeInfo.NFeFinalidadeEmissao = Convert.ToInt32(dtnfe.Rows[0]["NFeFinalidadeEmissao"]);

                    // Only one of the two recipient fields is set, chosen by the radio button; the
                    // other keeps whatever default nfeInfo gives it.
                    if (rbtCliente.Checked)
                        nfeInfo.NFeClienteID = destinatarioID;
                    else
                        nfeInfo.NFeFornecedorID = destinatarioID;

                    // The date comes from the picker and the time from the clock at save, so a
                    // picker day D and a clock of 14:05:09 give D at 14:05:09. The value is built
                    // by formatting to "dd/MM/yyyy HH:mm:ss" and parsing back with
                    // Convert.ToDateTime, which reads it under the current culture.
                    nfeInfo.NFeDataEmissao = Convert.ToDateTime(dtpDataEmissao.Value.ToString("dd/MM/yyyy") + " " + DateTime.Now.ToString("HH:mm:ss"));
                    nfeInfo.NFeDataSaida = Convert.ToDateTime(dtpDataSaida.Value.ToString("dd/MM/yyyy") + " " + DateTime.Now.ToString("HH:mm:ss"));
                    // From here the header's tax group, CFOPs, totals, tax bases and values, IBPT
                    // totals, transport data, weights, discounts and messages are copied unchanged
                    // from the source row. Convert.ToInt32 and Convert.ToDecimal throw on DBNull,
                    // so each of these columns must hold a value for the copy to go through.
                    nfeInfo.NFeGrupoImpostoID = Convert.ToInt32(dtnfe.Rows[0]["NFeGrupoImpostoID"]);
                    nfeInfo.NFeCFOP1 = dtnfe.Rows[0]["NFeCFOP1"].ToString();
                    nfeInfo.NFeCFOP2 = dtnfe.Rows[0]["NFeCFOP2"].ToString();
                    nfeInfo.NFeTotalServicos = Convert.ToDecimal(dtnfe.Rows[0]["NFeTotalServicos"]);
                    nfeInfo.NFeTotalProdutos = Convert.ToDecimal(dtnfe.Rows[0]["NFeTotalProdutos"]);
                    nfeInfo.NFeTotalGeral = Convert.ToDecimal(dtnfe.Rows[0]["NFeTotalGeral"]);
                    nfeInfo.NFeIcmsBaseCalculo = Convert.ToDecimal(dtnfe.Rows[0]["NFeIcmsBaseCalculo"]);
                    nfeInfo.NFeIcmsValor = Convert.ToDecimal(dtnfe.Rows[0]["NFeIcmsValor"]);
                    nfeInfo.NFeIcmsSTBaseCalculo = Convert.ToDecimal(dtnfe.Rows[0]["NFeIcmsSTBaseCalculo"]);
                    nfeInfo.NFeIcmsSTValor = Convert.ToDecimal(dtnfe.Rows[0]["NFeIcmsSTValor"]);
                    nfeInfo.NFeIpiBaseCalculo = Convert.ToDecimal(dtnfe.Rows[0]["NFeIpiBaseCalculo"]);
                    nfeInfo.NFeIpiValor = Convert.ToDecimal(dtnfe.Rows[0]["NFeIpiValor"]);
                    nfeInfo.NFePisBaseCalculo = Convert.ToDecimal(dtnfe.Rows[0]["NFePisBaseCalculo"]);
                    nfeInfo.NFePisValor = Convert.ToDecimal(dtnfe.Rows[0]["NFePisValor"]);
                    nfeInfo.NFePisSTBaseCalculo = Convert.ToDecimal(dtnfe.Rows[0]["NFePisSTBaseCalculo"]);
                    nfeInfo.NFePisSTValor = Convert.ToDecimal(dtnfe.Rows[0]["NFePisSTValor"]);
                    nfeInfo.NFeCofinsBaseCalculo = Convert.ToDecimal(dtnfe.Rows[0]["NFeCofinsBaseCalculo"]);
                    nfeInfo.NFeCofinsValor = Convert.ToDecimal(dtnfe.Rows[0]["NFeCofinsValor"]);
                    nfeInfo.NFeCofinsSTBaseCalculo = Convert.ToDecimal(dtnfe.Rows[0]["NFeCofinsSTBaseCalculo"]);
                    nfeInfo.NFeCofinsSTValor = Convert.ToDecimal(dtnfe.Rows[0]["NFeCofinsSTValor"]);
                    nfeInfo.NFeIssqnBaseCalculo = Convert.ToDecimal(dtnfe.Rows[0]["NFeIssqnBaseCalculo"]);
                    nfeInfo.NFeIssqnValor = Convert.ToDecimal(dtnfe.Rows[0]["NFeIssqnValor"]);
                    nfeInfo.NFeIbptTotalFederal = Convert.ToDecimal(dtnfe.Rows[0]["NFeIbptTotalFederal"]);
                    nfeInfo.NFeIbptTotalEstadual = Convert.ToDecimal(dtnfe.Rows[0]["NFeIbptTotalEstadual"]);
                    nfeInfo.NFeIbptTotalMunicipal = Convert.ToDecimal(dtnfe.Rows[0]["NFeIbptTotalMunicipal"]);
                    nfeInfo.NFeIbptTotalGeral = Convert.ToDecimal(dtnfe.Rows[0]["NFeIbptTotalGeral"]);
                    nfeInfo.NFeTransportadoraID = Convert.ToInt32(dtnfe.Rows[0]["NFeTransportadoraID"]);
                    nfeInfo.NFeRedespachoID = Convert.ToInt32(dtnfe.Rows[0]["NFeRedespachoID"]);
                    nfeInfo.NFeFretePorConta = Convert.ToInt32(dtnfe.Rows[0]["NFeFretePorConta"]);
                    nfeInfo.NFeEspecieID = Convert.ToInt32(dtnfe.Rows[0]["NFeEspecieID"]);
                    nfeInfo.NFePesoBruto = Convert.ToDecimal(dtnfe.Rows[0]["NFePesoBruto"]);
                    nfeInfo.NFePesoLiquido = Convert.ToDecimal(dtnfe.Rows[0]["NFePesoLiquido"]);
                    nfeInfo.NFeMotorista = dtnfe.Rows[0]["NFeMotorista"].ToString();
                    nfeInfo.NFePlaca = dtnfe.Rows[0]["NFePlaca"].ToString();
                    nfeInfo.NFeDescontoNota = Convert.ToDecimal(dtnfe.Rows[0]["NFeDescontoNota"]);
                    nfeInfo.NFeDescontoItens = Convert.ToDecimal(dtnfe.Rows[0]["NFeDescontoItens"]);
                    nfeInfo.NFeOutrasDespesas = Convert.ToDecimal(dtnfe.Rows[0]["NFeOutrasDespesas"]);
                    nfeInfo.NFeValorSeguro = Convert.ToDecimal(dtnfe.Rows[0]["NFeValorSeguro"]);
                    nfeInfo.NFeVolume = Convert.ToInt32(dtnfe.Rows[0]["NFeVolume"]);
                    nfeInfo.NFeValorFrete = 0;
                    nfeInfo.NFeValorFrete = Convert.ToDecimal(dtnfe.Rows[0]["NFeValorFrete"]);
                    // Text columns go through ToString, so a null column becomes empty text
                    // instead of throwing.
                    nfeInfo.NFeInformacoesAdicionais = dtnfe.Rows[0]["NFeInformacoesAdicionais"].ToString();
                    nfeInfo.NFeMensagemFixa = dtnfe.Rows[0]["NFeMensagemFixa"].ToString();
                    nfeInfo.NFeMensagemIBPT = dtnfe.Rows[0]["NFeMensagemIBPT"].ToString();

                    // The access key is generated from the new number, the source series, the
                    // emission picker's raw value and the emission form, not from the
                    // date-plus-clock value set above; only its Chave is stored on the header.
                    AlbeLix.Nfe.Util.ChaveNfeRetorno chaveRetorno = AlbeLix.Nfe.Util.GeradorChaveNFe.gerarChave(nfeInfo.NFeNumero, nfeInfo.NFeSerie, dtpDataEmissao.Value, nfeInfo.NFeFormaEmissao);
                    nfeInfo.NFeChaveAcesso = chaveRetorno.Chave;
                    // The presence indicator and the ICMS sharing totals are copied after the key
                    // is built, and the key generator does not receive them.
                    nfeInfo.NFeDestinatarioPresenteLocal = Convert.ToInt32(dtnfe.Rows[0]["NFeDestinatarioPresenteLocal"]);
                    nfeInfo.NFePartilhaIcmsTotalFCP = Convert.ToDecimal(dtnfe.Rows[0]["NFePartilhaIcmsTotalFCP"]);
                    nfeInfo.NFePartilhaIcmsTotalOrigem = Convert.ToDecimal(dtnfe.Rows[0]["NFePartilhaIcmsTotalOrigem"]);
                    nfeInfo.NFePartilhaIcmsTotalDestino = Convert.ToDecimal(dtnfe.Rows[0]["NFePartilhaIcmsTotalDestino"]);

                    // Items are copied only when the header insert returns true; on false nothing
                    // is shown and the form stays open with its input intact.
                    if (_objNFeControl.Inserir(nfeInfo))
                    {
                        DataTable dtnfeitens = new DataTable();
                        // Items are read by the typed source number, not the new one, because the
                        // copy has no items yet.
                        dtnfeitens = _objNFeItensControl.PesquisarItens(Convert.ToInt32(txtNumeroNFe.Text), Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"]), Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));

                        // Each source item row becomes one insert under the new number; a note
                        // with no items still reaches the success message with only its header
                        // copied.
                        foreach (DataRow Linha in dtnfeitens.Rows)
                        {
                            nfeItensInfo nfeItensInfo = new nfeItensInfo();

                            // Number, environment and company come from the new header and the
                            // current configuration; every other field, NFeItemID included, is
                            // copied from the source row.
                            nfeItensInfo.NFeItemNumero = nfeInfo.NFeNumero;
                            nfeItensInfo.NFeItemAmbiente = Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"]);
                            nfeItensInfo.NFeItemEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
                            nfeItensInfo.NFeItemID = Convert.ToInt32(Linha["NFeItemID"]);
                            nfeItensInfo.NFeItemQuantidade = Convert.ToDecimal(Linha["NFeItemQuantidade"]);
                            nfeItensInfo.NFeItemValorUnitario = Convert.ToDecimal(Linha["NFeItemValorUnitario"]);
                            nfeItensInfo.NFeItemValorTotal = Convert.ToDecimal(Linha["NFeItemValorTotal"]);
                            nfeItensInfo.NFeItemGrupoImpostoID = Convert.ToInt32(Linha["NFeItemGrupoImpostoID"]);
                            nfeItensInfo.NFeItemCFOP = Linha["NFeItemCFOP"].ToString();
                            nfeItensInfo.NFeItemIcmsOrigem = Linha["NFeItemIcmsOrigem"].ToString();
                            nfeItensInfo.NFeItemIcmsCstCsosn = Linha["NFeItemIcmsCstCsosn"].ToString();
                            nfeItensInfo.NFeItemIcmsPercentualReducaoBaseCalculo = Convert.ToDecimal(Linha["NFeItemIcmsPercentualReducaoBaseCalculo"]);
                            nfeItensInfo.NFeItemIcmsPercentual = Convert.ToDecimal(Linha["NFeItemIcmsPercentual"]);
                            nfeItensInfo.NFeItemIcmsBaseCalculo = Convert.ToDecimal(Linha["NFeItemIcmsBaseCalculo"]);
                            nfeItensInfo.NFeItemIcmsValor = Convert.ToDecimal(Linha["NFeItemIcmsValor"]);
                            nfeItensInfo.NFeItemIcmsPercentualCredito = Convert.ToDecimal(Linha["NFeItemIcmsPercentualCredito"]);
                            nfeItensInfo.NFeItemIcmsValorCredito = Convert.ToDecimal(Linha["NFeItemIcmsValorCredito"]);
                            nfeItensInfo.NFeItemIcmsSTBaseCalculo = Convert.ToDecimal(Linha["NFeItemIcmsSTBaseCalculo"]);
                            nfeItensInfo.NFeItemIcmsSTIva = Convert.ToDecimal(Linha["NFeItemIcmsSTIva"]);
                            nfeItensInfo.NFeItemIcmsSTPercentualIcmsInternoDestinatario = Convert.ToDecimal(Linha["NFeItemIcmsSTPercentualIcmsInternoDestinatario"]);
                            nfeItensInfo.NFeItemIcmsSTValor = Convert.ToDecimal(Linha["NFeItemIcmsSTValor"]);
                            nfeItensInfo.NFeItemIpiCst = Linha["NFeItemIpiCst"].ToString();
                            nfeItensInfo.NFeItemIpiBaseCalculo = Convert.ToDecimal(Linha["NFeItemIpiBaseCalculo"]);
                            nfeItensInfo.NFeItemIpiPercentual = Convert.ToDecimal(Linha["NFeItemIpiPercentual"]);
                            nfeItensInfo.NFeItemIpiValor = Convert.ToDecimal(Linha["NFeItemIpiValor"]);
                            nfeItensInfo.NFeItemPisCst = Linha["NFeItemPisCst"].ToString();
                            nfeItensInfo.NFeItemPisBaseCalculo = Convert.ToDecimal(Linha["NFeItemPisBaseCalculo"]);
                            nfeItensInfo.NFeItemPisPercentual = Convert.ToDecimal(Linha["NFeItemPisPercentual"]);
                            nfeItensInfo.NFeItemPisValor = Convert.ToDecimal(Linha["NFeItemPisValor"]);
                            nfeItensInfo.NFeItemCofinsCst = Linha["NFeItemCofinsCst"].ToString();
                            nfeItensInfo.NFeItemCofinsBaseCalculo = Convert.ToDecimal(Linha["NFeItemCofinsBaseCalculo"]);
                            nfeItensInfo.NFeItemCofinsPercentual = Convert.ToDecimal(Linha["NFeItemCofinsPercentual"]);
                            nfeItensInfo.NFeItemCofinsValor = Convert.ToDecimal(Linha["NFeItemCofinsValor"]);
                            nfeItensInfo.NFeItemIssqnBaseCalculo = Convert.ToDecimal(Linha["NFeItemIssqnBaseCalculo"]);
                            nfeItensInfo.NFeItemIssqnPercentual = Convert.ToDecimal(Linha["NFeItemIssqnPercentual"]);
                            nfeItensInfo.NFeItemIssqnValor = Convert.ToDecimal(Linha["NFeItemIssqnValor"]);
                            nfeItensInfo.NFeItemValorAproximadoTributosFederal = Convert.ToDecimal(Linha["NFeItemValorAproximadoTributosFederal"]);
                            nfeItensInfo.NFeItemValorAproximadoTributosEstadual = Convert.ToDecimal(Linha["NFeItemValorAproximadoTributosEstadual"]);
                            nfeItensInfo.NFeItemValorAproximadoTributosMunicipal = Convert.ToDecimal(Linha["NFeItemValorAproximadoTributosMunicipal"]);
                            nfeItensInfo.NFeItemValorFrete = Convert.ToDecimal(Linha["NFeItemValorFrete"]);
                            nfeItensInfo.NFeItemValorSeguro = Convert.ToDecimal(Linha["NFeItemValorSeguro"]);
                            nfeItensInfo.NFeItemValorDesconto = Convert.ToDecimal(Linha["NFeItemValorDesconto"]);
                            nfeItensInfo.NFeItemValorOutrasDespesas = Convert.ToDecimal(Linha["NFeItemValorOutrasDespesas"]);
                            nfeItensInfo.NFeItemPeso = Convert.ToDecimal(Linha["NFeItemPeso"]);
                            // Convert.ToBoolean reads a bool column as is and treats a numeric
                            // value as true when it is non-zero.
                            nfeItensInfo.NFeItemTemIcmsDestino = Convert.ToBoolean(Linha["NFeItemTemIcmsDestino"]);
                            nfeItensInfo.NFeItemBaseCalculoUFDestinatario = Convert.ToDecimal(Linha["NFeItemBaseCalculoUFDestinatario"]);
                            nfeItensInfo.NFeItemAliquotaInterestadual = Convert.ToDecimal(Linha["NFeItemAliquotaInterestadual"]);
                            nfeItensInfo.NFeItemAliquotaInterna = Convert.ToDecimal(Linha["NFeItemAliquotaInterna"]);
                            nfeItensInfo.NFeItemPercentualPartilha = Convert.ToDecimal(Linha["NFeItemPercentualPartilha"]);
                            nfeItensInfo.NFeItemPercentualFCP = Convert.ToDecimal(Linha["NFeItemPercentualFCP"]);
                            nfeItensInfo.NFeItemValorFCP = Convert.ToDecimal(Linha["NFeItemValorFCP"]);
                            nfeItensInfo.NFeItemValorICMSDestinatario = Convert.ToDecimal(Linha["NFeItemValorICMSDestinatario"]);
                            nfeItensInfo.NFeItemValorICMSRemetetente = Convert.ToDecimal(Linha["NFeItemValorICMSRemetetente"]);


                            // Each item insert runs whatever the previous insert returned, so the
                            // loop always goes through all source rows.
                            _objNFeItensControl.Inserir(nfeItensInfo);

                        }

                        // Reports the typed source number and the new one. For example, copying 15
                        // when PesquisarNumero returned 42 says 15 was copied to 42, and then the
                        // form closes.
                        System.Windows.Forms.MessageBox.Show(string.Format("NF-e de número {0} foi copiado para NF-e número {1} com sucesso!", txtNumeroNFe.Text, nfeInfo.NFeNumero), "Informação do sistema", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        Close();
                    }
                }
                else
                {
                    // The environment is named from the configuration value: "2" shows Homologação
                    // and any other value Produção, the same rule the title uses at load.
                    MessageBox.Show(string.Format("NF-e número {0} para o ambiente de {1} não foi encontrada!", txtNumeroNFe.Text, FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"].ToString().Equals("2") ? "Homologação" : "Produção"), "Informação do sistema", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    txtNumeroNFe.Focus();
                }
            }
        }

        /// <summary>
        /// Opens the client or supplier management form as a modal dialog and reads its public code
        /// and name fields after it closes. Whatever those fields hold at that point becomes the
        /// recipient, and a code of 0 leaves the detail boxes empty.
        /// </summary>
        private void btnPesquisarDestinatario_Click(object sender, EventArgs e)
        {
            if (rbtCliente.Checked)
            {
                Cadastros.FrmGerenciamentoClientes frmGerenciamentoCliente = new Cadastros.FrmGerenciamentoClientes(true);
                frmGerenciamentoCliente.ShowDialog();
                this.destinatarioID = frmGerenciamentoCliente._clienteID;
                this.txtDestinatario.Text = frmGerenciamentoCliente._clienteNome;
            }
            else
            {
                Cadastros.FrmGerenciamentoFornecedores frmGerenciamentoCliente = new Cadastros.FrmGerenciamentoFornecedores(true);
                frmGerenciamentoCliente.ShowDialog();
                this.destinatarioID = frmGerenciamentoCliente._fornecedorID;
                this.txtDestinatario.Text = frmGerenciamentoCliente._fornecedorNome;
            }
            // Runs after both branches so the detail boxes always match the code just read. Focus
            // then moves to the save button, so Enter or F7 can finish the copy.
            CarregarDadosDestinatarios();

            btnSalvar.Focus();
        }

        /// <summary>
        /// Clears the seven detail boxes first, so a code of 0 or a new choice never shows the
        /// previous recipient's data. It then fills them from the first row of the lookup for the
        /// checked type. The lookup must return at least one row, because Rows[0] is read without a
        /// check.
        /// </summary>
        private void CarregarDadosDestinatarios()
        {
            txtDestinatarioCnpjCpf.Clear();
            txtDestinatarioIERG.Clear();
            txtDestinatarioEndereco.Clear();
            txtDestinatarioNumero.Clear();
            txtDestinatarioBairro.Clear();
            txtDestinatarioCEP.Clear();
            txtDestinatarioCidade.Clear();

            if (destinatarioID > 0)
            {
                dtDestinatario = new DataTable();

                if (rbtCliente.Checked)
                {
                    // Client and supplier tables use different column prefixes, so each branch
                    // maps its own columns onto the same seven boxes.
                    dtDestinatario = _objClientesControl.PesquisarClientePorCodigo(destinatarioID);
                    txtDestinatarioCnpjCpf.Text = dtDestinatario.Rows[0]["ClienteCPFCNPJ"].ToString();
                    txtDestinatarioIERG.Text = dtDestinatario.Rows[0]["ClienteRGIE"].ToString();
                    txtDestinatarioEndereco.Text = dtDestinatario.Rows[0]["ClienteEndereco"].ToString();
                    txtDestinatarioNumero.Text = dtDestinatario.Rows[0]["ClienteNumero"].ToString();
                    txtDestinatarioBairro.Text = dtDestinatario.Rows[0]["ClienteBairro"].ToString();
                    txtDestinatarioCEP.Text = dtDestinatario.Rows[0]["ClienteCep"].ToString();
                    txtDestinatarioCidade.Text = dtDestinatario.Rows[0]["ClienteCidade"].ToString();
                }
                else if (rbtFornecedor.Checked)
                {
                    dtDestinatario = _objFornecedoresControl.PesquisarFornecedorPorCodigo(destinatarioID);
                    txtDestinatarioCnpjCpf.Text = dtDestinatario.Rows[0]["FornecedorCPFCNPJ"].ToString();
                    txtDestinatarioIERG.Text = dtDestinatario.Rows[0]["FornecedorRGIE"].ToString();
                    txtDestinatarioEndereco.Text = dtDestinatario.Rows[0]["FornecedorEndereco"].ToString();
                    txtDestinatarioNumero.Text = dtDestinatario.Rows[0]["FornecedorNumero"].ToString();
                    txtDestinatarioBairro.Text = dtDestinatario.Rows[0]["FornecedorBairro"].ToString();
                    txtDestinatarioCEP.Text = dtDestinatario.Rows[0]["FornecedorCep"].ToString();
                    txtDestinatarioCidade.Text = dtDestinatario.Rows[0]["FornecedorCidade"].ToString();
                }

            }
        }

        /// <summary>
        /// CheckedChanged fires both when this button becomes checked and when it becomes
        /// unchecked, so a switch of type runs both handlers. Each one clears the same state.
        /// Unlike CarregarDadosDestinatarios, this handler also clears the recipient name box.
        /// </summary>
        private void rbtCliente_CheckedChanged(object sender, EventArgs e)
        {
            destinatarioID = 0;
            txtDestinatario.Clear();

            txtDestinatarioCnpjCpf.Clear();
            txtDestinatarioIERG.Clear();
            txtDestinatarioEndereco.Clear();
            txtDestinatarioNumero.Clear();
            txtDestinatarioBairro.Clear();
            txtDestinatarioCEP.Clear();
            txtDestinatarioCidade.Clear();
        }

        /// <summary>
        /// This is the same reset as for the client button; because both handlers do it, the state
        /// is cleared whichever handler runs first.
        /// </summary>
        private void rbtFornecedor_CheckedChanged(object sender, EventArgs e)
        {
            destinatarioID = 0;
            txtDestinatario.Clear();

            txtDestinatarioCnpjCpf.Clear();
            txtDestinatarioIERG.Clear();
            txtDestinatarioEndereco.Clear();
            txtDestinatarioNumero.Clear();
            txtDestinatarioBairro.Clear();
            txtDestinatarioCEP.Clear();
            txtDestinatarioCidade.Clear();
        }

        /// <summary>
        /// Appends the environment to the title at load. For example, a configured value of "2"
        /// gives "Copiar NF-e  -  Ambiente: Homologação", and any other value shows Produção.
        /// </summary>
        private void FrmCopiarNFe_Load(object sender, EventArgs e)
        {
            this.Text = this.Text + "  -  " + "Ambiente: " + (FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"].ToString().Equals("2") ? "Homologação" : "Produção");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs in every case, so the form's handle and child controls are
            // released even when components is null.
            base.Dispose(disposing);
        }



        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCopiarNFe));
            this.label6 = new System.Windows.Forms.Label();
            this.groupDestinatario = new System.Windows.Forms.GroupBox();
            this.txtDestinatarioCidade = new AlbeLix.Componentes.TextBoxNorriVio();
            this.txtDestinatarioCEP = new AlbeLix.Componentes.TextBoxNorriVio();
            this.txtDestinatarioBairro = new AlbeLix.Componentes.TextBoxNorriVio();
            this.txtDestinatarioNumero = new AlbeLix.Componentes.TextBoxNorriVio();
            this.txtDestinatarioEndereco = new AlbeLix.Componentes.TextBoxNorriVio();
            this.label9 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.txtDestinatarioIERG = new AlbeLix.Componentes.TextBoxNorriVio();
            this.label8 = new System.Windows.Forms.Label();
            this.txtDestinatarioCnpjCpf = new AlbeLix.Componentes.TextBoxNorriVio();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDestinatario = new AlbeLix.Componentes.TextBoxNorriVio();
            this.btnPesquisarDestinatario = new System.Windows.Forms.Button();
            this.rbtCliente = new System.Windows.Forms.RadioButton();
            this.rbtFornecedor = new System.Windows.Forms.RadioButton();
            this.dtpDataSaida = new AlbeLix.Componentes.DateTimePickerNorriVio();
            this.dtpDataEmissao = new AlbeLix.Componentes.DateTimePickerNorriVio();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnSalvar = new System.Windows.Forms.Button();
            this.txtNumeroNFe = new AlbeLix.Componentes.NumericTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupDestinatario.SuspendLayout();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(9, 295);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(568, 33);
            this.label6.TabIndex = 191;
            this.label6.Text = "Importante: Será gerada uma nova NF-e com os dados principais e os itens da NF-e " +
    "informada acima!";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupDestinatario
            // 
            this.groupDestinatario.Controls.Add(this.txtDestinatarioCidade);
            this.groupDestinatario.Controls.Add(this.txtDestinatarioCEP);
            this.groupDestinatario.Controls.Add(this.txtDestinatarioBairro);
            this.groupDestinatario.Controls.Add(this.txtDestinatarioNumero);
            this.groupDestinatario.Controls.Add(this.txtDestinatarioEndereco);
            this.groupDestinatario.Controls.Add(this.label9);
            this.groupDestinatario.Controls.Add(this.label74);
            this.groupDestinatario.Controls.Add(this.label75);
            this.groupDestinatario.Controls.Add(this.label76);
            this.groupDestinatario.Controls.Add(this.label77);
            this.groupDestinatario.Controls.Add(this.txtDestinatarioIERG);
            this.groupDestinatario.Controls.Add(this.label8);
            this.groupDestinatario.Controls.Add(this.txtDestinatarioCnpjCpf);
            this.groupDestinatario.Controls.Add(this.label4);
            this.groupDestinatario.Controls.Add(this.txtDestinatario);
            this.groupDestinatario.Controls.Add(this.btnPesquisarDestinatario);
            this.groupDestinatario.Controls.Add(this.rbtCliente);
            this.groupDestinatario.Controls.Add(this.rbtFornecedor);
            this.groupDestinatario.ForeColor = System.Drawing.Color.Blue;
            this.groupDestinatario.Location = new System.Drawing.Point(12, 62);
            this.groupDestinatario.Name = "groupDestinatario";
            this.groupDestinatario.Size = new System.Drawing.Size(565, 184);
            this.groupDestinatario.TabIndex = 1;
            this.groupDestinatario.TabStop = false;
            this.groupDestinatario.Text = "Destinatário";
            // 
            // txtDestinatarioCidade
            // 
            this.txtDestinatarioCidade.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDestinatarioCidade.Enabled = false;
            this.txtDestinatarioCidade.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDestinatarioCidade.Location = new System.Drawing.Point(93, 106);
            this.txtDestinatarioCidade.Name = "txtDestinatarioCidade";
            this.txtDestinatarioCidade.Size = new System.Drawing.Size(463, 21);
            this.txtDestinatarioCidade.TabIndex = 7;
            // 
            // txtDestinatarioCEP
            // 
            this.txtDestinatarioCEP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDestinatarioCEP.Enabled = false;
            this.txtDestinatarioCEP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDestinatarioCEP.Location = new System.Drawing.Point(5, 106);
            this.txtDestinatarioCEP.Name = "txtDestinatarioCEP";
            this.txtDestinatarioCEP.Size = new System.Drawing.Size(82, 21);
            this.txtDestinatarioCEP.TabIndex = 6;
            // 
            // txtDestinatarioBairro
            // 
            this.txtDestinatarioBairro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDestinatarioBairro.Enabled = false;
            this.txtDestinatarioBairro.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDestinatarioBairro.Location = new System.Drawing.Point(321, 67);
            this.txtDestinatarioBairro.Name = "txtDestinatarioBairro";
            this.txtDestinatarioBairro.Size = new System.Drawing.Size(235, 21);
            this.txtDestinatarioBairro.TabIndex = 5;
            // 
            // txtDestinatarioNumero
            // 
            this.txtDestinatarioNumero.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDestinatarioNumero.Enabled = false;
            this.txtDestinatarioNumero.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDestinatarioNumero.Location = new System.Drawing.Point(266, 67);
            this.txtDestinatarioNumero.Name = "txtDestinatarioNumero";
            this.txtDestinatarioNumero.Size = new System.Drawing.Size(49, 21);
            this.txtDestinatarioNumero.TabIndex = 217;
            // 
            // txtDestinatarioEndereco
            // 
            this.txtDestinatarioEndereco.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDestinatarioEndereco.Enabled = false;
            this.txtDestinatarioEndereco.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDestinatarioEndereco.Location = new System.Drawing.Point(5, 67);
            this.txtDestinatarioEndereco.Name = "txtDestinatarioEndereco";
            this.txtDestinatarioEndereco.Size = new System.Drawing.Size(255, 21);
            this.txtDestinatarioEndereco.TabIndex = 4;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(2, 91);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(26, 13);
            this.label9.TabIndex = 215;
            this.label9.Text = "Cep";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.BackColor = System.Drawing.Color.Transparent;
            this.label74.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label74.ForeColor = System.Drawing.Color.Black;
            this.label74.Location = new System.Drawing.Point(91, 91);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(40, 13);
            this.label74.TabIndex = 214;
            this.label74.Text = "Cidade";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.BackColor = System.Drawing.Color.Transparent;
            this.label75.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label75.ForeColor = System.Drawing.Color.Black;
            this.label75.Location = new System.Drawing.Point(318, 52);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(35, 13);
            this.label75.TabIndex = 213;
            this.label75.Text = "Bairro";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.BackColor = System.Drawing.Color.Transparent;
            this.label76.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label76.ForeColor = System.Drawing.Color.Black;
            this.label76.Location = new System.Drawing.Point(263, 52);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(44, 13);
            this.label76.TabIndex = 212;
            this.label76.Text = "Numero";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.BackColor = System.Drawing.Color.Transparent;
            this.label77.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label77.ForeColor = System.Drawing.Color.Black;
            this.label77.Location = new System.Drawing.Point(4, 52);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(52, 13);
            this.label77.TabIndex = 211;
            this.label77.Text = "Endereço";
            // 
            // txtDestinatarioIERG
            // 
            this.txtDestinatarioIERG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDestinatarioIERG.Enabled = false;
            this.txtDestinatarioIERG.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDestinatarioIERG.Location = new System.Drawing.Point(136, 146);
            this.txtDestinatarioIERG.Name = "txtDestinatarioIERG";
            this.txtDestinatarioIERG.Size = new System.Drawing.Size(144, 21);
            this.txtDestinatarioIERG.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(133, 132);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(115, 13);
            this.label8.TabIndex = 156;
            this.label8.Text = "Inscrição estadual / RG";
            // 
            // txtDestinatarioCnpjCpf
            // 
            this.txtDestinatarioCnpjCpf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDestinatarioCnpjCpf.Enabled = false;
            this.txtDestinatarioCnpjCpf.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDestinatarioCnpjCpf.Location = new System.Drawing.Point(4, 146);
            this.txtDestinatarioCnpjCpf.Name = "txtDestinatarioCnpjCpf";
            this.txtDestinatarioCnpjCpf.Size = new System.Drawing.Size(124, 21);
            this.txtDestinatarioCnpjCpf.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(2, 130);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 154;
            this.label4.Text = "CNPJ / CPF";
            // 
            // txtDestinatario
            // 
            this.txtDestinatario.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDestinatario.Enabled = false;
            this.txtDestinatario.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDestinatario.Location = new System.Drawing.Point(6, 30);
            this.txtDestinatario.Name = "txtDestinatario";
            this.txtDestinatario.Size = new System.Drawing.Size(514, 21);
            this.txtDestinatario.TabIndex = 0;
            // 
            // btnPesquisarDestinatario
            // 
            this.btnPesquisarDestinatario.BackColor = System.Drawing.Color.Transparent;
            this.btnPesquisarDestinatario.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPesquisarDestinatario.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnPesquisarDestinatario.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPesquisarDestinatario.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPesquisarDestinatario.Image = ((System.Drawing.Image)(resources.GetObject("btnPesquisarDestinatario.Image")));
            this.btnPesquisarDestinatario.Location = new System.Drawing.Point(525, 26);
            this.btnPesquisarDestinatario.Name = "btnPesquisarDestinatario";
            this.btnPesquisarDestinatario.Size = new System.Drawing.Size(31, 27);
            this.btnPesquisarDestinatario.TabIndex = 0;
            this.btnPesquisarDestinatario.UseVisualStyleBackColor = false;
            this.btnPesquisarDestinatario.Click += new System.EventHandler(this.btnPesquisarDestinatario_Click);
            // 
            // rbtCliente
            // 
            this.rbtCliente.AutoSize = true;
            this.rbtCliente.Checked = true;
            this.rbtCliente.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtCliente.ForeColor = System.Drawing.Color.Black;
            this.rbtCliente.Location = new System.Drawing.Point(5, 14);
            this.rbtCliente.Name = "rbtCliente";
            this.rbtCliente.Size = new System.Drawing.Size(52, 15);
            this.rbtCliente.TabIndex = 152;
            this.rbtCliente.TabStop = true;
            this.rbtCliente.Text = "Cliente";
            this.rbtCliente.UseVisualStyleBackColor = true;
            this.rbtCliente.CheckedChanged += new System.EventHandler(this.rbtCliente_CheckedChanged);
            // 
            // rbtFornecedor
            // 
            this.rbtFornecedor.AutoSize = true;
            this.rbtFornecedor.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtFornecedor.ForeColor = System.Drawing.Color.Black;
            this.rbtFornecedor.Location = new System.Drawing.Point(69, 14);
            this.rbtFornecedor.Name = "rbtFornecedor";
            this.rbtFornecedor.Size = new System.Drawing.Size(69, 15);
            this.rbtFornecedor.TabIndex = 153;
            this.rbtFornecedor.Text = "Fornecedor";
            this.rbtFornecedor.UseVisualStyleBackColor = true;
            this.rbtFornecedor.CheckedChanged += new System.EventHandler(this.rbtFornecedor_CheckedChanged);
            // 
            // dtpDataSaida
            // 
            this.dtpDataSaida.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDataSaida.Location = new System.Drawing.Point(260, 25);
            this.dtpDataSaida.Name = "dtpDataSaida";
            this.dtpDataSaida.Size = new System.Drawing.Size(94, 21);
            this.dtpDataSaida.TabIndex = 277;
            // 
            // dtpDataEmissao
            // 
            this.dtpDataEmissao.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDataEmissao.Location = new System.Drawing.Point(147, 25);
            this.dtpDataEmissao.Name = "dtpDataEmissao";
            this.dtpDataEmissao.Size = new System.Drawing.Size(93, 21);
            this.dtpDataEmissao.TabIndex = 276;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(146, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 279;
            this.label1.Text = "Emissão";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(258, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 13);
            this.label5.TabIndex = 278;
            this.label5.Text = "Saida";
            // 
            // btnSalvar
            // 
            this.btnSalvar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSalvar.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvar.Image")));
            this.btnSalvar.Location = new System.Drawing.Point(237, 263);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(128, 29);
            this.btnSalvar.TabIndex = 2;
            this.btnSalvar.Text = "Copiar [ F7 ]";
            this.btnSalvar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSalvar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSalvar.UseVisualStyleBackColor = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // txtNumeroNFe
            // 
            this.txtNumeroNFe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNumeroNFe.Location = new System.Drawing.Point(12, 25);
            this.txtNumeroNFe.Name = "txtNumeroNFe";
            this.txtNumeroNFe.Size = new System.Drawing.Size(100, 21);
            this.txtNumeroNFe.TabIndex = 0;
            this.txtNumeroNFe.Text = "0";
            this.txtNumeroNFe.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNumeroNFe.ValorInteiro = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(10, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 273;
            this.label3.Text = "N° NF-e";
            // 
            // FrmCopiarNFe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(588, 326);
            this.Controls.Add(this.groupDestinatario);
            this.Controls.Add(this.dtpDataSaida);
            this.Controls.Add(this.dtpDataEmissao);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.txtNumeroNFe);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label6);
            this.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmCopiarNFe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Copiar NF-e";
            this.Load += new System.EventHandler(this.FrmCopiarNFe_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCopiarNFe_KeyDown);
            this.groupDestinatario.ResumeLayout(false);
            this.groupDestinatario.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
