// Events a device sends to the program server. The request leaves from the device's own
// loopback address (the server finds the device by the caller's IP) and goes out in one write
// of under 1024 bytes, because the server reads once.
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Devices;

static class Evento
{
    public const string Verbos = "vivo | identificado <user_id> [user_name] [component_id] | giro [nome] | " +
                                 "acesso <id> | senha <id> <senha> | bio <userId>";

    public static string Enviar(string ipAparelho, string[] cmd, IPEndPoint servidor)
    {
        long agora = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        string A(int i, string padrao = null) => i < cmd.Length ? cmd[i] : padrao ?? throw new ArgumentException("falta argumento; verbos: " + Verbos);
        string E(string s) => Uri.EscapeDataString(s);
        (string caminho, string tipo, string corpo) = cmd[0] switch
        {
            "vivo" => ("/API/device_is_alive", "application/json", $"{{\"time\":{agora}}}"),
            "identificado" => ("/API/new_user_identified.fcgi", "application/x-www-form-urlencoded",
                               $"user_id={E(A(1))}&user_name={E(A(2, ""))}&component_id={E(A(3, "0"))}&time={agora}"),
            "giro" => ("/api/notifications/catra_event", "application/json",
                       $"{{\"event\":{{\"type\":\"catra\",\"name\":\"{A(1, "giro")}\",\"time\":{agora}}},\"device_ip\":\"{ipAparelho}\"}}"),
            "acesso" => ($"/API/recebeAcessos?id={E(A(1))}", "text/plain", ""),
            "senha" => ($"/API/recebeSenha?id={E(A(1))}&senha={E(A(2))}", "text/plain", ""),
            "bio" => ($"/API/liberaIDBIO?userId={E(A(1))}", "text/plain", ""),
            _ => throw new ArgumentException($"verbo desconhecido '{cmd[0]}'; verbos: {Verbos}")
        };
        byte[] b = Encoding.UTF8.GetBytes(corpo);
        byte[] pedido = Encoding.UTF8.GetBytes(
            $"POST {caminho} HTTP/1.1\r\nHost: {servidor}\r\nContent-Type: {tipo}\r\n" +
            $"Content-Length: {b.Length}\r\nConnection: close\r\n\r\n" + corpo);
        if (pedido.Length >= 1024) throw new ArgumentException("pedido com 1024 bytes ou mais");

        var origem = IPAddress.Parse(ipAparelho);
        if (!IPAddress.IsLoopback(origem)) throw new ArgumentException("aparelho fora do loopback: " + ipAparelho);
        using var s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        s.Bind(new IPEndPoint(origem, 0));
        s.NoDelay = true;
        using (var cts = new CancellationTokenSource(5000)) s.ConnectAsync(servidor, cts.Token).AsTask().GetAwaiter().GetResult();
        s.Send(pedido);

        // Read until the server closes, or until the announced body has arrived, or 15 s pass.
        s.ReceiveTimeout = 15000;
        var resposta = new MemoryStream();
        var buf = new byte[4096];
        try
        {
            for (int n; (n = s.Receive(buf)) > 0;)
            {
                resposta.Write(buf, 0, n);
                if (Completa(resposta.ToArray())) break;
            }
        }
        catch (SocketException) { } // timeout or reset: return what arrived
        return Encoding.UTF8.GetString(resposta.ToArray());
    }

    static bool Completa(byte[] r)
    {
        string t = Encoding.UTF8.GetString(r);
        int fim = t.IndexOf("\r\n\r\n");
        if (fim < 0) return false;
        var m = System.Text.RegularExpressions.Regex.Match(t[..fim], @"(?im)^Content-Length:\s*(\d+)");
        // The server counts characters, not bytes, in Content-Length; accept either.
        return m.Success && t.Length - fim - 4 >= int.Parse(m.Groups[1].Value);
    }
}
