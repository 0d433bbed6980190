/*
 * Loads a stored NF-e into this form and builds, edits and saves its installment list. Leaving the
 * number field runs CarregarNFe. It queries the note by number, _ambienteID and the logged
 * company's code, then fills the recipient, dates, combos, transport and totals. It then rebinds
 * the item grid, recomputes totals and reloads installments through CarregarFaturas.
 * AdicionarFatura splits txtFaturaTotalGerar into monthly installments in gridFatura, which the
 * user can edit cell by cell. InserirFaturas replaces the stored installments with the grid rows,
 * keyed by the same number, environment and company as the lookup.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MelviRo.Classes;


namespace AlbeLix.NFe
{
    public partial class FrmNFe : Form
    {
        #region MÉTODOS
        /// <summary>
        /// Fills the form from the first row of the query result, or clears it when no row is
        /// found. txtNumeroNFe must hold an integer, because Convert.ToInt32 throws on other text.
        /// _salvando is set to true first and is reset to false only when a row exists.
        /// </summary>
        private void CarregarNFe()
        {
            DataTable _dtNFe = _objNFeControl.PesquisarNFe(Convert.ToInt32(txtNumeroNFe.Text), _ambienteID, Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));
            _salvando = true;
            if (_dtNFe.Rows.Count > 0)
            {
                _salvando = false;

                // The client column is tested first, so a row with both a client and a supplier id
                // loads as a client. If neither is filled, the radio buttons, _destinatarioID and
                // txtDestinatario keep their previous values.
                if (!string.IsNullOrEmpty(_dtNFe.Rows[0]["NFeClienteID"].ToString()))
                {
                    rbtCliente.Checked = true;
                    _destinatarioID = Convert.ToInt32(_dtNFe.Rows[0]["NFeClienteID"]);
                    txtDestinatario.Text = _dtNFe.Rows[0]["ClienteNomeRazaoSocial"].ToString();
                }
                else if (!string.IsNullOrEmpty(_dtNFe.Rows[0]["NFeFornecedorID"].ToString()))
                {
                    rbtFornecedor.Checked = true;
                    _destinatarioID = Convert.ToInt32(_dtNFe.Rows[0]["NFeFornecedorID"]);
                    txtDestinatario.Text = _dtNFe.Rows[0]["FornecedorNomeRazaoSocial"].ToString();
                }
               // Runs only after the radio button and _destinatarioID have been set from the
               // stored row.
               CarregarDadosDestinatarios();
                
                // Both dates must be non-null, because Convert.ToDateTime throws
                // InvalidCastException on DBNull.
                dtpDataEmissao.Value = Convert.ToDateTime(_dtNFe.Rows[0]["NFeDataEmissao"]);
                dtpDataSaida.Value = Convert.ToDateTime(_dtNFe.Rows[0]["NFeDataSaida"]);

                //Finalidade
                if (_dtNFe.Rows[0]["NFeFinalidadeEmissao"].ToString().Equals("1"))
                    cbbFinalidade.SelectedIndex = 0;
                else if (_dtNFe.Rows[0]["NFeFinalidadeEmissao"].ToString().Equals("2"))
                    cbbFinalidade.SelectedIndex = 1;
                else if (_dtNFe.Rows[0]["NFeFinalidadeEmissao"].ToString().Equals("4"))
                    cbbFinalidade.SelectedIndex = 2;
                else
                    cbbFinalidade.SelectedIndex = 0;

                //Forma de emissão
                if (_dtNFe.Rows[0]["NFeFormaEmissao"].ToString().Equals("1"))
                    cbbFormaEmissao.SelectedIndex = 0;
                else if (_dtNFe.Rows[0]["NFeFormaEmissao"].ToString().Equals("2"))
                    cbbFormaEmissao.SelectedIndex = 1;
                else if (_dtNFe.Rows[0]["NFeFormaEmissao"].ToString().Equals("3"))
                    cbbFormaEmissao.SelectedIndex = 2;
                else if (_dtNFe.Rows[0]["NFeFormaEmissao"].ToString().Equals("4"))
                    cbbFormaEmissao.SelectedIndex = 3;
                else if (_dtNFe.Rows[0]["NFeFormaEmissao"].ToString().Equals("5"))
                    cbbFormaEmissao.SelectedIndex = 4;
                else if (_dtNFe.Rows[0]["NFeFormaEmissao"].ToString().Equals("6"))
                    cbbFormaEmissao.SelectedIndex = 5;
                else if (_dtNFe.Rows[0]["NFeFormaEmissao"].ToString().Equals("7"))
                    cbbFormaEmissao.SelectedIndex = 6;

                //COMBO GRUPO DE IMPOSTOS DO TOPO DA TELA
                _grupoImpostoPrincipalID = Convert.ToInt32(_dtNFe.Rows[0]["NFeGrupoImpostoID"]);
                // The group is looked up from the stored group id before the CFOP fields and the
                // group combos are loaded.
                dtGrupoImpostoPrincipal = new DataTable();

                dtGrupoImpostoPrincipal = _objGrupoImpostosControl.PesquisarGrupoPorCodigo(_grupoImpostoPrincipalID);

                txtCFOP1.Text = _dtNFe.Rows[0]["NFeCFOP1"].ToString();
                txtDescricaoCFOP1.Text = _dtNFe.Rows[0]["DescricaoCFOP1"].ToString();

                // CFOP1 is written before CarregarGruposImpostos runs and CFOP2 after it, so this
                // call sits between the two.
                CarregarGruposImpostos();
                 
                txtCFOP2.Text = _dtNFe.Rows[0]["NFeCFOP2"].ToString();
                txtDescricaoCFOP2.Text = _dtNFe.Rows[0]["DescricaoCFOP2"].ToString();

                // Money fields use "N2", which follows the current culture. For example, 1234.5
                // shows as "1.234,50" under pt-BR and "1,234.50" under en-US.
                txtDescontoDaNota.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFeDescontoNota"]).ToString("N2");
                txtDescontoDosItens.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFeDescontoItens"]).ToString("N2");
                txtOutrasDespesas.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFeOutrasDespesas"]).ToString("N2");
                txtValorSeguro.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFeValorSeguro"]).ToString("N2");

                //Frete por conta
                if (_dtNFe.Rows[0]["NFeFretePorConta"].ToString().Equals("0"))
                    cbbFretePorConta.SelectedIndex = 0;
                else if (_dtNFe.Rows[0]["NFeFretePorConta"].ToString().Equals("1"))
                    cbbFretePorConta.SelectedIndex = 1;
                else if (_dtNFe.Rows[0]["NFeFretePorConta"].ToString().Equals("2"))
                    cbbFretePorConta.SelectedIndex = 2;
                else if (_dtNFe.Rows[0]["NFeFretePorConta"].ToString().Equals("9"))
                    cbbFretePorConta.SelectedIndex = 3;

                // The ids and text boxes are reset before the null checks, so a note without a
                // carrier or redispatch does not keep the previous note's values.
                _transportadoraID = 0;
                txtTransportadora.Clear();
                if (!string.IsNullOrEmpty(_dtNFe.Rows[0]["NFeTransportadoraID"].ToString()))
                {
                    _transportadoraID = Convert.ToInt32(_dtNFe.Rows[0]["NFeTransportadoraID"]);
                    txtTransportadora.Text = _dtNFe.Rows[0]["TransportadoraNomeRazaoSocial"].ToString();
                }

                _redespachoID = 0;
                txtRedespacho.Clear();
                if (!string.IsNullOrEmpty(_dtNFe.Rows[0]["NFeRedespachoID"].ToString()))
                {
                 _redespachoID = Convert.ToInt32(_dtNFe.Rows[0]["NFeRedespachoID"]);
                 txtRedespacho.Text = _dtNFe.Rows[0]["RedespachoNomeRazaoSocial"].ToString();
                }

                // Runs only after both _transportadoraID and _redespachoID reflect the loaded
                // note, including the zero case.
                CarregarDadosTransportadoraRedespacho();

                txtMotorista.Text = _dtNFe.Rows[0]["NFeMotorista"].ToString();
                txtPlaca.Text = _dtNFe.Rows[0]["NFePlaca"].ToString();
                // The volume is copied as raw text, with no numeric formatting.
                txtVolumes.Text = _dtNFe.Rows[0]["NFeVolume"].ToString();

                // Same reset-then-fill pattern as the carrier: a missing species leaves the id at
                // 0 and the text box empty.
                _especieID = 0;
                txtEspecie.Clear();
                if (!string.IsNullOrEmpty(_dtNFe.Rows[0]["NFeEspecieID"].ToString()))
                {
                    _especieID = Convert.ToInt32(_dtNFe.Rows[0]["NFeEspecieID"]);
                    txtEspecie.Text = _dtNFe.Rows[0]["EspecieDescricao"].ToString();
                }
                txtPesoBruto.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFePesoBruto"]).ToString("N2");
                txtPesoLiquido.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFePesoLiquido"]).ToString("N2");
                txtValorFrete.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFeValorFrete"]).ToString("N2");
                txtInformacoesAdicionais.Text = _dtNFe.Rows[0]["NFeInformacoesAdicionais"].ToString();
                // An empty or null value becomes false. Otherwise Convert.ToBoolean accepts a bool
                // or the strings "True" and "False".
                chkDestinatarioPresenteLocal.Checked = !string.IsNullOrEmpty(_dtNFe.Rows[0]["NFeDestinatarioPresenteLocal"].ToString()) ? Convert.ToBoolean(_dtNFe.Rows[0]["NFeDestinatarioPresenteLocal"]) : false;

                // The totals here are the stored values. CalcularTotalNFe runs again after the
                // items are reloaded.
                txtTotalServicos.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFeTotalServicos"]).ToString("N2");
                txtTotalProdutos.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFeTotalProdutos"]).ToString("N2");
                txtTotalNota.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFeTotalGeral"]).ToString("N2");

                txtIcmsTotalBaseCalculo.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFeIcmsBaseCalculo"]).ToString("N2");
                txtIcmsTotalValor.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFeIcmsValor"]).ToString("N2");

                txtIcmsSTTotalBaseCalculo.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFeIcmsSTBaseCalculo"]).ToString("N2");
                txtIcmsSTTotalValor.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFeIcmsSTValor"]).ToString("N2");

                txtIpiTotalBaseCalculo.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFeIpiBaseCalculo"]).ToString("N2");
                txtIpiTotalValor.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFeIpiValor"]).ToString("N2");

                txtPisTotalBaseCalculo.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFePisBaseCalculo"]).ToString("N2");
                txtPisTotalValor.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFePisValor"]).ToString("N2");

                txtTotalBCPISST.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFePisSTBaseCalculo"]).ToString("N2");
                txtTotalValorPISST.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFePisSTValor"]).ToString("N2");
               
                txtCofinsTotalBaseCalculo.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFeCofinsBaseCalculo"]).ToString("N2");
                txtCofinsTotalValor.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFeCofinsValor"]).ToString("N2");

                txtTotalBCCOFINSST.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFeCofinsSTBaseCalculo"]).ToString("N2");
                txtTotalValorCOFINSST.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFeCofinsSTValor"]).ToString("N2");

                txtIssqnTotalBaseCalculo.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFeIssqnBaseCalculo"]).ToString("N2");
                txtIssqnTotalValor.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFeIssqnValor"]).ToString("N2");

                txtIBPTTotalFederal.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFeIbptTotalFederal"]).ToString("N2");
                txtIBPTTotalEstadual.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFeIbptTotalEstadual"]).ToString("N2");
                txtIBPTTotalMunicipal.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFeIbptTotalMunicipal"]).ToString("N2");
                txtIBPTTotalGeral.Text = Convert.ToDecimal(_dtNFe.Rows[0]["NFeIbptTotalGeral"]).ToString("N2");

                //Itens da NFe
                dtItens.Rows.Clear();
                // Replaces dtItens with a fresh table for the same number, environment and
                // company. The Clear above empties the table that was bound before.
                dtItens = _objNFeItensControl.PesquisarItensNFeDataSource(Convert.ToInt32(txtNumeroNFe.Text), _ambienteID, Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));
                gridItens.DataSource = dtItens;
                // Mono's grid raises no RowsAdded for bound rows, so the row count enables the remove button here.
                gridItens_RowsAdded(gridItens, null);

                // Totals are recomputed only after the new item table is bound. Installments are
                // reloaded afterwards from the same note number.
                CalcularTotalNFe();
                CarregarFaturas();

                // Authorisation is checked before voiding, so an invoice with both protocols shows
                // only the authorisation. In either case saving and deleting are disabled. These
                // buttons are enabled again when neither protocol is present.
                if (!string.IsNullOrEmpty(_dtNFe.Rows[0]["NFeProtolocoAutorizacao"].ToString()))
                {
                    // Also throws if the authorisation date is null while the protocol is filled.
                    MessageBox.Show("NF-e já autorizada, segue abaixo o protocolo e a data de autorização!\n\nProtocolo: " + _dtNFe.Rows[0]["NFeProtolocoAutorizacao"].ToString() + "\nData e Hora: " + Convert.ToDateTime(_dtNFe.Rows[0]["NFeDataHoraAutorizacao"]), "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnSalvarNFe.Enabled = btnExcluirNFe.Enabled = false;
                }
                else if (!string.IsNullOrEmpty(_dtNFe.Rows[0]["NFeProtocoloInutilizacao"].ToString()))
                {
                    MessageBox.Show("NF-e está inutilizada, segue abaixo o protocolo e a data de inutilização!\n\nProtocolo: " + _dtNFe.Rows[0]["NFeProtocoloInutilizacao"].ToString() + "\nData e Hora: " + Convert.ToDateTime(_dtNFe.Rows[0]["NFeDataHoraInutilizacao"]), "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnSalvarNFe.Enabled = btnExcluirNFe.Enabled = false;
                }
                else
                {
                    btnSalvarNFe.Enabled = btnExcluirNFe.Enabled = true;
                }
                dtpDataEmissao.Focus();               
            }
            else
            {
                // No matching row: the form is cleared and focus moves to the recipient search,
                // ready to enter a new note.
                LimparCampos();
                btnPesquisarDestinatario.Focus();
            }
        }

        /// <summary>
        /// An empty number is replaced with "0" so the lookup's Convert.ToInt32 does not throw.
        /// Non-numeric text still throws.
        /// </summary>
        private void txtNumeroNFe_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtNumeroNFe.Text))
            {
                txtNumeroNFe.Text = "0";
            }
            CarregarNFe();
        }

        /// <summary>
        /// Chooses the item tax group for a product from the recipient's state, person type and
        /// final-consumer flag. It starts by selecting "0" and stops there when no recipient is
        /// loaded.
        /// </summary>
        private void CarregarTributacaoEstadoDestinatario(int paramProdutoID)
        {
            cbbItemGrupoImposto.SelectedValue = "0";

            if (dtDestinatario.Rows.Count.Equals(0))
            {
                return;
            }
            int _tipoConsumidor = 0,_tipoCliente =0, _estadoClienteID=0;

            if (rbtCliente.Checked)
            {
                // The state id is the first two characters of the city id; for example, "3550308"
                // gives 35. A city id shorter than two characters makes Substring throw.
                _estadoClienteID = Convert.ToInt32(dtDestinatario.Rows[0]["ClienteCidadeID"].ToString().Substring(0, 2));
                // Only an 18-character document, the length of a formatted CNPJ such as
                // 00.000.000/0000-00, counts as type 2. Any other length, including an unformatted
                // CNPJ, is type 1.
                if (dtDestinatario.Rows[0]["ClienteCPFCNPJ"].ToString().Length.Equals(18))
                    _tipoCliente = 2;
                else
                    _tipoCliente = 1;

                if (Convert.ToBoolean(dtDestinatario.Rows[0]["ClienteConsumidorFinal"]).Equals(true))
                    _tipoConsumidor = 2;    
            }
            else
            {
                // For suppliers _tipoConsumidor always stays 0, because only the client branch
                // reads a final-consumer flag.
                _estadoClienteID = Convert.ToInt32(dtDestinatario.Rows[0]["FornecedorCidadeID"].ToString().Substring(0, 2));

                if (dtDestinatario.Rows[0]["FornecedorCPFCNPJ"].ToString().Length.Equals(18))
                    _tipoCliente = 2;
                else
                    _tipoCliente = 1;
            }


            DataTable dtGrupoImpostoFiltrado = _objGrupoImpostosControl.PesquisarImpostoNFe(_estadoClienteID, paramProdutoID, _tipoCliente, _tipoConsumidor, Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));
            if (dtGrupoImpostoFiltrado.Rows.Count > 0)
            {
                // Only the first matching row is used when the query returns several.
                cbbItemGrupoImposto.SelectedValue = dtGrupoImpostoFiltrado.Rows[0]["Tributo_ID"].ToString();                
            }
            // If no group matched, or the returned id is not in the combo's list, the note's main
            // group from the top of the form is used instead.
            if (cbbItemGrupoImposto.Text.Equals("SELECIONE"))
                cbbItemGrupoImposto.SelectedValue = _grupoImpostoPrincipalID.ToString();        
        }

        /// <summary>
        /// Indices 0 and 1 enable the freight value; 2 and 3 disable it. Setting SelectedIndex in
        /// code, as CarregarNFe does, also raises this handler when the index changes.
        /// </summary>
        private void cbbFretePorConta_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbFretePorConta.SelectedIndex.Equals(1)| cbbFretePorConta.SelectedIndex.Equals(0))
                txtValorFrete.Enabled = true;
            else
                txtValorFrete.Enabled = false;
            RecalcularImposto(-1);
        }

        private void txtDescontoDaNota_Leave(object sender, EventArgs e)
        {
            // Leaving the note discount recomputes taxes for the whole note, as the freight combo
            // does.
            RecalcularImposto(-1);
        }

        private void txtDescontoDosItens_Leave(object sender, EventArgs e)
        {
            // The item discount is spread across items before taxes are recomputed, so the
            // recalculation sees the new per-item amounts.
            RateioItem();
            RecalcularImposto(-1);
        }

        private void tabDadosPrincipais_Click(object sender, EventArgs e)
        {

        }

        private void nudQuantidadeParcelas_ValueChanged(object sender, EventArgs e)
        {
            // Any change in the count rebuilds the whole grid, discarding values edited by hand.
            AdicionarFatura();
        }
        /// <summary>
        /// Rebuilds gridFatura from txtFaturaTotalGerar, nudQuantidadeParcelas and the first due
        /// date. A total of zero or less leaves the grid empty and the label unchanged.
        /// </summary>
        private void AdicionarFatura()
        {            
            gridFatura.Rows.Clear();
            decimal _restoParceleDivisao=Convert.ToDecimal(txtFaturaTotalGerar.Text);
            if (Convert.ToDecimal(txtFaturaTotalGerar.Text) > 0)
            {
                // With a count of 0 the loop never runs, so there is no division by zero. The grid
                // stays empty, but the label is still set to the total.
                for (int i = 0; i < nudQuantidadeParcelas.Value; i++)
                {
                    // Due dates step by whole months, and AddMonths clamps to the month's end; for
                    // example, 31 Jan plus one month gives 28 or 29 Feb. Each value is the total
                    // divided by the count, rounded by "N2". The parcel text reads "i/n", for
                    // example "2/3".
                    gridFatura.Rows.Add(dtpPrimeiroVencimento.Value.AddMonths(i).ToString("dd/MM/yyyy"),
                                        (Convert.ToDecimal(txtFaturaTotalGerar.Text) / nudQuantidadeParcelas.Value).ToString("N2"),
                                        string.Format("{0}/{1}", i + 1, nudQuantidadeParcelas.Value));
                    // Subtracts each rounded value so that the rounding remainder is left over
                    // after the loop.
                    _restoParceleDivisao-=Convert.ToDecimal(gridFatura.Rows[i].Cells["Valor"].Value);
                }
                if (gridFatura.Rows.Count > 0)
                {
                    // Worked example: 100 split in 3 gives 33,33 three times, leaving 0,01, which
                    // goes onto the first installment (33,34). For 200 split in 3, each rounds to
                    // 66,67, leaving -0,01, which comes off the last installment (66,66). Either
                    // way the installments add up to the total.
                    if (_restoParceleDivisao > 0)
                    {
                        gridFatura.Rows[0].Cells["Valor"].Value = Convert.ToDecimal(gridFatura.Rows[0].Cells["Valor"].Value) + _restoParceleDivisao;
                    }
                    else if(_restoParceleDivisao<0){
                        gridFatura.Rows[gridFatura.Rows.Count-1].Cells["Valor"].Value = Convert.ToDecimal(gridFatura.Rows[gridFatura.Rows.Count - 1].Cells["Valor"].Value) - _restoParceleDivisao * -1;
                    }
                }
                // The label shows the total text as typed, not reformatted.
                lblFaturaTotalizador.Text = txtFaturaTotalGerar.Text;
            }            
        }        

        /// <summary>
        /// Sums the current Valor cells so the label reflects hand edits, which may differ from
        /// txtFaturaTotalGerar.
        /// </summary>
        private void CalcularTotalAdicionado()
        {
            decimal valorTotal = 0;
            foreach (DataGridViewRow linha in gridFatura.Rows)
            {
                valorTotal += Convert.ToDecimal(linha.Cells["Valor"].Value);
            }
            lblFaturaTotalizador.Text = valorTotal.ToString("N2");
        }

        /// <summary>
        /// Saves the row's date text and value before editing, so CellEndEdit can restore them if
        /// the new input does not parse.
        /// </summary>
        private void gridFatura_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            dataTemp = gridFatura.Rows[gridFatura.CurrentRow.Index].Cells["Vencimento"].Value.ToString();
            valorTemp =Convert.ToDecimal(gridFatura.Rows[gridFatura.CurrentRow.Index].Cells["Valor"].Value);            
        }

        private void gridFatura_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (gridFatura.Rows.Count > 0)
            {
                if (e.ColumnIndex == gridFatura.Columns["Valor"].Index)
                {
                    try
                    {
                        // A valid entry is rewritten in "N2" form. Text that Convert.ToDecimal
                        // rejects falls to the catch, which restores the saved value.
                        gridFatura.Rows[gridFatura.CurrentRow.Index].Cells["Valor"].Value = Convert.ToDecimal(gridFatura.Rows[gridFatura.CurrentRow.Index].Cells["Valor"].Value).ToString("N2");
                    }
                    catch
                    {
                        gridFatura.Rows[gridFatura.CurrentRow.Index].Cells["Valor"].Value = valorTemp.ToString("N2");
                        MessageBox.Show("Valor informado é inválido!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Runs after either outcome, so the label always matches the cells after a
                    // value edit.
                    CalcularTotalAdicionado();
                }
                else if (e.ColumnIndex == (gridFatura.Columns["Vencimento"].Index))
                {
                    try
                    {
                        // A parseable date is reformatted. Otherwise the date saved in
                        // CellBeginEdit is put back and the user is told.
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
        /// Clears the installments, resets the label and first due date to today, and sets the
        /// installment count to zero.
        /// </summary>
        private void btnLimparFatura_Click(object sender, EventArgs e)
        {
            gridFatura.Rows.Clear();
            lblFaturaTotalizador.Text = "0,00";
            dtpPrimeiroVencimento.Value = DateTime.Now;
            nudQuantidadeParcelas.Value = 0;
        }

        private void dtpPrimeiroVencimento_Leave(object sender, EventArgs e)
        {
            // Leaving the date field rebuilds the installments, discarding hand edits.
            AdicionarFatura();
        }

        /// <summary>
        /// Deletes every stored installment for this company, environment and note number, then
        /// inserts one record per grid row. The stored set therefore mirrors the grid, and an empty
        /// grid leaves none.
        /// </summary>
        private void InserirFaturas()
        {
            nfeFaturaInfo _tInfo = new nfeFaturaInfo();
            _tInfo.FaturaEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
            _tInfo.FaturaAmbienteNFe = _ambienteID;
            _tInfo.FaturaNumeroNFe = Convert.ToInt32(txtNumeroNFe.Text);
            _objFaturaControl.Excluir(_tInfo);
            foreach (DataGridViewRow linha in gridFatura.Rows)
            {
                nfeFaturaInfo _fatura = new nfeFaturaInfo();
                _fatura.FaturaAmbienteNFe = _ambienteID;
                // Each Vencimento cell must parse as a date and each Valor cell as a decimal, or
                // the loop throws partway through.
                _fatura.FaturaDataVencimento = Convert.ToDateTime(linha.Cells["Vencimento"].Value);
                _fatura.FaturaNumeroNFe = Convert.ToInt32(txtNumeroNFe.Text);
                // The parcel label is stored as shown, for example "2/3".
                _fatura.FaturaParcela = linha.Cells["Parcela"].Value.ToString();
                _fatura.FaturaValor = Convert.ToDecimal(linha.Cells["Valor"].Value);
                _fatura.FaturaEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
                _objFaturaControl.Inserir(_fatura);
            }
        }

        /// <summary>
        /// Rebuilds gridFatura from the stored installments in query order, with values as "N2"
        /// text and dates as "dd/MM/yyyy". No stored rows leave the grid empty.
        /// </summary>
        private void CarregarFaturas()
        {
            DataTable _dtFatura = _objFaturaControl.PesquisarFatura(Convert.ToInt32(txtNumeroNFe.Text), _ambienteID, Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));
            gridFatura.Rows.Clear();
            foreach (DataRow linha in _dtFatura.Rows)
                gridFatura.Rows.Add(Convert.ToDateTime(linha["FaturaDataVencimento"]).ToString("dd/MM/yyyy"), Convert.ToDecimal(linha["FaturaValor"]).ToString("N2"), linha["FaturaParcela"].ToString());
        }                
        
        #endregion

        /// <summary>
        /// Releases the designer's components container only when called from Dispose, then lets
        /// the base Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
