using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using ClosedXML.Excel;
using Newtonsoft.Json.Linq;
using SelsaRia.UserControls;
using Xunit;

namespace SelsaRia.Tests
{
    public class TestesCadastroUsuarios : TesteComBanco
    {
        readonly cadastroUsuarios c;

        /// <summary>
        /// The last id is 600, so the first new person gets 601. Person 701 has N_CREDITO 10 and
        /// N_CREDITODISPONIVEL 2, which the renewal test restores to 10. The control under test is
        /// the first child of pn_conteudo after the menu item is clicked.
        /// </summary>
        public TestesCadastroUsuarios()
        {
            Sql("UPDATE tb_ultimoIDFuncionario SET N_ULTIMOIDFUNCIONARIO = 600");
            Sql("INSERT INTO tb_regrasDeAcesso VALUES (1, 'Livre')");
            Sql("INSERT INTO tb_equipamento VALUES (1, 'Facial', '127.0.0.4', '80', 'gerente', 's3gredo', 1, 0), (2, 'Catraca', '127.0.0.3', '8090', 'admin', 'admin', 1, 0)");
            Sql("INSERT INTO tb_savemodelo VALUES (1, 1), (2, 4)");
            Sql("INSERT INTO tb_funcionarios (N_IDFUNCIONARIO, T_NOMECOMPLETO, T_CPF, N_TIPO, N_SENHADEACESSO, N_DIAMES, N_CREDITO, N_CREDITODISPONIVEL, N_CREDITOATIVO, N_VALIDADEATIVA, N_ATIVO) VALUES (701, 'CARLA DIAS', '11144477735', 1, '55', 1, 10, 2, 1, 2, 1)");
            c = Ui.Run(() =>
            {
                var p = new F_Principal();
                p.Show();
                Ui.Campo<MenuStrip>(p, "menu").Items.Cast<ToolStripItem>().First(i => i.Text == "Cadastro de usuários").PerformClick();
                return (cadastroUsuarios)Ui.Campo<Panel>(p, "pn_conteudo").Controls[0];
            });
        }

        DataGridView Pessoas => Ui.Campo<DataGridView>(c, "dgv_buscaUsuario");

        void Novo(string nome, string cpf) => Ui.Run(() =>
        {
            Ui.Clicar(c, "btn_novo");
            Ui.Texto(c, "nomeCompleto", nome);
            Ui.Texto(c, "CPF", cpf);
            Ui.Texto(c, "tb_senha", "1234");
            Ui.Campo<DateTimePicker>(c, "dtp_nascimento").Value = new DateTime(1990, 5, 1);
            foreach (var cb in new[] { "cb_empresa", "cb_horario", "cb_regraDeAcesso" }) Ui.Campo<ComboBox>(c, cb).SelectedIndex = 0;
        });

        void Abrir(string nome) => Ui.Run(() =>
        {
            // Cells[1] holds the name. Only the matching row stays selected before the
            // double-click handler is called with its index.
            var linha = Pessoas.Rows.Cast<DataGridViewRow>().First(r => r.Cells[1].Value?.ToString() == nome);
            Pessoas.ClearSelection();
            linha.Selected = true;
            Ui.Chamar(c, "dgv_buscaUsuario_CellDoubleClick", Pessoas, new DataGridViewCellEventArgs(0, linha.Index));
        });

        void MarcarEquipamentos() => Ui.Run(() =>
        {
            var tabs = Ui.Campo<TabControl>(c, "guna2TabControl1");
            // Tab 2 holds the equipment grid, and column 0 is its check box.
            tabs.SelectedIndex = 2;
            foreach (DataGridViewRow r in Ui.Campo<DataGridView>(c, "dataGridView2").Rows) r.Cells[0].Value = true;
        });

        /// <summary>
        /// Gives null when the device has no user with that id.
        /// </summary>
        static JObject Usuario(string ip, int id) => (JObject)Aparelhos.Estado(ip)["usuarios"].FirstOrDefault(u => (int)u["id"] == id);

