//Stand-in para o SqlCeCommand do SQL Server Compact, que não se obtém aqui:
//executa o comando pelo SQLite (Microsoft.Data.Sqlite)
using Microsoft.Data.Sqlite;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
    public class SqlCeCommand
    {
        //comando SQLite que faz o trabalho
        internal readonly SqliteCommand Comando;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            //IDENTITY do SQL Server Compact: numerada na inclusão (1, 2, 3, …) sem reaproveitar
            Comando = new SqliteCommand(Regex.Replace(commandText, @"\bint\s+IDENTITY\s*(\(\s*1\s*,\s*1\s*\))?\s*PRIMARY\s+KEY",
                "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase), connection.Conexao);
        }

        /// <summary>
        /// Returns SQLite's parameter collection, not SQL Server Compact's
        /// SqlCeParameterCollection.
        /// </summary>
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
