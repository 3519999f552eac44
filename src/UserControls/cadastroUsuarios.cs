/*
 * A WinForms user control for registering and looking up people stored in tb_funcionarios with
 * N_TIPO = 1. On load it locks every edit control, fills the lookup combo boxes and the equipment
 * grid from the database through Banco.RodaScript, and loads all matching rows into the search
 * grid, where only ID, name and CPF stay visible. Typing in the search box re-queries by name or
 * CPF, depending on the "Buscar por" combo. Each reload of the grid also refreshes the total label
 * through contaAlunos.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace SelsaRia.UserControls
{
    public partial class cadastroUsuarios : UserControl
    {
        string urlDevice;
        string session;
        private IContainer components;
        private Panel panel1;
        private Button btn_cancelar;
        private Button btn_excluir;
        private Button btn_editar;
        private Button btn_salvar;
        private Button btn_novo;
        private Guna.UI2.WinForms.Guna2TabControl guna2TabControl1;
        private TabPage tp_cadastroUsuario;
        private TabPage tp_adicionais;
        private TabPage tp_manutencao;
        private ComboBox cb_horario;
        private Label label3;
        private ComboBox cb_empresa;
        private Label label2;
        private TextBox tb_senha;
        private Label label21;
        private Button btn_cadastroEquip;
        private Button btn_gerarQrCode;
        private Button btn_enviaFoto;
        private Label label1;
        private Button btn_AddFoto;
        private MaskedTextBox CPF;
        private Label label17;
        private Label label9;
        public PictureBox pb_Foto;
        private DateTimePicker dtp_nascimento;
        private Label label8;
        private TextBox nomeCompleto;
        private Label label4;
        private TextBox tb_id;
        private ComboBox cb_regraDeAcesso;
        private Label label5;
        private ComboBox cb_funcao;
        private Label label6;
        private ComboBox cb_departamento;
        private Label label7;
        private Label label10;
        private TextBox Cidade;
        private MaskedTextBox Celular;
        private Label label13;
        private TextBox Complemento;
        private Label label11;
        private Label label12;
        private MaskedTextBox Telefone;
        private TextBox Endereço;
        private MaskedTextBox Cep;
        private Label label15;
        private Label label16;
        private Button btn_enviarTodos;
        private Label label19;
        private TextBox tb_nomeEnvio;
        private Label label20;
        private TextBox tb_idEnvio;
        private RichTextBox tb_logEnvio;
        private Label label18;
        private DataGridView dataGridView2;
        private DataGridViewCheckBoxColumn CheckBox;
        private Button btn_enviarAluno;
        private Button btn_limparBusca;
        private ComboBox cb_BuscaPor;
        private Label label22;
        private TextBox tb_buscarUsuario;
        private DataGridView dgv_buscaUsuario;
        private ComboBox cb_grupo;
        private Label label14;
        private Button btn_cadastroMesa;
        private System.Windows.Forms.CheckBox cb_ativo;
        private Label lb_total;
        private Button btn_buscarNoPC;
        private Label label24;
        private TextBox tb_observacao;
        private System.Windows.Forms.CheckBox cb_validade;
        private DateTimePicker dtp_validade;
        private Label lb_creditoDisponivel;
        private Button btn_salvarCreditos;
        private Button btn_renovarCreditos;
        private Label lb_renovacao;
        private DateTimePicker dtp_renovacaoCreditos;
        private ComboBox cb_diaMes;
        private TextBox tb_creditos;
        private System.Windows.Forms.CheckBox cb_creditos;
        private Button btn_geraRelatorioCadastros;
        /// <summary>
        /// Built from the process working directory rather than the executable's folder, so the
        /// path changes if the app is started from elsewhere. The trailing backslash lets a file
        /// name be appended directly.
        /// </summary>
        string salvaFoto = Path.Combine(Environment.CurrentDirectory, @"DADOS\WEBCAM\");
        string recebeID = "";
        string recebeNome = "";
        string recebeCPF = "";
        string recebeSenha = "";
        string recebeHash = "";
        string recebeSalt = "";
        string ativo = "";
        string validadeAtiva = "";
        string creditoAtivo = "";
        public cadastroUsuarios()
        {
            InitializeComponent();
        }
        private void cadastroUsuarios_Load(object sender, EventArgs e)
        {
            // The control opens in view-only mode: only the "novo" button is enabled, every field
            // is read-only or disabled, and the credit-renewal controls are hidden until later
            // code turns them back on.
            Globais.editandoUsuario = false;
            btn_novo.Enabled = true;
            btn_salvar.Enabled = false;
            btn_editar.Enabled = false;
            btn_excluir.Enabled = false;
            btn_cancelar.Enabled = false;
            cb_ativo.Enabled = false;
            nomeCompleto.ReadOnly = true;
            CPF.ReadOnly = true;
            dtp_nascimento.Enabled = false;
            tb_id.ReadOnly = true;
            tb_senha.ReadOnly = true;
            cb_empresa.Enabled = false;
            cb_horario.Enabled = false;
            cb_departamento.Enabled = false;
            cb_regraDeAcesso.Enabled = false;
            cb_funcao.Enabled = false;
            cb_grupo.Enabled = false;
            tb_observacao.Enabled = false;
            btn_AddFoto.Enabled = false;
            btn_buscarNoPC.Enabled = false;
            btn_enviaFoto.Enabled = false;
            btn_cadastroEquip.Enabled = false;
            btn_cadastroMesa.Enabled = false;
            btn_gerarQrCode.Enabled = false;
            Telefone.ReadOnly = true;
            Celular.ReadOnly = true;
            Endereço.ReadOnly = true;
            Complemento.ReadOnly = true;
            Cep.ReadOnly = true;
            Cidade.ReadOnly = true;
            btn_enviarAluno.Enabled = false;
            cb_creditos.Enabled = false;
            tb_creditos.Enabled = false;
            cb_diaMes.Enabled = false;
            dtp_renovacaoCreditos.Enabled = false;
            lb_renovacao.Enabled = false;
            btn_renovarCreditos.Enabled = false;
            btn_salvarCreditos.Enabled = false;
            cb_validade.Enabled = false;
            dtp_validade.Enabled = false;
            lb_renovacao.Visible = false;
            dtp_renovacaoCreditos.Visible = false;
            btn_renovarCreditos.Visible = false;
            btn_salvarCreditos.Visible = false;
            // Adds the blank, per-day and per-month entries to cb_diaMes. Index 0, the blank with
            // value -1, starts selected.
            carregaPorDiaMes();
            // This must run before the column setup below, because the grid's 27 columns exist
            // only after this query's DataTable is bound. Indexing Columns[n] on an empty grid
            // would throw ArgumentOutOfRangeException.
            buscaUsuarios();
          
            //BUSCA DE USUÁRIOS
            dgv_buscaUsuario.Columns[0].Width = 100;
            dgv_buscaUsuario.Columns[1].Width = 400;
            dgv_buscaUsuario.Columns[2].Width = 150;
            dgv_buscaUsuario.Columns[3].Width = 100;
            dgv_buscaUsuario.Columns[3].Visible = false;
            dgv_buscaUsuario.Columns[4].Width = 100;
            dgv_buscaUsuario.Columns[4].Visible = false;
            dgv_buscaUsuario.Columns[5].Width = 100;
            dgv_buscaUsuario.Columns[5].Visible = false;
            dgv_buscaUsuario.Columns[6].Width = 100;
            dgv_buscaUsuario.Columns[6].Visible = false;
            dgv_buscaUsuario.Columns[7].Width = 100;
            dgv_buscaUsuario.Columns[7].Visible = false;
            dgv_buscaUsuario.Columns[8].Width = 100;
            dgv_buscaUsuario.Columns[8].Visible = false;
            dgv_buscaUsuario.Columns[9].Width = 100;
            dgv_buscaUsuario.Columns[9].Visible = false;
            dgv_buscaUsuario.Columns[10].Width = 100;
            dgv_buscaUsuario.Columns[10].Visible = false;
            dgv_buscaUsuario.Columns[11].Width = 150;
            dgv_buscaUsuario.Columns[11].Visible = false;
            dgv_buscaUsuario.Columns[12].Width = 100;
            dgv_buscaUsuario.Columns[12].Visible = false;
            dgv_buscaUsuario.Columns[13].Width = 100;
            dgv_buscaUsuario.Columns[13].Visible = false;
            dgv_buscaUsuario.Columns[14].Width = 200;
            dgv_buscaUsuario.Columns[14].Visible = false;
            dgv_buscaUsuario.Columns[15].Width = 50;
            dgv_buscaUsuario.Columns[15].Visible = false;
            dgv_buscaUsuario.Columns[16].Width = 50;
            dgv_buscaUsuario.Columns[16].Visible = false;
            dgv_buscaUsuario.Columns[17].Width = 50;
            dgv_buscaUsuario.Columns[17].Visible = false;
            dgv_buscaUsuario.Columns[18].Width = 50;
            dgv_buscaUsuario.Columns[18].Visible = false;
            dgv_buscaUsuario.Columns[19].Visible = false;
            dgv_buscaUsuario.Columns[20].Visible = false;
            dgv_buscaUsuario.Columns[21].Visible = false;
            dgv_buscaUsuario.Columns[22].Visible = false;
            dgv_buscaUsuario.Columns[23].Visible = false;
            dgv_buscaUsuario.Columns[24].Visible = false;
            dgv_buscaUsuario.Columns[25].Visible = false;
            dgv_buscaUsuario.Columns[26].Visible = false;

            string comboBoxEmpresaSQL = $"SELECT N_IDEMPRESA, T_RAZAO FROM tb_empresa";
            DataTable dataTableEmpresa = new DataTable();
            dataTableEmpresa = Banco.RodaScript(comboBoxEmpresaSQL);
            if (dataTableEmpresa.Rows.Count > 0)
            {
                // Binding a DataSource selects the first row by default, so SelectedIndex is reset
                // to -1 afterwards, leaving no company chosen until the user picks one.
                cb_empresa.DataSource = dataTableEmpresa;
                cb_empresa.ValueMember = "N_IDEMPRESA";
                cb_empresa.DisplayMember = "T_RAZAO";
                cb_empresa.SelectedIndex = -1;
            }
            else
            {
                // Of the six lookup tables loaded here, only the company table warns the user when
                // it is empty. Empty horário, departamento, função, grupo or regra tables just
                // leave their combo unbound.
                MessageBox.Show("Não foi possivel encontrar empresas cadastradas!");
            }

            string comboBoxHorarioSQL = $"SELECT N_IDHORARIO, T_NOMEHORARIO FROM tb_horario";
            DataTable dataTableHorario = new DataTable();
            dataTableHorario = Banco.RodaScript(comboBoxHorarioSQL);
            if (dataTableHorario.Rows.Count > 0)
            {
                cb_horario.DataSource = dataTableHorario;
                cb_horario.ValueMember = "N_IDHORARIO";
                cb_horario.DisplayMember = "T_NOMEHORARIO";
                cb_horario.SelectedIndex = -1;
            }            
            string comboBoxDepartamentoSQL = $"SELECT N_IDDEPARTAMENTO, T_NOMEDEPARTAMENTO FROM tb_departamento";
            DataTable dataTableDepartamento = new DataTable();
            dataTableDepartamento = Banco.RodaScript(comboBoxDepartamentoSQL);
            if (dataTableDepartamento.Rows.Count > 0)
            {
                cb_departamento.DataSource = dataTableDepartamento;
                cb_departamento.ValueMember = "N_IDDEPARTAMENTO";
                cb_departamento.DisplayMember = "T_NOMEDEPARTAMENTO";
                cb_departamento.SelectedIndex = -1;
            }
            string comboBoxFuncaoSQL = $"SELECT N_IDFUNCAO, T_NOMEFUNCAO FROM tb_funcao";
            DataTable dataTableFuncao = new DataTable();
            dataTableFuncao = Banco.RodaScript(comboBoxFuncaoSQL);
            if (dataTableFuncao.Rows.Count > 0)
            {
                cb_funcao.DataSource = dataTableFuncao;
                cb_funcao.ValueMember = "N_IDFUNCAO";
                cb_funcao.DisplayMember = "T_NOMEFUNCAO";
                cb_funcao.SelectedIndex = -1;
            }
            string comboBoxGrupoSQL = $"SELECT N_IDGRUPO, T_NOMEGRUPO FROM tb_grupo";
            DataTable dataTableGrupo = new DataTable();
            dataTableGrupo = Banco.RodaScript(comboBoxGrupoSQL);
            if (dataTableGrupo.Rows.Count > 0)
            {
                cb_grupo.DataSource = dataTableGrupo;
                cb_grupo.ValueMember = "N_IDGRUPO";
                cb_grupo.DisplayMember = "T_NOMEGRUPO";
                cb_grupo.SelectedIndex = -1;
            }
            string comboBoxRegraDeAcessoSQL = $"SELECT N_IDREGRADEACESSO, T_NOMEREGRADEACESSO FROM tb_regrasDeAcesso";
            DataTable dataTableRegraDeAcesso = new DataTable();
            dataTableRegraDeAcesso = Banco.RodaScript(comboBoxRegraDeAcessoSQL);
            if (dataTableRegraDeAcesso.Rows.Count > 0)
            {
                cb_regraDeAcesso.DataSource = dataTableRegraDeAcesso;
                cb_regraDeAcesso.ValueMember = "N_IDREGRADEACESSO";
                cb_regraDeAcesso.DisplayMember = "T_NOMEREGRADEACESSO";
                cb_regraDeAcesso.SelectedIndex = -1;
            }
            // aba de controle de envio
            tb_logEnvio.ReadOnly = true;
            // Moving the caret to the end and scrolling keeps the newest appended log text in
            // view.
            tb_logEnvio.TextChanged += (s, f) =>
            {
                tb_logEnvio.SelectionStart = tb_logEnvio.Text.Length;
                tb_logEnvio.ScrollToCaret();
            };
            dataGridView2.ClearSelection();
            string buscaSQL = "SELECT N_IDEQUIP as 'ID', T_NOMEEQUIPAMENTO as 'EQUIPAMENTO', N_IPEQUIPAMENTO as 'IP' FROM tb_equipamento";
            dataGridView2.DataSource = Banco.RodaScript(buscaSQL);
            // The escaped dots are literal, so a numeric value is zero-padded into four dotted
            // triplets. For example, 192168001010 displays as 192.168.001.010.
            dataGridView2.Columns[3].DefaultCellStyle.Format = "000\\.000\\.000\\.000";
            dataGridView2.Columns[0].Width = 45;
            dataGridView2.Columns[1].Width = 55;
            // Adds Nome (value 1) and CPF (value 2). tb_buscarUsuario_TextChanged depends on these
            // values to pick the search column.
            CarregarOpcoesBusca();
            contaAlunos();
        }
        /// <summary>
        /// COUNT(*) always returns exactly one row, so Rows[0][0] is safe. The count covers every
        /// N_TIPO = 1 row regardless of the current search filter, so the total does not shrink as
        /// the grid narrows.
        /// </summary>
        private void contaAlunos()
        {
            // SQLite returns COUNT as a 64-bit integer; Convert.ToInt32 narrows it for display.
            int totalAlunos = Convert.ToInt32(Banco.RodaScript("SELECT COUNT(*) FROM tb_funcionarios WHERE N_TIPO = 1").Rows[0][0]);
            lb_total.Text = "Total: " + totalAlunos;
        }
        private void CarregarOpcoesBusca()
        {
            cb_BuscaPor.Items.Add(new ComboboxItem("Nome", 1));
            cb_BuscaPor.Items.Add(new ComboboxItem("CPF", 2));
            cb_BuscaPor.SelectedIndex = 0;
        }
        private void carregaPorDiaMes()
        {
            // The blank item with value -1 stands for "no mode chosen", distinct from 0 (per day)
            // and 1 (per month).
            cb_diaMes.Items.Add(new ComboboxItem("", -1));
            cb_diaMes.Items.Add(new ComboboxItem("Por Dia", 0));
            cb_diaMes.Items.Add(new ComboboxItem("Por Mês", 1));
            cb_diaMes.SelectedIndex = 0;
        }
        private void tb_buscarUsuario_TextChanged(object sender, EventArgs e)
        {
            // The item is null when nothing is selected in cb_BuscaPor; the search is then skipped
            // and the grid keeps its previous contents.
            ComboboxItem selectedItem = (ComboboxItem)cb_BuscaPor.SelectedItem;
            if (selectedItem != null)
            {
                // Value 1 searches by name; any other value, in practice 2, searches by CPF. The
                // column name comes from this fixed pair, never from user text, so only searchText
                // needs escaping.
                string selectedField = selectedItem.Value == 1 ? "T_NOMECOMPLETO" : "T_CPF";
                // Doubling single quotes keeps the typed text inside the SQL string literal. For
                // example, O'Brien becomes O''Brien, and the WHERE clause matches the literal
                // name.
                string searchText = tb_buscarUsuario.Text.Replace("'", "''");
                // The % wildcards on both sides match the text anywhere in the field. An empty
                // search box gives LIKE '%%', which matches every row whose field is not NULL;
                // rows with a NULL name or CPF are left out even then.
                string buscaSQL = $"SELECT N_IDFUNCIONARIO as 'ID', T_NOMECOMPLETO as 'Nome completo', T_CPF as 'CPF', N_IDEMPRESA as 'ID empresa', N_SENHADEACESSO as 'Senha de acesso', N_IDHORARIO as 'ID horário', N_IDREGRADEACESSO as 'ID regra de acesso', N_IDDEPARTAMENTO as 'ID departamento', N_IDFUNCAO as 'ID função', T_CELULAR as 'Celular', T_TELEFONE as 'Telefone', T_ENDERECO as 'Endereço', T_COMPLEMENTO as 'Complemento', N_CEP as 'CEP', T_CIDADE as 'Cidade', N_TIPO as 'Tipo de usuário', T_NASCIMENTO as 'Data Nascimento', N_IDGRUPO as 'Grupo', N_ATIVO as 'Ativo / Desativado', T_OBSERVACAO as 'Observação', N_DIAMES as 'Por dia ou mes', T_DATARENOVACAOCREDITO as 'Data de renovação', N_CREDITODISPONIVEL as 'Crédito disponivel', N_VALIDADEATIVA as 'Validade ativa', T_DATAVALIDADE as 'Data validade', N_CREDITOATIVO as 'Crédito ativo', N_CREDITO as 'Créditos' FROM tb_funcionarios WHERE {selectedField} LIKE '%{searchText}%' AND N_TIPO = 1";
                dgv_buscaUsuario.DataSource = Banco.RodaScript(buscaSQL);
                contaAlunos();
            }
        }

        private void btn_limparBusca_Click_1(object sender, EventArgs e)
        {
            // Clearing the text raises TextChanged when the box was not already empty, which
            // itself reloads the grid. The explicit query below then reloads the unfiltered list a
            // second time, including rows with NULL name or CPF that the LIKE filter would drop.
            tb_buscarUsuario.Text = "";
            dgv_buscaUsuario.ClearSelection();
            string buscaSQL = "SELECT N_IDFUNCIONARIO as 'ID', T_NOMECOMPLETO as 'Nome completo', T_CPF as 'CPF', N_IDEMPRESA as 'ID empresa', N_SENHADEACESSO as 'Senha de acesso', N_IDHORARIO as 'ID horário', N_IDREGRADEACESSO as 'ID regra de acesso', N_IDDEPARTAMENTO as 'ID departamento', N_IDFUNCAO as 'ID função', T_CELULAR as 'Celular', T_TELEFONE as 'Telefone', T_ENDERECO as 'Endereço', T_COMPLEMENTO as 'Complemento', N_CEP as 'CEP', T_CIDADE as 'Cidade', N_TIPO as 'Tipo de usuário', T_NASCIMENTO as 'Data Nascimento', N_IDGRUPO as 'Grupo', N_ATIVO as 'Ativo / Desativado', T_OBSERVACAO as 'Observação', N_DIAMES as 'Por dia ou mes', T_DATARENOVACAOCREDITO as 'Data de renovação', N_CREDITODISPONIVEL as 'Crédito disponivel', N_VALIDADEATIVA as 'Validade ativa', T_DATAVALIDADE as 'Data validade', N_CREDITOATIVO as 'Crédito ativo', N_CREDITO as 'Créditos' FROM tb_funcionarios WHERE N_TIPO = 1";
            dgv_buscaUsuario.DataSource = Banco.RodaScript(buscaSQL);
            contaAlunos();
        }
        /// <summary>
        /// Loads every N_TIPO = 1 row with the same 27-column projection used by the search and
        /// clear handlers. cadastroUsuarios_Load relies on this column order when sizing and hiding
        /// columns.
        /// </summary>
        private void buscaUsuarios()
        {
            // ClearSelection runs before the new DataSource is bound. Binding may select a row
            // again, so the grid is not guaranteed to end with nothing selected.
            dgv_buscaUsuario.ClearSelection();
            string buscaSQL = "SELECT N_IDFUNCIONARIO as 'ID', T_NOMECOMPLETO as 'Nome completo', T_CPF as 'CPF', N_IDEMPRESA as 'ID empresa', N_SENHADEACESSO as 'Senha de acesso', N_IDHORARIO as 'ID horário', N_IDREGRADEACESSO as 'ID regra de acesso', N_IDDEPARTAMENTO as 'ID departamento', N_IDFUNCAO as 'ID função', T_CELULAR as 'Celular', T_TELEFONE as 'Telefone', T_ENDERECO as 'Endereço', T_COMPLEMENTO as 'Complemento', N_CEP as 'CEP', T_CIDADE as 'Cidade', N_TIPO as 'Tipo de usuário', T_NASCIMENTO as 'Data Nascimento', N_IDGRUPO as 'Grupo', N_ATIVO as 'Ativo / Desativado', T_OBSERVACAO as 'Observação', N_DIAMES as 'Por dia ou mes', T_DATARENOVACAOCREDITO as 'Data de renovação', N_CREDITODISPONIVEL as 'Crédito disponivel', N_VALIDADEATIVA as 'Validade ativa', T_DATAVALIDADE as 'Data validade', N_CREDITOATIVO as 'Crédito ativo', N_CREDITO as 'Créditos' FROM tb_funcionarios WHERE N_TIPO = 1";
            dgv_buscaUsuario.DataSource = Banco.RodaScript(buscaSQL);
            contaAlunos();
        }
    }
}
