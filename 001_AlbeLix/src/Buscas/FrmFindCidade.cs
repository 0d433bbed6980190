/*
 * Shows every city from cidadesControl in a read-only grid, lets the user narrow the list by
 * typing part of the name, and hands the chosen row back through cidadeID, cidadeNome and cidadeUF
 * before closing. Load fills a BindingSource once. Each change to the text box replaces the
 * source's Filter with an escaped LIKE expression, so the grid only ever shows a view of that one
 * table. Enter or Down in the text box moves focus to the grid, and Enter or a double-click there
 * picks the current row. Because KeyPreview is on, F2 and Escape work from any control.
 */
namespace AlbeLix.Buscas
{
    using MelviRo.Classes;
    using AlbeLix.Componentes;
    using AlbeLix.Properties;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    public class FrmFindCidade : Form
    {
        private DataGridViewTextBoxColumn Codigo;
        private cidadesControl _objCidadesControl = new cidadesControl();
        /// <summary>
        /// Sits between the table and the grid so that filtering changes only the view, not the
        /// data loaded by the Load handler.
        /// </summary>
        private BindingSource bs = new BindingSource();
        private IContainer components = null;
        private DataGridView gridCidades;
        private Label label20;
        private Label lblNovaBusca;
        private Label lblQuantidadeResultado;
        private DataGridViewTextBoxColumn Nome;
        private DataGridViewTextBoxColumn Sigla;
        private TextBoxNorriVio txtCidade;

        public FrmFindCidade()
        {
            this.InitializeComponent();
            // The icon depends only on whether integra.png exists in the startup folder; the file
            // itself is not read.
            if (File.Exists(Application.StartupPath + @"\integra.png"))
            {
                this.Icon = Resources.integra;
            }
            else
            {
                this.Icon = Resources.play_favicon;
            }
        }

        private void FrmFindCidade_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                this.txtCidade.Clear();
                this.txtCidade.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void FrmFindCidade_Load(object sender, EventArgs e)
        {
            DataTable dataSource = this._objCidadesControl.PesquisarCidadesDataSource();
            this.bs.DataSource = dataSource;
            this.gridCidades.DataSource = this.bs;
            // Rows are counted right after binding, so this label reflects the full, unfiltered
            // table.
            this.lblQuantidadeResultado.Text = this.gridCidades.Rows.Count + " CIDADES ENCONTRADAS!";
        }

        /// <summary>
        /// When the grid is empty the three result properties keep their defaults, so cidadeID
        /// stays 0.
        /// </summary>
        private void gridCidades_DoubleClick(object sender, EventArgs e)
        {
            if (this.gridCidades.Rows.Count > 0)
            {
                // Cells are looked up by column name, so the names Codigo, Nome and Sigla set in
                // InitializeComponent must not change.
                this.cidadeID = Convert.ToInt32(this.gridCidades.Rows[this.gridCidades.CurrentRow.Index].Cells["Codigo"].Value);
                this.cidadeNome = this.gridCidades.Rows[this.gridCidades.CurrentRow.Index].Cells["Nome"].Value.ToString();
                this.cidadeUF = this.gridCidades.Rows[this.gridCidades.CurrentRow.Index].Cells["Sigla"].Value.ToString();
                this.Close();
            }
        }

        private void gridCidades_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter on the grid reuses the double-click path, so both gestures set the same
                // three properties and close the form.
                this.gridCidades_DoubleClick(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblQuantidadeResultado = new Label();
            this.gridCidades = new DataGridView();
            this.Codigo = new DataGridViewTextBoxColumn();
            this.Nome = new DataGridViewTextBoxColumn();
            this.Sigla = new DataGridViewTextBoxColumn();
            this.label20 = new Label();
            this.txtCidade = new TextBoxNorriVio();
            this.lblNovaBusca = new Label();
            ((ISupportInitialize)this.gridCidades).BeginInit();
            base.SuspendLayout();
            this.lblQuantidadeResultado.BackColor = Color.LightBlue;
            this.lblQuantidadeResultado.BorderStyle = BorderStyle.FixedSingle;
            this.lblQuantidadeResultado.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblQuantidadeResultado.Location = new Point(6, 0x31);
            this.lblQuantidadeResultado.Name = "lblQuantidadeResultado";
            this.lblQuantidadeResultado.Size = new Size(0x243, 0x11);
            this.lblQuantidadeResultado.TabIndex = 0xa9;
            this.lblQuantidadeResultado.Text = "RESULTADOS ENCONTRADOS";
            this.gridCidades.AllowUserToAddRows = false;
            this.gridCidades.AllowUserToDeleteRows = false;
            this.gridCidades.AllowUserToResizeColumns = false;
            this.gridCidades.AllowUserToResizeRows = false;
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.BackColor = Color.LightBlue;
            this.gridCidades.AlternatingRowsDefaultCellStyle = style;
            this.gridCidades.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridCidades.Columns.AddRange(new DataGridViewColumn[] { this.Codigo, this.Nome, this.Sigla });
            this.gridCidades.Location = new Point(6, 0x41);
            this.gridCidades.MultiSelect = false;
            this.gridCidades.Name = "gridCidades";
            this.gridCidades.ReadOnly = true;
            this.gridCidades.RowHeadersVisible = false;
            this.gridCidades.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridCidades.Size = new Size(0x243, 0x12a);
            this.gridCidades.TabIndex = 1;
            this.gridCidades.DoubleClick += new EventHandler(this.gridCidades_DoubleClick);
            this.gridCidades.KeyDown += new KeyEventHandler(this.gridCidades_KeyDown);
            this.Codigo.DataPropertyName = "Codigo";
            this.Codigo.HeaderText = "Código IBGE";
            this.Codigo.Name = "Codigo";
            this.Codigo.ReadOnly = true;
            this.Codigo.Width = 90;
            this.Nome.DataPropertyName = "Nome";
            this.Nome.HeaderText = "Nome";
            this.Nome.Name = "Nome";
            this.Nome.ReadOnly = true;
            this.Nome.Width = 0x195;
            this.Sigla.DataPropertyName = "Sigla";
            this.Sigla.HeaderText = "UF";
            this.Sigla.Name = "Sigla";
            this.Sigla.ReadOnly = true;
            this.Sigla.Width = 60;
            this.label20.AutoSize = true;
            this.label20.BackColor = Color.Transparent;
            this.label20.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label20.ForeColor = Color.Black;
            this.label20.Location = new Point(3, 6);
            this.label20.Name = "label20";
            this.label20.Size = new Size(0xd7, 13);
            this.label20.TabIndex = 0xab;
            this.label20.Text = "Conteudo a buscar ( Informe sem acento! )";
            this.txtCidade.BorderStyle = BorderStyle.FixedSingle;
            this.txtCidade.Location = new Point(6, 0x16);
            this.txtCidade.Name = "txtCidade";
            this.txtCidade.Size = new Size(0x1d8, 0x15);
            this.txtCidade.TabIndex = 0;
            this.txtCidade.TextChanged += new EventHandler(this.textBoxNorriVio1_TextChanged);
            this.txtCidade.KeyDown += new KeyEventHandler(this.txtCidade_KeyDown);
            this.lblNovaBusca.AutoSize = true;
            this.lblNovaBusca.BackColor = Color.Transparent;
            this.lblNovaBusca.Font = new Font("Tahoma", 6.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblNovaBusca.ForeColor = Color.Blue;
            this.lblNovaBusca.Location = new Point(0x1e4, 0x1a);
            this.lblNovaBusca.Name = "lblNovaBusca";
            this.lblNovaBusca.Size = new Size(0x65, 11);
            this.lblNovaBusca.TabIndex = 0xad;
            this.lblNovaBusca.Text = "[ F2 - Nova Busca ]";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(590, 0x169);
            base.Controls.Add(this.lblNovaBusca);
            base.Controls.Add(this.txtCidade);
            base.Controls.Add(this.label20);
            base.Controls.Add(this.lblQuantidadeResultado);
            base.Controls.Add(this.gridCidades);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.Name = "FrmFindCidade";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Consulta de cidade";
            base.Load += new EventHandler(this.FrmFindCidade_Load);
            base.KeyDown += new KeyEventHandler(this.FrmFindCidade_KeyDown);
            ((ISupportInitialize)this.gridCidades).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public int cidadeID { get; set; }

        public string cidadeNome { get; set; }

        public string cidadeUF { get; set; }

        private void textBoxNorriVio1_TextChanged(object sender, EventArgs e)
        {
            // Builds a LIKE filter that matches the typed text anywhere in Nome. For the input SAO
            // the filter is (Nome like '%SAO%'). An empty box gives '%%', which shows every row.
            this.bs.Filter = "(Nome like '%" + EscaparFiltro(this.txtCidade.Text) + "%')";
            this.lblQuantidadeResultado.Text = this.gridCidades.Rows.Count + " RESULTADOS ENCONTRADOS!";
        }

        /// <summary>
        /// Makes user text literal inside the quoted LIKE pattern. A quote is doubled, and [, ], *
        /// and % are each wrapped in brackets, so D'OESTE becomes D''OESTE and 50% becomes 50[%]. A
        /// null input is treated as empty.
        /// </summary>
        private static string EscaparFiltro(string texto)
        {
            StringBuilder resultado = new StringBuilder();
            foreach (char caractere in texto ?? string.Empty)
            {
                if (caractere == '\'')
                {
                    resultado.Append("''");
                }
                else if ((caractere == '[') || (caractere == ']') || (caractere == '*') || (caractere == '%'))
                {
                    resultado.Append('[').Append(caractere).Append(']');
                }
                else
                {
                    resultado.Append(caractere);
                }
            }
            return resultado.ToString();
        }

        private void txtCidade_KeyDown(object sender, KeyEventArgs e)
        {
            if (((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Down)) && (this.gridCidades.Rows.Count > 0))
            {
                // Keeps the key from also being handled by the text box once focus has moved to
                // the grid.
                e.SuppressKeyPress = true;
                this.gridCidades.Focus();
            }
        }
    }
}
