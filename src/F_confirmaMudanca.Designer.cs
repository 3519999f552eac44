namespace SelsaRia
{
    partial class F_confirmaMudanca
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
            btn_cancelar = new Button();
            btn_confirma = new Button();
            lb_texto = new Label();
            SuspendLayout();
            // 
            // panel3
            // 
            panel3.BackColor = Color.FromArgb(227, 0, 22);
            panel3.Dock = DockStyle.Right;
            panel3.Location = new Point(431, 0);
            panel3.Name = "panel3";
            panel3.Size = new Size(10, 141);
            panel3.TabIndex = 12;
            // 
            // panel4
            // 
            panel4.BackColor = Color.FromArgb(25, 38, 92);
            panel4.Dock = DockStyle.Right;
            panel4.Location = new Point(441, 0);
            panel4.Name = "panel4";
            panel4.Size = new Size(30, 141);
            panel4.TabIndex = 13;
            // 
            // panel2
            // 
            panel2.BackColor = Color.FromArgb(227, 0, 22);
            panel2.Dock = DockStyle.Left;
            panel2.Location = new Point(30, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(10, 141);
            panel2.TabIndex = 11;
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(25, 38, 92);
            panel1.Dock = DockStyle.Left;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(30, 141);
            panel1.TabIndex = 10;
            // 
            // btn_cancelar
            // 
            btn_cancelar.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            btn_cancelar.Location = new Point(46, 105);
            btn_cancelar.Name = "btn_cancelar";
            btn_cancelar.Size = new Size(379, 30);
            btn_cancelar.TabIndex = 9;
            btn_cancelar.Text = "Cancelar";
            btn_cancelar.UseVisualStyleBackColor = true;
            btn_cancelar.Click += btn_cancelar_Click;
            // 
            // btn_confirma
            // 
            btn_confirma.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            btn_confirma.Location = new Point(46, 69);
            btn_confirma.Name = "btn_confirma";
            btn_confirma.Size = new Size(379, 30);
            btn_confirma.TabIndex = 8;
            btn_confirma.Text = "Confirmar";
            btn_confirma.UseVisualStyleBackColor = true;
            btn_confirma.Click += btn_confirma_Click;
            // 
            // lb_texto
            // 
            lb_texto.AutoSize = true;
            lb_texto.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            lb_texto.Location = new Point(59, 13);
            lb_texto.Name = "lb_texto";
            lb_texto.Size = new Size(41, 17);
            lb_texto.TabIndex = 7;
            lb_texto.Text = "label1";
            // 
            // F_confirmaMudanca
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(471, 141);
            Controls.Add(panel3);
            Controls.Add(panel4);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Controls.Add(btn_cancelar);
            Controls.Add(btn_confirma);
            Controls.Add(lb_texto);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "F_confirmaMudanca";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Confirmação de mudança";
            FormClosed += F_confirmaMudanca_FormClosed;
            Load += F_confirmaMudanca_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Panel panel3;
        private Panel panel4;
        private Panel panel2;
        private Panel panel1;
        private Button btn_cancelar;
        private Button btn_confirma;
        private Label lb_texto;
    }
}
