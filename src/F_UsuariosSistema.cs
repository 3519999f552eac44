/*
 * A Windows Forms screen that lists system users in a grid and creates, edits and deletes them
 * through Banco.RodaScript. Loading fills the grid and the access-level combo box. Double-clicking
 * a row copies that user's ID, name, level, stored password and permission flags into the editing
 * controls. Saving matches the user by name to choose between UPDATE and INSERT, writes the
 * thirteen permission flags as 1 or 2, and upserts the tb_savenivel row that links the user to the
 * chosen level. After each save or delete the grid is reloaded with the same listing query.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SelsaRia;

public class F_UsuariosSistema : Form
{
    /// <summary>
    /// Designer container released in Dispose; it stays null here because InitializeComponent adds
    /// nothing to it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private Label label1;
    private TextBox Usuario;
    private Label label2;
    private TextBox Senha;
    private Label label3;
    private TextBox ConfirmarSenha;
    private ComboBox Nivel;
    private Label label4;
    private Button btn_salvar;
    private Button btn_cancelar;
    private Button btn_excluir;
    private Label label5;
    /// <summary>
    /// Disabled box filled only by the grid double-click and read by the delete handler as the
    /// target user id.
    /// </summary>
    private TextBox ID;
    private Panel panel1;
    private Panel panel2;
    private Panel panel3;
    private Panel panel4;
    private Panel panel5;
    private DataGridView dataGridView1;
    private TabControl tab_permissoes;
    private TabPage tabPage4;
    private CheckBox cb_liberacaoGiro;
    private CheckBox cb_horarios;
    private CheckBox cb_equipamentos;
    private CheckBox cb_usuariosSistema;
    private CheckBox cb_regraAcesso;
    private CheckBox cb_relatorioAcessos;
    private CheckBox cb_cadastroUsuarios;
    private CheckBox cb_empresa;
    private CheckBox cb_cadastroVisitantes;
    private CheckBox cb_configuracoesGerais;
    private CheckBox cb_grupo;
    private CheckBox cb_funcao;
    private CheckBox cb_departamento;

    public F_UsuariosSistema()
    {
        InitializeComponent();
        // Runs after InitializeComponent, so this title replaces the plain one the designer sets
        // and appends Globais.versao.
        this.Text = "Usuários do Sistema - Jallevo Block Date " + Globais.versao;
    }

    private void F_UsuariosSistema_Load(object sender, EventArgs e)
    {
        // The column order ID, Nome, Acesso, Senha matters because the width settings below and
        // the double-click handler read these cells by index 0 to 3.
        string query = "SELECT N_IDUSUARIO as 'ID', T_NOMEUSUARIO as 'Nome', T_NOMENIVEL as 'Acesso', T_SENHAUSUARIO as 'Senha' FROM tb_usuarios JOIN tb_nivel ON N_IDUSUARIO=N_SUSUARIO JOIN tb_savenivel ON N_SNIVEL=N_IDNIVELACESSO";
        dataGridView1.DataSource = Banco.RodaScript(query);
        
        dataGridView1.Columns[0].Width = 50;
        dataGridView1.Columns[1].Width = 120;
        dataGridView1.Columns[2].Width = 70;
        // The stored password column stays in the grid's data so a double-click can load it, but
        // it is not shown.
        dataGridView1.Columns[3].Visible = false;

        string queryNivel = "SELECT N_IDNIVELACESSO, T_NOMENIVEL FROM tb_nivel ORDER BY N_IDNIVELACESSO";
        Nivel.Items.Clear();
        // With ValueMember set to N_IDNIVELACESSO, SelectedValue yields the level id that the save
        // handler writes into tb_savenivel.
        Nivel.DataSource = Banco.RodaScript(queryNivel);
        Nivel.DisplayMember = "T_NOMENIVEL";
        Nivel.ValueMember = "N_IDNIVELACESSO";

        // Delete stays off until a row is double-clicked. The delete handler turns it off again.
        btn_excluir.Enabled = false;
    }

    private void btn_salvar_Click(object sender, EventArgs e)
    {
        // Each flag is stored as 1 when checked and 2 when not, and the double-click handler reads
        // only 1 as checked.
        int cadastroUsuarios = cb_cadastroUsuarios.Checked ? 1 : 2;
        int liberacaoGiro = cb_liberacaoGiro.Checked ? 1 : 2;
        int relatorioAcessos = cb_relatorioAcessos.Checked ? 1 : 2;
        int cadastroVisitantes = cb_cadastroVisitantes.Checked ? 1 : 2;
        int departamento = cb_departamento.Checked ? 1 : 2;
        int funcao = cb_funcao.Checked ? 1 : 2;
        int grupos = cb_grupo.Checked ? 1 : 2;
        int horarios = cb_horarios.Checked ? 1 : 2;
        int regraAcesso = cb_regraAcesso.Checked ? 1 : 2;
        int equipamentos = cb_equipamentos.Checked ? 1 : 2;
        int configGerais = cb_configuracoesGerais.Checked ? 1 : 2;
        int empresa = cb_empresa.Checked ? 1 : 2;
        int usuariosSistema = cb_usuariosSistema.Checked ? 1 : 2;

        // Only name and password are required here. The confirmation box is checked next, and a
        // mismatch there leaves every field as typed.
        if (Senha.Text == "" || Usuario.Text == "") {
            MessageBox.Show("Preencha todos os campos!");
            return;
        }
        
        if (Senha.Text.Equals(ConfirmarSenha.Text))
        {
            // The existing user is found by name, not by the ID box. A loaded user whose name was
            // edited therefore goes to the insert branch. Quotes are doubled, so a name such as
            // O'NEIL stays inside the literal.
            DataTable query = Banco.RodaScript("SELECT N_IDUSUARIO, T_SENHAUSUARIO FROM tb_usuarios WHERE T_NOMEUSUARIO = '" + Usuario.Text.Replace("'", "''") + "'");
            int idUsuario;
            
            if (query.Rows.Count > 0)
            {
                idUsuario = Convert.ToInt32(query.Rows[0]["N_IDUSUARIO"]);
                // A senha lida de volta no duplo clique é a guardada: fica como está.
                string senhaGuardada = query.Rows[0]["T_SENHAUSUARIO"].ToString();
                // If the password box still holds the stored value loaded by a double-click, it is
                // written back unchanged. Otherwise the typed text goes through Globais.HashSenha.
                // For example, typing "abc" stores HashSenha("abc").
                Banco.RodaScript($"UPDATE tb_usuarios SET T_SENHAUSUARIO = '{(Senha.Text == senhaGuardada ? senhaGuardada : Globais.HashSenha(Senha.Text)).Replace("'", "''")}' WHERE N_IDUSUARIO = {idUsuario}");
                
                Banco.RodaScript($@"UPDATE tb_permissaoUsuarios SET 
                            P_USUARIOS = {cadastroUsuarios},
                            P_LIBERARACESSO = {liberacaoGiro},
                            P_ACESSOS = {relatorioAcessos},
                            P_VISITANTES = {cadastroVisitantes},
                            P_DEPARTAMENTOS = {departamento},
                            P_FUNCAO = {funcao},
                            P_GRUPO = {grupos},
                            P_HORARIOS = {horarios},
                            P_REGRADEACESSO = {regraAcesso},
                            P_EQUIPAMENTOS = {equipamentos},
                            P_CONFIGURACOESGERAIS = {configGerais},
                            P_EMPRESA = {empresa},
                            P_USUARIOSDOSISTEMA = {usuariosSistema}
                            WHERE N_IDUSUARIOSISTEMA = {idUsuario};");
            }
            else 
            {
                // The new row's id is not returned by this insert, so the next query reads it back
                // by name. If several rows match, the first one is used.
                Banco.RodaScript($"INSERT INTO tb_usuarios (T_NOMEUSUARIO, T_SENHAUSUARIO) VALUES ('{Usuario.Text.Replace("'", "''")}', '{Globais.HashSenha(Senha.Text)}');");
                
                DataTable queryIdUsuario = Banco.RodaScript("SELECT N_IDUSUARIO FROM tb_usuarios WHERE T_NOMEUSUARIO = '" + Usuario.Text.Replace("'", "''") + "'");
                idUsuario = Convert.ToInt32(queryIdUsuario.Rows[0]["N_IDUSUARIO"]);
                
                Banco.RodaScript($@"INSERT INTO tb_permissaoUsuarios 
                            (N_IDUSUARIOSISTEMA, P_USUARIOS, P_LIBERARACESSO, P_ACESSOS, P_VISITANTES, 
                             P_DEPARTAMENTOS, P_FUNCAO, P_GRUPO, P_HORARIOS, P_REGRADEACESSO, 
                             P_EQUIPAMENTOS, P_CONFIGURACOESGERAIS, P_EMPRESA, P_USUARIOSDOSISTEMA) 
                            VALUES 
                            ({idUsuario}, {cadastroUsuarios}, {liberacaoGiro}, {relatorioAcessos}, {cadastroVisitantes}, 
                             {departamento}, {funcao}, {grupos}, {horarios}, {regraAcesso}, 
                             {equipamentos}, {configGerais}, {empresa}, {usuariosSistema});");
            }

            // Upsert of the user-to-level link: update when a row for this user exists, insert
            // otherwise.
            DataTable sn = Banco.RodaScript($"SELECT N_SUSUARIO FROM tb_savenivel WHERE N_SUSUARIO = {idUsuario}");
            if (sn.Rows.Count > 0)
            {
                Banco.RodaScript($"UPDATE tb_savenivel SET N_SNIVEL = {Nivel.SelectedValue} WHERE N_SUSUARIO = {idUsuario}");
            }
            else
            {
                Banco.RodaScript($"INSERT INTO tb_savenivel (N_SUSUARIO, N_SNIVEL) VALUES ({idUsuario}, {Nivel.SelectedValue})");
            }

            string queryAtualizar = "SELECT N_IDUSUARIO as 'ID', T_NOMEUSUARIO as 'Nome', T_NOMENIVEL as 'Acesso', T_SENHAUSUARIO as 'Senha' FROM tb_usuarios JOIN tb_nivel ON N_IDUSUARIO=N_SUSUARIO JOIN tb_savenivel ON N_SNIVEL=N_IDNIVELACESSO";
            dataGridView1.DataSource = Banco.RodaScript(queryAtualizar);
        }
        else
        {
            MessageBox.Show("Verifique se os campos foram digitados corretamente!");
            return;
        }

        // The form is reset for the next entry, but the Nivel selection and the delete button
        // state are left as they were.
        ID.Text = "";
        Usuario.Text = "";
        Senha.Text = "";
        ConfirmarSenha.Text = "";
        
        cb_cadastroUsuarios.Checked = false;
        cb_liberacaoGiro.Checked = false;
        cb_relatorioAcessos.Checked = false;
        cb_cadastroVisitantes.Checked = false;
        cb_departamento.Checked = false;
        cb_funcao.Checked = false;
        cb_grupo.Checked = false;
        cb_horarios.Checked = false;
        cb_regraAcesso.Checked = false;
        cb_equipamentos.Checked = false;
        cb_configuracoesGerais.Checked = false;
        cb_empresa.Checked = false;
        cb_usuariosSistema.Checked = false;
    }

    private void btn_excluir_Click(object sender, EventArgs e)
    {
        // These globals feed the confirmation dialog. After the modal dialog closes,
        // Globais.confirmaDecisao is read to decide.
        Globais.nomeCampo = "excluir";
        Globais.nomeForm = "o usuário";
        new F_ConfirmaDecisao().ShowDialog();
        
        if (Globais.confirmaDecisao)
        {
            // The user row and the level link are removed by the id held in the ID box.
            Banco.RodaScript("DELETE FROM tb_usuarios WHERE N_IDUSUARIO='" + ID.Text + "' ");
            Banco.RodaScript("DELETE FROM tb_savenivel WHERE N_SUSUARIO='" + ID.Text + "' ");
            
            string query = "SELECT N_IDUSUARIO as 'ID', T_NOMEUSUARIO as 'Nome', T_NOMENIVEL as 'Acesso', T_SENHAUSUARIO as 'Senha' FROM tb_usuarios JOIN tb_nivel ON N_IDUSUARIO=N_SUSUARIO JOIN tb_savenivel ON N_SNIVEL=N_IDNIVELACESSO";
            dataGridView1.DataSource = Banco.RodaScript(query);
            
            ID.Text = "";
            Usuario.Text = "";
            Senha.Text = "";
            ConfirmarSenha.Text = "";

            MessageBox.Show("Exclusão realizada com sucesso!");
        }
        
        // The shared flag is reset so the next confirmation starts from false whatever was chosen.
        Globais.confirmaDecisao = false;
        btn_excluir.Enabled = false;
    }

    private void btn_cancelar_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    private void dataGridView1_CellDoubleClick_1(object sender, DataGridViewCellEventArgs e)
    {
        // The grid uses full-row selection with MultiSelect off, so at most one row is selected.
        if (dataGridView1.SelectedRows.Count == 0)
        {
            return;
        }

        ID.Text = dataGridView1.SelectedRows[0].Cells[0].Value.ToString();
        Usuario.Text = dataGridView1.SelectedRows[0].Cells[1].Value.ToString();
        // Setting Text selects the combo item whose displayed level name matches the grid's Acesso
        // cell.
        Nivel.Text = dataGridView1.SelectedRows[0].Cells[2].Value.ToString();
        // Both password boxes get the stored value, so the save handler's comparison keeps it
        // unless the user retypes it.
        Senha.Text = dataGridView1.SelectedRows[0].Cells[3].Value.ToString();
        ConfirmarSenha.Text = dataGridView1.SelectedRows[0].Cells[3].Value.ToString();

        btn_excluir.Enabled = true;
        
        // A header double-click has RowIndex -1 and skips the permission load. When no
        // tb_permissaoUsuarios row exists, the checkboxes keep their previous state.
        if (e.RowIndex >= 0)
        {
            int idUsuario = Convert.ToInt32(dataGridView1.SelectedRows[0].Cells[0].Value);
            
            DataTable permissoes = Banco.RodaScript($@"SELECT 
                    P_USUARIOS, P_LIBERARACESSO, P_ACESSOS, P_VISITANTES, 
                    P_DEPARTAMENTOS, P_FUNCAO, P_GRUPO, P_HORARIOS, P_REGRADEACESSO, 
                    P_EQUIPAMENTOS, P_CONFIGURACOESGERAIS, P_EMPRESA, P_USUARIOSDOSISTEMA 
                    FROM tb_permissaoUsuarios WHERE N_IDUSUARIOSISTEMA = {idUsuario};");
            
            if (permissoes.Rows.Count > 0)
            {
                DataRow row = permissoes.Rows[0];
                // Only a stored 1 checks a box. The value 2 written on save, or any other value,
                // leaves it unchecked.
                cb_cadastroUsuarios.Checked = Convert.ToInt32(row["P_USUARIOS"]) == 1;
                cb_liberacaoGiro.Checked = Convert.ToInt32(row["P_LIBERARACESSO"]) == 1;
                cb_relatorioAcessos.Checked = Convert.ToInt32(row["P_ACESSOS"]) == 1;
                cb_cadastroVisitantes.Checked = Convert.ToInt32(row["P_VISITANTES"]) == 1;
                cb_departamento.Checked = Convert.ToInt32(row["P_DEPARTAMENTOS"]) == 1;
                cb_funcao.Checked = Convert.ToInt32(row["P_FUNCAO"]) == 1;
                cb_grupo.Checked = Convert.ToInt32(row["P_GRUPO"]) == 1;
                cb_horarios.Checked = Convert.ToInt32(row["P_HORARIOS"]) == 1;
                cb_regraAcesso.Checked = Convert.ToInt32(row["P_REGRADEACESSO"]) == 1;
                cb_equipamentos.Checked = Convert.ToInt32(row["P_EQUIPAMENTOS"]) == 1;
                cb_configuracoesGerais.Checked = Convert.ToInt32(row["P_CONFIGURACOESGERAIS"]) == 1;
                cb_empresa.Checked = Convert.ToInt32(row["P_EMPRESA"]) == 1;
                cb_usuariosSistema.Checked = Convert.ToInt32(row["P_USUARIOSDOSISTEMA"]) == 1;
            }
        }
    }

    /// <summary>
    /// Standard designer disposal of the components container before the base form is disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout and wires the handlers: Load, the three button Clicks and the grid's
    /// CellDoubleClick. The permission checkboxes sit on one tab page, and the grid is read-only
    /// with rows that cannot be added or deleted.
    /// </summary>
    private void InitializeComponent()
    {
        DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
        this.label1 = new Label();
        this.Usuario = new TextBox();
        this.label2 = new Label();
        this.Senha = new TextBox();
        this.label3 = new Label();
        this.ConfirmarSenha = new TextBox();
        this.Nivel = new ComboBox();
        this.label4 = new Label();
        this.btn_salvar = new Button();
        this.btn_cancelar = new Button();
        this.btn_excluir = new Button();
        this.label5 = new Label();
        this.ID = new TextBox();
        this.panel1 = new Panel();
        this.panel2 = new Panel();
        this.panel3 = new Panel();
        this.panel4 = new Panel();
        this.panel5 = new Panel();
        this.dataGridView1 = new DataGridView();
        this.tab_permissoes = new TabControl();
        this.tabPage4 = new TabPage();
        this.cb_grupo = new CheckBox();
        this.cb_funcao = new CheckBox();
        this.cb_departamento = new CheckBox();
        this.cb_configuracoesGerais = new CheckBox();
        this.cb_cadastroVisitantes = new CheckBox();
        this.cb_empresa = new CheckBox();
        this.cb_cadastroUsuarios = new CheckBox();
        this.cb_liberacaoGiro = new CheckBox();
        this.cb_equipamentos = new CheckBox();
        this.cb_usuariosSistema = new CheckBox();
        this.cb_regraAcesso = new CheckBox();
        this.cb_horarios = new CheckBox();
        this.cb_relatorioAcessos = new CheckBox();
        this.panel5.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
        this.tab_permissoes.SuspendLayout();
        this.tabPage4.SuspendLayout();
        this.SuspendLayout();
        this.label1.AutoSize = true;
        this.label1.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point);
        this.label1.Location = new System.Drawing.Point(56, 9);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(50, 15);
        this.label1.TabIndex = 0;
        this.label1.Text = "Usuário:";
        this.Usuario.CharacterCasing = CharacterCasing.Upper;
        this.Usuario.Location = new System.Drawing.Point(56, 27);
        this.Usuario.Name = "Usuario";
        this.Usuario.Size = new System.Drawing.Size(150, 23);
        this.Usuario.TabIndex = 1;
        this.label2.AutoSize = true;
        this.label2.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point);
        this.label2.Location = new System.Drawing.Point(56, 53);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(43, 15);
        this.label2.TabIndex = 2;
        this.label2.Text = "Senha:";
        this.Senha.Location = new System.Drawing.Point(56, 71);
        this.Senha.Name = "Senha";
        this.Senha.PasswordChar = '*';
        this.Senha.Size = new System.Drawing.Size(150, 23);
        this.Senha.TabIndex = 3;
        this.label3.AutoSize = true;
        this.label3.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point);
        this.label3.Location = new System.Drawing.Point(56, 97);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(99, 15);
        this.label3.TabIndex = 4;
        this.label3.Text = "Confirmar Senha:";
        this.ConfirmarSenha.Location = new System.Drawing.Point(56, 115);
        this.ConfirmarSenha.Name = "ConfirmarSenha";
        this.ConfirmarSenha.PasswordChar = '*';
        this.ConfirmarSenha.Size = new System.Drawing.Size(150, 23);
        this.ConfirmarSenha.TabIndex = 5;
        this.Nivel.FormattingEnabled = true;
        this.Nivel.Location = new System.Drawing.Point(241, 27);
        this.Nivel.Name = "Nivel";
        this.Nivel.Size = new System.Drawing.Size(100, 23);
        this.Nivel.TabIndex = 6;
        this.label4.AutoSize = true;
        this.label4.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point);
        this.label4.Location = new System.Drawing.Point(241, 9);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(93, 15);
        this.label4.TabIndex = 7;
        this.label4.Text = "Nivel de Acesso:";
        this.btn_salvar.FlatAppearance.BorderSize = 0;
        this.btn_salvar.FlatAppearance.MouseOverBackColor = Color.FromArgb(3, 102, 214);
        this.btn_salvar.FlatStyle = FlatStyle.Flat;
        this.btn_salvar.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point);
        this.btn_salvar.ForeColor = Color.White;
        this.btn_salvar.Location = new System.Drawing.Point(0, 0);
        this.btn_salvar.Name = "btn_salvar";
        this.btn_salvar.Size = new System.Drawing.Size(150, 40);
        this.btn_salvar.TabIndex = 8;
        this.btn_salvar.Text = "Salvar";
        this.btn_salvar.UseVisualStyleBackColor = true;
        this.btn_salvar.Click += new EventHandler(this.btn_salvar_Click);
        this.btn_cancelar.FlatAppearance.BorderSize = 0;
        this.btn_cancelar.FlatAppearance.MouseOverBackColor = Color.FromArgb(3, 102, 214);
        this.btn_cancelar.FlatStyle = FlatStyle.Flat;
        this.btn_cancelar.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point);
        this.btn_cancelar.ForeColor = Color.White;
        this.btn_cancelar.Location = new System.Drawing.Point(505, 0);
        this.btn_cancelar.Name = "btn_cancelar";
        this.btn_cancelar.Size = new System.Drawing.Size(150, 40);
        this.btn_cancelar.TabIndex = 9;
        this.btn_cancelar.Text = "Cancelar";
        this.btn_cancelar.UseVisualStyleBackColor = true;
        this.btn_cancelar.Click += new EventHandler(this.btn_cancelar_Click);
        this.btn_excluir.FlatAppearance.BorderSize = 0;
        this.btn_excluir.FlatAppearance.MouseOverBackColor = Color.FromArgb(3, 102, 214);
        this.btn_excluir.FlatStyle = FlatStyle.Flat;
        this.btn_excluir.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point);
        this.btn_excluir.ForeColor = Color.White;
        this.btn_excluir.Location = new System.Drawing.Point(156, 0);
        this.btn_excluir.Name = "btn_excluir";
        this.btn_excluir.Size = new System.Drawing.Size(150, 40);
        this.btn_excluir.TabIndex = 10;
        this.btn_excluir.Text = "Excluir";
        this.btn_excluir.UseVisualStyleBackColor = true;
        this.btn_excluir.Click += new EventHandler(this.btn_excluir_Click);
        this.label5.AutoSize = true;
        this.label5.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point);
        this.label5.Location = new System.Drawing.Point(241, 53);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(23, 15);
        this.label5.TabIndex = 12;
        this.label5.Text = "ID:";
        this.ID.Enabled = false;
        this.ID.Location = new System.Drawing.Point(241, 71);
        this.ID.Name = "ID";
        this.ID.Size = new System.Drawing.Size(50, 23);
        this.ID.TabIndex = 13;
        this.panel1.BackColor = Color.FromArgb(25, 38, 92);
        this.panel1.Dock = DockStyle.Left;
        this.panel1.Location = new System.Drawing.Point(0, 0);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(40, 416);
        this.panel1.TabIndex = 14;
        this.panel2.BackColor = Color.FromArgb(25, 38, 92);
        this.panel2.Dock = DockStyle.Right;
        this.panel2.Location = new System.Drawing.Point(701, 0);
        this.panel2.Name = "panel2";
        this.panel2.Size = new System.Drawing.Size(40, 416);
        this.panel2.TabIndex = 15;
        this.panel3.BackColor = Color.FromArgb(227, 0, 22);
        this.panel3.Dock = DockStyle.Left;
        this.panel3.Location = new System.Drawing.Point(40, 0);
        this.panel3.Name = "panel3";
        this.panel3.Size = new System.Drawing.Size(10, 416);
        this.panel3.TabIndex = 16;
        this.panel4.BackColor = Color.FromArgb(227, 0, 22);
        this.panel4.Dock = DockStyle.Right;
        this.panel4.Location = new System.Drawing.Point(691, 0);
        this.panel4.Name = "panel4";
        this.panel4.Size = new System.Drawing.Size(10, 416);
        this.panel4.TabIndex = 17;
        this.panel5.BackColor = Color.FromArgb(42, 48, 54);
        this.panel5.Controls.Add(this.btn_salvar);
        this.panel5.Controls.Add(this.btn_excluir);
        this.panel5.Controls.Add(this.btn_cancelar);
        this.panel5.Dock = DockStyle.Bottom;
        this.panel5.Location = new System.Drawing.Point(0, 416);
        this.panel5.Name = "panel5";
        this.panel5.Size = new System.Drawing.Size(741, 40);
        this.panel5.TabIndex = 18;
        this.dataGridView1.AllowUserToAddRows = false;
        this.dataGridView1.AllowUserToDeleteRows = false;
        this.dataGridView1.AllowUserToResizeRows = false;
        dataGridViewCellStyle.BackColor = Color.White;
        dataGridViewCellStyle.Font = new Font("Segoe UI", 9F);
        dataGridViewCellStyle.ForeColor = SystemColors.ControlText;
        dataGridViewCellStyle.SelectionBackColor = Color.FromArgb(0, 1, 57);
        dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
        this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
        this.dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.None;
        this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
        dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle2.BackColor = SystemColors.Control;
        dataGridViewCellStyle2.Font = new Font("Segoe UI", 9F);
        dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle2.SelectionBackColor = SystemColors.Control;
        dataGridViewCellStyle2.SelectionForeColor = SystemColors.WindowText;
        dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
        this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
        this.dataGridView1.ColumnHeadersHeight = 30;
        dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle3.BackColor = SystemColors.Window;
        dataGridViewCellStyle3.Font = new Font("Segoe UI", 9F);
        dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
        dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(0, 1, 57);
        dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
        this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
        this.dataGridView1.EnableHeadersVisualStyles = false;
        this.dataGridView1.Location = new System.Drawing.Point(436, 9);
        this.dataGridView1.Margin = new Padding(10, 3, 10, 10);
        this.dataGridView1.MultiSelect = false;
        this.dataGridView1.Name = "dataGridView1";
        this.dataGridView1.ReadOnly = true;
        this.dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
        dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle4.BackColor = SystemColors.Window;
        dataGridViewCellStyle4.Font = new Font("Segoe UI", 9F);
        dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle4.SelectionBackColor = SystemColors.Window;
        dataGridViewCellStyle4.SelectionForeColor = SystemColors.WindowText;
        dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
        this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
        this.dataGridView1.RowHeadersVisible = false;
        this.dataGridView1.RowTemplate.Height = 30;
        this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.dataGridView1.ShowEditingIcon = false;
        this.dataGridView1.Size = new System.Drawing.Size(240, 398);
        this.dataGridView1.TabIndex = 51;
        this.dataGridView1.TabStop = false;
        this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick_1);
        this.tab_permissoes.Controls.Add(this.tabPage4);
        this.tab_permissoes.Location = new System.Drawing.Point(56, 144);
        this.tab_permissoes.Name = "tab_permissoes";
        this.tab_permissoes.SelectedIndex = 0;
        this.tab_permissoes.Size = new System.Drawing.Size(367, 267);
        this.tab_permissoes.TabIndex = 52;
        this.tabPage4.Controls.Add(this.cb_grupo);
        this.tabPage4.Controls.Add(this.cb_funcao);
        this.tabPage4.Controls.Add(this.cb_departamento);
        this.tabPage4.Controls.Add(this.cb_configuracoesGerais);
        this.tabPage4.Controls.Add(this.cb_cadastroVisitantes);
        this.tabPage4.Controls.Add(this.cb_empresa);
        this.tabPage4.Controls.Add(this.cb_cadastroUsuarios);
        this.tabPage4.Controls.Add(this.cb_liberacaoGiro);
        this.tabPage4.Controls.Add(this.cb_equipamentos);
        this.tabPage4.Controls.Add(this.cb_usuariosSistema);
        this.tabPage4.Controls.Add(this.cb_regraAcesso);
        this.tabPage4.Controls.Add(this.cb_horarios);
        this.tabPage4.Controls.Add(this.cb_relatorioAcessos);
        this.tabPage4.Location = new System.Drawing.Point(4, 24);
        this.tabPage4.Name = "tabPage4";
        this.tabPage4.RightToLeft = RightToLeft.No;
        this.tabPage4.Size = new System.Drawing.Size(359, 239);
        this.tabPage4.TabIndex = 3;
        this.tabPage4.Text = "Páginas";
        this.tabPage4.UseVisualStyleBackColor = true;
        this.cb_grupo.AutoSize = true;
        this.cb_grupo.Location = new System.Drawing.Point(6, 156);
        this.cb_grupo.Name = "cb_grupo";
        this.cb_grupo.Size = new System.Drawing.Size(59, 19);
        this.cb_grupo.TabIndex = 59;
        this.cb_grupo.Text = "Grupo";
        this.cb_grupo.UseVisualStyleBackColor = true;
        this.cb_funcao.AutoSize = true;
        this.cb_funcao.Location = new System.Drawing.Point(6, 131);
        this.cb_funcao.Name = "cb_funcao";
        this.cb_funcao.Size = new System.Drawing.Size(65, 19);
        this.cb_funcao.TabIndex = 58;
        this.cb_funcao.Text = "Funcao";
        this.cb_funcao.UseVisualStyleBackColor = true;
        this.cb_departamento.AutoSize = true;
        this.cb_departamento.Location = new System.Drawing.Point(6, 106);
        this.cb_departamento.Name = "cb_departamento";
        this.cb_departamento.Size = new System.Drawing.Size(102, 19);
        this.cb_departamento.TabIndex = 57;
        this.cb_departamento.Text = "Departamento";
        this.cb_departamento.UseVisualStyleBackColor = true;
        this.cb_configuracoesGerais.AutoSize = true;
        this.cb_configuracoesGerais.Location = new System.Drawing.Point(181, 81);
        this.cb_configuracoesGerais.Name = "cb_configuracoesGerais";
        this.cb_configuracoesGerais.Size = new System.Drawing.Size(100, 19);
        this.cb_configuracoesGerais.TabIndex = 56;
        this.cb_configuracoesGerais.Text = "Config. Gerais";
        this.cb_configuracoesGerais.UseVisualStyleBackColor = true;
        this.cb_cadastroVisitantes.AutoSize = true;
        this.cb_cadastroVisitantes.Location = new System.Drawing.Point(6, 56);
        this.cb_cadastroVisitantes.Name = "cb_cadastroVisitantes";
        this.cb_cadastroVisitantes.Size = new System.Drawing.Size(142, 19);
        this.cb_cadastroVisitantes.TabIndex = 55;
        this.cb_cadastroVisitantes.Text = "Cadastro de Visitantes";
        this.cb_cadastroVisitantes.UseVisualStyleBackColor = true;
        this.cb_empresa.AutoSize = true;
        this.cb_empresa.Location = new System.Drawing.Point(6, 6);
        this.cb_empresa.Name = "cb_empresa";
        this.cb_empresa.Size = new System.Drawing.Size(71, 19);
        this.cb_empresa.TabIndex = 54;
        this.cb_empresa.Text = "Empresa";
        this.cb_empresa.UseVisualStyleBackColor = true;

        this.cb_cadastroUsuarios.AutoSize = true;
        this.cb_cadastroUsuarios.Location = new System.Drawing.Point(6, 31);
        this.cb_cadastroUsuarios.Name = "cb_cadastroUsuarios";
        this.cb_cadastroUsuarios.Size = new System.Drawing.Size(137, 19);
        this.cb_cadastroUsuarios.TabIndex = 53;
        this.cb_cadastroUsuarios.Text = "Cadastro de Usuarios";
        this.cb_cadastroUsuarios.UseVisualStyleBackColor = true;
        this.cb_liberacaoGiro.AutoSize = true;
        this.cb_liberacaoGiro.Location = new System.Drawing.Point(6, 81);
        this.cb_liberacaoGiro.Name = "cb_liberacaoGiro";
        this.cb_liberacaoGiro.Size = new System.Drawing.Size(118, 19);
        this.cb_liberacaoGiro.TabIndex = 1;
        this.cb_liberacaoGiro.Text = "Liberação de Giro";
        this.cb_liberacaoGiro.UseVisualStyleBackColor = true;
        
        this.cb_equipamentos.AutoSize = true;
        this.cb_equipamentos.Location = new System.Drawing.Point(181, 56);
        this.cb_equipamentos.Name = "cb_equipamentos";
        this.cb_equipamentos.Size = new System.Drawing.Size(102, 19);
        this.cb_equipamentos.TabIndex = 9;
        this.cb_equipamentos.Text = "Equipamentos";
        this.cb_equipamentos.UseVisualStyleBackColor = true;
        this.cb_usuariosSistema.AutoSize = true;
        this.cb_usuariosSistema.Location = new System.Drawing.Point(181, 31);
        this.cb_usuariosSistema.Name = "cb_usuariosSistema";
        this.cb_usuariosSistema.Size = new System.Drawing.Size(132, 19);
        this.cb_usuariosSistema.TabIndex = 8;
        this.cb_usuariosSistema.Text = "Usuários do Sistema";
        this.cb_usuariosSistema.UseVisualStyleBackColor = true;
        this.cb_regraAcesso.AutoSize = true;
        this.cb_regraAcesso.Location = new System.Drawing.Point(6, 206);
        this.cb_regraAcesso.Name = "cb_regraAcesso";
        this.cb_regraAcesso.Size = new System.Drawing.Size(112, 19);
        this.cb_regraAcesso.TabIndex = 7;
        this.cb_regraAcesso.Text = "Regra de Acesso";
        this.cb_regraAcesso.UseVisualStyleBackColor = true;
        this.cb_horarios.AutoSize = true;
        this.cb_horarios.Location = new System.Drawing.Point(6, 181);
        this.cb_horarios.Name = "cb_horarios";
        this.cb_horarios.Size = new System.Drawing.Size(71, 19);
        this.cb_horarios.TabIndex = 4;
        this.cb_horarios.Text = "Horários";
        this.cb_horarios.UseVisualStyleBackColor = true;
        this.cb_relatorioAcessos.AutoSize = true;
        this.cb_relatorioAcessos.Location = new System.Drawing.Point(181, 6);
        this.cb_relatorioAcessos.Name = "cb_relatorioAcessos";
        this.cb_relatorioAcessos.Size = new System.Drawing.Size(134, 19);
        this.cb_relatorioAcessos.TabIndex = 6;
        this.cb_relatorioAcessos.Text = "Relatório de Acessos";
        this.cb_relatorioAcessos.UseVisualStyleBackColor = true;
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(741, 456);
        this.Controls.Add(this.tab_permissoes);
        this.Controls.Add(this.dataGridView1);
        this.Controls.Add(this.panel4);
        this.Controls.Add(this.panel3);
        this.Controls.Add(this.panel2);
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.ID);
        this.Controls.Add(this.label5);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.Nivel);
        this.Controls.Add(this.ConfirmarSenha);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.Senha);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.Usuario);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.panel5);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "F_UsuariosSistema";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Usuários do Sistema";
        this.Load += new EventHandler(this.F_UsuariosSistema_Load);
        this.panel5.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
        this.tab_permissoes.ResumeLayout(false);
        this.tabPage4.ResumeLayout(false);
        this.tabPage4.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
