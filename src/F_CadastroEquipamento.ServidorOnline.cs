/*
 * Configures access-control devices from this form: it registers this computer as the devices'
 * server, turns their online mode on or off, and sends them the current date and time. Each button
 * handler reads N_IDMODELO from the row selected in cb_Modelos. Models 4 and 5 get a bodyless HTTP
 * POST to the device's own port, with the parameters in the query string. All other models go
 * through ApiControlId.WebJson: a login that yields a session token, then JSON calls that carry
 * it. The session field, urlDevice and the Globais values (ipServer, nomeEquip, guardaDevice) are
 * shared between calls, and every outcome is appended to tb_log or passed to AddLog.
 */
using System;
using System.Data;
using System.Net;
using System.Net.Http;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace SelsaRia
{
    public partial class F_CadastroEquipamento : Form
    {
        /// <summary>
        /// Points the device at this computer's API on port 8055. Sends online=2 with the server
        /// URL, the same mode value desativaOnlineJallevo sends without one. async void, so the
        /// click handler does not wait and exceptions outside the try are not caught here.
        /// </summary>
        private async void configuraServidorJallevo()
        {
            // The control texts are read before the await, so the log names the device that was on
            // screen when the button was clicked.
            string ipControladora = mtb_controladora.Text;
            string nomeEquipErro = tb_nomeEquipamento.Text;
            string urlControlo;
            // When the host has several IPv4 addresses, each one overwrites the last, so the final
            // IPv4 entry in the list wins. If there is none, Globais.ipServer keeps its previous
            // value.
            foreach (IPAddress ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    Globais.ipServer = ip.ToString();
                }
            }

            // The device port comes from tb_Porta, but the server URL given to the device always
            // uses port 8055 here. CadastrarServidor uses Globais.serverPort instead.
            urlControlo = "http://" + ipControladora + ":" + tb_Porta.Text +
                          "/salvaOperacao?online=2&servidor=" + "http://" + Globais.ipServer + ":8055/API";

            using (HttpClient client = new HttpClient())
            {
                try
                {
                    // The body is empty because salvaOperacao takes everything from the query
                    // string.
                    HttpContent conteudo = new StringContent("");
                    // Enviar a requisição
                    HttpResponseMessage response = await client.PostAsync(urlControlo, conteudo);
                    // Verificar o código de status da resposta
                    if (response.IsSuccessStatusCode)
                    {
                        // After the await, the continuation returns to the UI thread, so appending
                        // to tb_log here touches the control on the thread that owns it.
                        tb_log.Text += $"\r\n[{DateTime.Now}] Servidor cadastrado com sucesso no equipamento: {nomeEquipErro}\r\n";
                    }
                    else
                    {
                        // A reply with a non-success status is logged as a registration error,
                        // while a transport failure ends up in the catch below.
                        tb_log.Text += $"\r\n[{DateTime.Now}] Erro ao cadastrar servidor no equipamento: {nomeEquipErro}\r\n";
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions go to AddLog with their full text, not to the short error line
                    // used for HTTP status failures.
                    AddLog(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Models 4 and 5 take the server through salvaOperacao; the others through
        /// CadastrarServidor, which reads the device from urlDevice and its name from
        /// Globais.nomeEquip.
        /// </summary>
        private void btn_configuraOnline_Click(object sender, EventArgs e)
        {
            // If nothing is selected, or the item is not a DataRowView, the click does nothing. A
            // DBNull model id would make Convert.ToInt32 throw out of the handler.
            if (cb_Modelos.SelectedItem is DataRowView dataRowView)
            {
                switch (Convert.ToInt32(dataRowView["N_IDMODELO"]))
                {
                    case 4:
                    case 5:
                        configuraServidorJallevo();
                        break;
                    default:
                        urlDevice = mtb_controladora.Text + "/";
                        // CadastrarServidor reads the device name from Globais.nomeEquip rather
                        // than from the text box, so it must be set first.
                        Globais.nomeEquip = tb_nomeEquipamento.Text;
                        CadastrarServidor();
                        break;
                }
            }
        }

        /// <summary>
        /// Logs in, creates a device record pointing at this server, stores the returned id, sets
        /// that id as online_client.server_id, then sets general.local_identification to 1. The
        /// order matters, because server_id needs the id that create_objects returns. The method
        /// has no await, so it runs synchronously on the UI thread.
        /// </summary>
        private async void CadastrarServidor()
        {
            try
            {
                tb_log.Text += $"\r\n[{DateTime.Now}] Equipamento: {Globais.nomeEquip}";

                // Login no equipamento
                string loginResponse = ApiControlId.WebJson.Send("http://" + urlDevice + "login", Globais.LoginEquipamento(tb_UsuarioEquip.Text, tb_SenhaEquip.Text), null);

                if (loginResponse.Contains("session"))
                {
                    // The token is the fourth piece when splitting on quotes: {"session":"abc"}
                    // splits into {, session, :, abc, } and index 3 is abc. If the reply lacks
                    // "session", the previous session value is reused by the calls below.
                    session = loginResponse.Split('"')[3];
                    tb_log.Text += $"\r\n[{DateTime.Now}] Login realizado com sucesso!";
                }

                tb_log.Text += $"\r\n[{DateTime.Now}] Enviando servidor para o equipamento: {Globais.nomeEquip}";

                // Cadastra o servidor no equipamento
                string deviceJson = "{\"object\":\"devices\",\"values\":[{\"name\":\"Servidor Acesso Jallevo\",\"ip\":\"http://" + Globais.ipServer + ":" + Globais.serverPort.ToString() + "/API\",\"public_key\":\"\"}]}";
                JArray ids = JObject.Parse(ApiControlId.WebJson.Send("http://" + urlDevice + "create_objects", deviceJson, session))["ids"] as JArray;

                if (ids != null && ids.Count > 0)
                {
                    Globais.guardaDevice = ids[0].ToString();
                    // Keeps only the digit characters of the first id, so a returned 7 stays "7".
                    Globais.guardaDevice = new string(Globais.guardaDevice.Where(char.IsDigit).ToArray());
                }

                // Define o servidor para identificação online
                string onlineJson = "{\"online_client\":{\"server_id\":\"" + Globais.guardaDevice + "\"}}";
                // If no id came back, Globais.guardaDevice still holds whatever earlier value it
                // had, and that value is sent as server_id.
                ApiControlId.WebJson.Send("http://" + urlDevice + "set_configuration", onlineJson, session);

                string generalJson = "{\"general\":{\"local_identification\":\"1\"}}";
                ApiControlId.WebJson.Send("http://" + urlDevice + "set_configuration", generalJson, session);

                // Success is logged whenever no call threw. The replies to set_configuration are
                // not inspected.
                tb_log.Text += $"\r\n[{DateTime.Now}] Servidor cadastrado com sucesso no equipamento: {Globais.nomeEquip}\r\n";
            }
            catch (Exception)
            {
                // Any failure in login, parsing or the later calls lands here and produces only
                // this line, without the exception text.
                tb_log.Text += $"\r\n[{DateTime.Now}] Erro ao cadastrar servidor no equipamento: {Globais.nomeEquip}\r\n";
            }
        }

        private void btn_enviarData_Click(object sender, EventArgs e)
        {
            if (cb_Modelos.SelectedItem is DataRowView dataRowView)
            {
                switch (Convert.ToInt32(dataRowView["N_IDMODELO"]))
                {
                    case 4:
                    case 5:
                        enviaDataPorta();
                        break;
                    default:
                        enviaDataJson();
                        break;
                }
            }
        }

        /// <summary>
        /// Unlike the other login paths, this one does not check for "session". A reply without
        /// enough quoted parts makes Split(...)[3] throw, and the error line is logged.
        /// </summary>
        private void enviaDataJson()
        {
            string nomeEquipErro = tb_nomeEquipamento.Text;
            // The clock is read once, so every field in the JSON comes from the same instant.
            DateTime agora = DateTime.Now;
            try
            {
                string url = "http://" + mtb_controladora.Text + "/";
                session = ApiControlId.WebJson.Send(url + "login", Globais.LoginEquipamento(tb_UsuarioEquip.Text, tb_SenhaEquip.Text), null).Split('"')[3];
                // Fields are plain integers without zero padding. For example, 14:07:09 becomes
                // "hour":14,"minute":7,"second":9.
                string json = $"{{\"day\":{agora.Day},\"month\":{agora.Month},\"year\":{agora.Year},\"hour\":{agora.Hour},\"minute\":{agora.Minute},\"second\":{agora.Second}}}";
                ApiControlId.WebJson.Send(url + "set_system_time", json, session);
                tb_log.Text += $"\r\n[{DateTime.Now}] Data e hora enviadas com sucesso no equipamento: {nomeEquipErro}\r\n";
            }
            catch (Exception)
            {
                tb_log.Text += $"\r\n[{DateTime.Now}] Erro ao enviar data e hora no equipamento: {nomeEquipErro}\r\n";
            }
        }

        private async void enviaDataPorta()
        {
            string nomeEquipErro = tb_nomeEquipamento.Text;
            DateTime agora = DateTime.Now;
            // The quoted separators keep "/" and ":" literal whatever the current culture. HH
            // gives a 24-hour hour, for example hora=14:07:09.
            string url = $"http://{mtb_controladora.Text}:{tb_Porta.Text}/setDataHora?data={agora:dd'/'MM'/'yyyy}&hora={agora:HH':'mm':'ss}";
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    HttpResponseMessage response = await client.PostAsync(url, new StringContent(""));
                    // A non-success status logs the error line, while network or DNS failures go
                    // to AddLog in the catch.
                    tb_log.Text += response.IsSuccessStatusCode
                        ? $"\r\n[{DateTime.Now}] Data e hora enviadas com sucesso no equipamento: {nomeEquipErro}\r\n"
                        : $"\r\n[{DateTime.Now}] Erro ao enviar data e hora no equipamento: {nomeEquipErro}\r\n";
                }
            }
            catch (Exception ex)
            {
                AddLog(ex.ToString());
            }
        }

        /// <summary>
        /// Only models 4 and 5 use the salvaOperacao path; every other listed id and any unlisted
        /// one use the WebJson path.
        /// </summary>
        private void btn_ativarOnline_Click(object sender, EventArgs e)
        {
            if (cb_Modelos.SelectedItem != null)
            {
                if (cb_Modelos.SelectedItem is DataRowView dataRowView)
                {
                    int itemSelecionado = Convert.ToInt32(dataRowView["N_IDMODELO"]);
                    switch (itemSelecionado)
                    {
                        case 1: //id_372_idface
                            ativaOnlineControlID();
                            break;

                        case 2: //id_xpe2
                            ativaOnlineControlID();
                            break;

                        case 3: //RS5830W
                            ativaOnlineControlID();
                            break;

                        case 4: //Versátil
                            ativaOnlineJallevo();
                            break;

                        case 5: //Controladora Lógica
                            ativaOnlineJallevo();
                            break;

                        case 6: //idAccess
                            ativaOnlineControlID();
                            break;

                        case 7: // rs230duo_control_id
                            ativaOnlineControlID();
                            break;

                        case 8: //Control id Automatizador
                            ativaOnlineControlID();
                            break;

                        case 9: //Robustecida F22
                            ativaOnlineControlID();
                            break;

                        default:
                            ativaOnlineControlID();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Logs in and sets general.online to "1". If the login reply lacks "session", the session
        /// held from an earlier call is used.
        /// </summary>
        private void ativaOnlineControlID()
        {
            string controladora = mtb_controladora.Text + "/";
            string nomeEquipErro = tb_nomeEquipamento.Text;
            try
            {
                tb_log.Text += $"\r\n[{DateTime.Now}] Equipamento: {nomeEquipErro}";

                string resposta = ApiControlId.WebJson.Send("http://" + controladora + "login",
                    Globais.LoginEquipamento(tb_UsuarioEquip.Text, tb_SenhaEquip.Text), null);
                if (resposta.Contains("session"))
                {
                    // Same quote-split extraction as in CadastrarServidor: the token is element 3.
                    session = resposta.Split('"')[3];
                    tb_log.Text += $"\r\n[{DateTime.Now}] Login realizado com sucesso!";
                }

                tb_log.Text += $"\r\n[{DateTime.Now}] Ativando modo online para o equipamento: {nomeEquipErro}";
                string json = "{\"general\":{\"online\":\"1\"}}";
                ApiControlId.WebJson.Send("http://" + controladora + "set_configuration", json,
                    session);

                // Success is logged when set_configuration does not throw; its reply is not
                // examined.
                tb_log.Text += $"\r\n[{DateTime.Now}] Modo online ativado com sucesso no equipamento: {nomeEquipErro}\r\n";
            }
            catch (Exception)
            {
                tb_log.Text += $"\r\n[{DateTime.Now}] Erro ao ativar modo online no equipamento: {nomeEquipErro}\r\n";
            }
        }
        /// <summary>
        /// Same flow as configuraServidorJallevo, but sends online=1.
        /// </summary>
        private async void ativaOnlineJallevo()
        {
            // The text values are captured before the await, as in configuraServidorJallevo.
            string ipControladora = mtb_controladora.Text;
            string nomeEquipErro = tb_nomeEquipamento.Text;
            string urlControlo;
            foreach (IPAddress ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    Globais.ipServer = ip.ToString();
                }
            }

            // Differs from configuraServidorJallevo only in online=1 and in the log messages.
            urlControlo = "http://" + ipControladora + ":" + tb_Porta.Text +
                          "/salvaOperacao?online=1&servidor=" + "http://" + Globais.ipServer + ":8055/API";

            using (HttpClient client = new HttpClient())
            {
                try
                {
                    HttpContent conteudo = new StringContent("");
                    // Enviar a requisição
                    HttpResponseMessage response = await client.PostAsync(urlControlo, conteudo);
                    // Verificar o código de status da resposta
                    if (response.IsSuccessStatusCode)
                    {
                        tb_log.Text += $"\r\n[{DateTime.Now}] Online ativado com sucesso no equipamento: {nomeEquipErro}\r\n";
                    }
                    else
                    {
                        tb_log.Text += $"\r\n[{DateTime.Now}] Erro ao ativar online no equipamento: {nomeEquipErro}\r\n";
                    }
                }
                catch (Exception ex)
                {
                    AddLog(ex.ToString());
                }
            }
        }
        
        /// <summary>
        /// Routes exactly as btn_ativarOnline_Click does: models 4 and 5 go to the salvaOperacao
        /// path, and all others to WebJson.
        /// </summary>
        private void btn_desativarOnline_Click(object sender, EventArgs e)
        {
            if (cb_Modelos.SelectedItem != null)
            {
                if (cb_Modelos.SelectedItem is DataRowView dataRowView)
                {
                    int itemSelecionado = Convert.ToInt32(dataRowView["N_IDMODELO"]);
                    switch (itemSelecionado)
                    {
                        case 1: //id_372_idface
                            desativaOnlineControlID();
                            break;

                        case 2: //id_xpe
                            desativaOnlineControlID();
                            break;

                        case 3: //RS5830W
                            desativaOnlineControlID();
                            break;

                        case 4: //Versátil
                            desativaOnlineJallevo();
                            break;

                        case 5: //Controladora Lógica
                            desativaOnlineJallevo();
                            break;

                        case 6: //idAccess
                            desativaOnlineControlID();
                            break;

                        case 7: //rs230duo_control_id
                            desativaOnlineControlID();
                            break;
                        
                        case 8: //Control id Automatizador
                            desativaOnlineControlID();
                            break;

                        case 9: //Robustecida F22
                            desativaOnlineControlID();
                            break;

                        default:
                            desativaOnlineControlID();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of ativaOnlineControlID that writes general.online as "0". It also reuses a stale
        /// session when the login reply lacks "session".
        /// </summary>
        private void desativaOnlineControlID()
        {
            string controladora = mtb_controladora.Text + "/";
            string nomeEquipErro = tb_nomeEquipamento.Text;
            try
            {
                tb_log.Text += $"\r\n[{DateTime.Now}] Equipamento: {nomeEquipErro}";

                string resposta = ApiControlId.WebJson.Send("http://" + controladora + "login",
                    Globais.LoginEquipamento(tb_UsuarioEquip.Text, tb_SenhaEquip.Text), null);
                if (resposta.Contains("session"))
                {
                    session = resposta.Split('"')[3];
                    tb_log.Text += $"\r\n[{DateTime.Now}] Login realizado com sucesso!";
                }

                tb_log.Text += $"\r\n[{DateTime.Now}] Desativando modo online para o equipamento: {nomeEquipErro}";
                string json = "{\"general\":{\"online\":\"0\"}}";
                ApiControlId.WebJson.Send("http://" + controladora + "set_configuration", json,
                    session);

                tb_log.Text += $"\r\n[{DateTime.Now}] Modo online desativado com sucesso no equipamento: {nomeEquipErro}\r\n";
            }
            catch (Exception)
            {
                tb_log.Text += $"\r\n[{DateTime.Now}] Erro ao desativar modo online no equipamento: {nomeEquipErro}\r\n";
            }
        }
        /// <summary>
        /// Sends online=2 with an empty servidor value.
        /// </summary>
        private async void desativaOnlineJallevo()
        {
            string ipControladora = mtb_controladora.Text;
            string nomeEquipErro = tb_nomeEquipamento.Text;
            string urlControlo;

            // Globais.ipServer is still refreshed here, and CadastrarServidor later reads that
            // value.
            foreach (IPAddress ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    Globais.ipServer = ip.ToString();
                }
            }

            // The mode value is the same 2 that configuraServidorJallevo sends. Only the empty
            // servidor value differs.
            urlControlo = "http://" + ipControladora + ":" + tb_Porta.Text + "/salvaOperacao?online=2&servidor=";

            using (HttpClient client = new HttpClient())
            {
                try
                {
                    HttpContent conteudo = new StringContent("");
                    // Enviar a requisição
                    HttpResponseMessage response = await client.PostAsync(urlControlo, conteudo);
                    // Verificar o código de status da resposta
                    if (response.IsSuccessStatusCode)
                    {
                        // Reached only for a success status; transport failures go to AddLog
                        // below.
                        tb_log.Text += $"\r\n[{DateTime.Now}] Online desativado com sucesso no equipamento: {nomeEquipErro}\r\n";
                    }
                    else
                    {
                        tb_log.Text += $"\r\n[{DateTime.Now}] Erro ao desativar online no equipamento: {nomeEquipErro}\r\n";
                    }
                }
                catch (Exception ex)
                {
                    AddLog(ex.ToString());
                }
            }
        }
        

        /// <summary>
        /// Each model change calls ativaCampos. The button handlers above read the selection only
        /// at click time, so they act on whichever model is selected then.
        /// </summary>
        private void cb_Modelos_SelectedIndexChanged(object sender, EventArgs e)
        {
            ativaCampos();
        }
    }
}
