using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Data.SqlServerCe;

namespace CadastroWPF_SQLServer
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        //obtém a string de conexão do config
        readonly string _strConexao =
        ConfigurationManager.ConnectionStrings["ClientesSDF"].ConnectionString;

        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reloads the whole Clientes table into a new DataSet on each call; the grid reaches the
        /// rows through DataContext under the table name ClientesDataBinding.
        /// </summary>
        public void VinculaDados()
        {
            //cria uma DataSet com os registros da tabela

            //abre a ligação
            SqlCeConnection oConexao = new SqlCeConnection(_strConexao);
            oConexao.Open();

            //Query a ser executada
            String Sql = "Select * from Clientes";

            //cria um comando para receber os dados
            SqlCeDataAdapter da = new SqlCeDataAdapter(Sql, oConexao);

            //cria uma tabela na memória
            DataSet ds = new DataSet();

            //atualiza a tabela na memória, com os dados da 
            //tabela do sql server compact edition
            da.Fill(ds, "ClientesDataBinding");

            //vincula o conjunto de registros da variável ds ao DataGrid
            dtgClientes.DataContext = ds;

            //encerra a conexão
            oConexao.Close();
        }

        //quando a tela for carregada
        private void dtgClientes_Loaded(object sender, RoutedEventArgs e)
        {
            // Handles the first load; an open or fill error is shown in a message box instead of
            // ending the app.
            try
            {
                VinculaDados();
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.ToString());
            }
        }

        //função para busca registros
        private void dtgClientes_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            // Row indexes follow the Create table order in App: 0 Codigo, 1 Nome, 2 Endereco, 3
            // Nascimento, 4 Cidade. Changing the column order breaks this mapping. When no cell is
            // current or the item is not a data row, d is null and the fields are left as they
            // are.
            try
            {
                //vincula o item selecionado de um DataGrid ao DataRowView
                DataRowView d = dtgClientes.CurrentCell.Item as DataRowView;
                //diferente de Nulo
                if (d != null)
                {
                    //data view -> recebe o registro na posição(0) da linha=Row
                    txtCodigo.Text = d.Row[0].ToString();
                    // Nome stays locked while a row is shown; only btnNovo_Click enables it again.
                    txtNome.Text = d.Row[1].ToString();
                    //desativa a alteração
                    txtNome.IsEnabled = false;
                    txtEndereco.Text = d.Row[2].ToString();
                    dtpNascimento.Text = d.Row[3].ToString();
                    cboCidade.Text = d.Row[4].ToString();
                }
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.ToString());
            }
        }

        //NOVO registro
        private void btnNovo_Click(object sender, RoutedEventArgs e)
        {
            // txtCodigo is not cleared, so Atualizar and Deletar still act on the last selected
            // Codigo.
            txtNome.Text = string.Empty;
            if (txtNome.IsEnabled == false)
            {
                txtNome.IsEnabled = true;
            }
            txtEndereco.Text = string.Empty;
            dtpNascimento.Text = string.Empty;
            cboCidade.Text = string.Empty;
        }

        //INCLUIR
        private void btnIncluir_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //abre a ligação
                using SqlCeConnection oConexao = new SqlCeConnection(_strConexao);
                oConexao.Open();

                //formatar a data 
                string data = dtpNascimento.SelectedDate?.ToShortDateString() ?? string.Empty;

                //inclui
                string strSql = @"insert into Clientes
                                  (Nome,Endereco,Nascimento,Cidade)
                                  Values(@Nome,@Endereco,@Nascimento,@Cidade)";

                //comando para o sql
                SqlCeCommand iCmd = new SqlCeCommand(strSql, oConexao);
                // Codigo is left out because IDENTITY assigns it. Nascimento is stored as text:
                // the short date of the current culture, or empty when no date is picked.
                iCmd.Parameters.AddWithValue("@Nome", txtNome.Text);
                iCmd.Parameters.AddWithValue("@Endereco", txtEndereco.Text);
                iCmd.Parameters.AddWithValue("@Nascimento", data);
                iCmd.Parameters.AddWithValue("@Cidade", cboCidade.Text);

                //executa o comando SQL
                iCmd.ExecuteNonQuery();

                MessageBox.Show("Registro incluído !");

                //incluir -> limpar campos do formulário
                txtNome.Text = string.Empty;
                txtEndereco.Text = string.Empty;
                dtpNascimento.Text = string.Empty;
                cboCidade.Text = string.Empty;

                // Reload so the grid shows the new row with its generated Codigo.
                VinculaDados();
            }
            catch(Exception erro)
            {
                MessageBox.Show(erro.ToString());
            }
        }

        //ATUALIZAR -> alterar dados existentes
        private void bntAtualizar_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //abre a ligação
                using SqlCeConnection oConexao = new SqlCeConnection(_strConexao);
                // Convert.ToInt32 below throws when txtCodigo is empty or not a number, for
                // example before any row is selected; the catch shows the error and nothing is
                // written.
                oConexao.Open();

                //formatar a data 
                string data = dtpNascimento.SelectedDate?.ToShortDateString() ?? string.Empty;

                //atualiza
                string strSql = @"Update Clientes Set 
                                    Nome = @Nome,  Endereco = @Endereco,Nascimento = @Nascimento,Cidade = @Cidade where Codigo = "
                                    + Convert.ToInt32(txtCodigo.Text);

                //prepara o comando
                SqlCeCommand iCmd = new SqlCeCommand(strSql, oConexao);
                iCmd.Parameters.AddWithValue("@Nome", txtNome.Text);
                iCmd.Parameters.AddWithValue("@Endereco", txtEndereco.Text);
                iCmd.Parameters.AddWithValue("@Nascimento", data);
                iCmd.Parameters.AddWithValue("@Cidade", cboCidade.Text);

                //atualiza
                iCmd.ExecuteNonQuery();

                MessageBox.Show("Registro atualizado !");

                //limpar campos do formulário
                txtNome.Text = string.Empty;
                txtEndereco.Text = string.Empty;
                dtpNascimento.Text = string.Empty;
                cboCidade.Text = string.Empty;

                VinculaDados();
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.ToString());
            }
        }

        //DELETAR
        private void btnDeletar_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //abre a ligação
                using SqlCeConnection oConexao = new SqlCeConnection(_strConexao);
                // As in Atualizar, an empty txtCodigo makes Convert.ToInt32 throw before the
                // delete runs.
                oConexao.Open();

                //exclui
                string strSql = @"Delete from Clientes
                                  Where codigo = "+Convert.ToInt32(txtCodigo.Text);
                
                //prepara o comando
                SqlCeCommand iCmd = new SqlCeCommand(strSql, oConexao);

                //executa a exclusão
                iCmd.ExecuteNonQuery();

                MessageBox.Show("Registro deletado !");

                //limpar campos do formulário
                txtNome.Text = string.Empty;
                txtEndereco.Text = string.Empty;
                dtpNascimento.Text = string.Empty;
                cboCidade.Text = string.Empty;

                VinculaDados();
            }
            catch (Exception erro)
            {
                MessageBox.Show(erro.ToString());
            }
        }


    }
}
