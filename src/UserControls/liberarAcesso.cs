/*
 * Lets an operator release an access device by hand, either for an anonymous visitor or for a user
 * picked from a searchable list. Load binds the user grid (tb_funcionarios rows with N_TIPO = 1)
 * and the equipment grid, whose designer-added "Enviar" checkbox column comes first, and the
 * search and clear handlers re-query the user grid. Double-clicking a user fills the ID and name
 * boxes and enables the user button, so that step must come before a user release. Both release
 * handlers require exactly one ticked device. They write a row to tb_relatorioAcessos, log in to
 * the device over HTTP for a session token, then send a remote authorization whose action depends
 * on the device's stored model and rotation setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SelsaRia.UserControls
{
    public partial class liberarAcesso : UserControl
    {
        private string urlDevice;
        /// <summary>
        /// Session token parsed from the latest device login reply. It is shared by both release
        /// handlers and every model branch, and is passed along with each authorization request.
        /// </summary>
        private string session;
        /// <summary>
        /// recebeID and recebeNome hold the ID and name put into the last authorization payload: 0
        /// and Visitante for a visitor, or the text box values for a picked user. They keep those
        /// values between clicks until the next release overwrites them.
        /// </summary>
        private string recebeID = "";
        private string recebeNome = "";

        /// <summary>
        /// Entries packed as ip|name|id for the devices ticked during a visitor release. The user
        /// release builds its own local list instead, so only the visitor handler fills and clears
        /// this field.
        /// </summary>
        private List<string> listaIPs = new List<string>();
        private static string recebeIpAntesFormatar = "";


        /// <summary>
        /// Only builds the designer controls; grids and search options are filled later by the Load
        /// handler, which runs before the control is first shown.
        /// </summary>
        public liberarAcesso()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds both grids, sets column widths by position, fills the search choices and leaves
        /// only the visitor button enabled, because no user has been picked yet.
        /// </summary>
        private void liberarAcesso_Load(object sender, EventArgs e)
        {
            dataGridView1.ClearSelection();
            string getNomeFunc = $"SELECT N_IDFUNCIONARIO as 'ID', T_NOMECOMPLETO as 'Aluno', T_CPF as 'CPF' FROM tb_funcionarios WHERE N_TIPO = 1";

            // dataGridView1 has no designer columns, so its columns are generated from the query
            // aliases: index 0 is ID, 1 is Aluno and 2 is CPF. The double-click handler relies on
            // indexes 0 and 1.
            dataGridView1.DataSource = Banco.RodaScript(getNomeFunc);
            dataGridView1.Columns[0].Width = 70;
            dataGridView1.Columns[1].Width = 300;
            dataGridView1.Columns[2].Width = 150;

            dataGridView2.ClearSelection();
            // Only ID, name and IP are shown here. Each release fetches the model, rotation
            // setting and credentials again in its own query.
            string getNomeEquip = $"SELECT N_IDEQUIP as 'ID', T_NOMEEQUIPAMENTO as 'EQUIPAMENTO', N_IPEQUIPAMENTO as 'IP' FROM tb_equipamento";

            dataGridView2.DataSource = Banco.RodaScript(getNomeEquip);
            // Column 3 is the bound IP column, after the checkbox. When it holds numbers the mask
            // groups the digits: 192168001010 displays as 192.168.001.010. The mask only changes
            // the display, because the click handlers read Cells[3].Value.
            dataGridView2.Columns[3].DefaultCellStyle.Format = @"000\.000\.000\.000";
            // Index 0 here is the designer's checkbox column and 1 is the bound ID, so these two
            // lines narrow the two leftmost columns.
            dataGridView2.Columns[0].Width = 45;
            dataGridView2.Columns[1].Width = 55;


            // Must run before any search text is typed, because tb_buscarAluno_TextChanged does
            // nothing while no option is selected.
            CarregarOpcoesBusca();
            // The user button stays off until a row of dataGridView1 is double-clicked and fills
            // tb_idAluno and tb_nomeAluno.
            btn_liberarAluno.Enabled = false;
            btn_liberarVisitante.Enabled = true;
        }
        /// <summary>
        /// The values 1 and 2 are what the search handler tests: 1 searches T_NOMECOMPLETO and any
        /// other value searches T_CPF.
        /// </summary>
        private void CarregarOpcoesBusca()
        {
            cb_BuscaPor.Items.Add(new ComboboxItem("Nome", 1));
            cb_BuscaPor.Items.Add(new ComboboxItem("CPF", 2));
            // Selecting index 0 makes Nome the default, so a search works as soon as Load has run.
            cb_BuscaPor.SelectedIndex = 0;
        }

        /// <summary>
        /// Releases the single ticked device for an anonymous visitor, whose payload carries ID 0
        /// and the name Visitante instead of the text box values. It collects the ticked rows,
        /// refuses zero or several, and otherwise runs one login and one authorization per the
        /// model branch that matches the device.
        /// </summary>
        private async void btn_liberarVisitante_Click(object sender, EventArgs e)
        {
            int contChecked = 0;
            bool valida = false;
            // listaIPs is a field, so it is emptied first to drop any entries left from an earlier
            // click.
            listaIPs.Clear();

            // Column 0 of dataGridView2 is the designer's "Enviar" checkbox, so the bound columns
            // ID, EQUIPAMENTO and IP sit at 1, 2 and 3. Cells[3] is the IP and Cells[2] is the
            // equipment name.
            foreach (DataGridViewRow row in dataGridView2.Rows)
            {
                // A row counts when its checkbox reads true through FormattedValue. IsNewRow only
                // matters when adding rows is enabled, and the designer turns that off for this
                // grid.
                if (!row.IsNewRow && Convert.ToBoolean(row.Cells[0].FormattedValue))
                {
                    contChecked++;
                    valida = true;
                    // Reads Value, not the formatted cell, so the IP goes into the URL as stored
                    // and not with the display mask set in Load.
                    string ipEquipamento = row.Cells[3].Value.ToString();
                    string nomeEquipamento = row.Cells[2].Value.ToString();

                    // Each entry is packed as "ip|name|id" and split again below. An IP or name that
                    // contains '|' would shift the fields.
                    listaIPs.Add(ipEquipamento + "|" + nomeEquipamento + "|" + row.Cells[1].Value);
                }
            }
            // valida is true exactly when contChecked is above zero; the final else handles the
            // case where no box is ticked.
            if (valida == true)
            {
                // With exactly one tick the list holds one entry, so the loop below runs once. Two
                // or more ticks skip straight to the warning.
                if (contChecked == 1)
                { 
                    foreach (string check in listaIPs)
                    {
                        string[] campos = check.Split('|');
                        string urlDevice = campos[0] + "/";
                        string equipamento2 = campos[1];

                        // Loads every device joined with its tb_savemodelo row. A device without a
                        // matching model row drops out of the join, and the loop then ends in the
                        // error message below.
                        var resultTeste2 = Banco.RodaScript($"SELECT tb_equipamento.N_IDEQUIP, tb_equipamento.N_SENTIDO, tb_savemodelo.N_SIDMODELO, tb_equipamento.T_USUARIO, tb_equipamento.T_SENHA FROM tb_equipamento JOIN tb_savemodelo ON tb_equipamento.N_IDEQUIP = tb_savemodelo.N_IDEQUIPAMENTO");
                        // Keeps only the ticked device's row (its ID is the third packed field).
                        resultTeste2.DefaultView.RowFilter = "N_IDEQUIP = " + campos[2];
                        resultTeste2 = resultTeste2.DefaultView.ToTable();

                        if (resultTeste2.Rows.Count > 0)
                        {
                            // Only row 0 is read. If one device has several tb_savemodelo rows,
                            // the first one after filtering decides the model.
                            var id = resultTeste2.Rows[0]["N_IDEQUIP"];
                            var sentido = resultTeste2.Rows[0]["N_SENTIDO"].ToString();
                            var modelo = resultTeste2.Rows[0]["N_SIDMODELO"].ToString();
                            var login = Globais.LoginEquipamento(resultTeste2.Rows[0]["T_USUARIO"].ToString(), resultTeste2.Rows[0]["T_SENHA"].ToString()); // usuário e senha configurados do equipamento

                            // The release is recorded before the device is contacted, so a log row
                            // exists even when the send below fails or the model has no command.
                            // A visitor is logged as user 0, as it is sent to the device.
                            string queryACESSO = $"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('0', '{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}', {id}, 'Liberado')";
                            Banco.RodaScript(queryACESSO);

                            // Model 1 and model 3 send a sec_box action with fixed parameters.
                            // Models 2 and 6 to 9 send a catra action whose parameters come from
                            // the rotation setting. Models 4 and 5 fall into an empty branch, so
                            // only the log row is written and no message appears.
                            if (modelo == "1")
                            {
                                try
                                {
                                    string sessionRetorno1 = ApiControlId.WebJson.Send("http://" + urlDevice + "login", login, null);
                                    // For a reply such as {"session":"abc"}, splitting on double
                                    // quotes gives {, session, :, abc, }, so index 3 is abc. A
                                    // reply without the word leaves session holding whatever an
                                    // earlier login stored.
                                    if (sessionRetorno1.Contains("session"))
                                    {
                                        session = sessionRetorno1.Split('"')[3];
                                    }
                                    // The visitor is always sent as ID 0 with the name Visitante,
                                    // matching the user 0 written to the log row.
                                    recebeID = "0";
                                    recebeNome = "Visitante";
                                    // Built by concatenation. With ID 0 it reads
                                    // "user_id":0,"user_name":"Visitante", so the ID goes in as a
                                    // bare JSON number and the name as a quoted string.
                                    string Data1 = "{\"event\":7,\"user_id\":" + recebeID + ",\"user_name\":\"" + recebeNome + "\",\"user_image\":false,\"portal_id\":1,\"actions\":[{\"action\":\"sec_box\",\"parameters\":\"id=65793, reason=1\"}]}";
                                    // The reply to the authorization is not inspected, so the
                                    // success message appears whenever Send returns without
                                    // throwing.
                                    ApiControlId.WebJson.Send("http://" + urlDevice + "remote_user_authorization", Data1, session);
                                    MessageBox.Show($"[{DateTime.Now}]  Liberado com sucesso equipamento: {equipamento2}");
                                }
                                catch (Exception err)
                                {
                                    // Any exception from the login or the send lands here with its
                                    // message appended. The log row written above stays, and the
                                    // text boxes and buttons are still reset after the loop.
                                    MessageBox.Show("Erro ao liberar acesso ao aluno!" + err.Message);
                                    continue;
                                }
                            }
                            else if (modelo == "2")
                            {
                                // N_SENTIDO maps 1 to both directions, 2 to clockwise and 3 to
                                // anticlockwise. Any other value leaves the parameter empty, so
                                // the payload carries "parameters":"".
                                if (sentido == "2")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=clockwise";
                                }
                                else if (sentido == "3")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=anticlockwise";
                                }
                                else if (sentido == "1")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=both";
                                }
                                else
                                {
                                    Globais.sentidoGiroLiberacao = "";
                                }
                                try
                                {
                                    string sessionRetorno1 = ApiControlId.WebJson.Send("http://" + urlDevice + "login", login, null);
                                    if (sessionRetorno1.Contains("session"))
                                    {
                                        session = sessionRetorno1.Split('"')[3];
                                    }
                                    recebeID = "0";
                                    recebeNome = "Visitante";
                                    // Interpolated, so the literal braces are doubled. With
                                    // sentido 2 the action becomes
                                    // {"action":"catra","parameters":"allow=clockwise"}, and a
                                    // message field of Liberado! is appended after the actions
                                    // array.
                                    string Data1 = $"{{\"event\":7,\"user_name\":\"{recebeNome}\",\"user_id\":{recebeID},\"user_image\":false,\"portal_id\":1,\"actions\":[{{\"action\":\"catra\",\"parameters\":\"{Globais.sentidoGiroLiberacao}\"}}],\"message\":\"Liberado!\"}}";

                                    ApiControlId.WebJson.Send("http://" + urlDevice + "remote_user_authorization", Data1, session);
                                    MessageBox.Show($"[{DateTime.Now}]  Liberado com sucesso equipamento: {equipamento2}");
                                }
                                catch (Exception err2)
                                {
                                    MessageBox.Show("Erro ao liberar acesso ao aluno!" + err2.Message);
                                    continue;
                                }
                            }
                            else if (modelo == "3")
                            {
                                try
                                {
                                    // Model 3 goes through the same login, token extraction and
                                    // sec_box payload as model 1.
                                    string sessionRetorno1 = ApiControlId.WebJson.Send("http://" + urlDevice + "login", login, null);
                                    if (sessionRetorno1.Contains("session"))
                                    {
                                        session = sessionRetorno1.Split('"')[3];
                                    }
                                    recebeID = "0";
                                    recebeNome = "Visitante";
                                    string Data1 = "{\"event\":7,\"user_id\":" + recebeID + ",\"user_name\":\"" + recebeNome + "\",\"user_image\":false,\"portal_id\":1,\"actions\":[{\"action\":\"sec_box\",\"parameters\":\"id=65793, reason=1\"}]}";
                                    ApiControlId.WebJson.Send("http://" + urlDevice + "remote_user_authorization", Data1, session);
                                    MessageBox.Show($"[{DateTime.Now}]  Liberado com sucesso equipamento: {equipamento2}");
                                }
                                catch (Exception err2)
                                {
                                    MessageBox.Show("Erro ao liberar acesso ao aluno!" + err2.Message);
                                    continue;
                                }
                            }
                            else if (modelo == "4" || modelo == "5")
                            {

                            }
                            else if (modelo == "6")
                            {
                                // Models 6, 7, 8 and 9 repeat model 2's direction mapping and
                                // catra payload unchanged; only the model number that selects them
                                // differs.
                                if (sentido == "2")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=clockwise";
                                }
                                else if (sentido == "3")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=anticlockwise";
                                }
                                else if (sentido == "1")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=both";
                                }
                                else
                                {
                                    Globais.sentidoGiroLiberacao = "";
                                }
                                try
                                {
                                    string sessionRetorno1 = ApiControlId.WebJson.Send("http://" + urlDevice + "login", login, null);
                                    if (sessionRetorno1.Contains("session"))
                                    {
                                        session = sessionRetorno1.Split('"')[3];
                                    }
                                    recebeID = "0";
                                    recebeNome = "Visitante";
                                    string Data1 = $"{{\"event\":7,\"user_name\":\"{recebeNome}\",\"user_id\":{recebeID},\"user_image\":false,\"portal_id\":1,\"actions\":[{{\"action\":\"catra\",\"parameters\":\"{Globais.sentidoGiroLiberacao}\"}}],\"message\":\"Liberado!\"}}";

                                    ApiControlId.WebJson.Send("http://" + urlDevice + "remote_user_authorization", Data1, session);
                                    MessageBox.Show($"[{DateTime.Now}]  Liberado com sucesso equipamento: {equipamento2}");
                                }
                                catch (Exception err2)
                                {
                                    MessageBox.Show("Erro ao liberar acesso ao aluno!" + err2.Message);
                                    continue;
                                }

                            }
                            else if (modelo == "7")
                            {
                                // Globais.sentidoGiroLiberacao is set before the try, so it keeps
                                // the latest direction even when the login that follows throws.
                                if (sentido == "2")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=clockwise";
                                }
                                else if (sentido == "3")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=anticlockwise";
                                }
                                else if (sentido == "1")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=both";
                                }
                                else
                                {
                                    Globais.sentidoGiroLiberacao = "";
                                }
                                try
                                {
                                    string sessionRetorno1 = ApiControlId.WebJson.Send("http://" + urlDevice + "login", login, null);
                                    if (sessionRetorno1.Contains("session"))
                                    {
                                        session = sessionRetorno1.Split('"')[3];
                                    }
                                    recebeID = "0";
                                    recebeNome = "Visitante";
                                    string Data1 = $"{{\"event\":7,\"user_name\":\"{recebeNome}\",\"user_id\":{recebeID},\"user_image\":false,\"portal_id\":1,\"actions\":[{{\"action\":\"catra\",\"parameters\":\"{Globais.sentidoGiroLiberacao}\"}}],\"message\":\"Liberado!\"}}";

                                    ApiControlId.WebJson.Send("http://" + urlDevice + "remote_user_authorization", Data1, session);
                                    MessageBox.Show($"[{DateTime.Now}]  Liberado com sucesso equipamento: {equipamento2}");
                                }
                                catch (Exception err2)
                                {
                                    MessageBox.Show("Erro ao liberar acesso ao aluno!" + err2.Message);
                                    continue;
                                }
                            }
                            else if (modelo == "8")
                            {
                                if (sentido == "2")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=clockwise";
                                }
                                else if (sentido == "3")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=anticlockwise";
                                }
                                else if (sentido == "1")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=both";
                                }
                                else
                                {
                                    Globais.sentidoGiroLiberacao = "";
                                }
                                try
                                {
                                    string sessionRetorno1 = ApiControlId.WebJson.Send("http://" + urlDevice + "login", login, null);
                                    if (sessionRetorno1.Contains("session"))
                                    {
                                        session = sessionRetorno1.Split('"')[3];
                                    }
                                    recebeID = "0";
                                    recebeNome = "Visitante";
                                    string Data1 = $"{{\"event\":7,\"user_name\":\"{recebeNome}\",\"user_id\":{recebeID},\"user_image\":false,\"portal_id\":1,\"actions\":[{{\"action\":\"catra\",\"parameters\":\"{Globais.sentidoGiroLiberacao}\"}}],\"message\":\"Liberado!\"}}";

                                    ApiControlId.WebJson.Send("http://" + urlDevice + "remote_user_authorization", Data1, session);
                                    MessageBox.Show($"[{DateTime.Now}]  Liberado com sucesso equipamento: {equipamento2}");
                                }
                                catch (Exception err2)
                                {
                                    MessageBox.Show("Erro ao liberar acesso ao aluno!" + err2.Message);
                                    continue;
                                }
                            }
                            else if (modelo == "9")
                            {
                                if (sentido == "2")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=clockwise";
                                }
                                else if (sentido == "3")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=anticlockwise";
                                }
                                else if (sentido == "1")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=both";
                                }
                                else
                                {
                                    Globais.sentidoGiroLiberacao = "";
                                }
                                try
                                {

                                    // Unlike the other branches, this catch has no continue.
                                    // Nothing follows in the loop body, so the outcome is the
                                    // same.
                                    string sessionRetorno1 = ApiControlId.WebJson.Send("http://" + urlDevice + "login", login, null);
                                    if (sessionRetorno1.Contains("session"))
                                    {
                                        session = sessionRetorno1.Split('"')[3];
                                    }
                                    recebeID = "0";
                                    recebeNome = "Visitante";
                                    string Data1 = $"{{\"event\":7,\"user_name\":\"{recebeNome}\",\"user_id\":{recebeID},\"user_image\":false,\"portal_id\":1,\"actions\":[{{\"action\":\"catra\",\"parameters\":\"{Globais.sentidoGiroLiberacao}\"}}],\"message\":\"Liberado!\"}}";

                                    ApiControlId.WebJson.Send("http://" + urlDevice + "remote_user_authorization", Data1, session);
                                    MessageBox.Show($"[{DateTime.Now}]  Liberado com sucesso equipamento: {equipamento2}");

                                }
                                catch (Exception err2)
                                {
                                    MessageBox.Show("Erro ao liberar acesso ao aluno!" + err2.Message);
                                }
                            }
                        }
                        else
                        {
                            // Reached when no joined row matches the ticked ID, for example a
                            // device with no tb_savemodelo entry. In that case no log row is
                            // written and nothing is sent.
                            MessageBox.Show("Erro ao identificar modelo do equipamento!");
                        }
                    }
                    
                    // The boxes are emptied and the user button disabled, so a later user release
                    // needs a fresh double-click in the list.
                    tb_idAluno.Text = "";
                    tb_nomeAluno.Text = "";
                    btn_liberarAluno.Enabled = false;
                    btn_liberarVisitante.Enabled = true;
                    listaIPs.Clear();
                }
                else
                {
                    MessageBox.Show("Selecione apenas 1 equipamento para liberar o acesso.");
                }
                // These resets also run after the several-devices warning, so ticking two devices
                // discards the picked user too.
                tb_idAluno.Text = "";
                tb_nomeAluno.Text = "";
                btn_liberarAluno.Enabled = false;
                btn_liberarVisitante.Enabled = true;
            }
            else
            {
                // Reached when no checkbox is ticked; the picked user and the button states stay
                // as they were.
                MessageBox.Show("Selecione pelo menos 1 equipamento para liberar o acesso.");
            }
        }

        /// <summary>
        /// Follows the same flow as the visitor release, but the log row and payload use the user
        /// picked by double-clicking dataGridView1, read from tb_idAluno and tb_nomeAluno. It
        /// gathers the ticked devices in a local list, so the listaIPs field is not touched.
        /// </summary>
        private async void btn_liberarAluno_Click(object sender, EventArgs e)
        {
            List<string> listaIPs2 = new List<string>();
            int contChecked = 0;
            bool valida = false;

            foreach (DataGridViewRow row in dataGridView2.Rows)
            {
                if (!row.IsNewRow && Convert.ToBoolean(row.Cells[0].FormattedValue))
                {
                    contChecked++;
                    valida = true;
                    string ipEquipamento = row.Cells[3].Value.ToString();
                    string nomeEquipamento = row.Cells[2].Value.ToString();

                    listaIPs2.Add(ipEquipamento + "|" + nomeEquipamento + "|" + row.Cells[1].Value);
                }
            }
            if (valida == true)
            {
                if (contChecked == 1)
                {
                    foreach (string check in listaIPs2)
                    {
                        string[] campos = check.Split('|');
                        string urlDevice = campos[0] + "/";
                        string equipamento2 = campos[1];

                        // The whole join is read and narrowed in memory to the ticked device's ID,
                        // the same way as in the visitor release.
                        var resultTeste2 = Banco.RodaScript($"SELECT tb_equipamento.N_IDEQUIP, tb_equipamento.N_SENTIDO, tb_savemodelo.N_SIDMODELO, tb_equipamento.T_USUARIO, tb_equipamento.T_SENHA FROM tb_equipamento JOIN tb_savemodelo ON tb_equipamento.N_IDEQUIP = tb_savemodelo.N_IDEQUIPAMENTO");
                        // Keeps only the ticked device's row (its ID is the third packed field).
                        resultTeste2.DefaultView.RowFilter = "N_IDEQUIP = " + campos[2];
                        resultTeste2 = resultTeste2.DefaultView.ToTable();

                        // Zero rows after filtering means the device has no model row; the else at
                        // the end of the loop reports it.
                        if (resultTeste2.Rows.Count > 0)
                        {
                            var id = resultTeste2.Rows[0]["N_IDEQUIP"];
                            var sentido = resultTeste2.Rows[0]["N_SENTIDO"].ToString();
                            var modelo = resultTeste2.Rows[0]["N_SIDMODELO"].ToString();
                            var login = Globais.LoginEquipamento(resultTeste2.Rows[0]["T_USUARIO"].ToString(), resultTeste2.Rows[0]["T_SENHA"].ToString()); // usuário e senha configurados do equipamento

                            // Logs the release under the picked user's ID. Single quotes are
                            // doubled so a quote in the box cannot close the SQL literal: an ID of
                            // 12 gives VALUES ('12', ...).
                            string queryACESSO = $"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{tb_idAluno.Text.Replace("'", "''")}', '{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}', {id}, 'Liberado')";
                            Banco.RodaScript(queryACESSO);

                            if (modelo == "1")
                            {
                                try
                                {
                                    string sessionRetorno1 = ApiControlId.WebJson.Send("http://" + urlDevice + "login", login, null);
                                    if (sessionRetorno1.Contains("session"))
                                    {
                                        session = sessionRetorno1.Split('"')[3];
                                    }
                                    // tb_idAluno.Text goes into the JSON without quotes, so the
                                    // payload relies on the box holding a number. An ID of 12
                                    // gives "user_id":12.
                                    recebeID = tb_idAluno.Text;
                                    recebeNome = tb_nomeAluno.Text;
                                    string Data1 = "{\"event\":7,\"user_id\":" + recebeID + ",\"user_name\":\"" + recebeNome + "\",\"user_image\":false,\"portal_id\":1,\"actions\":[{\"action\":\"sec_box\",\"parameters\":\"id=65793, reason=1\"}]}";
                                    ApiControlId.WebJson.Send("http://" + urlDevice + "remote_user_authorization", Data1, session);
                                    MessageBox.Show($"[{DateTime.Now}]  Liberado com sucesso equipamento: {equipamento2}");
                                }
                                catch (Exception err)
                                {
                                    // Errors from the login or the send are shown here with the
                                    // exception message. The log row from above stays, and the
                                    // boxes are reset after the loop.
                                    MessageBox.Show("Erro ao liberar acesso ao aluno!" + err.Message);
                                    continue;
                                }
                            }
                            else if (modelo == "2")
                            {
                                // Same direction mapping as in the visitor release: 1 both, 2
                                // clockwise, 3 anticlockwise, anything else empty.
                                if (sentido == "2")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=clockwise";
                                }
                                else if (sentido == "3")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=anticlockwise";
                                }
                                else if (sentido == "1")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=both";
                                }
                                else
                                {
                                    Globais.sentidoGiroLiberacao = "";
                                }
                                try
                                {
                                    string sessionRetorno1 = ApiControlId.WebJson.Send("http://" + urlDevice + "login", login, null);
                                    if (sessionRetorno1.Contains("session"))
                                    {
                                        session = sessionRetorno1.Split('"')[3];
                                    }
                                    recebeID = tb_idAluno.Text;
                                    recebeNome = tb_nomeAluno.Text;
                                    // With sentido 3 and user 12, the payload carries "user_id":12
                                    // and a catra action with "parameters":"allow=anticlockwise",
                                    // followed by "message":"Liberado!".
                                    string Data1 = $"{{\"event\":7,\"user_name\":\"{recebeNome}\",\"user_id\":{recebeID},\"user_image\":false,\"portal_id\":1,\"actions\":[{{\"action\":\"catra\",\"parameters\":\"{Globais.sentidoGiroLiberacao}\"}}],\"message\":\"Liberado!\"}}";

                                    ApiControlId.WebJson.Send("http://" + urlDevice + "remote_user_authorization", Data1, session);
                                    MessageBox.Show($"[{DateTime.Now}]  Liberado com sucesso equipamento: {equipamento2}");
                                }
                                catch (Exception err2)
                                {
                                    MessageBox.Show("Erro ao liberar acesso ao aluno!" + err2.Message);
                                    continue;
                                }
                            }
                            else if (modelo == "3")
                            {
                                // Model 3 sends the same sec_box payload as model 1, here carrying
                                // the picked user's ID and name.
                                try
                                {
                                    string sessionRetorno1 = ApiControlId.WebJson.Send("http://" + urlDevice + "login", login, null);
                                    if (sessionRetorno1.Contains("session"))
                                    {
                                        session = sessionRetorno1.Split('"')[3];
                                    }
                                    recebeID = tb_idAluno.Text;
                                    recebeNome = tb_nomeAluno.Text;
                                    string Data1 = "{\"event\":7,\"user_id\":" + recebeID + ",\"user_name\":\"" + recebeNome + "\",\"user_image\":false,\"portal_id\":1,\"actions\":[{\"action\":\"sec_box\",\"parameters\":\"id=65793, reason=1\"}]}";
                                    ApiControlId.WebJson.Send("http://" + urlDevice + "remote_user_authorization", Data1, session);
                                    MessageBox.Show($"[{DateTime.Now}]  Liberado com sucesso equipamento: {equipamento2}");
                                }
                                catch (Exception err2)
                                {
                                    MessageBox.Show("Erro ao liberar acesso ao aluno!" + err2.Message);
                                    continue;
                                }
                            }
                            else if (modelo == "4" || modelo == "5")
                            {

                            }
                            else if (modelo == "6")
                            {
                                // Models 6 to 9 repeat model 2's mapping, login and catra payload
                                // for the picked user without change.
                                if (sentido == "2")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=clockwise";
                                }
                                else if (sentido == "3")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=anticlockwise";
                                }
                                else if (sentido == "1")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=both";
                                }
                                else
                                {
                                    Globais.sentidoGiroLiberacao = "";
                                }
                                try
                                {
                                    string sessionRetorno1 = ApiControlId.WebJson.Send("http://" + urlDevice + "login", login, null);
                                    if (sessionRetorno1.Contains("session"))
                                    {
                                        session = sessionRetorno1.Split('"')[3];
                                    }
                                    recebeID = tb_idAluno.Text;
                                    recebeNome = tb_nomeAluno.Text;
                                    string Data1 = $"{{\"event\":7,\"user_name\":\"{recebeNome}\",\"user_id\":{recebeID},\"user_image\":false,\"portal_id\":1,\"actions\":[{{\"action\":\"catra\",\"parameters\":\"{Globais.sentidoGiroLiberacao}\"}}],\"message\":\"Liberado!\"}}";

                                    ApiControlId.WebJson.Send("http://" + urlDevice + "remote_user_authorization", Data1, session);
                                    MessageBox.Show($"[{DateTime.Now}]  Liberado com sucesso equipamento: {equipamento2}");
                                }
                                catch (Exception err2)
                                {
                                    MessageBox.Show("Erro ao liberar acesso ao aluno!" + err2.Message);
                                    continue;
                                }

                            }
                            else if (modelo == "7")
                            {
                                if (sentido == "2")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=clockwise";
                                }
                                else if (sentido == "3")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=anticlockwise";
                                }
                                else if (sentido == "1")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=both";
                                }
                                else
                                {
                                    Globais.sentidoGiroLiberacao = "";
                                }
                                // As in the other branches, a login reply without the word session
                                // leaves the token from an earlier login in place for this send.
                                try
                                {
                                    string sessionRetorno1 = ApiControlId.WebJson.Send("http://" + urlDevice + "login", login, null);
                                    if (sessionRetorno1.Contains("session"))
                                    {
                                        session = sessionRetorno1.Split('"')[3];
                                    }
                                    recebeID = tb_idAluno.Text;
                                    recebeNome = tb_nomeAluno.Text;
                                    string Data1 = $"{{\"event\":7,\"user_name\":\"{recebeNome}\",\"user_id\":{recebeID},\"user_image\":false,\"portal_id\":1,\"actions\":[{{\"action\":\"catra\",\"parameters\":\"{Globais.sentidoGiroLiberacao}\"}}],\"message\":\"Liberado!\"}}";

                                    ApiControlId.WebJson.Send("http://" + urlDevice + "remote_user_authorization", Data1, session);
                                    MessageBox.Show($"[{DateTime.Now}]  Liberado com sucesso equipamento: {equipamento2}");
                                }
                                catch (Exception err2)
                                {
                                    MessageBox.Show("Erro ao liberar acesso ao aluno!" + err2.Message);
                                    continue;
                                }
                            }
                            else if (modelo == "8")
                            {
                                if (sentido == "2")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=clockwise";
                                }
                                else if (sentido == "3")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=anticlockwise";
                                }
                                else if (sentido == "1")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=both";
                                }
                                else
                                {
                                    Globais.sentidoGiroLiberacao = "";
                                }
                                try
                                {
                                    string sessionRetorno1 = ApiControlId.WebJson.Send("http://" + urlDevice + "login", login, null);
                                    if (sessionRetorno1.Contains("session"))
                                    {
                                        session = sessionRetorno1.Split('"')[3];
                                    }
                                    recebeID = tb_idAluno.Text;
                                    recebeNome = tb_nomeAluno.Text;
                                    string Data1 = $"{{\"event\":7,\"user_name\":\"{recebeNome}\",\"user_id\":{recebeID},\"user_image\":false,\"portal_id\":1,\"actions\":[{{\"action\":\"catra\",\"parameters\":\"{Globais.sentidoGiroLiberacao}\"}}],\"message\":\"Liberado!\"}}";

                                    ApiControlId.WebJson.Send("http://" + urlDevice + "remote_user_authorization", Data1, session);
                                    MessageBox.Show($"[{DateTime.Now}]  Liberado com sucesso equipamento: {equipamento2}");
                                }
                                catch (Exception err2)
                                {
                                    MessageBox.Show("Erro ao liberar acesso ao aluno!" + err2.Message);
                                    continue;
                                }
                            }
                            else if (modelo == "9")
                            {
                                if (sentido == "2")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=clockwise";
                                }
                                else if (sentido == "3")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=anticlockwise";
                                }
                                else if (sentido == "1")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=both";
                                }
                                else
                                {
                                    Globais.sentidoGiroLiberacao = "";
                                }
                                try
                                {

                                    // As in the visitor release, this last catch has no continue,
                                    // which changes nothing because it ends the loop body.
                                    string sessionRetorno1 = ApiControlId.WebJson.Send("http://" + urlDevice + "login", login, null);
                                    if (sessionRetorno1.Contains("session"))
                                    {
                                        session = sessionRetorno1.Split('"')[3];
                                    }
                                    recebeID = tb_idAluno.Text;
                                    recebeNome = tb_nomeAluno.Text;
                                    string Data1 = $"{{\"event\":7,\"user_name\":\"{recebeNome}\",\"user_id\":{recebeID},\"user_image\":false,\"portal_id\":1,\"actions\":[{{\"action\":\"catra\",\"parameters\":\"{Globais.sentidoGiroLiberacao}\"}}],\"message\":\"Liberado!\"}}";

                                    ApiControlId.WebJson.Send("http://" + urlDevice + "remote_user_authorization", Data1, session);
                                    MessageBox.Show($"[{DateTime.Now}]  Liberado com sucesso equipamento: {equipamento2}");

                                }
                                catch (Exception err2)
                                {
                                    MessageBox.Show("Erro ao liberar acesso ao aluno!" + err2.Message);
                                }
                            }
                        }
                        else
                        {
                            // Reached when the ticked device has no joined model row; nothing is
                            // logged or sent for it.
                            MessageBox.Show("Erro ao identificar modelo do equipamento!");
                        }
                    }
                    // The picked user is cleared after the attempt, whether it succeeded or not,
                    // so each user release needs a fresh double-click.
                    tb_idAluno.Text = "";
                    tb_nomeAluno.Text = "";
                    btn_liberarAluno.Enabled = false;
                    btn_liberarVisitante.Enabled = true;
                    listaIPs2.Clear();
                }
                else
                {
                    MessageBox.Show("Selecione apenas 1 equipamento para liberar o acesso.");
                }
                // Also runs after the several-devices warning, so the picked user is dropped and
                // must be chosen again.
                tb_idAluno.Text = "";
                tb_nomeAluno.Text = "";
                btn_liberarAluno.Enabled = false;
                btn_liberarVisitante.Enabled = true;
            }
            else
            {
                // Reached when no device is ticked; the picked user stays in the boxes and the
                // user button stays enabled.
                MessageBox.Show("Selecione pelo menos 1 equipamento para liberar o acesso.");
            }
        }

        /// <summary>
        /// Re-queries the user grid on every change of the search box, filtering by name or CPF
        /// with a substring LIKE.
        /// </summary>
        private void tb_buscarAluno_TextChanged(object sender, EventArgs e)
        {
            ComboboxItem selectedItem = (ComboboxItem)cb_BuscaPor.SelectedItem;

            if (selectedItem != null)
            {
                // Value 1 (Nome) searches T_NOMECOMPLETO; any other value, which here can only be
                // 2 (CPF), searches T_CPF. The column name comes from this fixed pair, never from
                // the typed text.
                string coluna = (selectedItem.Value == 1) ? "T_NOMECOMPLETO" : "T_CPF";
                // The designer sets CharacterCasing.Upper, so the typed text arrives in upper
                // case. Doubling quotes turns A'B into A''B inside the literal.
                string valorPesquisa = tb_buscarAluno.Text.Replace("'", "''");
                // Typing ANA with Nome selected gives WHERE N_TIPO = 1 AND T_NOMECOMPLETO LIKE
                // '%ANA%'. An empty box gives LIKE '%%', which matches every non-null value.
                string getNomeFunc = $"SELECT N_IDFUNCIONARIO as 'ID', T_NOMECOMPLETO as 'Aluno', T_CPF as 'CPF' FROM tb_funcionarios WHERE N_TIPO = 1 AND {coluna} LIKE '%{valorPesquisa}%'";
                dataGridView1.DataSource = Banco.RodaScript(getNomeFunc);
            }
        }
        /// <summary>
        /// Wired to RowPrePaint by the designer. With an empty body, rows paint with the grid's own
        /// styles.
        /// </summary>
        private void dataGridView1_RowPrePaint_1(object sender, DataGridViewRowPrePaintEventArgs e)
        {
        }

        /// <summary>
        /// Takes the first selected row, not e.RowIndex, and returns early when nothing is
        /// selected, so there is no row to read cells from.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0)
            {
                return;
            }
            btn_liberarAluno.Enabled = true;
            // Cells 0 and 1 are the ID and Aluno aliases from the user query, so the boxes receive
            // the ID and the full name.
            tb_idAluno.Text = dataGridView1.SelectedRows[0].Cells[0].Value.ToString();
            tb_nomeAluno.Text = dataGridView1.SelectedRows[0].Cells[1].Value.ToString();
            // The same ID and name are also stored in Globais.idAlunoLiberado and
            // Globais.nomeAlunoLiberado. A release clears the boxes but leaves these values as
            // they are.
            Globais.idAlunoLiberado = tb_idAluno.Text;
            Globais.nomeAlunoLiberado = tb_nomeAluno.Text;
        }

        /// <summary>
        /// If the box held text, setting it empty raises TextChanged, which first runs the LIKE
        /// '%%' search. The query below then replaces that result with the full list, which also
        /// includes rows whose searched column is null.
        /// </summary>
        private void btn_limparBusca_Click(object sender, EventArgs e)
        {
            tb_buscarAluno.Text = "";
            dataGridView1.ClearSelection();

            string getNomeFunc = $"SELECT N_IDFUNCIONARIO as 'ID', T_NOMECOMPLETO as 'Aluno', T_CPF as 'CPF' FROM tb_funcionarios WHERE N_TIPO = 1";

            dataGridView1.DataSource = Banco.RodaScript(getNomeFunc);
        }

        /// <summary>
        /// Pairs a display text with a numeric code. The search handler casts SelectedItem back to
        /// this type to read Value.
        /// </summary>
        public class ComboboxItem
        {
            public string Text { get; set; }
            public int Value { get; set; }

            public ComboboxItem(string text, int value)
            {
                Text = text;
                Value = value;
            }

            /// <summary>
            /// The ComboBox shows each item through ToString, so this override is what makes it
            /// display Nome and CPF.
            /// </summary>
            public override string ToString()
            {
                return Text;
            }
        }
    }
}
