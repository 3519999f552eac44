// Stand-in for hardware that is not here: access-control turnstiles and face readers reached
// over HTTP, plus the fingerprint service that runs beside the program server. Each device
// listens on its own 127.0.0.x address, keeps its state in memory (sessions, configuration,
// users, images, operation mode, online server, releases) and answers from that state. It also
// sends the events a real device sends to the program server, from its own address.
//
//   Devices 127.0.0.2:80 127.0.0.3:80,8090 127.0.0.4:80@login:senha [--servidor 127.0.0.1:8055] [--bio 127.0.0.1]
// A device logs in with admin/admin, or with the login:senha given after its '@'.
//   Devices --enviar <ipAparelho> <verbo> args... [--servidor 127.0.0.1:8055]
// While running, a line "<ipAparelho> <verbo> args..." on stdin sends the same event.
// GET /estado on any device port returns the device state as JSON.
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Devices;

record Pedido(string Metodo, string Alvo, string Caminho, Dictionary<string, string> Query,
              byte[] Corpo, string Tipo);

record Resposta(int Status, string Tipo, byte[] Corpo);

static class Program
{
    static readonly object saida = new();
    static readonly Dictionary<string, Aparelho> aparelhos = new();
    static string servidor = "127.0.0.1:8055";

    public static void Log(string linha)
    {
        lock (saida) { Console.Out.WriteLine(linha); Console.Out.Flush(); }
    }

    static int Main(string[] argv)
    {
        var args = new List<string>(argv);
        string s = Opcao(args, "--servidor");
        if (s != null) servidor = s;
        string bio = Opcao(args, "--bio");
        try { Destino(); }
        catch (Exception e) { Console.Error.WriteLine(e.Message); return 2; }

        int i = args.IndexOf("--enviar");
        if (i >= 0)
        {
            var cmd = args.Skip(i + 1).ToArray();
            if (cmd.Length < 2) { Console.Error.WriteLine("uso: --enviar <ipAparelho> <verbo> args..."); return 2; }
            try { Console.Out.Write(Evento.Enviar(cmd[0], cmd[1..], Destino())); Console.Out.Flush(); return 0; }
            catch (Exception e) { Console.Error.WriteLine("erro: " + e.Message); return 1; }
        }
        if (args.Count == 0 && bio == null)
        {
            Console.Error.WriteLine("uso: Devices <ip:porta[,porta...][@login:senha]>... [--servidor ip:porta] [--bio ip]");
            Console.Error.WriteLine("     Devices --enviar <ipAparelho> <verbo> args... [--servidor ip:porta]");
            return 2;
        }
        try
        {
            foreach (var spec in args)
            {
                var conta = spec.Split('@', 2);
                var partes = conta[0].Split(':');
                var portas = partes.Length > 1 ? partes[1].Split(',').Select(int.Parse).ToArray() : new[] { 80 };
                var ap = new Aparelho(Loopback(partes[0]), false, conta.Length > 1 ? conta[1] : "admin:admin");
                aparelhos[ap.Ip] = ap;
                foreach (var p in portas) Ouvir(ap, p);
            }
            if (bio != null)
            {
                var b = new Aparelho(Loopback(bio), true);
                Ouvir(b, 8056);
                Ouvir(b, 8058);
            }
        }
        catch (Exception e) { Console.Error.WriteLine("erro ao iniciar: " + e.Message); return 1; }
        Log("pronto; servidor do programa em " + servidor);

        string linha;
        while ((linha = Console.In.ReadLine()) != null)
        {
            var cmd = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (cmd.Length == 0) continue;
            if (cmd.Length < 2) { Log("ERRO comando: <ipAparelho> <verbo> args..."); continue; }
            try
            {
                string r = Evento.Enviar(cmd[0], cmd[1..], Destino());
                if (aparelhos.TryGetValue(cmd[0], out var ap)) ap.RegistrarEvento(string.Join(' ', cmd[1..]), r);
                Log($"RESPOSTA {cmd[0]} {cmd[1]}: {UmaLinha(r, 2000)}");
            }
            catch (Exception e) { Log($"ERRO {cmd[0]} {cmd[1]}: {e.Message}"); }
        }
        Thread.Sleep(Timeout.Infinite); // stdin closed (e.g. started in the background): keep serving
        return 0;
    }

    static string Opcao(List<string> args, string nome)
    {
        int i = args.IndexOf(nome);
        if (i < 0 || i + 1 >= args.Count) return null;
        string v = args[i + 1];
        args.RemoveRange(i, 2);
        return v;
    }

    // Only addresses of this machine: listening and sending are limited to loopback.
    static string Loopback(string ip)
    {
        var a = IPAddress.Parse(ip);
        if (!IPAddress.IsLoopback(a) || a.AddressFamily != AddressFamily.InterNetwork)
            throw new ArgumentException("endereço fora do loopback 127.x: " + ip);
        return a.ToString();
    }

