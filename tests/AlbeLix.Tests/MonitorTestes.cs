/*
 * Builds the shared fixture for the monitor tests and issues authorized NF-e against it. Preparar
 * first calls Limpar, then inserts the company, settings, client with e-mail, tax group, unit and
 * item. It stores the client, group and unit IDs in static fields, then sets the static logged
 * company and user that the program reads. Emitir depends on that logged company and writes the
 * NFe and NFeItens rows before GerarXml runs. Rodar wraps UI code so that message boxes and the
 * report and e-mail forms close by themselves.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AlbeLix.Classes;
using MelviRo.Classes;
using MySql.Data.MySqlClient;

namespace AlbeLix.Tests
{
    /// <summary>
    /// Authorized NF-e for the monitor tests. Preparar makes a company in SP (test certificate, SMTP stand-in,
    /// homologação, accountant's e-mail), a client with e-mail, an item and a tax group, and logs it in as FrmPrincipal
    /// does. Emitir saves an NF-e as FrmNFe_V4 saves it (NFe and NFeItens rows) and runs what the form runs next,
    /// NFe_GerarXmlV4.GerarXml, against the SEFAZ stand-in; the DANFE preview and the e-mail prompt it opens are closed.
    /// </summary>
    public static class MonitorTestes
    {
        public const int Empresa = 9701;
        /// <summary>
        /// Set by Preparar and read by Limpar and by the tests that call Emitir. Unidade is also
        /// the key Limpar uses to delete the measurement unit.
        /// </summary>
        public static int Cliente, Grupo, Unidade;

        /// <summary>
        /// Runs parameterized SQL (@p0, @p1...) and returns the first cell, if any.
        /// </summary>
        public static object Sql(string sql, params object[] valores)
        {
            // Each call opens and closes its own connection. ExecuteScalar returns the first
            // column of the first row, or null when there are no rows.
            using (var con = new MySqlConnection(ConfigurationManager.ConnectionStrings["AlbeLixConnection"].ConnectionString))
            {
                con.Open();
                var cmd = new MySqlCommand(sql, con);
                for (int i = 0; i < valores.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                return cmd.ExecuteScalar();
            }
        }

        public static void Limpar()
        {
            // E-mails are found through the company's clients, so they must be deleted while the
            // Clientes rows still exist.
            Sql("DELETE FROM Emails WHERE ClienteID IN (SELECT ClienteID FROM Clientes WHERE ClienteEmpresaID = @p0)", Empresa);
            // Each entry joins a table with its company column, giving "DELETE FROM <table> WHERE
            // <column> = @p0".
            foreach (string tabela in new[] { "NFe WHERE NFeEmpresaID", "NFeItens WHERE NFeItemEmpresaID", "NFeCartaCorrecao WHERE CCeEmpresaID",
                "EmailsEnviados WHERE EmailEmpresaID", "Itens WHERE ItemEmpresaID", "Tributacao_GrupoImposto WHERE Tributo_EmpresaID",
                "Clientes WHERE ClienteEmpresaID", "Configuracoes WHERE ConfiguracaoEmpresaID", "Empresas WHERE Codigo" })
                Sql("DELETE FROM " + tabela + " = @p0", Empresa);
            Sql("DELETE FROM UnidadesMedidas WHERE UnidadeID = @p0", Unidade);
        }

        public static void Preparar()
        {
            Limpar();
            Sql("INSERT INTO Empresas (Codigo, RazaoSocial, NomeFantasia, Cidade, CNPJ, InscricaoEstadual, Endereco, Numero, Bairro, Cep, Fone, " +
                "EmailDescricao, EmailSenha, EmailSmtp, EmailPorta, EmailRequerAutenticacao, RegimeTributacao, EmailContador, CertificadoDigital) " +
                "VALUES (@p0, 'EMPRESA TESTE LTDA', 'MONITOR', 3550308, '11.222.333/0001-81', '111111111111', 'RUA A', '1', 'CENTRO', '01001000', " +
                "'1133334444', 'nfe@monitor.teste', 'senha', '127.0.0.1', '2525', 0, '2 - Tributação normal', 'contador@monitor.teste', @p1)",
                Empresa, NfeTestes.Certificado.SerialNumber);
            Sql("INSERT INTO Configuracoes (ConfiguracaoEmpresaID, ConfiguracaoAmbiente, ConfiguracaoNumeracaoInicialHomologacao, " +
                "ConfiguracaoNumeracaoInicialProducao, ConfiguracaoCodigoFornecedorXmlDanfe) VALUES (@p0, 2, 1, 1, 0)", Empresa);
            var clientes = new clientesControl();
            clientes.Inserir(new clientesInfo { ClienteEmpresaID = Empresa, ClienteNomeRazaoSocial = "CLIENTE MONITOR", ClienteCPFCNPJ = "123.456.789-09",
                ClienteCidadeID = 3550308, ClienteEndereco = "AV PAULISTA", ClienteNumero = "1000", ClienteBairro = "BELA VISTA", ClienteCep = "01310100",
                ClienteSituacao = true, ClienteTipoContribuinteIcms = 9, ClienteConsumidorFinal = true });
            // Inserir returns no ID, so the new client is read back as the last ID.
            Cliente = clientes.PesquisarUltimoID();
            new emailsControl().Inserir(new emailsInfo { ClienteID = Cliente, EmailDescricao = "cliente@monitor.teste" });
            var grupos = new tributacao_GrupoImpostoControl();
            grupos.Inserir(new tributacao_GrupoImpostoInfo { Tributo_Descricao = "VENDA", Tributo_RegimeTributacao = 2, Tributo_Tipo = 1, Tributo_IcmsOrIssqn = 1,
                Tributo_CFOP = "5102", Tributo_EmpresaID = Empresa, Tributo_IcmsCst = "00", Tributo_IcmsPercentualBaseCalculo = 100, Tributo_IcmsPercentual = 18,
                Tributo_IpiCst = "53", Tributo_IpiCodigoEnquadramento = "999", Tributo_PisCst = "07", Tributo_CofinsCst = "07" });
            // The group just inserted is found again by company, regime 2 and CFOP 5102.
            Grupo = Convert.ToInt32(grupos.PesquisarPrimeiraGrupoImposto(Empresa, 2, "5102").Rows[0]["Tributo_ID"]);
            // The two statements run in one command, and ExecuteScalar returns LAST_INSERT_ID from
            // the second.
            Unidade = Convert.ToInt32(Sql("INSERT INTO UnidadesMedidas (UnidadeDescricao, UnidadeSituacao) VALUES ('UN', 1); SELECT LAST_INSERT_ID()"));
            new itensControl().Inserir(new itensInfo { ItemEmpresaID = Empresa, ItemID = 1, ItemDescricao = "MESA DE ESCRITORIO", ItemUnidadeID = Unidade,
                ItemNCM = "94036000", ItemTipo = 1, ItemSituacao = true });
            FrmPrincipal.dtEmpresaLogada = new empresasControl().PesquisarEmpresaPorCodigo(Empresa);
            // Only a Codigo column with user 1 is built, which is the part of the logged-in user
            // this setup supplies.
            FrmPrincipal.dtUsuarioLogado = new DataTable();
            FrmPrincipal.dtUsuarioLogado.Columns.Add("Codigo", typeof(int));
            FrmPrincipal.dtUsuarioLogado.Rows.Add(1);
            // Called last, after the logged company and user are in place.
            FrmPrincipal.CarregarConfiguracaoSistema();
        }

        /// <summary>
        /// An NF-e of one item (1 x 100,00, ICMS 18%) for the client, saved and sent; returns its number.
        /// </summary>
        public static int Emitir(int clienteID, int grupoID, int itemID)
        {
            // The company comes from the logged table, so Emitir issues for whatever company
            // Preparar logged in.
            int empresa = Convert.ToInt32(FrmPrincipal.dtEmpresaLogada.Rows[0]["Codigo"]);
            int numero = NfeTestes.NovoNumero();
            DateTime agora = DateTime.Now;
            // The totals agree with the single item: base 100 at 18% gives ICMS 18, and products
            // and total are both 100. The access key is built from the same number and issue time.
            new nfeControl().Inserir(new nfeInfo { NFeNumero = numero, NFeAmbiente = 2, NFeEmpresaID = empresa, NFeSerie = 1, NFeFormaEmissao = 1,
                NFeFinalidadeEmissao = 1, NFeClienteID = clienteID, NFeDataEmissao = agora, NFeDataSaida = agora, NFeGrupoImpostoID = grupoID,
                NFeCFOP1 = "5102", NFeCFOP2 = "", NFeTotalProdutos = 100, NFeTotalGeral = 100, NFeIcmsBaseCalculo = 100, NFeIcmsValor = 18,
                NFeFretePorConta = 9, NFeChaveAcesso = AlbeLix.Nfe.Util.GeradorChaveNFe.gerarChave(numero, 1, agora, 1).Chave });
            new nfeItensControl().Inserir(new nfeItensInfo { NFeItemNumero = numero, NFeItemAmbiente = 2, NFeItemEmpresaID = empresa, NFeItemID = itemID,
                NFeItemQuantidade = 1, NFeItemValorUnitario = 100, NFeItemValorTotal = 100, NFeItemGrupoImpostoID = grupoID, NFeItemCFOP = "5102",
                NFeItemIcmsOrigem = "0", NFeItemIcmsCstCsosn = "00", NFeItemIcmsPercentual = 18, NFeItemIcmsBaseCalculo = 100, NFeItemIcmsValor = 18,
                NFeItemIpiCst = "53", NFeItemPisCst = "07", NFeItemCofinsCst = "07" });
            // GerarXml runs inside Rodar, so the DANFE preview and the e-mail prompt it opens are
            // closed and its message boxes are answered.
            Rodar(() => new NFe_GerarXmlV4().GerarXml(numero, 2));
            return numero;
        }

        /// <summary>
        /// Runs UI code answering every message box with Yes (kept in the list); the DANFE preview and the e-mail prompt
        /// are closed, and any other form for which fechar returns true.
        /// </summary>
        public static List<string> Rodar(Action acao, Func<Form, bool> fechar = null)
        {
            var timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                // ToArray takes a snapshot, because closing a form changes Application.OpenForms.
                // Only one form is closed per tick.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    if (form.Name == "FrmVisualizaRelatorios" || form.Name == "FrmEmail" || (fechar != null && fechar(form)))
                    {
                        form.Close();
                        break;
                    }
            };
            timer.Start();
            // Dialogos.Responder answers message boxes with Yes and collects their texts, while
            // this timer closes the other forms. Both timers stop when the action returns or
            // throws.
            try { return Dialogos.Responder(acao); }
            finally { timer.Dispose(); }
        }
    }
}
