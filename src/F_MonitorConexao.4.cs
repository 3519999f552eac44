using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace SelsaRia
{
    public partial class F_MonitorConexao : Form
    {
        private async void IniciarServidor()
        {
            // Cria o socket
            Socket serverSocket = new(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            // Endereço e porta
            IPEndPoint localEndPoint = new(IPAddress.Parse(Globais.ipServer), Globais.serverPort);

            // Bind
            serverSocket.Bind(localEndPoint);

            // Listen
            serverSocket.Listen(1);

            Console.WriteLine("Servidor iniciado!!");


            /////////////////////////////////////////////////


            while (true) // Loop para aceitar várias conexões
            {
                // Accept
                Socket clientSocket = await AceitarClienteAsync(serverSocket);

                // Processa cada conexão em uma thread separada
                ThreadPool.QueueUserWorkItem(TratarCliente, clientSocket);
            }
        }

        private async void CadastrarServidor()
        {
            try
            {
                tb_log.Text += $"\r\n[{DateTime.Now}] Equipamento: {Globais.nomeEquip}";

                // Login no equipamento
                string loginResponse = ApiControlId.WebJson.Send("http://" + urlDevice + "login", "{\"login\":\"admin\",\"password\":\"admin\"}", null);

                if (loginResponse.Contains("session"))
                {
                    // With a reply like {"session":"abc"}, splitting on double quotes gives ["{",
                    // "session", ":", "abc", "}"], so index 3 is the session token. If the reply
                    // has no "session", the previous session value is reused for the calls below.
                    session = loginResponse.Split('"')[3];
                    tb_log.Text += $"\r\n[{DateTime.Now}] Login realizado com sucesso!";
                }

                tb_log.Text += $"\r\n[{DateTime.Now}] Enviando servidor para o equipamento: {Globais.nomeEquip}";

                // Cadastra o servidor no equipamento
                string deviceJson = "{\"object\":\"devices\",\"values\":[{\"name\":\"Servidor Acesso Jallevo\",\"ip\":\"http://" + Globais.ipServer + ":" + Globais.serverPort.ToString() + "/API\",\"public_key\":\"\"}]}";
                JArray ids = JObject.Parse(ApiControlId.WebJson.Send("http://" + urlDevice + "create_objects", deviceJson, session))["ids"] as JArray;

                // If no ids come back, Globais.guardaDevice keeps its earlier value, and that
                // value is sent as server_id below.
                if (ids != null && ids.Count > 0)
                {
                    Globais.guardaDevice = ids[0].ToString();
                    // Keeps only the digit characters of the returned id, so the server_id sent to
                    // the device is purely numeric.
                    Globais.guardaDevice = new string(Globais.guardaDevice.Where(char.IsDigit).ToArray());
                }

                // Define o servidor para identificação online
                string onlineJson = "{\"online_client\":{\"server_id\":\"" + Globais.guardaDevice + "\"}}";
                ApiControlId.WebJson.Send("http://" + urlDevice + "set_configuration", onlineJson, session);

                string generalJson = "{\"general\":{\"local_identification\":\"1\"}}";
                ApiControlId.WebJson.Send("http://" + urlDevice + "set_configuration", generalJson, session);

                tb_log.Text += $"\r\n[{DateTime.Now}] Servidor cadastrado com sucesso no equipamento: {Globais.nomeEquip}\r\n";
            }
            catch (Exception)
            {
                // Any failure stops the remaining steps, but steps already sent stay applied on
                // the device.
                tb_log.Text += $"\r\n[{DateTime.Now}] Erro ao cadastrar servidor no equipamento: {Globais.nomeEquip}\r\n";
            }
        }

        /// <summary>
        /// Turns the three high bytes into characters and the low byte into its decimal number,
        /// e.g. 0x41424305 gives "41424305", so 'A', 'B', 'C' and 5 make "ABC5".
        /// </summary>
        internal static string ConverterIdParaTexto(long componentId)
        {
            // X8 pads to at least 8 hex digits. A value above 32 bits yields more digits, and only
            // the first 8 are read.
            string hex = componentId.ToString("X8");
            char num1 = (char)Convert.ToInt32(hex.Substring(0, 2), 16);
            char num2 = (char)Convert.ToInt32(hex.Substring(2, 2), 16);
            char num3 = (char)Convert.ToInt32(hex.Substring(4, 2), 16);
            int num4 = Convert.ToInt32(hex.Substring(6, 2), 16);
            return $"{num1}{num2}{num3}{num4}";
        }

        internal static void SendEmptyResponse(Socket clientSocket)
        {
            // Content-Length 0 lets the terminal end the read without waiting for a body.
            SendResponse(clientSocket, "HTTP/1.1 200 OK\r\nContent-Length: 0\r\n\r\n");
        }

        internal static void ProcessPostLiberacao(Socket clientSocket)
        {
            // Cria a resposta e converte para um array de bytes
            byte[] responseData = Encoding.UTF8.GetBytes($"HTTP/1.1 200 OK\r\nContent-Length: {Encoding.UTF8.GetByteCount(access_answer)}\r\n\r\n{access_answer}");

            // Envia a resposta de volta para o cliente
            clientSocket.Send(responseData);
        }

        internal static void SendResponse(Socket clientSocket, string response)
        {
            // Converte a resposta para um array de bytes
            byte[] responseData = Encoding.UTF8.GetBytes(response);

            // Envia a resposta de volta para o cliente
            clientSocket.Send(responseData);
        }

        internal static void Reservado1()
        {
        }

        internal static void Reservado2()
        {
        }
    }
}
