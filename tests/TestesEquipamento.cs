/*
 * Drives F_CadastroEquipamento against a seeded database and checks both the rows read back with
 * SQL and the messages collected during the run. Each test opens the form behind the
 * F_SenhaSistema password prompt and works its controls by name. Abrir pairs the password answer
 * built by Senha with creating and showing the form, while Novo and Selecionar wrap the add and
 * load steps. AparelhoSelecionado seeds two devices and moves to the second tab. From there Enviar
 * presses a device button and accepts once the state that Aparelhos reports for that address
 * matches a predicate.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SelsaRia.Tests
{
    public class TestesEquipamento : TesteComBanco
    {
        /// <summary>
        /// Every test starts with system user ANA whose password is s3nha. Senha with that value
        /// passes the prompt, and the first test shows that any other value keeps the form hidden.
        /// </summary>
        public TestesEquipamento() => Sql("INSERT INTO tb_usuarios (T_NOMEUSUARIO, T_SENHAUSUARIO) VALUES ('ANA', 's3nha')");

        /// <summary>
        /// Builds the answer to the password prompt: user ANA plus the given password. The confirm
        /// click is posted with BeginInvoke, so it runs later from the dialog's message loop rather
        /// than inside the callback that received the dialog.
        /// </summary>
        static Action<F_SenhaSistema> Senha(string senha) => d =>
        {
            Ui.Texto(d, "tb_usuario", "ANA");
            Ui.Texto(d, "tb_senha", senha);
            d.BeginInvoke(new Action(() => Ui.Clicar(d, "btn_confirma")));
        };

        /// <summary>
        /// With no argument the correct password s3nha is used. Tests pass a wrong password or a
        /// closing action to check that the form then stays hidden.
        /// </summary>
        static F_CadastroEquipamento Abrir(Action<F_SenhaSistema> senha = null)
        {
            Ui.Responder(senha ?? Senha("s3nha"));
            return Ui.Run(() => { var f = new F_CadastroEquipamento(); f.Show(); return f; });
        }

        /// <summary>
        /// Creates one device through the form with a fixed port of 80 and admin/admin credentials.
        /// The model is 1-based and becomes a combo index, so modelo 4 selects index 3, and the
        /// save test reads N_SIDMODELO 4 back for it.
        /// </summary>
        static void Novo(F_CadastroEquipamento f, string id, string nome, int modelo, string ip) => Ui.Run(() =>
        {
            Ui.Clicar(f, "btn_novo");
            Ui.Texto(f, "tb_ID", id);
            Ui.Texto(f, "tb_nomeEquipamento", nome);
            Ui.Campo<ComboBox>(f, "cb_Modelos").SelectedIndex = modelo - 1;
            Ui.Texto(f, "mtb_controladora", ip);
            Ui.Texto(f, "tb_Porta", "80");
            Ui.Texto(f, "tb_UsuarioEquip", "admin");
            Ui.Texto(f, "tb_SenhaEquip", "admin");
            Ui.Clicar(f, "btn_salvar");
        });

        /// <summary>
        /// Selects the row and calls the double-click handler with column 0 and that row, which
        /// loads the row into the edit fields. Selecting first keeps the grid's selection in step
        /// with the row index passed to the handler.
        /// </summary>
        static void Selecionar(F_CadastroEquipamento f, int linha) => Ui.Run(() =>
        {
            var grade = Ui.Campo<DataGridView>(f, "dgv_comum");
            grade.Rows[linha].Selected = true;
            Ui.Chamar(f, "dgv_comum_CellDoubleClick", grade, new DataGridViewCellEventArgs(0, linha));
        });

        [Fact]
        public void MenuEquipamentosSoAbreComSenhaDeUsuarioDoSistema()
        {
            // A wrong password must leave the form hidden and record the error message.
            var f = Abrir(Senha("errada"));
            Assert.False(Ui.Run(() => f.Visible));
            Assert.Contains("Usuário ou senha incorretos!", Ui.Mensagens);

            // With a tb_guardaLiberacao row present the form loads normally.
            // SemLiberacaoOPrimeiroEquipamentoSalvaEOSegundoERecusado covers the case without it.
            Sql("INSERT INTO tb_guardaLiberacao VALUES (1)");
            var p = Ui.Run(() => { var x = new F_Principal(); x.Show(); return x; });
            bool abriu = false;
            // Opening from the main menu must reach a form whose model combo has a data source.
            // The flag is read only after the menu click returns.
            Ui.Responder<F_CadastroEquipamento>(e => { abriu = Ui.Campo<ComboBox>(e, "cb_Modelos").DataSource != null; e.Close(); });
            Ui.Responder(Senha("s3nha"));
            Ui.Run(() => Ui.Campo<MenuStrip>(p, "menu").Items.Cast<ToolStripItem>().First(i => i.Text == "Equipamentos").PerformClick());
            Assert.True(abriu);

            // Closing the password prompt without confirming must also leave the form hidden.
            f = Abrir(d => d.Close());
            Assert.False(Ui.Run(() => f.Visible));
        }

        [Fact]
        public void NovoSalvaComModeloEditarAlteraEExcluirRemove()
        {
            Sql("INSERT INTO tb_guardaLiberacao VALUES (1)");
            var f = Abrir();
            // Cancel after new must clear the draft and re-enable new, and nothing may be saved.
            Ui.Run(() =>
            {
                Ui.Clicar(f, "btn_novo");
                Ui.Texto(f, "tb_nomeEquipamento", "Rascunho");
                Ui.Clicar(f, "btn_cancelar");
                Assert.Equal("", Ui.Campo<TextBox>(f, "tb_nomeEquipamento").Text);
                Assert.True(Ui.Campo<Button>(f, "btn_novo").Enabled);
            });
            Assert.DoesNotContain("Salvo com sucesso", Ui.Mensagens);
            // Model 4 becomes combo index 3. The joined query checks name, IP, port and saved
            // model in one pipe-separated string.
            Novo(f, "7", "Catraca", 4, "127.000.000.003");
            Assert.Equal("Catraca|127.000.000.003|80|4", Valor("SELECT T_NOMEEQUIPAMENTO||'|'||N_IPEQUIPAMENTO||'|'||N_PORTA||'|'||N_SIDMODELO FROM tb_equipamento JOIN tb_savemodelo ON N_IDEQUIP = N_IDEQUIPAMENTO WHERE N_IDEQUIP = 7"));
            Assert.Contains("Salvo com sucesso", Ui.Mensagens);

            // After loading row 0 the combo holds model 4. In edit mode the ID box is locked so
            // the key cannot change, and index 0 saves model 1, as the next query shows.
            Selecionar(f, 0);
            Ui.Run(() =>
            {
                Assert.Equal(4L, Ui.Campo<ComboBox>(f, "cb_Modelos").SelectedValue);
                Ui.Clicar(f, "btn_editar");
                Assert.False(Ui.Campo<TextBox>(f, "tb_ID").Enabled);
                Ui.Texto(f, "tb_nomeEquipamento", "Portaria");
                Ui.Campo<ComboBox>(f, "cb_Modelos").SelectedIndex = 0;
                Ui.Texto(f, "tb_Porta", "8090");
                Ui.Clicar(f, "btn_salvar");
            });
            Assert.Equal("Portaria|8090|1", Valor("SELECT T_NOMEEQUIPAMENTO||'|'||N_PORTA||'|'||N_SIDMODELO FROM tb_equipamento JOIN tb_savemodelo ON N_IDEQUIP = N_IDEQUIPAMENTO"));

            // Refusing the F_ConfirmaDecisao prompt must leave the tb_savemodelo row in place.
            // Confirming on the second attempt deletes both the device and its model row.
            Selecionar(f, 0);
            Ui.Responder<F_ConfirmaDecisao>(d => Ui.Clicar(d, "btn_cancelar"));
            Ui.Run(() => { Ui.Clicar(f, "btn_editar"); Ui.Clicar(f, "btn_excluir"); });
            Assert.Equal("1", Valor("SELECT COUNT(*) FROM tb_savemodelo"));

            Ui.Responder<F_ConfirmaDecisao>(d => Ui.Clicar(d, "btn_confirma"));
            Ui.Run(() => Ui.Clicar(f, "btn_excluir"));
            Assert.Equal("0|0", Valor("SELECT (SELECT COUNT(*) FROM tb_equipamento)||'|'||(SELECT COUNT(*) FROM tb_savemodelo)"));
            Assert.Contains("Exclusão realizada com sucesso!", Ui.Mensagens);
            // With the grid empty, header double-clicks (row -1) on all three grids must not fail.
            // The form must also return to idle, with new enabled and an empty ID.
            Ui.Run(() =>
            {
                Assert.Equal(0, Ui.Campo<DataGridView>(f, "dgv_comum").Rows.Count);
                foreach (var g in new[] { "dgv_comum", "dgv_FacialControladora", "dgv_duplaFacialControladora" })
                    Ui.Chamar(f, g + "_CellDoubleClick", Ui.Campo<DataGridView>(f, g), new DataGridViewCellEventArgs(0, -1));
                Assert.True(Ui.Campo<Button>(f, "btn_novo").Enabled);
                Assert.Equal("", Ui.Campo<TextBox>(f, "tb_ID").Text);
            });
        }

        [Fact]
        public void SemLiberacaoOPrimeiroEquipamentoSalvaEOSegundoERecusado()
        {
            // Without a tb_guardaLiberacao row the form reports an error on load. It still accepts
            // the first device and refuses the second with the limit message.
            var f = Abrir();
            Assert.Contains("Erro ao receber quantidades liberadas!", Ui.Mensagens);
            Novo(f, "1", "Catraca", 1, "127.000.000.002");
            Novo(f, "2", "Facial", 6, "127.000.000.003");
            Assert.Equal("1", Valor("SELECT GROUP_CONCAT(N_IDEQUIP) FROM tb_equipamento"));
            Assert.Contains("O limite máximo de equipamentos cadastrados foi atingido!", Ui.Mensagens);
        }

        F_CadastroEquipamento AparelhoSelecionado(int linha)
        {
            Sql("INSERT INTO tb_equipamento VALUES (1, 'Catraca', '127.0.0.4', '80', 'gerente', 's3gredo', 1, 2), (2, 'Versatil', '127.0.0.3', '8090', 'admin', 'admin', 1, 2)");
            Sql("INSERT INTO tb_savemodelo VALUES (1, 1), (2, 4)");
            var f = Abrir();
            Selecionar(f, linha);
            Ui.Run(() => Ui.Campo<TabControl>(f, "configuraçõesEquip").SelectedIndex = 1);
            return f;
        }

        /// <summary>
        /// Ticks cb_entradaLivre before pressing the button, then asserts on the state that
        /// Aparelhos reports for that IP and port. The button name is the assertion message, so a
        /// failure names the button.
        /// </summary>
        static void Enviar(F_CadastroEquipamento f, string botao, string ip, Func<JObject, bool> chegou, int porta = 80)
        {
            Ui.Run(() =>
            {
                Ui.Campo<CheckBox>(f, "cb_entradaLivre").Checked = true;
                Ui.Clicar(f, botao);
            });
            Assert.True(Ui.Esperar(() => chegou(Aparelhos.Estado(ip, porta))), botao);
        }

        /// <summary>
        /// Accepts a device clock within the last 30 seconds of local time. The log must contain
        /// the success line and no error.
        /// </summary>
        static void DataEHoraDeAgora(DateTime enviada, string log)
        {
            Assert.InRange(enviada, DateTime.Now.AddSeconds(-30), DateTime.Now);
            Assert.Contains("Data e hora enviadas com sucesso no equipamento", log);
            Assert.DoesNotContain("Erro", log);
        }

        [Fact]
        public void BotoesDoModeloComLoginChegamAoAparelho()
        {
            // A facial row at the same IP adds a third entry to the common grid, which is checked
            // at the end of this test.
            Sql("INSERT INTO tb_facialControladora (N_IDEQUIP, T_NOMEEQUIPAMENTO, N_IPCONTROLADORA, N_SENTIDOCONTROLADORA, N_SENTIDOFACIAL1) VALUES (5, 'Facial', '127.0.0.4', 1, 1)");
            var f = AparelhoSelecionado(0);
            // Row 0 is device 1 with model 1, and each button must change the matching field of
            // that device's state.
            Enviar(f, "btn_ativarOnline", "127.0.0.4", e => (string)e["online"] == "1");
            Enviar(f, "btn_desativarOnline", "127.0.0.4", e => (string)e["online"] == "0");
            Enviar(f, "btn_enviarModoOperacao", "127.0.0.4", e => (string)e["modoOperacao"] == "entrance_open");
            // The expected online server URL is the global server address and port with the /API
            // suffix.
            string servidor = $"http://{Globais.ipServer}:{Globais.serverPort}/API";
            Enviar(f, "btn_configuraOnline", "127.0.0.4", e => (string)e["servidorOnline"] == servidor && (string)e["configuracao"]["general"]["local_identification"] == "1");
            Enviar(f, "btn_enviarData", "127.0.0.4", e => e["dataHora"].HasValues);
            // This model reports the date as separate numeric parts, which are rebuilt here into a
            // DateTime.
            var d = Aparelhos.Estado("127.0.0.4")["dataHora"];
            DataEHoraDeAgora(new DateTime((int)d["year"], (int)d["month"], (int)d["day"], (int)d["hour"], (int)d["minute"], (int)d["second"]), Ui.Run(() => Ui.Campo<RichTextBox>(f, "tb_log").Text));
            // Index 5 is model 6. With that model the same operation-mode button must send 2
            // instead of entrance_open.
            Ui.Run(() => Ui.Campo<ComboBox>(f, "cb_Modelos").SelectedIndex = 5);
            Enviar(f, "btn_enviarModoOperacao", "127.0.0.4", e => (string)e["modoOperacao"] == "2");
            // Loading the facial row and ticking cb_inverteGiro before sending must store
            // N_INVERTEGIRO 1 on equipment 5.
            Ui.Run(() =>
            {
                var facial = Ui.Campo<DataGridView>(f, "dgv_FacialControladora");
                facial.Rows[0].Selected = true;
                Ui.Chamar(f, "dgv_FacialControladora_CellDoubleClick", facial, new DataGridViewCellEventArgs(0, 0));
                Ui.Campo<CheckBox>(f, "cb_inverteGiro").Checked = true;
                Ui.Clicar(f, "btn_enviarModoOperacao");
            });
            Assert.Equal("1", Valor("SELECT N_INVERTEGIRO FROM tb_equipamento WHERE N_IDEQUIP = 5"));
            // After reloading, row 2 is the facial entry: ID 5 with no turn-direction index
            // selected (-1).
            Ui.Run(() => f.carrega_dgv_comum());
            Selecionar(f, 2);
            Assert.Equal("5|-1", Ui.Run(() => Ui.Campo<TextBox>(f, "tb_ID").Text + "|" + Ui.Campo<ComboBox>(f, "cb_sentidoGiroControladora").SelectedIndex));
        }

        [Fact]
        public void BotoesDoModeloDaPortaGuardadaChegamAoAparelho()
        {
            // Row 1 is device 2 on port 8090 with model 4, whose buttons send a different payload.
            // Its server URL uses port 8055, and the date and time come back as dd/MM/yyyy and
            // HH:mm:ss strings.
            var f = AparelhoSelecionado(1);
            string servidor = $"http://{Globais.ipServer}:8055/API";
            // the Monitor tests may have left this device online: wait for this send itself
            int envios = (int?)Aparelhos.Estado("127.0.0.3", 8090)["contadores"]["/salvaOperacao"] ?? 0;
            // A missing counter counts as 0, so activation must raise it by exactly one. For this
            // model, deactivation means online 2 with an empty server.
            Enviar(f, "btn_ativarOnline", "127.0.0.3", e => (int?)e["contadores"]["/salvaOperacao"] == envios + 1 && (string)e["online"] == "1" && (string)e["servidorOnline"] == servidor, 8090);
            Enviar(f, "btn_desativarOnline", "127.0.0.3", e => (string)e["online"] == "2" && (string)e["servidorOnline"] == "", 8090);
            Enviar(f, "btn_enviarModoOperacao", "127.0.0.3", e => e["configGiro"].Type == JTokenType.Object && (string)e["configGiro"]["sentidoGiroID"] == "2", 8090);
            // The counter is read again because activation already moved it, and configuring
            // online must add exactly one more.
            int antes = (int)Aparelhos.Estado("127.0.0.3", 8090)["contadores"]["/salvaOperacao"];
            Enviar(f, "btn_configuraOnline", "127.0.0.3", e => (int)e["contadores"]["/salvaOperacao"] == antes + 1 && (string)e["servidorOnline"] == servidor, 8090);
            Enviar(f, "btn_enviarData", "127.0.0.3", e => e["dataHora"].HasValues, 8090);
            var d = Aparelhos.Estado("127.0.0.3", 8090)["dataHora"];
            // The log text is read inside the wait until it contains the date line, and that same
            // text is then checked.
            string log = null;
            Assert.True(Ui.Esperar(() => (log = Ui.Campo<RichTextBox>(f, "tb_log").Text).Contains("Data e hora")));
            DataEHoraDeAgora(DateTime.ParseExact((string)d["data"] + " " + (string)d["hora"], "dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture), log);
        }
    }
}
