/*
 * Sends the stored photo of the person in the employee globals to the devices ticked in a grid.
 * The grid lists devices joined with their saved model. For each ticked row the code logs in over
 * HTTP, then posts the raw JPEG bytes with the session, writing one line per device to tb_log.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;

namespace SelsaRia
{
    public partial class F_enviarFotoEquip : Form
    {
        /// <summary>
        /// This is the same path F_Webcam saves to; it is built from the globals when the form is
        /// created, so they must be set before that.
        /// </summary>
        private readonly string caminhoFoto = Path.Combine(Globais.caminho, "DADOS", "WEBCAM", Globais.idFuncionarioCadastroEquip + "_" + Globais.cpfFuncionarioCadastroEquip + ".jpg");

        /// <summary>
        /// The person is the one opened in the user screen (idFuncionarioCadastroEquip and cpfFuncionarioCadastroEquip).
        /// </summary>
        public F_enviarFotoEquip()
        {
            InitializeComponent();
            this.Text = "Enviar foto - SelsaRia" + Globais.versao;
            lb_nome.Text = Globais.nomeFuncionarioCadastroEquip;
            if (File.Exists(caminhoFoto))
            {
                // Reading the bytes first and decoding from a memory stream leaves the file
                // unlocked, so it can be replaced while this form is open.
                pb_foto.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(caminhoFoto)));
            }
            dgv_equipamentos.DataSource = Banco.RodaScript("SELECT N_IDEQUIP as 'ID', T_NOMEEQUIPAMENTO as 'EQUIPAMENTO', N_IPEQUIPAMENTO as 'IP', N_SIDMODELO as 'MODELO' FROM tb_equipamento JOIN tb_savemodelo ON tb_equipamento.N_IDEQUIP = tb_savemodelo.N_IDEQUIPAMENTO");
        }

        private async void btn_enviar_Click(object sender, EventArgs e)
        {
            if (!File.Exists(caminhoFoto))
            {
                MessageBox.Show("Essa pessoa não tem foto!");
                return;
            }
            byte[] foto = File.ReadAllBytes(caminhoFoto);
            foreach (DataGridViewRow row in dgv_equipamentos.Rows)
            {
                // Column 0 is the designer's check box column; the query columns follow it under
                // their SQL aliases.
                if (!Convert.ToBoolean(row.Cells[0].FormattedValue))
                {
                    continue;
                }
                string ip = row.Cells["IP"].Value.ToString();
                string nomeEquip = row.Cells["EQUIPAMENTO"].Value.ToString();
                string modelo = row.Cells["MODELO"].Value.ToString();
                if (modelo == "4" || modelo == "5")
                {
                    tb_log.Text += $"\r\n[{DateTime.Now}] O equipamento {nomeEquip} não recebe foto.";
                    continue;
                }
                // Devices are tried one after another; any failure, including the login, is logged
                // and the loop moves on to the next row.
                try
                {
                    // The session is the fourth piece after splitting the login reply on double
                    // quotes: a reply of {"session":"abc"} splits into {, session, :, abc, },
                    // giving abc.
                    string session = ApiControlId.WebJson.Send("http://" + ip + "/login", UserControls.cadastroUsuarios.LoginDoEquipamento(ip), null).Split('"')[3];
                    using (HttpClient client = new HttpClient())
                    {
                        ByteArrayContent conteudo = new ByteArrayContent(foto);
                        conteudo.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                        HttpResponseMessage response = await client.PostAsync($"http://{ip}/user_set_image.fcgi?user_id={Globais.idFuncionarioCadastroEquip}&session={session}", conteudo);
                        if (response.IsSuccessStatusCode)
                        {
                            tb_log.Text += $"\r\n[{DateTime.Now}] Foto enviada com sucesso ao equipamento: {nomeEquip}";
                        }
                        else
                        {
                            tb_log.Text += $"\r\n[{DateTime.Now}] Erro ao enviar foto ao equipamento: {nomeEquip} ({(int)response.StatusCode})";
                        }
                    }
                }
                catch (Exception ex)
                {
                    tb_log.Text += $"\r\n[{DateTime.Now}] Erro ao enviar foto ao equipamento: {nomeEquip} ({ex.Message})";
                }
            }
        }
    }
}
