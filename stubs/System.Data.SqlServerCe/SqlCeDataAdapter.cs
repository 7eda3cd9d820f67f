//Stand-in para o SqlCeDataAdapter do SQL Server Compact, que não se obtém aqui:
//lê as linhas pelo SQLite (Microsoft.Data.Sqlite)
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeDataAdapter
    {
        readonly SqlCeCommand _comando;

        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection selectConnection)
        {
            _comando = new SqlCeCommand(selectCommandText, selectConnection);
        }

        //preenche (ou cria) a tabela de nome srcTable com as linhas da consulta
        public int Fill(DataSet dataSet, string srcTable)
        {
            DataTable tabela = dataSet.Tables.Contains(srcTable) ? dataSet.Tables[srcTable] : dataSet.Tables.Add(srcTable);
            int antes = tabela.Rows.Count;
            // Unlike SQL Server Compact, Fill does not open a closed connection itself.
            using (SqliteDataReader leitor = _comando.Comando.ExecuteReader())
            {
                tabela.Load(leitor);
            }
            return tabela.Rows.Count - antes;
        }
    }
}
