/*
 * Builds the main window: a menu strip whose items either open a form or embed a user control in
 * pn_conteudo, which fills the rest of the window. Forms opened with ShowDialog block the menu
 * until closed and are disposed by their using block; the monitor form opens non-modally.
 */
using System;
using System.Windows.Forms;
using SelsaRia.UserControls;

namespace SelsaRia
{
    /// <summary>
    /// Janela principal: um item de menu por tela; os user controls abrem encaixados em pn_conteudo.
    /// </summary>
    public class F_Principal : Form
    {
        private MenuStrip menu = new MenuStrip();
        private Panel pn_conteudo = new Panel();

        public F_Principal()
        {
            this.Text = "Principal - SelsaRia" + Globais.versao;
            this.Size = new System.Drawing.Size(1280, 760);
            pn_conteudo.Dock = DockStyle.Fill;
            menu.Items.Add("Usuários do sistema", null, (s, e) => { using (var f = new F_UsuariosSistema()) f.ShowDialog(); });
            menu.Items.Add("Grupos", null, (s, e) => { using (var f = new F_grupo()) f.ShowDialog(); });
            menu.Items.Add("Regras de acesso", null, (s, e) => { using (var f = new F_regrasDeAcesso()) f.ShowDialog(); });
            menu.Items.Add("Monitor", null, (s, e) => new F_MonitorConexao().Show());
            menu.Items.Add("Liberar acesso", null, (s, e) => MostrarControle(new liberarAcesso()));
            menu.Items.Add("Equipamentos", null, (s, e) => { using (var f = new F_CadastroEquipamento()) f.ShowDialog(); });
            menu.Items.Add("Cadastro de usuários", null, (s, e) => MostrarControle(new cadastroUsuarios()));
            // The panel is added before the menu, so the menu docks first and takes the top edge,
            // and the fill panel gets the remaining space.
            this.Controls.Add(pn_conteudo);
            this.Controls.Add(menu);
            this.MainMenuStrip = menu;
        }

        /// <summary>
        /// Replaces what pn_conteudo shows by disposing and clearing the old controls, then docking
        /// the new one to fill the panel, so one screen is embedded at a time.
        /// </summary>
        private void MostrarControle(UserControl controle)
        {
            foreach (Control antigo in pn_conteudo.Controls)
            {
                antigo.Dispose();
            }
            pn_conteudo.Controls.Clear();
            controle.Dock = DockStyle.Fill;
            pn_conteudo.Controls.Add(controle);
        }
    }
}
