/*
 * Runs SQL against a MySQL/MariaDB connection chosen by name from the application configuration,
 * after rewriting Access (Jet) syntax into MySQL syntax. Each public method opens the one
 * connection the instance holds, runs a single command, and closes it in a finally block. Failures
 * are rethrown as a plain Exception with a Portuguese message, keeping the driver error as the
 * inner exception. Text given by callers passes through TraduzirSqlAccess, which walks it
 * recursively per parenthesis level with TraduzirGrupo and merges & and + operands through
 * JuntarPartes. Inserir, Atualizar and Apagar instead build statements with numbered @pN
 * parameters and skip the translation.
 */
using MySql.Data.MySqlClient;
using MelviRo.Classes;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Text.RegularExpressions;

namespace NorriVio.Conexoes
{
    public class ConexaoMySql : IConexao, IDisposable
    {
        /// <summary>
        /// One connection per instance, reused by every call; each call opens it and closes it
        /// again, so calls on the same instance must not overlap.
        /// </summary>
        MySqlConnection con = null;

        public ConexaoMySql(string connectionString)
        {
            // The argument is the entry name in the configuration connectionStrings section; an
            // unknown name makes the indexer return null and this line throws
            // NullReferenceException.
            con = new MySqlConnection(ConfigurationManager.ConnectionStrings[connectionString].ConnectionString);
        }

        public bool Executar(string sql)
        {
            // The returned true only signals that no exception occurred; the affected row count is
            // discarded.
            MySqlCommand cmd = new MySqlCommand(TraduzirSqlAccess(sql), con);
            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Erro ao executar a instrução SQL: {0}", ex.Message), ex);
            }
            finally
            {
                con.Close();
            }
        }

        private bool Executar(string sql, List<MySqlParameter> parametros)
        {
            // No Access translation here, because the only callers build MySQL syntax themselves
            // with @pN placeholders.
            MySqlCommand cmd = new MySqlCommand(sql, con);
            cmd.Parameters.AddRange(parametros.ToArray());
            try
            {
                con.Open();
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Erro ao executar a instrução SQL: {0}", ex.Message), ex);
            }
            finally
            {
                con.Close();
            }
        }

        public DataTable Consultar(string sql)
        {
            // An empty parameter array lets the parameterized overload do all the work, including
            // translation.
            return Consultar(sql, new SqlParametros[0]);
        }

        /// <summary>
        /// Consulta com os valores passados como parâmetros (@Nome no texto do SQL).
        /// </summary>
        public DataTable Consultar(string sql, params SqlParametros[] parametros)
        {
            MySqlCommand cmd = new MySqlCommand(TraduzirSqlAccess(sql), con);
            foreach (SqlParametros parametro in parametros)
                cmd.Parameters.AddWithValue(parametro.Campo, parametro.Valor);
            DataTable result = new DataTable();
            try
            {
                con.Open();
                result.Load(cmd.ExecuteReader());
                // As colunas carregadas ficam graváveis e sem limite de tamanho, como no Access
                // (ex.: '' AS Situacao, que a tela preenche depois).
                foreach (DataColumn coluna in result.Columns)
                {
                    coluna.ReadOnly = false;
                    if (coluna.DataType == typeof(string)) coluna.MaxLength = -1;
                }
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Erro ao executar a instrução SQL: {0}", ex.Message), ex);
            }
            finally
            {
                con.Close();
            }
        }

        public DataTable Consultar(string sql, int num)
        {
            // The limit is appended before translation, so the text must not already end in ';' or
            // a TOP clause, which would produce a second LIMIT.
            sql = string.Format("{0} limit {1}", sql, num);
            return Consultar(sql);
        }

        public bool Inserir(string tabela, List<SqlParametros> campos)
        {
            string campoNomes = string.Empty;
            string campoValores = string.Empty;
            List<MySqlParameter> parametros = new List<MySqlParameter>();

            foreach (SqlParametros campo in campos)
            {
                // Names and placeholders grow in step, using the list count as index. For campos
                // Nome, Idade this gives "Nome,Idade" and "@p0,@p1".
                campoNomes += string.Format("{0},", campo.Campo);
                campoValores += string.Format("@p{0},", parametros.Count);
                parametros.Add(new MySqlParameter(string.Format("@p{0}", parametros.Count), campo.Valor));
            }

            // Drops the trailing comma; at least one field is required, since an empty list gives
            // Substring a length of -1 and it throws.
            campoNomes = campoNomes.Substring(0, campoNomes.Length - 1);
            campoValores = campoValores.Substring(0, campoValores.Length - 1);

            string sql = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", tabela, campoNomes, campoValores);
            return Executar(sql, parametros);
        }

