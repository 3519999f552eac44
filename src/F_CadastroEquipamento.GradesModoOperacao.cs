/*
 * Handles the operating-mode part of the equipment form. Double-clicking a row in any of the three
 * equipment grids copies that row's cells into the edit fields, reloads cb_Modelos from tb_modelo,
 * and preselects the model saved for that equipment in tb_savemodelo, also keeping it in the
 * modelo field. The mode checkboxes act as one choice through CheckBox_CheckedChanged and the
 * shared lastChecked field. Sending reads the selected model ID and calls the ControlID, NEXT or
 * Jallevo routine, which turns the checked mode into that device's value, then saves the
 * invert-rotation flag in tb_equipamento. The ControlID and NEXT routines log in first and keep
 * the returned token in the shared session field for the configuration call.
 */
using Guna.UI2.WinForms;
using System.Security.Cryptography;
using ApiControlId;
using System.Net.Http;
using System.Data;
using System.Data.SQLite;
using System.Net;
using System.Windows.Forms;

namespace SelsaRia
{
    public partial class F_CadastroEquipamento : Form
    {
        /// <summary>
        /// Loads a row of the common grid, whose cells are read as 0 ID, 1 name, 2 controller
        /// address, 3 port, 4 user, 5 password and 6 rotation direction. It also enables the mode
        /// checkboxes and the send button, which the two facial-grid handlers below do not touch,
        /// and it disables btn_novo while a loaded row is shown.
        /// </summary>
        private void dgv_comum_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Every later line reads SelectedRows[0], so a double-click that leaves no row
            // selected must return here.
            if (dgv_comum.SelectedRows.Count == 0) return;
            btn_novo.Enabled = false;
            btn_editar.Enabled = true;
            btn_enviarData.Enabled = true;
            btn_configuraOnline.Enabled = true;
            btn_configuraMonitor.Enabled = true;
            btn_ativarOnline.Enabled = true;
            btn_desativarOnline.Enabled = true;
            cb_padrao.Enabled = true;
            cb_ambasControladas.Enabled = true;
            cb_entradaLivre.Enabled = true;
            cb_saidaLivre.Enabled = true;
            cb_ambasLiberadas.Enabled = true;
            btn_enviarModoOperacao.Enabled = true;
            cb_inverteGiro.Enabled = true;

            tb_ID.Text = dgv_comum.SelectedRows[0].Cells[0].Value?.ToString();
            tb_nomeEquipamento.Text = dgv_comum.SelectedRows[0].Cells[1].Value?.ToString();
            mtb_controladora.Text = dgv_comum.SelectedRows[0].Cells[2].Value?.ToString();
            tb_Porta.Text = dgv_comum.SelectedRows[0].Cells[3].Value?.ToString();
            tb_UsuarioEquip.Text = dgv_comum.SelectedRows[0].Cells[4].Value?.ToString();
            tb_SenhaEquip.Text = dgv_comum.SelectedRows[0].Cells[5].Value?.ToString();

            if (dgv_comum.SelectedRows.Count > 0)
            {
                var id = dgv_comum.SelectedRows[0].Cells[0].Value?.ToString();
                // A null or empty ID skips the model lookup, so cb_Modelos and the modelo field
                // keep whatever the previously loaded row left in them.
                if (!string.IsNullOrEmpty(id))
                {
                    var sqlModelos = "SELECT N_IDMODELO, T_NOMEMODELO FROM tb_modelo";
                    // The combo is rebound on every double-click, so models added to tb_modelo
                    // since the last load also appear; SelectedValue below is matched against the
                    // N_IDMODELO column named as ValueMember.
                    cb_Modelos.DataSource = Banco.RodaScript(sqlModelos);
                    cb_Modelos.DisplayMember = "T_NOMEMODELO";
                    cb_Modelos.ValueMember = "N_IDMODELO";

                    // Each single quote in the ID is doubled so that the value stays inside the
                    // quoted SQL literal, for example O'1 becomes O''1.
                    var sqlModeloRegistrado = $"SELECT N_SIDMODELO FROM tb_savemodelo WHERE N_IDEQUIPAMENTO='{id.Replace("'", "''")}'";
                    var modeloRegistrado = Banco.RodaScript(sqlModeloRegistrado);
                    if (modeloRegistrado.Rows.Count > 0)
                    {
                        var row = modeloRegistrado.Rows[0];
                        // Only the first saved row is used if tb_savemodelo holds more than one
                        // for this equipment; modelo keeps the model ID as text for the rest of
                        // the form.
                        cb_Modelos.SelectedValue = row["N_SIDMODELO"];
                        modelo = row["N_SIDMODELO"].ToString();
                    }
                    else
                    {
                        cb_Modelos.SelectedIndex = -1; // Nenhum item selecionado
                        // An empty modelo marks equipment that has no saved model.
                        modelo = string.Empty;

                    }
                }

                // The grid stores the rotation direction 1-based and the combo is 0-based: a
                // stored 2 selects the second item. An empty cell (NULL, as in a row that
                // btn_enviarModoOperacao_Click inserts) gives 0 through int.TryParse, index -1,
                // which clears the selection.
                int.TryParse(dgv_comum.SelectedRows[0].Cells[6].Value?.ToString(), out var selectedItemIndex);
                cb_sentidoGiroControladora.SelectedIndex = selectedItemIndex - 1;

            }
        }


