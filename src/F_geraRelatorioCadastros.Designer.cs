namespace SelsaRia
{
    partial class F_geraRelatorioCadastros
    {
        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            dtp_inicio = new DateTimePicker();
            label2 = new Label();
            dtp_fim = new DateTimePicker();
            btn_buscar = new Button();
            dgv_cadastros = new DataGridView();
            btn_gerarExcel = new Button();
            ((System.ComponentModel.ISupportInitialize)dgv_cadastros).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            label1.Location = new Point(12, 15);
            label1.Name = "label1";
            label1.Size = new Size(26, 17);
            label1.TabIndex = 0;
            label1.Text = "De:";
            // 
            // dtp_inicio
            // 
            dtp_inicio.Format = DateTimePickerFormat.Short;
            dtp_inicio.Location = new Point(50, 12);
            dtp_inicio.Name = "dtp_inicio";
            dtp_inicio.Size = new Size(110, 23);
            dtp_inicio.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            label2.Location = new Point(175, 15);
            label2.Name = "label2";
            label2.Size = new Size(30, 17);
            label2.TabIndex = 2;
            label2.Text = "Até:";
            // 
            // dtp_fim
            // 
            dtp_fim.Format = DateTimePickerFormat.Short;
            dtp_fim.Location = new Point(215, 12);
            dtp_fim.Name = "dtp_fim";
            dtp_fim.Size = new Size(110, 23);
            dtp_fim.TabIndex = 3;
            // 
            // btn_buscar
            // 
            btn_buscar.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            btn_buscar.Location = new Point(340, 9);
            btn_buscar.Name = "btn_buscar";
            btn_buscar.Size = new Size(132, 28);
            btn_buscar.TabIndex = 4;
            btn_buscar.Text = "Buscar";
            btn_buscar.UseVisualStyleBackColor = true;
            btn_buscar.Click += btn_buscar_Click;
            // 
            // dgv_cadastros
            // 
            dgv_cadastros.AllowUserToAddRows = false;
            dgv_cadastros.AllowUserToDeleteRows = false;
            dgv_cadastros.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv_cadastros.Location = new Point(12, 45);
            dgv_cadastros.Name = "dgv_cadastros";
            dgv_cadastros.ReadOnly = true;
            dgv_cadastros.RowHeadersVisible = false;
            dgv_cadastros.Size = new Size(460, 300);
            dgv_cadastros.TabIndex = 5;
            // 
            // btn_gerarExcel
            // 
            btn_gerarExcel.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            btn_gerarExcel.Location = new Point(12, 355);
            btn_gerarExcel.Name = "btn_gerarExcel";
            btn_gerarExcel.Size = new Size(460, 30);
            btn_gerarExcel.TabIndex = 6;
            btn_gerarExcel.Text = "Gerar relatório em Excel";
            btn_gerarExcel.UseVisualStyleBackColor = true;
            btn_gerarExcel.Click += btn_gerarExcel_Click;
            // 
            // F_geraRelatorioCadastros
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(484, 397);
            Controls.Add(btn_gerarExcel);
            Controls.Add(dgv_cadastros);
            Controls.Add(btn_buscar);
            Controls.Add(dtp_fim);
            Controls.Add(label2);
            Controls.Add(dtp_inicio);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "F_geraRelatorioCadastros";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Relatório de cadastros";
            ((System.ComponentModel.ISupportInitialize)dgv_cadastros).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label label1;
        private DateTimePicker dtp_inicio;
        private Label label2;
        private DateTimePicker dtp_fim;
        private Button btn_buscar;
        private DataGridView dgv_cadastros;
        private Button btn_gerarExcel;
    }
}
