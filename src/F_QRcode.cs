using System;
using System.Drawing;
using System.Windows.Forms;
using ZXing;
using ZXing.QrCode;

namespace SelsaRia
{
    public partial class F_QRcode : Form
    {
        /// <summary>
        /// idAlunoCadastroEquip and nomeAlunoCadastroEquip are read only here, so set them before constructing the dialog.
        /// </summary>
        public F_QRcode()
        {
            InitializeComponent();
            this.Text = "QR Code - SelsaRia" + Globais.versao;
            lb_nome.Text = Globais.nomeAlunoCadastroEquip;
            BarcodeWriter gerador = new BarcodeWriter
            {
                Format = BarcodeFormat.QR_CODE,
                Options = new QrCodeEncodingOptions { Width = 260, Height = 260, Margin = 1 }
            };
            pb_qrCode.Image = new Bitmap(gerador.Write(Globais.idAlunoCadastroEquip)); // Mono draws a copy, not the writer's bitmap
        }
    }
}
