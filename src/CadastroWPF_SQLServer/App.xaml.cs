using System;
using System.Configuration;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows;

namespace CadastroWPF_SQLServer
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        //na primeira execução cria o banco com a tabela Clientes
        protected override void OnStartup(StartupEventArgs e)
        {
            string strConexao = ConfigurationManager.ConnectionStrings["ClientesSDF"].ConnectionString;
            // Setup runs only when Clientes.sdf is absent from the base directory; the connection
            // string must name that same file.
            if (!File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Clientes.sdf")))
            {
                // The file must exist before a connection can open, so the engine creates it
                // first.
                new SqlCeEngine(strConexao).CreateDatabase();

                SqlCeConnection oConexao = new SqlCeConnection(strConexao);
                oConexao.Open();

                //colunas na ordem em que a MainWindow as lê
                string strSql = @"Create table Clientes (Codigo int IDENTITY(1,1) PRIMARY KEY,
                                    Nome nvarchar(100), Endereco nvarchar(200), Nascimento nvarchar(20), Cidade nvarchar(50))";
                new SqlCeCommand(strSql, oConexao).ExecuteNonQuery();

                oConexao.Close();
            }
            base.OnStartup(e);
        }
    }
}
