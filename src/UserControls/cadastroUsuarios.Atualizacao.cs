/*
 * Pushes a user's updated data to every access-control device returned by ObterListaIPs and hosts
 * the form's event handlers. Devices of model 4 or 5 get a bodiless HTTP POST with the data in the
 * query string; all others get a JSON modify_objects call after a login. Results go to
 * tb_logEnvio. The other handlers keep the name field to ASCII letters and spaces, copy a chosen
 * photo into salvaFoto, show or hide the credit-renewal controls by cb_diaMes index, and write the
 * renewal date and credits with two UPDATE statements. Dialogs get their input through Globais
 * fields set just before ShowDialog.
 */
using ApiControlId;
using ZXing;
using ZXing.QrCode;
using Microsoft.VisualBasic;
using System;

using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Image = System.Drawing.Image;
using System.Net.Http;
using System.Text.Json;

namespace SelsaRia.UserControls
{
    public partial class cadastroUsuarios : UserControl
    {

        private async void EnviarParaJallevo(string urlDevice, string nomeEquipErro)
        {
            string webhookUrl = $"http://{urlDevice.Replace("/", "")}:80/salvaUsuario?" +
                 $"id={Uri.EscapeDataString(recebeID)}&nome={Uri.EscapeDataString(recebeNome)}&cartao={null}&senha={Uri.EscapeDataString(recebeSenha)}";

            using (HttpClient client = new HttpClient())
            {
                try
                {
                    // The body is empty because all the data is in the query string.
                    HttpContent content = new StringContent("");
                    HttpResponseMessage response = await client.PostAsync(webhookUrl, content);

                    if (response.IsSuccessStatusCode)
                    {
                        tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Aluno cadastrado com sucesso no equipamento: {nomeEquipErro}\r\n";
                    }
                    else
                    {
                        tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Erro ao cadastrar aluno no equipamento: {nomeEquipErro}\r\n";
                    }
                }
                catch (Exception ex)
                {
                    // Appends the whole exception text with no timestamp or line break before it.
                    tb_logEnvio.Text += ex.ToString();
                }
            }
        }

        /// <summary>
        /// Each entry must look like "ip|name". parts[1] is read before the try, so an entry
        /// without '|' throws out of the loop and skips the devices after it.
        /// </summary>
        private void updateFuncionarioCatraca()
        {
            foreach (string item in ObterListaIPs())
            {
                string[] parts = item.Split('|');
                {
                    string ip = parts[0].Trim();
                    string nomeEquipErro = parts[1];

                    try
                    {

                        // Models 4 and 5 take the query-string route and every other value takes
                        // the JSON route. updateParaJallevo is async void, so only exceptions
                        // thrown before its first await reach this catch, and the loop moves on
                        // without waiting, which lets requests to several devices overlap.
                        switch (ObterNSidModeloPorIp(ip))
                        {
                            case 4:
                            case 5:
                                updateParaJallevo(ip, nomeEquipErro);
                                break;
                            default:
                                updateControlID(ip, nomeEquipErro);
                                break;
                        }
                    }

                    catch (Exception ex)
                    {
                        tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Erro ao enviar para {nomeEquipErro} ({ip}): {ex.Message}";
                    }
                }

            }


        }

