/*
 * Serves accepted TCP connections as a small HTTP endpoint. AceitarClienteAsync turns the
 * listener's BeginAccept/EndAccept pair into a Task that yields the connected socket.
 * TratarCliente reads one request from that socket, picks a route from how the text starts, sends
 * a reply and closes the socket. The catra_event route writes the event name into shared Globais
 * fields and adds it, with the client IP, to the log text.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SelsaRia
{
    public partial class F_MonitorConexao : Form
    {
        internal static Task<Socket> AceitarClienteAsync(Socket serverListener)
        {
            return Task.Factory.FromAsync<Socket>(serverListener.BeginAccept, serverListener.EndAccept, null);
        }
        /// <summary>
        /// The object parameter fits a thread-pool callback, and the state passed in is cast to the
        /// client Socket.
        /// </summary>
        internal static void TratarCliente(object state) 
        {
            try
            {
                Socket clientSocket = (Socket)state;

                // Receber os dados do cliente
                byte[] request = new byte[1024];
                // Only what this single Receive call returns, at most 1024 bytes, is decoded.
                int receivedBytes = clientSocket.Receive(request);
                string requestText = Encoding.UTF8.GetString(request, 0, receivedBytes);

                // The prefix check is case-sensitive, so the lowercase /api path falls through to
                // the next branch.
                if (requestText.StartsWith("POST /API"))
                {
                    // Processar a requisição POST
                    ProcessRequest(requestText, clientSocket);
                }
                else if (requestText.StartsWith("POST /api/notifications/catra_event"))
                {
                    string ip = ((IPEndPoint)clientSocket.RemoteEndPoint).Address.ToString();
                    string ipPadrao = string.Join(".", ip.Split('.').Select(s => s.PadLeft(3, '0')));
                    // Captures the quoted value after "name", allowing spaces around the colon.
                    var pattern = "\\\"name\\\" *: *\\\"([^\\\"]+)\\\"";
                    Match match = Regex.Match(requestText, pattern);
                    if (match.Success)
                    {
                        Globais.nomeEventoDeGiro = match.Groups[1].Value;
                        Globais.textoLog = Globais.textoLog + "\r\nClient IP: " + ipPadrao + "\r\nNome do Evento: " + Globais.nomeEventoDeGiro;
                    }
                    SendEmptyResponse(clientSocket);
                }
                else
                {
                    // Outras requisições não são suportadas
                    SendResponse(clientSocket, "HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\n\r\n");
                }

                // Fechar a conexão com o cliente
                clientSocket.Shutdown(SocketShutdown.Both);
                clientSocket.Close();
            }
            catch (Exception ex)
            {
                // Tratar as exceções aqui
                Console.WriteLine("Error: " + ex.Message);
                ((Socket)state).Close();
            }
        }
    }
}
