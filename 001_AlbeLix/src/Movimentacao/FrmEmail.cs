/*
 * Dialog that gathers e-mail recipients and a message for its caller. The caller sets a client or
 * supplier id, then Load lists that party's registered addresses. Enviar collects the checked
 * addresses plus an optional typed one into lstEmails. After the form closes, the caller reads
 * lstEmails, _mensagem and _executouOperacao; nothing is sent from this form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MelviRo.Classes;

namespace AlbeLix.Movimentacao
{
    public partial class FrmEmail : Form
    {
        #region Variaveis de escopo global

        private emailsControl _objEmailsControl = new emailsControl();
        /// <summary>
        /// Party whose registered addresses are listed; 0 means none.
        /// </summary>
        public int _clienteID = 0;
        /// <summary>
        /// Used only when _clienteID is not positive.
        /// </summary>
        public int _fornecedorID = 0;
        /// <summary>
        /// Filled on confirm: the checked addresses plus the one typed, and the message text.
        /// </summary>
        public List<string> lstEmails = new List<string>();
        public string _mensagem = String.Empty;
        /// <summary>
        /// Set to true only by a successful Enviar. Closing with Escape or the window button leaves
        /// it false, so the caller can tell a confirmed dialog from a cancelled one.
        /// </summary>
        public bool _executouOperacao = false;

        #endregion

        #region Construtor
        public FrmEmail()
        {
            InitializeComponent();

            #region Seta o ícone do windows form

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
        private void FrmEmail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// The ids are set by the caller after the constructor, so the addresses are loaded here. Every
        /// registered address starts checked.
        /// </summary>
        private void FrmEmail_Load(object sender, EventArgs e)
        {
            DataTable dtEmails = new DataTable();

            // If both ids are set, the client wins; if neither is, the empty table adds no items.
            if (_clienteID > 0)
                dtEmails = _objEmailsControl.PesquisarEmailsPorCliente(_clienteID);
            else if (_fornecedorID > 0)
                dtEmails = _objEmailsControl.PesquisarEmailsPorFornecedor(_fornecedorID);

            foreach (DataRow row in dtEmails.Rows)
                clbEmails.Items.Add(row["EmailDescricao"].ToString(), true);
        }
        #endregion

        #region Eventos
        private void btnEnviar_Click(object sender, EventArgs e)
        {
            // Cleared first so that a click failing the check below, followed by a retry, doesn't
            // pile up addresses.
            lstEmails.Clear();

            foreach (object item in clbEmails.CheckedItems)
                lstEmails.Add(item.ToString());

            // The typed address is trimmed, and its format isn't checked here.
            if (!String.IsNullOrEmpty(txtOutroEmail.Text.Trim()))
                lstEmails.Add(txtOutroEmail.Text.Trim());

            // Only the recipient list is required; the message may be empty.
            if (lstEmails.Count == 0)
            {
                MessageBox.Show("Informe ao menos um e-mail para envio!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            _mensagem = txtMensagem.Text;
            _executouOperacao = true;
            this.Close();
        }
        #endregion
    }
}
