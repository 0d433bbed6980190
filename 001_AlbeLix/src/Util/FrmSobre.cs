using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace AlbeLix.Util
{
    /// <summary>
    /// Janela "Sobre": nome do produto e versão do assembly.
    /// </summary>
    public partial class FrmSobre : Form
    {
        public FrmSobre()
        {
            InitializeComponent();

            // Only the presence of integra.png is checked. Both icons come from embedded
            // resources, so the image file itself is never read.
            if (File.Exists(Application.StartupPath + "\\integra.png"))
            {
                Icon = Properties.Resources.integra;
            }
            else
            {
                Icon = Properties.Resources.play_favicon;
            }
        }

        private void FrmSobre_Load(object sender, EventArgs e)
        {
            Assembly assembly = typeof(FrmSobre).Assembly;
            // This is null when the assembly carries no AssemblyProduct attribute, and the simple
            // assembly name is shown instead.
            AssemblyProductAttribute produto = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));

            lblProduto.Text = produto != null ? produto.Product : assembly.GetName().Name;
            lblVersao.Text = "Versão " + assembly.GetName().Version.ToString();
        }

        private void FrmSobre_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
