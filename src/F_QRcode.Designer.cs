namespace SelsaRia
{
    partial class F_QRcode
    {
        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            lb_nome = new Label();
            pb_qrCode = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)pb_qrCode).BeginInit();
            SuspendLayout();
            // 
            // lb_nome
            // 
            lb_nome.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            lb_nome.Location = new Point(12, 9);
            lb_nome.Name = "lb_nome";
            lb_nome.Size = new Size(260, 23);
            lb_nome.TabIndex = 0;
            lb_nome.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pb_qrCode
            // 
            pb_qrCode.Location = new Point(12, 38);
            pb_qrCode.Name = "pb_qrCode";
            pb_qrCode.Size = new Size(260, 260);
            pb_qrCode.TabIndex = 1;
            pb_qrCode.TabStop = false;
            // 
            // F_QRcode
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(284, 311);
            Controls.Add(pb_qrCode);
            Controls.Add(lb_nome);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "F_QRcode";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "QR Code";
            ((System.ComponentModel.ISupportInitialize)pb_qrCode).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private Label lb_nome;
        private PictureBox pb_qrCode;
    }
}
