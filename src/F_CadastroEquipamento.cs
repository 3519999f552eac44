/*
 * Windows Forms screen that lists registered access equipment from a SQLite database in three
 * grids and lets the user create, edit or delete plain tb_equipamento records. The constructor
 * shows a password dialog first, and Load closes the form unless Globais.verificaSenhaSistema is
 * true. Otherwise Load locks every input, binds the grids and model list, and reads the equipment
 * limit. Novo and Editar unlock the inputs through habilitaEdicao and set editandoEquip. Salvar
 * validates, checks the limit, and inserts or updates depending on whether the typed ID already
 * exists; botoesSalvar then returns the form to its locked idle state, as it also does after
 * cancel or delete. Values reach Banco.RodaScript inside SQL strings with quotes doubled by
 * EscapaSql, except the delete, which uses a parameter.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ComboboxItem = SelsaRia.UserControls.liberarAcesso.ComboboxItem;

namespace SelsaRia {
    public partial class F_CadastroEquipamento : Form {
        private String urlDevice;
        private String session;
        /// <summary>
        /// Maximum number of equipment rows, read from tb_guardaLiberacao in Load. It stays 0 if
        /// that table has no row or the value fails to parse. btn_salvar_Click compares the
        /// combined row count of the three equipment tables with it.
        /// </summary>
        private int quantiaEquipamentos;
        /// <summary>
        /// Mode flag: 2 after Novo, 1 after Editar, 0 after botoesSalvar resets the form. Saving
        /// does not read it, because insert versus update is decided by the ID lookup.
        /// </summary>
        public int editandoEquip;
        private CheckBox lastChecked;
        private System.ComponentModel.IContainer components;
        private Label label1;
        private TextBox tb_nomeEquipamento;
        private Label label2;
        private TextBox tb_ID;
        private Label label3;
        private ComboBox cb_Modelos;
        private Label lb_IP1;
        private Panel panel1;
        private Button btn_editar;
        private Button btn_Fechar;
        private Button btn_excluir;
        private Button btn_salvar;
        private Button btn_novo;
        private MaskedTextBox mtb_controladora;
        private TabControl configuraçõesEquip;
        private TabPage tp_Configuracoes;
        private TabPage tp_Avancadas;
        private Button btn_enviarData;
        private RichTextBox tb_log;
        private Panel panel2;
        private Panel panel3;
        private Button btn_desativarOnline;
        private Button btn_ativarOnline;
        private Button btn_configuraMonitor;
        private Button btn_configuraOnline;
        private Button btn_cancelar;
        private Label label8;
        private Label label6;
        private TextBox tb_Porta;
        private TextBox tb_SenhaEquip;
        private Label label7;
        private TextBox tb_UsuarioEquip;
        private Label label10;
        private Label label9;
        private Label lb_sentidoGiroControladora;
        private ComboBox cb_sentidoGiroControladora;
        private MaskedTextBox mtb_facial2;
        private Label lb_IP3;
        private MaskedTextBox mtb_facial1;
        private Label lb_IP2;
        private ComboBox cb_sentidoGiroFacial2;
        private Label lb_sentidoGiroFacial2;
        private ComboBox cb_sentidoGiroFacial1;
        private Label lb_sentidoGiroFacial1;
        private TabControl tab_tiposEquipamento;
        private TabPage tp_comum;
        private TabPage tp_1facial;
        private TabPage tp_2facial;
        private Label label4;
        private DataGridView dgv_FacialControladora;
        private Label label11;
        private DataGridView dgv_duplaFacialControladora;
        private Label label5;
        private DataGridView dgv_comum;
        private CheckBox cb_padrao;
        private Button btn_enviarModoOperacao;
        private Label label12;
        private CheckBox cb_saidaLivre;
        private CheckBox cb_entradaLivre;
        private CheckBox cb_ambasControladas;
        private CheckBox cb_ambasLiberadas;
        private CheckBox cb_inverteGiro;

        /// <summary>
        /// Logs the message and stack trace under an ERRO prefix through the string overload.
        /// </summary>
        public void AddLog(Exception ex) {
            AddLog("ERRO: " + ex.Message + "\r\n" + ex.StackTrace);
        }
        /// <summary>
        /// Each entry is prefixed with a CRLF, so the log starts with a blank line. The caret is
        /// then moved to the end and scrolled so the newest entry stays visible.
        /// </summary>
        public void AddLog(string cInfo) {
            tb_log.Text += "\r\n" + cInfo;
            tb_log.SelectionStart = tb_log.Text.Length;
            tb_log.ScrollToCaret();
        }

        public String modelo = "";
        public F_CadastroEquipamento() {
            InitializeComponent();
            this.Text = "Cadastro de Equipamentos - Jallevo Acesso " + Globais.versao;
            // The password dialog runs modally before the form is shown; Load reads the outcome
            // through Globais.verificaSenhaSistema.
            F_SenhaSistema telaSenha = new F_SenhaSistema();
            telaSenha.ShowDialog();
            // The five operation-mode checkboxes share one handler; cb_inverteGiro is not wired to
            // it.
            cb_padrao.CheckedChanged += CheckBox_CheckedChanged;
            cb_ambasControladas.CheckedChanged += CheckBox_CheckedChanged;
            cb_entradaLivre.CheckedChanged += CheckBox_CheckedChanged;
            cb_saidaLivre.CheckedChanged += CheckBox_CheckedChanged;
            cb_ambasLiberadas.CheckedChanged += CheckBox_CheckedChanged;
        }
        private void F_CadastroEquipamento_Load(object sender, EventArgs e) {
            // Closing from Load stops the form before it appears when the password check did not
            // pass.
            if (Globais.verificaSenhaSistema == false) {
                Close();
            }
            else {

                // Everything starts locked, and the inputs unlock only through Novo or Editar via
                // habilitaEdicao.
                tb_nomeEquipamento.Enabled = false;
                tb_ID.Enabled = false;
                cb_Modelos.Enabled = false;

                lb_IP1.Enabled = true;
                lb_IP1.Text = "IP:";
                lb_sentidoGiroControladora.Text = "Sentido de giro:";

                mtb_controladora.Enabled = false;

                lb_IP2.Visible = false;
                lb_IP2.Text = "IP:";
                lb_sentidoGiroFacial1.Text = "Sentido Giro Facial 1:";
                lb_sentidoGiroFacial1.Visible = false;
                cb_sentidoGiroFacial1.Visible = false;
                mtb_facial1.Enabled = false;
                mtb_facial1.Visible = false;

                lb_IP3.Visible = false;
                lb_IP3.Text = "IP:";
                lb_sentidoGiroFacial2.Text = "Sentido Giro Facial 2:";
                lb_sentidoGiroFacial2.Visible = false;
                cb_sentidoGiroFacial2.Visible = false;
                mtb_facial2.Enabled = false;
                mtb_facial2.Visible = false;

                btn_salvar.Enabled = false;
                btn_editar.Enabled = false;
                btn_excluir.Enabled = false;
                btn_enviarData.Enabled = false;

                btn_cancelar.Enabled = false;
                btn_cancelar.Visible = false;

                tb_Porta.Enabled = false;
                tb_UsuarioEquip.Enabled = false;
                tb_SenhaEquip.Enabled = false;

                cb_sentidoGiroControladora.Enabled = false;

                btn_configuraOnline.Enabled = false;
                btn_configuraMonitor.Enabled = false;

                btn_ativarOnline.Enabled = false;
                btn_desativarOnline.Enabled = false;

                // Configuração das chekbox do modo de operação
                cb_padrao.Enabled = false;
                cb_ambasControladas.Enabled = false;
                cb_entradaLivre.Enabled = false;
                cb_saidaLivre.Enabled = false;
                cb_ambasLiberadas.Enabled = false;
                btn_enviarModoOperacao.Enabled = false;
                cb_inverteGiro.Enabled = false;

                // Column indexes below follow the column order of the SELECT in carrega_dgv_comum:
                // 0 ID, 1 name, 2 IP, then port, user, password and direction at 3–6, which are
                // hidden.
                carrega_dgv_comum();
                dgv_comum.Columns[0].Width = 50;
                dgv_comum.Columns[1].Width = 150;
                dgv_comum.Columns[2].Width = 100;
                // The custom numeric format groups 12 digits with dots, e.g. a stored 192168001010
                // is shown as 192.168.001.010.
                dgv_comum.Columns[2].DefaultCellStyle.Format = @"000\.000\.000\.000";
                dgv_comum.Columns[3].Width = 50;
                dgv_comum.Columns[4].Width = 60;
                dgv_comum.Columns[5].Width = 60;
                dgv_comum.Columns[3].Visible = false;
                dgv_comum.Columns[4].Visible = false;
                dgv_comum.Columns[5].Visible = false;
                dgv_comum.Columns[6].Visible = false;

                // Single-facial grid: the IPs at indexes 2 (controller) and 4 (facial 1) get the
                // dotted format. Directions, user, password and port at 3 and 5–8 are hidden.
                carrega_dgv_facialControladora();
                dgv_FacialControladora.Columns[0].Width = 50;
                dgv_FacialControladora.Columns[1].Width = 150;
                dgv_FacialControladora.Columns[2].Width = 100;
                dgv_FacialControladora.Columns[2].DefaultCellStyle.Format = @"000\.000\.000\.000";
                dgv_FacialControladora.Columns[3].Visible = false;
                dgv_FacialControladora.Columns[4].Width = 100;
                dgv_FacialControladora.Columns[4].DefaultCellStyle.Format = @"000\.000\.000\.000";
                dgv_FacialControladora.Columns[5].Visible = false;
                dgv_FacialControladora.Columns[6].Visible = false;
                dgv_FacialControladora.Columns[7].Visible = false;
                dgv_FacialControladora.Columns[8].Visible = false;

                // Double-facial grid: IP columns 2, 4 and 6 are formatted, and directions, user,
                // password and port at 3, 5 and 7–10 are hidden.
                carrega_dgv_duplaFacialControladora();
                dgv_duplaFacialControladora.Columns[0].Width = 50;
                dgv_duplaFacialControladora.Columns[1].Width = 150;
                dgv_duplaFacialControladora.Columns[2].Width = 100;
                dgv_duplaFacialControladora.Columns[2].DefaultCellStyle.Format = @"000\.000\.000\.000";
                dgv_duplaFacialControladora.Columns[3].Visible = false;
                dgv_duplaFacialControladora.Columns[4].Width = 100;
                dgv_duplaFacialControladora.Columns[4].DefaultCellStyle.Format = @"000\.000\.000\.000";
                dgv_duplaFacialControladora.Columns[5].Visible = false;
                dgv_duplaFacialControladora.Columns[6].Width = 100;
                dgv_duplaFacialControladora.Columns[6].DefaultCellStyle.Format = @"000\.000\.000\.000";
                dgv_duplaFacialControladora.Columns[7].Visible = false;
                dgv_duplaFacialControladora.Columns[8].Visible = false;
                dgv_duplaFacialControladora.Columns[9].Visible = false;
                dgv_duplaFacialControladora.Columns[10].Visible = false;


                // Model list from tb_modelo. On save, SelectedValue is N_IDMODELO, which picks the
                // switch case in btn_salvar_Click and is written to tb_savemodelo.
                string sql = "SELECT N_IDMODELO, T_NOMEMODELO FROM tb_modelo";

                cb_Modelos.Items.Clear();
                cb_Modelos.DataSource = Banco.RodaScript(sql);
                cb_Modelos.DisplayMember = "T_NOMEMODELO";
                cb_Modelos.ValueMember = "N_IDMODELO";


                // Binding a DataSource selects the first row, so both are reset to -1 to leave the
                // model box empty until the user picks one.
                cb_Modelos.SelectedIndex = -1;
                cb_Modelos.SelectedValue = -1;


                // Defaults for a new device. botoesSalvar clears these fields, so they are
                // prefilled only until the first save, cancel or delete.
                tb_Porta.Text = "80";
                tb_UsuarioEquip.Text = "admin";
                tb_SenhaEquip.Text = "admin";

                // Each IPv4 address of this host overwrites Globais.ipServer, so it ends as the
                // last IPv4 address in the list. It keeps its previous value when there is none.
                var host = Dns.GetHostEntry(Dns.GetHostName());
                foreach (var ip in host.AddressList) {
                    if (ip.AddressFamily == AddressFamily.InterNetwork) {
                        Globais.ipServer = ip.ToString();
                    }
                }
                tb_log.ReadOnly = true;

                // Keeps the log scrolled to the end for any change to its text, not only for
                // changes made through AddLog.
                tb_log.TextChanged += (ev, ex) => {
                    tb_log.SelectionStart = tb_log.Text.Length;
                    tb_log.ScrollToCaret();
                };

                // Fills the three direction boxes that salvaEquipComum and updateEquipComum read.
                CarregarOpcoesSentido();

                // Only the first row of tb_guardaLiberacao is read. On a parse failure or an empty
                // table a message is shown and quantiaEquipamentos stays 0, but the form remains
                // open.
                DataTable dados = Banco.RodaScript("SELECT N_LIBERADOEQUIPAMENTOS FROM tb_guardaLiberacao");
                if(dados.Rows.Count > 0) {
                    if(!int.TryParse(dados.Rows[0]["N_LIBERADOEQUIPAMENTOS"].ToString(), out quantiaEquipamentos)) {
                        MessageBox.Show("Erro ao converter a quantidade de equipamentos para int!");
                        return;
                    }
                }
                else {
                    MessageBox.Show("Erro ao receber quantidades liberadas!");
                }

            }
        }

        /// <summary>
        /// Reloads the plain-equipment grid from tb_equipamento. The column aliases become the
        /// header texts and fix the order that Load relies on for its column indexes.
        /// </summary>
        public void carrega_dgv_comum() {

            dgv_comum.ClearSelection();

            string query = "SELECT N_IDEQUIP as 'ID', T_NOMEEQUIPAMENTO as 'EQUIPAMENTO', N_IPEQUIPAMENTO as 'IP', N_PORTA as 'Porta', T_USUARIO as 'Usuário', T_SENHA as 'Senha', N_SENTIDO as 'Sentido de giro' FROM tb_equipamento";

            dgv_comum.DataSource = Banco.RodaScript(query);

        }
        /// <summary>
        /// Reloads the single-facial grid from tb_facialControladora; its column order matches the
        /// indexes set in Load.
        /// </summary>
        public void carrega_dgv_facialControladora() {

            dgv_FacialControladora.ClearSelection();

            string query = "SELECT N_IDEQUIP as 'ID', T_NOMEEQUIPAMENTO as 'Nome Equip', N_IPCONTROLADORA as 'IP Controladora', N_SENTIDOCONTROLADORA as 'Sentido Controladora', N_IPFACIAL1 as 'IP Facial 1', N_SENTIDOFACIAL1 as 'Sentido Facial 1', T_USUARIO as 'Usuário', T_SENHA as 'Senha', T_PORTA as 'Porta' FROM tb_facialControladora";

            dgv_FacialControladora.DataSource = Banco.RodaScript(query);

        }
        /// <summary>
        /// Reloads the double-facial grid from tb_duplaFacialControladora; its column order matches
        /// the indexes set in Load.
        /// </summary>
        public void carrega_dgv_duplaFacialControladora() {

            dgv_duplaFacialControladora.ClearSelection();

            string query = "SELECT N_IDEQUIP as 'ID', T_NOMEEQUIPAMENTO as 'Nome Equip', N_IPCONTROLADORA as 'IP Controladora', N_SENTIDOCONTROLADORA as 'Sentido Controladora', N_IPFACIAL1 as 'IP Facial 1', N_SENTIDOFACIAL1 as 'Sentido Facial 1', N_IPFACIAL2 as 'IP Facial 2', N_SENTIDOFACIAL2 as 'Sentido Facial 2', T_USUARIO as 'Usuário', T_SENHA as 'Senha', T_PORTA as 'Porta' FROM tb_duplaFacialControladora";

            dgv_duplaFacialControladora.DataSource = Banco.RodaScript(query);

        }

        static string FormatNumber(string ip) {
            string ipSemPonto = ip.Replace(".", "");

            // Verifica se a string tem o comprimento correto
            if (ipSemPonto.Length != 12) {
                throw new ArgumentException("O IP não está no formato correto.");
            }

            // Divide a string em partes de três caracteres cada
            string[] parts = new string[4];
            parts[0] = ipSemPonto.Substring(0, 3);
            parts[1] = ipSemPonto.Substring(3, 3);
            parts[2] = ipSemPonto.Substring(6, 3);
            parts[3] = ipSemPonto.Substring(9, 3);

            // Converte cada parte para inteiro para remover os zeros não significativos
            for (int i = 0; i < parts.Length; i++) {
                // int.Parse drops leading zeros ("001" becomes "1") and throws FormatException for
                // a part with non-digits such as a space.
                parts[i] = int.Parse(parts[i]).ToString();
            }

            // Junta as partes com pontos
            return string.Join(".", parts);
        }

        /// <summary>
        /// Each direction box gets Ambos=1, Entrada=2, Saída=3 with Ambos preselected. The Value is
        /// what the save methods store in N_SENTIDO.
        /// </summary>
        private void CarregarOpcoesSentido() {
            cb_sentidoGiroControladora.Items.Add(new ComboboxItem("Ambos", 1));
            cb_sentidoGiroControladora.Items.Add(new ComboboxItem("Entrada", 2));
            cb_sentidoGiroControladora.Items.Add(new ComboboxItem("Saída", 3));
            cb_sentidoGiroControladora.SelectedIndex = 0;

            cb_sentidoGiroFacial1.Items.Add(new ComboboxItem("Ambos", 1));
            cb_sentidoGiroFacial1.Items.Add(new ComboboxItem("Entrada", 2));
            cb_sentidoGiroFacial1.Items.Add(new ComboboxItem("Saída", 3));
            cb_sentidoGiroFacial1.SelectedIndex = 0;

            cb_sentidoGiroFacial2.Items.Add(new ComboboxItem("Ambos", 1));
            cb_sentidoGiroFacial2.Items.Add(new ComboboxItem("Entrada", 2));
            cb_sentidoGiroFacial2.Items.Add(new ComboboxItem("Saída", 3));
            cb_sentidoGiroFacial2.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns the ComboboxItem value of the selection, or -1 when nothing is selected. Any
        /// other item type in the box makes the cast throw.
        /// </summary>
        private int ObterNumeroSelecionado(ComboBox comboBox) {
            if (comboBox.SelectedItem != null) {
                return ((ComboboxItem)comboBox.SelectedItem).Value;
            }
            return -1; // Ou qualquer valor que indique que nada foi selecionado
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal, e.g. O'Neil becomes
        /// O''Neil; null becomes an empty string.
        /// </summary>
        private static string EscapaSql(string valor) {
            return valor == null ? "" : valor.Replace("'", "''");
        }

        private void btn_salvar_Click(object sender, EventArgs e) {
            // Checks run in order and stop at the first failure with a message and a return, which
            // also skips the grid reload at the end.
            if (tb_nomeEquipamento.Text == "") {
                MessageBox.Show("O nome do equipamento não pode ser nulo!"); return;
            }
            else if (mtb_controladora.Text.Length < 12) {
                MessageBox.Show("Preencha corretamente o número de IP!"); return;
            }
            else if (tb_Porta.Text == "") {
                MessageBox.Show("Preencha o numero da porta!"); return;
            }
            else if (tb_UsuarioEquip.Text == "") {
                MessageBox.Show("Preencha o campo usuário!"); return;
            }
            else if (tb_SenhaEquip.Text == "") {
                MessageBox.Show("Preencha o campo senha!"); return;
            }
            else if (!(cb_Modelos.SelectedItem is DataRowView)) {
                MessageBox.Show("Selecione o modelo do equipamento!"); return;
            }
            else {

                // Rows in all three equipment tables count toward the limit. The check runs for
                // updates as well as inserts, and nothing is written when the total exceeds
                // quantiaEquipamentos.
                DataTable tb_count1 = Banco.RodaScript("SELECT COUNT(*) FROM tb_equipamento");
                DataTable tb_count2 = Banco.RodaScript("SELECT COUNT(*) FROM tb_facialControladora");
                DataTable tb_count3 = Banco.RodaScript("SELECT COUNT(*) FROM tb_duplaFacialControladora");

                // COUNT(*) returns one row even for an empty table, so Rows[0][0] exists.
                int count1 = Convert.ToInt32(tb_count1.Rows[0][0]);
                int count2 = Convert.ToInt32(tb_count2.Rows[0][0]);
                int count3 = Convert.ToInt32(tb_count3.Rows[0][0]);

                if(( count1 +  count2 +  count3) > quantiaEquipamentos ) {
                    MessageBox.Show("O limite máximo de equipamentos cadastrados foi atingido!"); return;
                }

                // Insert or update is chosen by whether tb_ID already exists in tb_equipamento,
                // not by editandoEquip. A new record typed with an existing ID therefore updates
                // that row.
                DataTable db = Banco.RodaScript("SELECT N_IDEQUIP FROM tb_equipamento WHERE N_IDEQUIP = '" + EscapaSql(tb_ID.Text) + "'");


                if (db.Rows.Count > 0) {
                    // A model is selected here: without one the checks above show a message.
                    if (cb_Modelos.SelectedItem is DataRowView dataRowView) {

                        int selectedModelId = Convert.ToInt32(dataRowView["N_IDMODELO"]);

                        // Models 1–9 all update the same tb_equipamento and tb_savemodelo rows.
                        // Any other model id writes nothing and leaves the form in edit mode,
                        // though the grids below still reload.
                        switch (selectedModelId) {
                            case 1:
                                updateEquipComum();
                                botoesSalvar();
                                break;
                            case 2:
                                updateEquipComum();
                                botoesSalvar();
                                break;
                            case 3:
                                updateEquipComum();
                                botoesSalvar();
                                break;
                            case 4:
                                updateEquipComum();
                                botoesSalvar();
                                break;
                            case 5:
                                updateEquipComum();
                                botoesSalvar();
                                break;
                            case 6:
                                updateEquipComum();
                                botoesSalvar();
                                break;
                            case 7:
                                updateEquipComum();
                                botoesSalvar();
                                break;
                            case 8:
                                updateEquipComum();
                                botoesSalvar();
                                break;
                            case 9:
                                updateEquipComum();
                                botoesSalvar();
                                break;
                        }
                    }
                }
                else {
                    if (cb_Modelos.SelectedItem is DataRowView dataRowView) {

                        int selectedModelId = Convert.ToInt32(dataRowView["N_IDMODELO"]);

                        // Same model ids as the update branch, here inserting a new row; an
                        // unlisted id inserts nothing.
                        switch (selectedModelId) {
                            case 1:
                                salvaEquipComum();
                                botoesSalvar(); 
                                break;
                            case 2:
                                salvaEquipComum();
                                botoesSalvar();
                                break;
                            case 3:
                                salvaEquipComum();
                                botoesSalvar();
                                break;
                            case 4:
                                salvaEquipComum();
                                botoesSalvar();
                                break;
                            case 5:
                                salvaEquipComum();
                                botoesSalvar();
                                break;
                            case 6:
                                salvaEquipComum();
                                botoesSalvar();
                                break;
                            case 7:
                                salvaEquipComum();
                                botoesSalvar();
                                break;
                            case 8:
                                salvaEquipComum();
                                botoesSalvar();
                                break;
                            case 9:
                                salvaEquipComum();
                                botoesSalvar();
                                break;
                        }
                    }
                }
            }

            // Reached only after the validations and the limit check pass, refreshing all three
            // grids with what was written.
            carrega_dgv_comum();
            carrega_dgv_facialControladora();
            carrega_dgv_duplaFacialControladora();
        }

        /// <summary>
        /// Runs after a successful insert or update, and without the message from Cancelar and
        /// Excluir. It resets the form to the idle state, with only "novo" enabled and the grids
        /// re-enabled. editandoEquip returns to 0.
        /// </summary>
        private void botoesSalvar(bool mostraMensagem = true) {
            tb_nomeEquipamento.Enabled = false;
            tb_ID.Enabled = false;
            cb_Modelos.Enabled = false;

            btn_salvar.Enabled = false;
            btn_excluir.Enabled = false;
            btn_enviarData.Enabled = false;

            tb_Porta.Enabled = false;
            tb_UsuarioEquip.Enabled = false;
            tb_SenhaEquip.Enabled = false;

            btn_cancelar.Enabled = false;

            cb_sentidoGiroControladora.Enabled = false;
            cb_padrao.Enabled = false;
            cb_ambasControladas.Enabled = false;
            cb_entradaLivre.Enabled = false;
            cb_saidaLivre.Enabled = false;
            cb_ambasLiberadas.Enabled = false;
            btn_enviarModoOperacao.Enabled = false;
            cb_inverteGiro.Enabled = false;

            btn_novo.Enabled = true;
            btn_editar.Enabled = false;
            btn_cancelar.Visible = false;
            btn_cancelar.Enabled = false;

            tb_nomeEquipamento.Text = "";
            tb_ID.Text = "";
            tb_Porta.Text = "";
            mtb_controladora.Text = "";
            mtb_facial1.Text = "";
            mtb_facial2.Text = "";
            tb_SenhaEquip.Text = "";
            tb_UsuarioEquip.Text = "";
            editandoEquip = 0;
            // With no model selected, the next Salvar fails the model check until a model is
            // picked again.
            cb_Modelos.SelectedItem = null;
            ativaCampos();

            btn_configuraOnline.Enabled = false;
            btn_configuraMonitor.Enabled = false;

            btn_ativarOnline.Enabled = false;
            btn_desativarOnline.Enabled = false;

            // The grids come back here because habilitaEdicao disables them while a record is
            // open.
            dgv_comum.Enabled = true;
            dgv_FacialControladora.Enabled = true;
            dgv_duplaFacialControladora.Enabled = true;

            if (mostraMensagem) {
                MessageBox.Show("Salvo com sucesso");
            }
        }

        private void btn_novo_Click(object sender, EventArgs e) {
            // Only a new record makes the ID editable; Editar leaves tb_ID locked.
            editandoEquip = 2;
            tb_ID.Enabled = true;
            habilitaEdicao();
        }

        private void btn_editar_Click(object sender, EventArgs e) {
            editandoEquip = 1;
            // Excluir is enabled only in edit mode, and botoesSalvar disables it again.
            btn_excluir.Enabled = true;
            habilitaEdicao();
        }

        private void habilitaEdicao() {
            tb_nomeEquipamento.Enabled = true;
            cb_Modelos.Enabled = true;
            tb_Porta.Enabled = true;
            tb_UsuarioEquip.Enabled = true;
            tb_SenhaEquip.Enabled = true;

            btn_novo.Enabled = false;
            btn_editar.Enabled = false;
            btn_salvar.Enabled = true;
            btn_cancelar.Visible = true;
            btn_cancelar.Enabled = true;

            // Disabling the grids keeps the selected record from changing while its fields are
            // being edited.
            dgv_comum.Enabled = false;
            dgv_FacialControladora.Enabled = false;
            dgv_duplaFacialControladora.Enabled = false;
            ativaCampos();
        }

        private void btn_cancelar_Click(object sender, EventArgs e) {
            // Resets without the success message and writes nothing, so the grids are not
            // reloaded.
            botoesSalvar(false);
        }

        private void btn_Fechar_Click(object sender, EventArgs e) {
            Close();
        }

        private void btn_excluir_Click(object sender, EventArgs e) {
            // Globais.nomeCampo and Globais.nomeForm are set before the modal confirmation dialog,
            // and Globais.confirmaDecisao is read after it closes.
            Globais.nomeCampo = "excluir";
            Globais.nomeForm = "o equipamento";
            new F_ConfirmaDecisao().ShowDialog();

            if (Globais.confirmaDecisao) {
                // One command runs both DELETE statements with the same @id parameter, removing
                // the tb_equipamento row and its tb_savemodelo entry. Rows in the facial tables
                // are not touched. The connection and command are disposed when the using blocks
                // end.
                using (SQLiteConnection con = Banco.ConexaoBanco())
                using (SQLiteCommand cmd = new SQLiteCommand("DELETE FROM tb_equipamento WHERE N_IDEQUIP = @id; DELETE FROM tb_savemodelo WHERE N_IDEQUIPAMENTO = @id", con)) {
                    cmd.Parameters.AddWithValue("@id", tb_ID.Text);
                    cmd.ExecuteNonQuery();
                }
                carrega_dgv_comum();
                carrega_dgv_facialControladora();
                carrega_dgv_duplaFacialControladora();
                // Reset after reloading, with its own message suppressed so only the deletion
                // message appears.
                botoesSalvar(false);
                MessageBox.Show("Exclusão realizada com sucesso!");
            }
            // Cleared on both paths so the next confirmation starts from false.
            Globais.confirmaDecisao = false;
        }
        private void salvaEquipComum() {
            // This cast requires cb_sentidoGiroControladora to hold ComboboxItem entries.
            // CarregarOpcoesSentido fills them and selects index 0, so SelectedItem is not null
            // after Load.
            int sentidoGiro = ((ComboboxItem)cb_sentidoGiroControladora.SelectedItem).Value;

            // N_INVERTEGIRO is inserted as 2 every time. The direction value is quoted as text,
            // while the model id from SelectedValue goes in unquoted.
            Banco.RodaScript($"INSERT INTO tb_equipamento (N_IDEQUIP, T_NOMEEQUIPAMENTO, N_IPEQUIPAMENTO, N_PORTA, T_USUARIO, T_SENHA, N_SENTIDO, N_INVERTEGIRO) VALUES ('{EscapaSql(tb_ID.Text)}', '{EscapaSql(tb_nomeEquipamento.Text)}', '{EscapaSql(mtb_controladora.Text)}', '{EscapaSql(tb_Porta.Text)}', '{EscapaSql(tb_UsuarioEquip.Text)}', '{EscapaSql(tb_SenhaEquip.Text)}', '{sentidoGiro}', 2) ");
            // Pairs the equipment ID with its model. updateEquipComum depends on this row, as its
            // UPDATE changes nothing without it.
            Banco.RodaScript($"INSERT INTO tb_savemodelo (N_IDEQUIPAMENTO, N_SIDMODELO) VALUES ('{EscapaSql(tb_ID.Text)}', {cb_Modelos.SelectedValue})");

        }
        private void updateEquipComum() {
            // Same cast as in salvaEquipComum. This update changes every editable field but leaves
            // N_INVERTEGIRO as stored, and matches rows by tb_ID.
            int sentidoGiro = ((ComboboxItem)cb_sentidoGiroControladora.SelectedItem).Value;

            Banco.RodaScript($"UPDATE tb_equipamento SET T_NOMEEQUIPAMENTO = '{EscapaSql(tb_nomeEquipamento.Text)}', N_IPEQUIPAMENTO = '{EscapaSql(mtb_controladora.Text)}', N_PORTA = '{EscapaSql(tb_Porta.Text)}', T_USUARIO = '{EscapaSql(tb_UsuarioEquip.Text)}', T_SENHA = '{EscapaSql(tb_SenhaEquip.Text)}', N_SENTIDO = '{sentidoGiro}' WHERE N_IDEQUIP = '{EscapaSql(tb_ID.Text)}'");
            Banco.RodaScript($"UPDATE tb_savemodelo SET N_SIDMODELO = {cb_Modelos.SelectedValue} WHERE N_IDEQUIPAMENTO = '{EscapaSql(tb_ID.Text)}'");
        }
    }
}
