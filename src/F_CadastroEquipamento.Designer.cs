namespace SelsaRia
{
    partial class F_CadastroEquipamento
    {
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle gridStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            label1 = new System.Windows.Forms.Label();
            tb_nomeEquipamento = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            tb_ID = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            cb_Modelos = new System.Windows.Forms.ComboBox();
            lb_IP1 = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            btn_cancelar = new System.Windows.Forms.Button();
            btn_novo = new System.Windows.Forms.Button();
            btn_editar = new System.Windows.Forms.Button();
            btn_Fechar = new System.Windows.Forms.Button();
            btn_excluir = new System.Windows.Forms.Button();
            btn_salvar = new System.Windows.Forms.Button();
            mtb_controladora = new System.Windows.Forms.MaskedTextBox();
            configuraçõesEquip = new System.Windows.Forms.TabControl();
            tp_Configuracoes = new System.Windows.Forms.TabPage();
            cb_sentidoGiroFacial2 = new System.Windows.Forms.ComboBox();
            lb_sentidoGiroFacial2 = new System.Windows.Forms.Label();
            cb_sentidoGiroFacial1 = new System.Windows.Forms.ComboBox();
            lb_sentidoGiroFacial1 = new System.Windows.Forms.Label();
            mtb_facial2 = new System.Windows.Forms.MaskedTextBox();
            lb_IP3 = new System.Windows.Forms.Label();
            mtb_facial1 = new System.Windows.Forms.MaskedTextBox();
            lb_IP2 = new System.Windows.Forms.Label();
            cb_sentidoGiroControladora = new System.Windows.Forms.ComboBox();
            lb_sentidoGiroControladora = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            tb_Porta = new System.Windows.Forms.TextBox();
            tb_SenhaEquip = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            tb_UsuarioEquip = new System.Windows.Forms.TextBox();
            tp_Avancadas = new System.Windows.Forms.TabPage();
            cb_inverteGiro = new System.Windows.Forms.CheckBox();
            cb_saidaLivre = new System.Windows.Forms.CheckBox();
            cb_entradaLivre = new System.Windows.Forms.CheckBox();
            cb_ambasControladas = new System.Windows.Forms.CheckBox();
            cb_ambasLiberadas = new System.Windows.Forms.CheckBox();
            cb_padrao = new System.Windows.Forms.CheckBox();
            btn_enviarModoOperacao = new System.Windows.Forms.Button();
            label12 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            btn_desativarOnline = new System.Windows.Forms.Button();
            btn_ativarOnline = new System.Windows.Forms.Button();
            btn_configuraMonitor = new System.Windows.Forms.Button();
            btn_configuraOnline = new System.Windows.Forms.Button();
            btn_enviarData = new System.Windows.Forms.Button();
            tb_log = new System.Windows.Forms.RichTextBox();
            panel2 = new System.Windows.Forms.Panel();
            panel3 = new System.Windows.Forms.Panel();
            tab_tiposEquipamento = new System.Windows.Forms.TabControl();
            tp_comum = new System.Windows.Forms.TabPage();
            label5 = new System.Windows.Forms.Label();
            dgv_comum = new System.Windows.Forms.DataGridView();
            tp_1facial = new System.Windows.Forms.TabPage();
            label4 = new System.Windows.Forms.Label();
            dgv_FacialControladora = new System.Windows.Forms.DataGridView();
            tp_2facial = new System.Windows.Forms.TabPage();
            label11 = new System.Windows.Forms.Label();
            dgv_duplaFacialControladora = new System.Windows.Forms.DataGridView();
            panel1.SuspendLayout();
            configuraçõesEquip.SuspendLayout();
            tp_Configuracoes.SuspendLayout();
            tp_Avancadas.SuspendLayout();
            tab_tiposEquipamento.SuspendLayout();
            tp_comum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgv_comum)).BeginInit();
            tp_1facial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgv_FacialControladora)).BeginInit();
            tp_2facial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgv_duplaFacialControladora)).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label1.Location = new System.Drawing.Point(6, 3);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(134, 15);
            label1.TabIndex = 0;
            label1.Text = "Nome do equipamento:";
            // 
            // tb_nomeEquipamento
            // 
            tb_nomeEquipamento.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            tb_nomeEquipamento.Location = new System.Drawing.Point(6, 21);
            tb_nomeEquipamento.Name = "tb_nomeEquipamento";
            tb_nomeEquipamento.Size = new System.Drawing.Size(350, 23);
            tb_nomeEquipamento.TabIndex = 1;
            tb_nomeEquipamento.TabStop = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label2.Location = new System.Drawing.Point(362, 3);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(23, 15);
            label2.TabIndex = 2;
            label2.Text = "ID:";
            // 
            // tb_ID
            // 
            tb_ID.Enabled = false;
            tb_ID.Location = new System.Drawing.Point(362, 21);
            tb_ID.Name = "tb_ID";
            tb_ID.Size = new System.Drawing.Size(50, 23);
            tb_ID.TabIndex = 3;
            tb_ID.TabStop = false;
            tb_ID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label3.Location = new System.Drawing.Point(6, 47);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(142, 15);
            label3.TabIndex = 4;
            label3.Text = "Modelo do equipamento:";
            // 
            // cb_Modelos
            // 
            cb_Modelos.FormattingEnabled = true;
            cb_Modelos.Location = new System.Drawing.Point(6, 65);
            cb_Modelos.Name = "cb_Modelos";
            cb_Modelos.Size = new System.Drawing.Size(300, 23);
            cb_Modelos.TabIndex = 5;
            cb_Modelos.TabStop = false;
            cb_Modelos.SelectedIndexChanged += cb_Modelos_SelectedIndexChanged;
            // 
            // lb_IP1
            // 
            lb_IP1.AutoSize = true;
            lb_IP1.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            lb_IP1.Location = new System.Drawing.Point(6, 91);
            lb_IP1.Name = "lb_IP1";
            lb_IP1.Size = new System.Drawing.Size(21, 15);
            lb_IP1.TabIndex = 6;
            lb_IP1.Text = "IP:";
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.FromArgb(29, 33, 37);
            panel1.Controls.Add(btn_cancelar);
            panel1.Controls.Add(btn_novo);
            panel1.Controls.Add(btn_editar);
            panel1.Controls.Add(btn_Fechar);
            panel1.Controls.Add(btn_excluir);
            panel1.Controls.Add(btn_salvar);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(0, 585);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(984, 50);
            panel1.TabIndex = 8;
            // 
            // btn_cancelar
            // 
            btn_cancelar.BackColor = System.Drawing.Color.FromArgb(29, 33, 37);
            btn_cancelar.FlatAppearance.BorderSize = 0;
            btn_cancelar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(36, 41, 46);
            btn_cancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            btn_cancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btn_cancelar.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            btn_cancelar.ForeColor = System.Drawing.Color.White;
            btn_cancelar.Location = new System.Drawing.Point(436, 0);
            btn_cancelar.Name = "btn_cancelar";
            btn_cancelar.Size = new System.Drawing.Size(100, 50);
            btn_cancelar.TabIndex = 14;
            btn_cancelar.TabStop = false;
            btn_cancelar.Text = "Cancelar";
            btn_cancelar.UseVisualStyleBackColor = false;
            btn_cancelar.Click += btn_cancelar_Click;
            // 
            // btn_novo
            // 
            btn_novo.BackColor = System.Drawing.Color.FromArgb(29, 33, 37);
            btn_novo.FlatAppearance.BorderSize = 0;
            btn_novo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(36, 41, 46);
            btn_novo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            btn_novo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btn_novo.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            btn_novo.ForeColor = System.Drawing.Color.White;
            btn_novo.Location = new System.Drawing.Point(12, 0);
            btn_novo.Name = "btn_novo";
            btn_novo.Size = new System.Drawing.Size(100, 50);
            btn_novo.TabIndex = 13;
            btn_novo.TabStop = false;
            btn_novo.Text = "Novo";
            btn_novo.UseVisualStyleBackColor = false;
            btn_novo.Click += btn_novo_Click;
            // 
            // btn_editar
            // 
            btn_editar.BackColor = System.Drawing.Color.FromArgb(29, 33, 37);
            btn_editar.FlatAppearance.BorderSize = 0;
            btn_editar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(36, 41, 46);
            btn_editar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            btn_editar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btn_editar.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            btn_editar.ForeColor = System.Drawing.Color.White;
            btn_editar.Location = new System.Drawing.Point(330, 0);
            btn_editar.Name = "btn_editar";
            btn_editar.Size = new System.Drawing.Size(100, 50);
            btn_editar.TabIndex = 12;
            btn_editar.TabStop = false;
            btn_editar.Text = "Editar";
            btn_editar.UseVisualStyleBackColor = false;
            btn_editar.Click += btn_editar_Click;
            // 
            // btn_Fechar
            // 
            btn_Fechar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btn_Fechar.BackColor = System.Drawing.Color.FromArgb(29, 33, 37);
            btn_Fechar.FlatAppearance.BorderSize = 0;
            btn_Fechar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(36, 41, 46);
            btn_Fechar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            btn_Fechar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btn_Fechar.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            btn_Fechar.ForeColor = System.Drawing.Color.White;
            btn_Fechar.Location = new System.Drawing.Point(872, 0);
            btn_Fechar.Name = "btn_Fechar";
            btn_Fechar.Size = new System.Drawing.Size(100, 50);
            btn_Fechar.TabIndex = 11;
            btn_Fechar.TabStop = false;
            btn_Fechar.Text = "Fechar";
            btn_Fechar.UseVisualStyleBackColor = false;
            btn_Fechar.Click += btn_Fechar_Click;
            // 
            // btn_excluir
            // 
            btn_excluir.BackColor = System.Drawing.Color.FromArgb(29, 33, 37);
            btn_excluir.FlatAppearance.BorderSize = 0;
            btn_excluir.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(36, 41, 46);
            btn_excluir.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            btn_excluir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btn_excluir.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            btn_excluir.ForeColor = System.Drawing.Color.White;
            btn_excluir.Location = new System.Drawing.Point(224, 0);
            btn_excluir.Name = "btn_excluir";
            btn_excluir.Size = new System.Drawing.Size(100, 50);
            btn_excluir.TabIndex = 10;
            btn_excluir.TabStop = false;
            btn_excluir.Text = "Excluir";
            btn_excluir.UseVisualStyleBackColor = false;
            btn_excluir.Click += btn_excluir_Click;
            // 
            // btn_salvar
            // 
            btn_salvar.BackColor = System.Drawing.Color.FromArgb(29, 33, 37);
            btn_salvar.FlatAppearance.BorderSize = 0;
            btn_salvar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(36, 41, 46);
            btn_salvar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            btn_salvar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btn_salvar.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            btn_salvar.ForeColor = System.Drawing.Color.White;
            btn_salvar.Location = new System.Drawing.Point(118, 0);
            btn_salvar.Name = "btn_salvar";
            btn_salvar.Size = new System.Drawing.Size(100, 50);
            btn_salvar.TabIndex = 9;
            btn_salvar.TabStop = false;
            btn_salvar.Text = "Salvar";
            btn_salvar.UseVisualStyleBackColor = false;
            btn_salvar.Click += btn_salvar_Click;
            // 
            // mtb_controladora
            // 
            mtb_controladora.Location = new System.Drawing.Point(6, 109);
            mtb_controladora.Name = "mtb_controladora";
            mtb_controladora.Size = new System.Drawing.Size(100, 23);
            mtb_controladora.TabIndex = 40;
            mtb_controladora.TabStop = false;
            mtb_controladora.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            mtb_controladora.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // configuraçõesEquip
            // 
            configuraçõesEquip.Controls.Add(tp_Configuracoes);
            configuraçõesEquip.Controls.Add(tp_Avancadas);
            configuraçõesEquip.Location = new System.Drawing.Point(12, 71);
            configuraçõesEquip.Name = "configuraçõesEquip";
            configuraçõesEquip.SelectedIndex = 0;
            configuraçõesEquip.Size = new System.Drawing.Size(654, 282);
            configuraçõesEquip.TabIndex = 43;
            configuraçõesEquip.TabStop = false;
            // 
            // tp_Configuracoes
            // 
            tp_Configuracoes.BackColor = System.Drawing.SystemColors.Control;
            tp_Configuracoes.Controls.Add(cb_sentidoGiroFacial2);
            tp_Configuracoes.Controls.Add(lb_sentidoGiroFacial2);
            tp_Configuracoes.Controls.Add(cb_sentidoGiroFacial1);
            tp_Configuracoes.Controls.Add(lb_sentidoGiroFacial1);
            tp_Configuracoes.Controls.Add(mtb_facial2);
            tp_Configuracoes.Controls.Add(lb_IP3);
            tp_Configuracoes.Controls.Add(mtb_facial1);
            tp_Configuracoes.Controls.Add(lb_IP2);
            tp_Configuracoes.Controls.Add(cb_sentidoGiroControladora);
            tp_Configuracoes.Controls.Add(lb_sentidoGiroControladora);
            tp_Configuracoes.Controls.Add(label8);
            tp_Configuracoes.Controls.Add(label6);
            tp_Configuracoes.Controls.Add(tb_Porta);
            tp_Configuracoes.Controls.Add(tb_SenhaEquip);
            tp_Configuracoes.Controls.Add(label7);
            tp_Configuracoes.Controls.Add(tb_UsuarioEquip);
            tp_Configuracoes.Controls.Add(label1);
            tp_Configuracoes.Controls.Add(tb_nomeEquipamento);
            tp_Configuracoes.Controls.Add(label2);
            tp_Configuracoes.Controls.Add(mtb_controladora);
            tp_Configuracoes.Controls.Add(tb_ID);
            tp_Configuracoes.Controls.Add(label3);
            tp_Configuracoes.Controls.Add(cb_Modelos);
            tp_Configuracoes.Controls.Add(lb_IP1);
            tp_Configuracoes.Location = new System.Drawing.Point(4, 24);
            tp_Configuracoes.Name = "tp_Configuracoes";
            tp_Configuracoes.Padding = new System.Windows.Forms.Padding(3);
            tp_Configuracoes.Size = new System.Drawing.Size(646, 254);
            tp_Configuracoes.TabIndex = 0;
            tp_Configuracoes.Text = "Configurações";
            // 
            // cb_sentidoGiroFacial2
            // 
            cb_sentidoGiroFacial2.FormattingEnabled = true;
            cb_sentidoGiroFacial2.Location = new System.Drawing.Point(114, 197);
            cb_sentidoGiroFacial2.Name = "cb_sentidoGiroFacial2";
            cb_sentidoGiroFacial2.Size = new System.Drawing.Size(120, 23);
            cb_sentidoGiroFacial2.TabIndex = 62;
            cb_sentidoGiroFacial2.TabStop = false;
            // 
            // lb_sentidoGiroFacial2
            // 
            lb_sentidoGiroFacial2.AutoSize = true;
            lb_sentidoGiroFacial2.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            lb_sentidoGiroFacial2.Location = new System.Drawing.Point(114, 179);
            lb_sentidoGiroFacial2.Name = "lb_sentidoGiroFacial2";
            lb_sentidoGiroFacial2.Size = new System.Drawing.Size(88, 15);
            lb_sentidoGiroFacial2.TabIndex = 61;
            lb_sentidoGiroFacial2.Text = "Sentido de giro";
            // 
            // cb_sentidoGiroFacial1
            // 
            cb_sentidoGiroFacial1.FormattingEnabled = true;
            cb_sentidoGiroFacial1.Location = new System.Drawing.Point(114, 153);
            cb_sentidoGiroFacial1.Name = "cb_sentidoGiroFacial1";
            cb_sentidoGiroFacial1.Size = new System.Drawing.Size(120, 23);
            cb_sentidoGiroFacial1.TabIndex = 60;
            cb_sentidoGiroFacial1.TabStop = false;
            // 
            // lb_sentidoGiroFacial1
            // 
            lb_sentidoGiroFacial1.AutoSize = true;
            lb_sentidoGiroFacial1.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            lb_sentidoGiroFacial1.Location = new System.Drawing.Point(114, 135);
            lb_sentidoGiroFacial1.Name = "lb_sentidoGiroFacial1";
            lb_sentidoGiroFacial1.Size = new System.Drawing.Size(88, 15);
            lb_sentidoGiroFacial1.TabIndex = 59;
            lb_sentidoGiroFacial1.Text = "Sentido de giro";
            // 
            // mtb_facial2
            // 
            mtb_facial2.Location = new System.Drawing.Point(6, 197);
            mtb_facial2.Mask = "000\\.000\\.000\\.000";
            mtb_facial2.Name = "mtb_facial2";
            mtb_facial2.Size = new System.Drawing.Size(100, 23);
            mtb_facial2.TabIndex = 58;
            mtb_facial2.TabStop = false;
            mtb_facial2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            mtb_facial2.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // lb_IP3
            // 
            lb_IP3.AutoSize = true;
            lb_IP3.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            lb_IP3.Location = new System.Drawing.Point(6, 179);
            lb_IP3.Name = "lb_IP3";
            lb_IP3.Size = new System.Drawing.Size(21, 15);
            lb_IP3.TabIndex = 57;
            lb_IP3.Text = "IP:";
            // 
            // mtb_facial1
            // 
            mtb_facial1.Location = new System.Drawing.Point(6, 153);
            mtb_facial1.Mask = "000\\.000\\.000\\.000";
            mtb_facial1.Name = "mtb_facial1";
            mtb_facial1.Size = new System.Drawing.Size(100, 23);
            mtb_facial1.TabIndex = 56;
            mtb_facial1.TabStop = false;
            mtb_facial1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            mtb_facial1.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // lb_IP2
            // 
            lb_IP2.AutoSize = true;
            lb_IP2.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            lb_IP2.Location = new System.Drawing.Point(6, 135);
            lb_IP2.Name = "lb_IP2";
            lb_IP2.Size = new System.Drawing.Size(21, 15);
            lb_IP2.TabIndex = 55;
            lb_IP2.Text = "IP:";
            // 
            // cb_sentidoGiroControladora
            // 
            cb_sentidoGiroControladora.FormattingEnabled = true;
            cb_sentidoGiroControladora.Location = new System.Drawing.Point(114, 109);
            cb_sentidoGiroControladora.Name = "cb_sentidoGiroControladora";
            cb_sentidoGiroControladora.Size = new System.Drawing.Size(120, 23);
            cb_sentidoGiroControladora.TabIndex = 54;
            cb_sentidoGiroControladora.TabStop = false;
            // 
            // lb_sentidoGiroControladora
            // 
            lb_sentidoGiroControladora.AutoSize = true;
            lb_sentidoGiroControladora.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            lb_sentidoGiroControladora.Location = new System.Drawing.Point(114, 91);
            lb_sentidoGiroControladora.Name = "lb_sentidoGiroControladora";
            lb_sentidoGiroControladora.Size = new System.Drawing.Size(88, 15);
            lb_sentidoGiroControladora.TabIndex = 53;
            lb_sentidoGiroControladora.Text = "Sentido de giro";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label8.Location = new System.Drawing.Point(538, 47);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(43, 15);
            label8.TabIndex = 52;
            label8.Text = "Senha:";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label6.Location = new System.Drawing.Point(442, 3);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(38, 15);
            label6.TabIndex = 48;
            label6.Text = "Porta:";
            // 
            // tb_Porta
            // 
            tb_Porta.Location = new System.Drawing.Point(442, 21);
            tb_Porta.Name = "tb_Porta";
            tb_Porta.Size = new System.Drawing.Size(71, 23);
            tb_Porta.TabIndex = 47;
            tb_Porta.TabStop = false;
            tb_Porta.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_SenhaEquip
            // 
            tb_SenhaEquip.Location = new System.Drawing.Point(538, 65);
            tb_SenhaEquip.Name = "tb_SenhaEquip";
            tb_SenhaEquip.Size = new System.Drawing.Size(90, 23);
            tb_SenhaEquip.TabIndex = 51;
            tb_SenhaEquip.TabStop = false;
            tb_SenhaEquip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label7.Location = new System.Drawing.Point(442, 47);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(50, 15);
            label7.TabIndex = 49;
            label7.Text = "Usuário:";
            // 
            // tb_UsuarioEquip
            // 
            tb_UsuarioEquip.Location = new System.Drawing.Point(442, 65);
            tb_UsuarioEquip.Name = "tb_UsuarioEquip";
            tb_UsuarioEquip.Size = new System.Drawing.Size(90, 23);
            tb_UsuarioEquip.TabIndex = 50;
            tb_UsuarioEquip.TabStop = false;
            tb_UsuarioEquip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tp_Avancadas
            // 
            tp_Avancadas.BackColor = System.Drawing.SystemColors.Control;
            tp_Avancadas.Controls.Add(cb_inverteGiro);
            tp_Avancadas.Controls.Add(cb_saidaLivre);
            tp_Avancadas.Controls.Add(cb_entradaLivre);
            tp_Avancadas.Controls.Add(cb_ambasControladas);
            tp_Avancadas.Controls.Add(cb_ambasLiberadas);
            tp_Avancadas.Controls.Add(cb_padrao);
            tp_Avancadas.Controls.Add(btn_enviarModoOperacao);
            tp_Avancadas.Controls.Add(label12);
            tp_Avancadas.Controls.Add(label10);
            tp_Avancadas.Controls.Add(label9);
            tp_Avancadas.Controls.Add(btn_desativarOnline);
            tp_Avancadas.Controls.Add(btn_ativarOnline);
            tp_Avancadas.Controls.Add(btn_configuraMonitor);
            tp_Avancadas.Controls.Add(btn_configuraOnline);
            tp_Avancadas.Controls.Add(btn_enviarData);
            tp_Avancadas.Location = new System.Drawing.Point(4, 24);
            tp_Avancadas.Name = "tp_Avancadas";
            tp_Avancadas.Padding = new System.Windows.Forms.Padding(3);
            tp_Avancadas.Size = new System.Drawing.Size(646, 254);
            tp_Avancadas.TabIndex = 1;
            tp_Avancadas.Text = "Avançadas";
            // 
            // cb_inverteGiro
            // 
            cb_inverteGiro.AutoSize = true;
            cb_inverteGiro.Location = new System.Drawing.Point(342, 182);
            cb_inverteGiro.Name = "cb_inverteGiro";
            cb_inverteGiro.Size = new System.Drawing.Size(86, 19);
            cb_inverteGiro.TabIndex = 61;
            cb_inverteGiro.Text = "Inverte giro";
            cb_inverteGiro.UseVisualStyleBackColor = true;
            // 
            // cb_saidaLivre
            // 
            cb_saidaLivre.AutoSize = true;
            cb_saidaLivre.Location = new System.Drawing.Point(342, 113);
            cb_saidaLivre.Name = "cb_saidaLivre";
            cb_saidaLivre.Size = new System.Drawing.Size(79, 19);
            cb_saidaLivre.TabIndex = 60;
            cb_saidaLivre.Text = "Saída livre";
            cb_saidaLivre.UseVisualStyleBackColor = true;
            cb_saidaLivre.CheckedChanged += cb_saidaLivre_CheckedChanged;
            // 
            // cb_entradaLivre
            // 
            cb_entradaLivre.AutoSize = true;
            cb_entradaLivre.Location = new System.Drawing.Point(342, 88);
            cb_entradaLivre.Name = "cb_entradaLivre";
            cb_entradaLivre.Size = new System.Drawing.Size(91, 19);
            cb_entradaLivre.TabIndex = 59;
            cb_entradaLivre.Text = "Entrada livre";
            cb_entradaLivre.UseVisualStyleBackColor = true;
            cb_entradaLivre.CheckedChanged += cb_entradaLivre_CheckedChanged;
            // 
            // cb_ambasControladas
            // 
            cb_ambasControladas.AutoSize = true;
            cb_ambasControladas.Location = new System.Drawing.Point(342, 63);
            cb_ambasControladas.Name = "cb_ambasControladas";
            cb_ambasControladas.Size = new System.Drawing.Size(128, 19);
            cb_ambasControladas.TabIndex = 58;
            cb_ambasControladas.Text = "Ambas controladas";
            cb_ambasControladas.UseVisualStyleBackColor = true;
            cb_ambasControladas.CheckedChanged += cb_ambasControladas_CheckedChanged;
            // 
            // cb_ambasLiberadas
            // 
            cb_ambasLiberadas.AutoSize = true;
            cb_ambasLiberadas.Location = new System.Drawing.Point(342, 138);
            cb_ambasLiberadas.Name = "cb_ambasLiberadas";
            cb_ambasLiberadas.Size = new System.Drawing.Size(113, 19);
            cb_ambasLiberadas.TabIndex = 57;
            cb_ambasLiberadas.Text = "Ambas liberadas";
            cb_ambasLiberadas.UseVisualStyleBackColor = true;
            cb_ambasLiberadas.CheckedChanged += cb_ambasLiberadas_CheckedChanged;
            // 
            // cb_padrao
            // 
            cb_padrao.AutoSize = true;
            cb_padrao.Location = new System.Drawing.Point(342, 38);
            cb_padrao.Name = "cb_padrao";
            cb_padrao.Size = new System.Drawing.Size(63, 19);
            cb_padrao.TabIndex = 56;
            cb_padrao.Text = "Padrão";
            cb_padrao.UseVisualStyleBackColor = true;
            cb_padrao.CheckedChanged += cb_padrao_CheckedChanged;
            // 
            // btn_enviarModoOperacao
            // 
            btn_enviarModoOperacao.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            btn_enviarModoOperacao.Location = new System.Drawing.Point(342, 214);
            btn_enviarModoOperacao.Name = "btn_enviarModoOperacao";
            btn_enviarModoOperacao.Size = new System.Drawing.Size(243, 30);
            btn_enviarModoOperacao.TabIndex = 55;
            btn_enviarModoOperacao.TabStop = false;
            btn_enviarModoOperacao.Text = "Enviar modo de operação";
            btn_enviarModoOperacao.UseVisualStyleBackColor = true;
            btn_enviarModoOperacao.Click += btn_enviarModoOperacao_Click;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold);
            label12.Location = new System.Drawing.Point(342, 6);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(155, 21);
            label12.TabIndex = 53;
            label12.Text = "Modo de operação:";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold);
            label10.Location = new System.Drawing.Point(6, 182);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(184, 21);
            label10.TabIndex = 52;
            label10.Text = "Envio de configurações:";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold);
            label9.Location = new System.Drawing.Point(6, 6);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(243, 21);
            label9.TabIndex = 51;
            label9.Text = "Configurações de comunicação:";
            // 
            // btn_desativarOnline
            // 
            btn_desativarOnline.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            btn_desativarOnline.Location = new System.Drawing.Point(6, 146);
            btn_desativarOnline.Name = "btn_desativarOnline";
            btn_desativarOnline.Size = new System.Drawing.Size(243, 30);
            btn_desativarOnline.TabIndex = 50;
            btn_desativarOnline.TabStop = false;
            btn_desativarOnline.Text = "Desativar módulo online";
            btn_desativarOnline.UseVisualStyleBackColor = true;
            btn_desativarOnline.Click += btn_desativarOnline_Click;
            // 
            // btn_ativarOnline
            // 
            btn_ativarOnline.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            btn_ativarOnline.Location = new System.Drawing.Point(6, 110);
            btn_ativarOnline.Name = "btn_ativarOnline";
            btn_ativarOnline.Size = new System.Drawing.Size(243, 30);
            btn_ativarOnline.TabIndex = 49;
            btn_ativarOnline.TabStop = false;
            btn_ativarOnline.Text = "Ativar módulo online";
            btn_ativarOnline.UseVisualStyleBackColor = true;
            btn_ativarOnline.Click += btn_ativarOnline_Click;
            // 
            // btn_configuraMonitor
            // 
            btn_configuraMonitor.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            btn_configuraMonitor.Location = new System.Drawing.Point(6, 74);
            btn_configuraMonitor.Name = "btn_configuraMonitor";
            btn_configuraMonitor.Size = new System.Drawing.Size(243, 30);
            btn_configuraMonitor.TabIndex = 48;
            btn_configuraMonitor.TabStop = false;
            btn_configuraMonitor.Text = "Configurar monitor";
            btn_configuraMonitor.UseVisualStyleBackColor = true;
            // 
            // btn_configuraOnline
            // 
            btn_configuraOnline.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            btn_configuraOnline.Location = new System.Drawing.Point(6, 38);
            btn_configuraOnline.Name = "btn_configuraOnline";
            btn_configuraOnline.Size = new System.Drawing.Size(243, 30);
            btn_configuraOnline.TabIndex = 47;
            btn_configuraOnline.TabStop = false;
            btn_configuraOnline.Text = "Configurar módulo online";
            btn_configuraOnline.UseVisualStyleBackColor = true;
            btn_configuraOnline.Click += btn_configuraOnline_Click;
            // 
            // btn_enviarData
            // 
            btn_enviarData.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            btn_enviarData.Location = new System.Drawing.Point(6, 214);
            btn_enviarData.Name = "btn_enviarData";
            btn_enviarData.Size = new System.Drawing.Size(243, 30);
            btn_enviarData.TabIndex = 44;
            btn_enviarData.TabStop = false;
            btn_enviarData.Text = "Enviar data e hora";
            btn_enviarData.UseVisualStyleBackColor = true;
            btn_enviarData.Click += btn_enviarData_Click;
            // 
            // tb_log
            // 
            tb_log.BackColor = System.Drawing.Color.FromArgb(29, 33, 37);
            tb_log.BorderStyle = System.Windows.Forms.BorderStyle.None;
            tb_log.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            tb_log.ForeColor = System.Drawing.Color.White;
            tb_log.Location = new System.Drawing.Point(668, 71);
            tb_log.Name = "tb_log";
            tb_log.Size = new System.Drawing.Size(310, 508);
            tb_log.TabIndex = 45;
            tb_log.TabStop = false;
            tb_log.Text = "";
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.Color.FromArgb(25, 38, 92);
            panel2.Dock = System.Windows.Forms.DockStyle.Top;
            panel2.Location = new System.Drawing.Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(984, 50);
            panel2.TabIndex = 46;
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.Color.FromArgb(227, 0, 22);
            panel3.Dock = System.Windows.Forms.DockStyle.Top;
            panel3.Location = new System.Drawing.Point(0, 50);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(984, 15);
            panel3.TabIndex = 47;
            // 
            // tab_tiposEquipamento
            // 
            tab_tiposEquipamento.Controls.Add(tp_comum);
            tab_tiposEquipamento.Controls.Add(tp_1facial);
            tab_tiposEquipamento.Controls.Add(tp_2facial);
            tab_tiposEquipamento.Location = new System.Drawing.Point(12, 355);
            tab_tiposEquipamento.Name = "tab_tiposEquipamento";
            tab_tiposEquipamento.SelectedIndex = 0;
            tab_tiposEquipamento.Size = new System.Drawing.Size(654, 224);
            tab_tiposEquipamento.TabIndex = 48;
            tab_tiposEquipamento.TabStop = false;
            // 
            // tp_comum
            // 
            tp_comum.Controls.Add(label5);
            tp_comum.Controls.Add(dgv_comum);
            tp_comum.Location = new System.Drawing.Point(4, 24);
            tp_comum.Name = "tp_comum";
            tp_comum.Padding = new System.Windows.Forms.Padding(3);
            tp_comum.Size = new System.Drawing.Size(646, 196);
            tp_comum.TabIndex = 0;
            tp_comum.Text = "Comum";
            tp_comum.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label5.ForeColor = System.Drawing.Color.Black;
            label5.Location = new System.Drawing.Point(4, 5);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(86, 15);
            label5.TabIndex = 40;
            label5.Text = "Equipamentos:";
            // 
            // dgv_comum
            // 
            dgv_comum.AllowUserToAddRows = false;
            dgv_comum.AllowUserToDeleteRows = false;
            dgv_comum.AllowUserToResizeRows = false;
            gridStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            gridStyle1.BackColor = System.Drawing.SystemColors.Control;
            gridStyle1.Font = new System.Drawing.Font("Segoe UI", 9F);
            gridStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            gridStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            gridStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            gridStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgv_comum.ColumnHeadersDefaultCellStyle = gridStyle1;
            dgv_comum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv_comum.EnableHeadersVisualStyles = false;
            dgv_comum.Location = new System.Drawing.Point(4, 23);
            dgv_comum.Name = "dgv_comum";
            gridStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            gridStyle2.BackColor = System.Drawing.SystemColors.Control;
            gridStyle2.Font = new System.Drawing.Font("Segoe UI", 9F);
            gridStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            gridStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            gridStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            gridStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgv_comum.RowHeadersDefaultCellStyle = gridStyle2;
            dgv_comum.RowHeadersVisible = false;
            dgv_comum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgv_comum.Size = new System.Drawing.Size(639, 167);
            dgv_comum.TabIndex = 41;
            dgv_comum.CellDoubleClick += dgv_comum_CellDoubleClick;
            // 
            // tp_1facial
            // 
            tp_1facial.Controls.Add(label4);
            tp_1facial.Controls.Add(dgv_FacialControladora);
            tp_1facial.Location = new System.Drawing.Point(4, 24);
            tp_1facial.Name = "tp_1facial";
            tp_1facial.Padding = new System.Windows.Forms.Padding(3);
            tp_1facial.Size = new System.Drawing.Size(646, 196);
            tp_1facial.TabIndex = 1;
            tp_1facial.Text = "Facial + Contr.";
            tp_1facial.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label4.ForeColor = System.Drawing.Color.Black;
            label4.Location = new System.Drawing.Point(4, 5);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(86, 15);
            label4.TabIndex = 40;
            label4.Text = "Equipamentos:";
            // 
            // dgv_FacialControladora
            // 
            dgv_FacialControladora.AllowUserToAddRows = false;
            dgv_FacialControladora.AllowUserToDeleteRows = false;
            dgv_FacialControladora.AllowUserToResizeRows = false;
            gridStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            gridStyle3.BackColor = System.Drawing.SystemColors.Control;
            gridStyle3.Font = new System.Drawing.Font("Segoe UI", 9F);
            gridStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            gridStyle3.SelectionBackColor = System.Drawing.SystemColors.Control;
            gridStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            gridStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgv_FacialControladora.ColumnHeadersDefaultCellStyle = gridStyle3;
            dgv_FacialControladora.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv_FacialControladora.EnableHeadersVisualStyles = false;
            dgv_FacialControladora.Location = new System.Drawing.Point(4, 23);
            dgv_FacialControladora.Name = "dgv_FacialControladora";
            gridStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            gridStyle4.BackColor = System.Drawing.SystemColors.Control;
            gridStyle4.Font = new System.Drawing.Font("Segoe UI", 9F);
            gridStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            gridStyle4.SelectionBackColor = System.Drawing.SystemColors.Control;
            gridStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            gridStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgv_FacialControladora.RowHeadersDefaultCellStyle = gridStyle4;
            dgv_FacialControladora.RowHeadersVisible = false;
            dgv_FacialControladora.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgv_FacialControladora.Size = new System.Drawing.Size(639, 195);
            dgv_FacialControladora.TabIndex = 41;
            dgv_FacialControladora.CellDoubleClick += dgv_FacialControladora_CellDoubleClick;
            // 
            // tp_2facial
            // 
            tp_2facial.Controls.Add(label11);
            tp_2facial.Controls.Add(dgv_duplaFacialControladora);
            tp_2facial.Location = new System.Drawing.Point(4, 24);
            tp_2facial.Name = "tp_2facial";
            tp_2facial.Size = new System.Drawing.Size(646, 196);
            tp_2facial.TabIndex = 2;
            tp_2facial.Text = "Dupla Facial + Contr.";
            tp_2facial.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label11.ForeColor = System.Drawing.Color.Black;
            label11.Location = new System.Drawing.Point(4, 5);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(86, 15);
            label11.TabIndex = 40;
            label11.Text = "Equipamentos:";
            // 
            // dgv_duplaFacialControladora
            // 
            dgv_duplaFacialControladora.AllowUserToAddRows = false;
            dgv_duplaFacialControladora.AllowUserToDeleteRows = false;
            dgv_duplaFacialControladora.AllowUserToResizeRows = false;
            gridStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            gridStyle5.BackColor = System.Drawing.SystemColors.Control;
            gridStyle5.Font = new System.Drawing.Font("Segoe UI", 9F);
            gridStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            gridStyle5.SelectionBackColor = System.Drawing.SystemColors.Control;
            gridStyle5.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            gridStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgv_duplaFacialControladora.ColumnHeadersDefaultCellStyle = gridStyle5;
            dgv_duplaFacialControladora.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv_duplaFacialControladora.EnableHeadersVisualStyles = false;
            dgv_duplaFacialControladora.Location = new System.Drawing.Point(4, 23);
            dgv_duplaFacialControladora.Name = "dgv_duplaFacialControladora";
            gridStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            gridStyle6.BackColor = System.Drawing.SystemColors.Control;
            gridStyle6.Font = new System.Drawing.Font("Segoe UI", 9F);
            gridStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            gridStyle6.SelectionBackColor = System.Drawing.SystemColors.Control;
            gridStyle6.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            gridStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgv_duplaFacialControladora.RowHeadersDefaultCellStyle = gridStyle6;
            dgv_duplaFacialControladora.RowHeadersVisible = false;
            dgv_duplaFacialControladora.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgv_duplaFacialControladora.Size = new System.Drawing.Size(639, 195);
            dgv_duplaFacialControladora.TabIndex = 41;
            dgv_duplaFacialControladora.CellDoubleClick += dgv_duplaFacialControladora_CellDoubleClick;
            // 
            // F_CadastroEquipamento
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Control;
            ClientSize = new System.Drawing.Size(984, 635);
            Controls.Add(tb_log);
            Controls.Add(tab_tiposEquipamento);
            Controls.Add(panel3);
            Controls.Add(panel2);
            Controls.Add(configuraçõesEquip);
            Controls.Add(panel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            MaximizeBox = false;
            Name = "F_CadastroEquipamento";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Cadastro de equipamentos";
            Load += F_CadastroEquipamento_Load;
            panel1.ResumeLayout(false);
            configuraçõesEquip.ResumeLayout(false);
            tp_Configuracoes.ResumeLayout(false);
            tp_Configuracoes.PerformLayout();
            tp_Avancadas.ResumeLayout(false);
            tp_Avancadas.PerformLayout();
            tab_tiposEquipamento.ResumeLayout(false);
            tp_comum.ResumeLayout(false);
            tp_comum.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(dgv_comum)).EndInit();
            tp_1facial.ResumeLayout(false);
            tp_1facial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(dgv_FacialControladora)).EndInit();
            tp_2facial.ResumeLayout(false);
            tp_2facial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(dgv_duplaFacialControladora)).EndInit();
            ResumeLayout(false);
        }
    }
}
