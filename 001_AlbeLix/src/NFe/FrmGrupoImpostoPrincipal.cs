/*
 * Shows tax groups from the given DataTable in a read-only grid and lets the user pick one by
 * double-click or Enter, which stores its ID in _grupoImpostoID and closes the form; Escape closes
 * without a choice.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace AlbeLix.NFe
{
    public partial class FrmGrupoImpostoPrincipal : Form
    {
        /// <summary>
        /// Stays 0 when the form closes without a pick, so the caller can tell a cancel from a
        /// selection.
        /// </summary>
        public int _grupoImpostoID = 0;

        public FrmGrupoImpostoPrincipal(DataTable paramDT)
        {
            InitializeComponent();

            this.Icon = Properties.Resources.play_favicon;

            foreach (DataRow _dr in paramDT.Rows)
            {
                // The ID goes into the hidden Tributo_ID column, and the ICMS percentage is shown
                // with two decimals.
                gridGruposImpostos.Rows.Add(

                    _dr["Tributo_ID"].ToString(),
                    _dr["Tributo_CFOP"].ToString(),
                    Convert.ToDecimal(_dr["Tributo_IcmsPercentual"]).ToString("N2"),
                    _dr["Tributo_Descricao"].ToString()
                );
            }
        }

        private void gridGruposImpostos_DoubleClick(object sender, EventArgs e)
        {
            if (gridGruposImpostos.CurrentRow == null)
                return;

            // Reads the ID from the hidden column of the current row.
            _grupoImpostoID = Convert.ToInt32(gridGruposImpostos.Rows[gridGruposImpostos.CurrentRow.Index].Cells["Tributo_ID"].Value);
            Close();
        }
        private void gridGruposImpostos_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter takes the same path as a double-click.
            if (e.KeyCode == Keys.Return)
                gridGruposImpostos_DoubleClick(sender, e);
        }

        private void FrmGrupoImpostoPrincipal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
