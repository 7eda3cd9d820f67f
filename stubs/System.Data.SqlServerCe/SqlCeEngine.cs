//Stand-in para o SqlCeEngine do SQL Server Compact, que não se obtém aqui:
//cria o arquivo do banco pelo SQLite (Microsoft.Data.Sqlite)
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeEngine
    {
        readonly string _stringConexao;

        public SqlCeEngine(string connectionString)
        {
            _stringConexao = connectionString;
        }

        public void CreateDatabase()
        {
            // An existing file opens without error, where SQL Server Compact throws.
            using (SqliteConnection oConexao = new SqliteConnection(SqlCeConnection.StringSqlite(_stringConexao, SqliteOpenMode.ReadWriteCreate)))
            {
                oConexao.Open();
            }
        }
    }
}
