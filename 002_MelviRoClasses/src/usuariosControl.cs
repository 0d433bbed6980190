using System;
using System.Collections.Generic;
using System.Data;

namespace MelviRo.Classes
{
    /// <summary>
    /// Classe de controle da tabela Usuarios
    /// </summary>
    public class usuariosControl
    {
        private Conexao objConexao = new Conexao("AlbeLixConnection");
        /// <summary>
        /// Has no WHERE clause, so callers append one.
        /// </summary>
        private string sqlDefault = "SELECT * FROM USUARIOS";

        #region Funções da Application
        /// <summary>
        /// Metodo que le os dados que estão na classe usuariosInfo e insere no Banco de dados 
        /// </summary>
        /// <param name="paramObjInfo">Objeto usuariosInfo parametrizado</param>
        public bool Inserir(usuariosInfo paramObjInfo)
        {
            return objConexao.Inserir("Usuarios",PreencheParametros(paramObjInfo));
        }
        /// <summary>
        /// Lê os registros que estão na classe usuariosInfo e atualiza no Banco de dados
        /// </summary>
        /// <param name="paramObjInfo">Objeto usuariosInfo parametrizado</param>        
        public bool Atualizar(usuariosInfo paramObjInfo)
        {
            // Always writes Senha along with the rest, so the object must carry the current
            // password or the stored one is replaced.
            return objConexao.Atualizar("Usuarios", PreencheParametros(paramObjInfo), PreencheParametrosCondicionais(paramObjInfo));
        }
        /// <summary>
        /// Metodo retorna um DataTable apenas com todas campos do usuario selecionado
        /// </summary> 
        /// <param name="paramUsuarioID">ID do Usuario></param>
        /// <returns>DataTable com os campos da tabela Usuarios</returns>
        public DataTable PesquisarUsuarioPorCodigo(int paramUsuarioID)
        {
            // Matches on Codigo.
            DataTable isDataTable = objConexao.Consultar(string.Format("{0} WHERE Codigo = {1} ", sqlDefault, paramUsuarioID));
            return isDataTable;
        }

        /// <summary>
        /// Metodo que retorna os dados de um usuário cadastrado
        /// Verifica no banco de dados para realizar o login no sistema
        /// </summary>
        /// <param name="paramUsuario">Usuario</param>
        /// <param name="paramSenha">Senha</param>
        /// <returns>DataTable com as informações para validar os dados cadastrados</returns>
        public DataTable PesquisarUsuarios(string paramUsuario, string paramSenha)
        {
            DataTable isDataTable = new DataTable();

            // Both values are compared as stored, after their quotes are doubled. No match gives
            // an empty table. Situacao is returned but not filtered, so an inactive user still
            // gets a row and the caller must check it.
            isDataTable = objConexao.Consultar(string.Format("SELECT U.Codigo, U.Nome, U.UltimoAcesso, U.Usuario, U.Senha, U.Situacao " +
                            "FROM Usuarios U WHERE U.Usuario = '{0}' AND U.Senha = '{1}'", EscaparTexto(paramUsuario), EscaparTexto(paramSenha)));

            return isDataTable;
        }

        /// <summary>
        /// Metodo que retorna nome do usuario, verifica se usuário e senha estão cadastrados
        /// </summary>
        /// <param name="paramUsuario">Usuario</param>
        /// <param name="paramSenha">Senha</param>
        /// <returns>Nome do Usuario</returns>
        public string PesquisarUsuario(string paramUsuario, string paramSenha)
        {
            DataTable isDataTable = new DataTable();

            // Returns Nome from the first match, or an empty string when nothing matches. A user
            // with an empty Nome cannot be told apart from no match.
            isDataTable = objConexao.Consultar("SELECT Nome FROM Usuarios " +
                                                "where Usuario = '" + EscaparTexto(paramUsuario) + "' AND Senha = '" + EscaparTexto(paramSenha) + "'");
            if (isDataTable.Rows.Count > 0 && isDataTable != null)
                return Convert.ToString(isDataTable.Rows[0]["Nome"]);
            else
                return string.Empty;
        }

        /// <summary>
        /// Metodo que traz um DataTable com os campos Codigo, Nome, UltimoAcesso, Usuario
        /// </summary>
        public DataTable PesquisarUsuariosDataSource()
        {
            // Leaves out Senha and Situacao.
            string isSql = "SELECT U.Codigo, U.Nome, U.UltimoAcesso, U.Usuario " +
                            "From Usuarios U ";
            DataTable isDataTable = new DataTable();

            isDataTable = objConexao.Consultar(isSql);
            return isDataTable;
        }

        #endregion

        #region Funções da Classe

        /// <summary>
        ///  Função que passa os parametro de usuariosInfo para as variável que irá ser parametrizadas com os campos da tabela 
        /// </summary>
        /// <param name="paramObjInfo">Objeto usuariosInfo parametrizado</param>
        private List<SqlParametros> PreencheParametros(usuariosInfo paramObjInfo)
        {
            // UltimoAcesso is not mapped, so insert and update never change it. Situacao is an int
            // written as is, not converted like the boolean flags in the other controls.
            List<SqlParametros> isParametros = new List<SqlParametros>();
            isParametros.Add(new SqlParametros("Nome", paramObjInfo.Nome));
            isParametros.Add(new SqlParametros("Usuario", paramObjInfo.Usuario));
            isParametros.Add(new SqlParametros("Senha", paramObjInfo.Senha));
            isParametros.Add(new SqlParametros("Situacao", paramObjInfo.Situacao));            

            return isParametros;
        }

        /// <summary>
        /// Função que passa os parametro de usuariosInfo para as variável que irá ser parametrizadas com os campos de condição da tabela 
        /// </summary>
        /// <param name="paramObjInfo">Objeto usuariosInfo parametrizado</param>
        private List<SqlParametros> PreencheParametrosCondicionais(usuariosInfo paramObjInfo)
        {

            List<SqlParametros> isParametros = new List<SqlParametros>();
            // Codigo is the sole condition for the update.
            isParametros.Add(new SqlParametros("Codigo", paramObjInfo.Codigo));

            return isParametros;
        }

        /// <summary>
        /// Função que prepara um texto para ser usado entre aspas simples na instrução SQL
        /// </summary>
        /// <param name="paramValor">Texto a ser preparado</param>
        private string EscaparTexto(string paramValor)
        {
            // Doubling each quote keeps the value inside its SQL literal. Null gives an empty
            // string.
            return paramValor == null ? string.Empty : paramValor.Replace("'", "''");
        }

        #endregion
    }
}
