namespace SelsaRia
{
    partial class F_selecionarEquipamento
    {
        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lb_nome = new Label();
            label1 = new Label();
            cb_equipamento = new ComboBox();
            btn_cadastrar = new Button();
            SuspendLayout();
            // 
            // lb_nome
            // 
            lb_nome.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            lb_nome.Location = new Point(12, 9);
            lb_nome.Name = "lb_nome";
            lb_nome.Size = new Size(360, 23);
            lb_nome.TabIndex = 0;
            lb_nome.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            label1.Location = new Point(12, 45);
            label1.Name = "label1";
            label1.Size = new Size(87, 17);
            label1.TabIndex = 1;
            label1.Text = "Equipamento:";
            // 
            // cb_equipamento
            // 
            cb_equipamento.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_equipamento.Location = new Point(110, 42);
            cb_equipamento.Name = "cb_equipamento";
            cb_equipamento.Size = new Size(262, 23);
            cb_equipamento.TabIndex = 2;
            // 
            // btn_cadastrar
            // 
            btn_cadastrar.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            btn_cadastrar.Location = new Point(12, 78);
            btn_cadastrar.Name = "btn_cadastrar";
            btn_cadastrar.Size = new Size(360, 30);
            btn_cadastrar.TabIndex = 3;
            btn_cadastrar.Text = "Cadastrar face";
            btn_cadastrar.UseVisualStyleBackColor = true;
            btn_cadastrar.Click += btn_cadastrar_Click;
            // 
            // F_selecionarEquipamento
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(384, 121);
            Controls.Add(btn_cadastrar);
            Controls.Add(cb_equipamento);
            Controls.Add(label1);
            Controls.Add(lb_nome);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "F_selecionarEquipamento";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Cadastro no equipamento";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label lb_nome;
        private Label label1;
        private ComboBox cb_equipamento;
        private Button btn_cadastrar;
    }
}
