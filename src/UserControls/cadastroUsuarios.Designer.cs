namespace SelsaRia.UserControls
{
    partial class cadastroUsuarios
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            panel1 = new Panel();
            btn_geraRelatorioCadastros = new Button();
            btn_cancelar = new Button();
            btn_excluir = new Button();
            btn_editar = new Button();
            btn_salvar = new Button();
            btn_novo = new Button();
            guna2TabControl1 = new Guna.UI2.WinForms.Guna2TabControl();
            tp_cadastroUsuario = new TabPage();
            cb_validade = new CheckBox();
            dtp_validade = new DateTimePicker();
            btn_buscarNoPC = new Button();
            cb_ativo = new CheckBox();
            btn_cadastroMesa = new Button();
            cb_grupo = new ComboBox();
            label14 = new Label();
            cb_funcao = new ComboBox();
            label6 = new Label();
            cb_departamento = new ComboBox();
            label7 = new Label();
            cb_regraDeAcesso = new ComboBox();
            label5 = new Label();
            cb_horario = new ComboBox();
            label3 = new Label();
            cb_empresa = new ComboBox();
            label2 = new Label();
            tb_senha = new TextBox();
            label21 = new Label();
            btn_cadastroEquip = new Button();
            btn_gerarQrCode = new Button();
            btn_enviaFoto = new Button();
            label1 = new Label();
            btn_AddFoto = new Button();
            CPF = new MaskedTextBox();
            label17 = new Label();
            label9 = new Label();
            pb_Foto = new PictureBox();
            dtp_nascimento = new DateTimePicker();
            label8 = new Label();
            nomeCompleto = new TextBox();
            label4 = new Label();
            tb_id = new TextBox();
            tp_adicionais = new TabPage();
            lb_creditoDisponivel = new Label();
            btn_salvarCreditos = new Button();
            btn_renovarCreditos = new Button();
            lb_renovacao = new Label();
            dtp_renovacaoCreditos = new DateTimePicker();
            cb_diaMes = new ComboBox();
            tb_creditos = new TextBox();
            cb_creditos = new CheckBox();
            tb_observacao = new TextBox();
            label24 = new Label();
            label10 = new Label();
            Cidade = new TextBox();
            Celular = new MaskedTextBox();
            label13 = new Label();
            Complemento = new TextBox();
            label11 = new Label();
            label12 = new Label();
            Telefone = new MaskedTextBox();
            Endereço = new TextBox();
            Cep = new MaskedTextBox();
            label15 = new Label();
            label16 = new Label();
            tp_manutencao = new TabPage();
            btn_enviarTodos = new Button();
            label19 = new Label();
            tb_nomeEnvio = new TextBox();
            label20 = new Label();
            tb_idEnvio = new TextBox();
            tb_logEnvio = new RichTextBox();
            label18 = new Label();
            dataGridView2 = new DataGridView();
            CheckBox = new DataGridViewCheckBoxColumn();
            btn_enviarAluno = new Button();
            btn_limparBusca = new Button();
            cb_BuscaPor = new ComboBox();
            label22 = new Label();
            tb_buscarUsuario = new TextBox();
            dgv_buscaUsuario = new DataGridView();
            lb_total = new Label();
            panel1.SuspendLayout();
            guna2TabControl1.SuspendLayout();
            tp_cadastroUsuario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pb_Foto).BeginInit();
            tp_adicionais.SuspendLayout();
            tp_manutencao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgv_buscaUsuario).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(42, 48, 54);
            panel1.Controls.Add(btn_geraRelatorioCadastros);
            panel1.Controls.Add(btn_cancelar);
            panel1.Controls.Add(btn_excluir);
            panel1.Controls.Add(btn_editar);
            panel1.Controls.Add(btn_salvar);
            panel1.Controls.Add(btn_novo);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 655);
            panel1.Name = "panel1";
            panel1.Size = new Size(1116, 50);
            panel1.TabIndex = 0;
            // 
            // btn_geraRelatorioCadastros
            // 
            btn_geraRelatorioCadastros.BackColor = Color.FromArgb(42, 48, 54);
            btn_geraRelatorioCadastros.Dock = DockStyle.Right;
            btn_geraRelatorioCadastros.FlatAppearance.BorderSize = 0;
            btn_geraRelatorioCadastros.FlatAppearance.MouseOverBackColor = Color.FromArgb(3, 102, 214);
            btn_geraRelatorioCadastros.FlatStyle = FlatStyle.Flat;
            btn_geraRelatorioCadastros.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            btn_geraRelatorioCadastros.ForeColor = Color.White;
            btn_geraRelatorioCadastros.Location = new Point(926, 0);
            btn_geraRelatorioCadastros.Name = "btn_geraRelatorioCadastros";
            btn_geraRelatorioCadastros.Size = new Size(190, 50);
            btn_geraRelatorioCadastros.TabIndex = 21;
            btn_geraRelatorioCadastros.TabStop = false;
            btn_geraRelatorioCadastros.Text = "Gerar relatório de cadastros";
            btn_geraRelatorioCadastros.UseVisualStyleBackColor = false;
            btn_geraRelatorioCadastros.Click += btn_geraRelatorioCadastros_Click;
            // 
            // btn_cancelar
            // 
            btn_cancelar.BackColor = Color.FromArgb(42, 48, 54);
            btn_cancelar.Dock = DockStyle.Left;
            btn_cancelar.FlatAppearance.BorderSize = 0;
            btn_cancelar.FlatAppearance.MouseOverBackColor = Color.FromArgb(3, 102, 214);
            btn_cancelar.FlatStyle = FlatStyle.Flat;
            btn_cancelar.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            btn_cancelar.ForeColor = Color.White;
            btn_cancelar.Location = new Point(420, 0);
            btn_cancelar.Name = "btn_cancelar";
            btn_cancelar.Size = new Size(105, 50);
            btn_cancelar.TabIndex = 20;
            btn_cancelar.TabStop = false;
            btn_cancelar.Text = "Cancelar";
            btn_cancelar.UseVisualStyleBackColor = false;
            btn_cancelar.Click += btn_cancelar_Click;
            // 
            // btn_excluir
            // 
            btn_excluir.BackColor = Color.FromArgb(42, 48, 54);
            btn_excluir.Dock = DockStyle.Left;
            btn_excluir.FlatAppearance.BorderSize = 0;
            btn_excluir.FlatAppearance.MouseOverBackColor = Color.FromArgb(3, 102, 214);
            btn_excluir.FlatStyle = FlatStyle.Flat;
            btn_excluir.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            btn_excluir.ForeColor = Color.White;
            btn_excluir.Location = new Point(315, 0);
            btn_excluir.Name = "btn_excluir";
            btn_excluir.Size = new Size(105, 50);
            btn_excluir.TabIndex = 18;
            btn_excluir.TabStop = false;
            btn_excluir.Text = "Excluir";
            btn_excluir.UseVisualStyleBackColor = false;
            btn_excluir.Click += btn_excluir_Click;
            // 
            // btn_editar
            // 
            btn_editar.BackColor = Color.FromArgb(42, 48, 54);
            btn_editar.Dock = DockStyle.Left;
            btn_editar.FlatAppearance.BorderSize = 0;
            btn_editar.FlatAppearance.MouseOverBackColor = Color.FromArgb(3, 102, 214);
            btn_editar.FlatStyle = FlatStyle.Flat;
            btn_editar.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            btn_editar.ForeColor = Color.White;
            btn_editar.Location = new Point(210, 0);
            btn_editar.Name = "btn_editar";
            btn_editar.Size = new Size(105, 50);
            btn_editar.TabIndex = 17;
            btn_editar.TabStop = false;
            btn_editar.Text = "Editar";
            btn_editar.UseVisualStyleBackColor = false;
            btn_editar.Click += btn_editar_Click;
            // 
            // btn_salvar
            // 
            btn_salvar.BackColor = Color.FromArgb(42, 48, 54);
            btn_salvar.Dock = DockStyle.Left;
            btn_salvar.FlatAppearance.BorderSize = 0;
            btn_salvar.FlatAppearance.MouseOverBackColor = Color.FromArgb(3, 102, 214);
            btn_salvar.FlatStyle = FlatStyle.Flat;
            btn_salvar.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            btn_salvar.ForeColor = Color.White;
            btn_salvar.Location = new Point(105, 0);
            btn_salvar.Name = "btn_salvar";
            btn_salvar.Size = new Size(105, 50);
            btn_salvar.TabIndex = 16;
            btn_salvar.TabStop = false;
            btn_salvar.Text = "Salvar";
            btn_salvar.UseVisualStyleBackColor = false;
            btn_salvar.Click += btn_salvar_Click;
            // 
            // btn_novo
            // 
            btn_novo.BackColor = Color.FromArgb(42, 48, 54);
            btn_novo.Dock = DockStyle.Left;
            btn_novo.FlatAppearance.BorderSize = 0;
            btn_novo.FlatAppearance.MouseOverBackColor = Color.FromArgb(3, 102, 214);
            btn_novo.FlatStyle = FlatStyle.Flat;
            btn_novo.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            btn_novo.ForeColor = Color.White;
            btn_novo.Location = new Point(0, 0);
            btn_novo.Name = "btn_novo";
            btn_novo.Size = new Size(105, 50);
            btn_novo.TabIndex = 19;
            btn_novo.TabStop = false;
            btn_novo.Text = "Novo";
            btn_novo.UseVisualStyleBackColor = false;
            btn_novo.Click += btn_novo_Click;
            // 
            // guna2TabControl1
            // 
            guna2TabControl1.Alignment = TabAlignment.Left;
            guna2TabControl1.Controls.Add(tp_cadastroUsuario);
            guna2TabControl1.Controls.Add(tp_adicionais);
            guna2TabControl1.Controls.Add(tp_manutencao);
            guna2TabControl1.Dock = DockStyle.Left;
            guna2TabControl1.ItemSize = new Size(180, 50);
            guna2TabControl1.Location = new Point(0, 0);
            guna2TabControl1.Name = "guna2TabControl1";
            guna2TabControl1.SelectedIndex = 0;
            guna2TabControl1.Size = new Size(608, 655);
            guna2TabControl1.TabButtonHoverState.BorderColor = Color.Empty;
            guna2TabControl1.TabButtonHoverState.FillColor = Color.FromArgb(40, 52, 70);
            guna2TabControl1.TabButtonHoverState.Font = new Font("Segoe UI Semibold", 10F);
            guna2TabControl1.TabButtonHoverState.ForeColor = Color.White;
            guna2TabControl1.TabButtonHoverState.InnerColor = Color.FromArgb(40, 52, 70);
            guna2TabControl1.TabButtonIdleState.BorderColor = Color.Empty;
            guna2TabControl1.TabButtonIdleState.FillColor = Color.FromArgb(33, 42, 57);
            guna2TabControl1.TabButtonIdleState.Font = new Font("Segoe UI Semibold", 10F);
            guna2TabControl1.TabButtonIdleState.ForeColor = Color.FromArgb(156, 160, 167);
            guna2TabControl1.TabButtonIdleState.InnerColor = Color.FromArgb(33, 42, 57);
            guna2TabControl1.TabButtonSelectedState.BorderColor = Color.Empty;
            guna2TabControl1.TabButtonSelectedState.FillColor = Color.FromArgb(29, 37, 49);
            guna2TabControl1.TabButtonSelectedState.Font = new Font("Segoe UI Semibold", 10F);
            guna2TabControl1.TabButtonSelectedState.ForeColor = Color.White;
            guna2TabControl1.TabButtonSelectedState.InnerColor = Color.FromArgb(76, 132, 255);
            guna2TabControl1.TabButtonSize = new Size(180, 50);
            guna2TabControl1.TabIndex = 1;
            guna2TabControl1.TabMenuBackColor = Color.FromArgb(33, 42, 57);
            // 
            // tp_cadastroUsuario
            // 
            tp_cadastroUsuario.BackColor = SystemColors.Control;
            tp_cadastroUsuario.Controls.Add(cb_validade);
            tp_cadastroUsuario.Controls.Add(dtp_validade);
            tp_cadastroUsuario.Controls.Add(btn_buscarNoPC);
            tp_cadastroUsuario.Controls.Add(cb_ativo);
            tp_cadastroUsuario.Controls.Add(btn_cadastroMesa);
            tp_cadastroUsuario.Controls.Add(cb_grupo);
            tp_cadastroUsuario.Controls.Add(label14);
            tp_cadastroUsuario.Controls.Add(cb_funcao);
            tp_cadastroUsuario.Controls.Add(label6);
            tp_cadastroUsuario.Controls.Add(cb_departamento);
            tp_cadastroUsuario.Controls.Add(label7);
            tp_cadastroUsuario.Controls.Add(cb_regraDeAcesso);
            tp_cadastroUsuario.Controls.Add(label5);
            tp_cadastroUsuario.Controls.Add(cb_horario);
            tp_cadastroUsuario.Controls.Add(label3);
            tp_cadastroUsuario.Controls.Add(cb_empresa);
            tp_cadastroUsuario.Controls.Add(label2);
            tp_cadastroUsuario.Controls.Add(tb_senha);
            tp_cadastroUsuario.Controls.Add(label21);
            tp_cadastroUsuario.Controls.Add(btn_cadastroEquip);
            tp_cadastroUsuario.Controls.Add(btn_gerarQrCode);
            tp_cadastroUsuario.Controls.Add(btn_enviaFoto);
            tp_cadastroUsuario.Controls.Add(label1);
            tp_cadastroUsuario.Controls.Add(btn_AddFoto);
            tp_cadastroUsuario.Controls.Add(CPF);
            tp_cadastroUsuario.Controls.Add(label17);
            tp_cadastroUsuario.Controls.Add(label9);
            tp_cadastroUsuario.Controls.Add(pb_Foto);
            tp_cadastroUsuario.Controls.Add(dtp_nascimento);
            tp_cadastroUsuario.Controls.Add(label8);
            tp_cadastroUsuario.Controls.Add(nomeCompleto);
            tp_cadastroUsuario.Controls.Add(label4);
            tp_cadastroUsuario.Controls.Add(tb_id);
            tp_cadastroUsuario.Location = new Point(184, 4);
            tp_cadastroUsuario.Name = "tp_cadastroUsuario";
            tp_cadastroUsuario.Padding = new Padding(3);
            tp_cadastroUsuario.Size = new Size(420, 647);
            tp_cadastroUsuario.TabIndex = 0;
            tp_cadastroUsuario.Text = "Cadastro";
            // 
            // cb_validade
            // 
            cb_validade.AutoSize = true;
            cb_validade.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cb_validade.Location = new Point(9, 230);
            cb_validade.Name = "cb_validade";
            cb_validade.Size = new Size(71, 19);
            cb_validade.TabIndex = 111;
            cb_validade.Text = "Validade";
            cb_validade.UseVisualStyleBackColor = true;
            // 
            // dtp_validade
            // 
            dtp_validade.Checked = false;
            dtp_validade.Format = DateTimePickerFormat.Short;
            dtp_validade.Location = new Point(9, 249);
            dtp_validade.Name = "dtp_validade";
            dtp_validade.RightToLeft = RightToLeft.No;
            dtp_validade.Size = new Size(110, 23);
            dtp_validade.TabIndex = 11;
            // 
            // btn_buscarNoPC
            // 
            btn_buscarNoPC.BackColor = SystemColors.Control;
            btn_buscarNoPC.BackgroundImage = Properties.Resources.pasta_preta;
            btn_buscarNoPC.BackgroundImageLayout = ImageLayout.Center;
            btn_buscarNoPC.FlatAppearance.BorderSize = 0;
            btn_buscarNoPC.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            btn_buscarNoPC.Location = new Point(305, 279);
            btn_buscarNoPC.Name = "btn_buscarNoPC";
            btn_buscarNoPC.Size = new Size(30, 30);
            btn_buscarNoPC.TabIndex = 98;
            btn_buscarNoPC.TabStop = false;
            btn_buscarNoPC.UseVisualStyleBackColor = true;
            btn_buscarNoPC.Click += btn_buscarNoPC_Click;
            // 
            // cb_ativo
            // 
            cb_ativo.AutoSize = true;
            cb_ativo.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cb_ativo.Location = new Point(355, 10);
            cb_ativo.Name = "cb_ativo";
            cb_ativo.Size = new Size(54, 19);
            cb_ativo.TabIndex = 97;
            cb_ativo.Text = "Ativo";
            cb_ativo.UseVisualStyleBackColor = true;
            // 
            // btn_cadastroMesa
            // 
            btn_cadastroMesa.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            btn_cadastroMesa.Location = new Point(134, 414);
            btn_cadastroMesa.Name = "btn_cadastroMesa";
            btn_cadastroMesa.Size = new Size(120, 45);
            btn_cadastroMesa.TabIndex = 96;
            btn_cadastroMesa.TabStop = false;
            btn_cadastroMesa.Text = "Cadastro de mesa";
            btn_cadastroMesa.UseVisualStyleBackColor = true;
            btn_cadastroMesa.Click += btn_cadastroMesa_Click;
            // 
            // cb_grupo
            // 
            cb_grupo.FormattingEnabled = true;
            cb_grupo.Location = new Point(239, 249);
            cb_grupo.Name = "cb_grupo";
            cb_grupo.Size = new Size(170, 23);
            cb_grupo.TabIndex = 10;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label14.ForeColor = Color.Black;
            label14.Location = new Point(239, 231);
            label14.Name = "label14";
            label14.Size = new Size(43, 15);
            label14.TabIndex = 94;
            label14.Text = "Grupo:";
            // 
            // cb_funcao
            // 
            cb_funcao.FormattingEnabled = true;
            cb_funcao.Location = new Point(239, 205);
            cb_funcao.Name = "cb_funcao";
            cb_funcao.Size = new Size(170, 23);
            cb_funcao.TabIndex = 9;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label6.ForeColor = Color.Black;
            label6.Location = new Point(239, 187);
            label6.Name = "label6";
            label6.Size = new Size(49, 15);
            label6.TabIndex = 92;
            label6.Text = "Função:";
            // 
            // cb_departamento
            // 
            cb_departamento.FormattingEnabled = true;
            cb_departamento.Location = new Point(239, 161);
            cb_departamento.Name = "cb_departamento";
            cb_departamento.Size = new Size(170, 23);
            cb_departamento.TabIndex = 8;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label7.ForeColor = Color.Black;
            label7.Location = new Point(239, 143);
            label7.Name = "label7";
            label7.Size = new Size(87, 15);
            label7.TabIndex = 90;
            label7.Text = "Departamento:";
            // 
            // cb_regraDeAcesso
            // 
            cb_regraDeAcesso.FormattingEnabled = true;
            cb_regraDeAcesso.Location = new Point(9, 205);
            cb_regraDeAcesso.Name = "cb_regraDeAcesso";
            cb_regraDeAcesso.Size = new Size(224, 23);
            cb_regraDeAcesso.TabIndex = 7;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label5.ForeColor = Color.Black;
            label5.Location = new Point(9, 187);
            label5.Name = "label5";
            label5.Size = new Size(94, 15);
            label5.TabIndex = 88;
            label5.Text = "Regra de acesso:";
            // 
            // cb_horario
            // 
            cb_horario.FormattingEnabled = true;
            cb_horario.Location = new Point(9, 161);
            cb_horario.Name = "cb_horario";
            cb_horario.Size = new Size(224, 23);
            cb_horario.TabIndex = 6;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label3.ForeColor = Color.Black;
            label3.Location = new Point(9, 143);
            label3.Name = "label3";
            label3.Size = new Size(50, 15);
            label3.TabIndex = 86;
            label3.Text = "Horário:";
            // 
            // cb_empresa
            // 
            cb_empresa.FormattingEnabled = true;
            cb_empresa.Location = new Point(9, 117);
            cb_empresa.Name = "cb_empresa";
            cb_empresa.Size = new Size(284, 23);
            cb_empresa.TabIndex = 4;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label2.ForeColor = Color.Black;
            label2.Location = new Point(9, 99);
            label2.Name = "label2";
            label2.Size = new Size(55, 15);
            label2.TabIndex = 84;
            label2.Text = "Empresa:";
            // 
            // tb_senha
            // 
            tb_senha.CharacterCasing = CharacterCasing.Upper;
            tb_senha.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            tb_senha.Location = new Point(299, 117);
            tb_senha.Name = "tb_senha";
            tb_senha.Size = new Size(110, 23);
            tb_senha.TabIndex = 5;
            tb_senha.KeyPress += tb_senha_KeyPress;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label21.ForeColor = Color.Black;
            label21.Location = new Point(299, 99);
            label21.Name = "label21";
            label21.Size = new Size(97, 15);
            label21.TabIndex = 82;
            label21.Text = "Senha de acesso:";
            // 
            // btn_cadastroEquip
            // 
            btn_cadastroEquip.FlatAppearance.BorderSize = 0;
            btn_cadastroEquip.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            btn_cadastroEquip.Location = new Point(9, 363);
            btn_cadastroEquip.Name = "btn_cadastroEquip";
            btn_cadastroEquip.Size = new Size(245, 45);
            btn_cadastroEquip.TabIndex = 81;
            btn_cadastroEquip.TabStop = false;
            btn_cadastroEquip.Text = "Cadastro no Equipamento";
            btn_cadastroEquip.UseVisualStyleBackColor = true;
            btn_cadastroEquip.Click += btn_cadastroEquip_Click;
            // 
            // btn_gerarQrCode
            // 
            btn_gerarQrCode.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            btn_gerarQrCode.Location = new Point(9, 414);
            btn_gerarQrCode.Name = "btn_gerarQrCode";
            btn_gerarQrCode.Size = new Size(120, 45);
            btn_gerarQrCode.TabIndex = 80;
            btn_gerarQrCode.TabStop = false;
            btn_gerarQrCode.Text = "QRcode";
            btn_gerarQrCode.UseVisualStyleBackColor = true;
            btn_gerarQrCode.Click += btn_gerarQrCode_Click;
            // 
            // btn_enviaFoto
            // 
            btn_enviaFoto.FlatAppearance.BorderSize = 0;
            btn_enviaFoto.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            btn_enviaFoto.Location = new Point(9, 312);
            btn_enviaFoto.Name = "btn_enviaFoto";
            btn_enviaFoto.Size = new Size(245, 45);
            btn_enviaFoto.TabIndex = 79;
            btn_enviaFoto.TabStop = false;
            btn_enviaFoto.Text = "Enviar Foto para o Equipamento";
            btn_enviaFoto.UseVisualStyleBackColor = true;
            btn_enviaFoto.Click += btn_enviaFoto_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label1.ForeColor = Color.Black;
            label1.Location = new Point(9, 11);
            label1.Name = "label1";
            label1.Size = new Size(97, 15);
            label1.TabIndex = 59;
            label1.Text = "Nome completo:";
            // 
            // btn_AddFoto
            // 
            btn_AddFoto.BackColor = SystemColors.Control;
            btn_AddFoto.FlatAppearance.BorderSize = 0;
            btn_AddFoto.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            btn_AddFoto.Location = new Point(341, 279);
            btn_AddFoto.Name = "btn_AddFoto";
            btn_AddFoto.Size = new Size(68, 30);
            btn_AddFoto.TabIndex = 78;
            btn_AddFoto.TabStop = false;
            btn_AddFoto.Text = "WebCam";
            btn_AddFoto.UseVisualStyleBackColor = true;
            btn_AddFoto.Click += btn_AddFoto_Click;
            // 
            // CPF
            // 
            CPF.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            CPF.Location = new Point(9, 73);
            CPF.Mask = "000\\.000\\.000\\-00";
            CPF.Name = "CPF";
            CPF.Size = new Size(123, 23);
            CPF.TabIndex = 2;
            CPF.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label17.ForeColor = Color.Black;
            label17.Location = new Point(259, 294);
            label17.Name = "label17";
            label17.Size = new Size(34, 15);
            label17.TabIndex = 77;
            label17.Text = "Foto:";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label9.ForeColor = Color.Black;
            label9.Location = new Point(9, 58);
            label9.Name = "label9";
            label9.Size = new Size(30, 15);
            label9.TabIndex = 73;
            label9.Text = "CPF:";
            // 
            // pb_Foto
            // 
            pb_Foto.BackColor = SystemColors.ControlLight;
            pb_Foto.BorderStyle = BorderStyle.FixedSingle;
            pb_Foto.Location = new Point(259, 312);
            pb_Foto.Name = "pb_Foto";
            pb_Foto.Size = new Size(150, 147);
            pb_Foto.TabIndex = 76;
            pb_Foto.TabStop = false;
            // 
            // dtp_nascimento
            // 
            dtp_nascimento.Checked = false;
            dtp_nascimento.Format = DateTimePickerFormat.Short;
            dtp_nascimento.Location = new Point(157, 73);
            dtp_nascimento.Name = "dtp_nascimento";
            dtp_nascimento.RightToLeft = RightToLeft.No;
            dtp_nascimento.Size = new Size(97, 23);
            dtp_nascimento.TabIndex = 3;
            dtp_nascimento.ValueChanged += dtp_nascimento_ValueChanged;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label8.ForeColor = Color.Black;
            label8.Location = new Point(157, 58);
            label8.Name = "label8";
            label8.Size = new Size(116, 15);
            label8.TabIndex = 72;
            label8.Text = "Data de nascimento:";
            // 
            // nomeCompleto
            // 
            nomeCompleto.CharacterCasing = CharacterCasing.Upper;
            nomeCompleto.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            nomeCompleto.Location = new Point(9, 29);
            nomeCompleto.Name = "nomeCompleto";
            nomeCompleto.Size = new Size(400, 23);
            nomeCompleto.TabIndex = 1;
            nomeCompleto.TextChanged += nomeCompleto_TextChanged;
            nomeCompleto.KeyPress += nomeCompleto_KeyPress;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label4.ForeColor = Color.Black;
            label4.Location = new Point(299, 55);
            label4.Name = "label4";
            label4.Size = new Size(23, 15);
            label4.TabIndex = 68;
            label4.Text = "ID:";
            // 
            // tb_id
            // 
            tb_id.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            tb_id.Location = new Point(299, 73);
            tb_id.Name = "tb_id";
            tb_id.Size = new Size(110, 23);
            tb_id.TabIndex = 69;
            tb_id.TabStop = false;
            tb_id.TextAlign = HorizontalAlignment.Center;
            // 
            // tp_adicionais
            // 
            tp_adicionais.BackColor = SystemColors.Control;
            tp_adicionais.Controls.Add(lb_creditoDisponivel);
            tp_adicionais.Controls.Add(btn_salvarCreditos);
            tp_adicionais.Controls.Add(btn_renovarCreditos);
            tp_adicionais.Controls.Add(lb_renovacao);
            tp_adicionais.Controls.Add(dtp_renovacaoCreditos);
            tp_adicionais.Controls.Add(cb_diaMes);
            tp_adicionais.Controls.Add(tb_creditos);
            tp_adicionais.Controls.Add(cb_creditos);
            tp_adicionais.Controls.Add(tb_observacao);
            tp_adicionais.Controls.Add(label24);
            tp_adicionais.Controls.Add(label10);
            tp_adicionais.Controls.Add(Cidade);
            tp_adicionais.Controls.Add(Celular);
            tp_adicionais.Controls.Add(label13);
            tp_adicionais.Controls.Add(Complemento);
            tp_adicionais.Controls.Add(label11);
            tp_adicionais.Controls.Add(label12);
            tp_adicionais.Controls.Add(Telefone);
            tp_adicionais.Controls.Add(Endereço);
            tp_adicionais.Controls.Add(Cep);
            tp_adicionais.Controls.Add(label15);
            tp_adicionais.Controls.Add(label16);
            tp_adicionais.Location = new Point(184, 4);
            tp_adicionais.Name = "tp_adicionais";
            tp_adicionais.Padding = new Padding(3);
            tp_adicionais.Size = new Size(420, 647);
            tp_adicionais.TabIndex = 1;
            tp_adicionais.Text = "Adicionais";
            // 
            // lb_creditoDisponivel
            // 
            lb_creditoDisponivel.AutoSize = true;
            lb_creditoDisponivel.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            lb_creditoDisponivel.ForeColor = Color.Black;
            lb_creditoDisponivel.Location = new Point(9, 259);
            lb_creditoDisponivel.Name = "lb_creditoDisponivel";
            lb_creditoDisponivel.Size = new Size(105, 15);
            lb_creditoDisponivel.TabIndex = 82;
            lb_creditoDisponivel.Text = "Crédito disponivel:";
            // 
            // btn_salvarCreditos
            // 
            btn_salvarCreditos.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            btn_salvarCreditos.Location = new Point(261, 277);
            btn_salvarCreditos.Name = "btn_salvarCreditos";
            btn_salvarCreditos.Size = new Size(97, 35);
            btn_salvarCreditos.TabIndex = 81;
            btn_salvarCreditos.Text = "Salvar";
            btn_salvarCreditos.UseVisualStyleBackColor = true;
            btn_salvarCreditos.Click += btn_salvarCreditos_Click;
            // 
            // btn_renovarCreditos
            // 
            btn_renovarCreditos.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            btn_renovarCreditos.Location = new Point(9, 277);
            btn_renovarCreditos.Name = "btn_renovarCreditos";
            btn_renovarCreditos.Size = new Size(246, 35);
            btn_renovarCreditos.TabIndex = 80;
            btn_renovarCreditos.Text = "Renovar Créditos";
            btn_renovarCreditos.UseVisualStyleBackColor = true;
            btn_renovarCreditos.Click += btn_renovarCreditos_Click;
            // 
            // lb_renovacao
            // 
            lb_renovacao.AutoSize = true;
            lb_renovacao.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            lb_renovacao.ForeColor = Color.Black;
            lb_renovacao.Location = new Point(261, 215);
            lb_renovacao.Name = "lb_renovacao";
            lb_renovacao.Size = new Size(68, 15);
            lb_renovacao.TabIndex = 79;
            lb_renovacao.Text = "Renovação:";
            // 
            // dtp_renovacaoCreditos
            // 
            dtp_renovacaoCreditos.Checked = false;
            dtp_renovacaoCreditos.Format = DateTimePickerFormat.Short;
            dtp_renovacaoCreditos.Location = new Point(261, 233);
            dtp_renovacaoCreditos.Name = "dtp_renovacaoCreditos";
            dtp_renovacaoCreditos.RightToLeft = RightToLeft.No;
            dtp_renovacaoCreditos.Size = new Size(97, 23);
            dtp_renovacaoCreditos.TabIndex = 78;
            // 
            // cb_diaMes
            // 
            cb_diaMes.FormattingEnabled = true;
            cb_diaMes.Location = new Point(135, 233);
            cb_diaMes.Name = "cb_diaMes";
            cb_diaMes.Size = new Size(120, 23);
            cb_diaMes.TabIndex = 77;
            cb_diaMes.SelectedIndexChanged += cb_diaMes_SelectedIndexChanged;
            // 
            // tb_creditos
            // 
            tb_creditos.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            tb_creditos.Location = new Point(9, 233);
            tb_creditos.Name = "tb_creditos";
            tb_creditos.Size = new Size(120, 23);
            tb_creditos.TabIndex = 76;
            tb_creditos.TextAlign = HorizontalAlignment.Center;
            // 
            // cb_creditos
            // 
            cb_creditos.AutoSize = true;
            cb_creditos.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cb_creditos.Location = new Point(9, 214);
            cb_creditos.Name = "cb_creditos";
            cb_creditos.Size = new Size(72, 19);
            cb_creditos.TabIndex = 75;
            cb_creditos.Text = "Créditos:";
            cb_creditos.UseVisualStyleBackColor = true;
            // 
            // tb_observacao
            // 
            tb_observacao.Location = new Point(9, 343);
            tb_observacao.Multiline = true;
            tb_observacao.Name = "tb_observacao";
            tb_observacao.Size = new Size(400, 98);
            tb_observacao.TabIndex = 53;
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label24.ForeColor = Color.Black;
            label24.Location = new Point(9, 325);
            label24.Name = "label24";
            label24.Size = new Size(72, 15);
            label24.TabIndex = 52;
            label24.Text = "Observação:";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label10.ForeColor = Color.Black;
            label10.Location = new Point(9, 14);
            label10.Name = "label10";
            label10.Size = new Size(46, 15);
            label10.TabIndex = 38;
            label10.Text = "Celular:";
            // 
            // Cidade
            // 
            Cidade.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            Cidade.Location = new Point(9, 177);
            Cidade.Name = "Cidade";
            Cidade.Size = new Size(275, 23);
            Cidade.TabIndex = 46;
            Cidade.TabStop = false;
            // 
            // Celular
            // 
            Celular.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            Celular.Location = new Point(9, 29);
            Celular.Mask = "(99) 00000-0000";
            Celular.Name = "Celular";
            Celular.Size = new Size(120, 23);
            Celular.TabIndex = 39;
            Celular.TabStop = false;
            Celular.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label13.ForeColor = Color.Black;
            label13.Location = new Point(9, 162);
            label13.Name = "label13";
            label13.Size = new Size(93, 15);
            label13.TabIndex = 47;
            label13.Text = "Cidade e estado:";
            // 
            // Complemento
            // 
            Complemento.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            Complemento.Location = new Point(9, 133);
            Complemento.Name = "Complemento";
            Complemento.Size = new Size(180, 23);
            Complemento.TabIndex = 45;
            Complemento.TabStop = false;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label11.ForeColor = Color.Black;
            label11.Location = new Point(157, 14);
            label11.Name = "label11";
            label11.Size = new Size(55, 15);
            label11.TabIndex = 40;
            label11.Text = "Telefone:";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label12.ForeColor = Color.Black;
            label12.Location = new Point(9, 118);
            label12.Name = "label12";
            label12.Size = new Size(86, 15);
            label12.TabIndex = 44;
            label12.Text = "Complemento:";
            // 
            // Telefone
            // 
            Telefone.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            Telefone.Location = new Point(157, 29);
            Telefone.Mask = "(99) 0000-0000";
            Telefone.Name = "Telefone";
            Telefone.Size = new Size(120, 23);
            Telefone.TabIndex = 41;
            Telefone.TabStop = false;
            Telefone.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            // 
            // Endereço
            // 
            Endereço.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            Endereço.Location = new Point(9, 89);
            Endereço.Name = "Endereço";
            Endereço.Size = new Size(400, 23);
            Endereço.TabIndex = 43;
            Endereço.TabStop = false;
            // 
            // Cep
            // 
            Cep.Location = new Point(224, 133);
            Cep.Mask = "00000\\-000";
            Cep.Name = "Cep";
            Cep.Size = new Size(60, 23);
            Cep.TabIndex = 51;
            Cep.TabStop = false;
            Cep.TextAlign = HorizontalAlignment.Center;
            Cep.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label15.ForeColor = Color.Black;
            label15.Location = new Point(226, 118);
            label15.Name = "label15";
            label15.Size = new Size(30, 15);
            label15.TabIndex = 50;
            label15.Text = "Cep:";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label16.ForeColor = Color.Black;
            label16.Location = new Point(9, 74);
            label16.Name = "label16";
            label16.Size = new Size(59, 15);
            label16.TabIndex = 42;
            label16.Text = "Endereço:";
            // 
            // tp_manutencao
            // 
            tp_manutencao.BackColor = SystemColors.Control;
            tp_manutencao.Controls.Add(btn_enviarTodos);
            tp_manutencao.Controls.Add(label19);
            tp_manutencao.Controls.Add(tb_nomeEnvio);
            tp_manutencao.Controls.Add(label20);
            tp_manutencao.Controls.Add(tb_idEnvio);
            tp_manutencao.Controls.Add(tb_logEnvio);
            tp_manutencao.Controls.Add(label18);
            tp_manutencao.Controls.Add(dataGridView2);
            tp_manutencao.Controls.Add(btn_enviarAluno);
            tp_manutencao.Location = new Point(184, 4);
            tp_manutencao.Name = "tp_manutencao";
            tp_manutencao.Size = new Size(420, 647);
            tp_manutencao.TabIndex = 2;
            tp_manutencao.Text = "Manutenção";
            // 
            // btn_enviarTodos
            // 
            btn_enviarTodos.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btn_enviarTodos.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            btn_enviarTodos.Location = new Point(8, 605);
            btn_enviarTodos.Name = "btn_enviarTodos";
            btn_enviarTodos.Size = new Size(404, 35);
            btn_enviarTodos.TabIndex = 67;
            btn_enviarTodos.TabStop = false;
            btn_enviarTodos.Text = "Enviar Todos os Usuários";
            btn_enviarTodos.UseVisualStyleBackColor = true;
            btn_enviarTodos.Click += btn_enviarTodos_Click;
            // 
            // label19
            // 
            label19.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label19.AutoSize = true;
            label19.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label19.ForeColor = Color.Black;
            label19.Location = new Point(8, 434);
            label19.Name = "label19";
            label19.Size = new Size(97, 15);
            label19.TabIndex = 63;
            label19.Text = "Nome completo:";
            // 
            // tb_nomeEnvio
            // 
            tb_nomeEnvio.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tb_nomeEnvio.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            tb_nomeEnvio.Location = new Point(8, 451);
            tb_nomeEnvio.Name = "tb_nomeEnvio";
            tb_nomeEnvio.ReadOnly = true;
            tb_nomeEnvio.Size = new Size(404, 23);
            tb_nomeEnvio.TabIndex = 64;
            tb_nomeEnvio.TabStop = false;
            // 
            // label20
            // 
            label20.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            label20.AutoSize = true;
            label20.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label20.ForeColor = Color.Black;
            label20.Location = new Point(332, 405);
            label20.Name = "label20";
            label20.Size = new Size(23, 15);
            label20.TabIndex = 65;
            label20.Text = "ID:";
            // 
            // tb_idEnvio
            // 
            tb_idEnvio.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tb_idEnvio.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            tb_idEnvio.Location = new Point(332, 422);
            tb_idEnvio.Name = "tb_idEnvio";
            tb_idEnvio.ReadOnly = true;
            tb_idEnvio.Size = new Size(80, 23);
            tb_idEnvio.TabIndex = 66;
            tb_idEnvio.TabStop = false;
            tb_idEnvio.TextAlign = HorizontalAlignment.Center;
            // 
            // tb_logEnvio
            // 
            tb_logEnvio.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tb_logEnvio.BackColor = Color.FromArgb(29, 33, 37);
            tb_logEnvio.BorderStyle = BorderStyle.None;
            tb_logEnvio.ForeColor = SystemColors.Window;
            tb_logEnvio.Location = new Point(8, 480);
            tb_logEnvio.Name = "tb_logEnvio";
            tb_logEnvio.Size = new Size(404, 78);
            tb_logEnvio.TabIndex = 62;
            tb_logEnvio.Text = "";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label18.ForeColor = Color.Black;
            label18.Location = new Point(8, 7);
            label18.Name = "label18";
            label18.Size = new Size(86, 15);
            label18.TabIndex = 60;
            label18.Text = "Equipamentos:";
            // 
            // dataGridView2
            // 
            dataGridView2.AllowUserToAddRows = false;
            dataGridView2.AllowUserToDeleteRows = false;
            dataGridView2.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.White;
            dataGridViewCellStyle1.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(0, 1, 57);
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridView2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridView2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView2.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridView2.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dataGridView2.ColumnHeadersHeight = 30;
            dataGridView2.Columns.AddRange(new DataGridViewColumn[] { CheckBox });
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(0, 1, 57);
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            dataGridView2.DefaultCellStyle = dataGridViewCellStyle3;
            dataGridView2.EnableHeadersVisualStyles = false;
            dataGridView2.Location = new Point(8, 25);
            dataGridView2.Name = "dataGridView2";
            dataGridView2.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Window;
            dataGridViewCellStyle4.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Window;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            dataGridView2.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.RowTemplate.Height = 30;
            dataGridView2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView2.ShowEditingIcon = false;
            dataGridView2.Size = new Size(404, 377);
            dataGridView2.TabIndex = 61;
            // 
            // CheckBox
            // 
            CheckBox.HeaderText = "Enviar";
            CheckBox.Name = "CheckBox";
            CheckBox.ThreeState = true;
            // 
            // btn_enviarAluno
            // 
            btn_enviarAluno.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btn_enviarAluno.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            btn_enviarAluno.Location = new Point(8, 564);
            btn_enviarAluno.Name = "btn_enviarAluno";
            btn_enviarAluno.Size = new Size(404, 35);
            btn_enviarAluno.TabIndex = 59;
            btn_enviarAluno.TabStop = false;
            btn_enviarAluno.Text = "Enviar Usuário";
            btn_enviarAluno.UseVisualStyleBackColor = true;
            btn_enviarAluno.Click += btn_enviarAluno_Click;
            // 
            // btn_limparBusca
            // 
            btn_limparBusca.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_limparBusca.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            btn_limparBusca.Location = new Point(1038, 26);
            btn_limparBusca.Name = "btn_limparBusca";
            btn_limparBusca.Size = new Size(71, 23);
            btn_limparBusca.TabIndex = 54;
            btn_limparBusca.TabStop = false;
            btn_limparBusca.Text = "Limpar";
            btn_limparBusca.UseVisualStyleBackColor = true;
            btn_limparBusca.Click += btn_limparBusca_Click_1;
            // 
            // cb_BuscaPor
            // 
            cb_BuscaPor.FormattingEnabled = true;
            cb_BuscaPor.Location = new Point(614, 26);
            cb_BuscaPor.Name = "cb_BuscaPor";
            cb_BuscaPor.Size = new Size(78, 23);
            cb_BuscaPor.TabIndex = 55;
            cb_BuscaPor.TabStop = false;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label22.ForeColor = Color.Black;
            label22.Location = new Point(614, 8);
            label22.Name = "label22";
            label22.Size = new Size(87, 15);
            label22.TabIndex = 53;
            label22.Text = "Buscar usuário:";
            // 
            // tb_buscarUsuario
            // 
            tb_buscarUsuario.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tb_buscarUsuario.CharacterCasing = CharacterCasing.Upper;
            tb_buscarUsuario.Location = new Point(698, 26);
            tb_buscarUsuario.Name = "tb_buscarUsuario";
            tb_buscarUsuario.Size = new Size(334, 23);
            tb_buscarUsuario.TabIndex = 52;
            tb_buscarUsuario.TabStop = false;
            tb_buscarUsuario.TextChanged += tb_buscarUsuario_TextChanged;
            // 
            // dgv_buscaUsuario
            // 
            dgv_buscaUsuario.AllowUserToAddRows = false;
            dgv_buscaUsuario.AllowUserToDeleteRows = false;
            dgv_buscaUsuario.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = Color.White;
            dataGridViewCellStyle5.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle5.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(0, 1, 57);
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dgv_buscaUsuario.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            dgv_buscaUsuario.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgv_buscaUsuario.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dgv_buscaUsuario.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = SystemColors.Control;
            dataGridViewCellStyle6.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle6.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Control;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            dgv_buscaUsuario.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            dgv_buscaUsuario.ColumnHeadersHeight = 30;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = SystemColors.Window;
            dataGridViewCellStyle7.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle7.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = Color.FromArgb(0, 1, 57);
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.False;
            dgv_buscaUsuario.DefaultCellStyle = dataGridViewCellStyle7;
            dgv_buscaUsuario.EnableHeadersVisualStyles = false;
            dgv_buscaUsuario.Location = new Point(614, 55);
            dgv_buscaUsuario.Name = "dgv_buscaUsuario";
            dgv_buscaUsuario.ReadOnly = true;
            dgv_buscaUsuario.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = SystemColors.Window;
            dataGridViewCellStyle8.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle8.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = SystemColors.Window;
            dataGridViewCellStyle8.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.True;
            dgv_buscaUsuario.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            dgv_buscaUsuario.RowHeadersVisible = false;
            dgv_buscaUsuario.RowTemplate.Height = 30;
            dgv_buscaUsuario.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_buscaUsuario.ShowEditingIcon = false;
            dgv_buscaUsuario.Size = new Size(495, 594);
            dgv_buscaUsuario.TabIndex = 51;
            dgv_buscaUsuario.CellDoubleClick += dgv_buscaUsuario_CellDoubleClick;
            // 
            // lb_total
            // 
            lb_total.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lb_total.AutoSize = true;
            lb_total.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            lb_total.ForeColor = Color.Black;
            lb_total.Location = new Point(1037, 8);
            lb_total.Name = "lb_total";
            lb_total.Size = new Size(36, 15);
            lb_total.TabIndex = 56;
            lb_total.Text = "Total:";
            // 
            // cadastroUsuarios
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lb_total);
            Controls.Add(btn_limparBusca);
            Controls.Add(cb_BuscaPor);
            Controls.Add(label22);
            Controls.Add(tb_buscarUsuario);
            Controls.Add(dgv_buscaUsuario);
            Controls.Add(guna2TabControl1);
            Controls.Add(panel1);
            Name = "cadastroUsuarios";
            Size = new Size(1116, 705);
            Load += cadastroUsuarios_Load;
            panel1.ResumeLayout(false);
            guna2TabControl1.ResumeLayout(false);
            tp_cadastroUsuario.ResumeLayout(false);
            tp_cadastroUsuario.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pb_Foto).EndInit();
            tp_adicionais.ResumeLayout(false);
            tp_adicionais.PerformLayout();
            tp_manutencao.ResumeLayout(false);
            tp_manutencao.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView2).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgv_buscaUsuario).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
