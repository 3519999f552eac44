using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Windows.Forms;

namespace SelsaRia
{
    public partial class F_regrasDeAcesso : Form
    {
        public F_regrasDeAcesso()
        {
            // The grids are created in InitializeComponent, so the columns can only be added after
            // it runs.
            InitializeComponent();

            // Define as colunas do DataGridView de equipamentos vinculados
            dgv_equipamentosVinculados.Columns.Add("id", "ID");
            // LinhaJaInserida looks up the "id" column by this name, and the save code reads it by
            // index 0.
            dgv_equipamentosVinculados.Columns.Add("nome", "Nome");
            dgv_equipamentosVinculados.Columns.Add("ip", "IP");

            // Define a larguraa das colunas do DataGridView de equipamentos vinculados
            dgv_equipamentosVinculados.Columns[0].Width = 50;
            dgv_equipamentosVinculados.Columns[1].Width = 180;
            dgv_equipamentosVinculados.Columns[2].Width = 100;

            // Altera o título do formulário para exibir a versão do software
            this.Text = "Regras de acesso - Jallevo Acesso " + Globais.versao;
        }

        // Ao abrir o formulário
        private void F_regrasDeAcesso_Load(object sender, EventArgs e)
        {
            // Desmarca as flags das variaveis globais
            Globais.editandoRegra = false;
            Globais.novaRegra = false;

            // Habilita e desabilita components de acordo com o status do formulário
            dgv_equipamentos.Enabled = false;
            tb_nomeRegra.ReadOnly = true;
            btn_novo.Enabled = true;
            btn_salvar.Enabled = false;
            btn_editar.Enabled = false;
            btn_excluir.Enabled = false;
            btn_cancelar.Enabled = false;

            // Both lists are loaded once when the form opens. They are reloaded only after saves,
            // deletes, and when a new rule or edit starts.
            buscaRegras();
            buscaEquipamentos();
        }

        // Função para buscar os equipamentos
        private void buscaEquipamentos()
        {
            // Chama a função para buscar o banco de dados
            // alimenta o datagridview de acordo com a busca feita
            string query = "SELECT " +
                                "N_IDEQUIP as 'ID', " +
                                "T_NOMEEQUIPAMENTO as 'Nome', " +
                                "N_IPEQUIPAMENTO as 'IP' " +
                           "FROM tb_equipamento " +
                           "ORDER BY N_IDEQUIP";
            // The aliases ID, Nome and IP name the grid columns that the double-click handler
            // reads by name, so renaming them breaks adding devices.
            dgv_equipamentos.DataSource = Banco.RodaScript(query);
        }

        // Função para buscar as regras
        private void buscaRegras()
        {
            // Chama a função para buscar o banco de dados
            // alimenta o datagridview de acordo com a busca feita
            string query = "SELECT " +
                                "N_IDREGRADEACESSO as 'ID', " +
                                "T_NOMEREGRADEACESSO as 'Nome' " +
                           "FROM tb_regrasDeAcesso";
            dgv_regrasDeAcesso.DataSource = Banco.RodaScript(query);
        }

        // Botão de nova regra de acesso
        private void btn_novo_Click(object sender, EventArgs e)
        {
            // Desabilita o dgv de regras de acesso e habilita o equipamentos
            dgv_regrasDeAcesso.Enabled = false;
            dgv_equipamentos.Enabled = true;
            dgv_equipamentosVinculados.Enabled = true;

            // Save branches only on editandoRegra, so clearing it sends the next save down the
            // insert path.
            Globais.editandoRegra = false;
            Globais.novaRegra = true;

            // Limpa o dgv de equipamentos vinculados
            dgv_equipamentosVinculados.Rows.Clear();

            // Busca os equipamentos atualizados
            buscaEquipamentos();

            // Limpa os textbox, caso tenha algo escrito
            tb_id.Text = string.Empty;
            tb_nomeRegra.Text = string.Empty;

            // Habilita e desabilita os botões do forms
            tb_nomeRegra.ReadOnly = false;
            btn_novo.Enabled = false;
            btn_salvar.Enabled = true;
            btn_editar.Enabled = false;
            btn_excluir.Enabled = false;
            btn_cancelar.Enabled = true;
        }

