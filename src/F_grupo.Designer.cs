namespace SelsaRia
{
    partial class F_grupo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            panel1 = new System.Windows.Forms.Panel();
            btn_cancelar = new System.Windows.Forms.Button();
            btn_excluir = new System.Windows.Forms.Button();
            btn_editar = new System.Windows.Forms.Button();
            btn_salvar = new System.Windows.Forms.Button();
            btn_novo = new System.Windows.Forms.Button();
            dgv_grupo = new System.Windows.Forms.DataGridView();
            panel3 = new System.Windows.Forms.Panel();
            panel4 = new System.Windows.Forms.Panel();
            panel2 = new System.Windows.Forms.Panel();
            panel5 = new System.Windows.Forms.Panel();
            label2 = new System.Windows.Forms.Label();
            tb_nomeGrupo = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            tb_id = new System.Windows.Forms.TextBox();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgv_grupo).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.FromArgb(42, 48, 54);
            panel1.Controls.Add(btn_cancelar);
            panel1.Controls.Add(btn_excluir);
            panel1.Controls.Add(btn_editar);
            panel1.Controls.Add(btn_salvar);
            panel1.Controls.Add(btn_novo);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(40, 311);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(644, 50);
            panel1.TabIndex = 80;
            // 
            // btn_cancelar
            // 
            btn_cancelar.BackColor = System.Drawing.Color.FromArgb(42, 48, 54);
            btn_cancelar.Dock = System.Windows.Forms.DockStyle.Right;
            btn_cancelar.FlatAppearance.BorderSize = 0;
            btn_cancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            btn_cancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btn_cancelar.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            btn_cancelar.ForeColor = System.Drawing.Color.White;
            btn_cancelar.Location = new System.Drawing.Point(539, 0);
            btn_cancelar.Name = "btn_cancelar";
            btn_cancelar.Size = new System.Drawing.Size(105, 50);
            btn_cancelar.TabIndex = 20;
            btn_cancelar.TabStop = false;
            btn_cancelar.Text = "Cancelar";
            btn_cancelar.UseVisualStyleBackColor = false;
            btn_cancelar.Click += btn_cancelar_Click;
            // 
            // btn_excluir
            // 
            btn_excluir.BackColor = System.Drawing.Color.FromArgb(42, 48, 54);
            btn_excluir.Dock = System.Windows.Forms.DockStyle.Left;
            btn_excluir.FlatAppearance.BorderSize = 0;
            btn_excluir.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            btn_excluir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btn_excluir.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            btn_excluir.ForeColor = System.Drawing.Color.White;
            btn_excluir.Location = new System.Drawing.Point(315, 0);
            btn_excluir.Name = "btn_excluir";
            btn_excluir.Size = new System.Drawing.Size(105, 50);
            btn_excluir.TabIndex = 18;
            btn_excluir.TabStop = false;
            btn_excluir.Text = "Excluir";
            btn_excluir.UseVisualStyleBackColor = false;
            btn_excluir.Click += btn_excluir_Click;
            // 
            // btn_editar
            // 
            btn_editar.BackColor = System.Drawing.Color.FromArgb(42, 48, 54);
            btn_editar.Dock = System.Windows.Forms.DockStyle.Left;
            btn_editar.FlatAppearance.BorderSize = 0;
            btn_editar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            btn_editar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btn_editar.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            btn_editar.ForeColor = System.Drawing.Color.White;
            btn_editar.Location = new System.Drawing.Point(210, 0);
            btn_editar.Name = "btn_editar";
            btn_editar.Size = new System.Drawing.Size(105, 50);
            btn_editar.TabIndex = 17;
            btn_editar.TabStop = false;
            btn_editar.Text = "Editar";
            btn_editar.UseVisualStyleBackColor = false;
            btn_editar.Click += btn_editar_Click;
            // 
            // btn_salvar
            // 
            btn_salvar.BackColor = System.Drawing.Color.FromArgb(42, 48, 54);
            btn_salvar.Dock = System.Windows.Forms.DockStyle.Left;
            btn_salvar.FlatAppearance.BorderSize = 0;
            btn_salvar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            btn_salvar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btn_salvar.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            btn_salvar.ForeColor = System.Drawing.Color.White;
            btn_salvar.Location = new System.Drawing.Point(105, 0);
            btn_salvar.Name = "btn_salvar";
            btn_salvar.Size = new System.Drawing.Size(105, 50);
            btn_salvar.TabIndex = 16;
            btn_salvar.TabStop = false;
            btn_salvar.Text = "Salvar";
            btn_salvar.UseVisualStyleBackColor = false;
            btn_salvar.Click += btn_salvar_Click;
            // 
            // btn_novo
            // 
            btn_novo.BackColor = System.Drawing.Color.FromArgb(42, 48, 54);
            btn_novo.Dock = System.Windows.Forms.DockStyle.Left;
            btn_novo.FlatAppearance.BorderSize = 0;
            btn_novo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(3, 102, 214);
            btn_novo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btn_novo.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            btn_novo.ForeColor = System.Drawing.Color.White;
            btn_novo.Location = new System.Drawing.Point(0, 0);
            btn_novo.Name = "btn_novo";
            btn_novo.Size = new System.Drawing.Size(105, 50);
            btn_novo.TabIndex = 19;
            btn_novo.TabStop = false;
            btn_novo.Text = "Novo";
            btn_novo.UseVisualStyleBackColor = false;
            btn_novo.Click += btn_novo_Click;
            // 
            // dgv_grupo
            // 
            dgv_grupo.AllowUserToAddRows = false;
            dgv_grupo.AllowUserToDeleteRows = false;
            dgv_grupo.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(0, 1, 57);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dgv_grupo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            dgv_grupo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dgv_grupo.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dgv_grupo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgv_grupo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            dgv_grupo.ColumnHeadersHeight = 30;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(0, 1, 57);
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgv_grupo.DefaultCellStyle = dataGridViewCellStyle6;
            dgv_grupo.EnableHeadersVisualStyles = false;
            dgv_grupo.Location = new System.Drawing.Point(386, 10);
            dgv_grupo.Name = "dgv_grupo";
            dgv_grupo.ReadOnly = true;
            dgv_grupo.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgv_grupo.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            dgv_grupo.RowHeadersVisible = false;
            dgv_grupo.RowTemplate.Height = 30;
            dgv_grupo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgv_grupo.ShowEditingIcon = false;
            dgv_grupo.Size = new System.Drawing.Size(290, 293);
            dgv_grupo.TabIndex = 79;
            dgv_grupo.TabStop = false;
            dgv_grupo.CellDoubleClick += dgv_grupo_CellDoubleClick;
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.Color.FromArgb(227, 0, 22);
            panel3.Dock = System.Windows.Forms.DockStyle.Right;
            panel3.Location = new System.Drawing.Point(684, 0);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(10, 361);
            panel3.TabIndex = 87;
            // 
            // panel4
            // 
            panel4.BackColor = System.Drawing.Color.FromArgb(25, 38, 92);
            panel4.Dock = System.Windows.Forms.DockStyle.Right;
            panel4.Location = new System.Drawing.Point(694, 0);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(30, 361);
            panel4.TabIndex = 88;
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.Color.FromArgb(227, 0, 22);
            panel2.Dock = System.Windows.Forms.DockStyle.Left;
            panel2.Location = new System.Drawing.Point(30, 0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(10, 361);
            panel2.TabIndex = 86;
            // 
            // panel5
            // 
            panel5.BackColor = System.Drawing.Color.FromArgb(25, 38, 92);
            panel5.Dock = System.Windows.Forms.DockStyle.Left;
            panel5.Location = new System.Drawing.Point(0, 0);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(30, 361);
            panel5.TabIndex = 85;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label2.ForeColor = System.Drawing.Color.Black;
            label2.Location = new System.Drawing.Point(46, 36);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(43, 15);
            label2.TabIndex = 83;
            label2.Text = "Nome:";
            // 
            // tb_nomeGrupo
            // 
            tb_nomeGrupo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            tb_nomeGrupo.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            tb_nomeGrupo.Location = new System.Drawing.Point(46, 54);
            tb_nomeGrupo.Name = "tb_nomeGrupo";
            tb_nomeGrupo.Size = new System.Drawing.Size(333, 23);
            tb_nomeGrupo.TabIndex = 84;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            label1.ForeColor = System.Drawing.Color.Black;
            label1.Location = new System.Drawing.Point(297, 10);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(23, 15);
            label1.TabIndex = 81;
            label1.Text = "ID:";
            // 
            // tb_id
            // 
            tb_id.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            tb_id.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            tb_id.Location = new System.Drawing.Point(297, 28);
            tb_id.Name = "tb_id";
            tb_id.ReadOnly = true;
            tb_id.Size = new System.Drawing.Size(82, 23);
            tb_id.TabIndex = 82;
            tb_id.TabStop = false;
            // 
            // F_grupo
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(724, 361);
            Controls.Add(panel1);
            Controls.Add(dgv_grupo);
            Controls.Add(panel3);
            Controls.Add(panel4);
            Controls.Add(panel2);
            Controls.Add(panel5);
            Controls.Add(label2);
            Controls.Add(tb_nomeGrupo);
            Controls.Add(label1);
            Controls.Add(tb_id);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "F_grupo";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Cadastro de grupo";
            Load += F_grupo_Load;
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgv_grupo).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_cancelar;
        private System.Windows.Forms.Button btn_excluir;
        private System.Windows.Forms.Button btn_editar;
        private System.Windows.Forms.Button btn_salvar;
        private System.Windows.Forms.Button btn_novo;
        private System.Windows.Forms.DataGridView dgv_grupo;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_nomeGrupo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_id;
    }
}
