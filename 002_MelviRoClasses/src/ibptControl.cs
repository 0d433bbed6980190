/*
 * Holds IBPT rows keyed by NCM code. Inserir writes all eight fields of an ibptInfo.
 * PesquisarValoresIBPT reads back the four rate columns for one NCM as decimals.
 */
using MelviRo.Classes;
using System.Collections.Generic;
using System.Data;

namespace MelviRo.Classes
{
    public class ibptControl
    {
        private Conexao objConexao = new Conexao("AlbeLixConnection");

        private string sqlDefault = "SELECT * FROM IBPT";
       
        public bool Inserir(ibptInfo paramObjInfo)
        {
            return objConexao.Inserir("IBPT", PreencheParametros(paramObjInfo));
        }

        public DataTable Pesquisar()
        {
            DataTable dataTable = objConexao.Consultar(string.Format(@"{0}", sqlDefault));
            return dataTable;
        }

        public ibptInfo PesquisarValoresIBPT(string paramNCM)
        {
            // Single quotes in the NCM are doubled before it is placed inside the literal.
            DataTable dataTable = objConexao.Consultar(string.Format(@"{0} WHERE IbptNCM = '{1}'", 
                sqlDefault, 
                paramNCM?.Replace("'", "''")));

            // Returned even when nothing matches, so callers get an ibptInfo whose rate properties
            // were never assigned, not null.
            ibptInfo objInfo = new ibptInfo();
            // If several rows share the same NCM, only the first row returned is used.
            if(dataTable.Rows.Count > 0 && dataTable != null)
            {
                // Convert.ToDecimal throws InvalidCastException when a column holds DBNull, so
                // every rate column must be filled for a matched NCM.
                objInfo.IbptAliquotaNacional = System.Convert.ToDecimal(dataTable.Rows[0]["IbptAliquotaNacional"]);
                objInfo.IbptAliquotaImportada = System.Convert.ToDecimal(dataTable.Rows[0]["IbptAliquotaImportada"]);
                objInfo.IbptAliquotaEstadual = System.Convert.ToDecimal(dataTable.Rows[0]["IbptAliquotaEstadual"]);
                objInfo.IbptAliquotaMunicipal = System.Convert.ToDecimal(dataTable.Rows[0]["IbptAliquotaMunicipal"]);
            }
            return objInfo;
        }


        /// <summary>
        /// Names must match the IBPT table columns exactly.
        /// </summary>
        private List<SqlParametros> PreencheParametros(ibptInfo paramObjInfo)
        {
            List<SqlParametros> campos = new List<SqlParametros>();
            campos.Add(new SqlParametros("IbptVersao", paramObjInfo.IbptVersao));
            campos.Add(new SqlParametros("IbptNCM", paramObjInfo.IbptNCM));
            campos.Add(new SqlParametros("IbptTabela", paramObjInfo.IbptTabela));
            campos.Add(new SqlParametros("IbptAliquotaNacional", paramObjInfo.IbptAliquotaNacional));
            campos.Add(new SqlParametros("IbptAliquotaImportada", paramObjInfo.IbptAliquotaImportada));
            campos.Add(new SqlParametros("IbptDescricao", paramObjInfo.IbptDescricao));
            campos.Add(new SqlParametros("IbptAliquotaEstadual", paramObjInfo.IbptAliquotaEstadual));
            campos.Add(new SqlParametros("IbptAliquotaMunicipal", paramObjInfo.IbptAliquotaMunicipal));
            return campos;
        }
    }
}