        // Botão de salvar
        private void btn_salvar_Click(object sender, EventArgs e)
        {
            // Verifica se o forms está no modo de edição
            // caso esteja, ele realiza o update do banco de dados
            // verificando se existe algo no dgv de equipamentos vinculados
            // caso não exista ele exibe um Messagebox informativo
            // caso exista ele realiza o update nas tabelas
            if (Globais.editandoRegra == true)
            {
                if (tb_nomeRegra.Text == "")
                {
                    MessageBox.Show("Verifique o campo de nome!");
                    return;
                }
                else
                {
                    // A rule must keep at least one device. The grid does not allow user-added
                    // rows, so Count is the number of linked devices.
                    if (dgv_equipamentosVinculados.Rows.Count > 0)
                    {
                        // The rename runs before the links are rebuilt. Each statement is a
                        // separate script, so the name stays changed even if a later step fails.
                        string query = $"UPDATE tb_regrasDeAcesso " +
                                            $"SET T_NOMEREGRADEACESSO = '{tb_nomeRegra.Text.Replace("'", "''")}' " +
                                            $"WHERE N_IDREGRADEACESSO = '{tb_id.Text}'";
                        Banco.RodaScript(query);

                        // Links are replaced as a whole: every link of this rule is deleted, then
                        // one row is inserted per device in the grid. The grid is therefore the
                        // full list, and a device removed from it loses its link here.
                        query = "DELETE FROM tb_equipamentosRegras WHERE N_IDREGRA = '" + tb_id.Text + "'";
                        Banco.RodaScript(query);

                        // Percorre as linhas do DataGridView
                        foreach (DataGridViewRow linha in dgv_equipamentosVinculados.Rows)
                        {
                            // Ignora a linha de nova entrada (se estiver visível)
                            if (!linha.IsNewRow)
                            {
                                // Cells[0] is the "id" column added first in the constructor, so
                                // that column order must stay as it is.
                                string id = linha.Cells[0].Value.ToString();
                                query = $"INSERT INTO tb_equipamentosRegras (N_IDREGRA, N_IDEQUIPAMENTO) " +
                                                                    $"VALUES ('{tb_id.Text}', '{id}')";
                                Banco.RodaScript(query);
                            }
                        }

                        // Limpa as tb deixa apenas a leitura
                        tb_id.Text = string.Empty;
                        tb_nomeRegra.Text = string.Empty;

                        // Habilita e desabilita os botões do forms
                        tb_nomeRegra.ReadOnly = true;
                        btn_novo.Enabled = true;
                        btn_salvar.Enabled = false;
                        btn_editar.Enabled = false;
                        btn_excluir.Enabled = false;
                        btn_cancelar.Enabled = false;
                        dgv_regrasDeAcesso.Enabled = true;
                        dgv_equipamentos.Enabled = false;

                        // Limpa o dgv de equipamentos vinculados
                        dgv_equipamentosVinculados.Rows.Clear();

                        // Exibe mensagem informativa
                        MessageBox.Show("Regra de acesso atualizada com sucesso!");

                        // Busca as regras atualizadas
                        buscaRegras();
                    }
                    else
                    {
                        // Nothing has been written yet at this point, so the user can add a device
                        // and save again.
                        MessageBox.Show("Seleciona ao menos 1 equipamento!");
                        return;
                    }
                }                
            }
            // caso contrario ele cria uma nova regra 
            // verificando se existe algo no dgv de equipamentos vinculados
            // caso não exista ele exibe um Messagebox informativo
            // caso exista ele realiza o insert nas tabelas
            else
            {
                if (tb_nomeRegra.Text == "")
                {
                    MessageBox.Show("Verifique o campo de nome!");
                    return;
                }
                else
                {
                    if (dgv_equipamentosVinculados.Rows.Count > 0)
                    {
                        // Doubling single quotes keeps the name inside the SQL literal; D'AVILA is
                        // sent as 'D''AVILA'. The name box upper-cases its input, so names are
                        // stored in capitals.
                        string query = "INSERT INTO tb_regrasDeAcesso (T_NOMEREGRADEACESSO) VALUES ('" + tb_nomeRegra.Text.Replace("'", "''") + "')";
                        Banco.RodaScript(query);

                        // The new rule's ID is taken as the highest ID in the table right after
                        // the insert, and every device link below is written with that value.
                        // Rows[0] exists because the insert just added a row.
                        query = "SELECT N_IDREGRADEACESSO FROM tb_regrasDeAcesso ORDER BY N_IDREGRADEACESSO DESC LIMIT 1;";
                        DataRow row = Banco.RodaScript(query).Rows[0];

                        // Percorre as linhas do DataGridView
                        foreach (DataGridViewRow linha in dgv_equipamentosVinculados.Rows)
                        {
                            // Ignora a linha de nova entrada (se estiver visível)
                            if (!linha.IsNewRow)
                            {
                                string id = linha.Cells[0].Value.ToString();
                                query = $"INSERT INTO tb_equipamentosRegras (N_IDREGRA, N_IDEQUIPAMENTO) " +
                                                                    $"VALUES ('{row["N_IDREGRADEACESSO"]}', '{id}')";
                                Banco.RodaScript(query);
                            }
                        }

                        // Limpa as tb deixa apenas a leitura
                        tb_id.Text = string.Empty;
                        tb_nomeRegra.Text = string.Empty;

                        // Habilita e desabilita os botões do forms
                        tb_nomeRegra.ReadOnly = true;
                        btn_novo.Enabled = true;
                        btn_salvar.Enabled = false;
                        btn_editar.Enabled = false;
                        btn_excluir.Enabled = false;
                        btn_cancelar.Enabled = false;
                        dgv_regrasDeAcesso.Enabled = true;
                        dgv_equipamentos.Enabled = false;

                        // Limpa o dgv de equipamentos vinculados
                        dgv_equipamentosVinculados.Rows.Clear();

                        // Exibe mensagem informativa
                        MessageBox.Show("Regra de acesso salva com sucesso!");

                        // Busca as regras atualizadas
                        buscaRegras();
                    }
                    else
                    {
                        MessageBox.Show("Seleciona ao menos 1 equipamento!");
                    }
                }                
            }
        }

