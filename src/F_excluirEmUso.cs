/*
 * Lets the user delete a record that other rows still point to, by first moving those references
 * to another record of the same table. On load it reads the labels, the old id and name, the table
 * name and the column names from Globais, and fills cb_novo with every other row of that table.
 * Confirming opens F_confirmaMudanca, which reports the answer through Globais.confirmaMudanca. On
 * a yes, one batch moves tb_funcionarios to the new id and deletes the old row. Closing the form,
 * whether after confirming or cancelling, raises FormClosedEvent so the caller can refresh.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace SelsaRia
{
    public partial class F_excluirEmUso : Form
    {
        public F_excluirEmUso()
        {
            InitializeComponent();
        }

        public event EventHandler FormClosedEvent;

        private void F_excluirEmUso_Load(object sender, EventArgs e)
        {
            // The caller must fill these Globais values before showing the form, because they are
            // read only here.
            lb_excluirAntigo.Text = Globais.lb_excluirAntigo;
            lb_idAntigo.Text = Globais.lb_idAntigo;
            lb_excluirNovo.Text = Globais.lb_excluirNovo;
            lb_idNovo.Text = Globais.lb_idNovo;
            tb_idAntigo.Text = Globais.guardaIDAntigo;
            tb_nomeAntigo.Text = Globais.guardaNomeAntigo;

            // Table and column names are interpolated into the query because SQL parameters can't
            // name them. The old id is left out, so a record can never be replaced by itself.
            DataTable tabela = new DataTable();
            using (SQLiteConnection con = Banco.ConexaoBanco())
            using (SQLiteCommand cmd = new SQLiteCommand($"SELECT {Globais.guardaColunaID}, {Globais.guardaColunaNome} FROM {Globais.guardaTabela} WHERE {Globais.guardaColunaID} <> @antigo", con))
            {
                cmd.Parameters.AddWithValue("@antigo", Globais.guardaIDAntigo);
                new SQLiteDataAdapter(cmd).Fill(tabela);
            }
            cb_novo.DisplayMember = Globais.guardaColunaNome;
            cb_novo.ValueMember = Globais.guardaColunaID;
            cb_novo.DataSource = tabela;
            // This binds to the same DataTable as cb_novo, so both share one currency position and
            // tb_idNovo shows the id of whichever row is picked.
            tb_idNovo.DataBindings.Add("Text", tabela, Globais.guardaColunaID);
            // With no other rows there is nothing to move the references to, so confirming is
            // blocked.
            btn_confirma.Enabled = tabela.Rows.Count > 0;
        }

        private void btn_confirma_Click(object sender, EventArgs e)
        {
            // The flag is reset before the dialog opens, so closing the dialog without answering
            // yes leaves it false and aborts.
            Globais.confirmaMudanca = false;
            using (F_confirmaMudanca confirma = new F_confirmaMudanca())
            {
                confirma.ShowDialog();
            }
            if (!Globais.confirmaMudanca)
            {
                return;
            }

            using (SQLiteConnection con = Banco.ConexaoBanco())
            using (SQLiteCommand cmd = con.CreateCommand())
            {
                // The update comes before the delete in the same batch. The column named by
                // guardaColunaID must also exist in tb_funcionarios. For example, with old 3 and
                // new 7, employees holding 3 become 7, and then row 3 is deleted.
                cmd.CommandText = $"UPDATE tb_funcionarios SET {Globais.guardaColunaID} = @novo WHERE {Globais.guardaColunaID} = @antigo; " +
                                  $"DELETE FROM {Globais.guardaTabela} WHERE {Globais.guardaColunaID} = @antigo;";
                if (Globais.apagandoRegra)
                {
                    // Equipment links for the rule are matched on N_IDREGRA, whatever
                    // guardaColunaID is.
                    cmd.CommandText += " DELETE FROM tb_equipamentosRegras WHERE N_IDREGRA = @antigo;";
                }
                // SelectedValue is the id column of the chosen row, through ValueMember.
                cmd.Parameters.AddWithValue("@novo", cb_novo.SelectedValue);
                cmd.Parameters.AddWithValue("@antigo", Globais.guardaIDAntigo);
                cmd.ExecuteNonQuery();
            }
            MessageBox.Show("Exclusão realizada com sucesso!");
            this.Close();
        }

        private void btn_cancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void F_excluirEmUso_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormClosedEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
