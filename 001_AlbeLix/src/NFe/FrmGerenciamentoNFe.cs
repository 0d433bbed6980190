/*
 * Lists NF-e records matching a number, a client or supplier, a date range and a situation, and
 * offers actions on the selected one. A filter click reads the filter boxes on the form's thread
 * and hands them to a background worker. The worker replaces dtNFe through the control object. The
 * completed handler then binds dtNFe to the grid, sums the totals, and calls PintarGrade to write
 * a Situacao label and a colour for each row. After that it re-runs the button handlers, which
 * enable cancel and CC-e only for rows labelled "Autorizada". The options combo runs DANFE and
 * CC-e viewing or e-mailing for the current row, then resets itself to index 0.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace AlbeLix.NFe
{
    public partial class FrmGerenciamentoNFe : Form
    {
        #region Declarações
        //dados
        BindingSource bs;
        /// <summary>
        /// Replaced by the worker on each load and then bound to the grid. PintarGrade writes into
        /// it by grid row index, which lines up only while the grid shows the table's rows in their
        /// stored order.
        /// </summary>
        DataTable dtNFe = new DataTable();

        //controls
        MelviRo.Classes.nfeControl _objNfeControl = new MelviRo.Classes.nfeControl();
        /// <summary>
        /// Sends the DANFE-XML and CC-e e-mails from options 2 and 4 of the options combo.
        /// </summary>
        AlbeLix.Classes.NFe_Padrao _objNfePadrao = new AlbeLix.Classes.NFe_Padrao();
        /// <summary>
        /// Looks up a note's correction letter for options 3 and 4. A null result is treated as no
        /// letter.
        /// </summary>
        MelviRo.Classes.nfeCartaCorrecaoControl _objNfeCartaCorrecaoControl = new MelviRo.Classes.nfeCartaCorrecaoControl();

        //variaveis
        int _situacao = 0;
        /// <summary>
        /// Zero means no client or supplier filter. btnPesquisaCliente_Click sets it, and the
        /// worker reads it, passing it in the client or the supplier slot depending on which box is
        /// checked.
        /// </summary>
        int DestinoID = 0;
        /// <summary>
        /// Read once, when the form is built, from the first row of FrmPrincipal.dtEmpresaLogada.
        /// If that table has no rows, Rows[0] throws and the form cannot be created.
        /// </summary>
        int varEmpresaLogada = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
        #endregion

        #region Metodos e Funcoes

        //contrutor
        public FrmGerenciamentoNFe()
        {
            // Must run first, because the combos and the icon set below only exist once it has
            // run.
            InitializeComponent();

            //icone
            if (System.IO.File.Exists(Application.StartupPath + "\\integra.png") == true)
            {
                // The choice depends only on whether integra.png exists beside the executable. The
                // embedded resource is used in both cases; the file itself is not read.
                this.Icon = global::AlbeLix.Properties.Resources.integra;
            }
            else
            {
                this.Icon = global::AlbeLix.Properties.Resources.play_favicon;
            }

            // The chained assignment sets both combos to index 0. Moving cbbOpcoes off -1 raises
            // its SelectedIndexChanged handler, which does nothing because the grid has no rows
            // yet.
            cbbSituacao.SelectedIndex = cbbOpcoes.SelectedIndex = 0;
        }

        //evento que verifica marcada/desmarcada a opção de pesquisar por cliente
        private void rbtCliente_CheckedChanged(object sender, EventArgs e)
        {
            // The two boxes behave as a radio pair. Unchecking Cliente makes this line check
            // Fornecedor. The Fornecedor handler then sets Cliente to false again, which is no
            // change, so no further event fires. As a result, exactly one box stays checked.
            rbtFornecedor.Checked = !rbtCliente.Checked;
            DestinoID = 0; // this handler runs on every switch, so a picked client/supplier ID is not reused for the other kind
            // The text is reset only when this box ends checked. When it ends unchecked, the
            // Fornecedor handler resets the text instead.
            if (rbtCliente.Checked == true)
                txtDestino.Text = " TODOS";
        }

        //evento que verifica marcada/desmarcada a opção pesquisa por fornecedor
        private void rbtFornecedor_CheckedChanged(object sender, EventArgs e)
        {
            // DestinoID is not cleared here. This line always flips rbtCliente, so
            // rbtCliente_CheckedChanged runs as well and clears it there.
            rbtCliente.Checked = !rbtFornecedor.Checked;
            if (rbtFornecedor.Checked == true)
                txtDestino.Text = " TODOS";
        }

        //botao que abre formulario de cadastro de nova nota 
        private void btnNovaNFe_Click(object sender, EventArgs e)
        {
            // Opened modelessly with Show, so this list is not reloaded when the new note form
            // closes.
            NFe.FrmNFe tela = new FrmNFe();
            tela.Show();
        }

        //botao responsavel por realizar a pesquisa/filtro das NFe's 
        private void btnFiltrar_Click(object sender, EventArgs e)
        {
            // A single line shows the loading image and hides the filter button, so the filter
            // cannot be clicked again while a load runs. RunWorkerCompleted reverses both.
            btnFiltrar.Visible = !(imgLoad.Visible = true);
            // The code is the first character of the item text: "3 - Cancelada" gives 3 and "0 -
            // Todas" gives 0. The combo is a DropDownList, so the text is always one of its six
            // items. The worker reads this field.
            _situacao = Convert.ToInt32(cbbSituacao.Text.Substring(0, 1));
            // If a load is already running, the click is ignored. The hidden button normally
            // prevents that. The filter boxes are read here, on the form's thread, and handed to
            // the worker.
            if (!threadCarregarNfe.IsBusy)
                threadCarregarNfe.RunWorkerAsync(new object[] { txtNumeroNFe.Text, rbtCliente.Checked, rbtFornecedor.Checked, dtpDataInicial.Value, dtpDataFinal.Value });
        }

        //executa a thread que carregar a lista de NFe's 
        private void threadCarregarNfe_DoWork(object sender, DoWorkEventArgs e)
        {
            dtNFe = new DataTable();
            // Element order is number text, client checked, supplier checked, start date, end
            // date. It matches the array built in btnFiltrar_Click.
            object[] filtro = (object[])e.Argument;
            // Empty number text becomes 0. DestinoID goes only into the slot of the checked box,
            // and the other slot gets 0: with client 12 selected and Cliente checked, the call
            // receives 12 then 0. Non-numeric number text makes Convert.ToInt32 throw, and that
            // exception reaches RunWorkerCompleted as e.Error.
            dtNFe = _objNfeControl.PesquisarNFeDataSourceNova(!String.IsNullOrEmpty((string)filtro[0]) == true ?
            Convert.ToInt32(filtro[0]) : 0, (bool)filtro[1] == true ? DestinoID : 0, (bool)filtro[2] == true ? DestinoID : 0,
            (DateTime)filtro[3], (DateTime)filtro[4], _situacao,
            Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"]), varEmpresaLogada);
        }

        //evento do termino da thread, 
        private void threadCarregarNfe_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Any exception thrown in DoWork arrives here. The filter button is restored before
            // the message appears, so the user can search again.
            if (e.Error != null)
            {
                btnFiltrar.Visible = !(imgLoad.Visible = false);
                MessageBox.Show("Erro ao carregar as NF-e: " + e.Error.Message, "Erro do sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The table is assigned only after a successful load. On an error the previous grid
            // contents stay in place.
            gridNFe.DataSource = dtNFe;
            //recupera o valor total do financeiro 
            object s = dtNFe.Compute("SUM(NFeTotalGeral)", string.Empty);
            // Compute returns DBNull when the table is empty or every total is null. DBNull's text
            // is empty, so the label falls back to "0,00"; a sum of 1234.5 shows as "1.234,50"
            // under a Brazilian culture.
            lblTotal.Text = string.IsNullOrEmpty(s.ToString()) == true ? "0,00" : Convert.ToDecimal(s).ToString("N2");
            //mostra o total de registros encontrados
            lblResultadosEncontrado.Text = dtNFe.Rows.Count.ToString("N0") + " RESULTADOS ENCONTRADOS";

            // Brings the filter button back and hides the loading image before the rows are
            // painted.
            btnFiltrar.Visible = !(imgLoad.Visible = false);
            //verificar a cor na linha
            PintarGrade();

            // Mono's grid raises no RowsAdded for bound rows, so the row count enables the buttons here.
            gridNFe_RowsAdded(sender, null);
            // Must run after PintarGrade, so that the Situacao cells already hold labels like
            // "Autorizada". Both this call and the RowsAdded call pass arguments the handlers
            // never read.
            gridNFe_SelectionChanged(sender, e);
        }

        //botao que realiza a pesquisa de cliente ou fornecedores 
        private void btnPesquisaCliente_Click(object sender, EventArgs e)
        {
            // Only the Cliente box is tested. The two boxes are kept opposite, so the else branch
            // means supplier.
            if (rbtCliente.Checked == true)
            {
                //exibi todos os clientes 
                AlbeLix.Cadastros.FrmGerenciamentoClientes frm = new Cadastros.FrmGerenciamentoClientes(true);
                frm.ShowInTaskbar = false;
                frm.ShowDialog();
                frm.Dispose();
                if (!String.IsNullOrEmpty(frm._clienteNome))
                {
                    DestinoID = frm._clienteID;
                    txtDestino.Text = frm._clienteNome;
                }
                else
                {
                    DestinoID = 0;
                    txtDestino.Text = " TODOS";
                }
            }
            else
            {
                //exibe todos os fornecedores 
                AlbeLix.Cadastros.FrmGerenciamentoFornecedores frm = new Cadastros.FrmGerenciamentoFornecedores(true);
                frm.ShowInTaskbar = false;
                frm.ShowDialog();
                frm.Dispose();
                if (!String.IsNullOrEmpty(frm._fornecedorNome))
                {
                    DestinoID = frm._fornecedorID;
                    txtDestino.Text = frm._fornecedorNome;
                }
                else
                {
                    DestinoID = 0;
                    txtDestino.Text = " TODOS";
                }
            }
            // After a pick, focus moves on to the situation filter.
            cbbSituacao.Focus();
        }

        //evento load do formulario 
        private void FrmGerenciamentoNFe_Load(object sender, EventArgs e)
        {
            // An environment value of 1 shows "Produção"; any other value shows "Homologação".
            this.Text = "Gerenciamento das NFe's    |   Ambiente: " + (Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"]).Equals(1) == true ? "Produção" : "Homologação");
        }

        //evento keydown do formulario 
        private void FrmGerenciamentoNFe_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape reaches this handler even when a child
            // control has focus. Escape is the only key handled here.
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        //evento que controla a visibilidade do botão de cancelar na grid de nota 
        private void gridNFe_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Enables the three buttons whenever the grid has any row. SelectionChanged then
            // narrows cancel and CC-e to authorized rows, so it has to run after this.
            btnCancelarNFe.Enabled = btnConsultarNFe.Enabled = btnEmitirCCe.Enabled = gridNFe.Rows.Count > 0;
        }

        //evento que controla a visibilidade do botão de cancelar na grid de nota 
        private void gridNFe_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Applies the same row-count rule when rows are removed. An empty grid disables all
            // three buttons.
            btnCancelarNFe.Enabled = btnConsultarNFe.Enabled = btnEmitirCCe.Enabled = gridNFe.Rows.Count > 0;
        }

        //botao que realiza a consulta de nota
        private void btnConsultarNFe_Click(object sender, EventArgs e)
        {
            // The note number comes from the current row's NFeNumero cell. The button is enabled
            // only when rows exist.
            FrmAcoesNFe tela = new FrmAcoesNFe(Convert.ToInt32(gridNFe.Rows[gridNFe.CurrentRow.Index].Cells["NFeNumero"].Value),
                                               "Consultar");
            tela.ShowInTaskbar = false;
            tela.ShowDialog();
            tela.Dispose();
            // Reloads the list with the current filters, so a status changed in the dialog shows
            // up.
            btnFiltrar_Click(sender, e);
        }

        //botao que realiza o cancelamento da nota
        private void btnCancelarNFe_Click(object sender, EventArgs e)
        {
            // The user confirms first and is asked for the reason only after answering Yes.
            if (DialogResult.Yes == MessageBox.Show("Deseja realmente cancelar essa NF-e?", "Informação do sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                //solicita o motivo do cancelamento
                FrmGetMotivo frm = new FrmGetMotivo();
                frm.ShowInTaskbar = false;
                frm.ShowDialog();
                frm.Dispose();
                // A null or empty reason is treated as the user giving up, and nothing further
                // happens.
                if (!String.IsNullOrEmpty(frm._MotivoCancelamento))
                {
                    // A reason of 14 characters stops here with a message, and no cancellation
                    // form opens.
                    if (frm._MotivoCancelamento.Length < 15)
                    {
                        MessageBox.Show("Motivo do cancelamento deve ter no minimo 15 caracteres!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    FrmAcoesNFe tela = new FrmAcoesNFe(Convert.ToInt32(gridNFe.Rows[gridNFe.CurrentRow.Index].Cells["NFeNumero"].Value),
                                                       "Cancelar");
                    tela.ShowInTaskbar = false;
                    // The reason is set before ShowDialog, so the dialog already has it when it
                    // runs.
                    tela._motivoCancelamento = frm._MotivoCancelamento;
                    tela.ShowDialog();
                    tela.Dispose();
                    btnFiltrar_Click(sender, e);
                }
            }
        }

        //pinta as linhas da grid
        void PintarGrade()
        {
            // The empty catch ends painting quietly on any exception, such as a null cell value or
            // a missing column. Rows after that point keep no colour and no label.
            try
            {
                // These table columns may arrive read-only. They are unlocked so the loop can
                // write labels and protocols into them.
                dtNFe.Columns["Situacao"].ReadOnly = false;
                dtNFe.Columns["NFeProtolocoAutorizacao"].ReadOnly = false;
                dtNFe.Columns["NFeDataHoraAutorizacao"].ReadOnly = false;

                foreach (DataGridViewRow i in gridNFe.Rows)
                {
                    // A row with no authorization, inutilização or denial protocol becomes "Sem
                    // Autorização" and is painted yellow. Other rows are tested in order: denied,
                    // then inutilizada, then cancelled, then authorized. For example, a row with
                    // both an authorization and a cancellation protocol becomes "Cancelada".
                    if (string.IsNullOrEmpty(i.Cells["NFeProtolocoAutorizacao"].Value.ToString()) &&
                        string.IsNullOrEmpty(i.Cells["NFeProtocoloInutilizacao"].Value.ToString()) &&
                        string.IsNullOrEmpty(i.Cells["NFeProtocoloDenegada"].Value.ToString()))
                    {
                        // Writes go to the table row at the grid index, and the bound grid cells
                        // show the new values.
                        dtNFe.Rows[i.Index]["NFeProtolocoAutorizacao"] = string.Empty;
                        // Convert.ToDateTime(null) returns DateTime.MinValue, so the date cell
                        // receives that value.
                        dtNFe.Rows[i.Index]["NFeDataHoraAutorizacao"] = Convert.ToDateTime(null);
                        i.DefaultCellStyle.BackColor = Color.LightYellow;
                        dtNFe.Rows[i.Index]["Situacao"] = "Sem Autorização";

                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(i.Cells["NFeProtocoloDenegada"].Value.ToString()))
                        {
                            i.DefaultCellStyle.BackColor = Color.LightGray;
                            dtNFe.Rows[i.Index]["Situacao"] = "Denegada";
                            // The hidden denial protocol and time are copied into the visible
                            // Protocolo and Data e Hora columns. The time is written as text.
                            dtNFe.Rows[i.Index]["NFeProtolocoAutorizacao"] = dtNFe.Rows[i.Index]["NFeProtocoloDenegada"].ToString();
                            dtNFe.Rows[i.Index]["NFeDataHoraAutorizacao"] = dtNFe.Rows[i.Index]["NFeDataHoraDenegada"].ToString();
                        }
                        else if (!string.IsNullOrEmpty(i.Cells["NFeProtocoloInutilizacao"].Value.ToString()))
                        {
                            // An inutilizada note also shows its own protocol and time in the
                            // visible columns, and is painted orange.
                            i.DefaultCellStyle.BackColor = Color.Orange;
                            dtNFe.Rows[i.Index]["Situacao"] = "Inutilizada";
                            dtNFe.Rows[i.Index]["NFeProtolocoAutorizacao"] = dtNFe.Rows[i.Index]["NFeProtocoloInutilizacao"].ToString();
                            dtNFe.Rows[i.Index]["NFeDataHoraAutorizacao"] = dtNFe.Rows[i.Index]["NFeDataHoraInutilizacao"].ToString();

                        }
                        else if (!string.IsNullOrEmpty(i.Cells["NFeProtocoloCancelamento"].Value.ToString()))
                        {
                            // A cancelled note keeps its authorization protocol in the visible
                            // columns. Only the label and the colour change.
                            dtNFe.Rows[i.Index]["Situacao"] = "Cancelada";
                            i.DefaultCellStyle.BackColor = Color.LightCoral;
                        }
                        else if (!string.IsNullOrEmpty(i.Cells["NFeProtolocoAutorizacao"].Value.ToString()))
                        {
                            // Any row in this else branch has at least one of the three protocols
                            // tested above, so one of these four branches always applies and every
                            // row gets a label.
                            dtNFe.Rows[i.Index]["Situacao"] = "Autorizada";
                            i.DefaultCellStyle.BackColor = Color.LightGreen;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        //botao que abre a tela de emissão de carta de correcao 
        private void btnEmitirCCe_Click(object sender, EventArgs e)
        {
            // Opens the correction letter form for the current row's note. The list is not
            // reloaded afterwards.
            FrmCartaCorrecaoNFe frm = new FrmCartaCorrecaoNFe(Convert.ToInt32(gridNFe.Rows[gridNFe.CurrentRow.Index].Cells["NFeNumero"].Value));
            frm.ShowInTaskbar = false;
            frm.ShowDialog();
            frm.Dispose();
        }

        //evento que verifica a troca de posicao das rows
        private void gridNFe_SelectionChanged(object sender, EventArgs e)
        {
            // Both buttons start disabled, so they end disabled for a row that is not authorized
            // or when there is no current row. The consult button is left as the row-count
            // handlers set it.
            btnCancelarNFe.Enabled = btnEmitirCCe.Enabled = false;
            // Under Mono the grid raises this while it rebinds, with rows but no current row yet.
            if (gridNFe.Rows.Count > 0 && gridNFe.CurrentRow != null)
            {
                if (gridNFe.Rows[gridNFe.CurrentRow.Index].Cells["Situacao"].Value.ToString().Equals("Autorizada"))
                {
                    btnCancelarNFe.Enabled = btnEmitirCCe.Enabled = true;
                }
            }
        }

        /// <summary>
        /// A double-click picks option 1, which views the DANFE. The options handler resets the
        /// combo to 0 afterwards, so this always counts as an index change.
        /// </summary>
        private void gridNFe_DoubleClick(object sender, EventArgs e)
        {
            if (gridNFe.Rows.Count > 0)
            {
                cbbOpcoes.SelectedIndex = 1;
            }
        }

        //evento que mostra o documento selecionado
        private void cbbOpcoes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no rows, the selected item stays in the combo and is not reset.
            if (gridNFe.Rows.Count > 0)
            {
                try
                {
                    // Disabling the combo and repainting it at once shows it as locked while the
                    // synchronous work below runs.
                    cbbOpcoes.Enabled = false;
                    cbbOpcoes.Refresh();
                    // The indexes follow the item order set in the designer: 0 placeholder, 1 view
                    // DANFE, 2 e-mail DANFE-XML, 3 view CC-e, 4 e-mail CC-e.
                    switch (cbbOpcoes.SelectedIndex)
                    {
                        //selecione uma opção
                        case 0:
                            break;
                        //mostrar danfe
                        case 1:
                            AlbeLix.Classes.NFe_GerarDanfe objGerarDanfe = new Classes.NFe_GerarDanfe();
                            // The last argument is empty for an "Autorizada" row. Otherwise it is
                            // the label itself, for example "Cancelada".
                            objGerarDanfe.GerarDanfe(Convert.ToInt32(gridNFe.Rows[gridNFe.CurrentRow.Index].Cells["NFeNumero"].Value),
                                                     Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"]),
                                                     false, gridNFe.Rows[gridNFe.CurrentRow.Index].Cells["Situacao"].Value.Equals("Autorizada") ? "" : gridNFe.Rows[gridNFe.CurrentRow.Index].Cells["Situacao"].Value.ToString());
                            break;
                        //enviar danfe por email
                        case 2:
                            _objNfePadrao.EnviarEmail(Convert.ToInt32(gridNFe.Rows[gridNFe.CurrentRow.Index].Cells["NFeNumero"].Value),
                                                      Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"]),
                                                      "Nota Fiscal Eletrônica",
                                                      gridNFe.Rows[gridNFe.CurrentRow.Index].Cells["Situacao"].Value.Equals("Autorizada") ? "" : gridNFe.Rows[gridNFe.CurrentRow.Index].Cells["Situacao"].Value.ToString(),
                                                      false, null);
                            break;
                        //mostrar carta de correcao
                        case 3:
                            // Cancelled and inutilizada notes are refused before any lookup. A
                            // break inside the if leaves the switch, and the re-enable lines after
                            // it still run.
                            if (gridNFe.Rows[gridNFe.CurrentRow.Index].Cells["Situacao"].Value.ToString().Equals("Cancelada"))
                            {
                                MessageBox.Show("NF-e cancelada, não será possivel visualizar a carta de correção!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            }
                            else if (gridNFe.Rows[gridNFe.CurrentRow.Index].Cells["Situacao"].Value.ToString().Equals("Inutilizada"))
                            {
                                MessageBox.Show("NF-e inutilizada, não será possivel visualizar a carta de correção!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            }

                            //verifica se foi emitida alguma carta de correcao 
                            DataTable dtCCe = _objNfeCartaCorrecaoControl.PesquisarUltimaCorrecaoEmitida(Convert.ToInt32(gridNFe.Rows[gridNFe.CurrentRow.Index].Cells["NFeNumero"].Value),
                                                                                               Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"]),
                                                                                               Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));

                            // A null table means no letter was found. Otherwise the sequence
                            // number comes from row 0.
                            if (dtCCe != null)
                            {
                                AlbeLix.Classes.NFe_GerarDanfe Danfe = new Classes.NFe_GerarDanfe();
                                Danfe.GerarCCe(Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]),
                                               Convert.ToInt32(gridNFe.Rows[gridNFe.CurrentRow.Index].Cells["NFeNumero"].Value),
                                               Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"]),
                                               Convert.ToInt32(dtCCe.Rows[0]["CCeSequencia"]));
                            }
                            else
                            {
                                MessageBox.Show("Nenhuma carta de correção foi realizada para a NF-e selecionada!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            break;
                        //enviar carta de correcao por email
                        case 4:
                            // Option 4 refuses only cancelled notes. An inutilizada note goes on
                            // to the lookup.
                            if (gridNFe.Rows[gridNFe.CurrentRow.Index].Cells["Situacao"].Value.ToString().Equals("Cancelada"))
                            {
                                MessageBox.Show("NF-e cancelada, não será possivel enviar a carta de correção por e-mail!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                            }

                            //verifica se foi emitida alguma carta de correcao 
                            DataTable dtDadosCCe = _objNfeCartaCorrecaoControl.PesquisarUltimaCorrecaoEmitida(Convert.ToInt32(gridNFe.Rows[gridNFe.CurrentRow.Index].Cells["NFeNumero"].Value),
                                                                                                    Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"]),
                                                                                                    Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));

                            if (dtDadosCCe != null)
                            {
                                // The note number comes from the letter's CCeNumeroNFe, not from
                                // the grid. The situation is passed as it stands, including
                                // "Autorizada", unlike option 2. The whole letter table goes in
                                // the last argument.
                                _objNfePadrao.EnviarEmail(Convert.ToInt32(dtDadosCCe.Rows[0]["CCeNumeroNFe"]),
                                                          Convert.ToInt32(FrmPrincipal.dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"]),
                                                          "Carta de Correção da Nota Fiscal Eletrônica",
                                                          gridNFe.Rows[gridNFe.CurrentRow.Index].Cells["Situacao"].Value.ToString(),
                                                          false, dtDadosCCe);
                            }
                            else
                            {
                                MessageBox.Show("Nenhuma carta de correção foi realizada para a NF-e selecionada!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            break;
                        default:
                            break;
                    }

                    // Setting index 0 raises this handler again. That call runs case 0 and sets 0
                    // once more, which is no change, so it stops there.
                    cbbOpcoes.Enabled = true;
                    cbbOpcoes.Refresh();
                    cbbOpcoes.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                    // Any exception is shown, and the combo is restored the same way, so it never
                    // stays disabled.
                    MessageBox.Show("Erro : " + ex.Message, "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cbbOpcoes.Enabled = true;
                    cbbOpcoes.Refresh();
                    cbbOpcoes.SelectedIndex = 0;
                }
            }
        }
        #endregion
    }
}
