/*
 * Shows a live preview from a chosen DirectShow video device and saves a still as a JPEG named
 * from the employee globals. Load lists the devices, and choosing one stops any running device and
 * starts the new one. Frames are copied onto the picture box on the UI thread. Capture saves the
 * current picture, raises NovaFotoCapturada with it and closes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using AForge.Video;
using AForge.Video.DirectShow;

namespace SelsaRia
{
    public partial class F_Webcam : Form
    {
        public event Action<Image> NovaFotoCapturada;
        private FilterInfoCollection cameras;
        private VideoCaptureDevice camera;

        public F_Webcam()
        {
            InitializeComponent();
            this.Text = "Webcam - SelsaRia" + Globais.versao;
        }

        private void F_Webcam_Load(object sender, EventArgs e)
        {
            cameras = new FilterInfoCollection(FilterCategory.VideoInputDevice);
            foreach (FilterInfo info in cameras)
            {
                cb_cameras.Items.Add(info.Name);
            }
            if (cb_cameras.Items.Count > 0)
            {
                // Setting the index raises SelectedIndexChanged, which starts the first camera;
                // with no devices nothing starts, the picture stays empty and capture returns at
                // once.
                cb_cameras.SelectedIndex = 0;
            }
            else
            {
                MessageBox.Show("Nenhuma câmera encontrada!");
            }
        }

        private void cb_cameras_SelectedIndexChanged(object sender, EventArgs e)
        {
            PararCamera();
            camera = new VideoCaptureDevice(cameras[cb_cameras.SelectedIndex].MonikerString);
            camera.NewFrame += camera_NewFrame;
            camera.Start();
        }

        /// <summary>
        /// Runs on the camera's thread, and the frame is disposed after it: the copy goes to the UI thread.
        /// </summary>
        private void camera_NewFrame(object sender, NewFrameEventArgs eventArgs)
        {
            Bitmap quadro = (Bitmap)eventArgs.Frame.Clone();
            BeginInvoke(new Action(() => pb_camera.Image = quadro));
        }

        private void btn_capturar_Click(object sender, EventArgs e)
        {
            if (pb_camera.Image == null)
            {
                return;
            }
            // The clone gives the saved and handed-out image its own copy, apart from the picture
            // box image that later frames replace. With id 7 and CPF 111 the file is
            // DADOS\WEBCAM\7_111.jpg under Globais.caminho, the path F_enviarFotoEquip reads.
            Image foto = (Image)pb_camera.Image.Clone();
            foto.Save(Path.Combine(Globais.caminho, "DADOS", "WEBCAM", Globais.idFuncionarioCadastroEquip + "_" + Globais.cpfFuncionarioCadastroEquip + ".jpg"), ImageFormat.Jpeg);
            NovaFotoCapturada?.Invoke(foto);
            MessageBox.Show("Foto salva com sucesso!");
            this.Close();
        }

        private void PararCamera()
        {
            if (camera != null)
            {
                // WaitForStop blocks until the capture thread ends, so no frames from the old
                // device arrive once a new one starts or the form closes.
                camera.SignalToStop();
                camera.WaitForStop();
            }
        }

        private void F_Webcam_FormClosing(object sender, FormClosingEventArgs e)
        {
            PararCamera();
        }
    }
}
