/*
 * Checks a user name and password against tb_usuarios and leaves the outcome in
 * Globais.verificaSenhaSistema. The flag starts false on load and stays false after cancel or a
 * failed check.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;

namespace SelsaRia
{
    public partial class F_SenhaSistema : Form
    {
        public F_SenhaSistema()
        {
            InitializeComponent();
            this.Text = "Senha do sistema" + Globais.versao;
        }

        private void F_SenhaSistema_Load(object sender, EventArgs e)
        {
            Globais.verificaSenhaSistema = false;
        }

        private void btn_confirma_Click(object sender, EventArgs e)
        {
            using (SQLiteConnection con = Banco.ConexaoBanco())
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT T_SENHAUSUARIO FROM tb_usuarios WHERE T_NOMEUSUARIO = @usuario", con))
            {
                cmd.Parameters.AddWithValue("@usuario", tb_usuario.Text);
                using (SQLiteDataReader senhas = cmd.ExecuteReader())
                {
                    Globais.verificaSenhaSistema = false;
                    // Several rows may share the user name; the loop stops at the first stored
                    // password that Globais.ConfereSenha accepts, and with no rows the flag stays
                    // false.
                    while (!Globais.verificaSenhaSistema && senhas.Read())
                    {
                        Globais.verificaSenhaSistema = Globais.ConfereSenha(tb_senha.Text, senhas[0].ToString());
                    }
                }
            }
            if (!Globais.verificaSenhaSistema)
            {
                MessageBox.Show("Usuário ou senha incorretos!");
            }
            // The form closes after success and failure alike, showing a message only on failure.
            this.Close();
        }

        private void btn_cancelar_Click(object sender, EventArgs e)
        {
            Globais.verificaSenhaSistema = false;
            this.Close();
        }
    }
}