        /// <summary>Clicks a button of the control that opens a dialog, and returns the dialog once it shows.</summary>
        T Dialogo<T>(string botao) where T : Form
        {
            // BeginInvoke lets Run return before the click. A dialog shown modally inside Run
            // would block Invoke, and so the test thread, until it closed.
            Ui.Run(() => c.BeginInvoke(new Action(() => Ui.Clicar(c, botao))));
            Assert.True(Ui.Esperar(() => Application.OpenForms.OfType<T>().Any(f => f.Visible)));
            return Ui.Run(() => Application.OpenForms.OfType<T>().First());
        }

        /// <summary>Answers the next open or save file dialog with the given path (not on the tick it appears, when Mono's dialog would hang).</summary>
        static void Arquivo(string caminho)
        {
            int vezes = 0;
            Ui.Responder(f =>
            {
                // vezes counts the ticks on which the dialog is seen. It is answered on the fifth,
                // about 250 ms after it shows.
                if (f.GetType().Name != "DialogForm" || ++vezes < 5) return false;
                var d = Ui.Campo<FileDialog>(f, "owner");
                Ui.Campo<ComboBox>(d, "fileNameComboBox").Text = caminho;
                Ui.Clicar(d, "openSaveButton");
                return true;
            });
        }

        /// <summary>
        /// The photo file is named &lt;id&gt;_&lt;cpf&gt;.jpg for person 701.
        /// </summary>
        string Foto => Path.Combine(pasta, "DADOS", "WEBCAM", "701_11144477735.jpg");

        Image FotoNaTela => Ui.Run(() => Ui.Campo<PictureBox>(c, "pb_Foto").Image);

        [Fact]
        public void SalvarEditarEExcluirNoBancoENosEquipamentos()
        {
            MarcarEquipamentos();
            Novo("ANA PAULA SOUZA", "52998224725");
            Ui.Run(() => Ui.Clicar(c, "btn_salvar"));

            Assert.Contains("Cadastro inserido com sucesso!", Ui.Mensagens);
            Assert.Equal("ANA PAULA SOUZA", Valor("SELECT T_NOMECOMPLETO FROM tb_funcionarios WHERE N_IDFUNCIONARIO = 601 AND T_CPF = '52998224725'"));
            Assert.Equal("NOVO", Valor("SELECT T_TIPOCADASTRO FROM tb_guardaCadastros WHERE N_IDUSUARIO = 601 AND N_TIPOUSUARIO = 1"));
            var noFacial = Usuario("127.0.0.4", 601);
            Assert.Equal("ANA PAULA SOUZA", (string)noFacial["name"]);
            // The device stores SHA-256 of salt followed by the password, as lowercase hex.
            var hash = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes((string)noFacial["salt"] + "1234"));
            Assert.Equal(BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant(), (string)noFacial["password"]);
            // The Catraca copy is polled with Esperar, while the Facial copy is checked right
            // after saving.
            Assert.True(Ui.Esperar(() => Usuario("127.0.0.3", 601)?["nome"]?.ToString() == "ANA PAULA SOUZA"));
            Assert.Equal("1234", (string)Usuario("127.0.0.3", 601)["senha"]);

            Abrir("ANA PAULA SOUZA");
            Ui.Run(() =>
            {
                Ui.Clicar(c, "btn_editar");
                Ui.Texto(c, "nomeCompleto", "ANA PAULA SOUZA LIMA");
                Ui.Texto(c, "tb_senha", "4321");
                Ui.Clicar(c, "btn_salvar");
            });
            Assert.Equal("ANA PAULA SOUZA LIMA", Valor("SELECT T_NOMECOMPLETO FROM tb_funcionarios WHERE N_IDFUNCIONARIO = 601"));
            Assert.Equal("ANA PAULA SOUZA LIMA", (string)Usuario("127.0.0.4", 601)["name"]);
            Assert.True(Ui.Esperar(() => Usuario("127.0.0.3", 601)?["nome"]?.ToString() == "ANA PAULA SOUZA LIMA"));
            Assert.Equal("4321", (string)Usuario("127.0.0.3", 601)["senha"]);

