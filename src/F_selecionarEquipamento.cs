/*
 * Enrols a person's face on a device the user picks, and stores the captured picture as that
 * person's photo. The device list comes from tb_equipamento joined to tb_savemodelo, showing names
 * and keeping IPs. The click logs into the device, asks it to capture and save a face for the
 * person's id, and decodes the base64 image it returns. It then writes that image as a JPEG under
 * DADOS/WEBCAM and hands the path back to the owning cadastroUsuarios.
 * Globais.cpfFuncionarioCadastroEquip is also read for the file name.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SelsaRia.UserControls;

namespace SelsaRia
{
    public partial class F_selecionarEquipamento : Form
    {
        /// <summary>
        /// Kept so the saved photo can be pushed back to the form that opened this dialog.
        /// </summary>
        private readonly cadastroUsuarios owner;

        /// <summary>
        /// idAlunoCadastroEquip and nomeAlunoCadastroEquip name the person to enrol; set them before constructing the dialog.
        /// </summary>
        public F_selecionarEquipamento(cadastroUsuarios owner)
        {
            InitializeComponent();
            this.owner = owner;
            this.Text = "Cadastro no equipamento - SelsaRia" + Globais.versao;
            lb_nome.Text = Globais.nomeAlunoCadastroEquip;
            // Devices whose N_SIDMODELO is 4 or 5 are not offered.
            cb_equipamento.DataSource = Banco.RodaScript("SELECT T_NOMEEQUIPAMENTO, N_IPEQUIPAMENTO FROM tb_equipamento JOIN tb_savemodelo ON tb_equipamento.N_IDEQUIP = tb_savemodelo.N_IDEQUIPAMENTO WHERE N_SIDMODELO NOT IN (4, 5)");
            cb_equipamento.DisplayMember = "T_NOMEEQUIPAMENTO";
            cb_equipamento.ValueMember = "N_IPEQUIPAMENTO";
        }

        /// <summary>
        /// The device captures the face and answers with the image it saved (base64), which becomes the person's photo file.
        /// </summary>
        private void btn_cadastrar_Click(object sender, EventArgs e)
        {
            if (cb_equipamento.SelectedValue == null)
            {
                MessageBox.Show("Selecione o equipamento!");
                return;
            }
            string ip = cb_equipamento.SelectedValue.ToString();
            try
            {
                // The reply is split on double quotes, so {"session":"abc"} gives the pieces {,
                // session, :, abc and }, and index 3 is the token. Any reply of another shape
                // throws and lands in the catch.
                string session = ApiControlId.WebJson.Send("http://" + ip + "/login", cadastroUsuarios.LoginDoEquipamento(ip), null).Split('"')[3];
                // user_id is sent as a number, so an id that isn't numeric throws a
                // FormatException here.
                string cadastro = JsonConvert.SerializeObject(new JObject
                {
                    ["type"] = "face",
                    ["user_id"] = long.Parse(Globais.idAlunoCadastroEquip),
                    ["save"] = true
                });
                string resposta = ApiControlId.WebJson.Send("http://" + ip + "/remote_enroll", cadastro, session);
                // The name is id_cpf.jpg inside the folder that Program.Main creates at startup.
                string caminhoFoto = Path.Combine(Globais.caminho, "DADOS", "WEBCAM", Globais.idAlunoCadastroEquip + "_" + Globais.cpfFuncionarioCadastroEquip + ".jpg");
                // The returned bytes are read in whatever image format the device sent and
                // re-encoded as JPEG.
                using (Image face = Image.FromStream(new MemoryStream(Convert.FromBase64String(JObject.Parse(resposta)["user_image"].ToString()))))
                {
                    face.Save(caminhoFoto, ImageFormat.Jpeg);
                }
                owner.AtualizarFoto(caminhoFoto);
                MessageBox.Show("Face cadastrada com sucesso no equipamento: " + cb_equipamento.Text);
                this.Close();
            }
            catch (Exception ex)
            {
                // Any failure (network, login reply, missing user_image, bad base64 or a write
                // error) is reported here. The dialog stays open so another device can be tried.
                MessageBox.Show("Não foi possivel cadastrar a face no equipamento! \r\nErro: " + ex.Message);
            }
        }
    }
}
