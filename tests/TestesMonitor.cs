/*
 * Tests F_MonitorConexao, the HTTP server that devices call. Conectar seeds two devices under one
 * access rule, plus a schedule 2 whose weekday flags are all 0. It then moves Globais.serverPort
 * to a fresh port, opens the monitor and clicks CONECTAR. Enviar plays the part of a device by
 * binding its socket to that device's loopback address and posting raw HTTP. Tests check the
 * replies, the rows in tb_relatorioAcessos, the credit columns in tb_funcionarios, the monitor's
 * log and labels, and what the simulated devices were sent. NoLog reads the monitor that Conectar
 * creates, so it works only after Conectar.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SelsaRia.Tests
{
    public class TestesMonitor : TesteComBanco
    {
        // Each CONECTAR starts a server that stays bound for the whole run, so each test uses its own port.
        static int porta = 18055;
        F_MonitorConexao monitor;

        /// <summary>Device 1 at 127.0.0.3 (stored port 8090) and device 2 at 127.0.0.2 (model 6, with the given password), both in rule 1; then CONECTAR.</summary>
        void Conectar(int modelo1, int sentido1 = 1, string senha2 = "admin")
        {
            // The fourth value is the port stored for each device. The sixth is the password that
            // the device checks against its own, so a value other than admin makes registration on
            // the Facial device fail.
            Sql($"INSERT INTO tb_equipamento VALUES (1, 'Catraca', '127.0.0.3', '8090', 'admin', 'admin', {sentido1}, 2), (2, 'Facial', '127.0.0.2', '80', 'admin', '{senha2}', 1, 2);" +
                $"INSERT INTO tb_savemodelo VALUES (1, {modelo1}), (2, 6); INSERT INTO tb_regrasDeAcesso VALUES (1, 'Todos'); INSERT INTO tb_equipamentosRegras VALUES (1, 1), (1, 2);" +
                "INSERT INTO tb_horario VALUES (2, 'Nunca'); INSERT INTO tb_faixasDeHorario VALUES (2, '00:00', '23:59', 0, 0, 0, 0, 0, 0, 0);");
            // Set before the click so the server binds the new port; Enviar connects to the same
            // value.
            Globais.serverPort = ++porta;
            monitor = Ui.Run(() => { var m = new F_MonitorConexao(); m.Show(); Ui.Clicar(m, "btn_conectar"); return m; });
        }

        /// <summary>
        /// A person defaults to active, schedule 1, rule 1 and password 1234, with both credit
        /// columns set to creditos and a far-off validity date. The CPF '123' is also part of the
        /// photo file name, for example 5_123.jpg for id 5.
        /// </summary>
        static void Pessoa(int id, string nome, int horario = 1, int creditoAtivo = 0, int creditos = 0, int validadeAtiva = 0, string validade = "01/01/2099") =>
            Sql("INSERT INTO tb_funcionarios (N_IDFUNCIONARIO, T_NOMECOMPLETO, T_CPF, N_TIPO, N_ATIVO, N_IDHORARIO, N_IDREGRADEACESSO, N_SENHADEACESSO, N_CREDITOATIVO, N_CREDITO, N_CREDITODISPONIVEL, N_DIAMES, T_DATARENOVACAOCREDITO, N_VALIDADEATIVA, T_DATAVALIDADE) " +
                $"VALUES ({id}, '{nome}', '123', 1, 1, {horario}, 1, '1234', {creditoAtivo}, {creditos}, {creditos}, 0, '01/01/2099', {validadeAtiva}, '{validade}')");

        /// <summary>Sends one request from the device's address, as a device does, and returns the status line and the body cut at Content-Length bytes.</summary>
        static string Enviar(string ip, string alvo, string corpo = "")
        {
            using (var s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp) { ReceiveTimeout = 10000 })
            {
                // Binding to the device's address with port 0 makes the server see that device as
                // the client, so it can tell the devices apart.
                s.Bind(new IPEndPoint(IPAddress.Parse(ip), 0));
                s.Connect(Globais.ipServer, Globais.serverPort);
                // Content-Length counts UTF-8 bytes, not characters, because bodies may carry
                // accented names.
                s.Send(Encoding.UTF8.GetBytes($"POST {alvo} HTTP/1.1\r\nContent-Length: {Encoding.UTF8.GetByteCount(corpo)}\r\n\r\n{corpo}"));
                var r = new MemoryStream();
                var buf = new byte[4096];
                // Reads until the server closes the connection; if it stays silent, the 10-second
                // ReceiveTimeout makes Receive throw.
                for (int n; (n = s.Receive(buf)) > 0;) r.Write(buf, 0, n);
                string texto = Encoding.UTF8.GetString(r.ToArray());
                // An empty reply is returned as is, because the header parsing below needs a
                // header block.
                if (texto == "") return "";
                // The body offset is measured in bytes so it can index the raw buffer. With 100
                // ASCII header characters, fim is 104, counting the blank line's CRLF pair.
                int fim = Encoding.UTF8.GetByteCount(texto.Substring(0, texto.IndexOf("\r\n\r\n"))) + 4;
                // Substring(15) skips the 15 characters of "Content-Length:".
                int tamanho = int.Parse(texto.Split('\n').First(l => l.StartsWith("Content-Length:")).Substring(15).Trim());
                // The body is decoded from the raw bytes at the byte offset, so multi-byte
                // characters before or inside it don't shift the cut.
                return texto.Substring(0, texto.IndexOf("\r\n")) + "\n" + Encoding.UTF8.GetString(r.ToArray(), fim, tamanho);
            }
        }


        /// <summary>
        /// Drops the status line that Enviar puts first, leaving only the body.
        /// </summary>
        static string Corpo(string resposta) => resposta.Substring(resposta.IndexOf('\n') + 1);

        /// <summary>
        /// Gives "device status" for the user's report row. Tests read null as no row at all.
        /// </summary>
        static string Acesso(string usuario) => Valor($"SELECT N_IDEQUIP || ' ' || T_TIPODEACESSO FROM tb_relatorioAcessos WHERE N_IDUSUARIO = '{usuario}'");

        /// <summary>
        /// Ui.Esperar polls, because the log may be written after the reply has already arrived.
        /// </summary>
        bool NoLog(string texto) => Ui.Esperar(() => Ui.Campo<RichTextBox>(monitor, "tb_log").Text.Contains(texto));

        [Fact]
        public void ConectarCadastraServidorRenovaCreditosEAtendeOsAparelhos()
        {
            Pessoa(5, "Ana", creditoAtivo: 1, creditos: 4);
            // N_DIAMES 1 with no credits left sets up the renewal that CONECTAR is expected to
            // perform, refilling N_CREDITODISPONIVEL from N_CREDITO (4).
            Sql("UPDATE tb_funcionarios SET N_DIAMES = 1, N_CREDITODISPONIVEL = 0 WHERE N_IDFUNCIONARIO = 5");
            // The salvaOperacao counter is captured first, so the test can prove that CONECTAR
            // sent another one to the model 4 device.
            var antes = Aparelhos.Estado("127.0.0.3")["contadores"];
            Conectar(4);

            Assert.True(NoLog($"IP do Servidor: {Globais.ipServer}:{Globais.serverPort}"));
            // The model 6 device is expected to be given the server's address with the /API path.
            Assert.True(Ui.Esperar(() => Aparelhos.Estado("127.0.0.2").Value<string>("servidorOnline") == $"http://{Globais.ipServer}:{Globais.serverPort}/API"));
            Assert.True(Ui.Esperar(() => Aparelhos.Estado("127.0.0.3")["contadores"].Value<int?>("/salvaOperacao") > (antes.Value<int?>("/salvaOperacao") ?? 0)));
            Assert.Equal("1", Aparelhos.Estado("127.0.0.3").Value<string>("online"));
            Assert.True(NoLog("Servidor cadastrado com sucesso no equipamento"));
            // Neither device reported a failure in the log.
            Assert.DoesNotContain("Erro", Ui.Run(() => Ui.Campo<RichTextBox>(monitor, "tb_log").Text));
            Assert.False(Ui.Run(() => Ui.Campo<Button>(monitor, "btn_conectar").Enabled));
            Assert.Equal("4", Valor("SELECT N_CREDITODISPONIVEL FROM tb_funcionarios"));
            Assert.Equal(System.DateTime.Now.ToString("yyyy-MM-dd"), Valor("SELECT T_DATARENOVACAOCREDITOS FROM tb_ultimaRenovacaoCreditos"));

            Assert.StartsWith("HTTP/1.1 200 OK", Enviar("127.0.0.2", "/API/device_is_alive", "{}"));
            Assert.StartsWith("HTTP/1.1 200 OK", Enviar("127.0.0.3", "/api/notifications/catra_event", "{\"event\":{\"type\":\"catra\",\"name\":\"giro\"}}"));
            // The client address is logged zero-padded to three digits per part.
            Assert.True(NoLog("Client IP: 127.000.000.003\r\nNome do Evento: giro"));
        }

        [Fact]
        public void ConectarUsaOLoginENomeDeCadaAparelho()
        {
            // Only the Facial device gets the wrong password, so one device should fail and the
            // other should still register.
            Conectar(4, senha2: "outra");

            Assert.True(NoLog("Erro ao cadastrar servidor no equipamento: Facial"));
            Assert.True(NoLog("Servidor cadastrado com sucesso no equipamento: Catraca"));
            Assert.NotEqual($"http://{Globais.ipServer}:{Globais.serverPort}/API", Aparelhos.Estado("127.0.0.2").Value<string>("servidorOnline"));
        }

        [Fact]
        public void PessoaComAcessoLiberadaNoSentidoDoAparelhoComNomeEFoto()
        {
            Pessoa(5, "José Araújo");
            using (var foto = new Bitmap(8, 8))
            {
                using (var g = Graphics.FromImage(foto)) g.Clear(Color.Red);
                // The photo is looked up by id and CPF; a red image makes it easy to tell apart
                // from an empty picture box.
                foto.Save(Path.Combine(pasta, "DADOS", "WEBCAM", "5_123.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            Conectar(2, sentido1: 3);

            // model 6 at 127.0.0.2, component "0MS1"; the name arrives URL-encoded and is answered whole
            var r = JObject.Parse(Corpo(Enviar("127.0.0.2", "/API/new_user_identified.fcgi", "user_id=5&user_name=Jos%C3%A9%20Ara%C3%BAjo&component_id=810373889&time=1700000000")));
            Assert.Equal(7, r["result"].Value<int>("event"));
            Assert.Equal("José Araújo", r["result"].Value<string>("user_name"));
            Assert.Equal("allow=clockwise", r["result"]["actions"][0].Value<string>("parameters"));
            Assert.Equal("2 Liberado", Acesso("5"));
            Assert.True(NoLog("Aluno: José Araújo\r\nLiberado!"));
            Assert.Equal("Nome: José Araújo", Ui.Run(() => Ui.Campo<Label>(monitor, "lb_nome").Text));
            // Reading a pixel at 150,150 relies on the displayed image being larger than the 8 by
            // 8 file; a low green value shows the red photo was loaded.
            Assert.True(Ui.Run(() => ((Bitmap)Ui.Campo<PictureBox>(monitor, "pb_Foto").Image).GetPixel(150, 150).G < 100));

            // model 2 at 127.0.0.3 with N_SENTIDO 3
            r = JObject.Parse(Corpo(Enviar("127.0.0.3", "/API/new_user_identified.fcgi", "user_id=5&user_name=Jose&time=1700000000")));
            Assert.Equal("allow=anticlockwise", r["result"]["actions"][0].Value<string>("parameters"));

            // model 2 as facial reader 1 (N_SENTIDOFACIAL1 2) of a controller
            Sql("INSERT INTO tb_facialControladora VALUES (3, 'Controladora', '127.0.0.5', 1, '127.0.0.4', 2, 'admin', 'admin', '80'); INSERT INTO tb_savemodelo VALUES (3, 2); INSERT INTO tb_equipamentosRegras VALUES (1, 3)");
            r = JObject.Parse(Corpo(Enviar("127.0.0.4", "/API/new_user_identified.fcgi", "user_id=5&user_name=Jose&time=1700000000")));
            Assert.Equal("allow=clockwise", r["result"]["actions"][0].Value<string>("parameters"));
        }

        [Fact]
        public void ForaDoHorarioSemCreditoVencidoDesconhecidoOuEmAparelhoNaoCadastradoENegado()
        {
            Pessoa(5, "Ana");
            // Person 6 uses schedule 2, whose day flags are all 0. Person 7 has credit control on
            // but 0 credits. Person 8 has validity control on with a past date. Each is otherwise
            // allowed.
            Pessoa(6, "Fora", horario: 2, creditoAtivo: 1, creditos: 1);
            Pessoa(7, "Sem", creditoAtivo: 1, creditos: 0);
            Pessoa(8, "Vencido", creditoAtivo: 1, creditos: 1, validadeAtiva: 1, validade: "01/01/2020");
            Conectar(4);

            foreach (var id in new[] { "6", "7", "8" })
            {
                var r = JObject.Parse(Corpo(Enviar("127.0.0.2", "/API/new_user_identified.fcgi", $"user_id={id}&user_name=X&component_id=810373889&time=1700000000")));
                Assert.Equal(6, r["result"].Value<int>("event"));
                Assert.Equal("Bloqueado!", r["result"].Value<string>("message"));
                Assert.Equal("2 Bloqueado", Acesso(id));
                // The password path blocks them too, with liberacao 2 and the device's direction
                // 1.
                Assert.Equal("{\"liberacao\": 2, \"sentidoGiro\": 1}", Corpo(Enviar("127.0.0.3", $"/API/recebeSenha?id={id}&senha=1234")));
            }
            // Denials take no credit: persons 6, 7 and 8 still have 1, 0 and 1.
            Assert.Equal("1 0 1", Valor("SELECT GROUP_CONCAT(N_CREDITODISPONIVEL, ' ') FROM tb_funcionarios WHERE N_IDFUNCIONARIO > 5"));
            var n = JObject.Parse(Corpo(Enviar("127.0.0.8", "/API/new_user_identified.fcgi", "user_id=5&user_name=X&time=1700000000")));
            Assert.Equal("Bloqueado!", n["result"].Value<string>("message"));
            Assert.Equal(" Bloqueado", Acesso("5"));
            // An unknown id gets event 3 instead of the blocking event 6.
            var d = JObject.Parse(Corpo(Enviar("127.0.0.2", "/API/new_user_identified.fcgi", "user_id=99&user_name=X&time=1700000000")));
            Assert.Equal(3, d["result"].Value<int>("event"));
            Assert.Equal("Acesso negado!", d["result"].Value<string>("message"));
            Assert.EndsWith("Não identificado", Acesso("99"));
            Assert.True(NoLog("Não identificado!"));
        }

        [Fact]
        public void SenhaErradaNegaSenhaCertaLiberaEDescontaCredito()
        {
            Pessoa(5, "Ana", creditoAtivo: 1, creditos: 1);
            Conectar(4, sentido1: 2);

            // A wrong password gets a 500 status and writes no report row.
            Assert.StartsWith("HTTP/1.1 500", Enviar("127.0.0.3", "/API/recebeSenha?id=5&senha=9999"));
            Assert.Null(Acesso("5"));
            // recebeAcessos releases without taking a credit but still writes a report row, the
            // first "1 Liberado" below. sentidoGiro echoes the device's direction 2.
            Assert.Equal("{\"liberacao\": 1, \"sentidoGiro\": 2}", Corpo(Enviar("127.0.0.3", "/API/recebeAcessos?id=5")));
            Assert.Equal("1", Valor("SELECT N_CREDITODISPONIVEL FROM tb_funcionarios"));

            // The password path takes one credit, 1 becomes 0, so the next attempt is blocked.
            Assert.Equal("{\"liberacao\": 1, \"sentidoGiro\": 2}", Corpo(Enviar("127.0.0.3", "/API/recebeSenha?id=5&senha=1234")));
            Assert.Equal("0", Valor("SELECT N_CREDITODISPONIVEL FROM tb_funcionarios"));
            Assert.True(NoLog("Situação: Liberado"));
            Assert.Equal("{\"liberacao\": 2, \"sentidoGiro\": 2}", Corpo(Enviar("127.0.0.3", "/API/recebeSenha?id=5&senha=1234")));
            Assert.Equal(new[] { "1 Liberado", "1 Liberado", "1 Bloqueado" },
                Sql("SELECT N_IDEQUIP || ' ' || T_TIPODEACESSO FROM tb_relatorioAcessos").Rows.Cast<System.Data.DataRow>().Select(x => x[0].ToString()));
        }

        [Fact]
        public void AcessoESenhaNegamPessoaInativaOuSemARegraDoAparelho()
        {
            Pessoa(5, "Inativa");
            Pessoa(6, "Sem regra");
            // N_ATIVO 2 marks person 5 inactive. Rule 2 has no device linked, so person 6 has no
            // rule covering device 1.
            Sql("UPDATE tb_funcionarios SET N_ATIVO = 2 WHERE N_IDFUNCIONARIO = 5; INSERT INTO tb_regrasDeAcesso VALUES (2, 'Nenhum'); UPDATE tb_funcionarios SET N_IDREGRADEACESSO = 2 WHERE N_IDFUNCIONARIO = 6");
            Conectar(4, sentido1: 2);

            foreach (var id in new[] { "5", "6" })
            {
                Assert.Equal("{\"liberacao\": 2, \"sentidoGiro\": 2}", Corpo(Enviar("127.0.0.3", $"/API/recebeAcessos?id={id}")));
                Assert.Equal("{\"liberacao\": 2, \"sentidoGiro\": 2}", Corpo(Enviar("127.0.0.3", $"/API/recebeSenha?id={id}&senha=1234")));
            }
            // DISTINCT reduces the four attempts to one value, showing every attempt was logged as
            // blocked on device 1.
            Assert.Equal(new[] { "1 Bloqueado" }, Sql("SELECT DISTINCT N_IDEQUIP || ' ' || T_TIPODEACESSO FROM tb_relatorioAcessos").Rows.Cast<System.Data.DataRow>().Select(x => x[0].ToString()));
        }

        [Fact]
        public void BiometriaSoContaAValidadeQuandoEstaLigada()
        {
            string ontem = System.DateTime.Now.AddDays(-1).ToString("dd/MM/yyyy");
            Pessoa(5, "Sem validade", validade: ontem);
            Pessoa(6, "Vencido", validadeAtiva: 1, validade: ontem);
            Pessoa(7, "Vence hoje", validadeAtiva: 1, validade: System.DateTime.Now.ToString("dd/MM/yyyy"));
            Conectar(4);

            // liberaIDBIO answers OK whatever the decision, so the outcome is read from the report
            // rows. A past validity is ignored while N_VALIDADEATIVA is 0.
            Assert.Equal("OK", Corpo(Enviar("127.0.0.1", "/API/liberaIDBIO?userId=5")));
            Assert.Equal("1 Liberado", Acesso("5"));
            Assert.Equal("OK", Corpo(Enviar("127.0.0.1", "/API/liberaIDBIO?userId=6")));
            // With validity control on, yesterday's date is denied and no report row is written.
            Assert.Null(Acesso("6"));
            Assert.Equal("OK", Corpo(Enviar("127.0.0.1", "/API/liberaIDBIO?userId=7")));
            // A validity ending today still releases.
            Assert.Equal("1 Liberado", Acesso("7"));
        }

        [Fact]
        public void PessoaComCreditosRenovadosPeloConectarAbreNoCadastro()
        {
            Pessoa(5, "ANA");
            // N_DIAMES 2 and an old renewal date let CONECTAR move the renewal forward. The form
            // is expected to show the updated date in dtp_renovacaoCreditos.
            Sql("UPDATE tb_funcionarios SET N_DIAMES = 2, T_DATARENOVACAOCREDITO = '01/01/2026' WHERE N_IDFUNCIONARIO = 5");
            Conectar(4);

            Ui.Run(() =>
            {
                var p = new F_Principal();
                p.Show();
                Ui.Campo<MenuStrip>(p, "menu").Items.Cast<ToolStripItem>().First(i => i.Text == "Cadastro de usuários").PerformClick();
                var c = Ui.Campo<Panel>(p, "pn_conteudo").Controls[0];
                var pessoas = Ui.Campo<DataGridView>(c, "dgv_buscaUsuario");
                pessoas.Rows[0].Selected = true;
                // The double-click loads the person into the registration control that the menu
                // placed in pn_conteudo.
                Ui.Chamar(c, "dgv_buscaUsuario_CellDoubleClick", pessoas, new DataGridViewCellEventArgs(0, 0));
                Assert.Equal(new System.DateTime(2026, 1, 31), Ui.Campo<DateTimePicker>(c, "dtp_renovacaoCreditos").Value.Date);
            });
        }

        [Fact]
        public void BiometriaNaValidadeLiberaOGiroNoAparelho()
        {
            Pessoa(5, "Ana", validadeAtiva: 1, validade: System.DateTime.Now.AddDays(1).ToString("dd/MM/yyyy"));
            Conectar(4, sentido1: 3);
            // The count is captured before the call so the wait below can detect the new release.
            int antes = Aparelhos.Estado("127.0.0.3")["liberacoes"].Count();

            Assert.Equal("OK", Corpo(Enviar("127.0.0.1", "/API/liberaIDBIO?userId=5")));
            Assert.Equal("1 Liberado", Acesso("5"));
            // Waited on, because the release to the device may be recorded after the OK reply.
            Assert.True(Ui.Esperar(() => Aparelhos.Estado("127.0.0.3")["liberacoes"].Count() > antes));
            var l = Aparelhos.Estado("127.0.0.3")["liberacoes"].Last();
            Assert.Equal("liberacaoGiro", l.Value<string>("origem"));
            // The release carries the stored direction 3 as it is, not the clockwise or
            // anticlockwise words used by new_user_identified.
            Assert.Equal("3", l.Value<string>("sentido"));
        }
    }
}
