// One stand-in device (or the fingerprint service): its in-memory state and the answers to the
// calls the program makes. Every device answers both API families: the JSON one (*.fcgi, with
// login/session) and the plain one (values in the query string).
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace Devices;

class Aparelho(string ip, bool bio, string conta = "admin:admin")
{
    public string Ip => ip;
    readonly object trava = new();
    readonly string login = conta[..conta.IndexOf(':')], senha = conta[(conta.IndexOf(':') + 1)..];
    readonly HashSet<string> sessoes = new();
    readonly JsonObject config = new();
    readonly Dictionary<string, List<JsonObject>> objetos = new();
    readonly Dictionary<string, long> proximoId = new();
    readonly SortedDictionary<long, byte[]> imagens = new();
    readonly JsonArray liberacoes = new(), eventos = new(), chamadas = new();
    readonly SortedDictionary<string, int> contadores = new();
    string modoOperacao, online, servidorOnline;
    JsonNode dataHora, configGiro;

    public static Resposta Json(int status, string json) => new(status, "application/json", Encoding.UTF8.GetBytes(json));
    static Resposta Texto(int status, string t) => new(status, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(t));
    static readonly System.Text.Json.JsonSerializerOptions Legivel =
        new() { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
    static string Txt(JsonNode n) => n is JsonValue ? n.ToString() : n?.ToJsonString();
    static string Hex(int bytes) => Convert.ToHexString(RandomNumberGenerator.GetBytes(bytes)).ToLowerInvariant();
    static string Agora() => DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
    List<JsonObject> Lista(string nome) => objetos.TryGetValue(nome, out var l) ? l : objetos[nome] = new();

    public void RegistrarEvento(string comando, string resposta)
    {
        lock (trava) eventos.Add(new JsonObject { ["comando"] = comando, ["resposta"] = resposta, ["hora"] = Agora() });
    }

    public Resposta Tratar(Pedido p, int porta)
    {
        lock (trava)
        {
            contadores[p.Caminho] = contadores.GetValueOrDefault(p.Caminho) + 1;
            if (p.Caminho == "/estado") return Json(200, Estado().ToJsonString(Legivel));
            if (bio)
            {
                chamadas.Add(new JsonObject
                {
                    ["porta"] = porta, ["caminho"] = p.Caminho, ["query"] = ObjetoDe(p.Query),
                    ["corpo"] = Encoding.UTF8.GetString(p.Corpo), ["hora"] = Agora()
                });
                return Texto(200, "OK");
            }
            if (p.Caminho.EndsWith(".fcgi")) return Fcgi(p.Caminho[1..^5], p);
            return Simples(p);
        }
    }

    // ---- JSON family -------------------------------------------------------------------
    Resposta Fcgi(string nome, Pedido p)
    {
        JsonNode c = null;
        if (nome != "user_set_image" && p.Corpo.Length > 0)
        {
            try { c = JsonNode.Parse(p.Corpo); }
            catch (Exception) { return Json(400, "{\"error\":\"invalid json\"}"); }
        }
        if (nome == "login")
        {
            if (Txt(c?["login"]) != login || Txt(c?["password"]) != senha)
                return Json(401, "{\"error\":\"invalid credentials\"}");
            string token = Hex(16);
            sessoes.Add(token);
            return Json(200, "{\"session\":\"" + token + "\"}");
        }
        bool valida = p.Query.TryGetValue("session", out var ses) && sessoes.Contains(ses)
                      || p.Query.GetValueOrDefault("login") == login && p.Query.GetValueOrDefault("password") == senha;
        if (!valida) return Json(401, "{\"error\":\"not authorized\"}");

        switch (nome)
        {
            case "set_configuration":
                if (c is not JsonObject novo) return Json(400, "{\"error\":\"object expected\"}");
                Mesclar(config, novo);
                if (c["general"]?["online"] is JsonNode on) online = Txt(on);
                if (c["catra"]?["operation_mode"] is JsonNode m1) modoOperacao = Txt(m1);
                if (c["sec_box"]?["catra_default_fsm"] is JsonNode m2) modoOperacao = Txt(m2);
                if (c["push_server"] is JsonObject ps)
                    servidorOnline = $"http://{Txt(ps["local_ip"])}:{Txt(ps["local_port"])}/{Txt(ps["local_path"])}";
                if (c["online_client"]?["server_id"] is JsonNode sid)
                    servidorOnline = Txt(Lista("devices").FirstOrDefault(d => Txt(d["id"]) == Txt(sid))?["ip"])
                                     ?? "devices/" + Txt(sid) + " (inexistente)";
                return Json(200, "{}");
            case "create_objects":
            {
                string obj = Txt(c?["object"]);
                if (obj == null || c["values"] is not JsonArray valores) return Json(400, "{\"error\":\"object and values expected\"}");
                var lista = Lista(obj);
                var ids = new JsonArray();
                foreach (var v in valores.OfType<JsonObject>())
                {
                    var novo2 = (JsonObject)v.DeepClone();
                    long id = long.TryParse(Txt(novo2["id"]), out var dado) ? dado : Math.Max(proximoId.GetValueOrDefault(obj, 1), 1);
                    proximoId[obj] = Math.Max(proximoId.GetValueOrDefault(obj, 1), id + 1);
                    novo2["id"] = id;
                    lista.RemoveAll(o => Txt(o["id"]) == id.ToString());
                    lista.Add(novo2);
                    ids.Add(id);
                }
                return Json(200, new JsonObject { ["ids"] = ids }.ToJsonString());
            }
            case "modify_objects":
            {
                string obj = Txt(c?["object"]) ?? "";
                if (c["values"] is not JsonObject valores) return Json(400, "{\"error\":\"values expected\"}");
                var alvo = Onde(obj, c);
                foreach (var o in alvo)
                    foreach (var kv in valores) o[kv.Key] = kv.Value?.DeepClone();
                return Json(200, "{\"changes\":" + alvo.Count + "}");
            }
            case "destroy_objects":
            {
                string obj = Txt(c?["object"]) ?? "";
                var alvo = Onde(obj, c);
                foreach (var o in alvo)
                {
                    Lista(obj).Remove(o);
                    if (obj == "users" && long.TryParse(Txt(o["id"]), out var id)) imagens.Remove(id);
                }
                return Json(200, "{\"changes\":" + alvo.Count + "}");
            }
            case "user_hash_password":
            {
                string salt = Hex(16);
                string hash = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(salt + (Txt(c?["password"]) ?? ""))))
                              .ToLowerInvariant();
                return Json(200, "{\"password\":\"" + hash + "\",\"salt\":\"" + salt + "\"}");
            }
            case "remote_user_authorization":
                foreach (var a in (c?["actions"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
                {
                    string par = Txt(a["parameters"]) ?? "";
                    string sentido = par.Split(',').Select(x => x.Trim().Split('='))
                                        .FirstOrDefault(kv => kv.Length == 2 && kv[0] == "allow")?[1];
                    liberacoes.Add(new JsonObject
                    {
                        ["origem"] = "remote_user_authorization", ["acao"] = Txt(a["action"]), ["parametros"] = par,
                        ["sentido"] = sentido, ["user_id"] = c["user_id"]?.DeepClone(),
                        ["user_name"] = c["user_name"]?.DeepClone(), ["event"] = c["event"]?.DeepClone(), ["hora"] = Agora()
                    });
                }
                return Json(200, "{}");
            case "set_system_time":
                dataHora = c?.DeepClone();
                return Json(200, "{}");
            case "user_set_image":
            {
                if (!long.TryParse(p.Query.GetValueOrDefault("user_id"), out var id)) return Json(400, "{\"error\":\"user_id expected\"}");
                if (p.Corpo.Length == 0) return Json(400, "{\"error\":\"empty image\"}");
                imagens[id] = p.Corpo;
                return Json(200, "{}");
            }
            case "remote_enroll":
            {
                if (!long.TryParse(Txt(c?["user_id"]), out var id)) return Json(400, "{\"error\":\"user_id expected\"}");
                // In this stub the enrolled image is a generated 16x16 solid-colour PNG derived
                // from the user id, not a face captured by a camera as on a real device. Unless
                // save is "false", it also becomes the user's stored image.
                byte[] img = Png(id);
                if (Txt(c["save"]) != "false") imagens[id] = img;
                return Json(200, new JsonObject
                {
                    ["user_id"] = id, ["user_image"] = Convert.ToBase64String(img), ["success"] = true
                }.ToJsonString());
            }
            default:
                return Json(404, "{\"error\":\"unknown call " + nome + "\"}");
        }
    }

    // Rows of `obj` matching where: {"<obj>": {"campo": valor, ...}}; no where means all rows.
    List<JsonObject> Onde(string obj, JsonNode c)
    {
        var cond = c?["where"]?[obj] as JsonObject;
        return Lista(obj).Where(o => cond == null || cond.All(kv => Txt(o[kv.Key]) == Txt(kv.Value))).ToList();
    }

    static void Mesclar(JsonObject destino, JsonObject novo)
    {
        foreach (var kv in novo.ToList())
        {
            if (kv.Value is JsonObject sub && destino[kv.Key] is JsonObject atual) Mesclar(atual, sub);
            else destino[kv.Key] = kv.Value?.DeepClone();
        }
    }

    // ---- plain family (values in the query string, body ignored) --------------------------
    Resposta Simples(Pedido p)
    {
        var q = p.Query;
        long.TryParse(q.GetValueOrDefault("id"), out var id);
        var usuarios = Lista("users");
        var usuario = usuarios.FirstOrDefault(u => Txt(u["id"]) == id.ToString());
        switch (p.Caminho)
        {
            case "/salvaOperacao":
                online = q.GetValueOrDefault("online");
                servidorOnline = q.GetValueOrDefault("servidor");
                return Texto(200, "OK");
            case "/setConfigGiro":
                configGiro = ObjetoDe(q);
                modoOperacao = q.GetValueOrDefault("sentidoGiroID");
                return Texto(200, "OK");
            case "/setDataHora":
                dataHora = ObjetoDe(q);
                return Texto(200, "OK");
            case "/salvaUsuario":
                if (!q.ContainsKey("id") || id == 0 && q["id"] != "0") return Texto(400, "id invalido");
                if (usuario != null) usuarios.Remove(usuario);
                var novo = ObjetoDe(q);
                novo["id"] = id;
                usuarios.Add(novo);
                proximoId["users"] = Math.Max(proximoId.GetValueOrDefault("users", 1), id + 1);
                return Texto(200, "OK");
            case "/updateUsuario":
                if (usuario == null) return Texto(404, "usuario nao encontrado");
                foreach (var kv in q.Where(kv => kv.Key != "id")) usuario[kv.Key] = kv.Value;
                return Texto(200, "OK");
            case "/excluirUsuario":
                if (usuario == null) return Texto(404, "usuario nao encontrado");
                usuarios.Remove(usuario);
                imagens.Remove(id);
                return Texto(200, "OK");
            case "/liberacaoGiro":
                liberacoes.Add(new JsonObject
                {
                    ["origem"] = "liberacaoGiro", ["acao"] = "catra", ["sentido"] = q.GetValueOrDefault("libera"), ["hora"] = Agora()
                });
                return Texto(200, "OK");
            default:
                return Texto(404, "caminho desconhecido");
        }
    }

    static JsonObject ObjetoDe(Dictionary<string, string> q)
    {
        var o = new JsonObject();
        foreach (var kv in q) o[kv.Key] = kv.Value;
        return o;
    }

    JsonObject Estado()
    {
        var cont = new JsonObject();
        foreach (var kv in contadores) cont[kv.Key] = kv.Value;
        if (bio) return new JsonObject { ["ip"] = ip, ["bio"] = true, ["chamadas"] = chamadas.DeepClone(), ["contadores"] = cont };
        var objs = new JsonObject();
        foreach (var kv in objetos) objs[kv.Key] = new JsonArray(kv.Value.Select(o => (JsonNode)o.DeepClone()).ToArray());
        var imgs = new JsonObject();
        foreach (var kv in imagens) imgs[kv.Key.ToString()] = kv.Value.Length;
        return new JsonObject
        {
            ["ip"] = ip, ["login"] = login, ["sessoes"] = sessoes.Count,
            ["configuracao"] = config.DeepClone(), ["objetos"] = objs,
            ["usuarios"] = objs["users"]?.DeepClone() ?? new JsonArray(), ["imagens"] = imgs,
            ["liberacoes"] = liberacoes.DeepClone(), ["modoOperacao"] = modoOperacao, ["online"] = online,
            ["servidorOnline"] = servidorOnline, ["dataHora"] = dataHora?.DeepClone(), ["configGiro"] = configGiro?.DeepClone(),
            ["eventosEnviados"] = eventos.DeepClone(), ["contadores"] = cont
        };
    }

    // A small solid-colour PNG (16x16) whose colour depends on the user id.
    public static byte[] Png(long id)
    {
        const int lado = 16;
        byte r = (byte)(40 + id * 67 % 200), g = (byte)(40 + id * 131 % 200), b = (byte)(40 + id * 29 % 200);
        var linhas = new byte[lado * (1 + 3 * lado)];
        for (int y = 0; y < lado; y++)
            for (int x = 0; x < lado; x++)
            {
                int k = y * (1 + 3 * lado) + 1 + 3 * x;
                (linhas[k], linhas[k + 1], linhas[k + 2]) = (r, g, b);
            }
        var z = new MemoryStream();
        using (var zs = new ZLibStream(z, CompressionLevel.Optimal, true)) zs.Write(linhas);
        var png = new MemoryStream();
        png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
        Bloco(png, "IHDR", new byte[] { 0, 0, 0, lado, 0, 0, 0, lado, 8, 2, 0, 0, 0 });
        Bloco(png, "IDAT", z.ToArray());
        Bloco(png, "IEND", Array.Empty<byte>());
        return png.ToArray();
    }

    static void Bloco(Stream s, string tipo, byte[] dados)
    {
        var td = Encoding.ASCII.GetBytes(tipo).Concat(dados).ToArray();
        uint crc = 0xFFFFFFFF;
        foreach (var x in td)
        {
            crc ^= x;
            for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
        }
        s.Write(BigEndian((uint)dados.Length));
        s.Write(td);
        s.Write(BigEndian(~crc));
    }

    static byte[] BigEndian(uint v) => new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };
}
