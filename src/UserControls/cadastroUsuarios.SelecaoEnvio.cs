/*
 * Loads a double-clicked user row from the search grid into the form, puts the form back to its
 * idle state, manages the photo box, and pushes users to the access devices checked in
 * dataGridView2. Sending runs through shared fields: the recebe* fields hold the user being sent,
 * criaHashSenha logs in to each checked device and stores the returned hash and salt in recebeHash
 * and recebeSalt, and EnviarFuncionarioParaCatraca then looks up each device's model and
 * dispatches it. RealizarLogin writes the device token into the session field, which every later
 * request reads. criaHashSenha must run before EnviarFuncionarioParaCatraca, because the ControlID
 * body reads recebeHash and recebeSalt. After the loop those two fields hold the values from the
 * last device that answered.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Guna.UI2.WinForms;
using ZXing;

namespace SelsaRia.UserControls
{
    public partial class cadastroUsuarios : UserControl
    {
        /// <summary>
        /// Puts the form back into its idle, nothing-selected state. Only Novo and the search grid
        /// stay usable, and every field, combo, checkbox, photo and credit control is cleared or
        /// hidden.
        /// </summary>
        private void btn_cancelar_Click(object sender, EventArgs e)
        {
            // Clearing this shared flag tells other code that no user is being edited any more.
            Globais.editandoUsuario = false;

            btn_novo.Enabled = true;
            btn_salvar.Enabled = false;
            btn_editar.Enabled = false;
            btn_excluir.Enabled = false;
            btn_cancelar.Enabled = false;

            cb_ativo.Enabled = false;          
            nomeCompleto.ReadOnly = true;
            CPF.ReadOnly = true;
            dtp_nascimento.Enabled = false;
            tb_id.ReadOnly = true;
            tb_senha.ReadOnly = true;
            cb_empresa.Enabled = false;
            cb_horario.Enabled = false;
            cb_departamento.Enabled = false;
            cb_regraDeAcesso.Enabled = false;
            cb_funcao.Enabled = false;
            cb_grupo.Enabled= false;
            tb_observacao.Enabled = false;
            
            // SelectedIndex -1 leaves the combo with no item selected instead of defaulting to the
            // first one.
            cb_empresa.SelectedIndex = -1;
            cb_horario.SelectedIndex = -1;
            cb_departamento.SelectedIndex = -1;
            cb_regraDeAcesso.SelectedIndex = -1;
            cb_funcao.SelectedIndex = -1;
            cb_grupo.SelectedIndex = -1;

            nomeCompleto.Text = string.Empty;
            CPF.Text = string.Empty;
            tb_id.Text = string.Empty;
            tb_senha.Text = string.Empty;
            Celular.Text = string.Empty;
            Telefone.Text = string.Empty;
            Endereço.Text = string.Empty;
            Complemento.Text = string.Empty;
            Cep.Text = string.Empty;
            Cidade.Text = string.Empty;
            tb_observacao.Text= string.Empty;

            btn_AddFoto.Enabled = false;
            btn_buscarNoPC.Enabled= false;
            btn_enviaFoto.Enabled = false;
            btn_cadastroEquip.Enabled = false;
            btn_cadastroMesa.Enabled = false;
            btn_gerarQrCode.Enabled = false;

            Telefone.ReadOnly = true;
            Celular.ReadOnly = true;
            Endereço.ReadOnly = true;
            Complemento.ReadOnly = true;
            Cep.ReadOnly = true;
            Cidade.ReadOnly = true;
            btn_enviarAluno.Enabled = false;
            dgv_buscaUsuario.Enabled = true;

            pb_Foto.Image = null;

            dtp_nascimento.Value = DateTime.Now.Date;

            // The credits and validity controls are disabled, and the renewal and save-credit
            // controls are hidden. This matches the state before any row is chosen.
            cb_creditos.Enabled = false;
            tb_creditos.Enabled = false;
            cb_diaMes.Enabled = false;
            dtp_renovacaoCreditos.Enabled = false;
            lb_renovacao.Enabled = false;
            btn_renovarCreditos.Enabled = false;     
            btn_salvarCreditos.Enabled = false;
            cb_validade.Enabled = false;
            dtp_validade.Enabled = false;

            lb_renovacao.Visible = false;
            dtp_renovacaoCreditos.Visible = false;
            btn_renovarCreditos.Visible = false;
            btn_salvarCreditos.Visible = false;

            cb_ativo.Checked= false;
            cb_validade.Checked= false;
            dtp_validade.Value = DateTime.Now.Date;
            cb_creditos.Checked = false;
            tb_creditos.Text= string.Empty;
            cb_diaMes.SelectedIndex = -1;
            
            tb_idEnvio.Text = String.Empty;
            tb_nomeEnvio.Text = String.Empty;
            // The label keeps its prefix so the load handler can append the balance taken from the
            // grid.
            lb_creditoDisponivel.Text = "Crédito disponivel: ";
        }

        /// <summary>
        /// Resets the form the same way the cancel handler does, then fills it from the selected
        /// grid row. The cell indexes are fixed column positions, for example 0 is the id, 2 the
        /// CPF, 18 the active flag and 22 the available credit. The handler then loads the user's
        /// photo, if a file exists for them.
        /// </summary>
        private void dgv_buscaUsuario_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative RowIndex means the header was double-clicked, so there is no user row to
            // load.
            if (e.RowIndex < 0)
            {
                return;
            }
            btn_novo.Enabled = true;
            btn_salvar.Enabled= false;
            btn_editar.Enabled= false;
            btn_excluir.Enabled= false;
            btn_cancelar.Enabled= false;

            cb_ativo.Enabled= false;
            nomeCompleto.ReadOnly = true;
            CPF.ReadOnly = true;
            dtp_nascimento.Enabled= false;
            tb_id.ReadOnly = true;
            tb_senha.ReadOnly = true;
            cb_empresa.Enabled = false;
            cb_horario.Enabled = false;
            cb_departamento.Enabled = false;
            cb_regraDeAcesso.Enabled = false;
            cb_funcao.Enabled = false;
            cb_grupo.Enabled = false;
            tb_observacao.Enabled = false ;

            cb_empresa.SelectedIndex = -1;
            cb_horario.SelectedIndex = -1;
            cb_departamento.SelectedIndex = -1;
            cb_regraDeAcesso.SelectedIndex = -1;
            cb_funcao.SelectedIndex = -1;
            cb_grupo.SelectedIndex = -1;
            
            nomeCompleto.Text = string.Empty;
            CPF.Text = string.Empty;
            tb_id.Text = string.Empty;
            tb_senha.Text = string.Empty;
            Celular.Text = string.Empty;
            Telefone.Text = string.Empty;
            Endereço.Text = string.Empty;
            Complemento.Text = string.Empty;
            Cep.Text = string.Empty;
            Cidade.Text = string.Empty;
            tb_observacao.Text = string.Empty;

            btn_AddFoto.Enabled= false;
            btn_buscarNoPC.Enabled = false;
            btn_enviaFoto.Enabled= false ;
            btn_cadastroEquip.Enabled = false;
            btn_cadastroMesa.Enabled = false;
            btn_gerarQrCode.Enabled = false;

            Telefone.ReadOnly = true;
            Celular.ReadOnly = true;
            Endereço.ReadOnly = true;
            Complemento.ReadOnly = true;
            Cep.ReadOnly = true;
            Cidade.ReadOnly = true;
            btn_enviarAluno.Enabled = false;
            dgv_buscaUsuario.Enabled= true;  
            
            dtp_nascimento.Value = DateTime.Now.Date;

            pb_Foto.Image = null;

            cb_creditos.Enabled = false;
            tb_creditos.Enabled = false;
            cb_diaMes.Enabled = false;
            dtp_renovacaoCreditos.Enabled = false;
            lb_renovacao.Enabled = false;
            btn_renovarCreditos.Enabled = false;
            btn_salvarCreditos.Enabled = false;
            cb_validade.Enabled = false;
            dtp_validade.Enabled = false;

            lb_renovacao.Visible = false;
            dtp_renovacaoCreditos.Visible = false;
            btn_renovarCreditos.Visible = false;
            btn_salvarCreditos.Visible = false;

            cb_ativo.Checked = false;
            cb_validade.Checked = false;
            dtp_validade.Value = DateTime.Now.Date;
            cb_creditos.Checked = false;
            tb_creditos.Text = string.Empty;
            cb_diaMes.SelectedIndex = -1;

            tb_idEnvio.Text = String.Empty;
            tb_nomeEnvio.Text = String.Empty;

            lb_renovacao.Visible = false;
            dtp_renovacaoCreditos.Visible = false;
            lb_creditoDisponivel.Text = "Crédito disponivel: ";

            pb_Foto.Image = null;

            // Values are read from SelectedRows[0], the row the double-click selected, while the
            // photo lookup further down uses e.RowIndex.
            tb_id.Text = dgv_buscaUsuario.SelectedRows[0].Cells[0].Value.ToString();
            nomeCompleto.Text = dgv_buscaUsuario.SelectedRows[0].Cells[1].Value.ToString();
            CPF.Text= dgv_buscaUsuario.SelectedRows[0].Cells[2].Value.ToString();
            // Setting SelectedValue can throw when the combos are not bound or a value has no
            // match. The empty catch lets the rest of the row still load, but any combo set after
            // the one that threw stays unselected.
            try
            {
           cb_empresa.SelectedValue = dgv_buscaUsuario.SelectedRows[0].Cells[3].Value;
            cb_horario.SelectedValue = dgv_buscaUsuario.SelectedRows[0].Cells[5].Value;
            cb_regraDeAcesso.SelectedValue = dgv_buscaUsuario.SelectedRows[0].Cells[6].Value;
            cb_departamento.SelectedValue = dgv_buscaUsuario.SelectedRows[0].Cells[7].Value;
            cb_funcao.SelectedValue = dgv_buscaUsuario.SelectedRows[0].Cells[8].Value;
            cb_grupo.SelectedValue = dgv_buscaUsuario.SelectedRows[0].Cells[17].Value;
            }
            catch
            { }
            tb_senha.Text = dgv_buscaUsuario.SelectedRows[0].Cells[4].Value.ToString();
            Celular.Text = dgv_buscaUsuario.SelectedRows[0].Cells[9].Value.ToString();
            Telefone.Text = dgv_buscaUsuario.SelectedRows[0].Cells[10].Value.ToString();
            Endereço.Text = dgv_buscaUsuario.SelectedRows[0].Cells[11].Value.ToString();  
            Complemento.Text = dgv_buscaUsuario.SelectedRows[0].Cells[12].Value.ToString();            
            Cep.Text = dgv_buscaUsuario.SelectedRows[0].Cells[13].Value.ToString();
            Cidade.Text = dgv_buscaUsuario.SelectedRows[0].Cells[14].Value.ToString();
            dtp_nascimento.Text= dgv_buscaUsuario.SelectedRows[0].Cells[16].Value.ToString();
            tb_observacao.Text = dgv_buscaUsuario.SelectedRows[0].Cells[19].Value.ToString();
            // The active flag is stored as text, and only the exact value "1" checks the box.
            // Anything else, including "0" or an empty cell, leaves it unchecked.
            if (dgv_buscaUsuario.SelectedRows[0].Cells[18].Value.ToString() == "1")
            {
                cb_ativo.Checked = true;
            }
            else
            {
                cb_ativo.Checked = false;
            }
            // The send panel's id and name boxes copy the loaded user, so the individual-send
            // button works on this row.
            tb_idEnvio.Text = dgv_buscaUsuario.SelectedRows[0].Cells[0].Value.ToString();
            tb_nomeEnvio.Text = dgv_buscaUsuario.SelectedRows[0].Cells[1].Value.ToString();


            btn_novo.Enabled = true;
            btn_editar.Enabled = true;
            btn_excluir.Enabled = false;
            btn_cancelar.Enabled = false;
            btn_AddFoto.Enabled = true;
            btn_buscarNoPC.Enabled = true;
            btn_enviaFoto.Enabled = true;
            btn_cadastroEquip.Enabled= true;
            btn_cadastroMesa.Enabled = true;
            btn_gerarQrCode.Enabled = true;
            btn_enviarAluno.Enabled = true;

            // Index 1 of cb_diaMes hides the renewal date and index 2 shows it read-only. This
            // runs while the combo still holds the -1 set by the reset above, because the stored
            // index is applied further down.
            if (cb_diaMes.SelectedIndex == 1)
            {
                dtp_renovacaoCreditos.Visible = false;
                dtp_renovacaoCreditos.Enabled = false;
                lb_renovacao.Enabled = false; ;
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


            btn_renovarCreditos.Visible = true;
            btn_renovarCreditos.Enabled = true;
            btn_salvarCreditos.Visible = false;
            btn_salvarCreditos.Enabled = false;
            dtp_validade.Enabled = false;

            // These shared values let the equipment and desk registration forms know which user is
            // loaded.
            Globais.idFuncionarioCadastroEquip = tb_id.Text;
            Globais.nomeFuncionarioCadastroEquip = nomeCompleto.Text;
            Globais.cpfFuncionarioCadastroEquip = dgv_buscaUsuario.SelectedRows[0].Cells[2].Value.ToString();

            tb_creditos.Text = dgv_buscaUsuario.SelectedRows[0].Cells[7].Value.ToString();
            lb_creditoDisponivel.Text = "Crédito disponivel: " + dgv_buscaUsuario.SelectedRows[0].Cells[22].Value.ToString();        
            dtp_validade.Text = dgv_buscaUsuario.SelectedRows[0].Cells[24].Value.ToString();     
            tb_creditos.Text = dgv_buscaUsuario.SelectedRows[0].Cells[26].Value.ToString();
            // Cell 20 holds the saved cb_diaMes index as text. It is applied only if it parses as
            // an integer and falls within the item count; otherwise a message box reports the
            // problem. For example, "2" with three items selects the third item.
            if (int.TryParse(dgv_buscaUsuario.SelectedRows[0].Cells[20].Value.ToString(), out int index))
            {
                if (index >= 0 && index < cb_diaMes.Items.Count)
                {
                    cb_diaMes.SelectedIndex = index;
                }
                else
                    MessageBox.Show("Índice fora do intervalo para o ComboBox.");
            }
            else
                MessageBox.Show("O valor na célula não é um índice numérico.");       
            dtp_renovacaoCreditos.Text = dgv_buscaUsuario.SelectedRows[0].Cells[21].Value.ToString();

           

            // The credit and validity checkboxes use the same "1" rule as the active flag.
            if (dgv_buscaUsuario.SelectedRows[0].Cells[25].Value.ToString() == "1")
            {
                cb_creditos.Checked = true;
            }
            else
            {
                cb_creditos.Checked = false;
            }

            if (dgv_buscaUsuario.SelectedRows[0].Cells[23].Value.ToString() == "1")
            {
                cb_validade.Checked = true;
            }
            else
            {
                cb_validade.Checked = false;
            }
           
            string usuarioId = dgv_buscaUsuario.Rows[e.RowIndex].Cells[0].Value.ToString();
            string usuarioCPF = dgv_buscaUsuario.Rows[e.RowIndex].Cells[2].Value.ToString();

            // The photo file name is built as id_cpf.jpg inside the webcam folder. For id 15 and
            // CPF 123, the name is 15_123.jpg.
            string caminhoArquivo = Path.Combine(caminhoPastaWebCam, usuarioId + "_" + usuarioCPF + ".jpg");

            if (File.Exists(caminhoArquivo))
            {
                // An image from Image.FromStream needs its stream to stay open. A resized copy is
                // drawn into a new bitmap, so the original and the file handle can be released
                // when the using block ends, leaving the file free to be overwritten.
                using (FileStream fs = new FileStream(caminhoArquivo, System.IO.FileMode.Open, FileAccess.Read))
                {
                    Image imgOriginal = Image.FromStream(fs);
                    Image imgRedimensionada = ResizeImage(imgOriginal, pb_Foto.Width, pb_Foto.Height);
                    imgOriginal.Dispose();
                    pb_Foto.Image = imgRedimensionada;
                }
            }
        }        

        /// <summary>
        /// Opens the equipment photo upload dialog modally and disposes it when it closes.
        /// </summary>
        private void btn_enviaFoto_Click(object sender, EventArgs e)
        {
            using (F_enviarFotoEquip enviarFotoEquip = new F_enviarFotoEquip())
                enviarFotoEquip.ShowDialog();
        }

        /// <summary>
        /// Shows the equipment selection dialog modally, giving it this control so it can read or
        /// update the form. CPF.Text is only copied to the shared field after the dialog has
        /// closed.
        /// </summary>
        private void AbrirFormularioSelecionarEquipamento()
        {
            using (F_selecionarEquipamento formulario = new F_selecionarEquipamento(this))
                formulario.ShowDialog();
            Globais.cpfAlunoCadastroEquip = CPF.Text;
        }

        /// <summary>
        /// Publishes the loaded user's id and name before opening the selection dialog, so that
        /// dialog can read them. Afterwards the shared CPF is reset to an empty string.
        /// </summary>
        private void btn_cadastroEquip_Click(object sender, EventArgs e)
        {
            Globais.idAlunoCadastroEquip = tb_id.Text;
            Globais.nomeAlunoCadastroEquip = nomeCompleto.Text;
            AbrirFormularioSelecionarEquipamento();
            Globais.cpfAlunoCadastroEquip = "";
        }

        /// <summary>
        /// Stretches the image to exactly width by height with bicubic sampling, without keeping
        /// the aspect ratio. The caller owns the new bitmap. A width or height of zero makes the
        /// Bitmap constructor throw.
        /// </summary>
        private Image ResizeImage(Image image, int width, int height)
        {
            Bitmap resizedImage = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(resizedImage))
            {
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(image, 0, 0, width, height);
            }
            return resizedImage;
        }

        /// <summary>
        /// Event handler for photos captured by the webcam form. Each photo is resized to fit the
        /// picture box before it is shown.
        /// </summary>
        private void AtualizarPictureBox(Image novaFoto)
        {
            Image fotoRedimensionada = ResizeImage(novaFoto, pb_Foto.Width, pb_Foto.Height);
            pb_Foto.Image = fotoRedimensionada;
        }

        private void btn_AddFoto_Click(object sender, EventArgs e)
        {
            using (F_Webcam cam = new F_Webcam())
            {
                // Subscribing before ShowDialog ensures photos taken while the modal webcam window
                // is open reach the picture box.
                cam.NovaFotoCapturada += AtualizarPictureBox;
                cam.ShowDialog();
            }
        }


        /// <summary>
        /// Sends the user currently in the form to the checked devices, then clears the form and
        /// returns the buttons to the no-selection state.
        /// </summary>
        private void btn_enviarAluno_Click(object sender, EventArgs e)
        {
            recebeID = tb_id.Text;
            recebeNome = nomeCompleto.Text;
            recebeCPF = CPF.Text;
            recebeSenha = tb_senha.Text;
            // The hash must be fetched before sending, because the ControlID request body reads
            // recebeHash and recebeSalt.
            criaHashSenha();
            EnviarFuncionarioParaCatraca();

            recebeID = "";
            recebeNome = "";

            tb_id.Text = string.Empty;
            nomeCompleto.Text = string.Empty;
            tb_idEnvio.Text = string.Empty;
            tb_nomeEnvio.Text= string.Empty;
            CPF.Text = string.Empty;
            Celular.Text = string.Empty;
            Telefone.Text = string.Empty;
            Endereço.Text = string.Empty;
            Complemento.Text = string.Empty;
            Cep.Text = string.Empty;
            Cidade.Text = string.Empty;
            tb_senha.Text = string.Empty;
            tb_id.ReadOnly = true;           
            nomeCompleto.ReadOnly = true;
            CPF.ReadOnly = true;
            Celular.ReadOnly = true;
            Telefone.ReadOnly = true;
            Endereço.ReadOnly = true;
            Complemento.ReadOnly = true;
            Cep.ReadOnly = true;
            Cidade.ReadOnly = true;
            tb_senha.ReadOnly = true;
            btn_novo.Enabled = true;
            btn_salvar.Enabled = false;
            btn_editar.Enabled = false;
            btn_excluir.Enabled = false;
            btn_cancelar.Visible = true;
            btn_enviarAluno.Enabled = false;
            btn_AddFoto.Enabled = false;
            btn_enviaFoto.Enabled = false;
            btn_cadastroEquip.Enabled = false;
            btn_gerarQrCode.Enabled = false;
            dtp_nascimento.Value = DateTime.Now.Date;
            cb_empresa.SelectedIndex = -1;
            cb_departamento.SelectedIndex = -1;
            cb_funcao.SelectedIndex = -1;
            cb_regraDeAcesso.SelectedIndex = -1;
            pb_Foto.Image= null;
        }

        /// <summary>
        /// Sends every row of the search grid to every checked device, one row at a time. Each row
        /// goes through the same hash-then-send sequence as the single send, with its own logins.
        /// </summary>
        private void btn_enviarTodos_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgv_buscaUsuario.Rows.Count; i++)
            {
                // Preencher as variáveis de acordo com os dados da linha atual
                recebeID = dgv_buscaUsuario.Rows[i].Cells[0].Value?.ToString();
                // A null cell gives a null string here. The JSON builders replace a null name or
                // password with an empty string, but a null id makes long.Parse throw, and the
                // per-device catch logs that error.
                recebeNome = dgv_buscaUsuario.Rows[i].Cells[1].Value?.ToString();
                recebeCPF = dgv_buscaUsuario.Rows[i].Cells[2].Value?.ToString();
                recebeSenha = dgv_buscaUsuario.Rows[i].Cells[4].Value?.ToString();

                // Chamar os métodos desejados para a linha atual
                criaHashSenha();
                // The shared fields are reset after each row, so values from one row cannot carry
                // over into the next.
                EnviarFuncionarioParaCatraca();
                recebeID = "";
                recebeNome = "";
                recebeCPF = "";
                recebeSenha = "";
            }
        }

        /// <summary>
        /// Returns one "ip|name" entry for each checked row of the device grid. Column 0 is the
        /// checkbox, 2 the device name and 3 the IP. An empty list means the send loops do nothing.
        /// </summary>
        private List<string> ObterListaIPs()
        {
            List<string> IPsSelecionados = new List<string>();

            foreach (DataGridViewRow row in dataGridView2.Rows)
            {
                // The grid's new-row placeholder has no values, so it is skipped.
                if (!row.IsNewRow)
                {
                    bool isChecked = Convert.ToBoolean(row.Cells[0].FormattedValue);
                    if (isChecked)
                    {
                        string ipAddress = row.Cells[3].Value.ToString();
                        string devicename = row.Cells[2].Value.ToString();
                        // The pipe separator is what the send loops split on to get the IP back as
                        // part 0 and the name as part 1.
                        IPsSelecionados.Add($"{ipAddress}|{devicename}");
                    }
                }
            }

            return IPsSelecionados;
        }

        /// <summary>
        /// The login body with the user and password configured for the device at this address.
        /// </summary>
        internal static string LoginDoEquipamento(string ip)
        {
            // Looks up the stored device user and password for this IP and builds the login body
            // from them. The first matching row is used. If no row matches, reading the columns
            // throws, and the caller's catch logs it as a send error.
            using (SQLiteConnection con = Banco.ConexaoBanco())
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT T_USUARIO, T_SENHA FROM tb_equipamento WHERE N_IPEQUIPAMENTO = @ip", con))
            {
                cmd.Parameters.AddWithValue("@ip", ip);
                using (SQLiteDataReader acesso = cmd.ExecuteReader())
                {
                    acesso.Read();
                    return Globais.LoginEquipamento(acesso["T_USUARIO"].ToString(), acesso["T_SENHA"].ToString());
                }
            }
        }

        private void RealizarLogin(string urlDevice, string nomeEquipErro)
        {
            string jsonLogin = LoginDoEquipamento(urlDevice.TrimEnd('/'));
            string myReturn = ApiControlId.WebJson.Send("http://" + urlDevice + "login", jsonLogin, null);
            // If the reply does not contain "session", the field keeps whatever token an earlier
            // login stored.
            if (myReturn.Contains("session"))
            {
                // The token is the fourth piece when the reply is split on quotes. For
                // {"session":"abc"} the pieces are {, session, :, abc and }, so index 3 is abc.
                session = myReturn.Split('"')[3];

                // Adicionar à textBox
                tb_logEnvio.Text += $"\r\n[{DateTime.Now}]  Login realizado com sucesso - Equipamento: {nomeEquipErro}";
                
            }
        }

        /// <summary>
        /// Appends a timestamped failure line with the device name to the send log. The exception
        /// itself is not written.
        /// </summary>
        private void RegistrarErro(Exception ex, string nomeEquipErro)
        {

            tb_logEnvio.Text += $"\r\n[{DateTime.Now}]  Erro ao enviar aluno - Equipamento: {nomeEquipErro}";
        }

        /// <summary>
        /// Logs in to each checked device and asks it to hash recebeSenha, then keeps the returned
        /// hash and salt. Each device overwrites the previous values, so the fields end up holding
        /// the last device's result. If no device is checked, both stay empty.
        /// </summary>
        private void criaHashSenha()
        {
            recebeHash = "";
            recebeSalt = "";
            var dadosIP = ObterListaIPs();

            foreach (var dados in dadosIP)
            {
                var partes = dados.Split('|');
                string ipAddress = partes[0];
                string devicename = partes[1];

                try
                {
                    RealizarLogin(ipAddress + "/", devicename);

                    // Adicionar à textBox
                    tb_logEnvio.Text += $"\r\n[{DateTime.Now}]  Enviando Senha para equipamento: {devicename}";

                    string jsonSenha = JsonConvert.SerializeObject(new JObject
                    {
                        ["password"] = recebeSenha ?? string.Empty
                    });
                    string resultstring = ApiControlId.WebJson.Send("http://" + ipAddress + "/user_hash_password", jsonSenha, session);

                    // Both values are cut out of the raw reply text. For
                    // {"password":"H","salt":"S"} the password runs from after "password":" to the
                    // next "," and gives H. The salt runs from after "salt":" to the closing "}
                    // and gives S.
                    int passwordStartIndex = resultstring.IndexOf("\"password\":\"") + "\"password\":\"".Length;
                    int passwordEndIndex = resultstring.IndexOf("\",\"", passwordStartIndex);
                    // If the reply is not in the expected form, Substring can throw. The catch
                    // below then logs the device as failed, and the hash and salt keep their
                    // earlier values.
                    string password = resultstring.Substring(passwordStartIndex, passwordEndIndex - passwordStartIndex);

                    int saltStartIndex = resultstring.IndexOf("\"salt\":\"") + "\"salt\":\"".Length;
                    int saltEndIndex = resultstring.IndexOf("\"}", saltStartIndex);
                    string salt = resultstring.Substring(saltStartIndex, saltEndIndex - saltStartIndex);

                    recebeHash = password;
                    recebeSalt = salt;

                    // Adicionar à textBox
                    tb_logEnvio.Text += $"\r\n[{DateTime.Now}]  Senha enviada com sucesso no equipamento: {devicename}\r\n";
                }
                catch (Exception ex)
                {
                    RegistrarErro(ex, devicename);
                }
            }
        }

        /// <summary>
        /// Sends the current user to each checked device. Each device gets its own try block, so a
        /// failure on one is logged with its message and the loop moves on.
        /// </summary>
        private void EnviarFuncionarioParaCatraca()
        {
            var dadosIP = ObterListaIPs();

            foreach (var dados in dadosIP)
            {
                var partes = dados.Split('|');
                string ipAddress = partes[0].Trim();
                string devicename = partes[1];

                try
                {
                    // The model id picks the protocol: models 4 and 5 use the other vendor's
                    // sender, and any other id uses the ControlID API.
                    int nsID = ObterNSidModeloPorIp(ipAddress);

                    switch (nsID)
                    {
                        case 4: // Jallevo
                        case 5: // Jallevo
                            EnviarParaJallevo(ipAddress, devicename);
                            break;

                        default:
                            EnviarParaControlID(ipAddress, devicename);
                            break;
                    }

                }
                catch (Exception ex)
                {
                    tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Erro ao enviar para {devicename} ({ipAddress}): {ex.Message}";
                }
            }
        }

        /// <summary>
        /// Maps an IP to its model with two lookups: IP to equipment id in tb_equipamento, then
        /// equipment id to model id in tb_savemodelo. Only the first row of each is used. If either
        /// lookup finds nothing, an exception is thrown, and the send loop logs it.
        /// </summary>
        private int ObterNSidModeloPorIp(string ip)
        {
            // Single quotes in the IP are doubled, so they cannot end the SQL string literal
            // early.
            DataTable result = Banco.RodaScript("SELECT N_IDEQUIP FROM tb_equipamento WHERE N_IPEQUIPAMENTO = '" + (ip ?? string.Empty).Replace("'", "''") + "'");
            if (result.Rows.Count == 0)
            {
                throw new Exception("Equipamento não encontrado para o IP: " + ip);
            }

            int nIdEquip = Convert.ToInt32(result.Rows[0]["N_IDEQUIP"]);

            // nIdEquip is an integer from Convert.ToInt32, so it is placed directly into the
            // query.
            DataTable result2 = Banco.RodaScript($"SELECT N_SIDMODELO FROM tb_savemodelo WHERE N_IDEQUIPAMENTO = {nIdEquip}");
            if (result2.Rows.Count == 0)
            {
                throw new Exception($"Modelo de equipamento não encontrado para ID: {nIdEquip}");
            }

            return Convert.ToInt32(result2.Rows[0]["N_SIDMODELO"]);
        }

        /// <summary>
        /// Logs in again, then creates the user on a ControlID device. The recebeID value is used
        /// both as the numeric id and as the registration text, and the request carries the hash
        /// and salt from criaHashSenha. Any error, including a non-numeric id or a failed login, is
        /// logged through RegistrarErro.
        /// </summary>
        private void EnviarParaControlID(string urlDevice, string nomeEquipErro)
        {
            try
            {
                RealizarLogin(urlDevice + "/", nomeEquipErro);

                // Adicionar à textBox
                tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Enviando aluno para equipamento: {nomeEquipErro}";

                // Enviar aluno para catraca
                string jsonUsuario = JsonConvert.SerializeObject(new JObject
                {
                    ["object"] = "users",
                    ["values"] = new JArray
                    {
                        new JObject
                        {
                            // long.Parse accepts only digits, so an id such as "12a" or an empty
                            // one throws before anything is sent.
                            ["id"] = long.Parse(recebeID),
                            ["registration"] = recebeID,
                            ["name"] = recebeNome ?? string.Empty,
                            ["password"] = recebeHash ?? string.Empty,
                            ["salt"] = recebeSalt ?? string.Empty
                        }
                    }
                });

                // The request sends whatever token the login above left in session. The reply is
                // not checked, so the success line below is written whenever no exception occurs.
                ApiControlId.WebJson.Send("http://" + urlDevice + "/create_objects", jsonUsuario, session);

                tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Cadastrado com sucesso no equipamento: {nomeEquipErro}\r\n";
            }
            catch (Exception ex)
            {
                RegistrarErro(ex, nomeEquipErro);
            }
        }
    }
}