        public bool Atualizar(string tabela, List<SqlParametros> campos, List<SqlParametros> condicoes)
        {
            List<MySqlParameter> parametros = new List<MySqlParameter>();
            string campoNomes = string.Empty;
            foreach (SqlParametros campo in campos)
            {
                // Numbering continues across SET and WHERE, so with two fields and one condition
                // the condition becomes @p2.
                campoNomes += string.Format("{0}=@p{1},", campo.Campo, parametros.Count);
                parametros.Add(new MySqlParameter(string.Format("@p{0}", parametros.Count), campo.Valor));
            }
            campoNomes = campoNomes.Substring(0, campoNomes.Length - 1);

            string campoCondicional = string.Empty;
            foreach (SqlParametros condicao in condicoes)
            {
                campoCondicional += string.Format("{0}=@p{1} AND ", condicao.Campo, parametros.Count);
                parametros.Add(new MySqlParameter(string.Format("@p{0}", parametros.Count), condicao.Valor));
            }
            // Removes only "AND " of the trailing " AND ", leaving a space: "Id=@p2 " inside the
            // parentheses. An empty condition list throws here.
            campoCondicional = campoCondicional.Substring(0, campoCondicional.Length - 4);

            string sql = string.Format("UPDATE {0} SET {1} WHERE ({2});", tabela, campoNomes, campoCondicional);
            return Executar(sql, parametros);
        }

        public bool Apagar(string tabela, List<SqlParametros> condicoes)
        {
            List<MySqlParameter> parametros = new List<MySqlParameter>();
            string campoCondicional = string.Empty;
            foreach (SqlParametros condicao in condicoes)
            {
                campoCondicional += string.Format("{0}=@p{1} AND ", condicao.Campo, parametros.Count);
                parametros.Add(new MySqlParameter(string.Format("@p{0}", parametros.Count), condicao.Valor));
            }
            campoCondicional = campoCondicional.Substring(0, campoCondicional.Length - 4);

            string sql = string.Format("DELETE FROM {0} WHERE ({1});", tabela, campoCondicional);
            return Executar(sql, parametros);
        }

        public int GetLastId(string tablename, string fieldname)
        {
            // COALESCE turns the NULL that MAX returns on an empty table into 0, so the first id
            // seen is 0.
            string sql = string.Format("SELECT COALESCE(MAX({0}), 0) FROM {1};", fieldname, tablename);
            return Convert.ToInt32(Consultar(sql).Rows[0][0]);
        }

        #region Tradução do SQL do Access (Jet) para o MySQL/MariaDB

