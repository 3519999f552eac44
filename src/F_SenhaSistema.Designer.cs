namespace SelsaRia
{
    partial class F_SenhaSistema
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
            label1 = new Label();
            tb_usuario = new TextBox();
            label2 = new Label();
            tb_senha = new TextBox();
            btn_confirma = new Button();
            btn_cancelar = new Button();
            panel1 = new Panel();
            panel2 = new Panel();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            label1.Location = new Point(56, 14);
            label1.Name = "label1";
            label1.Text = "Usuário:";
            // 
            // tb_usuario
            // 
            tb_usuario.CharacterCasing = CharacterCasing.Upper;
            tb_usuario.Location = new Point(56, 34);
            tb_usuario.Name = "tb_usuario";
            tb_usuario.Size = new Size(256, 23);
            tb_usuario.TabIndex = 0;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            label2.Location = new Point(56, 62);
            label2.Name = "label2";
            label2.Text = "Senha:";
            // 
            // tb_senha
            // 
            tb_senha.Location = new Point(56, 82);
            tb_senha.Name = "tb_senha";
            tb_senha.PasswordChar = '*';
            tb_senha.Size = new Size(256, 23);
            tb_senha.TabIndex = 1;
            // 
            // btn_confirma
            // 
            btn_confirma.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            btn_confirma.Location = new Point(56, 116);
            btn_confirma.Name = "btn_confirma";
            btn_confirma.Size = new Size(256, 30);
            btn_confirma.TabIndex = 2;
            btn_confirma.Text = "Confirmar";
            btn_confirma.UseVisualStyleBackColor = true;
            btn_confirma.Click += btn_confirma_Click;
            // 
            // btn_cancelar
            // 
            btn_cancelar.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            btn_cancelar.Location = new Point(56, 152);
            btn_cancelar.Name = "btn_cancelar";
            btn_cancelar.Size = new Size(256, 30);
            btn_cancelar.TabIndex = 3;
            btn_cancelar.Text = "Cancelar";
            btn_cancelar.UseVisualStyleBackColor = true;
            btn_cancelar.Click += btn_cancelar_Click;
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(25, 38, 92);
            panel1.Dock = DockStyle.Left;
            panel1.Name = "panel1";
            panel1.Size = new Size(30, 196);
            // 
            // panel2
            // 
            panel2.BackColor = Color.FromArgb(227, 0, 22);
            panel2.Dock = DockStyle.Left;
            panel2.Name = "panel2";
            panel2.Size = new Size(10, 196);
            // 
            // F_SenhaSistema
            // 
            AcceptButton = btn_confirma;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btn_cancelar;
            ClientSize = new Size(348, 196);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Controls.Add(btn_cancelar);
            Controls.Add(btn_confirma);
            Controls.Add(tb_senha);
            Controls.Add(label2);
            Controls.Add(tb_usuario);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "F_SenhaSistema";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Senha do sistema";
            Load += F_SenhaSistema_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label label1;
        private TextBox tb_usuario;
        private Label label2;
        private TextBox tb_senha;
        private Button btn_confirma;
        private Button btn_cancelar;
        private Panel panel1;
        private Panel panel2;
    }
}