        /// <summary>
        /// Loads a row of the single-facial grid, whose cells are 0 ID, 1 name, 2 controller
        /// address, 3 controller rotation, 4 facial 1 address, 5 facial 1 rotation, 6 user, 7
        /// password and 8 port.
        /// </summary>
        private void dgv_FacialControladora_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv_FacialControladora.SelectedRows.Count == 0) return;
            btn_editar.Enabled = true;
            btn_enviarData.Enabled = true;
            btn_configuraOnline.Enabled = true;
            btn_configuraMonitor.Enabled = true;
            btn_ativarOnline.Enabled = true;
            btn_desativarOnline.Enabled = true;

            tb_ID.Text = dgv_FacialControladora.SelectedRows[0].Cells[0].Value?.ToString();
            tb_nomeEquipamento.Text = dgv_FacialControladora.SelectedRows[0].Cells[1].Value?.ToString();
            mtb_controladora.Text = dgv_FacialControladora.SelectedRows[0].Cells[2].Value?.ToString();
            // This text selection is replaced further down, where the same cell is turned into a
            // 1-based index and sets SelectedIndex.
            cb_sentidoGiroControladora.SelectedItem = dgv_FacialControladora.SelectedRows[0].Cells[3].Value?.ToString();
            mtb_facial1.Text = dgv_FacialControladora.SelectedRows[0].Cells[4].Value?.ToString();
            cb_sentidoGiroFacial1.SelectedItem = dgv_FacialControladora.SelectedRows[0].Cells[5].Value?.ToString();
            tb_UsuarioEquip.Text = dgv_FacialControladora.SelectedRows[0].Cells[6].Value?.ToString();
            tb_SenhaEquip.Text = dgv_FacialControladora.SelectedRows[0].Cells[7].Value?.ToString();
            tb_Porta.Text = dgv_FacialControladora.SelectedRows[0].Cells[8].Value?.ToString();

            if (dgv_FacialControladora.SelectedRows.Count > 0)
            {
                var id = dgv_FacialControladora.SelectedRows[0].Cells[0].Value?.ToString();
                if (!string.IsNullOrEmpty(id))
                {
                    var sqlModelos = "SELECT N_IDMODELO, T_NOMEMODELO FROM tb_modelo";
                    cb_Modelos.DataSource = Banco.RodaScript(sqlModelos);
                    cb_Modelos.DisplayMember = "T_NOMEMODELO";
                    cb_Modelos.ValueMember = "N_IDMODELO";

                    var sqlModeloRegistrado = $"SELECT N_SIDMODELO FROM tb_savemodelo WHERE N_IDEQUIPAMENTO='{id.Replace("'", "''")}'";
                    var modeloRegistrado = Banco.RodaScript(sqlModeloRegistrado);
                    if (modeloRegistrado.Rows.Count > 0)
                    {
                        var row = modeloRegistrado.Rows[0];
                        cb_Modelos.SelectedValue = row["N_SIDMODELO"];
                        modelo = row["N_SIDMODELO"].ToString();
                    }
                    else
                    {
                        cb_Modelos.SelectedIndex = -1; // Nenhum item selecionado
                        modelo = string.Empty;

                    }
                }

                // Convert.ToInt32 of a null string gives 0, so an empty cell yields index -1 and
                // clears the combo, while a stored 2 selects the second item. Text that is not a
                // number throws FormatException, and this handler does not catch it.
                var selectedItemIndex = Convert.ToInt32(dgv_FacialControladora.SelectedRows[0].Cells[3].Value?.ToString());
                cb_sentidoGiroControladora.SelectedIndex = selectedItemIndex - 1;

                var selectedItemIndexFacial1 = Convert.ToInt32(dgv_FacialControladora.SelectedRows[0].Cells[5].Value?.ToString());
                cb_sentidoGiroFacial1.SelectedIndex = selectedItemIndexFacial1 - 1;
            }
        }

        /// <summary>
        /// Loads a row of the dual-facial grid: cells 0 to 10 are ID, name, controller address,
        /// controller rotation, facial 1 address, facial 1 rotation, facial 2 address, facial 2
        /// rotation, user, password and port.
        /// </summary>
        private void dgv_duplaFacialControladora_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv_duplaFacialControladora.SelectedRows.Count == 0) return;
            btn_editar.Enabled = true;
            btn_enviarData.Enabled = true;
            btn_configuraOnline.Enabled = true;
            btn_configuraMonitor.Enabled = true;
            btn_ativarOnline.Enabled = true;
            btn_desativarOnline.Enabled = true;

            tb_ID.Text = dgv_duplaFacialControladora.SelectedRows[0].Cells[0].Value?.ToString();
            tb_nomeEquipamento.Text = dgv_duplaFacialControladora.SelectedRows[0].Cells[1].Value?.ToString();
            mtb_controladora.Text = dgv_duplaFacialControladora.SelectedRows[0].Cells[2].Value?.ToString();
            cb_sentidoGiroControladora.SelectedItem = dgv_duplaFacialControladora.SelectedRows[0].Cells[3].Value?.ToString();
            mtb_facial1.Text = dgv_duplaFacialControladora.SelectedRows[0].Cells[4].Value?.ToString();
            cb_sentidoGiroFacial1.SelectedItem = dgv_duplaFacialControladora.SelectedRows[0].Cells[5].Value?.ToString();
            mtb_facial2.Text = dgv_duplaFacialControladora.SelectedRows[0].Cells[6].Value?.ToString();
            cb_sentidoGiroFacial2.SelectedItem = dgv_duplaFacialControladora.SelectedRows[0].Cells[7].Value?.ToString();
            tb_UsuarioEquip.Text = dgv_duplaFacialControladora.SelectedRows[0].Cells[8].Value?.ToString();
            tb_SenhaEquip.Text = dgv_duplaFacialControladora.SelectedRows[0].Cells[9].Value?.ToString();
            tb_Porta.Text = dgv_duplaFacialControladora.SelectedRows[0].Cells[10].Value?.ToString();

            if (dgv_duplaFacialControladora.SelectedRows.Count > 0)
            {
                var id = dgv_duplaFacialControladora.SelectedRows[0].Cells[0].Value?.ToString();
                if (!string.IsNullOrEmpty(id))
                {
                    var sqlModelos = "SELECT N_IDMODELO, T_NOMEMODELO FROM tb_modelo";
                    cb_Modelos.DataSource = Banco.RodaScript(sqlModelos);
                    cb_Modelos.DisplayMember = "T_NOMEMODELO";
                    cb_Modelos.ValueMember = "N_IDMODELO";

                    var sqlModeloRegistrado = $"SELECT N_SIDMODELO FROM tb_savemodelo WHERE N_IDEQUIPAMENTO='{id.Replace("'", "''")}'";
                    var modeloRegistrado = Banco.RodaScript(sqlModeloRegistrado);
                    if (modeloRegistrado.Rows.Count > 0)
                    {
                        var row = modeloRegistrado.Rows[0];
                        cb_Modelos.SelectedValue = row["N_SIDMODELO"];
                        modelo = row["N_SIDMODELO"].ToString();
                    }
                    else
                    {
                        cb_Modelos.SelectedIndex = -1; // Nenhum item selecionado
                        modelo = string.Empty;

                    }
                }
            }

            // These lines sit outside the selection check above, but the guard at the top of the
            // method already ensures that a row is selected. The 1-based to 0-based conversion and
            // the empty-cell behaviour are the same as in the single-facial handler.
            var selectedItemIndex = Convert.ToInt32(dgv_duplaFacialControladora.SelectedRows[0].Cells[3].Value?.ToString());
            cb_sentidoGiroControladora.SelectedIndex = selectedItemIndex - 1;

            var selectedItemIndexFacial1 = Convert.ToInt32(dgv_duplaFacialControladora.SelectedRows[0].Cells[5].Value?.ToString());
            cb_sentidoGiroFacial1.SelectedIndex = selectedItemIndexFacial1 - 1;

            var selectedItemIndexFacial2 = Convert.ToInt32(dgv_duplaFacialControladora.SelectedRows[0].Cells[7].Value?.ToString());
            cb_sentidoGiroFacial2.SelectedIndex = selectedItemIndexFacial2 - 1;
        }

        /// <summary>
        /// Makes a group of checkboxes behave like radio buttons: checking one unchecks the one
        /// that was checked before it. Unchecking a box by hand only clears it, and lastChecked
        /// keeps pointing at that box.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox currentCheckBox = sender as CheckBox;
            if (currentCheckBox.Checked) // Somente processa quando a CheckBox está marcada
            {
                if (lastChecked != null && lastChecked != currentCheckBox)
                {
                    // Setting Checked to false raises this handler again for the old box, and the
                    // Checked test above makes that second call do nothing.
                    lastChecked.Checked = false; // Desmarca a última marcada se for diferente da atual
                }
                lastChecked = currentCheckBox; // Atualiza a referência da última marcada
            }
        }

        /// <summary>
        /// Routes by N_IDMODELO. Models 1–3 and any unknown ID use the ControlID call, 4–5 use the
        /// Jallevo call, and 6–9 use the NEXT call.
        /// </summary>
        private void btn_enviarModoOperacao_Click(object sender, EventArgs e)
        {
            // cb_Modelos is bound to a table, so its items are DataRowView. With no model
            // selected, no command reaches a device, but the invert-rotation flag below is still
            // saved.
            if (cb_Modelos.SelectedItem != null)
            {
                if (cb_Modelos.SelectedItem is DataRowView rowView)
                {
                    // Acessa o valor do campo `N_IDMODELO` em vez do índice.
                    int modelo = Convert.ToInt32(rowView["N_IDMODELO"]);

                    // The local modelo, read from the bound row, hides the field of the same name
                    // that the grid handlers set. Anything thrown during the dispatch is
                    // discarded, and execution moves on to the flag update.
                    try
                    {
                        // Lógica condicional com base no modelo
                        switch (modelo)
                        {
                            case 1:
                                enviaOperacaoControlID();
                                break;
                            case 2:
                                enviaOperacaoControlID();
                                break;

                            case 3:
                                enviaOperacaoControlID();
                                break;

                            // enviaOperacaoJallevo is async void, so control returns to this
                            // switch at its first await. The database write below can therefore
                            // run before the device has answered.
                            case 4:
                                enviaOperacaoJallevo();
                                break;

                            case 5:
                                enviaOperacaoJallevo();
                                break;


                            case 6:
                                enviaOperacaoNEXT();
                                break;

                            case 7:
                                enviaOperacaoNEXT();
                                break;

                            case 8:
                                enviaOperacaoNEXT();
                                break;

                            case 9:
                                enviaOperacaoNEXT();
                                break;

                            default: // Caso padrão
                                enviaOperacaoControlID();
                                break;
                        }

                    }
                    catch
                    {

                    }
                }
            }

            // The flag is written by update or by insert, depending on whether tb_equipamento
            // already has a row for the ID in tb_ID.
            var verificaData = Banco.RodaScript($"SELECT N_IDEQUIP FROM tb_equipamento WHERE N_IDEQUIP = '{tb_ID.Text.Replace("'", "''")}'");
            if (verificaData.Rows.Count > 0)
            {
                // A checked cb_inverteGiro stores "1" and an unchecked one stores "2".
                var geraInverte = "";

                if (cb_inverteGiro.Checked)
                {
                    geraInverte = "1";
                }
                else
                {
                    geraInverte = "2";
                }

                Banco.RodaScript($"UPDATE tb_equipamento SET N_INVERTEGIRO = '{geraInverte}' WHERE N_IDEQUIP = '{tb_ID.Text.Replace("'", "''")}' ");


            }
            else
            {

                var geraInverte = "";

                if (cb_inverteGiro.Checked)
                {
                    geraInverte = "1";
                }
                else
                {
                    geraInverte = "2";
                }

                // The new row sets only N_IDEQUIP and N_INVERTEGIRO, with parameters; an empty
                // tb_ID inserts a row whose ID is an empty string.
                using (SQLiteConnection con = Banco.ConexaoBanco())
                using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO tb_equipamento (N_IDEQUIP, N_INVERTEGIRO) VALUES (@id, @inverte)", con))
                {
                    cmd.Parameters.AddWithValue("@id", tb_ID.Text);
                    cmd.Parameters.AddWithValue("@inverte", geraInverte);
                    cmd.ExecuteNonQuery();
                }

            }

        }

        /// <summary>
        /// Sends the mode in the catra.operation_mode field. The checkboxes are tested in a fixed
        /// order and the first checked one wins. Default and no checked box both send an empty
        /// string, while controlled, entry free, exit free and both free send blocked,
        /// entrance_open, exit_open and both_open.
        /// </summary>
        private void enviaOperacaoControlID()
        {
            // The trailing slash lets the endpoint names login and set_configuration be appended
            // directly to the controller address.
            string urlIdFace = $"{mtb_controladora.Text}/";
            string bioNome = tb_nomeEquipamento.Text;
            string operation_mode = "";


            if (cb_padrao.Checked)
            {
                operation_mode = "";
            }
            else if (cb_ambasControladas.Checked)
            {
                operation_mode = "blocked";
            }
            else if (cb_entradaLivre.Checked)
            {
                operation_mode = "entrance_open";
            }
            else if (cb_saidaLivre.Checked)
            {
                operation_mode = "exit_open";
            }
            else if (cb_ambasLiberadas.Checked)
            {
                operation_mode = "both_open";
            }
            else
            {
                operation_mode = "";
            }

            try
            {
                tb_log.Text += $"\r\n[{DateTime.Now}] Equipamento: {bioNome}";
                // Login goes out without a session; the credentials come from the user and
                // password fields filled in by the grid handlers.
                string resultado = WebJson.Send($"http://{urlIdFace}login", Globais.LoginEquipamento(tb_UsuarioEquip.Text, tb_SenhaEquip.Text), null);

                if (resultado.Contains("session"))
                {
                    // For a reply such as {"session":"abc"}, splitting on double quotes gives {,
                    // session, :, abc and }, so index 3 is the token. If the reply does not
                    // contain session, the field keeps its previous value and the configuration
                    // call still uses it.
                    session = resultado.Split('\"')[3];
                    tb_log.Text += $"\r\n[{DateTime.Now}] Login realizado com sucesso!";
                }

                tb_log.Text += $"\r\n[{DateTime.Now}] Enviando modo de operação para o equipamento: {bioNome}";
                // With entry free checked, the body is
                // {"catra":{"operation_mode":"entrance_open"}}.
                string modeoperacao = "{\"catra\":{\"operation_mode\":\"" + operation_mode + "\"}}";

                WebJson.Send($"http://{urlIdFace}set_configuration", modeoperacao, session);

                // Success is logged as soon as Send returns without throwing; the reply body is
                // not inspected.
                tb_log.Text += $"\r\n[{DateTime.Now}] Modo de operação enviado com sucesso no equipamento: {bioNome}\r\n";
            }
            catch (Exception)
            {
                tb_log.Text += $"\r\n[{DateTime.Now}] Erro ao enviar modo de operação no equipamento: {bioNome}\r\n";
            }
        }

        /// <summary>
        /// Follows the same login and set_configuration flow as the ControlID routine, but the mode
        /// goes in sec_box.catra_default_fsm as a digit: controlled 0, both free 1, entry free 2
        /// and exit free 3, with default or no checked box sending an empty string.
        /// </summary>
        private void enviaOperacaoNEXT()
        {
            string urlIdFace = $"{mtb_controladora.Text}/";
            string bioNome = tb_nomeEquipamento.Text;
            string operation_mode = "";

            if (cb_padrao.Checked)
            {
                operation_mode = "";
            }
            else if (cb_ambasControladas.Checked)
            {
                operation_mode = "0";
            }
            else if (cb_entradaLivre.Checked)
            {
                operation_mode = "2";
            }
            else if (cb_saidaLivre.Checked)
            {
                operation_mode = "3";
            }
            else if (cb_ambasLiberadas.Checked)
            {
                operation_mode = "1";
            }
            else
            {
                operation_mode = "";
            }

            try
            {
                tb_log.Text += $"\r\n[{DateTime.Now}] Equipamento: {bioNome}";
                string resultado = WebJson.Send($"http://{urlIdFace}login", Globais.LoginEquipamento(tb_UsuarioEquip.Text, tb_SenhaEquip.Text), null);

                if (resultado.Contains("session"))
                {
                    session = resultado.Split('\"')[3];
                    tb_log.Text += $"\r\n[{DateTime.Now}] Login realizado com sucesso!";
                }

                tb_log.Text += $"\r\n[{DateTime.Now}] Enviando modo de operação para o equipamento: {bioNome}";
                // With exit free checked, the body is {"sec_box":{"catra_default_fsm":"3"}}.
                string modeoperacao = "{\"sec_box\":{\"catra_default_fsm\":\"" + operation_mode + "\"}}";

                WebJson.Send($"http://{urlIdFace}set_configuration", modeoperacao, session);

                tb_log.Text += $"\r\n[{DateTime.Now}] Modo de operação enviado com sucesso no equipamento: {bioNome}\r\n";
            }
            catch (Exception)
            {
                tb_log.Text += $"\r\n[{DateTime.Now}] Erro ao enviar modo de operação no equipamento: {bioNome}\r\n";
            }
        }

        /// <summary>
        /// Jallevo devices take the mode as a query string on host:port. Default and locked both
        /// send "undefined", while entry free, exit free and both free send 2, 3 and 1.
        /// </summary>
        private async void enviaOperacaoJallevo()
        {
            string ipControladora = mtb_controladora.Text;
            string nomeEquipErro = tb_nomeEquipamento.Text;
            string operation_mode = "";

            if (cb_padrao.Checked)
            {
                operation_mode = "undefined"; // Considerado como padrão
            }
            else if (cb_ambasControladas.Checked)
            {
                operation_mode = "undefined"; // Catraca travada
            }
            else if (cb_entradaLivre.Checked)
            {
                operation_mode = "2"; // Giro livre em um sentido
            }
            else if (cb_saidaLivre.Checked)
            {
                operation_mode = "3"; // Giro livre em um sentido
            }
            else if (cb_ambasLiberadas.Checked)
            {
                operation_mode = "1"; // Giro destravado
            }
            else
            {
                operation_mode = "undefined"; // Nenhuma das opções marcadas, modo padrão
            }
            // Every IPv4 address of the local host is written in turn, so Globais.ipServer ends up
            // holding the last one in the DNS address list.
            foreach (var ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    Globais.ipServer = ip.ToString();
                }
            }

            var url = $"http://{ipControladora}:{tb_Porta.Text}/setConfigGiro?sentidoGiroID={operation_mode}&inverteGiro=2";

            using (HttpClient client = new HttpClient())
            {
                try
                {
                    // The POST body is empty because every value travels in the query string.
                    HttpContent content = new StringContent("");

                    // After the await, execution resumes on the UI thread, which lets the lines
                    // below append to tb_log. Until then, the click handler that called this
                    // method has already moved on.
                    var response = await client.PostAsync(url, content);

                    // Verificar o resultado da operação
                    if (response.IsSuccessStatusCode)
                    {
                        // Any 2xx status counts as success; other statuses get the error line.
                        tb_log.Text += $"\r\n[{DateTime.Now}] Sentido de giro enviado com sucesso no equipamento: {nomeEquipErro}\r\n";
                    }
                    else
                    {
                        tb_log.Text += $"\r\n[{DateTime.Now}] Erro ao enviar sentido de giro para o equipamento: {nomeEquipErro}\r\n";
                    }
                }
                catch (Exception ex)
                {
                    // Connection and request exceptions go to AddLog as full exception text, not
                    // to the short tb_log lines used for status results.
                    AddLog(ex.ToString());
                }
            }
        }
        private void cb_padrao_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cb_ambasControladas_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cb_entradaLivre_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cb_saidaLivre_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cb_ambasLiberadas_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Releases the designer's components container only when disposing is true, meaning a call
        /// from Dispose and not from a finalizer, and then lets the Form base class release the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