            Abrir("ANA PAULA SOUZA LIMA");
            Ui.Run(() =>
            {
                Ui.Clicar(c, "btn_editar");
                Ui.Clicar(c, "btn_excluir");
            });
            Assert.True(Ui.Esperar(() => Valor("SELECT COUNT(*) FROM tb_funcionarios WHERE N_IDFUNCIONARIO = 601") == "0"));
            Assert.Null(Usuario("127.0.0.4", 601));
            Assert.True(Ui.Esperar(() => Usuario("127.0.0.3", 601) == null));
        }

        [Fact]
        public void SalvarRecusaNomeVazioCpfCurtoECpfOuIdRepetido()
        {
            // With the last id at 700, the next new person gets 701, which CARLA DIAS already has.
            // The fourth case therefore passes the CPF checks and fails on the id. The cases run
            // in this order: empty name, a 7-digit CPF, CARLA's CPF, then the duplicate id.
            Sql("UPDATE tb_ultimoIDFuncionario SET N_ULTIMOIDFUNCIONARIO = 700");
            foreach (var (nome, cpf) in new[] { ("", "52998224725"), ("BETO", "5299822"), ("BETO", "11144477735"), ("BETO", "52998224725") })
            {
                Novo(nome, cpf);
                Ui.Run(() => Ui.Clicar(c, "btn_salvar"));
            }
            // Exact equality also proves no other message box appeared.
            Assert.Equal(new[] { "Verifique o campo de nome completo!", "O CPF deve ter 11 dígitos!", "CPF já cadastrado em outro usuário!", "ID já cadastrado em outro usuário!" }, Ui.Mensagens);
            Assert.Equal("CARLA DIAS", Valor("SELECT T_NOMECOMPLETO FROM tb_funcionarios WHERE N_IDFUNCIONARIO = 701"));
            // Nothing was saved: one person and no history rows remain.
            Assert.Equal("1", Valor("SELECT COUNT(*) FROM tb_funcionarios"));
            Assert.Equal("0", Valor("SELECT COUNT(*) FROM tb_guardaCadastros"));
        }

        [Fact]
        public void DuploCliqueNoCabecalhoMantemAPessoaAberta()
        {
            Abrir("CARLA DIAS");
            // Row index -1 is the header. The open person must stay 701.
            Ui.Run(() => Ui.Chamar(c, "dgv_buscaUsuario_CellDoubleClick", Pessoas, new DataGridViewCellEventArgs(1, -1)));
            Assert.Equal("701", Ui.Run(() => Ui.Campo<Control>(c, "tb_id").Text));
        }

        [Fact]
        public void NovoDepoisDeExcluirPelaBiometriaRecusaCpfRepetido()
        {
            // N_IDBIO = 1 makes the delete go through the biometric setting before the new save is
            // tried.
            Sql("UPDATE tb_configuracoesGerais SET N_IDBIO = 1");
            Sql("INSERT INTO tb_funcionarios (N_IDFUNCIONARIO, T_NOMECOMPLETO, T_CPF, N_TIPO) VALUES (702, 'DANIEL COSTA', '98765432100', 1)");
            Abrir("CARLA DIAS");
            Ui.Run(() =>
            {
                Ui.Clicar(c, "btn_editar");
                Ui.Clicar(c, "btn_excluir");
            });
            Assert.True(Ui.Esperar(() => Ui.Mensagens.Contains("Excluido com sucesso!")));
            Novo("BETO", "98765432100");
            Ui.Run(() => Ui.Clicar(c, "btn_salvar"));
            Assert.Contains("CPF já cadastrado em outro usuário!", Ui.Mensagens);
            Assert.Equal("1", Valor("SELECT COUNT(*) FROM tb_funcionarios WHERE T_CPF = '98765432100'"));
        }

