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
        MySqlConnection con = null;

        public ConexaoMySql(string connectionString)
        {
            con = new MySqlConnection(ConfigurationManager.ConnectionStrings[connectionString].ConnectionString);
        }

        public bool Executar(string sql)
        {
            MySqlCommand cmd = new MySqlCommand(sql, con);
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
            MySqlCommand cmd = new MySqlCommand(sql, con);
            DataTable result = new DataTable();
            try
            {
                con.Open();
                result.Load(cmd.ExecuteReader());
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
            Regex pattern = new Regex("group by", RegexOptions.IgnoreCase);

            if (pattern.IsMatch(sql))
            {
                sql = Regex.Replace(sql, "group by", string.Format("limit {0} group by", num), RegexOptions.IgnoreCase);
            }
            else
            {
                sql = string.Format("{0} limit {1}", sql, num);
            }
            return Consultar(sql);
        }

        public bool Inserir(string tabela, List<SqlParametros> campos)
        {
            string campoNomes = string.Empty;
            string campoValores = string.Empty;
            List<MySqlParameter> parametros = new List<MySqlParameter>();

            foreach (SqlParametros campo in campos)
            {
                campoNomes += string.Format("{0},", campo.Campo);
                campoValores += string.Format("@p{0},", parametros.Count);
                parametros.Add(new MySqlParameter(string.Format("@p{0}", parametros.Count), campo.Valor));
            }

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
            string sql = string.Format("SELECT MAX({0}) FROM {1};", fieldname, tablename);
            return Convert.ToInt32(Consultar(sql).Rows[0][0]);
        }

        ~ConexaoMySql()
        {
            con.Close();
            con.Dispose();
        }

        public void Dispose()
        {
            con.Close();
            con.Dispose();
        }
    }
}
