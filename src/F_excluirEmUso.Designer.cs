namespace SelsaRia
{
    partial class F_excluirEmUso
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            panel3 = new Panel();
            panel4 = new Panel();
            panel2 = new Panel();
            panel1 = new Panel();
            lb_excluirAntigo = new Label();
            tb_nomeAntigo = new TextBox();
            lb_idAntigo = new Label();
            tb_idAntigo = new TextBox();
            lb_excluirNovo = new Label();
            cb_novo = new ComboBox();
            lb_idNovo = new Label();
            tb_idNovo = new TextBox();
            btn_confirma = new Button();
            btn_cancelar = new Button();
            SuspendLayout();
            // 
            // panel3
            // 
            panel3.BackColor = Color.FromArgb(227, 0, 22);
            panel3.Dock = DockStyle.Right;
            panel3.Location = new Point(431, 0);
            panel3.Name = "panel3";
            panel3.Size = new Size(10, 191);
            panel3.TabIndex = 12;
            // 
            // panel4
            // 
            panel4.BackColor = Color.FromArgb(25, 38, 92);
            panel4.Dock = DockStyle.Right;
            panel4.Location = new Point(441, 0);
            panel4.Name = "panel4";
            panel4.Size = new Size(30, 191);
            panel4.TabIndex = 13;
            // 
            // panel2
            // 
            panel2.BackColor = Color.FromArgb(227, 0, 22);
            panel2.Dock = DockStyle.Left;
            panel2.Location = new Point(30, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(10, 191);
            panel2.TabIndex = 11;
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(25, 38, 92);
            panel1.Dock = DockStyle.Left;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(30, 191);
            panel1.TabIndex = 10;
            // 
            // lb_excluirAntigo
            // 
            lb_excluirAntigo.AutoSize = true;
            lb_excluirAntigo.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point);
            lb_excluirAntigo.Location = new Point(46, 10);
            lb_excluirAntigo.Name = "lb_excluirAntigo";
            lb_excluirAntigo.Size = new Size(41, 15);
            lb_excluirAntigo.TabIndex = 0;
            lb_excluirAntigo.Text = "label1";
            // 
            // tb_nomeAntigo
            // 
            tb_nomeAntigo.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point);
            tb_nomeAntigo.Location = new Point(46, 28);
            tb_nomeAntigo.Name = "tb_nomeAntigo";
            tb_nomeAntigo.ReadOnly = true;
            tb_nomeAntigo.Size = new Size(290, 23);
            tb_nomeAntigo.TabIndex = 1;
            tb_nomeAntigo.TabStop = false;
            // 
            // lb_idAntigo
            // 
            lb_idAntigo.AutoSize = true;
            lb_idAntigo.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point);
            lb_idAntigo.Location = new Point(342, 10);
            lb_idAntigo.Name = "lb_idAntigo";
            lb_idAntigo.Size = new Size(23, 15);
            lb_idAntigo.TabIndex = 2;
            lb_idAntigo.Text = "label2";
            // 
            // tb_idAntigo
            // 
            tb_idAntigo.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point);
            tb_idAntigo.Location = new Point(342, 28);
            tb_idAntigo.Name = "tb_idAntigo";
            tb_idAntigo.ReadOnly = true;
            tb_idAntigo.Size = new Size(83, 23);
            tb_idAntigo.TabIndex = 3;
            tb_idAntigo.TabStop = false;
            // 
            // lb_excluirNovo
            // 
            lb_excluirNovo.AutoSize = true;
            lb_excluirNovo.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point);
            lb_excluirNovo.Location = new Point(46, 60);
            lb_excluirNovo.Name = "lb_excluirNovo";
            lb_excluirNovo.Size = new Size(41, 15);
            lb_excluirNovo.TabIndex = 4;
            lb_excluirNovo.Text = "label3";
            // 
            // cb_novo
            // 
            cb_novo.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_novo.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point);
            cb_novo.Location = new Point(46, 78);
            cb_novo.Name = "cb_novo";
            cb_novo.Size = new Size(290, 23);
            cb_novo.TabIndex = 5;
            // 
            // lb_idNovo
            // 
            lb_idNovo.AutoSize = true;
            lb_idNovo.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point);
            lb_idNovo.Location = new Point(342, 60);
            lb_idNovo.Name = "lb_idNovo";
            lb_idNovo.Size = new Size(23, 15);
            lb_idNovo.TabIndex = 6;
            lb_idNovo.Text = "label4";
            // 
            // tb_idNovo
            // 
            tb_idNovo.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point);
            tb_idNovo.Location = new Point(342, 78);
            tb_idNovo.Name = "tb_idNovo";
            tb_idNovo.ReadOnly = true;
            tb_idNovo.Size = new Size(83, 23);
            tb_idNovo.TabIndex = 7;
            tb_idNovo.TabStop = false;
            // 
            // btn_confirma
            // 
            btn_confirma.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            btn_confirma.Location = new Point(46, 115);
            btn_confirma.Name = "btn_confirma";
            btn_confirma.Size = new Size(379, 30);
            btn_confirma.TabIndex = 8;
            btn_confirma.Text = "Confirmar";
            btn_confirma.UseVisualStyleBackColor = true;
            btn_confirma.Click += btn_confirma_Click;
            // 
            // btn_cancelar
            // 
            btn_cancelar.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            btn_cancelar.Location = new Point(46, 151);
            btn_cancelar.Name = "btn_cancelar";
            btn_cancelar.Size = new Size(379, 30);
            btn_cancelar.TabIndex = 9;
            btn_cancelar.Text = "Cancelar";
            btn_cancelar.UseVisualStyleBackColor = true;
            btn_cancelar.Click += btn_cancelar_Click;
            // 
            // F_excluirEmUso
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(471, 191);
            Controls.Add(panel3);
            Controls.Add(panel4);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Controls.Add(lb_excluirAntigo);
            Controls.Add(tb_nomeAntigo);
            Controls.Add(lb_idAntigo);
            Controls.Add(tb_idAntigo);
            Controls.Add(lb_excluirNovo);
            Controls.Add(cb_novo);
            Controls.Add(lb_idNovo);
            Controls.Add(tb_idNovo);
            Controls.Add(btn_confirma);
            Controls.Add(btn_cancelar);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "F_excluirEmUso";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Excluir registro em uso";
            FormClosed += F_excluirEmUso_FormClosed;
            Load += F_excluirEmUso_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Panel panel3;
        private Panel panel4;
        private Panel panel2;
        private Panel panel1;
        private Label lb_excluirAntigo;
        private TextBox tb_nomeAntigo;
        private Label lb_idAntigo;
        private TextBox tb_idAntigo;
        private Label lb_excluirNovo;
        private ComboBox cb_novo;
        private Label lb_idNovo;
        private TextBox tb_idNovo;
        private Button btn_confirma;
        private Button btn_cancelar;
    }
}