        [Fact]
        public void BuscaPorNomeEPorCpf()
        {
            Sql("INSERT INTO tb_funcionarios (N_IDFUNCIONARIO, T_NOMECOMPLETO, T_CPF, N_TIPO) VALUES (702, 'DANIEL COSTA', '98765432100', 1)");
            string[] Buscar(int por, string texto) => Ui.Run(() =>
            {
                Ui.Campo<ComboBox>(c, "cb_BuscaPor").SelectedIndex = por;
                Ui.Texto(c, "tb_buscarUsuario", texto);
                // IsNewRow is skipped so the editing row does not count.
                return Pessoas.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[1].Value.ToString()).ToArray();
            });
            // Index 0 searches by name and index 1 by CPF. A CPF prefix matches, and a name typed
            // in the CPF search finds no one.
            Assert.Equal(new[] { "DANIEL COSTA" }, Buscar(0, "COSTA"));
            Assert.Equal(new[] { "CARLA DIAS" }, Buscar(1, "111444"));
            Assert.Empty(Buscar(1, "COSTA"));
        }

        [Fact]
        public void FotoDoArquivoViraAFotoDaPessoa()
        {
            string origem = Path.Combine(pasta, "origem.jpg");
            using (var b = new Bitmap(40, 50)) b.Save(origem, System.Drawing.Imaging.ImageFormat.Jpeg);
            Abrir("CARLA DIAS");
            Arquivo(origem);
            Ui.Run(() => Ui.Clicar(c, "btn_buscarNoPC"));
            // Identical bytes show the file is copied, not re-encoded.
            Assert.Equal(File.ReadAllBytes(origem), File.ReadAllBytes(Foto));
            Assert.NotNull(FotoNaTela);
            Assert.Contains("Imagem salva com sucesso!", Ui.Mensagens);
        }

        [Fact]
        public void WebcamCapturaQuadroDaCameraComoFotoDaPessoa()
        {
            Abrir("CARLA DIAS");
            var w = Dialogo<F_Webcam>("btn_AddFoto");
            Assert.Equal(new[] { "Câmera de teste" }, Ui.Run(() => Ui.Campo<ComboBox>(w, "cb_cameras").Items.Cast<string>().ToArray()));
            Assert.True(Ui.Esperar(() => Ui.Campo<PictureBox>(w, "pb_camera").Image != null));
            Ui.Run(() => Ui.Clicar(w, "btn_capturar"));
            Assert.True(Ui.Esperar(() => !w.Visible));
            // The saved capture is 640 pixels wide.
            using (var salva = Image.FromFile(Foto)) Assert.Equal(640, salva.Width);
            Assert.NotNull(FotoNaTela);
        }

        [Fact]
        public void QrCodeTrazOIdDaPessoa()
        {
            Abrir("CARLA DIAS");
            var q = Dialogo<F_QRcode>("btn_gerarQrCode");
            Ui.Run(() =>
            {
                Assert.Equal("CARLA DIAS", Ui.Campo<Label>(q, "lb_nome").Text);
                // The QR code holds only the id, 701.
                Assert.Equal("701", new ZXing.BarcodeReader().Decode((Bitmap)Ui.Campo<PictureBox>(q, "pb_qrCode").Image).Text);
                q.Close();
            });
        }

        [Fact]
        public void RelatorioTrazOsCadastrosDoTipoNoPeriodo()
        {
            // Dates are stored as dd/MM/yyyy HH:mm:ss text. Only row 701 should appear: 702 is
            // dated yesterday and 703 has type 2.
            string hoje = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"), ontem = DateTime.Now.AddDays(-1).ToString("dd/MM/yyyy HH:mm:ss");
            Sql($"INSERT INTO tb_guardaCadastros (N_IDUSUARIO, T_NOMECOMPLETO, N_TIPOUSUARIO, T_TIPOCADASTRO, T_DATAEHORA) VALUES (701, 'CARLA DIAS', 1, 'NOVO', '{hoje}'), (702, 'DANIEL COSTA', 1, 'NOVO', '{ontem}'), (703, 'EVA', 2, 'NOVO', '{hoje}')");
            string arquivo = Path.Combine(pasta, "relatorio.xlsx");
            var r = Dialogo<F_geraRelatorioCadastros>("btn_geraRelatorioCadastros");
            // Registered before the click: the save dialog opens inside that Run, and timer ticks
            // still reach it through the dialog's own message loop.
            Arquivo(arquivo);
            Ui.Run(() => Ui.Clicar(r, "btn_gerarExcel"));
            Ui.Run(() => r.Close());
            using (var planilha = new XLWorkbook(arquivo))
            {
                // Skip(1) drops the header row.
                var linhas = planilha.Worksheet(1).RangeUsed().RowsUsed().Skip(1).ToList();
                Assert.Equal(new[] { "701|CARLA DIAS" }, linhas.Select(l => l.Cell(1).GetString() + "|" + l.Cell(2).GetString()));
            }
        }

        [Fact]
        public void FotoEnviadaAoEquipamentoQueRecebeFoto()
        {
            using (var b = new Bitmap(30, 30)) b.Save(Foto, System.Drawing.Imaging.ImageFormat.Jpeg);
            Abrir("CARLA DIAS");
            var f = Dialogo<F_enviarFotoEquip>("btn_enviaFoto");
            Ui.Run(() =>
            {
                foreach (DataGridViewRow r in Ui.Campo<DataGridView>(f, "dgv_equipamentos").Rows) r.Cells[0].Value = true;
                Ui.Clicar(f, "btn_enviar");
            });
            var log = Ui.Campo<RichTextBox>(f, "tb_log");
            Assert.True(Ui.Esperar(() => log.Text.Contains("Foto enviada com sucesso ao equipamento: Facial")));
            Assert.Contains("O equipamento Catraca não recebe foto.", Ui.Run(() => log.Text));
            // The size the device holds equals the file length, so the photo was sent unchanged.
            Assert.Equal(new FileInfo(Foto).Length, (long)Aparelhos.Estado("127.0.0.4")["imagens"]["701"]);
            Ui.Run(() => f.Close());
        }

        [Fact]
        public void FaceCadastradaNoEquipamentoViraAFotoDaPessoa()
        {
            Abrir("CARLA DIAS");
            var s = Dialogo<F_selecionarEquipamento>("btn_cadastroEquip");
            // Only Facial is offered, not Catraca.
            Assert.Equal(new[] { "Facial" }, Ui.Run(() => Ui.Campo<ComboBox>(s, "cb_equipamento").Items.Cast<System.Data.DataRowView>().Select(v => v[0].ToString()).ToArray()));
            Ui.Run(() => Ui.Clicar(s, "btn_cadastrar"));
            Assert.Contains("Face cadastrada com sucesso no equipamento: Facial", Ui.Mensagens);
            // The saved photo is the image taken from the device, 16 pixels wide.
            using (var salva = Image.FromFile(Foto)) Assert.Equal(16, salva.Width);
            Assert.NotNull(FotoNaTela);
            Assert.NotNull(Aparelhos.Estado("127.0.0.4")["imagens"]["701"]);
        }

        [Fact]
        public void RenovarCreditosRepoeOCreditoDisponivel()
        {
            Abrir("CARLA DIAS");
            Ui.Run(() =>
            {
                // Tab 1 holds the credit controls.
                Ui.Campo<TabControl>(c, "guna2TabControl1").SelectedIndex = 1;
                Ui.Clicar(c, "btn_renovarCreditos");
                Ui.Clicar(c, "btn_salvarCreditos");
            });
            Assert.Contains("Renovação efetuada com sucesso!", Ui.Mensagens);
            // Renewal sets the available credit back to N_CREDITO (2 becomes 10) and stores
            // today's date as dd/MM/yyyy.
            Assert.Equal("10", Valor("SELECT N_CREDITODISPONIVEL FROM tb_funcionarios WHERE N_IDFUNCIONARIO = 701"));
            Assert.Equal(DateTime.Now.ToString("dd/MM/yyyy"), Valor("SELECT T_DATARENOVACAOCREDITO FROM tb_funcionarios WHERE N_IDFUNCIONARIO = 701"));
        }
    }
}
