/*
 * Tests the liberarAcesso control against a seeded database and simulated devices. Each test
 * starts with two devices, their model rows and two people, and shows the control docked in a
 * form. Helpers tick device rows in dataGridView2, run a search on the people grid and read the
 * releases each simulated device recorded through Aparelhos.Estado. Assertions cover the command a
 * device received, the row written to tb_relatorioAcessos and the messages gathered in
 * Ui.Mensagens.
 */
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using SelsaRia.UserControls;
using Xunit;

namespace SelsaRia.Tests
{
    public class TestesLiberarAcesso : TesteComBanco
    {
        readonly liberarAcesso c;

        public TestesLiberarAcesso()
        {
            Sql("INSERT INTO tb_equipamento VALUES (1, 'Catraca A', '127.0.0.2', '80', 'admin', 'admin', 1, 0), (2, 'Catraca B', '127.0.0.3', '80', 'admin', 'admin', 3, 0)");
            // Device 1 gets model 1, which the visitor test expects to answer with sec_box. Device
            // 2 gets model 7, which the person test expects to answer with catra.
            Sql("INSERT INTO tb_savemodelo VALUES (1, 1), (2, 7)");
            Sql("INSERT INTO tb_funcionarios (N_IDFUNCIONARIO, T_NOMECOMPLETO, T_CPF, N_TIPO) VALUES (41, 'ANA SILVA COSTA', '12345678909', 1), (42, 'BRUNO LIMA', '98765432100', 1)");
            // The control is returned so helpers can reach its private controls by name through
            // Ui.Campo.
            c = Ui.Run(() =>
            {
                var f = new Form { Width = 1200, Height = 700 };
                var x = new liberarAcesso { Dock = DockStyle.Fill };
                f.Controls.Add(x);
                f.Show();
                return x;
            });
        }

        DataGridView Equipamentos => Ui.Campo<DataGridView>(c, "dataGridView2");

        /// <summary>
        /// Column 0 of the device grid is the tick box; ticking the same row again just sets it to
        /// true again.
        /// </summary>
        void Marcar(params int[] linhas) => Ui.Run(() => { foreach (int i in linhas) Equipamentos.Rows[i].Cells[0].Value = true; });

        /// <summary>
        /// Gives null when the device has recorded no release yet.
        /// </summary>
        static JToken UltimaLiberacao(string ip) => Aparelhos.Estado(ip)["liberacoes"].LastOrDefault();

        static int Liberacoes(string ip) => Aparelhos.Estado(ip)["liberacoes"].Count();

        void Buscar(string por, string texto) => Ui.Run(() =>
        {
            var combo = Ui.Campo<ComboBox>(c, "cb_BuscaPor");
            // "Nome" picks index 0; any other value picks index 1, the CPF search.
            combo.SelectedIndex = por == "Nome" ? 0 : 1;
            Ui.Texto(c, "tb_buscarAluno", texto);
        });

        /// <summary>
        /// Column 1 holds the full name; the empty new-row placeholder is skipped.
        /// </summary>
        string[] Pessoas() => Ui.Run(() => Ui.Campo<DataGridView>(c, "dataGridView1").Rows.Cast<DataGridViewRow>()
            .Where(r => !r.IsNewRow).Select(r => r.Cells[1].Value.ToString()).ToArray());

        [Fact]
        public void PessoaLiberadaNoSegundoEquipamentoRecebeComandoDoModeloESentidoDele()
        {
            // The search leaves Bruno as the only person, so row 0 is the person that the
            // double-click loads.
            Buscar("Nome", "BRUNO");
            Ui.Run(() =>
            {
                var pessoas = Ui.Campo<DataGridView>(c, "dataGridView1");
                pessoas.Rows[0].Selected = true;
                Ui.Chamar(c, "dataGridView1_CellDoubleClick", pessoas, new DataGridViewCellEventArgs(0, 0));
            });
            // Row 1 is device 2: model 7 with direction 3.
            Marcar(1);
            Ui.Run(() => Ui.Clicar(c, "btn_liberarAluno"));

            var lib = UltimaLiberacao("127.0.0.3");
            Assert.Equal("catra", (string)lib["acao"]);
            Assert.Equal("anticlockwise", (string)lib["sentido"]);
            Assert.Equal("42", (string)lib["user_id"]);
            // Single() also proves that exactly one report row was written, with user 42 on device
            // 2.
            var linha = Sql("SELECT N_IDUSUARIO, N_IDEQUIP, T_TIPODEACESSO FROM tb_relatorioAcessos").Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal(new[] { "42", "2", "Liberado" }, linha.ItemArray.Select(v => v.ToString()));
        }

        [Fact]
        public void VisitanteLiberadoEmEquipamentoModelo1EnviaSecBoxComOLoginConfigurado()
        {
            Marcar(0);
            Ui.Run(() => Ui.Clicar(c, "btn_liberarVisitante"));
            var lib = UltimaLiberacao("127.0.0.2");
            Assert.Equal("sec_box", (string)lib["acao"]);
            Assert.Equal("Visitante", (string)lib["user_name"]);
            // A visitor is recorded as user 0 on device 1.
            Assert.Equal("0 1", Valor("SELECT N_IDUSUARIO || ' ' || N_IDEQUIP FROM tb_relatorioAcessos"));

            // a password other than the device's (admin) is refused by it
            Sql("UPDATE tb_equipamento SET T_SENHA = 'outra' WHERE N_IDEQUIP = 1");
            // The count taken here lets the test prove the refused attempt sent no new release.
            int antes = Liberacoes("127.0.0.2");
            Marcar(0);
            Ui.Run(() => Ui.Clicar(c, "btn_liberarVisitante"));
            Assert.StartsWith("Erro ao liberar acesso ao aluno!", Ui.Mensagens.Last());
            Assert.Equal(antes, Liberacoes("127.0.0.2"));
        }

        [Fact]
        public void NenhumOuDoisEquipamentosMarcadosNadaEnviaNemRegistra()
        {
            int antes2 = Liberacoes("127.0.0.2"), antes3 = Liberacoes("127.0.0.3");
            Ui.Run(() => Ui.Clicar(c, "btn_liberarVisitante"));
            Marcar(0, 1);
            Ui.Run(() => Ui.Clicar(c, "btn_liberarVisitante"));
            // The exact list also proves that neither click raised any other message: the first
            // click had no device ticked and the second had two.
            Assert.Equal(new[] { "Selecione pelo menos 1 equipamento para liberar o acesso.", "Selecione apenas 1 equipamento para liberar o acesso." }, Ui.Mensagens);
            Assert.Equal("0", Valor("SELECT COUNT(*) FROM tb_relatorioAcessos"));
            Assert.Equal(antes2, Liberacoes("127.0.0.2"));
            Assert.Equal(antes3, Liberacoes("127.0.0.3"));
        }

        [Fact]
        public void BuscaPorParteDoNomeEPorCpf()
        {
            Buscar("Nome", "SILVA");
            Assert.Equal(new[] { "ANA SILVA COSTA" }, Pessoas());
            // A CPF prefix matches, just as a part of the name matched above.
            Buscar("CPF", "98765");
            Assert.Equal(new[] { "BRUNO LIMA" }, Pessoas());
            Ui.Run(() => Ui.Clicar(c, "btn_limparBusca"));
            // Clearing the search brings both people back.
            Assert.Equal(2, Pessoas().Length);
        }
    }
}