        // Botão de cancelar
        private void btn_cancelar_Click(object sender, EventArgs e)
        {
            // Marca as flags como False
            Globais.editandoRegra = false;
            Globais.novaRegra = false;

            // Limpa os campos
            tb_id.Text = string.Empty;
            tb_nomeRegra.Text = string.Empty;

            // Habilita e desabilita os componentes
            tb_nomeRegra.ReadOnly = true;
            btn_novo.Enabled = true;
            btn_salvar.Enabled = false;
            btn_editar.Enabled = false;
            btn_excluir.Enabled = false;
            btn_cancelar.Enabled = false;
            dgv_regrasDeAcesso.Enabled = true;
            dgv_equipamentos.Enabled = false;

            // Limpa o dgv de equipamentos vinculados
            dgv_equipamentosVinculados.Rows.Clear();
        }

        // Botão de editar
        private void btn_editar_Click(object sender, EventArgs e)
        {
            // Busca os equipamentos atualizados
            buscaEquipamentos();

            // Marca como true as flags de acordo com o botão clicado
            Globais.editandoRegra = true;
            // Edit keeps the ID and linked devices loaded by the double-click, and Save uses that
            // ID in its UPDATE.
            Globais.novaRegra = false;

            // Habilita e desabilita os components como edição
            tb_nomeRegra.ReadOnly = false;
            btn_novo.Enabled = false;
            btn_salvar.Enabled = true;
            btn_editar.Enabled = false;
            // Delete is reachable only from edit mode.
            btn_excluir.Enabled = true;
            btn_cancelar.Enabled = true;
            dgv_equipamentos.Enabled = true;
            dgv_regrasDeAcesso.Enabled = false;
            // Re-enables the linked grid that the rule double-click disabled, so devices can be
            // removed by right-click.
            dgv_equipamentosVinculados.Enabled = true;
        }

