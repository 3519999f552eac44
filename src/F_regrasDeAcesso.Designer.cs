using System.Drawing;
using System.Windows.Forms;

namespace SelsaRia
{
    partial class F_regrasDeAcesso
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dgv_regrasDeAcesso;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_nomeRegra;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_id;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView dgv_equipamentos;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btn_cancelar;
        private System.Windows.Forms.Button btn_excluir;
        private System.Windows.Forms.Button btn_editar;
        private System.Windows.Forms.Button btn_salvar;
        private System.Windows.Forms.Button btn_novo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView dgv_equipamentosVinculados;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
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
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            panel3 = new Panel();
            panel4 = new Panel();
            panel2 = new Panel();
            panel1 = new Panel();
            dgv_regrasDeAcesso = new DataGridView();
            label2 = new Label();
            tb_nomeRegra = new TextBox();
            label3 = new Label();
            tb_id = new TextBox();
            label1 = new Label();
            label4 = new Label();
            dgv_equipamentos = new DataGridView();
            panel5 = new Panel();
            btn_cancelar = new Button();
            btn_excluir = new Button();
            btn_editar = new Button();
            btn_salvar = new Button();
            btn_novo = new Button();
            label5 = new Label();
            dgv_equipamentosVinculados = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)dgv_regrasDeAcesso).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgv_equipamentos).BeginInit();
            panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgv_equipamentosVinculados).BeginInit();
            SuspendLayout();
            // 
            // panel3
            // 
            panel3.BackColor = Color.FromArgb(227, 0, 22);
            panel3.Dock = DockStyle.Right;
            panel3.Location = new Point(1020, 0);
            panel3.Name = "panel3";
            panel3.Size = new Size(10, 596);
            panel3.TabIndex = 16;
            // 
            // panel4
            // 
            panel4.BackColor = Color.FromArgb(25, 38, 92);
            panel4.Dock = DockStyle.Right;
            panel4.Location = new Point(1030, 0);
            panel4.Name = "panel4";
            panel4.Size = new Size(30, 596);
            panel4.TabIndex = 17;
            // 
            // panel2
            // 
            panel2.BackColor = Color.FromArgb(227, 0, 22);
            panel2.Dock = DockStyle.Left;
            panel2.Location = new Point(30, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(10, 596);
            panel2.TabIndex = 15;
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(25, 38, 92);
            panel1.Dock = DockStyle.Left;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(30, 596);
            panel1.TabIndex = 14;
            // 
            // dgv_regrasDeAcesso
            // 
            dgv_regrasDeAcesso.AllowUserToAddRows = false;
            dgv_regrasDeAcesso.AllowUserToDeleteRows = false;
            dgv_regrasDeAcesso.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.White;
            dataGridViewCellStyle1.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(0, 1, 57);
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dgv_regrasDeAcesso.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgv_regrasDeAcesso.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dgv_regrasDeAcesso.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dgv_regrasDeAcesso.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgv_regrasDeAcesso.ColumnHeadersHeight = 30;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(0, 1, 57);
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            dgv_regrasDeAcesso.DefaultCellStyle = dataGridViewCellStyle3;
            dgv_regrasDeAcesso.EnableHeadersVisualStyles = false;
            dgv_regrasDeAcesso.Location = new Point(386, 25);
            dgv_regrasDeAcesso.Name = "dgv_regrasDeAcesso";
            dgv_regrasDeAcesso.ReadOnly = true;
            dgv_regrasDeAcesso.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Window;
            dataGridViewCellStyle4.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Window;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            dgv_regrasDeAcesso.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dgv_regrasDeAcesso.RowHeadersVisible = false;
            dgv_regrasDeAcesso.RowTemplate.Height = 30;
            dgv_regrasDeAcesso.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_regrasDeAcesso.ShowEditingIcon = false;
            dgv_regrasDeAcesso.Size = new Size(289, 515);
            dgv_regrasDeAcesso.TabIndex = 53;
            dgv_regrasDeAcesso.TabStop = false;
            dgv_regrasDeAcesso.CellDoubleClick += dgv_regrasDeAcesso_CellDoubleClick;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label2.ForeColor = Color.Black;
            label2.Location = new Point(46, 33);
            label2.Name = "label2";
            label2.Size = new Size(43, 15);
            label2.TabIndex = 67;
            label2.Text = "Nome:";
            // 
            // tb_nomeRegra
            // 
            tb_nomeRegra.CharacterCasing = CharacterCasing.Upper;
            tb_nomeRegra.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            tb_nomeRegra.Location = new Point(46, 51);
            tb_nomeRegra.Name = "tb_nomeRegra";
            tb_nomeRegra.Size = new Size(333, 23);
            tb_nomeRegra.TabIndex = 68;
            tb_nomeRegra.TabStop = false;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label3.ForeColor = Color.Black;
            label3.Location = new Point(297, 7);
            label3.Name = "label3";
            label3.Size = new Size(23, 15);
            label3.TabIndex = 65;
            label3.Text = "ID:";
            // 
            // tb_id
            // 
            tb_id.CharacterCasing = CharacterCasing.Upper;
            tb_id.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            tb_id.Location = new Point(297, 25);
            tb_id.Name = "tb_id";
            tb_id.ReadOnly = true;
            tb_id.Size = new Size(82, 23);
            tb_id.TabIndex = 66;
            tb_id.TabStop = false;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label1.ForeColor = Color.Black;
            label1.Location = new Point(386, 7);
            label1.Name = "label1";
            label1.Size = new Size(99, 15);
            label1.TabIndex = 69;
            label1.Text = "Regras de acesso:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label4.ForeColor = Color.Black;
            label4.Location = new Point(46, 77);
            label4.Name = "label4";
            label4.Size = new Size(86, 15);
            label4.TabIndex = 71;
            label4.Text = "Equipamentos:";
            // 
            // dgv_equipamentos
            // 
            dgv_equipamentos.AllowUserToAddRows = false;
            dgv_equipamentos.AllowUserToDeleteRows = false;
            dgv_equipamentos.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = Color.White;
            dataGridViewCellStyle5.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle5.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(0, 1, 57);
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dgv_equipamentos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            dgv_equipamentos.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dgv_equipamentos.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = SystemColors.Control;
            dataGridViewCellStyle6.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle6.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Control;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            dgv_equipamentos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            dgv_equipamentos.ColumnHeadersHeight = 30;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = SystemColors.Window;
            dataGridViewCellStyle7.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle7.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = Color.FromArgb(0, 1, 57);
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.False;
            dgv_equipamentos.DefaultCellStyle = dataGridViewCellStyle7;
            dgv_equipamentos.EnableHeadersVisualStyles = false;
            dgv_equipamentos.Location = new Point(46, 95);
            dgv_equipamentos.Name = "dgv_equipamentos";
            dgv_equipamentos.ReadOnly = true;
            dgv_equipamentos.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = SystemColors.Window;
            dataGridViewCellStyle8.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle8.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = SystemColors.Window;
            dataGridViewCellStyle8.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.True;
            dgv_equipamentos.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            dgv_equipamentos.RowHeadersVisible = false;
            dgv_equipamentos.RowTemplate.Height = 30;
            dgv_equipamentos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_equipamentos.ShowEditingIcon = false;
            dgv_equipamentos.Size = new Size(333, 445);
            dgv_equipamentos.TabIndex = 70;
            dgv_equipamentos.TabStop = false;
            dgv_equipamentos.CellDoubleClick += dgv_equipamentos_CellDoubleClick;
            // 
            // panel5
            // 
            panel5.BackColor = Color.FromArgb(42, 48, 54);
            panel5.Controls.Add(btn_cancelar);
            panel5.Controls.Add(btn_excluir);
            panel5.Controls.Add(btn_editar);
            panel5.Controls.Add(btn_salvar);
            panel5.Controls.Add(btn_novo);
            panel5.Dock = DockStyle.Bottom;
            panel5.Location = new Point(40, 546);
            panel5.Name = "panel5";
            panel5.Size = new Size(980, 50);
            panel5.TabIndex = 72;
            // 
            // btn_cancelar
            // 
            btn_cancelar.BackColor = Color.FromArgb(42, 48, 54);
            btn_cancelar.Dock = DockStyle.Right;
            btn_cancelar.FlatAppearance.BorderSize = 0;
            btn_cancelar.FlatAppearance.MouseOverBackColor = Color.FromArgb(3, 102, 214);
            btn_cancelar.FlatStyle = FlatStyle.Flat;
            btn_cancelar.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            btn_cancelar.ForeColor = Color.White;
            btn_cancelar.Location = new Point(875, 0);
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
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            label5.ForeColor = Color.Black;
            label5.Location = new Point(681, 7);
            label5.Name = "label5";
            label5.Size = new Size(146, 15);
            label5.TabIndex = 74;
            label5.Text = "Equipamentos vinculados:";
            // 
            // dgv_equipamentosVinculados
            // 
            dgv_equipamentosVinculados.AllowUserToAddRows = false;
            dgv_equipamentosVinculados.AllowUserToDeleteRows = false;
            dgv_equipamentosVinculados.AllowUserToResizeRows = false;
            dataGridViewCellStyle9.BackColor = Color.White;
            dataGridViewCellStyle9.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle9.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = Color.FromArgb(0, 1, 57);
            dataGridViewCellStyle9.SelectionForeColor = SystemColors.HighlightText;
            dgv_equipamentosVinculados.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            dgv_equipamentosVinculados.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dgv_equipamentosVinculados.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = SystemColors.Control;
            dataGridViewCellStyle10.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle10.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = SystemColors.Control;
            dataGridViewCellStyle10.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle10.WrapMode = DataGridViewTriState.True;
            dgv_equipamentosVinculados.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            dgv_equipamentosVinculados.ColumnHeadersHeight = 30;
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = SystemColors.Window;
            dataGridViewCellStyle11.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle11.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = Color.FromArgb(0, 1, 57);
            dataGridViewCellStyle11.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = DataGridViewTriState.False;
            dgv_equipamentosVinculados.DefaultCellStyle = dataGridViewCellStyle11;
            dgv_equipamentosVinculados.EnableHeadersVisualStyles = false;
            dgv_equipamentosVinculados.Location = new Point(681, 25);
            dgv_equipamentosVinculados.Name = "dgv_equipamentosVinculados";
            dgv_equipamentosVinculados.ReadOnly = true;
            dgv_equipamentosVinculados.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = SystemColors.Window;
            dataGridViewCellStyle12.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle12.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = SystemColors.Window;
            dataGridViewCellStyle12.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle12.WrapMode = DataGridViewTriState.True;
            dgv_equipamentosVinculados.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            dgv_equipamentosVinculados.RowHeadersVisible = false;
            dgv_equipamentosVinculados.RowTemplate.Height = 30;
            dgv_equipamentosVinculados.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv_equipamentosVinculados.ShowEditingIcon = false;
            dgv_equipamentosVinculados.Size = new Size(333, 515);
            dgv_equipamentosVinculados.TabIndex = 73;
            dgv_equipamentosVinculados.TabStop = false;
            dgv_equipamentosVinculados.MouseDown += dgv_equipamentosVinculados_MouseDown;
            // 
            // F_regrasDeAcesso
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1060, 596);
            Controls.Add(label5);
            Controls.Add(dgv_equipamentosVinculados);
            Controls.Add(panel5);
            Controls.Add(label4);
            Controls.Add(dgv_equipamentos);
            Controls.Add(label1);
            Controls.Add(label2);
            Controls.Add(tb_nomeRegra);
            Controls.Add(label3);
            Controls.Add(tb_id);
            Controls.Add(dgv_regrasDeAcesso);
            Controls.Add(panel3);
            Controls.Add(panel4);
            Controls.Add(panel2);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "F_regrasDeAcesso";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Cadastro de Regras de Acesso";
            Load += F_regrasDeAcesso_Load;
            ((System.ComponentModel.ISupportInitialize)dgv_regrasDeAcesso).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgv_equipamentos).EndInit();
            panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgv_equipamentosVinculados).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
