/*
 * Stores and reads ICMS rates for each pair of origin and destination states in EstadosAliquotas.
 */
using MelviRo.Classes;
using System.Collections.Generic;
using System.Data;

namespace MelviRo.Classes
{
    public class estadosAliquotasControl
    {
        private Conexao objConexao = new Conexao("AlbeLixConnection");

        private string sqlDefault = "SELECT * FROM EstadosAliquotas";

        public bool Inserir(estadosAliquotasInfo paramObjInfo)
        {
            return objConexao.Inserir("EstadosAliquotas", PreencheParametros(paramObjInfo));
        }

        public DataTable Pesquisar()
        {
            // Returns every column and every row of the table, unfiltered.
            DataTable dataTable = objConexao.Consultar(string.Format(@"{0}", sqlDefault));
            return dataTable;
        }

        /// <summary>
        /// Returns only the ICMSAliquota column, with the company's state as origin and the
        /// client's state as destination. For example, (25, 13) reads the row with EstadoOrigemID
        /// 25 and EstadoDestinoID 13, and swapping the arguments reads the opposite direction. An
        /// empty table means no rate is stored for that pair.
        /// </summary>
        public DataTable PesquisarRegistro(int paramEstadoEmpresaID, int paramEstadoClienteID)
        {
            // The query result below replaces this instance.
            DataTable dataTable = new DataTable();
            string sqlTemp = "SELECT ICMSAliquota FROM EstadosAliquotas ";

            dataTable = objConexao.Consultar(string.Format(@"{0} WHERE EstadoOrigemID = {1} AND EstadoDestinoID = {2} ",
                sqlTemp, paramEstadoEmpresaID, paramEstadoClienteID));

            return dataTable;
        }

        private List<SqlParametros> PreencheParametros(estadosAliquotasInfo paramObjInfo)
        {
            List<SqlParametros> campos = new List<SqlParametros>();
            campos.Add(new SqlParametros("EstadoOrigemID", paramObjInfo.EstadoOrigemID));
            campos.Add(new SqlParametros("EstadoDestinoID", paramObjInfo.EstadoDestinoID));
            campos.Add(new SqlParametros("ICMSAliquota", paramObjInfo.ICMSAliquota));
            return campos;
        }
    }
}
