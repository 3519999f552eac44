/*
 * Runs SQL text against a remote MySQL registration database on port 3306 and returns the rows as
 * a DataTable; any failure shows a message asking the user to contact their reseller and is then
 * rethrown.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Windows.Forms;

namespace SelsaRia
{
    internal class BancoRegistro
    {
        static MySqlConnection conexao;

        internal static MySqlConnection ConexaoBanco()
        {
            string servidor = "licencas.example";
            string database = "<DB_NAME>";
            string usuario = "<DB_USER>";
            string senha = "<DB_PASSWORD>";

            // Kept in the static field so that RodaScript's finally block can close it after the
            // using blocks dispose the command and adapter.
            conexao = new MySqlConnection($"server={servidor};port=3306;database={database};uid={usuario};password={senha}");
            conexao.Open();

            return conexao;
        }

        public static DataTable RodaScript(string sql)
        {
            try
            {
                using (MySqlCommand cmd = new MySqlCommand(sql, ConexaoBanco()))
                using (MySqlDataAdapter sda = new MySqlDataAdapter(cmd))
                {
                    DataTable dt = new DataTable();
                    sda.Fill(dt);
                    return dt;
                }
            }
            catch (Exception erro)
            {
                // Shown for every exception, including failed queries, not only connection errors.
                System.Windows.Forms.MessageBox.Show("Não foi possível conectar com o banco de dados de registro\r\nPor favor entre em contato com o seu revendedor!");

                throw erro;
            }
            finally
            {
                // If Open threw, the field holds the unopened connection, whose state is not Open,
                // so Close is skipped.
                if (conexao.State == ConnectionState.Open)
                {
                    conexao.Close();
                }
            }
        }
    }
}
