//Stand-in para o SqlCeCommand do SQL Server Compact, que não se obtém aqui:
//executa o comando pelo SQLite (Microsoft.Data.Sqlite)
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeCommand
    {
        //comando SQLite que faz o trabalho
        internal readonly SqliteCommand Comando;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            Comando = new SqliteCommand(commandText, connection.Conexao);
        }

        public SqliteParameterCollection Parameters
        {
            get { return Comando.Parameters; }
        }

        public int ExecuteNonQuery()
        {
            return Comando.ExecuteNonQuery();
        }
    }
}
