/*
 * Handles the New, Edit and Delete buttons of the user registration control, and keeps the
 * password box to digits. New clears and unlocks the form and reserves the next user ID by
 * advancing the counter row in tb_ultimoIDFuncionario. Edit unlocks the loaded record, keeps ID
 * and CPF read-only, and sets the shared Globais.editandoUsuario flag. Delete reads N_IDBIO from
 * tb_configuracoesGerais. When it is "1", the delete goes through local HTTP services and helper
 * executables; otherwise each registered device is handled according to its model number. Both
 * paths remove the database rows, reset the form to idle, reload the list and recount the total.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

namespace SelsaRia.UserControls
{
    public partial class cadastroUsuarios : UserControl
    {
        #region btn_novo
        /// <summary>
        /// Puts the form into new-record mode. Only Save and Cancel stay active. Active is forced
        /// on and locked, and the search grid is disabled so another row can't be loaded while the
        /// new record is being entered.
        /// </summary>
        private void btn_novo_Click(object sender, EventArgs e)
        {
            btn_novo.Enabled = false;
            btn_salvar.Enabled = true;
            btn_editar.Enabled = false;
            btn_excluir.Enabled = false;
            btn_cancelar.Enabled = true;
            cb_ativo.Checked = true;
            // Active is checked and then disabled, so a new record is created as active and can't
            // be switched off until it is edited.
            cb_ativo.Enabled = false;

            nomeCompleto.ReadOnly = false;
            CPF.ReadOnly = false;
            dtp_nascimento.Enabled = true;
            // The ID box is never editable: its value comes from the counter table at the end of
            // this method.
            tb_id.ReadOnly = true;
            tb_senha.ReadOnly = false;
            cb_empresa.Enabled = true;
            cb_horario.Enabled = true;
            cb_departamento.Enabled = true;
            cb_regraDeAcesso.Enabled = true;
            cb_funcao.Enabled = true;

            cb_grupo.Enabled = true;
            tb_observacao.Enabled = true;

            tb_id.Text = string.Empty;
            nomeCompleto.Text = string.Empty;
            CPF.Text = string.Empty;
            tb_senha.Text = string.Empty;
            cb_empresa.Text = string.Empty;
            cb_horario.Text = string.Empty;
            cb_departamento.Text = string.Empty;
            cb_regraDeAcesso.Text = string.Empty;
            cb_funcao.Text = string.Empty;

            cb_grupo.Text = string.Empty;
            Celular.Text = string.Empty;
            Telefone.Text = string.Empty;
            Endereço.Text = string.Empty;
            Complemento.Text = string.Empty;
            Cep.Text = string.Empty;
            Cidade.Text = string.Empty;
            tb_observacao.Text = string.Empty;
            tb_nomeEnvio.Text = string.Empty;
            tb_idEnvio.Text = string.Empty;
            // Photo, equipment, desk, QR code and send buttons stay off in new mode. This code
            // does not turn them back on.
            btn_AddFoto.Enabled = false;
            btn_buscarNoPC.Enabled = false;
            btn_enviaFoto.Enabled = false;
            btn_cadastroEquip.Enabled = false;
            btn_cadastroMesa.Enabled = false;
            btn_gerarQrCode.Enabled = false;
            Telefone.ReadOnly = false;
            Celular.ReadOnly = false;
            Endereço.ReadOnly = false;
            Complemento.ReadOnly = false;
            Cep.ReadOnly = false;
            Cidade.ReadOnly = false;
            btn_enviarAluno.Enabled = false;
            // Disabling the grid keeps a row click from loading another user over the half-filled
            // form.
            dgv_buscaUsuario.Enabled = false;
            dtp_nascimento.Value = DateTime.Now.Date;
            pb_Foto.Image = null;





            cb_creditos.Enabled = true;
            tb_creditos.Enabled = true;
            cb_diaMes.Enabled = true;
            dtp_renovacaoCreditos.Enabled = true;
            lb_renovacao.Enabled = true;
            btn_renovarCreditos.Enabled = false;
            btn_salvarCreditos.Enabled = false;
            cb_validade.Enabled = true;
            dtp_validade.Enabled = true;
            // The renewal label, date picker and buttons are enabled but made invisible, so in new
            // mode they can't be seen or clicked.
            lb_renovacao.Visible = false;
            dtp_renovacaoCreditos.Visible = false;
            btn_renovarCreditos.Visible = false;
            btn_salvarCreditos.Visible = false;

            cb_validade.Checked = false;
            cb_creditos.Checked = false;
            tb_creditos.Text = "0";
            lb_creditoDisponivel.Text = "Crédito disponivel: ";
            // Selects the second entry of the day/month combo as the default for a new record.
            // Credits start at "0".
            cb_diaMes.SelectedIndex = 1;

            // The counter is read and advanced here, when New is clicked, not when the record is
            // saved.
            string BuscaSQL2 = "SELECT N_ULTIMOIDFUNCIONARIO FROM tb_ultimoIDFuncionario";
            DataTable gerandoIDUsuario = new DataTable();

            gerandoIDUsuario = Banco.RodaScript(BuscaSQL2);

            // An empty counter table leaves the else branch to show ID 1, without inserting any
            // counter row.
            if (gerandoIDUsuario.Rows.Count > 0)
            {
                // Reads the last row of the result. For example, a stored value of 41 gives a new
                // ID of 42.
                int ultimoID = Convert.ToInt32(gerandoIDUsuario.Rows[gerandoIDUsuario.Rows.Count - 1]["N_ULTIMOIDFUNCIONARIO"]);
                int novoIDUsuario = ultimoID + 1;

                tb_id.Text = novoIDUsuario.ToString();

                // This only changes the in-memory DataTable. The UPDATE below is what stores the
                // new value.
                gerandoIDUsuario.Rows[gerandoIDUsuario.Rows.Count - 1]["N_ULTIMOIDFUNCIONARIO"] = novoIDUsuario;
                // The WHERE on the old value moves the 41 row to 42. If that row has already
                // changed, the UPDATE matches nothing and the counter is left as it is.
                string comandoUltimoIDUsuario = $"UPDATE tb_ultimoIDFuncionario SET N_ULTIMOIDFUNCIONARIO = {novoIDUsuario} WHERE N_ULTIMOIDFUNCIONARIO = {ultimoID}";
                Banco.RodaScript(comandoUltimoIDUsuario);
            }
            else
            {
                // With no counter row there is nothing to update, so the next click on New reads
                // an empty table again and also shows 1.
                tb_id.Text = "1";
            }
        }
        #endregion btn_novo
        /// <summary>
        /// Accepts only digits and control characters such as Backspace from typed keys. Setting
        /// Handled drops any other key before it reaches the box.
        /// </summary>
        private void tb_senha_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        #region btn_editar
        private void btn_editar_Click(object sender, EventArgs e)
        {
            // Marks the form as editing. Both delete paths set this back to false.
            Globais.editandoUsuario = true;
            // Unlike new mode, Delete stays enabled and Active can be toggled, so an edited record
            // can be deactivated or removed from here.
            btn_novo.Enabled = false;
            btn_salvar.Enabled = true;
            btn_editar.Enabled = false;
            btn_excluir.Enabled = true;
            btn_cancelar.Enabled = true;
            cb_ativo.Enabled = true;

            nomeCompleto.ReadOnly = false;
            // CPF becomes read-only in edit mode, while the name and other fields stay editable.
            CPF.ReadOnly = true;
            dtp_nascimento.Enabled = true;
            tb_id.ReadOnly = true;
            tb_senha.ReadOnly = false;
            cb_empresa.Enabled = true;
            cb_horario.Enabled = true;
            cb_departamento.Enabled = true;
            cb_regraDeAcesso.Enabled = true;
            cb_funcao.Enabled = true;

            cb_grupo.Enabled = true;
            tb_observacao.Enabled = true;

            btn_AddFoto.Enabled = false;
            btn_buscarNoPC.Enabled = false;
            btn_enviaFoto.Enabled = false;
            btn_cadastroEquip.Enabled = false;
            btn_cadastroMesa.Enabled = false;
            btn_gerarQrCode.Enabled = false;
            Telefone.ReadOnly = false;
            Celular.ReadOnly = false;
            Endereço.ReadOnly = false;
            Complemento.ReadOnly = false;
            Cep.ReadOnly = false;
            Cidade.ReadOnly = false;
            btn_enviarAluno.Enabled = false;
            dgv_buscaUsuario.Enabled = false;

            cb_creditos.Enabled = true;
            tb_creditos.Enabled = true;
            cb_diaMes.Enabled = true;
            dtp_renovacaoCreditos.Enabled = true;
            lb_renovacao.Enabled = true;
            // Renew is enabled but still hidden by the Visible = false setting below, so it is
            // only seen if other code makes it visible.
            btn_renovarCreditos.Enabled = true;
            btn_salvarCreditos.Enabled = false;
            cb_validade.Enabled = true;
            dtp_validade.Enabled = true;
            lb_renovacao.Visible = false;
            dtp_renovacaoCreditos.Visible = false;
            btn_renovarCreditos.Visible = false;
            btn_salvarCreditos.Visible = false;
        }
        #endregion btn_editar
        #region btn_excluir
        /// <summary>
        /// Deletes the user whose ID is in tb_id. It is async void, so the UI stays responsive
        /// while the awaited HTTP calls and device deletions run in order. Exceptions that escape
        /// the try blocks are not returned to any caller.
        /// </summary>
        private async void btn_excluir_Click(object sender, EventArgs e)
        {
            // The first row's N_IDBIO picks the delete path. If the table has no rows, both paths
            // are skipped, but the total and the success message at the end still run.
            string BuscaSQL2 = "SELECT N_IDBIO FROM tb_configuracoesGerais";

            DataTable configuracaoIDBIO = new DataTable();

            configuracaoIDBIO = Banco.RodaScript(BuscaSQL2);

            if (configuracaoIDBIO.Rows.Count > 0)
            {
                // The value is compared as text, so only the exact string "1" selects the
                // local-service path.
                if (configuracaoIDBIO.Rows[0]["N_IDBIO"].ToString() == "1")
                {


                    // Finds the machine's own IPv4 address and uses it as the host for the two
                    // local service calls.
                    var host = Dns.GetHostEntry(Dns.GetHostName());
                    foreach (IPAddress ip in host.AddressList)
                    {
                        if (ip.AddressFamily == AddressFamily.InterNetwork)
                        {
                            // Each IPv4 match overwrites the shared Globais.ipServer, so the last
                            // IPv4 address in the list wins. If none is found, the previous value
                            // is kept.
                            Globais.ipServer = ip.ToString();
                        }
                    }

                    // Port 8056 is used for the cancel call and port 8058 for the delete call
                    // below.
                    string apiUrl = "http://" + Globais.ipServer + ":8056/cancelaIdentificacao";
                    try
                    {
                        using (HttpClient client = new HttpClient())
                        {
                            // The response is not checked, and the empty catch swallows any
                            // failure, such as the service not listening. The delete continues
                            // either way.
                            HttpResponseMessage response = await client.PostAsync(apiUrl, null);
                        }
                    }
                    catch(Exception)
                    {
                    }

                    // The helper executables are looked up under integra_IDBIO next to the
                    // application's base directory.
                    string caminhoResolvedor = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "integra_IDBIO", "Deletar_IDBIO.exe");

                    if (File.Exists(caminhoResolvedor))
                    {
                        // Process.Start returns without waiting for the helper to exit, so the
                        // steps below run while it is still running.
                        Process.Start(caminhoResolvedor);
                    }
                    else
                    {
                        MessageBox.Show("O segundo sistema não foi encontrado.");
                    }



                   


                    // This check comes after the cancel call and the helper start, so an invalid
                    // ID returns here with those already done. It also skips the final total and
                    // success message.
                    if (!long.TryParse(tb_id.Text, out long userId))
                    {
                        MessageBox.Show("ID Inválido");
                        return;
                    }

                    // The doubled braces in the interpolated string become literal braces. For
                    // userId 42 the body is { "userId": 42 }.
                    var jsonContent = new StringContent(
                        $"{{ \"userId\": {userId} }}",
                        Encoding.UTF8,
                        "application/json"
                    );                    
                    
                    
                    
                    // Sends the user ID to the local service on port 8058. As with the cancel
                    // call, errors are swallowed.
                    string apiUrl2 = "http://" + Globais.ipServer + ":8058/deletaBio";
                    try
                    {
                        using (HttpClient client = new HttpClient())
                        {
                            HttpResponseMessage response = await client.PostAsync(apiUrl2, jsonContent);
                        }
                    }
                    catch(Exception)
                    {
                    }

                    // userId comes from long.TryParse, so only a number is put into the SQL text.
                    // Both the user row and its access-report rows are removed.
                    string comandoDeletaUsuarios = "DELETE FROM tb_funcionarios WHERE N_IDFUNCIONARIO = " + userId + " ";
                    string comandoDeletaRelatAcessos = "DELETE FROM tb_relatorioAcessos WHERE N_IDUSUARIO = " + userId + " ";
                    Banco.RodaScript(comandoDeletaUsuarios);
                    Banco.RodaScript(comandoDeletaRelatAcessos);
                    // Clearing the shared edit flag and the block below return the form to idle:
                    // only New is enabled, every field is locked and cleared, and the grid is
                    // enabled again.
                    Globais.editandoUsuario = false;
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

                    // An index of -1 clears each combo's selection, not just its text.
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
                    // Re-enabling the grid lets the next user be picked from the search results.
                    dgv_buscaUsuario.Enabled = true;
                    pb_Foto.Image = null;
                    dtp_nascimento.Value = DateTime.Now.Date;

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



                    // Reloads the user list so the deleted user no longer appears.
                    buscaUsuarios();

                    // COUNT(*) returns one row with one column, so Rows[0][0] is the number of
                    // users with N_TIPO 1.
                    DataTable totalCadastrados = Banco.RodaScript("SELECT COUNT(*) FROM tb_funcionarios WHERE N_TIPO = 1");
                    int usuariosCadastrados = Convert.ToInt32(totalCadastrados.Rows[0][0]);
                    lb_total.Text = $"Total: {usuariosCadastrados}";

                    // After the deletion, the identification helper is started. Like the delete
                    // helper, a missing file only shows a message.
                    string caminhoIdentificador = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "integra_IDBIO", "Identifica_IDBIO.exe");

                    if (File.Exists(caminhoIdentificador))
                    {
                        Process.Start(caminhoIdentificador);
                    }
                    else
                    {
                        MessageBox.Show("O segundo sistema não foi encontrado.");
                    }
                }
                else
                {
                    // Each entry is split on '|' into IP and device name. The split runs outside
                    // the try, so an entry without '|' throws on partes[1] and ends the loop.
                    var equipamentos = ObterListaIPs();

                    foreach (var equipamento in equipamentos)
                    {
                        var partes = equipamento.Split('|');
                        string ip = partes[0].Trim();
                        // The name is used only in log lines and error reports, to say which
                        // device a message belongs to.
                        string nomeEquipErro = partes[1]; ;

                        try
                        {
                            // The model number picks the deletion method: 4 and 5 use
                            // deletaJallevo, and every other value, including unknown ones, uses
                            // deletaControlID.
                            int modelo = ObterNSidModeloPorIp(ip);
                            switch (modelo)
                            {
                                case 1:
                                    deletaControlID(ip, nomeEquipErro);
                                    break;
                                case 2:
                                    deletaControlID(ip, nomeEquipErro);
                                    break;
                                case 3:
                                    deletaControlID(ip, nomeEquipErro);
                                    break;
                                case 4:
                                    await deletaJallevo(ip, nomeEquipErro);
                                    break;
                                case 5:
                                    await deletaJallevo(ip, nomeEquipErro);
                                    break;
                                case 6:
                                    deletaControlID(ip, nomeEquipErro);
                                    break;
                                case 7:
                                    deletaControlID(ip, nomeEquipErro);
                                    break;
                                default:
                                    deletaControlID(ip, nomeEquipErro);
                                    break;
                            }


                        }
                        catch (Exception ex)
                        {
                            // Both delete methods catch their own exceptions, so this catch mainly
                            // sees failures from ObterNSidModeloPorIp. It logs them and moves on
                            // to the next device.
                            tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Erro ao atualizar {nomeEquipErro} ({ip}): {ex.Message}";
                        }
                    }
                    // The reset below runs after every device has been tried, whether each
                    // deletion succeeded or failed.
                    Globais.editandoUsuario = false;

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
                    pb_Foto.Image = null;
                    dtp_nascimento.Value = DateTime.Now.Date;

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
                    lb_creditoDisponivel.Text = "Crédito disponivel: ";
                }
            }
            // Runs on both branches, and also when the configuration table is empty. In the
            // N_IDBIO branch the total is counted a second time here.
            DataTable total = Banco.RodaScript("SELECT COUNT(*) FROM tb_funcionarios WHERE N_TIPO = 1");
            int totalUsuarios = Convert.ToInt32(total.Rows[0][0]);
            lb_total.Text = $"Total: {totalUsuarios}";

            // Shown on every path that reaches this line, whatever each device's log entry says.
            MessageBox.Show("Excluido com sucesso!");
        }

        /// <summary>
        /// Deletes the user from one device and then from the database. It runs once per device, so
        /// with three devices the same DELETE statements run three times, and the later runs remove
        /// no rows.
        /// </summary>
        private void deletaControlID(string ip,string nomeEquipErro)
        {
            
            try
            {
                // Runs before the request that passes the session field, so the login step is
                // complete before the delete is sent.
                RealizarLogin(ip + "/", nomeEquipErro);


                // A non-numeric ID throws here. The catch below reports it for this device, and
                // nothing is sent or deleted.
                int userId = int.Parse(tb_id.Text);

                // Define os parâmetros para a exclusão
                var parametros = new
                {
                    @object = "users",
                    where = new
                    {
                        users = new
                        {
                            id = userId
                        }
                    }
                };

                // @object lets the C# keyword be used as a property name, and it is serialized as
                // "object". ID 42 gives {"object":"users","where":{"users":{"id":42}}}.
                string jsonRequest = Newtonsoft.Json.JsonConvert.SerializeObject(parametros);






                // Envia a requisição para deletar o usuário no Control iD
                ApiControlId.WebJson.Send("http://" + ip + "/destroy_objects", jsonRequest, session);

                // Comando SQL para deletar o usuário no Banco de Dados
                string comandoDeletaUsuario = "DELETE FROM tb_funcionarios WHERE N_IDFUNCIONARIO = " + userId;
                // The database rows are removed only if the login and the send above did not
                // throw.
                string comandoDeletaRelatAcessos = "DELETE FROM tb_relatorioAcessos WHERE N_IDUSUARIO = " + userId;
                Banco.RodaScript(comandoDeletaUsuario);
                Banco.RodaScript(comandoDeletaRelatAcessos);
                // Atualiza a lista de usuários
                buscaUsuarios();
                // The success line is written only after the device call, both DELETEs and the
                // list reload have all completed.
                tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Excluído com sucesso no equipamento: {nomeEquipErro}\r\n";
                
            }
            catch(Exception ex)
            {
                // Any failure in login, parsing, sending or the database steps ends up here, and
                // no success line is logged.
                RegistrarErro(ex, nomeEquipErro);
            }
        }

        /// <summary>
        /// The caller's loop awaits it, so the database delete is done before the form is cleared
        /// and the total is counted.
        /// </summary>
        private async Task deletaJallevo(string ip, string nomeEquipErro)
        {
            //EXCLUIR USUARIO JALLEVO
            try
            {
                // A non-numeric ID throws here and goes to the catch, so no request is sent.
                int recebeID = int.Parse(tb_id.Text);
                // Every '/' is stripped from the IP, so a value ending in a slash, as passed to
                // the other model's login, still gives host:80 without a stray slash.
                string urlDeletarUser = $"http://{ip.Replace("/", "")}:80/excluirUsuario?id={recebeID}";
                using (HttpClient client = new HttpClient())
                {
                    // The device takes the ID from the query string, so the POST body is empty.
                    var content = new StringContent("");
                    var response = await client.PostAsync(urlDeletarUser, content);

                    // Only the log line depends on the status code. The database delete below
                    // still runs on a non-success status, and is skipped only if the request
                    // throws.
                    if (response.IsSuccessStatusCode)
                    {
                        tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Aluno excluído com sucesso no equipamento: {nomeEquipErro}\r\n";

                    }
                    else
                    {
                        tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Erro ao excluir aluno no equipamento: {nomeEquipErro}\r\n";
                    }
                }

                // Comando SQL para deletar o usuário no Banco de Dados
                string comandoDeletaUsuario = "DELETE FROM tb_funcionarios WHERE N_IDFUNCIONARIO = " + recebeID;
                // recebeID is an int from int.Parse, so only a number is put into these
                // statements.
                string comandoDeletaRelatAcessos = "DELETE FROM tb_relatorioAcessos WHERE N_IDUSUARIO = " + recebeID;
                Banco.RodaScript(comandoDeletaUsuario);
                Banco.RodaScript(comandoDeletaRelatAcessos);
                // Atualiza a lista de usuários
                buscaUsuarios();
            }
            catch(Exception ex)
            {
                // Failures from parsing, the HTTP call or the database steps are reported for this
                // device, and the caller's loop goes on to the next device.
                RegistrarErro(ex, nomeEquipErro);
            }
        }
        #endregion btn_excluir
    }
}