        /// <summary>
        /// The login call gets a trailing slash. It runs before the send, and the send passes the
        /// session field.
        /// </summary>
        private void updateControlID(string urlDevice, string nomeEquipErro)
        {
            try
            {
                RealizarLogin(urlDevice + "/", nomeEquipErro);

                tb_logEnvio.Text += $"\r\n[{DateTime.Now}]  Enviando aluno para equipamento: {nomeEquipErro}";

                // Updates name, password hash and salt for the user whose id matches. recebeID is
                // inserted without quotes, so it is sent as a JSON number; the other values are
                // placed in quoted strings as they stand.
                string jsonOperations1 = @"{""object"":""users"",""values"":{""name"":""" + recebeNome + @""", ""password"":""" + recebeHash + @""", ""salt"":""" + recebeSalt + @"""},""where"":{""users"":{""id"":" + recebeID + @"}}}";

                ApiControlId.WebJson.Send("http://" + urlDevice + "/modify_objects", jsonOperations1, session);

                tb_logEnvio.Text += $"\r\n[{DateTime.Now}]  Alterado com sucesso no equipamento: {nomeEquipErro}\r\n";
            }

            catch (Exception ex)
            {
                // Failures, including a failed login, go to RegistrarErro instead of the log line
                // written on success.
                RegistrarErro(ex, nomeEquipErro);
            }
        }

        /// <summary>
        /// Works the same way as EnviarParaJallevo but posts to /updateUsuario. It writes the same
        /// "cadastrado" log messages.
        /// </summary>
        private async void updateParaJallevo(string urlDevice, string nomeEquipErro)
        {
            string webhookUrl = $"http://{urlDevice.Replace("/", "")}:80/updateUsuario?" +
                $"id={Uri.EscapeDataString($"{recebeID}")}&nome={Uri.EscapeDataString($"{recebeNome}")}&cartao={null}&senha={Uri.EscapeDataString($"{recebeSenha}")}";

            using (HttpClient client = new HttpClient())
            {
                try
                {
                    HttpContent content = new StringContent("");
                    HttpResponseMessage response = await client.PostAsync(webhookUrl, content);

                    if (response.IsSuccessStatusCode)
                    {
                        tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Aluno cadastrado com sucesso no equipamento: {nomeEquipErro}\r\n";
                    }
                    else
                    {
                        tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Erro ao cadastrar aluno no equipamento: {nomeEquipErro}\r\n";
                    }
                }
                catch (Exception ex)
                {
                    tb_logEnvio.Text += ex.ToString();
                }
            }
        }




        /// <summary>
        /// Sends a Right arrow after each value change, so the picker's focus moves to the next
        /// date segment, for example from day to month.
        /// </summary>
        private void dtp_nascimento_ValueChanged(object sender, EventArgs e)
        {
            SendKeys.Send("{Right}");
        }

        /// <summary>
        /// Only unaccented ASCII letters pass, so a name containing 'é' or 'ç' is rejected.
        /// </summary>
        bool IsLetterEnglish(char c)
        {
            // Verifica se o caractere é uma letra de A a Z ou de a a z
            return (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z');
        }

        /// <summary>
        /// Spaces are allowed. An empty string returns false.
        /// </summary>
        bool ContemCaracteresNaoPermitidos(string text)
        {
            foreach (char c in text)
            {
                if (!IsLetterEnglish(c) && c != ' ')
                {
                    return true; // Encontrou um caractere não permitido
                }
            }
            return false; // Não encontrou caracteres não permitidos
        }

        /// <summary>
        /// Control characters are let through so Backspace still works. Pasted text never raises
        /// KeyPress, which is why nomeCompleto_TextChanged checks the whole text as well.
        /// </summary>
        private void PermitirApenasLetrasEespaco(object sender, KeyPressEventArgs e)
        {
            // Verifica se a tecla pressionada é uma letra, um espaço ou um caractere de controle (como Backspace ou Delete)
            if (!IsLetterEnglish(e.KeyChar) && e.KeyChar != ' ' && !char.IsControl(e.KeyChar))
            {
                e.Handled = true; // Ignora o caractere
            }
        }

        private void nomeCompleto_KeyPress(object sender, KeyPressEventArgs e)
        {
            PermitirApenasLetrasEespaco(sender, e);
        }

        private void nomeCompleto_TextChanged(object sender, EventArgs e)
        {
            if (ContemCaracteresNaoPermitidos(nomeCompleto.Text))
            {
                // Clearing the text raises TextChanged again, but the empty string passes the
                // check, so the handler does not loop.
                nomeCompleto.Text = "";
                MessageBox.Show("Não é permitido o uso de caracteres especiais.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }


        private void btn_cadastroMesa_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// The CPF is stored with its mask here, while btn_buscarNoPC_Click strips dots and dashes
        /// before storing it.
        /// </summary>
        private void btn_gerarQrCode_Click(object sender, EventArgs e)
        {
            Globais.idAlunoCadastroEquip = tb_id.Text;
            Globais.cpfAlunoCadastroEquip = CPF.Text;
            Globais.nomeAlunoCadastroEquip = nomeCompleto.Text;
            using (F_QRcode telaQr = new F_QRcode())
                telaQr.ShowDialog();
        }

        /// <summary>
        /// Scales the file to the PictureBox's current size and disposes the old image before
        /// replacing it.
        /// </summary>
        public void AtualizarFoto(string caminhoDaFoto)
        {
            using (FileStream inputStream = new FileStream(caminhoDaFoto, FileMode.Open, FileAccess.Read))
            {
                // An image from FromStream needs its stream to stay open. new Bitmap copies the
                // pixels, so both origem and the stream can be disposed afterwards.
                Image origem = Image.FromStream(inputStream);
                Image imagemNova = new Bitmap(origem, pb_Foto.Width, pb_Foto.Height);
                origem.Dispose();
                pb_Foto.Image?.Dispose();
                pb_Foto.Image = imagemNova;
            }
        }

        private void btn_buscarNoPC_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Image Files|*.jpg;*.jpeg";
            fileDialog.Title = "Select an Image";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Globais.idAlunoCadastroEquip = tb_id.Text;
                    Globais.cpfAlunoCadastroEquip = CPF.Text.Replace(".", "").Replace("-", "");

                    string sourcePath = fileDialog.FileName;
                    // The file name is id_cpf.jpg, so id "12" with CPF "123.456.789-00" becomes
                    // "12_12345678900.jpg". The copy overwrites any existing file.
                    string destinationPath = Path.Combine(salvaFoto, Globais.idAlunoCadastroEquip + "_" + Globais.cpfAlunoCadastroEquip + ".jpg");

                    File.Copy(sourcePath, destinationPath, true);



                    // The bytes are read into memory so the saved file is not kept open, and the
                    // Bitmap copy outlives the disposed stream.
                    using (var ms = new MemoryStream(File.ReadAllBytes(destinationPath)))
                    {
                        pb_Foto.SizeMode = PictureBoxSizeMode.StretchImage;
                        using (Image imagem = Image.FromStream(ms))
                            pb_Foto.Image = new Bitmap(imagem);
                    }

                    MessageBox.Show("Imagem salva com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Ocorreu um erro ao salvar a imagem: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }




        }

        /// <summary>
        /// Index 1 hides the renewal date, index 2 shows it, and any other index, including -1,
        /// hides it. The picker stays disabled in every case until btn_renovarCreditos_Click
        /// enables it.
        /// </summary>
        private void cb_diaMes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_diaMes.SelectedIndex == 1)
            {
                dtp_renovacaoCreditos.Visible = false;
                dtp_renovacaoCreditos.Enabled = false;

                lb_renovacao.Enabled = false;
                lb_renovacao.Visible = false;
            }
            else if (cb_diaMes.SelectedIndex == 2)
            {
                dtp_renovacaoCreditos.Visible = true;
                dtp_renovacaoCreditos.Enabled = false;

                lb_renovacao.Enabled = false;
                lb_renovacao.Visible = true;
            }
            else
            {
                dtp_renovacaoCreditos.Visible = false;
                dtp_renovacaoCreditos.Enabled = false;

                lb_renovacao.Enabled = false;
                lb_renovacao.Visible = false;
            }
        }

        private void btn_renovarCreditos_Click(object sender, EventArgs e)
        {
            btn_salvarCreditos.Visible = true;
            btn_salvarCreditos.Enabled = true;
            dtp_renovacaoCreditos.Enabled = true;
        }

        /// <summary>
        /// Both branches run the same two UPDATEs, with single quotes doubled and the date written
        /// as dd/MM/yyyy text. They differ only in that the index-0 branch leaves the date picker
        /// enabled.
        /// </summary>
        private void btn_salvarCreditos_Click(object sender, EventArgs e)
        {
            if (cb_diaMes.SelectedIndex == 0)
            {
                Banco.RodaScript($"UPDATE tb_funcionarios SET T_DATARENOVACAOCREDITO = '{dtp_renovacaoCreditos.Value.ToString("dd/MM/yyyy")}' WHERE N_IDFUNCIONARIO = '{tb_id.Text.Replace("'", "''")}'");
                Banco.RodaScript($"UPDATE tb_funcionarios SET N_CREDITODISPONIVEL = '{tb_creditos.Text.Replace("'", "''")}' WHERE N_IDFUNCIONARIO = '{tb_id.Text.Replace("'", "''")}'");

                MessageBox.Show("Renovação efetuada com sucesso!");
                btn_salvarCreditos.Enabled = false;
                btn_salvarCreditos.Visible = false;
                cb_creditos.Checked = false;
                tb_creditos.Text = "0";
                // Setting -1 clears the selection and raises cb_diaMes_SelectedIndexChanged, whose
                // final branch hides the picker and its label.
                cb_diaMes.SelectedIndex = -1;
                lb_creditoDisponivel.Text = "Crédito disponivel: ";
            }
            else
            {
                Banco.RodaScript($"UPDATE tb_funcionarios SET T_DATARENOVACAOCREDITO = '{dtp_renovacaoCreditos.Value.ToString("dd/MM/yyyy")}' WHERE N_IDFUNCIONARIO = '{tb_id.Text.Replace("'", "''")}'");
                Banco.RodaScript($"UPDATE tb_funcionarios SET N_CREDITODISPONIVEL = '{tb_creditos.Text.Replace("'", "''")}' WHERE N_IDFUNCIONARIO = '{tb_id.Text.Replace("'", "''")}'");

                MessageBox.Show("Renovação efetuada com sucesso!");
                btn_salvarCreditos.Enabled = false;
                btn_salvarCreditos.Visible = false;
                dtp_renovacaoCreditos.Enabled = false;
                cb_creditos.Checked = false;
                tb_creditos.Text = "0";
                cb_diaMes.SelectedIndex = -1;
                lb_creditoDisponivel.Text = "Crédito disponivel: ";
            }

            // Reloads the list so it shows the new credits and date.
            buscaUsuarios();
        }

        /// <summary>
        /// These Globais values are set before the report dialog opens so that it can read them.
        /// </summary>
        private void btn_geraRelatorioCadastros_Click(object sender, EventArgs e)
        {
            Globais.tipoCadastro = "1";
            Globais.formularioCadastro = "COMUM";
            using (F_geraRelatorioCadastros tela = new F_geraRelatorioCadastros())
                tela.ShowDialog();
        }

        /// <summary>
        /// Standard disposal pattern: owned components are disposed only when disposing is true,
        /// and the base class is always disposed last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