    static IPEndPoint Destino()
    {
        var p = servidor.Split(':');
        string host = p[0] == "localhost" ? "127.0.0.1" : p[0];
        return new IPEndPoint(IPAddress.Parse(Loopback(host)), p.Length > 1 ? int.Parse(p[1]) : 8055);
    }

    static void Ouvir(Aparelho ap, int porta)
    {
        var l = new TcpListener(IPAddress.Parse(ap.Ip), porta);
        l.Start();
        _ = Task.Run(async () =>
        {
            while (true)
            {
                var c = await l.AcceptTcpClientAsync();
                _ = Task.Run(() => Atender(ap, porta, c));
            }
        });
    }

    static void Atender(Aparelho ap, int porta, TcpClient c)
    {
        using (c)
        {
            try
            {
                c.ReceiveTimeout = 15000;
                var s = c.GetStream();
                var l = new Leitor(new BufferedStream(s));
                var inicio = l.Linha().Split(' ');
                if (inicio.Length < 2) return;
                var cab = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                for (string h; (h = l.Linha()) != "";)
                {
                    int d = h.IndexOf(':');
                    if (d > 0) cab[h[..d].Trim()] = h[(d + 1)..].Trim();
                }
                if (cab.TryGetValue("Expect", out var ex) && ex.Contains("100-continue", StringComparison.OrdinalIgnoreCase))
                    s.Write(Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
                byte[] corpo;
                if (cab.TryGetValue("Transfer-Encoding", out var te) && te.Contains("chunked", StringComparison.OrdinalIgnoreCase))
                {
                    var ms = new MemoryStream();
                    for (int n; (n = Convert.ToInt32(l.Linha().Split(';')[0].Trim(), 16)) > 0; l.Linha()) ms.Write(l.Bytes(n));
                    corpo = ms.ToArray();
                }
                else corpo = l.Bytes(cab.TryGetValue("Content-Length", out var cl) ? int.Parse(cl) : 0);

                string alvo = inicio[1];
                int q = alvo.IndexOf('?');
                string caminho = "/" + string.Join('/', (q < 0 ? alvo : alvo[..q]).Split('/', StringSplitOptions.RemoveEmptyEntries));
                var pedido = new Pedido(inicio[0], alvo, caminho, Query(q < 0 ? "" : alvo[(q + 1)..]), corpo,
                                        cab.GetValueOrDefault("Content-Type", ""));
                Resposta r;
                try { r = ap.Tratar(pedido, porta); }
                catch (Exception e) { r = Aparelho.Json(500, "{\"error\":" + System.Text.Json.JsonSerializer.Serialize(e.Message) + "}"); }
                Log($"{pedido.Metodo} {ap.Ip}:{porta} {alvo} {Resumo(pedido)} => {r.Status}");
                var cabecalho = $"HTTP/1.1 {r.Status} {Frase(r.Status)}\r\nContent-Type: {r.Tipo}\r\n" +
                                $"Content-Length: {r.Corpo.Length}\r\nConnection: close\r\n\r\n";
                s.Write(Encoding.ASCII.GetBytes(cabecalho));
                s.Write(r.Corpo);
                s.Flush();
            }
            catch (Exception e) { Log($"ERRO {ap.Ip}:{porta} {e.GetType().Name}: {e.Message}"); }
        }
    }

    static string Frase(int status) => status switch
    {
        200 => "OK", 400 => "Bad Request", 401 => "Unauthorized", 404 => "Not Found", _ => "Internal Server Error"
    };

    public static Dictionary<string, string> Query(string texto)
    {
        var d = new Dictionary<string, string>();
        foreach (var par in texto.Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            int i = par.IndexOf('=');
            string k = i < 0 ? par : par[..i], v = i < 0 ? "" : par[(i + 1)..];
            d[Decodifica(k)] = Decodifica(v);
        }
        return d;
    }

    static string Decodifica(string s) => Uri.UnescapeDataString(s.Replace('+', ' '));

    static string Resumo(Pedido p)
    {
        if (p.Corpo.Length == 0) return "-";
        bool binario = p.Tipo.Contains("octet-stream") || p.Corpo.Take(64).Any(b => b < 9);
        return binario ? $"<{p.Corpo.Length} bytes>" : UmaLinha(Encoding.UTF8.GetString(p.Corpo), 300);
    }

    public static string UmaLinha(string s, int max)
    {
        s = string.Join(' ', s.Split(new[] { '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries));
        return s.Length > max ? s[..max] + "..." : s;
    }
}

// Reads an HTTP request byte by byte for the head and in blocks for the body.
class Leitor(Stream s)
{
    public string Linha()
    {
        var b = new List<byte>();
        for (int c; (c = s.ReadByte()) != '\n';)
        {
            if (c < 0) throw new EndOfStreamException("conexão fechada");
            if (c != '\r') b.Add((byte)c);
        }
        return Encoding.UTF8.GetString(b.ToArray());
    }

    public byte[] Bytes(int n)
    {
        var r = new byte[n];
        s.ReadExactly(r, 0, n);
        return r;
    }
}