        // Botão de excluir
        private void btn_excluir_Click(object sender, EventArgs e)
        {
            // Marca as flags como false
            Globais.editandoRegra = false;
            Globais.novaRegra = false;

            // Any employee row still pointing at this rule blocks the direct delete and sends the
            // user to the reassignment dialog instead.
            string query = $"SELECT N_IDREGRADEACESSO FROM tb_funcionarios WHERE N_IDREGRADEACESSO = '{tb_id.Text}'";

            // Verifica se a regra que esta tentando apagar existe em algum usuário já cadastrado
            // caso exista ele exibe um Messagebox informativo
            // abre o form de Excluir em uso para que o usuário possa exclui-la correpondente
            if (Banco.RodaScript(query).Rows.Count > 0)
            {
                MessageBox.Show("Não foi possivel excluir essa regra de acesso!\r\nMotivo: Em uso em algum usuário.");

                Globais.textoConfirmacao = $"Ao confirmar você concorda que irá realizar a troca \r\nde todos os usuários para a nova regra de acesso!";
                Globais.lb_excluirAntigo = "Regra antiga:";
                Globais.lb_idAntigo = "ID:";

                Globais.lb_excluirNovo = "Regra nova:";
                Globais.lb_idNovo = "ID:";

                // These globals carry the old rule and its table and column names to
                // F_excluirEmUso, so they must be set before the dialog is created and shown.
                Globais.guardaIDAntigo = tb_id.Text;
                Globais.guardaNomeAntigo = tb_nomeRegra.Text;
                Globais.guardaTabela = "tb_regrasDeAcesso";
                Globais.guardaColunaID = "N_IDREGRADEACESSO";
                Globais.guardaColunaNome = "T_NOMEREGRADEACESSO";

                // ShowDialog blocks until the dialog closes, so apagandoRegra is true only while
                // the dialog is open.
                Globais.apagandoRegra = true;

                F_excluirEmUso excluirEmUso = new F_excluirEmUso();
                // The handler refreshes the list when the dialog closes. The code after ShowDialog
                // then resets the same fields again, so both paths leave the form read-only.
                excluirEmUso.FormClosedEvent += F_excluirEmUso_FormClosedEvent;
                excluirEmUso.ShowDialog();
                excluirEmUso.Dispose();

                Globais.apagandoRegra = false;

                buscaRegras();

                // Limpa os campos e deixa em modo de apenas leitura
                tb_id.Text = string.Empty;
                tb_nomeRegra.Text = string.Empty;
                tb_nomeRegra.ReadOnly = true;
                btn_novo.Enabled = true;
                btn_salvar.Enabled = false;
                btn_editar.Enabled = false;
                btn_excluir.Enabled = false;
                btn_cancelar.Enabled = false;
                dgv_regrasDeAcesso.Enabled = true;
                dgv_equipamentos.Enabled = false;

                // Limpa o dgv de equipamentos vinculados
                dgv_equipamentosVinculados.Rows.Clear();

                return;
            }

            // Exclui a regra do banco de dados
            // busca as regras e vinculos de equipamentos atualizados
            // Deixa os campos em modo de apenas leitura
            query = $"DELETE FROM tb_regrasDeAcesso WHERE N_IDREGRADEACESSO = '{tb_id.Text}'";
            Banco.RodaScript(query);
            query = $"DELETE FROM tb_equipamentosRegras WHERE N_IDREGRA = '{tb_id.Text}'";
            Banco.RodaScript(query);

            MessageBox.Show("Exclusão realizada com sucesso!");

            // Both flags were already cleared at the start of this method. Clearing them again
            // keeps this branch self-contained.
            Globais.editandoRegra = false;
            Globais.novaRegra = false;

            buscaRegras();

            tb_id.Text = string.Empty;
            tb_nomeRegra.Text = string.Empty;
            tb_nomeRegra.ReadOnly = true;
            btn_novo.Enabled = true;
            btn_salvar.Enabled = false;
            btn_editar.Enabled = false;
            btn_excluir.Enabled = false;
            btn_cancelar.Enabled = false;
            dgv_regrasDeAcesso.Enabled = true;
            dgv_equipamentos.Enabled = false;

            // Limpa o dgv de equipamentos vinculados
            dgv_equipamentosVinculados.Rows.Clear();
        }

