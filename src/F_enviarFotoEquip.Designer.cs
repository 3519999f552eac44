namespace SelsaRia
{
    partial class F_enviarFotoEquip
    {
        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lb_nome = new Label();
            pb_foto = new PictureBox();
            dgv_equipamentos = new DataGridView();
            cl_enviar = new DataGridViewCheckBoxColumn();
            btn_enviar = new Button();
            tb_log = new RichTextBox();
            ((System.ComponentModel.ISupportInitialize)pb_foto).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgv_equipamentos).BeginInit();
            SuspendLayout();
            // 
            // lb_nome
            // 
            lb_nome.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            lb_nome.Location = new Point(12, 9);
            lb_nome.Name = "lb_nome";
            lb_nome.Size = new Size(150, 40);
            lb_nome.TabIndex = 0;
            lb_nome.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pb_foto
            // 
            pb_foto.BorderStyle = BorderStyle.FixedSingle;
            pb_foto.Location = new Point(12, 52);
            pb_foto.Name = "pb_foto";
            pb_foto.Size = new Size(150, 147);
            pb_foto.SizeMode = PictureBoxSizeMode.Zoom;
            pb_foto.TabIndex = 1;
            pb_foto.TabStop = false;
            // 
            // dgv_equipamentos
            // 
            dgv_equipamentos.AllowUserToAddRows = false;
            dgv_equipamentos.AllowUserToDeleteRows = false;
            dgv_equipamentos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv_equipamentos.Columns.AddRange(new DataGridViewColumn[] { cl_enviar });
            dgv_equipamentos.Location = new Point(175, 12);
            dgv_equipamentos.Name = "dgv_equipamentos";
            dgv_equipamentos.RowHeadersVisible = false;
            dgv_equipamentos.Size = new Size(397, 187);
            dgv_equipamentos.TabIndex = 2;
            // 
            // cl_enviar
            // 
            cl_enviar.HeaderText = "Enviar";
            cl_enviar.Name = "cl_enviar";
            // 
            // btn_enviar
            // 
            btn_enviar.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            btn_enviar.Location = new Point(12, 207);
            btn_enviar.Name = "btn_enviar";
            btn_enviar.Size = new Size(560, 30);
            btn_enviar.TabIndex = 3;
            btn_enviar.Text = "Enviar foto";
            btn_enviar.UseVisualStyleBackColor = true;
            btn_enviar.Click += btn_enviar_Click;
            // 
            // tb_log
            // 
            tb_log.Location = new Point(12, 245);
            tb_log.Name = "tb_log";
            tb_log.ReadOnly = true;
            tb_log.Size = new Size(560, 120);
            tb_log.TabIndex = 4;
            tb_log.Text = "";
            // 
            // F_enviarFotoEquip
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(584, 377);
            Controls.Add(tb_log);
            Controls.Add(btn_enviar);
            Controls.Add(dgv_equipamentos);
            Controls.Add(pb_foto);
            Controls.Add(lb_nome);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "F_enviarFotoEquip";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Enviar foto";
            ((System.ComponentModel.ISupportInitialize)pb_foto).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgv_equipamentos).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private Label lb_nome;
        private PictureBox pb_foto;
        private DataGridView dgv_equipamentos;
        private DataGridViewCheckBoxColumn cl_enviar;
        private Button btn_enviar;
        private RichTextBox tb_log;
    }
}
