/*
 * Validates and saves one person's record from the cadastroUsuarios form into tb_funcionarios.
 * btn_salvar_Click checks the required fields and the birth date, and turns three checkboxes into
 * "1"/"2" flags kept in class fields. Globais.editandoUsuario and whether the typed ID already
 * exists then decide between an UPDATE and an INSERT, built as SQL text and run through
 * Banco.RodaScript. Each successful write adds a row to tb_guardaCadastros, clears and locks the
 * form, and sends the record to the catraca. EscapaSql prepares free-text values for quoted SQL
 * literals. The recebe fields are filled before criaHashSenha runs and are not touched by the form
 * reset, which happens before the catraca call.
 */
using ClosedXML.Excel;
using MySqlX.XDevAPI;
using Mysqlx.Resultset;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Diagnostics.Eventing.Reader;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;

namespace SelsaRia.UserControls
{
    public partial class cadastroUsuarios : UserControl
    {
        /// <summary>
        /// Doubles every backslash and every single quote, so a typed value stays inside the quotes
        /// it is wrapped in. For example, O'Neil becomes O''Neil and a\b becomes a\\b. A null input
        /// gives null, which an interpolated string renders as empty text.
        /// </summary>
        private static string EscapaSql(string texto)
        {
            // The two replacements give the same result in either order. Doubling quotes adds no
            // backslashes, and doubling backslashes adds no quotes.
            return texto?.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Handles the save button. Failed checks show a message box and return before anything
        /// touches the database. After that the method follows one of three paths: update an
        /// existing ID while editing, insert a new ID while editing, or insert after CPF and ID
        /// uniqueness checks when not editing. Each database write sits in its own try/catch, so a
        /// failure shows the exception text instead of leaving the handler.
        /// </summary>
        private void btn_salvar_Click(object sender, EventArgs e)
        {
            // The checks run in a fixed order and stop at the first problem, so the user sees only
            // one message per click. Only a completely empty name is rejected; spaces alone pass.
            if (nomeCompleto.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("Verifique o campo de nome completo!");
                return;
            }
            // An empty CPF is caught here first, so it gets its own message rather than the length
            // message below.
            if (CPF.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("Verifique o campo de CPF!");
                return;
            }
            // Only the character count is checked, so any 11 characters are accepted. This value
            // is later compared by exact text to find duplicate CPFs.
            if (CPF.Text.Length != 11)
            {
                System.Windows.Forms.MessageBox.Show("O CPF deve ter 11 dígitos!");
                return;
            }
            // The company is tested by index while the schedule and rule below are tested by
            // SelectedValue. The department, function and group combos are not checked at all, and
            // their SelectedValue is written as-is, which renders as empty text when nothing is
            // selected.
            if (cb_empresa.SelectedIndex == -1)
            {
                System.Windows.Forms.MessageBox.Show("Selecione a empresa!");
                return;
            }
            // A null SelectedValue means no item is chosen or the combo has no bound value. Either
            // case stops the save.
            if (cb_horario.SelectedValue == null)
            {
                System.Windows.Forms.MessageBox.Show("Selecione o horário!");
                return;
            }
            // This is the last required-selection check. Everything after it is date and flag
            // handling.
            if (cb_regraDeAcesso.SelectedValue == null)
            {
                System.Windows.Forms.MessageBox.Show("Selecione a regra de acesso!");
                return;
            }


            // DateTime.Compare(today, birth) is negative when the birth date is after today, zero
            // when it is today, and positive when it is in the past. Only the positive case gets
            // past the checks below. For example, with birth 2000-01-01 the result is positive.
            // The time of day is dropped on both sides.
            int comparaDatas = DateTime.Compare(DateTime.Now.Date, dtp_nascimento.Value.Date);
            // ativo, creditoAtivo and validadeAtiva are class fields, so they keep these values
            // after this handler returns. They are set before the birth-date check, so they are
            // updated even when that check then rejects the save. "1" means checked and "2" means
            // unchecked; they are stored as quoted text.
            if (cb_ativo.Checked)
            {
                ativo = "1";
            }
            else
            {
                ativo = "2";
            }

            // creditoAtivo is written to N_CREDITOATIVO by both the UPDATE and the INSERT
            // statements.
            if (cb_creditos.Checked)
            {
                creditoAtivo = "1";
            }
            else
            {
                creditoAtivo = "2";
            }

            // validadeAtiva is written to N_VALIDADEATIVA. The date from dtp_validade is stored
            // whether or not this box is checked.
            if (cb_validade.Checked)
            {
                validadeAtiva = "1";
            }
            else
            {
                validadeAtiva = "2";
            }

            // This runs after the flags are set but before any database access. A birth date after
            // today or equal to today stops the save, each case with its own message.
            if (comparaDatas < 0)
            {
                System.Windows.Forms.MessageBox.Show("A data de nascimento deve ser menor que a atual");
                return;
            }
            else if (comparaDatas == 0)
            {
                // This case exists because the reset after every save puts dtp_nascimento back to
                // today. A second record saved without changing the date therefore stops here.
                System.Windows.Forms.MessageBox.Show("A data de nascimento não pode ser igual o dia atual!");
                return;
            }

            // The expiry date blocks the save only when the expiry box is checked and the date is
            // before today's date. An expiry of today, or any date with the box unchecked, passes.
            bool validadeOk = !(cb_validade.Checked == true && dtp_validade.Value < DateTime.Now.Date);
            // Credits block the save only when the credits box is checked and the text is exactly
            // "0". Other text, including an empty box, passes this test unchanged.
            bool creditosOk = !(cb_creditos.Checked == true && tb_creditos.Text == "0");
            // When either test fails, the whole save block is skipped and control falls to the two
            // message checks at the end of the method. If both fail, both messages show, one after
            // the other.
            if (validadeOk && creditosOk)
            {

                // Editing mode is a shared flag in Globais, not a parameter. It is cleared on
                // every path below except a failed UPDATE, which returns early and leaves it set.
                if (Globais.editandoUsuario == true)
                {
                    // Even in editing mode, the typed ID is looked up again. If the row is gone or
                    // the ID was changed, the code inserts instead of updating. COUNT(*) returns
                    // one row, so Rows[0][0] is always present; the ID is compared as quoted text.
                    if (Convert.ToInt32(Banco.RodaScript("SELECT COUNT(*) FROM tb_funcionarios WHERE N_IDFUNCIONARIO = '" + EscapaSql(tb_id.Text) + "'").Rows[0][0]) > 0)
                    {

                        // These fields are copied before the hash attempt and before the form
                        // reset below empties the controls. After the reset they are the only
                        // place this record's ID, name, CPF and password remain.
                        recebeID = tb_id.Text;
                        recebeNome = nomeCompleto.Text;
                        recebeCPF = CPF.Text;
                        recebeSenha = tb_senha.Text;
                        // A hash failure only shows a message. The save continues either way.
                        try
                        {
                            criaHashSenha();
                        }
                        catch (Exception erro)
                        {
                            System.Windows.Forms.MessageBox.Show("Não foi possivel criar o Hash de senha! \r\nErro: " + erro);
                        }

                        // The UPDATE and the audit INSERT share one try. If the UPDATE succeeds
                        // and the audit insert fails, the record is changed, no audit row exists,
                        // and the catch returns.
                        try
                        {
                            // Rewrites every column for this ID and forces N_TIPO to '1'. Dates
                            // are stored as dd/MM/yyyy text, and N_DIAMES stores the combo's
                            // index, so "no day selected" is saved as -1. N_CREDITODISPONIVEL is
                            // not in this statement, so an update keeps the available balance; the
                            // insert paths seed it from tb_creditos. Combo SelectedValue values
                            // are put in without EscapaSql.
                            Banco.RodaScript($"UPDATE tb_funcionarios SET T_NOMECOMPLETO = '{EscapaSql(nomeCompleto.Text)}', T_CPF = '{EscapaSql(CPF.Text)}', N_IDEMPRESA = '{cb_empresa.SelectedValue}', N_SENHADEACESSO = '{EscapaSql(tb_senha.Text)}', N_IDHORARIO = '{cb_horario.SelectedValue}', N_IDREGRADEACESSO = '{cb_regraDeAcesso.SelectedValue}', N_IDDEPARTAMENTO = '{cb_departamento.SelectedValue}', N_IDFUNCAO = '{cb_funcao.SelectedValue}', T_CELULAR = '{EscapaSql(Celular.Text)}', T_TELEFONE = '{EscapaSql(Telefone.Text)}', T_ENDERECO = '{EscapaSql(Endereço.Text)}', T_COMPLEMENTO = '{EscapaSql(Complemento.Text)}', N_CEP = '{EscapaSql(Cep.Text)}', T_CIDADE = '{EscapaSql(Cidade.Text)}', N_TIPO = '1', N_CREDITOATIVO = '{creditoAtivo}', N_CREDITO = '{EscapaSql(tb_creditos.Text)}', T_NASCIMENTO = '{dtp_nascimento.Value.ToString("dd/MM/yyyy")}', N_IDGRUPO = '{cb_grupo.SelectedValue}', N_ATIVO = '{ativo}', T_OBSERVACAO = '{EscapaSql(tb_observacao.Text)}', N_DIAMES = '{cb_diaMes.SelectedIndex.ToString()}', T_DATARENOVACAOCREDITO = '{dtp_renovacaoCreditos.Value.ToString("dd/MM/yyyy")}', N_VALIDADEATIVA = '{validadeAtiva}', T_DATAVALIDADE = '{dtp_validade.Value.ToString("dd/MM/yyyy")}' WHERE N_IDFUNCIONARIO = '{EscapaSql(tb_id.Text)}'");
                            // Writes an audit row tagged ATUALIZADO with the combo IDs and a
                            // dd/MM/yyyy HH:mm:ss timestamp from the local clock. N_TIPOUSUARIO is
                            // '1', the same as N_TIPO above.
                            Banco.RodaScript($"INSERT INTO tb_guardaCadastros (N_IDUSUARIO, T_NOMECOMPLETO, N_TIPOUSUARIO, N_IDEMPRESA, N_IDHORARIO, N_IDREGRADEACESSO, N_IDDEPARTAMENTO, N_IDFUNCAO, N_IDGRUPO, T_TIPOCADASTRO, T_DATAEHORA) VALUES ('{EscapaSql(tb_id.Text)}', '{EscapaSql(nomeCompleto.Text)}', '1', '{cb_empresa.SelectedValue}','{cb_horario.SelectedValue}', '{cb_regraDeAcesso.SelectedValue}', '{cb_departamento.SelectedValue}', '{cb_funcao.SelectedValue}', '{cb_grupo.SelectedValue}', 'ATUALIZADO', '{DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss")}')");
                            // The success message is shown before the form reset. If anything in
                            // the reset throws, the catch below also shows a failure message and
                            // returns.
                            System.Windows.Forms.MessageBox.Show("Cadastro atualizado com sucesso!");
                            // Puts the form back in its idle state: only the "new" button and the
                            // search grid stay usable, and all inputs become read-only or
                            // disabled. This block appears again on each path that writes to the
                            // database.
                            btn_novo.Enabled = true;
                            btn_salvar.Enabled = false;
                            btn_editar.Enabled = false;
                            btn_excluir.Enabled = false;
                            btn_cancelar.Enabled = false;
                            cb_ativo.Enabled = false;
                            nomeCompleto.ReadOnly = true;
                            CPF.ReadOnly = true;
                            dtp_nascimento.Enabled = false;
                            tb_id.ReadOnly = true;
                            tb_senha.ReadOnly = true;
                            cb_empresa.Enabled = false;
                            cb_horario.Enabled = false;
                            cb_departamento.Enabled = false;
                            cb_regraDeAcesso.Enabled = false;
                            cb_funcao.Enabled = false;
                            cb_grupo.Enabled = false;
                            tb_observacao.Enabled = false;
                            // Setting SelectedIndex to -1 clears the selection, so the
                            // required-selection checks reject the next save until new choices are
                            // made.
                            cb_empresa.SelectedIndex = -1;
                            cb_horario.SelectedIndex = -1;
                            cb_departamento.SelectedIndex = -1;
                            cb_regraDeAcesso.SelectedIndex = -1;
                            cb_funcao.SelectedIndex = -1;
                            cb_grupo.SelectedIndex = -1;
                            // The form is emptied here, before the catraca call at the end of this
                            // branch. That call therefore runs with empty controls.
                            nomeCompleto.Text = string.Empty;
                            CPF.Text = string.Empty;
                            tb_id.Text = string.Empty;
                            tb_senha.Text = string.Empty;
                            Celular.Text = string.Empty;
                            Telefone.Text = string.Empty;
                            Endereço.Text = string.Empty;
                            Complemento.Text = string.Empty;
                            Cep.Text = string.Empty;
                            Cidade.Text = string.Empty;
                            tb_observacao.Text = string.Empty;
                            btn_AddFoto.Enabled = false;
                            btn_buscarNoPC.Enabled = false;
                            btn_enviaFoto.Enabled = false;
                            btn_cadastroEquip.Enabled = false;
                            btn_cadastroMesa.Enabled = false;
                            btn_gerarQrCode.Enabled = false;
                            Telefone.ReadOnly = true;
                            Celular.ReadOnly = true;
                            Endereço.ReadOnly = true;
                            Complemento.ReadOnly = true;
                            Cep.ReadOnly = true;
                            Cidade.ReadOnly = true;
                            btn_enviarAluno.Enabled = false;
                            dgv_buscaUsuario.Enabled = true;
                            // Both pickers go back to today's date. The birth date must be changed
                            // before the next save, or the same-day check rejects it.
                            dtp_nascimento.Value = DateTime.Now.Date;
                            // Clears the photo box only. No photo data is written anywhere in this
                            // handler.
                            pb_Foto.Image = null;
                            cb_creditos.Enabled = false;
                            tb_creditos.Enabled = false;
                            cb_diaMes.Enabled = false;
                            dtp_renovacaoCreditos.Enabled = false;
                            lb_renovacao.Enabled = false;
                            btn_renovarCreditos.Enabled = false;
                            btn_salvarCreditos.Enabled = false;
                            cb_validade.Enabled = false;
                            dtp_validade.Enabled = false;
                            lb_renovacao.Visible = false;
                            dtp_renovacaoCreditos.Visible = false;
                            btn_renovarCreditos.Visible = false;
                            btn_salvarCreditos.Visible = false;
                            // Unchecking these boxes does not reset the class fields ativo,
                            // creditoAtivo and validadeAtiva. They keep their values until the
                            // next save recomputes them.
                            cb_ativo.Checked = false;
                            cb_validade.Checked = false;
                            dtp_validade.Value = DateTime.Now.Date;
                            cb_creditos.Checked = false;
                            tb_creditos.Text = string.Empty;
                            cb_diaMes.SelectedIndex = -1;
                            tb_idEnvio.Text = string.Empty;
                            tb_nomeEnvio.Text = string.Empty;
                            lb_renovacao.Visible = false;
                            dtp_renovacaoCreditos.Visible = false;
                            // Restores the label to its prefix with no amount.
                            lb_creditoDisponivel.Text = "Crédito disponivel: ";
                            // Cleared here so the refresh below runs outside editing mode. It is
                            // cleared again after the catraca call.
                            Globais.editandoUsuario = false;
                            // Called only after the write and the reset succeed.
                            buscaUsuarios();
                        }
                        catch (Exception erro)
                        {
                            // Returning here skips the catraca update, the final flag clear and
                            // the total refresh, so Globais.editandoUsuario can stay true.
                            System.Windows.Forms.MessageBox.Show("Não foi possivel salvar esse aluno no banco de dados local! \r\nErro:" + erro);
                            return;
                        }
                        // Reached only after a successful UPDATE. An existing ID uses
                        // updateFuncionarioCatraca; the insert paths use
                        // EnviarFuncionarioParaCatraca.
                        try
                        {
                            // Runs after the form has been cleared. Its failure only shows a
                            // message; the local record stays saved.
                            updateFuncionarioCatraca();
                        }
                        catch (Exception erro)
                        {
                            System.Windows.Forms.MessageBox.Show("Não foi possivel enviar esse aluno para a catraca! \r\nErro: " + erro);
                        }
                        // Cleared after the catraca step whether it succeeded or not.
                        Globais.editandoUsuario = false;
                    }
                    else
                    {

                        // Editing mode, but the typed ID has no row. The record is inserted as new
                        // and the audit row is tagged NOVO.
                        recebeID = tb_id.Text;
                        recebeNome = nomeCompleto.Text;
                        recebeCPF = CPF.Text;
                        recebeSenha = tb_senha.Text;
                        // As in the update path, a hash failure does not stop the insert.
                        try
                        {
                            criaHashSenha();
                        }
                        catch (Exception erro)
                        {
                            System.Windows.Forms.MessageBox.Show("Não foi possivel criar o Hash de senha! \r\nErro: " + erro);
                        }
                        // This catch does not return. Unlike the update path, the catraca send
                        // below is still attempted when the insert fails.
                        try
                        {
                            // Inserts all columns, with N_TIPO '1'. Both N_CREDITO and
                            // N_CREDITODISPONIVEL are seeded from tb_creditos. For example,
                            // credits "10" start with 10 available. If the credits box is empty,
                            // both columns get empty text.
                            Banco.RodaScript($"INSERT INTO tb_funcionarios (N_IDFUNCIONARIO, T_NOMECOMPLETO, T_CPF, N_IDEMPRESA, N_SENHADEACESSO, N_IDHORARIO, N_IDREGRADEACESSO, N_IDDEPARTAMENTO, N_IDFUNCAO, T_CELULAR, T_TELEFONE, T_ENDERECO, T_COMPLEMENTO, N_CEP, T_CIDADE, N_TIPO, N_CREDITOATIVO, N_CREDITO, T_NASCIMENTO, N_IDGRUPO, N_ATIVO, T_OBSERVACAO, N_DIAMES, T_DATARENOVACAOCREDITO, N_VALIDADEATIVA, T_DATAVALIDADE, N_CREDITODISPONIVEL) VALUES ('{EscapaSql(tb_id.Text)}', '{EscapaSql(nomeCompleto.Text)}', '{EscapaSql(CPF.Text)}', '{cb_empresa.SelectedValue}', '{EscapaSql(tb_senha.Text)}', '{cb_horario.SelectedValue}', '{cb_regraDeAcesso.SelectedValue}', '{cb_departamento.SelectedValue}', '{cb_funcao.SelectedValue}', '{EscapaSql(Celular.Text)}', '{EscapaSql(Telefone.Text)}', '{EscapaSql(Endereço.Text)}', '{EscapaSql(Complemento.Text)}', '{EscapaSql(Cep.Text)}', '{EscapaSql(Cidade.Text)}', '1', '{creditoAtivo}', '{EscapaSql(tb_creditos.Text)}', '{dtp_nascimento.Value.ToString("dd/MM/yyyy")}', '{cb_grupo.SelectedValue}', '{ativo}', '{EscapaSql(tb_observacao.Text)}', '{cb_diaMes.SelectedIndex.ToString()}', '{dtp_renovacaoCreditos.Value.ToString("dd/MM/yyyy")}', '{validadeAtiva}', '{dtp_validade.Value.ToString("dd/MM/yyyy")}', '{EscapaSql(tb_creditos.Text)}')");
                            // Audit row tagged NOVO. A failure here lands in the same catch as the
                            // insert above.
                            Banco.RodaScript($"INSERT INTO tb_guardaCadastros (N_IDUSUARIO, T_NOMECOMPLETO, N_TIPOUSUARIO, N_IDEMPRESA, N_IDHORARIO, N_IDREGRADEACESSO, N_IDDEPARTAMENTO, N_IDFUNCAO, N_IDGRUPO, T_TIPOCADASTRO, T_DATAEHORA) VALUES ('{EscapaSql(tb_id.Text)}', '{EscapaSql(nomeCompleto.Text)}', '1', '{cb_empresa.SelectedValue}','{cb_horario.SelectedValue}', '{cb_regraDeAcesso.SelectedValue}', '{cb_departamento.SelectedValue}', '{cb_funcao.SelectedValue}', '{cb_grupo.SelectedValue}', 'NOVO', '{DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss")}')");
                            // This message and the reset below match the update path exactly,
                            // apart from the wording.
                            System.Windows.Forms.MessageBox.Show("Cadastro inserido com sucesso!");
                            btn_novo.Enabled = true;
                            btn_salvar.Enabled = false;
                            btn_editar.Enabled = false;
                            btn_excluir.Enabled = false;
                            btn_cancelar.Enabled = false;
                            cb_ativo.Enabled = false;
                            nomeCompleto.ReadOnly = true;
                            CPF.ReadOnly = true;
                            dtp_nascimento.Enabled = false;
                            tb_id.ReadOnly = true;
                            tb_senha.ReadOnly = true;
                            cb_empresa.Enabled = false;
                            cb_horario.Enabled = false;
                            cb_departamento.Enabled = false;
                            cb_regraDeAcesso.Enabled = false;
                            cb_funcao.Enabled = false;
                            cb_grupo.Enabled = false;
                            tb_observacao.Enabled = false;
                            cb_empresa.SelectedIndex = -1;
                            cb_horario.SelectedIndex = -1;
                            cb_departamento.SelectedIndex = -1;
                            cb_regraDeAcesso.SelectedIndex = -1;
                            cb_funcao.SelectedIndex = -1;
                            cb_grupo.SelectedIndex = -1;
                            nomeCompleto.Text = string.Empty;
                            CPF.Text = string.Empty;
                            tb_id.Text = string.Empty;
                            tb_senha.Text = string.Empty;
                            Celular.Text = string.Empty;
                            Telefone.Text = string.Empty;
                            Endereço.Text = string.Empty;
                            Complemento.Text = string.Empty;
                            Cep.Text = string.Empty;
                            Cidade.Text = string.Empty;
                            tb_observacao.Text = string.Empty;
                            btn_AddFoto.Enabled = false;
                            btn_buscarNoPC.Enabled = false;
                            btn_enviaFoto.Enabled = false;
                            btn_cadastroEquip.Enabled = false;
                            btn_cadastroMesa.Enabled = false;
                            btn_gerarQrCode.Enabled = false;
                            Telefone.ReadOnly = true;
                            Celular.ReadOnly = true;
                            Endereço.ReadOnly = true;
                            Complemento.ReadOnly = true;
                            Cep.ReadOnly = true;
                            Cidade.ReadOnly = true;
                            btn_enviarAluno.Enabled = false;
                            dgv_buscaUsuario.Enabled = true;
                            dtp_nascimento.Value = DateTime.Now.Date;
                            pb_Foto.Image = null;
                            cb_creditos.Enabled = false;
                            tb_creditos.Enabled = false;
                            cb_diaMes.Enabled = false;
                            dtp_renovacaoCreditos.Enabled = false;
                            lb_renovacao.Enabled = false;
                            btn_renovarCreditos.Enabled = false;
                            btn_salvarCreditos.Enabled = false;
                            cb_validade.Enabled = false;
                            dtp_validade.Enabled = false;

                            lb_renovacao.Visible = false;
                            dtp_renovacaoCreditos.Visible = false;
                            btn_renovarCreditos.Visible = false;
                            btn_salvarCreditos.Visible = false;
                            cb_ativo.Checked = false;
                            cb_validade.Checked = false;
                            dtp_validade.Value = DateTime.Now.Date;
                            cb_creditos.Checked = false;
                            tb_creditos.Text = string.Empty;
                            cb_diaMes.SelectedIndex = -1;
                            tb_idEnvio.Text = string.Empty;
                            tb_nomeEnvio.Text = string.Empty;
                            lb_renovacao.Visible = false;
                            dtp_renovacaoCreditos.Visible = false;
                            lb_creditoDisponivel.Text = "Crédito disponivel: ";
                            // Unlike the update path, the editing flag is not cleared inside this
                            // try. It is cleared only after the catraca step.
                            buscaUsuarios();
                        }
                        catch (Exception erro)
                        {
                            // A message only; execution continues to the catraca send and the
                            // total refresh.
                            System.Windows.Forms.MessageBox.Show("Não foi possivel realizar update desse aluno no banco de dados local! \r\nErro:" + erro);
                        }
                        try
                        {
                            // Called even when the insert failed, with the form already cleared if
                            // the insert succeeded.
                            EnviarFuncionarioParaCatraca();
                        }
                        catch (Exception erro)
                        {
                            System.Windows.Forms.MessageBox.Show("Não foi possivel realizar o update desse aluno na catraca! \r\nErro: " + erro);
                        }
                        // Always reached on this path, so editing mode ends even after failures.
                        Globais.editandoUsuario = false;
                    }
                    // Counts rows with N_TIPO = 1 after either editing path. This includes the
                    // case where the write failed, unless the UPDATE path returned early.
                    int totalCadastros = Convert.ToInt32(Banco.RodaScript("SELECT COUNT(*) FROM tb_funcionarios WHERE N_TIPO = 1").Rows[0][0]);
                    lb_total.Text = "Total: " + totalCadastros.ToString();
                }
                else
                {
                    // New-record mode. The CPF must not match any existing row's T_CPF by exact
                    // text, including the person's own row if it already exists.
                    string cpfJaCadastrado = "SELECT T_CPF FROM tb_funcionarios WHERE T_CPF = '" + EscapaSql(CPF.Text) + "'";

                    // The empty table is replaced at once by the query result.
                    DataTable cpfBuscado = new DataTable();

                    cpfBuscado = Banco.RodaScript(cpfJaCadastrado);
                    // A duplicate CPF only shows a message. No write, reset or total refresh
                    // happens, and the final validity messages stay silent because both tests
                    // passed.
                    if (cpfBuscado.Rows.Count > 0)
                    {
                        System.Windows.Forms.MessageBox.Show("CPF já cadastrado em outro usuário!");
                    }
                    else
                    {
                        // A taken ID stops the save with a message. Only new IDs continue.
                        if (Convert.ToInt32(Banco.RodaScript("SELECT COUNT(*) FROM tb_funcionarios WHERE N_IDFUNCIONARIO = '" + EscapaSql(tb_id.Text) + "'").Rows[0][0]) > 0)
                        {
                            System.Windows.Forms.MessageBox.Show("ID já cadastrado em outro usuário!");
                            return;

                            recebeID = tb_id.Text;
                            recebeNome = nomeCompleto.Text;
                            recebeCPF = CPF.Text;
                            recebeSenha = tb_senha.Text;
                            try
                            {
                                criaHashSenha();
                            }
                            catch (Exception erro)
                            {
                                System.Windows.Forms.MessageBox.Show("Não foi possivel criar o Hash de senha! \r\nErro: " + erro);
                            }

                            try
                            {
                                Banco.RodaScript($"UPDATE tb_funcionarios SET T_NOMECOMPLETO = '{EscapaSql(nomeCompleto.Text)}', T_CPF = '{EscapaSql(CPF.Text)}', N_IDEMPRESA = '{cb_empresa.SelectedValue}', N_SENHADEACESSO = '{EscapaSql(tb_senha.Text)}', N_IDHORARIO = '{cb_horario.SelectedValue}', N_IDREGRADEACESSO = '{cb_regraDeAcesso.SelectedValue}', N_IDDEPARTAMENTO = '{cb_departamento.SelectedValue}', N_IDFUNCAO = '{cb_funcao.SelectedValue}', T_CELULAR = '{EscapaSql(Celular.Text)}', T_TELEFONE = '{EscapaSql(Telefone.Text)}', T_ENDERECO = '{EscapaSql(Endereço.Text)}', T_COMPLEMENTO = '{EscapaSql(Complemento.Text)}', N_CEP = '{EscapaSql(Cep.Text)}', T_CIDADE = '{EscapaSql(Cidade.Text)}', N_TIPO = '1', N_CREDITOATIVO = '{creditoAtivo}', N_CREDITO = '{EscapaSql(tb_creditos.Text)}', T_NASCIMENTO = '{dtp_nascimento.Value.ToString("dd/MM/yyyy")}', N_IDGRUPO = '{cb_grupo.SelectedValue}', N_ATIVO = '{ativo}', T_OBSERVACAO = '{EscapaSql(tb_observacao.Text)}', N_DIAMES = '{cb_diaMes.SelectedIndex.ToString()}', T_DATARENOVACAOCREDITO = '{dtp_renovacaoCreditos.Value.ToString("dd/MM/yyyy")}', N_VALIDADEATIVA = '{validadeAtiva}', T_DATAVALIDADE = '{dtp_validade.Value.ToString("dd/MM/yyyy")}', N_CREDITODISPONIVEL = '{EscapaSql(tb_creditos.Text)}' WHERE N_IDFUNCIONARIO = '{EscapaSql(tb_id.Text)}'");
                                Banco.RodaScript($"INSERT INTO tb_guardaCadastros (N_IDUSUARIO, T_NOMECOMPLETO, N_TIPOUSUARIO, N_IDEMPRESA, N_IDHORARIO, N_IDREGRADEACESSO, N_IDDEPARTAMENTO, N_IDFUNCAO, N_IDGRUPO, T_TIPOCADASTRO, T_DATAEHORA) VALUES ('{EscapaSql(tb_id.Text)}', '{EscapaSql(nomeCompleto.Text)}', '1', '{cb_empresa.SelectedValue}','{cb_horario.SelectedValue}', '{cb_regraDeAcesso.SelectedValue}', '{cb_departamento.SelectedValue}', '{cb_funcao.SelectedValue}', '{cb_grupo.SelectedValue}', 'NOVO', '{DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss")}')");
                                System.Windows.Forms.MessageBox.Show("Cadastro atualizado com sucesso!");
                                btn_novo.Enabled = true;
                                btn_salvar.Enabled = false;
                                btn_editar.Enabled = false;
                                btn_excluir.Enabled = false;
                                btn_cancelar.Enabled = false;
                                cb_ativo.Enabled = false;
                                nomeCompleto.ReadOnly = true;
                                CPF.ReadOnly = true;
                                dtp_nascimento.Enabled = false;
                                tb_id.ReadOnly = true;
                                tb_senha.ReadOnly = true;
                                cb_empresa.Enabled = false;
                                cb_horario.Enabled = false;
                                cb_departamento.Enabled = false;
                                cb_regraDeAcesso.Enabled = false;
                                cb_funcao.Enabled = false;
                                cb_grupo.Enabled = false;
                                tb_observacao.Enabled = false;
                                cb_empresa.SelectedIndex = -1;
                                cb_horario.SelectedIndex = -1;
                                cb_departamento.SelectedIndex = -1;
                                cb_regraDeAcesso.SelectedIndex = -1;
                                cb_funcao.SelectedIndex = -1;
                                cb_grupo.SelectedIndex = -1;
                                nomeCompleto.Text = string.Empty;
                                CPF.Text = string.Empty;
                                tb_id.Text = string.Empty;
                                tb_senha.Text = string.Empty;
                                Celular.Text = string.Empty;
                                Telefone.Text = string.Empty;
                                Endereço.Text = string.Empty;
                                Complemento.Text = string.Empty;
                                Cep.Text = string.Empty;
                                Cidade.Text = string.Empty;
                                tb_observacao.Text = string.Empty;
                                btn_AddFoto.Enabled = false;
                                btn_buscarNoPC.Enabled = false;
                                btn_enviaFoto.Enabled = false;
                                btn_cadastroEquip.Enabled = false;
                                btn_cadastroMesa.Enabled = false;
                                btn_gerarQrCode.Enabled = false;
                                Telefone.ReadOnly = true;
                                Celular.ReadOnly = true;
                                Endereço.ReadOnly = true;
                                Complemento.ReadOnly = true;
                                Cep.ReadOnly = true;
                                Cidade.ReadOnly = true;
                                btn_enviarAluno.Enabled = false;
                                dgv_buscaUsuario.Enabled = true;
                                dtp_nascimento.Value = DateTime.Now.Date;
                                pb_Foto.Image = null;
                                cb_creditos.Enabled = false;
                                tb_creditos.Enabled = false;
                                cb_diaMes.Enabled = false;
                                dtp_renovacaoCreditos.Enabled = false;
                                lb_renovacao.Enabled = false;
                                btn_renovarCreditos.Enabled = false;
                                btn_salvarCreditos.Enabled = false;
                                cb_validade.Enabled = false;
                                dtp_validade.Enabled = false;

                                lb_renovacao.Visible = false;
                                dtp_renovacaoCreditos.Visible = false;
                                btn_renovarCreditos.Visible = false;
                                btn_salvarCreditos.Visible = false;
                                cb_ativo.Checked = false;
                                cb_validade.Checked = false;
                                dtp_validade.Value = DateTime.Now.Date;
                                cb_creditos.Checked = false;
                                tb_creditos.Text = string.Empty;
                                cb_diaMes.SelectedIndex = -1;
                                tb_idEnvio.Text = string.Empty;
                                tb_nomeEnvio.Text = string.Empty;
                                lb_renovacao.Visible = false;
                                dtp_renovacaoCreditos.Visible = false;
                                lb_creditoDisponivel.Text = "Crédito disponivel: ";
                                Globais.editandoUsuario = false;
                                buscaUsuarios();
                            }
                            catch (Exception erro)
                            {
                                System.Windows.Forms.MessageBox.Show("Não foi possivel salvar esse aluno no banco de dados local! \r\nErro:" + erro);
                            }
                            try
                            {
                                updateFuncionarioCatraca();
                            }
                            catch (Exception erro)
                            {
                                System.Windows.Forms.MessageBox.Show("Não foi possivel enviar esse aluno para a catraca! \r\nErro: " + erro);
                            }
                            Globais.editandoUsuario = false;
                        }
                        else
                        {

                            // Both CPF and ID are free, so the record is inserted. This path
                            // matches the editing-mode insert.
                            recebeID = tb_id.Text;
                            recebeNome = nomeCompleto.Text;
                            recebeCPF = CPF.Text;
                            recebeSenha = tb_senha.Text;
                            try
                            {
                                // A hash failure is reported and the insert continues.
                                criaHashSenha();
                            }
                            catch (Exception erro)
                            {
                                System.Windows.Forms.MessageBox.Show("Não foi possivel criar o Hash de senha! \r\nErro: " + erro);
                            }
                            // The insert and its audit row share one try. A failure shows a
                            // message and does not return.
                            try
                            {
                                // The same INSERT as the editing-mode path. N_CREDITODISPONIVEL
                                // starts equal to N_CREDITO.
                                Banco.RodaScript($"INSERT INTO tb_funcionarios (N_IDFUNCIONARIO, T_NOMECOMPLETO, T_CPF, N_IDEMPRESA, N_SENHADEACESSO, N_IDHORARIO, N_IDREGRADEACESSO, N_IDDEPARTAMENTO, N_IDFUNCAO, T_CELULAR, T_TELEFONE, T_ENDERECO, T_COMPLEMENTO, N_CEP, T_CIDADE, N_TIPO, N_CREDITOATIVO, N_CREDITO, T_NASCIMENTO, N_IDGRUPO, N_ATIVO, T_OBSERVACAO, N_DIAMES, T_DATARENOVACAOCREDITO, N_VALIDADEATIVA, T_DATAVALIDADE, N_CREDITODISPONIVEL) VALUES ('{EscapaSql(tb_id.Text)}', '{EscapaSql(nomeCompleto.Text)}', '{EscapaSql(CPF.Text)}', '{cb_empresa.SelectedValue}', '{EscapaSql(tb_senha.Text)}', '{cb_horario.SelectedValue}', '{cb_regraDeAcesso.SelectedValue}', '{cb_departamento.SelectedValue}', '{cb_funcao.SelectedValue}', '{EscapaSql(Celular.Text)}', '{EscapaSql(Telefone.Text)}', '{EscapaSql(Endereço.Text)}', '{EscapaSql(Complemento.Text)}', '{EscapaSql(Cep.Text)}', '{EscapaSql(Cidade.Text)}', '1', '{creditoAtivo}', '{EscapaSql(tb_creditos.Text)}', '{dtp_nascimento.Value.ToString("dd/MM/yyyy")}', '{cb_grupo.SelectedValue}', '{ativo}', '{EscapaSql(tb_observacao.Text)}', '{cb_diaMes.SelectedIndex.ToString()}', '{dtp_renovacaoCreditos.Value.ToString("dd/MM/yyyy")}', '{validadeAtiva}', '{dtp_validade.Value.ToString("dd/MM/yyyy")}', '{EscapaSql(tb_creditos.Text)}')");
                                // Audit row tagged NOVO with the local timestamp.
                                Banco.RodaScript($"INSERT INTO tb_guardaCadastros (N_IDUSUARIO, T_NOMECOMPLETO, N_TIPOUSUARIO, N_IDEMPRESA, N_IDHORARIO, N_IDREGRADEACESSO, N_IDDEPARTAMENTO, N_IDFUNCAO, N_IDGRUPO, T_TIPOCADASTRO, T_DATAEHORA) VALUES ('{EscapaSql(tb_id.Text)}', '{EscapaSql(nomeCompleto.Text)}', '1', '{cb_empresa.SelectedValue}','{cb_horario.SelectedValue}', '{cb_regraDeAcesso.SelectedValue}', '{cb_departamento.SelectedValue}', '{cb_funcao.SelectedValue}', '{cb_grupo.SelectedValue}', 'NOVO', '{DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss")}')");
                                System.Windows.Forms.MessageBox.Show("Cadastro inserido com sucesso!");
                                btn_novo.Enabled = true;
                                btn_salvar.Enabled = false;
                                btn_editar.Enabled = false;
                                btn_excluir.Enabled = false;
                                btn_cancelar.Enabled = false;
                                cb_ativo.Enabled = false;
                                nomeCompleto.ReadOnly = true;
                                CPF.ReadOnly = true;
                                dtp_nascimento.Enabled = false;
                                tb_id.ReadOnly = true;
                                tb_senha.ReadOnly = true;
                                cb_empresa.Enabled = false;
                                cb_horario.Enabled = false;
                                cb_departamento.Enabled = false;
                                cb_regraDeAcesso.Enabled = false;
                                cb_funcao.Enabled = false;
                                cb_grupo.Enabled = false;
                                tb_observacao.Enabled = false;
                                cb_empresa.SelectedIndex = -1;
                                cb_horario.SelectedIndex = -1;
                                cb_departamento.SelectedIndex = -1;
                                cb_regraDeAcesso.SelectedIndex = -1;
                                cb_funcao.SelectedIndex = -1;
                                cb_grupo.SelectedIndex = -1;
                                nomeCompleto.Text = string.Empty;
                                CPF.Text = string.Empty;
                                tb_id.Text = string.Empty;
                                tb_senha.Text = string.Empty;
                                Celular.Text = string.Empty;
                                Telefone.Text = string.Empty;
                                Endereço.Text = string.Empty;
                                Complemento.Text = string.Empty;
                                Cep.Text = string.Empty;
                                Cidade.Text = string.Empty;
                                tb_observacao.Text = string.Empty;
                                btn_AddFoto.Enabled = false;
                                btn_buscarNoPC.Enabled = false;
                                btn_enviaFoto.Enabled = false;
                                btn_cadastroEquip.Enabled = false;
                                btn_cadastroMesa.Enabled = false;
                                btn_gerarQrCode.Enabled = false;
                                Telefone.ReadOnly = true;
                                Celular.ReadOnly = true;
                                Endereço.ReadOnly = true;
                                Complemento.ReadOnly = true;
                                Cep.ReadOnly = true;
                                Cidade.ReadOnly = true;
                                btn_enviarAluno.Enabled = false;
                                dgv_buscaUsuario.Enabled = true;
                                dtp_nascimento.Value = DateTime.Now.Date;
                                pb_Foto.Image = null;
                                cb_creditos.Enabled = false;
                                tb_creditos.Enabled = false;
                                cb_diaMes.Enabled = false;
                                dtp_renovacaoCreditos.Enabled = false;
                                lb_renovacao.Enabled = false;
                                btn_renovarCreditos.Enabled = false;
                                btn_salvarCreditos.Enabled = false;
                                cb_validade.Enabled = false;
                                dtp_validade.Enabled = false;

                                lb_renovacao.Visible = false;
                                dtp_renovacaoCreditos.Visible = false;
                                btn_renovarCreditos.Visible = false;
                                btn_salvarCreditos.Visible = false;
                                cb_ativo.Checked = false;
                                cb_validade.Checked = false;
                                dtp_validade.Value = DateTime.Now.Date;
                                cb_creditos.Checked = false;
                                tb_creditos.Text = string.Empty;
                                cb_diaMes.SelectedIndex = -1;
                                tb_idEnvio.Text = string.Empty;
                                tb_nomeEnvio.Text = string.Empty;
                                lb_renovacao.Visible = false;
                                dtp_renovacaoCreditos.Visible = false;
                                lb_creditoDisponivel.Text = "Crédito disponivel: ";
                                // Reload after a successful insert and reset.
                                buscaUsuarios();
                            }
                            catch (Exception erro)
                            {
                                // Execution continues to the catraca send even after this failure.
                                System.Windows.Forms.MessageBox.Show("Não foi possivel realizar update desse aluno no banco de dados local! \r\nErro:" + erro);
                            }
                            try
                            {
                                // New records use EnviarFuncionarioParaCatraca. A failure is only
                                // reported.
                                EnviarFuncionarioParaCatraca();
                            }
                            catch (Exception erro)
                            {
                                System.Windows.Forms.MessageBox.Show("Não foi possivel realizar o update desse aluno na catraca! \r\nErro: " + erro);
                            }
                            // Clears editing mode. It may already be false here, since this path
                            // runs only when the flag was false.
                            Globais.editandoUsuario = false;
                        }
                        // Refreshed only after the ID path runs. A duplicate CPF or duplicate ID
                        // leaves the total as it was.
                        int totalCadastros = Convert.ToInt32(Banco.RodaScript("SELECT COUNT(*) FROM tb_funcionarios WHERE N_TIPO = 1").Rows[0][0]);
                        lb_total.Text = "Total: " + totalCadastros.ToString();
                    }
                }
            }
            // Also reached after a successful save. Both tests were true then, so neither message
            // appears. When the save block was skipped, each failed test adds its own message.
            if (!validadeOk)
            {
                System.Windows.Forms.MessageBox.Show("A data de validade não pode ser menor que o dia atual!");
            }
            // Shown alongside the expiry message when both tests failed.
            if (!creditosOk)
            {
                System.Windows.Forms.MessageBox.Show("Não é possível salvar os créditos com o valor sendo igual a zero!");
            }
        }
    }
}
