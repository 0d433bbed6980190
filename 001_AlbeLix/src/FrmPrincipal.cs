/*
 * Hosts the main MDI window of the application. After a modal login dialog, it loads the logged
 * company and the system configuration into static tables that other forms read, fills the status
 * bar and starts three background workers. Menu and toolbar handlers open child forms inside this
 * window, and the toolbar buttons call the matching menu handler. The workers send company and
 * NF-e statistics through EmpresaWEBControl, seed the state rate table from AliquotaEstados.txt
 * when that table is empty, and run the IBPT.txt statements unless the stored IbptVersao already
 * matches. Closing is blocked while the IBPT worker runs, and otherwise the user must confirm.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelviRo.Classes;
using MelviRo.Classes.Autenticacao;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;

namespace AlbeLix
{
    public partial class FrmPrincipal : Form
    {
        /// <summary>
        /// Used from the threadCadastroOnline worker thread, both to check the CNPJ and to send
        /// company and NF-e data.
        /// </summary>
        EmpresaWEBControl _objEmpresaWebControl = new EmpresaWEBControl();
        /// <summary>
        /// Lists every company for the per-company NF-e statistics loop in
        /// threadCadastroOnline_DoWork.
        /// </summary>
        empresasControl _objEmpresasControl = new empresasControl();

        /// <summary>
        /// Static so other forms can read the logged company. Every reader here uses Rows[0], so
        /// the table must hold at least one row. CarregarDadosEmpresa replaces it by re-querying
        /// with its own Codigo.
        /// </summary>
        public static DataTable dtEmpresaLogada;
        /// <summary>
        /// Read in Load for the Nome column shown in the status bar, so it must have a row by then.
        /// </summary>
        public static DataTable dtUsuarioLogado;
        /// <summary>
        /// Set by CarregarDadosEmpresa to 1 or 2 from the first character of RegimeTributacao.
        /// </summary>
        public static int _RegimeTributacaoEmpresa;
        /// <summary>
        /// Filled by CarregarConfiguracaoSistema; its ConfiguracaoAmbiente column selects the NF-e
        /// environment.
        /// </summary>
        public static DataTable dtConfiguracao;
        /// <summary>
        /// Stays null while the company has no CertificadoDigital value; otherwise the loaded
        /// certificate is also handed to the NfeParametros singleton.
        /// </summary>
        public static X509Certificate2 _CertificadoDigital = null;

        /// <summary>
        /// Created with the form and shown modally from the constructor, so login finishes before
        /// the main window loads.
        /// </summary>
        Util.FrmLogin frmLogin = new Util.FrmLogin();

        public FrmPrincipal()
        {
            InitializeComponent();

           // The same integra.png test is repeated in Load, where that file also becomes the
           // centered background image.
           if(File.Exists(Application.StartupPath + "\\integra.png"))
            {
                this.Icon = Properties.Resources.integra;
            }
            else
            {
                this.Icon = Properties.Resources.play_favicon;
            }

            // ShowDialog blocks here; Load afterwards runs its setup only if dtEmpresaLogada is
            // non-null by then.
            frmLogin.ShowDialog();
        }

        /// <summary>
        /// Each click builds a new instance, so several copies of the same list can be open at once
        /// as MDI children.
        /// </summary>
        private void menuClientes_Click(object sender, EventArgs e)
        {
            AlbeLix.Cadastros.FrmGerenciamentoClientes frmCli = new Cadastros.FrmGerenciamentoClientes(false);
            frmCli.MdiParent = this;
            frmCli.Show();
        }

        private void menuFornecedores_Click(object sender, EventArgs e)
        {
            AlbeLix.Cadastros.FrmGerenciamentoFornecedores frmFor = new Cadastros.FrmGerenciamentoFornecedores(false);
            frmFor.MdiParent = this;
            frmFor.Show();
        }

        /// <summary>
        /// Toolbar buttons reuse the menu handlers, so a change to how a form opens needs only one
        /// edit.
        /// </summary>
        private void toolClientes_Click(object sender, EventArgs e)
        {
            menuClientes_Click(sender, e);
        }

        private void toolFornecedores_Click(object sender, EventArgs e)
        {
            menuFornecedores_Click(sender, e);
        }

        /// <summary>
        /// Application.Exit raises FormClosing, so the IBPT check and the confirmation in
        /// FrmPrincipal_FormClosing still apply here.
        /// </summary>
        private void MenuSair_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void FrmPrincipal_Load(object sender, EventArgs e)
        {
            try
            {
                // Any failure while loading the image is ignored, and the stretched designer
                // background stays.
                if (File.Exists(Application.StartupPath + "\\integra.png"))
                {
                    this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\integra.png");
                    this.BackgroundImageLayout = ImageLayout.Center;
                }
            }
            catch (Exception)
            {
            }

            // Everything below depends on the logged company and user rows. With no company, the
            // title and status bar keep their designer placeholders and no worker starts.
            if (dtEmpresaLogada != null)
            {
                // Must run first: it refreshes dtEmpresaLogada, which CarregarConfiguracaoSistema
                // then reads for Codigo, CertificadoDigital, Cnpj and SiglaEstado.
                CarregarDadosEmpresa();

                CarregarConfiguracaoSistema();

                //STATUS BAR
                lblMaquina.Text = Environment.MachineName.ToUpper() + " | ";
                // The connection location and database name are fixed strings here and are not
                // read from the connection.
                lblCaminhoSQL.Text = "LOCAL | ";
                lblBancoDados.Text = "ALBELIX | ";
                lblStatusUser.Text = dtUsuarioLogado.Rows[0]["Nome"].ToString().ToUpper() + " | ";
                lblStatusDataHora.Text = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
                // timerDataHora has no Interval set in the designer, so it ticks at the Windows
                // Forms default of 100 ms.
                timerDataHora.Start();

                //CADASTRO ONLINE
                try
                {
                    // IsBusy guards RunWorkerAsync, which throws when the worker is already
                    // running. The online sync is skipped entirely without an internet connection.
                    if(!threadCadastroOnline.IsBusy)
                        if(clsConexaoInternet.IsConnectedToInternet())
                           threadCadastroOnline.RunWorkerAsync();
                }
                catch (Exception)
                {
                }

                //INSERIR TABELA AUXILIAR ALIQUOTAS
                try
                {
                    // The three workers can run at the same time. These catches only cover
                    // starting a worker; exceptions thrown inside DoWork go to the worker's
                    // completion result instead.
                    if (!threadInserirEstadosAliquotas.IsBusy)
                        threadInserirEstadosAliquotas.RunWorkerAsync();
                }
                catch (Exception)
                {
                }

                //IMPORTAÇÃO TABELA IBPT
                try
                {
                    if (!threadInserirTabelaIBPT.IsBusy)
                        threadInserirTabelaIBPT.RunWorkerAsync();
                }
                catch (Exception)
                {
                }
            }
        }

        private void timerDataHora_Tick(object sender, EventArgs e)
        {
            lblStatusDataHora.Text = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
        }

        private void menuUsuarios_Click(object sender, EventArgs e)
        {
            Cadastros.FrmGerenciamentoUsuarios frmUsu = new Cadastros.FrmGerenciamentoUsuarios(false);
            frmUsu.MdiParent = this;
            frmUsu.Show();
        }

        private void toolProdutos_Click(object sender, EventArgs e)
        {
            AlbeLix.Cadastros.FrmGerenciamentoItens frmPro = new AlbeLix.Cadastros.FrmGerenciamentoItens(false);
            frmPro.MdiParent = this;
            frmPro.Show();
        }

        private void itemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolProdutos_Click(sender, e);
        }

        private void menuGruposItens_Click(object sender, EventArgs e)
        {
            Cadastros.FrmGerenciamentoGruposItens frm = new Cadastros.FrmGerenciamentoGruposItens(false);
            frm.MdiParent = this;
            frm.Show();
        }

        private void menuUnidadesMedidas_Click(object sender, EventArgs e)
        {
            Cadastros.FrmGerenciamentoUnidadesMedidas frm = new Cadastros.FrmGerenciamentoUnidadesMedidas(false);
            frm.MdiParent = this;
            frm.Show();
        }

        private void menuTabelasPrecos_Click(object sender, EventArgs e)
        {
            Cadastros.FrmGerenciamentoTabelasPrecos frm = new Cadastros.FrmGerenciamentoTabelasPrecos(false);
            frm.MdiParent = this;
            frm.Show();
        }

        private void menuEspecie_Click(object sender, EventArgs e)
        {
            Cadastros.FrmGerenciamentoEspecies frm = new Cadastros.FrmGerenciamentoEspecies(false);
            frm.MdiParent = this;
            frm.Show();
        }

        private void menuTransportadora_Click(object sender, EventArgs e)
        {
            Cadastros.FrmGerenciamentoTransportadoras frm = new Cadastros.FrmGerenciamentoTransportadoras(false);
            frm.MdiParent = this;
            frm.Show();
        }

        private void menuCFOPs_Click(object sender, EventArgs e)
        {
            Cadastros.FrmCFOP frm = new Cadastros.FrmCFOP();
            frm.MdiParent = this;
            frm.Show();
        }

        private void menuGruposImposto_Click(object sender, EventArgs e)
        {
            Cadastros.FrmGerenciamentoGruposImpostos frm = new Cadastros.FrmGerenciamentoGruposImpostos(false);
            frm.MdiParent = this;
            frm.Show();
        }

        private void menuDefinirTributacaoPorEstado_Click(object sender, EventArgs e)
        {
            AlbeLix.Movimentacao.FrmDefinirTributacaoProdutoEstados frm = new Movimentacao.FrmDefinirTributacaoProdutoEstados();
            frm.MdiParent = this;
            frm.Show();
        }

        private void FrmPrincipal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling here also stops the exit from both Sair menu items, so the user cannot
            // quit until the IBPT worker finishes.
            if (threadInserirTabelaIBPT.IsBusy)
            {
                MessageBox.Show("Realizando a importação da tabela IBPT, não será possivel encerrar o sistema, por favor, aguarde um instante!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
                return;
            }

            // Only an explicit No keeps the window open.
            if (MessageBox.Show("Deseja realmente encerrar o sistema?", "Pergunta do sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void menuCadSair_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void menuAjuSobre_Click(object sender, EventArgs e)
        {
            Boolean _estaAberto = false;
            // Scans every open form: an existing FrmSobre gets focus, and no second copy is
            // created.
            foreach (Form _frm in System.Windows.Forms.Application.OpenForms)
            {
                if (_frm is AlbeLix.Util.FrmSobre)
                {
                    _frm.Focus();
                    _estaAberto = true;
                }
            }

            if (!_estaAberto)
            {
                AlbeLix.Util.FrmSobre FrmSobre = new Util.FrmSobre();
                FrmSobre.MdiParent = this;
                FrmSobre.Show();
            }
        }

        private void menuEmitirNFe_Click(object sender, EventArgs e)
        {
            NFe.FrmNFe_V4 frm = new NFe.FrmNFe_V4();
            frm.MdiParent = this;
            frm.Show();
        }

        private void menuGerenciamentoNFe_Click(object sender, EventArgs e)
        {
            NFe.FrmGerenciamentoNFe frm = new NFe.FrmGerenciamentoNFe();
            frm.MdiParent = this;
            frm.Show();
        }

        private void toolFaturamento_Click(object sender, EventArgs e)
        {
            menuEmitirNFe_Click(sender, e);
        }

        private void menuConfiguracoesNFe_Click(object sender, EventArgs e)
        {
            AlbeLix.Configuracoes.FrmConfiguracaoNFe frm = new Configuracoes.FrmConfiguracaoNFe();
            frm.MdiParent = this;
            frm.Show();
        }

        /// <summary>
        /// Public and static, so it can run without the main form, but only after dtEmpresaLogada
        /// holds a row.
        /// </summary>
        public static void CarregarConfiguracaoSistema()
        {
            configuracoesControl configControl = new configuracoesControl();
            dtConfiguracao = new DataTable();
            // Replaces the empty table just created with the configuration for the logged
            // company's Codigo.
            dtConfiguracao = configControl.PesquisarConfiguracao(Convert.ToInt32(dtEmpresaLogada.Rows[0]["Codigo"]));

            // Without a certificate, only a message is shown, and _CertificadoDigital and the
            // NfeParametros singleton keep whatever values they already had.
            if(string.IsNullOrEmpty(dtEmpresaLogada.Rows[0]["CertificadoDigital"].ToString()))
            {
                MessageBox.Show("Nenhum certificado digital foi informado no cadastro da empresa, sendo assim não será possivel emitir NF-e!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MelviRo.ClassesComuns.CertificadoDigital certDigital = new MelviRo.ClassesComuns.CertificadoDigital();

                _CertificadoDigital = certDigital.CarregarCertificado(dtEmpresaLogada.Rows[0]["CertificadoDigital"].ToString());

                var parametros = Nfe.Parametros.NfeParametros.getInstance();
                // Strips the mask characters, so 12.345.678/0001-90 becomes 12345678000190.
                parametros.CNPJ = dtEmpresaLogada.Rows[0]["Cnpj"].ToString().Replace(".", "").Replace("/", "").Replace("-", "");
                // Enum.Parse needs SiglaEstado to match an NfeUfEnum name exactly, including case;
                // otherwise an ArgumentException leaves this method.
                parametros.Uf = (Nfe.Parametros.NfeUfEnum)Enum.Parse(typeof(Nfe.Parametros.NfeUfEnum), dtEmpresaLogada.Rows[0]["SiglaEstado"].ToString());
                parametros.Modelo = Nfe.Parametros.NfeModeloDocEnum.NFe;//PADRAO NFE
                parametros.TipoEmissao = Nfe.Parametros.TipoEmissaoNfeEnum.NORMAL;
                // These paths use Environment.CurrentDirectory, which can differ from the
                // Application.StartupPath used elsewhere in this class.
                parametros.LocalArquivos = Environment.CurrentDirectory + "\\NFe_XML";
                parametros.LocalSchemas = (Environment.CurrentDirectory + "\\Schema");
                parametros.Certificado = _CertificadoDigital;
                try
                {
                    // ConfiguracaoAmbiente "2" selects HOMOLOGACAO and any other value selects
                    // PRODUCAO. If dtConfiguracao has no row or lacks the column, the catch also
                    // falls back to PRODUCAO.
                    parametros.Ambiente = (Nfe.Parametros.AmbienteNfeEnum)Enum.Parse(typeof(Nfe.Parametros.AmbienteNfeEnum), dtConfiguracao.Rows[0]["ConfiguracaoAmbiente"].ToString().Equals("2") ? "HOMOLOGACAO" : "PRODUCAO");
                }
                catch (Exception)
                {
                    parametros.Ambiente = (Nfe.Parametros.AmbienteNfeEnum)Enum.Parse(typeof(Nfe.Parametros.AmbienteNfeEnum), "PRODUCAO");
                }
            }
        }

        private void menuNCMIVA_Click(object sender, EventArgs e)
        {
            Cadastros.FrmNcmIva frm = new Cadastros.FrmNcmIva();
            frm.MdiParent = this;
            frm.Show();
        }

        private void menuNFeEmitidas_Click(object sender, EventArgs e)
        {
            AlbeLix.Relatorios.FrmRelatorioNFeEmitidas frm = new Relatorios.FrmRelatorioNFeEmitidas();
            frm.MdiParent = this;
            frm.Show();
        }

        private void menuAtualizacaoSistema_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show("Para realizar uma atualização com sucesso, por favor, verifique se o sistema está fechado em todos os terminais existentes!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Process.Start throws when the executable is missing from the startup folder, and
                // the catch turns any failure into the not-found message.
                Process.Start(Path.Combine(Application.StartupPath, "DorviTro.exe"));
            }
            catch
            {
                MessageBox.Show("Atualizador não encontrado no diretório do sistema!", "Informação do sistema", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Runs on a worker thread and touches no controls. The single catch ends the whole job at
        /// the first error, and nothing is reported because RunWorkerCompleted is empty.
        /// </summary>
        private void threadCadastroOnline_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                bool CNPJExiste = _objEmpresaWebControl.RetornaCNPJExistente(dtEmpresaLogada.Rows[0]["CNPJ"].ToString());

                // When RetornaCNPJExistente returns true, the logged company's row is copied into
                // an EmpresaWEBInfo with fixed commercial defaults and passed to Inserir.
                if (CNPJExiste)
                {
                    var empresa = new EmpresaWEBInfo();
                    empresa.Razao = dtEmpresaLogada.Rows[0]["RazaoSocial"].ToString().Trim().ToUpper();
                    empresa.Nome = dtEmpresaLogada.Rows[0]["NomeFantasia"].ToString().Trim().ToUpper();
                    empresa.Endereco = dtEmpresaLogada.Rows[0]["Endereco"].ToString().Trim();
                    empresa.Numero = dtEmpresaLogada.Rows[0]["Numero"].ToString();
                    empresa.Bairro = dtEmpresaLogada.Rows[0]["Bairro"].ToString().Trim();
                    empresa.CEP = dtEmpresaLogada.Rows[0]["CEP"].ToString().Trim();
                    empresa.Fone1 = dtEmpresaLogada.Rows[0]["Fone"].ToString().Trim();
                    empresa.Fone2 = dtEmpresaLogada.Rows[0]["Fax"].ToString().Trim();
                    empresa.CNPJ = dtEmpresaLogada.Rows[0]["CNPJ"].ToString();
                    empresa.IE = dtEmpresaLogada.Rows[0]["InscricaoEstadual"].ToString();
                    empresa.Email = dtEmpresaLogada.Rows[0]["EmailDescricao"].ToString();
                    empresa.Site = dtEmpresaLogada.Rows[0]["Site"].ToString();
                    empresa.MunicipioID = Convert.ToInt32(dtEmpresaLogada.Rows[0]["Cidade"]);
                    empresa.DiaVencimento = 5;
                    empresa.Bloqueado = false;
                    // All three dates share the same DateTime.Now value.
                    empresa.DataAtualizacao = empresa.DataExpiracao = empresa.DataCadastro = DateTime.Now;
                    empresa.Complemento = string.Empty;
                    empresa.Negociacao = string.Empty;
                    empresa.StatusID = 9;
                    empresa.UsuarioCadastrouID = 1;
                    empresa.UsuarioUltimaAlteracaoID = 1;
                    empresa.ValorInstalacao = 0.00M;
                    empresa.Mensal = 0.00M;
                    empresa.ValorMensal = 0.00M;
                    empresa.AlbeLix = 1;
                    empresa.NomeContador = dtEmpresaLogada.Rows[0]["NomeContador"].ToString();
                    empresa.FoneContador = dtEmpresaLogada.Rows[0]["FoneContador"].ToString();
                    empresa.EmailContador = dtEmpresaLogada.Rows[0]["EmailContador"].ToString();
                    _objEmpresaWebControl.Inserir(empresa);
                }

                //Envia dados sobre NF-e emitidas pela empresa
                DataTable dtTodasEmpresas = _objEmpresasControl.PesquisarTodasEmpresa();

                // Statistics are sent for every company in the local database, not only the logged
                // one.
                foreach (DataRow item in dtTodasEmpresas.Rows)
                {
                    nfeControl objNfeControl = new nfeControl();
                    DataTable dtUltimaNotaEmitidaProducao = new DataTable();
                    // First argument 2 feeds the homologation fields and 1 feeds the production
                    // ones, matching the "2" test in CarregarConfiguracaoSistema.
                    DataTable dtUltimaNotaEmitidaHomologacao = objNfeControl.PesquisarUltimaNFeEmitida(2, Convert.ToInt32(item["Codigo"]));
                    dtUltimaNotaEmitidaProducao = objNfeControl.PesquisarUltimaNFeEmitida(1, Convert.ToInt32(item["Codigo"]));

                    DataTable dtQuantidadeNfeEmitidaProducao = new DataTable();
                    DataTable dtQuantidadeNfeEmitidaHomologacao = objNfeControl.PesquisarQuantidadeNFeEmitida(2, Convert.ToInt32(item["Codigo"]));
                    dtQuantidadeNfeEmitidaProducao = objNfeControl.PesquisarQuantidadeNFeEmitida(1, Convert.ToInt32(item["Codigo"]));

                    var empresa = new EmpresaWEBInfo();

                    empresa.CNPJ = item["CNPJ"].ToString();

                    // With no emitted note, Convert.ToDateTime(null) yields DateTime.MinValue, and
                    // that value is sent as the date.
                    if(dtUltimaNotaEmitidaHomologacao.Rows.Count > 0)
                    {
                        empresa.DataUltimaNFeEmitidaHomologacao = Convert.ToDateTime(dtUltimaNotaEmitidaHomologacao.Rows[0]["NFeDataEmissao"]);
                    }
                    else
                        empresa.DataUltimaNFeEmitidaHomologacao = Convert.ToDateTime(null);

                    if (dtUltimaNotaEmitidaProducao.Rows.Count > 0)
                    {
                        empresa.DataUltimaNFeEmitidaProducao = Convert.ToDateTime(dtUltimaNotaEmitidaProducao.Rows[0]["NFeDataEmissao"]);
                    }
                    else
                        empresa.DataUltimaNFeEmitidaProducao = Convert.ToDateTime(null);

                    // Rows[0] is read without a count check, so an empty count result throws and
                    // the catch skips all remaining companies.
                    empresa.QuantidadeNFeEmitidaHomologacao = Convert.ToInt32(dtQuantidadeNfeEmitidaHomologacao.Rows[0]["QuantidadeNfeEmitida"]);
                    empresa.QuantidadeNFeEmitidaProducao = Convert.ToInt32(dtQuantidadeNfeEmitidaProducao.Rows[0]["QuantidadeNfeEmitida"]);

                    _objEmpresaWebControl.AlterarDadosNFe(empresa);
                }
            }
            catch (Exception)
            {
            }
        }

        private void threadCadastroOnline_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            
        }

        private void menuEmpresa_Click(object sender, EventArgs e)
        {
            Cadastros.FrmEmpresa frm = new Cadastros.FrmEmpresa();
            frm.Text = "Alterando Empresa";
            frm._empresaID = Convert.ToInt32(dtEmpresaLogada.Rows[0]["Codigo"]);
            frm.txtCNPJ.Enabled = false;
            // Opened modally rather than as an MDI child, with the CNPJ locked; a reload happens
            // only when the dialog reports _executouOperacao.
            frm.ShowDialog();
            // The reload refreshes the title and tax regime but not dtConfiguracao or the
            // certificate, which keep their startup values.
            if (frm._executouOperacao)
                CarregarDadosEmpresa();
        }

        private void CarregarDadosEmpresa()
        {
            empresasControl objEmpresaseControl = new empresasControl();
            // Re-queries by the current Codigo, so dtEmpresaLogada must already hold a row; the
            // result replaces the shared static table that other forms read.
            dtEmpresaLogada = objEmpresaseControl.PesquisarEmpresaPorCodigo(Convert.ToInt32(dtEmpresaLogada.Rows[0]["Codigo"]));
            // The title prefers NomeFantasia and falls back to RazaoSocial when NomeFantasia is
            // empty.
            this.Text = "Empresa Logada: " + (!string.IsNullOrEmpty(dtEmpresaLogada.Rows[0]["NomeFantasia"].ToString()) ? dtEmpresaLogada.Rows[0]["NomeFantasia"].ToString() : dtEmpresaLogada.Rows[0]["RazaoSocial"].ToString()) + "  |  CNPJ: " + dtEmpresaLogada.Rows[0]["CNPJ"].ToString();

            // The regime comes from the first character of RegimeTributacao: "1..." gives 1 and
            // anything else gives 2. An empty RegimeTributacao makes Substring(0, 1) throw here.
            if (dtEmpresaLogada.Rows[0]["RegimeTributacao"].ToString().Substring(0, 1).Equals("1"))
                _RegimeTributacaoEmpresa = 1;
            else
                _RegimeTributacaoEmpresa = 2;
        }

        private void menuEnviarXmlsContador_Click(object sender, EventArgs e)
        {
            AlbeLix.NFe.FrmEnviarXmlContador frm = new NFe.FrmEnviarXmlContador();
            frm.MdiParent = this;
            frm.Show();
        }

        /// <summary>
        /// Seeds the state rate table only when Pesquisar returns no rows, and does nothing when
        /// AliquotaEstados.txt is absent.
        /// </summary>
        private void threadInserirEstadosAliquotas_DoWork(object sender, DoWorkEventArgs e)
        {
            estadosAliquotasControl aliquotasControl = new estadosAliquotasControl();
            clsPadrao padrao = new clsPadrao();

            DataTable dtPesquisa = aliquotasControl.Pesquisar();

            if (dtPesquisa.Rows.Count.Equals(0))
            {
                if (File.Exists(Application.StartupPath + "\\AliquotaEstados.txt"))
                {
                    StreamReader str = new StreamReader(Application.StartupPath + "\\AliquotaEstados.txt");

                    while (!str.EndOfStream)
                    {
                        string registro = str.ReadLine();

                        // Only lines containing INSERT are executed; all other lines in the file
                        // are skipped.
                        if (registro.Contains("INSERT"))
                        {
                            // Every dot in the line becomes a comma before execution, not only the
                            // dots inside numbers, so the file's statements must allow for that.
                            registro = registro.Replace(".", ",");
                            // A new Conexao is created for each statement.
                            Conexao banco = new Conexao("AlbeLixConnection");
                            banco.Executar(registro);
                        }
                    }
                }
            }
        }

        private void threadInserirTabelaIBPT_DoWork(object sender, DoWorkEventArgs e)
         {
            // Compared with IbptVersao of the first stored row; an equal value means the import
            // already ran, and the method returns at once.
            string _VersaoAtualIBPT = "1";

            DataTable dtVerificarAtualizacaoIBPT = new DataTable();
            ibptControl objIbptControl = new ibptControl();
            dtVerificarAtualizacaoIBPT = objIbptControl.Pesquisar();

            // An empty IBPT table skips the version test, so the import always runs.
            if(dtVerificarAtualizacaoIBPT.Rows.Count > 0)
            {
                if (dtVerificarAtualizacaoIBPT.Rows[0]["IbptVersao"].ToString().Equals(_VersaoAtualIBPT))
                {
                    return;
                }
            }

            if (File.Exists(Application.StartupPath + "\\IBPT.txt"))
            {
                StreamReader str = new StreamReader(Application.StartupPath + "\\IBPT.txt");

                // Unlike the rate file, every line runs whatever it contains, after the same
                // dot-to-comma replacement. FormClosing refuses to close while this loop is
                // running.
                while (!str.EndOfStream)
                {
                    string registro = str.ReadLine();
                    registro = registro.Replace(".", ",");
                    Conexao banco = new Conexao("AlbeLixConnection");
                    banco.Executar(registro);
                }
            }
        }

        private void menuInutilizarNFe_Click(object sender, EventArgs e)
        {
            NFe.FrmInutilizarNFe frm = new NFe.FrmInutilizarNFe();
            frm.MdiParent = this;
            frm.Show();
        }

        private void menuCopiarNFe_Click(object sender, EventArgs e)
        {
            NFe.FrmCopiarNFe frm = new NFe.FrmCopiarNFe();
            frm.MdiParent = this;
            frm.Show();
        }
    }
}
