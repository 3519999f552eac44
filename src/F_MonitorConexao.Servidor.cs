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
