//Stand-in para o SqlCeConnection do SQL Server Compact, que não se obtém aqui:
//abre o arquivo do banco pelo SQLite (Microsoft.Data.Sqlite)
using Microsoft.Data.Sqlite;
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : IDisposable
    {
        //ligação SQLite que faz o trabalho
        internal readonly SqliteConnection Conexao;

        public SqlCeConnection(string connectionString)
        {
            //como no SQL Server Compact, o arquivo precisa existir
            Conexao = new SqliteConnection(StringSqlite(connectionString, SqliteOpenMode.ReadWrite));
        }

        public void Open()
        {
            Conexao.Open();
        }

        public void Close()
        {
            Conexao.Close();
        }

        public void Dispose()
        {
            Conexao.Dispose();
        }

        //traduz a string de conexão do SQL Server Compact para a do SQLite
        internal static string StringSqlite(string connectionString, SqliteOpenMode modo)
        {
            const string pastaPrograma = "|DataDirectory|";
            DbConnectionStringBuilder origem = new DbConnectionStringBuilder { ConnectionString = connectionString };
            string arquivo = (string)origem["Data Source"];
            //|DataDirectory| é a pasta do programa, como no SQL Server Compact
            if (arquivo.StartsWith(pastaPrograma, StringComparison.OrdinalIgnoreCase))
            {
                arquivo = IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, arquivo.Substring(pastaPrograma.Length).TrimStart('\\', '/'));
            }
            // Only Data Source is kept; keys such as Password are ignored, unlike SQL Server
            // Compact.
            return new SqliteConnectionStringBuilder
            {
                DataSource = arquivo,
                Mode = modo
            }.ToString();
        }
    }
}