        // Função para rodar após de o form ser fechado
        private void F_excluirEmUso_FormClosedEvent(object sender, EventArgs e)
        {
            buscaRegras();
            btn_novo.Enabled = true;
            btn_salvar.Enabled = false;
            btn_editar.Enabled = false;
            btn_excluir.Enabled = false;
            btn_cancelar.Enabled = false;
            // tb_id is read-only from the designer, so this line only keeps it that way after the
            // dialog closes.
            tb_id.ReadOnly = true;
            tb_nomeRegra.Text = string.Empty;
            tb_id.Text = string.Empty;
            dgv_regrasDeAcesso.Enabled = true;
        }

        // Função para verificar se o equipamento ja esta na lista de equipamentos vinculados
        private bool LinhaJaInserida(string id)
        {
            // Verifica se a linha já foi inserida aos equipamentos vinculados
            foreach (DataGridViewRow linha in dgv_equipamentosVinculados.Rows)
            {
                // IDs are compared as text, so a device is a duplicate only when its ID string
                // matches exactly.
                if (linha.Cells["id"].Value.ToString() == id)
                {
                    return true;
                }
            }
            return false;
        }

        // Verifica se o equipamento em que deu o double click está no dgv de equipamentos vinculados
        // caso não esteja ele adiciona
        private void dgv_equipamentos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The device comes from the selected row, not from the clicked cell's index;
            // FullRowSelect keeps these the same for a click on a row.
            if (dgv_equipamentos.SelectedRows.Count > 0)
            {
                DataGridViewRow selectedRow = dgv_equipamentos.SelectedRows[0];
                string id = selectedRow.Cells["id"].Value.ToString();
                string nome = selectedRow.Cells["nome"].Value.ToString();
                string ip = selectedRow.Cells["ip"].Value.ToString();

                if (!LinhaJaInserida(id))
                {
                    dgv_equipamentosVinculados.Rows.Add(id, nome, ip);
                }
                else
                {
                    MessageBox.Show("Esta linha já foi inserida aos equipamentos vinculados!");
                }
            }
        }

