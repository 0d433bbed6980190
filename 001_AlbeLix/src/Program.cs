using System;
using System.Windows.Forms;

namespace AlbeLix
{
    static class Program
    {
        /// <summary>
        /// Ponto de entrada principal do aplicativo.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The constructor shows the login; cancelled (no company picked), the program ends.
            FrmPrincipal frmPrincipal = new FrmPrincipal();
            if (FrmPrincipal.dtEmpresaLogada != null) Application.Run(frmPrincipal);
        }
    }
}