        /// <summary>
        /// Traduz a sintaxe do Access que o MySQL não tem: TOP n (vira LIMIT n), #data# (vira 'data'),
        /// GETDATE() (vira NOW()), SWITCH(c1, v1, c2, v2...) (vira CASE WHEN), textos unidos com &amp;
        /// (vira CONCAT_WS('', ...), que trata Null como texto vazio, como o Access) e com + quando
        /// uma das partes é um texto entre aspas (vira CONCAT(...), Null em qualquer parte dá Null).
        /// IIf e CStr são funções do próprio banco (albelix.sql).
        /// </summary>
        private static string TraduzirSqlAccess(string sql)
        {
            int posicao = 0;
            // The top level reads to the end of the text; its arguments are the comma-separated
            // select items, which are rejoined with plain commas, and their surrounding spaces are
            // kept.
            string resultado = string.Join(",", TraduzirGrupo(sql, ref posicao));
            resultado = Regex.Replace(resultado, @"\bGETDATE\s*\(\s*\)", "NOW()", RegexOptions.IgnoreCase);
            // The TOP rewrite runs after the walk over the whole string. For "SELECT TOP 5 Nome
            // FROM T;" the match covers "SELECT TOP 5 ", the rest loses its ';', and the result is
            // "SELECT Nome FROM T LIMIT 5".
            Match top = Regex.Match(resultado, @"^\s*SELECT\s+TOP\s+(\d+)\s", RegexOptions.IgnoreCase);
            if (top.Success)
                resultado = "SELECT " + resultado.Substring(top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[1].Value;
            return resultado;
        }

        /// <summary>
        /// Lê o texto até o ')' que fecha o grupo (ou até o fim) e devolve os argumentos traduzidos
        /// (partes separadas por vírgula).
        /// </summary>
        private static List<string> TraduzirGrupo(string sql, ref int posicao)
        {
            List<string> argumentos = new List<string>();
            List<string> partes = new List<string>();
            List<char> operadores = new List<char>();
            System.Text.StringBuilder atual = new System.Text.StringBuilder();

            while (posicao < sql.Length)
            {
                char c = sql[posicao++];
                // A quoted literal is copied verbatim, so commas, &, + or # inside it are never
                // treated as syntax. A backslash skips the next character, and a doubled quote
                // stays inside the literal.
                if (c == '\'')
                {
                    int inicio = posicao - 1;
                    while (posicao < sql.Length)
                    {
                        char d = sql[posicao++];
                        if (d == '\\') posicao++;
                        else if (d == '\'' && posicao < sql.Length && sql[posicao] == '\'') posicao++;
                        else if (d == '\'') break;
                    }
                    // Math.Min is needed because a backslash at the very end moves posicao past
                    // the text; an unclosed literal is copied up to the end.
                    atual.Append(sql, inicio, Math.Min(posicao, sql.Length) - inicio);
                }
                else if (c == '#' && posicao < sql.Length && char.IsDigit(sql[posicao]) && sql.IndexOf('#', posicao) > 0)
                {
                    int fim = sql.IndexOf('#', posicao);
                    atual.Append('\'').Append(sql, posicao, fim - posicao).Append('\'');
                    posicao = fim + 1;
                }
                else if (c == '(')
                {
                    // The recursive call consumes up to and including the matching ')', sharing
                    // posicao, and returns that group's arguments already translated.
                    List<string> interno = TraduzirGrupo(sql, ref posicao);
                    Match funcaoSwitch = Regex.Match(atual.ToString(), @"\bSWITCH\s*$", RegexOptions.IgnoreCase);
                    if (funcaoSwitch.Success)
                    {
                        // SWITCH is cut from the buffer and the arguments are paired as WHEN/THEN.
                        // SWITCH(a>1,'x',a>0,'y') becomes (CASE WHEN a>1 THEN 'x' WHEN a>0 THEN
                        // 'y' END), and an odd last argument is not emitted.
                        atual.Length = funcaoSwitch.Index;
                        atual.Append("(CASE");
                        for (int i = 0; i + 1 < interno.Count; i += 2)
                            atual.AppendFormat(" WHEN {0} THEN {1}", interno[i].Trim(), interno[i + 1].Trim());
                        atual.Append(" END)");
                    }
                    else
                        atual.Append('(').Append(string.Join(",", interno)).Append(')');
                }
                else if (c == ')')
                    break;
                else if (c == ',' || c == '&' || c == '+')
                {
                    partes.Add(atual.ToString());
                    atual.Clear();
                    // & and + split operands within one argument and are recorded in order; only a
                    // comma closes the argument and merges its operands.
                    if (c != ',')
                    {
                        operadores.Add(c);
                        continue;
                    }
                    argumentos.Add(JuntarPartes(partes, operadores));
                    partes.Clear();
                    operadores.Clear();
                }
                else
                    atual.Append(c);
            }
            // The last operand and argument are flushed both at a ')' and at the end of the text.
            partes.Add(atual.ToString());
            argumentos.Add(JuntarPartes(partes, operadores));
            return argumentos;
        }

        /// <summary>
        /// Junta as partes de um argumento: com &amp; em CONCAT_WS('', ...), com + entre textos em
        /// CONCAT(...); outras somas ficam como estão.
        /// </summary>
        private static string JuntarPartes(List<string> partes, List<char> operadores)
        {
            if (operadores.Count == 0)
                return partes[0];
            // A part counts as text only if it is wholly one quoted literal, such as ' - '. A
            // column name on both sides of + therefore stays numeric addition.
            bool temTexto = partes.Exists(p => Regex.IsMatch(p, @"^\s*'.*'\s*$", RegexOptions.Singleline));
            string lista = string.Join(", ", partes.ConvertAll(p => p.Trim()));
            // Any & wins over +: "Nome & ' ' & Sobrenome" becomes CONCAT_WS('', Nome, ' ',
            // Sobrenome).
            if (operadores.Contains('&'))
                return " CONCAT_WS('', " + lista + ") ";
            if (temTexto)
                return " CONCAT(" + lista + ") ";
            // Without & or text, the untrimmed parts are rejoined with their original operators,
            // so "1+2" comes back as "1+2".
            string resultado = partes[0];
            for (int i = 0; i < operadores.Count; i++)
                resultado += operadores[i] + partes[i + 1];
            return resultado;
        }

        #endregion

        ~ConexaoMySql()
        {
            con.Close();
            con.Dispose();
        }

        public void Dispose()
        {
            // Closes and releases the connection; after this the instance has no usable
            // connection.
            con.Close();
            con.Dispose();
        }
    }
}
