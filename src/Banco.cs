/*
 * Runs SQL text against a local SQLite file and returns all result rows in a DataTable, opening a
 * new connection for each call.
 */
using SelsaRia;
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;

namespace SelsaRia
{
    internal class Banco
    {
        static SQLiteConnection conexao;

        internal static SQLiteConnection ConexaoBanco()
        {
            // The path is Globais.caminhoBanco followed directly by Globais.nomeBanco; each call
            // replaces the static field with a newly opened connection that the caller must close.
            conexao = new SQLiteConnection("Data Source=" + Globais.caminhoBanco + Globais.nomeBanco);
            conexao.Open();

            return conexao;
        }

        public static DataTable RodaScript(string sql)
        {
            DataTable tabela = new DataTable();
            SQLiteConnection con = null;
            try
            {
                con = ConexaoBanco();
                using (SQLiteCommand cmd = con.CreateCommand())
                {
                    cmd.CommandText = sql;

                    // Fill leaves an already open connection open, so the Close below is needed.
                    SQLiteDataAdapter sda = new SQLiteDataAdapter(cmd.CommandText, con);
                    sda.Fill(tabela);

                    con.Close();

                    return tabela;
                }
            }
            catch (Exception erro)
            {
                // con is still null when opening failed, so Close is skipped before the error is
                // rethrown.
                if (con != null)
                {
                    con.Close();
                }
                throw erro;
            }
        }
    }
}