        // Ao dar double click na regra de acesso
        // Busca os equipamentos que estão vinculados a ela
        private void dgv_regrasDeAcesso_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv_regrasDeAcesso.SelectedRows.Count == 0) return;
            // Exibe as informações da regra de acesso nas textbox. Deixa os botões habilitado e desabilitados de acordo com a necessidade
            // Deixa o dgv de equipamentos vinculados desabilitado
            tb_id.Text = dgv_regrasDeAcesso.SelectedRows[0].Cells[0].Value.ToString();
            // Cells[0] and Cells[1] follow the column order of the query in buscaRegras: ID, then
            // Nome.
            tb_nomeRegra.Text = dgv_regrasDeAcesso.SelectedRows[0].Cells[1].Value.ToString();
            btn_novo.Enabled = true;
            btn_salvar.Enabled = false;
            btn_editar.Enabled = true;
            // Delete stays off here and is enabled only by Edit, so a rule must be loaded and put
            // into edit mode before it can be deleted.
            btn_excluir.Enabled = false;
            btn_cancelar.Enabled = false;
            dgv_equipamentosVinculados.Rows.Clear();
            // The linked grid is read-only in this state, so right-click removal does not run. Edit
            // and New enable the grid again.
            dgv_equipamentosVinculados.Enabled = false;

            // Busca os equipamentos vinculados a esta regra de acesso
            string query = "SELECT tb_equipamentosRegras.N_IDREGRA, " +
                                    "tb_equipamentosRegras.N_IDEQUIPAMENTO, " +
                                    "tb_equipamento.N_IDEQUIP, " +
                                    "tb_equipamento.T_NOMEEQUIPAMENTO, " +
                                    "tb_equipamento.N_IPEQUIPAMENTO " +
                               "FROM tb_equipamentosRegras " +
                               "INNER JOIN tb_equipamento ON tb_equipamentosRegras.N_IDEQUIPAMENTO = tb_equipamento.N_IDEQUIP " +
                               "WHERE tb_equipamentosRegras.N_IDREGRA = '" + tb_id.Text + "' " +
                               "ORDER BY N_IDEQUIPAMENTO";
            var tb_equipamentosVinculados = Banco.RodaScript(query);

            // Percorre a tabela e adiciona as linhas no dgv dos equipamentos vinculados a regra
            foreach (DataRow row in tb_equipamentosVinculados.Rows)
            {
                // N_IDEQUIP equals N_IDEQUIPAMENTO through the join, so either column gives the
                // device ID.
                var N_IDEQUIP = row["N_IDEQUIP"].ToString();
                var T_NOMEEQUIPAMENTO = row["T_NOMEEQUIPAMENTO"].ToString();
                var N_IPEQUIPAMENTO = row["N_IPEQUIPAMENTO"].ToString();

                dgv_equipamentosVinculados.Rows.Add(N_IDEQUIP, T_NOMEEQUIPAMENTO, N_IPEQUIPAMENTO);
            }
        }

        // Evento de click direito no DataGridView de equipamentos vinculados
        private void dgv_equipamentosVinculados_MouseDown(object sender, MouseEventArgs e)
        {
            // Verificar se o botão pressionado é o direito
            if (e.Button == MouseButtons.Right)
            {
                // Obtém a célula onde o mouse está
                var hitTestInfo = dgv_equipamentosVinculados.HitTest(e.X, e.Y);

                // Verifica se a célula é válida (índices não negativos)
                if (hitTestInfo.RowIndex >= 0 && hitTestInfo.ColumnIndex >= 0)
                {
                    // Seleciona a linha onde o mouse está
                    dgv_equipamentosVinculados.Rows[hitTestInfo.RowIndex].Selected = true;

                    // Cria o menu de contexto
                    ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
                    // A new menu is built on each right-click. Its handler removes the row
                    // selected just above.
                    contextMenuStrip.Items.Add("Retirar Equipamento", null, RetirarEquipamento_Click);
                    contextMenuStrip.Closed += (s, a) => BeginInvoke(new Action(contextMenuStrip.Dispose));
                    contextMenuStrip.Show(dgv_equipamentosVinculados, e.Location);
                }
            }
        }

        // Método para retirar o equipamento do DataGridView dgv_equipamentosVinculados
        private void RetirarEquipamento_Click(object sender, EventArgs e)
        {
            // Obtém a linha atualmente selecionada do DataGridView
            DataGridViewRow selectedRow = dgv_equipamentosVinculados.SelectedRows[0];

            // Retira o equipamento da lista de vinculados
            dgv_equipamentosVinculados.Rows.Remove(selectedRow);
        }
    }
}
