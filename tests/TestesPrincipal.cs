/*
 * Tests the main window and system-user management. The first test saves a user through
 * F_UsuariosSistema and checks the stored permissions and that the password is not kept as typed.
 * It then reloads and re-saves the user, checks that F_SenhaSistema accepts the same credentials,
 * and deletes the user after answering F_ConfirmaDecisao. The second test opens F_Principal and
 * clicks three menu items, checking the screen each one opens.
 */
using System.Linq;
using System.Windows.Forms;
using SelsaRia.UserControls;
using Xunit;

namespace SelsaRia.Tests
{
    public class TestesPrincipal : TesteComBanco
    {
        [Fact]
        public void UsuarioDoSistemaSalvoComPermissoesESenhaEmHashEExcluidoAposConfirmar()
        {
            var f = Ui.Run(() => { var x = new F_UsuariosSistema(); x.Show(); return x; });
            Ui.Run(() =>
            {
                Ui.Texto(f, "Usuario", "MARIA");
                Ui.Texto(f, "Senha", "s3nha");
                Ui.Texto(f, "ConfirmarSenha", "s3nha");
                Ui.Campo<CheckBox>(f, "cb_equipamentos").Checked = true;
                Ui.Clicar(f, "btn_salvar");
            });
            Assert.Equal("MARIA", Valor("SELECT T_NOMEUSUARIO FROM tb_usuarios"));
            Assert.Equal("1", Valor("SELECT P_EQUIPAMENTOS FROM tb_permissaoUsuarios"));
            // A ticked permission is stored as 1; an unticked one, like the users permission here,
            // is stored as 2.
            Assert.Equal("2", Valor("SELECT P_USUARIOS FROM tb_permissaoUsuarios"));
            Assert.NotEqual("s3nha", Valor("SELECT T_SENHAUSUARIO FROM tb_usuarios"));

            var grade = Ui.Campo<DataGridView>(f, "dataGridView1");
            // Asserts exactly one user, not counting the new-row placeholder, then double-clicks
            // it to load it into the form.
            void Abrir() => Ui.Run(() =>
            {
                Assert.Equal(1, grade.Rows.Count - (grade.AllowUserToAddRows ? 1 : 0));
                grade.Rows[0].Selected = true;
                Ui.Chamar(f, "dataGridView1_CellDoubleClick_1", grade, new DataGridViewCellEventArgs(0, 0));
            });
            Abrir();
            // Re-saving a loaded user must leave the password usable, which the login dialog below
            // checks.
            Ui.Run(() => Ui.Clicar(f, "btn_salvar"));
            Assert.True(Ui.Run(() =>
            {
                using (var d = new F_SenhaSistema())
                {
                    d.Show();
                    Ui.Texto(d, "tb_usuario", "MARIA");
                    Ui.Texto(d, "tb_senha", "s3nha");
                    Ui.Clicar(d, "btn_confirma");
                }
                // The dialog reports its verdict through this shared flag.
                return Globais.verificaSenhaSistema;
            }));

            // Registered before the delete click so the confirmation dialog is answered as soon as
            // it opens.
            Ui.Responder<F_ConfirmaDecisao>(d => Ui.Clicar(d, "btn_confirma"));
            Abrir();
            Ui.Run(() => Ui.Clicar(f, "btn_excluir"));
            Assert.Equal("0", Valor("SELECT COUNT(*) FROM tb_usuarios"));
            Assert.Contains("Exclusão realizada com sucesso!", Ui.Mensagens);
        }

        [Fact]
        public void JanelaPrincipalAbreCadaTelaDoMenu()
        {
            var p = Ui.Run(() => { var x = new F_Principal(); x.Show(); return x; });
            var menu = Ui.Campo<MenuStrip>(p, "menu");
            bool abriuUsuarios = false;
            // The users form opens as its own window; the responder checks that Nivel offers two
            // levels and then closes it.
            Ui.Responder<F_UsuariosSistema>(u => { abriuUsuarios = Ui.Campo<ComboBox>(u, "Nivel").Items.Count == 2; u.Close(); });
            Ui.Run(() => menu.Items.Cast<ToolStripItem>().First(i => i.Text == "Usuários do sistema").PerformClick());
            Assert.True(abriuUsuarios);

            Ui.Run(() => menu.Items.Cast<ToolStripItem>().First(i => i.Text == "Monitor").PerformClick());
            Assert.True(Ui.Run(() => Application.OpenForms.OfType<F_MonitorConexao>().Any(m => m.Visible)));

            Ui.Run(() => menu.Items.Cast<ToolStripItem>().First(i => i.Text == "Liberar acesso").PerformClick());
            // Liberar acesso places a liberarAcesso control as the first control of pn_conteudo
            // instead of opening a window.
            Assert.IsType<liberarAcesso>(Ui.Run(() => Ui.Campo<Panel>(p, "pn_conteudo").Controls[0]));
        }
    }
}
