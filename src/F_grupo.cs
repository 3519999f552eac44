/*
 * Lets the user create, rename and delete rows of tb_grupo: every database call goes through
 * Banco.RodaScript, and buscaGrupo rebinds the grid after each change. The buttons work as a small
 * state machine. Double-clicking a row loads its ID and name, Editar unlocks the name, and Salvar
 * then reads the static Globais.editandoGrupo to choose between UPDATE and INSERT. Deleting a
 * group that tb_funcionarios still references does not delete it. Instead the form fills several
 * Globais fields and opens F_excluirEmUso modally, then refreshes when that dialog raises its
 * FormClosedEvent.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelsaRia
{
    public partial class F_grupo : Form
    {
        public F_grupo()
        {
            InitializeComponent();
            // Replaces the title set in InitializeComponent by appending Globais.versao.
            this.Text = "Cadastro de grupo - Jallevo Acesso " + Globais.versao;
        }
        private void F_grupo_Load(object sender, EventArgs e)
        {
            Globais.editandoGrupo = false;
            btn_novo.Enabled = true;
            btn_salvar.Enabled = false;
            btn_editar.Enabled = false;
            btn_excluir.Enabled = false;
            btn_cancelar.Enabled = false;
            tb_nomeGrupo.ReadOnly = true;
            // The grid has no columns until this binding runs, so the width lines below must come
            // after it or Columns[0] would throw. Column 0 is the ID alias and column 1 is the
            // Nome alias.
            buscaGrupo();


            // Montagem do grid
            dgv_grupo.Columns[0].Width = 90;
            dgv_grupo.Columns[1].Width = 200;
        }
        public void buscaGrupo()
        {
            dgv_grupo.ClearSelection();
            string sqlGrupo = "SELECT N_IDGRUPO as 'ID', T_NOMEGRUPO as 'Nome' FROM tb_grupo";
            dgv_grupo.DataSource = Banco.RodaScript(sqlGrupo);
        }

        private void btn_novo_Click(object sender, EventArgs e)
        {
            Globais.editandoGrupo = false;
            btn_novo.Enabled = false;
            btn_salvar.Enabled = true;
            btn_editar.Enabled = false;
            btn_excluir.Enabled = false;
            btn_cancelar.Enabled = true;
            tb_nomeGrupo.ReadOnly = false;
            dgv_grupo.Enabled = false;
        }

        private void btn_salvar_Click(object sender, EventArgs e)
        {
            // Doubles single quotes so the name stays inside its SQL string literal. For example,
            // O'NEIL becomes O''NEIL.
            string nomeGrupo = tb_nomeGrupo.Text.Replace("'", "''");
            // The flag is set to true only by btn_editar_Click. Any other path reaching Save, such
            // as Novo, inserts a new row.
            if (Globais.editandoGrupo == false)
            {
                Banco.RodaScript($"INSERT INTO tb_grupo (T_NOMEGRUPO) VALUES ('{nomeGrupo}')");
                MessageBox.Show("Grupo salvo com sucesso!");
                buscaGrupo();
                Globais.editandoGrupo = false;
                btn_novo.Enabled = true;
                btn_salvar.Enabled = false;
                btn_editar.Enabled = false;
                btn_excluir.Enabled = false;
                btn_cancelar.Enabled = false;
                tb_nomeGrupo.ReadOnly = true;
                tb_nomeGrupo.Text = string.Empty;
                tb_id.Text = string.Empty;
                dgv_grupo.Enabled = true;
            }
            else
            {
                // tb_id is filled only by a grid double-click, so an update targets the row that
                // was last loaded.
                Banco.RodaScript($"UPDATE tb_grupo SET T_NOMEGRUPO = '{nomeGrupo}' WHERE N_IDGRUPO = '{tb_id.Text}'");
                MessageBox.Show("Grupo atualizado com sucesso!");
                buscaGrupo();
                Globais.editandoGrupo = false;
                btn_novo.Enabled = true;
                btn_salvar.Enabled = false;
                btn_editar.Enabled = false;
                btn_excluir.Enabled = false;
                btn_cancelar.Enabled = false;
                tb_nomeGrupo.ReadOnly = true;
                tb_nomeGrupo.Text = string.Empty;
                tb_id.Text = string.Empty;
                dgv_grupo.Enabled = true;
            }
        }

        private void btn_editar_Click(object sender, EventArgs e)
        {
            Globais.editandoGrupo = true;
            btn_novo.Enabled = false;
            btn_salvar.Enabled = true;
            btn_editar.Enabled = false;
            // Delete becomes available only here, which means only after a row has been loaded and
            // Editar pressed.
            btn_excluir.Enabled = true;
            btn_cancelar.Enabled = true;
            tb_nomeGrupo.ReadOnly = false;
            dgv_grupo.Enabled = false;
        }

        private void btn_excluir_Click(object sender, EventArgs e)
        {
            string sql_pesquisar = $"SELECT N_IDGRUPO FROM tb_funcionarios WHERE N_IDGRUPO = '{tb_id.Text}'";
            // Any employee row that still carries this group ID blocks the direct delete.
            if (Banco.RodaScript(sql_pesquisar).Rows.Count > 0)
            {
                MessageBox.Show("Não foi possivel excluir esse grupo!\r\nMotivo: Em uso em algum usuário.");
                // The dialog receives its label texts and the old group's ID, name, table and
                // column names through these shared static fields rather than through arguments.
                // They must all be set before ShowDialog.
                Globais.textoConfirmacao = "Ao confirmar você concorda que irá realizar a troca \r\nde todos os usuários para o novo grupo!";
                Globais.lb_excluirAntigo = "Grupo antigo:";
                Globais.lb_idAntigo = "ID:";
                Globais.lb_excluirNovo = "Grupo novo:";
                Globais.lb_idNovo = "ID:";
                Globais.guardaIDAntigo = tb_id.Text;
                Globais.guardaNomeAntigo = tb_nomeGrupo.Text;
                Globais.guardaTabela = "tb_grupo";
                Globais.guardaColunaID = "N_IDGRUPO";
                Globais.guardaColunaNome = "T_NOMEGRUPO";
                F_excluirEmUso t = new F_excluirEmUso();
                t.FormClosedEvent += F_excluirEmUso_FormClosedEvent;
                t.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is released
                // explicitly here.
                t.Dispose();
            }
            else
            {
                Banco.RodaScript($"DELETE FROM tb_grupo WHERE N_IDGRUPO = '{tb_id.Text}'");
                MessageBox.Show("Exclusão realizada com sucesso!");
                // Reuses the dialog's close handler to refresh the grid and reset the buttons
                // after a direct delete.
                F_excluirEmUso_FormClosedEvent(sender, e);
            }
        }
        private void F_excluirEmUso_FormClosedEvent(object sender, EventArgs e)
        {
            buscaGrupo();
            btn_novo.Enabled = true;
            btn_salvar.Enabled = false;
            btn_editar.Enabled = false;
            btn_excluir.Enabled = false;
            btn_cancelar.Enabled = false;
            tb_nomeGrupo.ReadOnly = true;
            tb_nomeGrupo.Text = string.Empty;
            tb_id.Text = string.Empty;
            dgv_grupo.Enabled = true;
        }
        private void btn_cancelar_Click(object sender, EventArgs e)
        {
            Globais.editandoGrupo = false;
            btn_novo.Enabled = true;
            btn_salvar.Enabled = false;
            btn_editar.Enabled = false;
            btn_excluir.Enabled = false;
            btn_cancelar.Enabled = false;
            tb_nomeGrupo.ReadOnly = true;
            tb_nomeGrupo.Text = string.Empty;
            tb_id.Text = string.Empty;
            dgv_grupo.Enabled = true;
        }

        private void dgv_grupo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The guard skips the handler when nothing is selected. With FullRowSelect, a
            // double-clicked cell normally selects its whole row.
            if (dgv_grupo.SelectedRows.Count == 0) return;
            tb_id.Text = dgv_grupo.SelectedRows[0].Cells[0].Value.ToString();
            tb_nomeGrupo.Text = dgv_grupo.SelectedRows[0].Cells[1].Value.ToString();

            // After loading, the name stays read-only; only Novo and Editar are enabled until the
            // user picks one.
            btn_novo.Enabled = true;
            btn_salvar.Enabled = false;
            btn_editar.Enabled = true;
            btn_excluir.Enabled = false;
            btn_cancelar.Enabled = false;
            tb_nomeGrupo.ReadOnly = true;
            dgv_grupo.Enabled = true;
        }
    }
}
