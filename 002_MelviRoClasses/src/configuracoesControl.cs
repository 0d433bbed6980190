/*
 * Stores and reads per-company settings in the Configuracoes table. Inserir and Atualizar both
 * turn a configuracoesInfo into a column-value list with PreencheParametros and pass it to Conexao
 * along with the table name. Atualizar also passes a condition list that holds only
 * ConfiguracaoID. PesquisarConfiguracao reads the rows of one company by ConfiguracaoEmpresaID.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace MelviRo.Classes
{
    public class configuracoesControl
    {
        #region Sql Padrãos

        private Conexao objConexao = new Conexao("AlbeLixConnection");

        /// <summary>
        /// Names the columns explicitly: the same set PreencheParametros writes, plus
        /// ConfiguracaoID. Because the text ends at FROM Configuracoes, a filter can be appended
        /// straight after it.
        /// </summary>
        private string sqlDefault = @"SELECT ConfiguracaoID, 
                                            ConfiguracaoEmpresaID, 
                                            ConfiguracaoAmbiente, 
                                            ConfiguracaoNumeracaoInicialHomologacao, 
                                            ConfiguracaoNumeracaoInicialProducao, 
                                            ConfiguracaoMensagemFixa, 
                                            ConfiguracaoGerarSTNaoGerarIcms, 
                                            ConfiguracaoCodigoFornecedorXmlDanfe, 
                                            ConfiguracaoBuscaItemPor 
                                        FROM Configuracoes";

        #endregion

        public bool Inserir(configuracoesInfo paramObjInfo)
        {
            return objConexao.Inserir("Configuracoes", PreencheParametros(paramObjInfo));
        }

        public bool Atualizar(configuracoesInfo paramObjInfo)
        {
            return objConexao.Atualizar("Configuracoes", PreencheParametros(paramObjInfo), PreencheParametrosCondicionais(paramObjInfo));
        }

        public DataTable PesquisarConfiguracao(int paramEmpresaID)
        {
            DataTable dados;

            // The company ID is an int, so it is formatted straight into the WHERE clause; for
            // example, 7 gives ... WHERE ConfiguracaoEmpresaID = 7.
            dados = objConexao.Consultar(string.Format("{0} WHERE ConfiguracaoEmpresaID = {1} ", sqlDefault, paramEmpresaID));

            return dados;
        }

        /// <summary>
        /// ConfiguracaoID is not in this list, so an insert never supplies it and an update never
        /// changes it. The row to update is picked only through PreencheParametrosCondicionais.
        /// </summary>
        private List<SqlParametros> PreencheParametros(configuracoesInfo paramObjInfo)
        {
            List<SqlParametros> parametros = new List<SqlParametros>();

            parametros.Add(new SqlParametros("ConfiguracaoAmbiente", paramObjInfo.ConfiguracaoAmbiente));
            parametros.Add(new SqlParametros("ConfiguracaoEmpresaID", paramObjInfo.ConfiguracaoEmpresaID));
            parametros.Add(new SqlParametros("ConfiguracaoNumeracaoInicialHomologacao", paramObjInfo.ConfiguracaoNumeracaoInicialHomologacao));
            parametros.Add(new SqlParametros("ConfiguracaoNumeracaoInicialProducao", paramObjInfo.ConfiguracaoNumeracaoInicialProducao));
            // Both boolean settings are stored as numbers: true becomes 1 and false becomes 0.
            parametros.Add(new SqlParametros("ConfiguracaoGerarSTNaoGerarIcms", paramObjInfo.ConfiguracaoGerarSTNaoGerarIcms.Equals(true) ? 1 : 0));
            parametros.Add(new SqlParametros("ConfiguracaoMensagemFixa", paramObjInfo.ConfiguracaoMensagemFixa));
            parametros.Add(new SqlParametros("ConfiguracaoCodigoFornecedorXmlDanfe", paramObjInfo.ConfiguracaoCodigoFornecedorXmlDanfe.Equals(true) ? 1 : 0));
            parametros.Add(new SqlParametros("ConfiguracaoBuscaItemPor", paramObjInfo.ConfiguracaoBuscaItemPor));

            return parametros;
        }

        private List<SqlParametros> PreencheParametrosCondicionais(configuracoesInfo paramObjInfo)
        {
            List<SqlParametros> parametros = new List<SqlParametros>();

            parametros.Add(new SqlParametros("ConfiguracaoID", paramObjInfo.ConfiguracaoID));

            return parametros;
        }
    }
}
