/*
 * Saves and loads the installment (fatura) rows of the NF-e shown on the form, moving them between
 * the gridFatura grid and the fatura control object. Saving first deletes the stored rows matched
 * by the logged-in company code, the environment and the note number, then inserts one record per
 * grid row. Loading queries by the same three keys and rebuilds the grid as formatted text. Both
 * expect txtNumeroNFe to hold an integer and the logged-in company table to have a first row.
 */
#region Using
using System;
using System.Data;
using System.Windows.Forms;

using MelviRo.Classes;
#endregion

namespace AlbeLix.NFe
{
    public partial class FrmNFe_V4 : Form
    {
        private void InserirFaturas()
        {
            nfeFaturaInfo objFaturaInfo = new nfeFaturaInfo();
            objFaturaInfo.FaturaEmpresaID = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
            objFaturaInfo.FaturaAmbienteNFe = _ambienteID;
            objFaturaInfo.FaturaNumeroNFe = Convert.ToInt32(txtNumeroNFe.Text);
            // Deleting before inserting makes a second save replace the earlier installments
            // instead of adding to them.
            _objFaturaControl.Excluir(objFaturaInfo);
            foreach (DataGridViewRow row in gridFatura.Rows)
            {
                nfeFaturaInfo objFatura = new nfeFaturaInfo();
                objFatura.FaturaAmbienteNFe = _ambienteID;
                objFatura.FaturaDataVencimento = Convert.ToDateTime(row.Cells["Vencimento"].Value);
                objFatura.FaturaNumeroNFe = Convert.ToInt32(txtNumeroNFe.Text);
                objFatura.FaturaParcela = row.Cells["Parcela"].Value.ToString(); 
                // The Valor cell holds the text that CarregarFaturas writes with "N2", so parsing
                // uses the current culture.
                objFatura.FaturaValor= Convert.ToDecimal(row.Cells["Valor"].Value);
                objFatura.FaturaEmpresaID= Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
                objFatura.FaturaFormaPagamento = row.Cells["FormaPagamento"].Value.ToString();
                _objFaturaControl.Inserir(objFatura);
            }
        }
        private void CarregarFaturas()
        {
            DataTable dtFatura = _objFaturaControl.PesquisarFatura
                (Convert.ToInt32(txtNumeroNFe.Text), _ambienteID, 
                  Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]));

            // Clearing first keeps a repeated load from appending duplicate rows.
            gridFatura.Rows.Clear();
            foreach (DataRow dtRow in dtFatura.Rows)
            {
                // Values are passed by position, so their order must match the grid's column
                // order.
                gridFatura.Rows.Add
                    (Convert.ToDateTime(dtRow["FaturaDataVencimento"]).ToString("dd/MM/yyyy"), 
                     dtRow["FaturaFormaPagamento"].ToString(), Convert.ToDecimal(dtRow["FaturaValor"]).ToString("N2"),
                     dtRow["FaturaParcela"].ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when called from Dispose() and when the form has
            // designer components.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
