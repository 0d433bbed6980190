using System;
using System.IO;
using System.Windows.Forms;

namespace AlbeLix.Util
{
    public partial class FrmVisualizaRelatorios : Form
    {
        #region Construtor
        public FrmVisualizaRelatorios()
        {
            InitializeComponent();

            #region Seta o ícone do windows form

            // The presence of integra.png only selects which embedded icon is used. The file is
            // not loaded.
            if (File.Exists(Application.StartupPath + "\\integra.png"))
            {
                this.Icon = AlbeLix.Properties.Resources.integra;
            }
            else
            {
                this.Icon = AlbeLix.Properties.Resources.play_favicon;
            }

            #endregion
        }
        #endregion

        #region Metodos padroes
        /// <summary>
        /// KeyPreview is set in the designer, so Escape reaches the form even while the report
        /// viewer has focus.
        /// </summary>
        private void FrmVisualizaRelatorios_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
        #endregion
    }
}
