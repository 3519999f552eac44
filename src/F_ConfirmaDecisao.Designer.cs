namespace SelsaRia
{
    partial class F_ConfirmaDecisao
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
            btn_confirma = new Button();
            btn_cancelar = new Button();
            panel1 = new Panel();
            panel2 = new Panel();
            panel3 = new Panel();
            panel4 = new Panel();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            label1.Location = new Point(46, 14);
            label1.Name = "label1";
            label1.Size = new Size(41, 17);
            label1.TabIndex = 0;
            label1.Text = "label1";
            // 
            // btn_confirma
            // 
            btn_confirma.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            btn_confirma.Location = new Point(46, 46);
            btn_confirma.Name = "btn_confirma";
            btn_confirma.Size = new Size(276, 30);
            btn_confirma.TabIndex = 1;
            btn_confirma.Text = "Confirmar";
            btn_confirma.UseVisualStyleBackColor = true;
            btn_confirma.Click += btn_confirma_Click;
            // 
            // btn_cancelar
            // 
            btn_cancelar.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            btn_cancelar.Location = new Point(46, 82);
            btn_cancelar.Name = "btn_cancelar";
            btn_cancelar.Size = new Size(276, 30);
            btn_cancelar.TabIndex = 2;
            btn_cancelar.Text = "Cancelar";
            btn_cancelar.UseVisualStyleBackColor = true;
            btn_cancelar.Click += btn_cancelar_Click;
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(25, 38, 92);
            panel1.Dock = DockStyle.Left;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(30, 121);
            panel1.TabIndex = 3;
            // 
            // panel2
            // 
            panel2.BackColor = Color.FromArgb(227, 0, 22);
            panel2.Dock = DockStyle.Left;
            panel2.Location = new Point(30, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(10, 121);
            panel2.TabIndex = 4;
            // 
            // panel3
            // 
            panel3.BackColor = Color.FromArgb(227, 0, 22);
            panel3.Dock = DockStyle.Right;
            panel3.Location = new Point(328, 0);
            panel3.Name = "panel3";
            panel3.Size = new Size(10, 121);
            panel3.TabIndex = 5;
            // 
            // panel4
            // 
            panel4.BackColor = Color.FromArgb(25, 38, 92);
            panel4.Dock = DockStyle.Right;
            panel4.Location = new Point(338, 0);
            panel4.Name = "panel4";
            panel4.Size = new Size(30, 121);
            panel4.TabIndex = 6;
            // 
            // F_ConfirmaDecisao
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(368, 121);
            Controls.Add(panel3);
            Controls.Add(panel4);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Controls.Add(btn_cancelar);
            Controls.Add(btn_confirma);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "F_ConfirmaDecisao";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Confirmar escolha";
            Load += ConfirmaDecisao_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label label1;
        private Button btn_confirma;
        private Button btn_cancelar;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
    }
}
