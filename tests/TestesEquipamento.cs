using System.Windows.Forms;
using Xunit;

namespace SelsaRia.Tests
{
    public class TestesEquipamento : TesteComBanco
    {
        public TestesEquipamento() => Sql("INSERT INTO tb_usuarios (T_NOMEUSUARIO, T_SENHAUSUARIO) VALUES ('ANA', 's3nha')");

        static F_CadastroEquipamento Abrir(string senha = "s3nha")
        {
            Ui.Responder<F_SenhaSistema>(d => { Ui.Texto(d, "tb_usuario", "ANA"); Ui.Texto(d, "tb_senha", senha); d.BeginInvoke(new System.Action(() => Ui.Clicar(d, "btn_confirma"))); });
            return Ui.Run(() => { var f = new F_CadastroEquipamento(); f.Show(); return f; });
        }

        static void Novo(F_CadastroEquipamento f, string id, string nome, int modelo, string ip, string porta = "80") => Ui.Run(() =>
        {
            Ui.Clicar(f, "btn_novo");
            Ui.Texto(f, "tb_ID", id);
            Ui.Texto(f, "tb_nomeEquipamento", nome);
            Ui.Campo<ComboBox>(f, "cb_Modelos").SelectedIndex = modelo - 1;
            Ui.Texto(f, "mtb_controladora", ip);
            Ui.Texto(f, "tb_Porta", porta);
            Ui.Texto(f, "tb_UsuarioEquip", "admin");
            Ui.Texto(f, "tb_SenhaEquip", "admin");
            Ui.Clicar(f, "btn_salvar");
        });

        static void Selecionar(F_CadastroEquipamento f, int linha) => Ui.Run(() =>
        {
            var grade = Ui.Campo<DataGridView>(f, "dgv_comum");
            grade.Rows[linha].Selected = true;
            Ui.Chamar(f, "dgv_comum_CellDoubleClick", grade, new DataGridViewCellEventArgs(0, linha));
        });

        [Fact]
        public void SenhaErradaFechaATelaESenhaDeUsuarioDoSistemaAbre()
        {
            var f = Abrir("errada");
            Assert.False(Ui.Run(() => f.Visible));
            Assert.Contains("Usuário ou senha incorretos!", Ui.Mensagens);

            f = Abrir();
            Assert.True(Ui.Run(() => f.Visible));

            Ui.Responder<F_SenhaSistema>(d => d.Close());
            var g = Ui.Run(() => { var x = new F_CadastroEquipamento(); x.Show(); return x; });
            Assert.False(Ui.Run(() => g.Visible));
        }

        [Fact]
        public void NovoSalvaComModeloEditarAlteraEExcluirRemove()
        {
            Sql("INSERT INTO tb_guardaLiberacao VALUES (1)");
            var f = Abrir();
            Novo(f, "7", "Catraca", 4, "127.000.000.003");
            Assert.Equal("Catraca|127.000.000.003|80|4", Valor("SELECT T_NOMEEQUIPAMENTO||'|'||N_IPEQUIPAMENTO||'|'||N_PORTA||'|'||N_SIDMODELO FROM tb_equipamento JOIN tb_savemodelo ON N_IDEQUIP = N_IDEQUIPAMENTO WHERE N_IDEQUIP = 7"));
            Assert.Contains("Salvo com sucesso", Ui.Mensagens);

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

            Selecionar(f, 0);
            Ui.Responder<F_ConfirmaDecisao>(d => Ui.Clicar(d, "btn_cancelar"));
            Ui.Run(() => { Ui.Clicar(f, "btn_editar"); Ui.Clicar(f, "btn_excluir"); });
            Assert.Equal("1", Valor("SELECT COUNT(*) FROM tb_savemodelo"));

            Ui.Responder<F_ConfirmaDecisao>(d => Ui.Clicar(d, "btn_confirma"));
            Ui.Run(() => Ui.Clicar(f, "btn_excluir"));
            Assert.Equal("0|0", Valor("SELECT (SELECT COUNT(*) FROM tb_equipamento)||'|'||(SELECT COUNT(*) FROM tb_savemodelo)"));
            Assert.Contains("Exclusão realizada com sucesso!", Ui.Mensagens);
            Ui.Run(() =>
            {
                Assert.Equal(0, Ui.Campo<DataGridView>(f, "dgv_comum").Rows.Count);
                Assert.True(Ui.Campo<Button>(f, "btn_novo").Enabled);
                Assert.Equal("", Ui.Campo<TextBox>(f, "tb_ID").Text);
            });
        }

        [Fact]
        public void SemLiberacaoOPrimeiroEquipamentoSalvaEOSegundoERecusado()
        {
            var f = Abrir();
            Assert.Contains("Erro ao receber quantidades liberadas!", Ui.Mensagens);
            Novo(f, "1", "Catraca", 1, "127.000.000.002");
            Novo(f, "2", "Facial", 6, "127.000.000.003");
            Assert.Equal("1", Valor("SELECT GROUP_CONCAT(N_IDEQUIP) FROM tb_equipamento"));
            Assert.Contains("O limite máximo de equipamentos cadastrados foi atingido!", Ui.Mensagens);
        }
    }
}
