/*
 * Runs the registry forms end to end against the MySQL database named by the AlbeLixConnection
 * connection string. Each test builds a form, fills its controls or private fields by reflection,
 * calls the form's own handlers by name through Dialogos, and checks the returned texts and the
 * rows read back through the Control classes. Abrir must come before Gravar when editing, because
 * the record ID has to be set before the Load event runs. The constructor and Dispose both call
 * Limpar, so every test starts and ends with no rows for company 9501 and no T5 test values. They
 * also swap the logged company table and put it back.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AlbeLix.Cadastros;
using MelviRo.Classes;
using MySql.Data.MySqlClient;
using Xunit;

namespace AlbeLix.Tests
{
    /// <summary>
    /// Registries through the code their forms run: the edit form is filled and its own save handler called (as F7
    /// does), then the row is read through the Control class. Company 9501 and the T5 names belong to this class.
    /// </summary>
    public class CadastrosTests : IDisposable
    {
        /// <summary>
        /// Every row with this company in the tables that Limpar lists is deleted before and after
        /// each test.
        /// </summary>
        const int Empresa = 9501;
        /// <summary>
        /// Limpar deletes the tax substitution rows whose STNcm equals exactly this value.
        /// </summary>
        const string Ncm = "99995001";
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the table that was
        /// logged in before the constructor replaces it.
        /// </summary>
        readonly DataTable empresaAnterior = FrmPrincipal.dtEmpresaLogada;

        /// <summary>
        /// xUnit creates a new instance for each test, so this setup and Dispose run around every
        /// single test.
        /// </summary>
        public CadastrosTests()
        {
            // Clearing first means rows left by a run that stopped before Dispose cannot break
            // counts such as Assert.Single or Rows[0].
            Limpar();
            // The forms under test read the logged company from this static table. Its columns are
            // left untyped, and the row gives company 9501, the Simples Nacional regime and an
            // empty certificate.
            var dt = FrmPrincipal.dtEmpresaLogada = new DataTable();
            foreach (string c in new[] { "Codigo", "RegimeTributacao", "CertificadoDigital" }) dt.Columns.Add(c);
            dt.Rows.Add(Empresa, "1 - Simples Nacional", "");
        }

        /// <summary>
        /// Clears again and then restores the previous company table, in that order.
        /// </summary>
        public void Dispose()
        {
            Limpar();
            FrmPrincipal.dtEmpresaLogada = empresaAnterior;
        }

        /// <summary>
        /// Deletes the test data in two steps. First it deletes e-mails through subqueries on
        /// clients and suppliers. Then it issues one DELETE per entry of the condition list.
        /// </summary>
        static void Limpar()
        {
            // Table.column of the company; the last three hold no company and go by their test values.
            string[] condicoes = { "Clientes.ClienteEmpresaID", "Fornecedores.FornecedorEmpresaID", "Transportadoras.TransportadoraEmpresaID",
                "GruposItens.GrupoEmpresaID", "TabelasPrecos.TabelaEmpresaID", "Especies.EspecieEmpresaID", "Itens.ItemEmpresaID",
                "ItensPrecosVendas.PrecoEmpresaID", "Tributacao_GrupoImposto.Tributo_EmpresaID", "Tributacao_AtribuicaoImpostos.Tributacao_EmpresaID",
                "Configuracoes.ConfiguracaoEmpresaID", "Especies.EspecieDescricao LIKE @t5", "UnidadesMedidas.UnidadeDescricao LIKE @t5", "Usuarios.Usuario LIKE @t5", "ItensNcmSubstituicaoTributaria.STNcm = @ncm" };
            // One connection and one command serve every statement. The three parameters are added
            // once, and only the command text changes.
            using (var con = new MySqlConnection(ConfigurationManager.ConnectionStrings["AlbeLixConnection"].ConnectionString))
            {
                con.Open();
                // E-mails go first, while the Clientes and Fornecedores rows still exist for the
                // subqueries to find them.
                var cmd = new MySqlCommand("DELETE FROM Emails WHERE ClienteID IN (SELECT ClienteID FROM Clientes WHERE ClienteEmpresaID = @e) " +
                    "OR FornecedorID IN (SELECT FornecedorID FROM Fornecedores WHERE FornecedorEmpresaID = @e)", con);
                cmd.Parameters.AddWithValue("@e", Empresa);
                cmd.Parameters.AddWithValue("@ncm", Ncm);
                cmd.Parameters.AddWithValue("@t5", "T5%");
                cmd.ExecuteNonQuery();
                foreach (string c in condicoes)
                {
                    // For "Clientes.ClienteEmpresaID" this gives "DELETE FROM Clientes WHERE
                    // ClienteEmpresaID = @e". For "Especies.EspecieDescricao LIKE @t5" it gives
                    // "DELETE FROM Especies WHERE EspecieDescricao LIKE @t5". The latter deletes
                    // T5 species of any company, including the one the group test creates for
                    // company 9502.
                    cmd.CommandText = "DELETE FROM " + c.Replace(".", " WHERE ") + (c.Contains("@") ? "" : " = @e");
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Find searches nested controls as well. If the name matches nothing, [0] throws, so a
        /// wrong control name fails the test right there.
        /// </summary>
        static T Ctl<T>(Form f, string nome) where T : Control { return (T)f.Controls.Find(nome, true)[0]; }

        /// <summary>
        /// Reads or sets an instance field by name, public or private. A null valor means read
        /// only, so this cannot set a field to null. An unknown name makes GetField return null,
        /// and the next call throws.
        /// </summary>
        static object Campo(object o, string nome, object valor = null)
        {
            FieldInfo c = o.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            if (valor != null) c.SetValue(o, valor);
            return c.GetValue(o);
        }

        /// <summary>
        /// Calls the named handler with the form as sender and empty arguments unless others are
        /// given. It returns the list from Dialogos.Responder, which the tests compare with the
        /// form's message texts.
        /// </summary>
        static List<string> Chamar(Form f, string metodo, EventArgs e = null)
        {
            return Dialogos.Responder(() => Dialogos.Chamar(f, metodo, f, e ?? EventArgs.Empty));
        }

        // Pairs of name and value ("_x" a field, otherwise a control's text), then the form's own save handler.
        static List<string> Gravar(Form f, params object[] v)
        {
            // Even positions hold names and odd positions hold values. For example, "_cidadeID",
            // 3550308 sets a field, and "txtDescricao", "T5 A" sets a Text. Values for controls
            // must be strings, because the cast throws otherwise.
            for (int i = 0; i < v.Length; i += 2)
                if (((string)v[i]).StartsWith("_")) Campo(f, (string)v[i], v[i + 1]); else Ctl<Control>(f, (string)v[i]).Text = (string)v[i + 1];
            // Gravar(f) with no pairs just saves what the form already holds.
            return Chamar(f, "btnConfirmar_Click");
        }

        // The record's ID set as the management screen sets it, then the Load event that ShowDialog raises.
        static Form Abrir(Form f, string campoID = null, int id = 0)
        {
            // Set before OnLoad is invoked, so a Load handler that reads the field finds the
            // record's ID. With campoID null, nothing is set and the form opens as a new record.
            if (campoID != null) Campo(f, campoID, id);
            // OnLoad is protected on Form. It is invoked by reflection to raise Load without
            // showing the form modally.
            typeof(Form).GetMethod("OnLoad", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { EventArgs.Empty });
            return f;
        }

        // A management screen shown as the menu shows it (its grid may fill in a worker); the first row is current.
        static void Mostrar(Form f, string grid)
        {
            f.Show();
            // Waits at most 100 × 50 ms, about 5 s, and DoEvents lets the form's queued work run.
            // If the grid is still empty, the loop simply ends and the test goes on.
            for (int i = 0; i < 100 && Ctl<DataGridView>(f, grid).Rows.Count == 0; i++) { Application.DoEvents(); Thread.Sleep(50); }
        }

        /// <summary>
        /// Three registries share one script. It saves a new record, expects a message containing
        /// "cadastrad", then reopens that record by ID, edits one box to "T5", expects "alterad"
        /// and reads the column back.
        /// </summary>
        [Fact]
        public void ClienteFornecedorTransportadora_NovosEAlterados()
        {
            // Form, CPF/CNPJ box, the screen's list, ID column and field, the row by ID, the box and column edited.
            var casos = new object[][]
            {
                new object[] { (Func<Form>)(() => new FrmCliente()), "txtCPFCNPJ", (Func<DataTable>)(() => new clientesControl().PesquisarClientesDataSource(Empresa, false)),
                    "ClienteID", "_clienteID", (Func<int, DataTable>)(id => new clientesControl().PesquisarClientePorCodigo(id)), "txtFantasiaApelido", "ClienteFantasiaApelido" },
                new object[] { (Func<Form>)(() => new FrmFornecedor()), "txtCpfCnpj", (Func<DataTable>)(() => new fornecedoresControl().PesquisarFornecedoresDataSource(Empresa, false)),
                    "FornecedorID", "_fornecedorID", (Func<int, DataTable>)(id => new fornecedoresControl().PesquisarFornecedorPorCodigo(id)), "txtEntregaEndereco", "FornecedorEntregaEndereco" },
                new object[] { (Func<Form>)(() => new FrmTransportadora()), "txtCPFCNPJ", (Func<DataTable>)(() => new transportadorasControl().PesquisarTransportadorasDataSource(Empresa)),
                    "TransportadoraID", "_transportadoraID", (Func<int, DataTable>)(id => new transportadorasControl().PesquisarTransportadoraPorCodigo(id)), "txtPlaca", "TransportadoraPlaca" },
            };
            foreach (object[] c in casos)
            {
                var novo = (Func<Form>)c[0];
                // The CPF/CNPJ box name differs by form (txtCPFCNPJ, txtCpfCnpj), so it comes from
                // the case row. [0] is the first text the save produced.
                Assert.Contains("cadastrad", Gravar(novo(), "txtNomeRazaoSocial", "T5 LTDA", (string)c[1], "11.444.777/0001-61", "_cidadeID", 3550308)[0]);
                // Limpar leaves the company empty, so the first row of its list is the record just
                // saved.
                int id = Convert.ToInt32(((Func<DataTable>)c[2])().Rows[0][(string)c[3]]);
                Assert.Contains("alterad", Gravar(Abrir(novo(), (string)c[4], id), (string)c[6], "T5")[0]);
                Assert.Equal("T5", ((Func<int, DataTable>)c[5])(id).Rows[0][(string)c[7]]);
            }
        }

        /// <summary>
        /// Four description-only registries run the same create-then-rename script. Their list
        /// columns share a prefix, such as "Grupo", "Unidade", "Tabela" or "Especie".
        /// </summary>
        [Fact]
        public void GrupoUnidadeTabelaEspecie_NovosEAlterados()
        {
            // Form, its ID field, the screen's list and the prefix of the list's columns.
            var casos = new object[][]
            {
                new object[] { (Func<Form>)(() => new FrmGrupoItem()), "_grupoID", (Func<DataTable>)(() => new gruposItensControl().PesquisarGruposDataSource(Empresa)), "Grupo" },
                new object[] { (Func<Form>)(() => new FrmUnidadeMedida()), "_unidadeID", (Func<DataTable>)(() => new unidadesMedidasControl().PesquisarUnidadesDataSource()), "Unidade" },
                new object[] { (Func<Form>)(() => new FrmTabelaPreco()), "_tabelaID", (Func<DataTable>)(() => new tabelasPrecosControl().PesquisarTabelasDataSource(Empresa)), "Tabela" },
                new object[] { (Func<Form>)(() => new FrmEspecie()), "_especieID", (Func<DataTable>)(() => new especiesControl().PesquisarEspeciesDataSource(Empresa)), "Especie" },
            };
            // A species of another company with the same name is not in this company's list.
            new especiesControl().Inserir(new especiesInfo { EspecieDescricao = "T5 A", EspecieSituacao = true, EspecieEmpresaID = Empresa + 1 });
            foreach (object[] c in casos)
            {
                var novo = (Func<Form>)c[0];
                var lista = (Func<DataTable>)c[2];
                Assert.Contains("cadastrad", Gravar(novo(), "txtDescricao", "T5 A")[0]);
                // The prefix builds both the filter and the ID column. For example, "Especie"
                // gives "EspecieDescricao = 'T5 A'" and "EspecieID". Assert.Single then shows that
                // the other company's "T5 A" species is not in this company's list.
                DataRow[] r = lista().Select(c[3] + "Descricao = 'T5 A'");
                Assert.Single(r);
                Assert.Contains("alterad", Gravar(Abrir(novo(), (string)c[1], Convert.ToInt32(r[0][c[3] + "ID"])), "txtDescricao", "T5 B")[0]);
                Assert.Single(lista().Select(c[3] + "Descricao = 'T5 B'"));
            }
        }

        [Fact]
        public void Usuario_NovoEAlterado()
        {
            // Passwords s5 and s6 differ, so exactly one message comes back, and the next line
            // shows no user was saved.
            Assert.Equal(new[] { "As senhas informadas não conferem!" }, Gravar(new FrmUsuario(), "txtNomeCompleto", "USUARIO T5", "txtUsuario", "T5USER", "txtSenha", "s5", "txtSenhaConfirmar", "s6"));
            Assert.Empty(new usuariosControl().PesquisarUsuarios("T5USER", "s5").Rows);
            Assert.Contains("Usuário cadastrado com sucesso!", Gravar(new FrmUsuario(), "txtNomeCompleto", "USUARIO T5", "txtUsuario", "T5USER", "txtSenha", "s5", "txtSenhaConfirmar", "s5"));
            int id = Convert.ToInt32(new usuariosControl().PesquisarUsuarios("T5USER", "s5").Rows[0]["Codigo"]);
            // The texts of this save are not checked. The stored name on the next line is the only
            // proof of the edit.
            Gravar(Abrir(new FrmUsuario(), "_usuarioID", id), "txtNomeCompleto", "USUARIO T5 B");
            Assert.Equal("USUARIO T5 B", new usuariosControl().PesquisarUsuarioPorCodigo(id).Rows[0]["Nome"]);
        }

        [Fact]
        public void Item_NovoComPrecoDaTabelaEAlteradoNoPreco()
        {
            // The new table is the company's only one, so Rows[0] on the next line is this table.
            Assert.True(new tabelasPrecosControl().Inserir(new tabelasPrecosInfo { TabelaDescricao = "T5 VAREJO", TabelaSituacao = true, TabelaEmpresaID = Empresa }));
            int tabela = Convert.ToInt32(new tabelasPrecosControl().PesquisarTabelasDataSource(Empresa).Rows[0]["TabelaID"]);
            Form f = Abrir(new FrmItem());
            Ctl<Control>(f, "txtPrecoCusto").Text = "5,00";
            Ctl<Control>(f, "txtPercentualLucro").Text = "50,00";
            Chamar(f, "txtPercentualLucro_Leave");        // the margin gives the sale price, 7,500
            Chamar(f, "btnAdicionarPrecoVenda_Click");
            // _grupoID and _unidadeID are set to 1, so rows with those IDs must already exist in
            // the database.
            Assert.Contains("Item cadastrado com sucesso!", Gravar(f, "txtDescricao", "ITEM T5", "txtNCM", "22021000", "_grupoID", 1, "_unidadeID", 1));
            // The test relies on the save writing the new item's ID into _itemID.
            int id = (int)Campo(f, "_itemID");
            // The price of 7,500 from the margin step is read back as 7.5m.
            Assert.Equal(7.5m, new itensPrecosVendasControl().PesquisarPrecoVenda(Empresa, id, tabela));

            f = Abrir(new FrmItem(), "_itemID", id);
            Ctl<Control>(f, "txtPrecoVenda").Text = "8,000";
            Chamar(f, "btnAdicionarPrecoVenda_Click");   // same table: its row takes the new price
            Assert.Contains("Item alterado com sucesso!", Gravar(f));
            // A single price row shows that adding a price for the same table replaced the row
            // instead of adding one.
            Assert.Single(new itensPrecosVendasControl().PesquisarPrecosPorItem(id, Empresa).Rows);
            Assert.Equal(8m, new itensPrecosVendasControl().PesquisarPrecoVenda(Empresa, id, tabela));

            // Deleted from the management screen, the item takes its prices with it.
            var g = new FrmGerenciamentoItens(false);
            // The item just saved is the company's only one, so it is the current row that the
            // delete handler acts on.
            Mostrar(g, "gridItens");
            Chamar(g, "btnExcluirItem_Click");
            g.Close();
            Assert.Empty(new itensPrecosVendasControl().PesquisarPrecosPorItem(id, Empresa).Rows);
        }

        [Fact]
        public void GrupoImposto_NovoPelosCombosEAlteradoComAOrigemCarregada()
        {
            Form f = Abrir(new FrmGrupoImposto(1));
            Ctl<Control>(f, "txtCodigoCFOP").Text = "5102";
            // The Leave handler runs as if focus had left the CFOP box after typing.
            Chamar(f, "txtCodigoCFOP_Leave");
            foreach (string c in new[] { "cbbIcmsCstCsosn", "cbbIcmsOrigem", "cbbIpiCst", "cbbPis", "cbbCofins" }) Ctl<ComboBox>(f, c).SelectedIndex = 0;
            Assert.Contains("Grupo de imposto cadastrado com sucesso!", Gravar(f, "txtDescricao", "T5 VENDA", "txtIpiCodigoEnquadramento", "999"));
            // The group just saved is the only one in the company's list, so Rows[0] gives its ID.
            int id = Convert.ToInt32(new tributacao_GrupoImpostoControl().PesquisarGruposImpostosDataSource(-1, 1, Empresa).Rows[0]["Tributo_ID"]);

            f = Abrir(new FrmGrupoImposto(1), "_grupoImpostoID", id);
            // Index 0 after reopening shows the saved origin was loaded back into the combo.
            Assert.Equal(0, Ctl<ComboBox>(f, "cbbIcmsOrigem").SelectedIndex);
            Assert.Contains("Grupo de imposto alterado com sucesso!", Gravar(f, "txtIcmsPercentual", "18,00"));
            DataRow g = new tributacao_GrupoImpostoControl().PesquisarGrupoPorCodigo(id).Rows[0];
            // The first CST/CSOSN entry is stored as 101. 18,00 formatted with "0" gives 18, so
            // the row reads "5102|101|18".
            Assert.Equal("5102|101|18", g["Tributo_CFOP"] + "|" + g["Tributo_IcmsCst"] + "|" + Convert.ToDecimal(g["Tributo_IcmsPercentual"]).ToString("0"));
        }

        /// <summary>
        /// Saves the same NCM and state twice, with IVA 40 and then 45. It expects one row holding
        /// 45, so the second save updated instead of inserting.
        /// </summary>
        [Fact]
        public void NcmIva_SalvarInsereEDepoisAlteraOParNcmEstado()
        {
            Form f = Abrir(new FrmNcmIva());
            foreach (string iva in new[] { "40,0000", "45,0000" })
            {
                Ctl<ComboBox>(f, "cbbEstado").SelectedValue = 29;
                Ctl<Control>(f, "txtNCM").Text = Ncm;
                Ctl<Control>(f, "txtAliquotaInterna").Text = "18,0000";
                Ctl<Control>(f, "txtIva").Text = iva;
                Chamar(f, "btnSalvar_Click");
            }
            Ctl<Control>(f, "txtNCM").Text = Ncm;          // the save cleared the state: without one it is refused
            Assert.Equal(new[] { "Por favor selecione o estado!" }, Chamar(f, "btnSalvar_Click"));
            DataTable dt = new itensNcmSubstituicaoTributariaControl().PesquisarResgistro(Ncm, 29);
            Assert.Single(dt.Rows);
            Assert.Equal(45m, Convert.ToDecimal(dt.Rows[0]["STIva"]));
        }

        [Fact]
        public void TributacaoPorEstado_SalvaOsEstadosMarcadosEDeleteExcluiOMarcadoNaConsulta()
        {
            Form f = Abrir(new Movimentacao.FrmDefinirTributacaoProdutoEstados());
            Campo(f, "_grupoItemID", 1);
            Campo(f, "_grupoImpostoID", 7);
            // The row is checked when its code text occurs in "33 35", which marks states 33 and
            // 35 here.
            foreach (DataGridViewRow e in Ctl<DataGridView>(f, "gridEstados").Rows)
                e.Cells["Check"].Value = "33 35".Contains(e.Cells["EstaCodi"].Value.ToString());
            Assert.Contains("Operação realizada com sucesso!", Chamar(f, "btnSalvar_Click"));
            var control = new tributacao_AtribuicaoImpostosControl();
            // Reading state 35 returns the record saved with tax group 7.
            Assert.Equal(7, control.PesquisarRegistro(1, Empresa, 35, 0, 0).Tributacao_GrupoImpostoID);

            Campo(f, "_grupoItemID", 1);                  // the item chosen again: the second tab lists both states
            Dialogos.Chamar(f, "CarregarTributacao");
            DataTable dt = (DataTable)Campo(f, "dtTributacoes");
            Assert.Equal(2, dt.Rows.Count);
            // The column comes back read-only, and setting a value while ReadOnly is true throws.
            // So it is unlocked before the row is marked.
            dt.Columns["Check_"].ReadOnly = false;
            dt.Select("Tributacao_EstadoID = 33")[0]["Check_"] = true;
            // The Delete key on the form removes only the marked state 33; state 35 remains, as
            // the next lines check.
            Assert.Contains("Tributação excluida com sucesso!", Chamar(f, "FrmDefinirTributacaoProdutoEstados_KeyDown", new KeyEventArgs(Keys.Delete)));
            Assert.Null(control.PesquisarRegistro(1, Empresa, 33, 0, 0));
            Assert.NotNull(control.PesquisarRegistro(1, Empresa, 35, 0, 0));
        }

        [Fact]
        public void ConfiguracaoNFe_InsereParaAEmpresaSemLinhaEDepoisAltera()
        {
            // The form opens for a company with no configuration row. The first save must insert,
            // and the second, with 100 changed to 200, must update.
            foreach (string numero in new[] { "100", "200" })
                Assert.Contains("Configurações salvas com sucesso!", Gravar(Abrir(new Configuracoes.FrmConfiguracaoNFe()),
                    "txtNumeracaoInicialHomologacao", numero, "txtNumeracaoInicialProducao", "1"));
            DataTable dt = new configuracoesControl().PesquisarConfiguracao(Empresa);
            Assert.Single(dt.Rows);
            // Homologation numbering 200 proves the second save took effect, and the environment
            // is 2.
            Assert.Equal("200|2", dt.Rows[0]["ConfiguracaoNumeracaoInicialHomologacao"] + "|" + dt.Rows[0]["ConfiguracaoAmbiente"]);
        }

        [Fact]
        public void Gerenciamento_FiltroSemLinhasNaoAlteraNemExclui()
        {
            // One row per screen makes each grid non-empty, so its buttons start enabled before
            // the filter empties it.
            Gravar(new FrmTransportadora(), "txtNomeRazaoSocial", "T5 LTDA", "txtCPFCNPJ", "11.444.777/0001-61", "_cidadeID", 3550308);
            Gravar(new FrmFornecedor(), "txtNomeRazaoSocial", "T5 LTDA", "txtCpfCnpj", "11.444.777/0001-61", "_cidadeID", 3550308);
            Gravar(new FrmTabelaPreco(), "txtDescricao", "T5 A");
            Gravar(new FrmUnidadeMedida(), "txtDescricao", "T5 A");
            Gravar(new FrmGrupoItem(), "txtDescricao", "T5 A");
            // Screen, grid, search box, then its edit and delete buttons, which follow the rows the filter leaves...
            var casos = new object[][]
            {
                new object[] { new FrmGerenciamentoTransportadoras(false), "gridTransportadoras", "txtFiltro", "btnAlterarTransportadora", "btnExcluirTransportadora" },
                new object[] { new FrmGerenciamentoFornecedores(false), "gridFornecedores", "txtFiltro", "btnAlterarFornecedor", "btnExcluirFornecedor" },
                new object[] { new FrmGerenciamentoTabelasPrecos(false), "gridTabelas", "txtConteudoBuscar", "btnAlterarTabela", "btnExcluirTabela" },
                new object[] { new FrmGerenciamentoUnidadesMedidas(false), "gridUnidades", "txtConteudoBuscar", "btnAlterarUnidadeMedida", "btnExcluirUnidade" },
                // ...or its edit and delete handlers, which do nothing without a current row.
                new object[] { new FrmGerenciamentoGruposItens(false), "gridGrupos", "txtConteudoBuscar", "btnAlterarGrupo_Click", "btnExcluirGrupo_Click" },
                new object[] { new FrmGerenciamentoUsuarios(false), "gridUsuarios", "txtConteudoBuscar", "btnAlterarUsuario_Click" },
            };
            foreach (object[] c in casos)
            {
                var f = (Form)c[0];
                Mostrar(f, (string)c[1]);
                // No row matches this text, so the filter leaves the grid empty.
                Ctl<TextBox>(f, (string)c[2]).Text = "T5 NENHUM";
                // Entries from index 3 to the end are either handler names, called and expected to
                // show no text, or button names, expected to be disabled.
                foreach (string nome in new ArraySegment<object>(c, 3, c.Length - 3))
                    if (nome.EndsWith("_Click")) Assert.Empty(Chamar(f, nome));
                    else Assert.False(Ctl<Button>(f, nome).Enabled, nome);
                // An empty filter brings the rows back, and only the buttons are checked for being
                // enabled again.
                Ctl<TextBox>(f, (string)c[2]).Text = "";
                foreach (string nome in new ArraySegment<object>(c, 3, c.Length - 3))
                    if (!nome.EndsWith("_Click")) Assert.True(Ctl<Button>(f, nome).Enabled, nome);
                f.Close();
            }
        }

        [Fact]
        public void GerenciamentoGruposImpostos_F4ExcluiOGrupoSelecionado()
        {
            Assert.True(new tributacao_GrupoImpostoControl().Inserir(new tributacao_GrupoImpostoInfo { Tributo_Descricao = "T5 EXCLUIR", Tributo_RegimeTributacao = 1,
                Tributo_Tipo = 1, Tributo_CFOP = "5102", Tributo_EmpresaID = Empresa, Tributo_IcmsCst = "102", Tributo_IpiCst = "53", Tributo_PisCst = "07", Tributo_CofinsCst = "07" }));
            var f = new FrmGerenciamentoGruposImpostos(false);
            Mostrar(f, "gridResultados");
            // F4 on the screen deletes the current group, the only one the company has.
            List<string> textos = Chamar(f, "FrmGerenciamentoGruposImpostos_KeyDown", new KeyEventArgs(Keys.F4));
            f.Close();
            Assert.Contains("Grupo de imposto excluido com sucesso!", textos);
            Assert.Empty(new tributacao_GrupoImpostoControl().PesquisarGruposImpostosDataSource(-1, 1, Empresa).Rows);
        }

        [Fact]
        public void GerenciamentoClientes_EmPesquisaExternaODuploCliqueDevolveOCliente()
        {
            // The client is inserted directly, so it is the one with the highest ID that
            // PesquisarUltimoID returns below.
            Assert.True(new clientesControl().Inserir(new clientesInfo { ClienteEmpresaID = Empresa, ClienteNomeRazaoSocial = "CLIENTE T5", ClienteCPFCNPJ = "529.982.247-25", ClienteCidadeID = 3550308, ClienteSituacao = true }));
            var f = new FrmGerenciamentoClientes(true);
            Mostrar(f, "gridClientes");
            // In search mode, the double click hands back the current row through the form's
            // public fields.
            Chamar(f, "gridClientes_DoubleClick");
            Assert.Equal(new clientesControl().PesquisarUltimoID(), f._clienteID);
            Assert.Equal("CLIENTE T5", f._clienteNome);
        }

        [Fact]
        public void CampoObrigatorioVazio_RecusaComAMensagemDoFormulario()
        {
            var f = new FrmCliente();
            // Without a name, the save gives exactly this one message.
            Assert.Equal(new[] { "Por favor informe o nome / razão social!" }, Gravar(f, "txtCPFCNPJ", "11.444.777/0001-61", "_cidadeID", 3550308));
            Assert.False(f._executouOperacao);
            // No client row exists for the company, so nothing was written.
            Assert.Empty(new clientesControl().PesquisarClientesDataSource(Empresa, false).Rows);
        }
    }
}
