namespace SelsaRia
{
    partial class F_Webcam
    {
        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            cb_cameras = new ComboBox();
            pb_camera = new PictureBox();
            btn_capturar = new Button();
            ((System.ComponentModel.ISupportInitialize)pb_camera).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            label1.Location = new Point(12, 15);
            label1.Name = "label1";
            label1.Size = new Size(55, 17);
            label1.TabIndex = 0;
            label1.Text = "Câmera:";
            // 
            // cb_cameras
            // 
            cb_cameras.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_cameras.Location = new Point(80, 12);
            cb_cameras.Name = "cb_cameras";
            cb_cameras.Size = new Size(392, 23);
            cb_cameras.TabIndex = 1;
            cb_cameras.SelectedIndexChanged += cb_cameras_SelectedIndexChanged;
            // 
            // pb_camera
            // 
            pb_camera.BorderStyle = BorderStyle.FixedSingle;
            pb_camera.Location = new Point(12, 45);
            pb_camera.Name = "pb_camera";
            pb_camera.Size = new Size(460, 345);
            pb_camera.SizeMode = PictureBoxSizeMode.Zoom;
            pb_camera.TabIndex = 2;
            pb_camera.TabStop = false;
            // 
            // btn_capturar
            // 
            btn_capturar.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point);
            btn_capturar.Location = new Point(12, 400);
            btn_capturar.Name = "btn_capturar";
            btn_capturar.Size = new Size(460, 30);
            btn_capturar.TabIndex = 3;
            btn_capturar.Text = "Capturar";
            btn_capturar.UseVisualStyleBackColor = true;
            btn_capturar.Click += btn_capturar_Click;
            // 
            // F_Webcam
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(484, 441);
            Controls.Add(btn_capturar);
            Controls.Add(pb_camera);
            Controls.Add(cb_cameras);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "F_Webcam";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Webcam";
            FormClosing += F_Webcam_FormClosing;
            Load += F_Webcam_Load;
            ((System.ComponentModel.ISupportInitialize)pb_camera).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label label1;
        private ComboBox cb_cameras;
        private PictureBox pb_camera;
        private Button btn_capturar;
    }
}
