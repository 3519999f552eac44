using Guna.UI2.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace SelsaRia {
    public partial class F_MonitorConexao : Form {

        private string defaultImagePath = Path.Combine(Application.StartupPath, "DADOS", "IMG", "aluno300x300.png");
        public string urlDevice;
        private string usuarioDevice, senhaDevice;
        private System.Threading.Timer fotoTimer;
        private object lockObject = new object();
        public F_MonitorConexao() {
            InitializeComponent();
            Text = "Monitor - Jallevo Acesso " + Globais.versao; // Monitor + versao da aplicação, que esta na classe globais
            foreach (var ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList) {    // Buscar ip do Servidor                                                              
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) {
                    Globais.ipServer = ip.ToString();
                }
            }
        }
        private void F_MonitorConexao_Load_1(object sender, EventArgs e) {
            foreach (var ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList) {    // Buscar ip do Servidor                                                              
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) {
                    Globais.ipServer = ip.ToString();
                }
            }
            dataGridView1.ClearSelection();
            string script = "SELECT N_IDEQUIP as 'ID', T_NOMEEQUIPAMENTO as 'EQUIPAMENTO', N_IPEQUIPAMENTO as 'IP', N_PORTA as 'Porta', T_USUARIO as 'Usuário', T_SENHA as 'Senha' FROM tb_equipamento";
            dataGridView1.DataSource = Banco.RodaScript(script);
            dataGridView1.Columns[0].Width = 50; //id do equipamento
            dataGridView1.Columns[1].Width = 150;//nome do equipamento
            dataGridView1.Columns[2].Width = 100;//IP do equipamento
            dataGridView1.Columns[2].DefaultCellStyle.Format = @"000\.000\.000\.000"; //Exibe o IP sempre com 3 digitos, utilizando 0 a esquerda em caso de necessidade
            dataGridView1.Columns[3].Width = 50;//Porta do equipamento
            dataGridView1.Columns[4].Width = 60;//Usuario do equipamento
            dataGridView1.Columns[5].Width = 60;//Senha do equipamento
            dataGridView1.Columns[3].Visible = false;//Porta do equipamento
            dataGridView1.Columns[4].Visible = false;//Usuario do equipamento
            dataGridView1.Columns[5].Visible = false;//Senha do equipamento
            tb_log.ReadOnly = true;
            tb_log.TextChanged += (o, ev) => {
                tb_log.SelectionStart = tb_log.Text.Length;
                tb_log.ScrollToCaret();
            };
        }
        /// <summary>
        /// Sends a login request to the device, then a push_server configuration that points it at
        /// this machine's IPv4 address and Globais.serverPort. This is async void, so the caller
        /// continues right away and an exception cannot be awaited by it. The device's address,
        /// name and login are copied before the first await, as the loop moves on to the next device.
        /// </summary>
        public async void enviaServidorControlID() {
            string IPEquipamento, Porta, Equipamento;
            string Usuario = usuarioDevice, Senha = senhaDevice; //usuário e senha do device
            IPEquipamento = urlDevice; //carrega iP do device
            Equipamento = Globais.nomeEquip; //carrega nome do device
            Porta = Globais.portaEquip; //porta do equipamento
            // Single quotes are removed from the port text, so a value stored as '80' becomes 80.
            Porta = Porta.Replace("'", "");

            using (var sessionRequest = new HttpClient()) {
                try {
                    Uri uri = new Uri("http://" + IPEquipamento + "login.fcgi");

                    string jsonRequestString = Globais.LoginEquipamento(Usuario, Senha);
                    var content = new StringContent(jsonRequestString, System.Text.Encoding.UTF8);
                    var response = await sessionRequest.PostAsync(uri, content);
                    var responseContent = await response.Content.ReadAsStringAsync();
                    Newtonsoft.Json.Linq.JObject jsonResponseSession = Newtonsoft.Json.Linq.JObject.Parse(responseContent);
                    // If the response has no "session" key, the indexer returns null, ToString
                    // throws, and the catch below logs the error. The configuration request is
                    // still sent after that.
                    Globais.session = jsonResponseSession["session"].ToString();
                } catch (Exception e) {
                    tb_log.Text = tb_log.Text + $"\r\n[{DateTime.Now}] Erro ao criar sessão no equipamento: {Equipamento}\r\n";
                    tb_log.Text = tb_log.Text + e.ToString();
                }
            }
            tb_log.Text = tb_log.Text + $"\r\n[{DateTime.Now}] Cadastrando servidor no equipamento: {Equipamento}\r\n";
            string stringUriServer = @" { ""push_server"": { ""local_ip"": " + "\"" + Globais.ipServer + "\"" + ",\"local_port\": " + Globais.serverPort + ", \"local_path\": \"API\", \"paths\": { \"alive\": \"client/api/alive.php\", \"result\": \"client/api/result.php\", \"request\": \"client/api/request.php\", \"configuration\": \"client/api/configuration.php\"}}}";
            Uri uriServer = new Uri("http://" + IPEquipamento + "set_configuration.fcgi?login=" + Uri.EscapeDataString(Usuario) + "&password=" + Uri.EscapeDataString(Senha));
            var contentServer = new StringContent(stringUriServer, System.Text.Encoding.UTF8);
            using (var httpClient = new HttpClient()) {
                try {
                    var response = await httpClient.PostAsync(uriServer, contentServer);
                    if (response.IsSuccessStatusCode) {
                        tb_log.Text = tb_log.Text + $"\r\n[{DateTime.Now}] Servidor cadastrado com sucesso no equipamento: {Equipamento}\r\n";
                    } else {
                        tb_log.Text = tb_log.Text + $"\r\n[{DateTime.Now}] Erro ao cadastrar servidor no equipamento: {Equipamento}\r\n";
                    }
                } catch (Exception ex) {
                    tb_log.Text = tb_log.Text + ex.ToString();
                }
            }
        }
        /// <summary>
        /// Registers the server on the device through its own salvaOperacao endpoint, using the
        /// device's stored port. The server address is sent with the fixed port 8055, not
        /// Globais.serverPort.
        /// </summary>
        public async void enviaServidorJallevo() {
            string Equipamento = Globais.nomeEquip; //carrega nome do device
            tb_log.Text = tb_log.Text + $"\r\n[{DateTime.Now}] Cadastrando servidor no equipamento: {Equipamento}\r\n";
            foreach (var ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList) {    // Buscar ip do Servidor                                                              
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) {
                    Globais.ipServer = ip.ToString();
                }
            }
            urlDevice = urlDevice.Replace("/", "");
            string urlEquipamentoApiServer = $"http://{urlDevice}:{Globais.portaEquip}/salvaOperacao?online=1&servidor={"http://" + Globais.ipServer + ":" + "8055" + "/API"}";
            using (var httpClient = new HttpClient()) {
                try {
                    var response = await httpClient.PostAsync(urlEquipamentoApiServer, new StringContent("")); //faz comunicação e cadastra o servidor
                    if (response.IsSuccessStatusCode) {
                        tb_log.Text = tb_log.Text + $"\r\n[{DateTime.Now}] Servidor cadastrado com sucesso no equipamento: {Equipamento}\r\n";
                    } else {
                        tb_log.Text = tb_log.Text + $"\r\n[{DateTime.Now}] Erro ao cadastrar servidor no equipamento: {Equipamento}\r\n";
                    }
                } catch (Exception ex) {
                    tb_log.Text = tb_log.Text + ex.ToString();
                }
            }
        }
        public static string access_answer = "";
        public static string access_card = "";
        public static string session = "";

        /// <summary>
        /// The steps run in this order: renew credits at most once per calendar day, optionally
        /// start the biometric helper, point every listed device at this server, then start the
        /// server. The button is disabled at the end, so a second click cannot run the sequence
        /// twice.
        /// </summary>
        public async void btn_conectar_Click(object sender, EventArgs e) {
            DateTime dataAtual = DateTime.Now.Date;

            DataTable resultado = Banco.RodaScript("SELECT T_DATARENOVACAOCREDITOS FROM tb_ultimaRenovacaoCreditos");

            if (resultado.Rows.Count > 0) {
                // Obtém a data da última renovação
                DateTime dataUltimaRenovacao = Convert.ToDateTime(resultado.Rows[0]["T_DATARENOVACAOCREDITOS"]);
                Globais.textoLog += "\r\nÚltima renovação de créditos encontrada: " + dataUltimaRenovacao.ToShortDateString();


                // Verifica se já passou o dia da atualização
                if (dataUltimaRenovacao >= dataAtual) {
                    Globais.textoLog += "\r\nRenovação realizada!";
                } else {

                    Globais.textoLog += "\r\nIniciando renovação de créditos!";
                    // Obtém a lista de funcionários elegíveis para renovação de créditos
                    DataTable funcionarios = Banco.RodaScript("SELECT N_IDFUNCIONARIO, N_DIAMES, N_CREDITO, T_DATARENOVACAOCREDITO FROM tb_funcionarios");

                    foreach (DataRow funcionario in funcionarios.Rows) {
                        int renova = Convert.ToInt32(funcionario["N_DIAMES"]);
                        int credito = Convert.ToInt32(funcionario["N_CREDITO"]);
                        int id = Convert.ToInt32(funcionario["N_IDFUNCIONARIO"]);
                        // A NULL renewal date becomes null rather than throwing in
                        // Convert.ToDateTime.
                        DateTime? dataRenovacaoFuncionario = funcionario["T_DATARENOVACAOCREDITO"] == DBNull.Value ? null : (DateTime?)Convert.ToDateTime(funcionario["T_DATARENOVACAOCREDITO"]);

                        // Lógica por dia (1): renova a cada dia
                        if (renova == 1) {
                            AtualizarCredito(id, credito, dataRenovacaoFuncionario ?? dataAtual);
                        }
                        // Lógica por mês (2): renova na data de renovação
                        else if (renova == 2 && dataRenovacaoFuncionario.HasValue && dataRenovacaoFuncionario.Value <= dataAtual) {
                            AtualizarCredito(id, credito, dataRenovacaoFuncionario.Value);
                        }
                    }

                    // Atualiza a data da última renovação na tabela global
                    Banco.RodaScript($"UPDATE tb_ultimaRenovacaoCreditos SET T_DATARENOVACAOCREDITOS = '{dataAtual:yyyy-MM-dd}'");
                    Globais.textoLog += "\r\nData da última renovação atualizada para: " + dataAtual.ToShortDateString();
                    Globais.textoLog += "\r\nRenovação concluída!";
                }
            } else {
                Globais.textoLog += "\r\nNão foi possível encontrar a data da última renovação de créditos!";
            }


            string query = "SELECT N_IDBIO FROM tb_configuracoesGerais";
            DataTable dataTable = Banco.RodaScript(query);
            // The helper is started only when the first row's N_IDBIO value reads exactly "1".
            if (dataTable.Rows.Count > 0 && dataTable.Rows[0]["N_IDBIO"].ToString() == "1") {
                // Caminho do outro executável
                string caminhoExecutavel = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "integra_IDBIO", "Identifica_IDBIO.exe");

                // Verifica se o executável existe antes de tentar iniciar
                if (File.Exists(caminhoExecutavel)) {
                    Process.Start(caminhoExecutavel);
                } else {
                    MessageBox.Show("O segundo sistema não foi encontrado.");
                }
            }

            List<string> IP = new List<string>(); //lista que carrega os ip dos equipamentos cadastrados
            List<string> EQUIPAMENTO = new List<string>(); //lista que carrega os nomes dos equipamentos
            List<string> PORTA = new List<string>();

            foreach (DataGridViewRow row in dataGridView1.Rows) {//organiza os ip em uma lista
                // A row is skipped if any of the three cells is null. This keeps the IP,
                // EQUIPAMENTO and PORTA lists the same length and in step with each other.
                if (row.Cells["IP"].Value != null && row.Cells["EQUIPAMENTO"].Value != null && row.Cells["Porta"].Value != null) {
                    IP.Add(row.Cells["IP"].Value.ToString());
                    EQUIPAMENTO.Add(row.Cells["EQUIPAMENTO"].Value.ToString());
                    PORTA.Add(row.Cells["Porta"].Value.ToString());
                }
            }
            for (var j = 0; j < IP.Count; j++) { //percorre todos os ip dos equipamentos cadastrados
                //faz o procedimento de validação de qual equipamento é controlId e ai chama o procedimento de controlid ou qq outro fabricante 
                var k = IP[j]; //passa o ip atual para k e detemina que é o equipamento atual para realizar a comunicação
                urlDevice = k + "/"; //detalmina que é o equipamento atual para realizar a comunicação
                Globais.nomeEquip = EQUIPAMENTO[j]; //variavel global que recebe o nome do equipamento para realizar a comunicação atual (sem esta variavel ela fica mudando de acordo com o ultimo ip enviado)
                Globais.portaEquip = PORTA[j]; //variavel global que recebe a porta do equipamento para realizar a comunicação atual (sem esta variavel ela fica mudando de acordo com o ultimo ip enviado)
                usuarioDevice = dataGridView1.Rows[j].Cells["Usuário"].Value.ToString(); //usuário configurado do equipamento
                senhaDevice = dataGridView1.Rows[j].Cells["Senha"].Value.ToString(); //senha configurada do equipamento
                // The ID is read by list index j, but skipped rows shift the lists, so once a row
                // has been skipped the ID can belong to a different device than IP[j].
                int idEquipamento = Convert.ToInt32(dataGridView1.Rows[j].Cells[0].Value);
                DataTable modelReading = Banco.RodaScript($"SELECT N_SIDMODELO FROM tb_saveModelo WHERE N_IDEQUIPAMENTO = {idEquipamento}");
                int modeloSalvo = 0;

                if (modelReading.Rows.Count > 0) {
                    modeloSalvo = Convert.ToInt32(modelReading.Rows[0]["N_SIDMODELO"]);
                }
                // With no saved model, modeloSalvo stays 0 and the default branch, ControlID, is
                // used. Only models 4 and 5 use the Jallevo call.
                switch (modeloSalvo) {
                    case 1:
                        // These calls are not awaited, so the loop moves on straight away. The
                        // shared urlDevice, nomeEquip and portaEquip values are overwritten by the
                        // next device while earlier requests are still running.
                        enviaServidorControlID();
                        break;
                    case 2:
                        enviaServidorControlID();
                        break;
                    case 3:
                        enviaServidorControlID();
                        break;
                    case 4:
                        enviaServidorJallevo();
                        break;
                    case 5:
                        enviaServidorJallevo();
                        break;
                    case 6:
                        enviaServidorControlID();
                        break;
                    case 7:
                        enviaServidorControlID();
                        break;
                    default:
                        // Comportamento padrão, se modeloSalvo não corresponder a nenhum caso listado
                        enviaServidorControlID();
                        break;
                }
            }

            // The server starts without waiting for the device registrations, which are still in
            // flight.
            IniciarServidor(); //inicia o servidor
            tb_log.Text = tb_log.Text + "Servidor iniciado!!\r\n";
            tb_log.Text = tb_log.Text + $"\r\nIP do Servidor: {Globais.ipServer}:{Globais.serverPort}\r\n";
            // apos o servidor iniciar, desativa o botão de conectar
            btn_conectar.Enabled = false;
        }

        /// <summary>
        /// The new date is always 30 days after the previous one, in both daily and monthly mode
        /// (N_DIAMES 1 "Por Dia" and 2 "Por Mês" in Cadastro de usuários). Example: 2024-01-10
        /// becomes 2024-02-09.
        /// </summary>
        internal static void AtualizarCredito(int id, int credito, DateTime dataRenovacaoAnterior) {
            // Calcula a nova data de renovação
            DateTime novaDataRenovacao = dataRenovacaoAnterior.AddDays(30);

            // Atualiza no banco de dados
            Banco.RodaScript($"UPDATE tb_funcionarios SET N_CREDITODISPONIVEL = {credito}, T_DATARENOVACAOCREDITO = '{novaDataRenovacao:dd/MM/yyyy}' WHERE N_IDFUNCIONARIO = {id}");

            // Log para depuração
            Globais.textoLog += $"\r\nCréditos atualizados para o funcionário ID: {id}, Quantidade: {credito}, Nova Data de Renovação: {novaDataRenovacao.ToShortDateString()}";
        }

        /// <summary>
        /// May be called from a non-UI thread, so every control update goes through Invoke. Every
        /// path starts a new 8-second timer that restores the placeholder image.
        /// </summary>
        public void ExibirFoto(Int64 idRecebido) {
            fotoTimer?.Dispose(); // o novo caminho abaixo cria o seu próprio timer
            DataTable funcionario = Banco.RodaScript($"SELECT T_CPF, T_NOMECOMPLETO FROM tb_funcionarios WHERE N_IDFUNCIONARIO = '{idRecebido}'");
            if (funcionario.Rows.Count > 0) {
                string cpfString = funcionario.Rows[0]["T_CPF"].ToString();
                string nomeString = funcionario.Rows[0]["T_NOMECOMPLETO"].ToString();
                string caminhoStringCompleto = Path.Combine(System.Environment.CurrentDirectory, "DADOS", "WEBCAM", idRecebido.ToString() + "_" + cpfString + ".jpg");
                string defaultImagePath = Path.Combine(Application.StartupPath, "DADOS", "IMG", "aluno300x300.png");

                lb_nome.Invoke((MethodInvoker)(() => {
                    lb_nome.Text = "Nome: " + nomeString;
                }));
                if (File.Exists(caminhoStringCompleto)) {
                    try {
                        // Stops the pending reset timer before a new photo is shown.
                        fotoTimer?.Change(-1, -1);
                        using (var image = Image.FromFile(caminhoStringCompleto)) {
                            // The image is resized into a new bitmap inside the using block, so
                            // the resized copy stays valid after the source file's image is
                            // disposed.
                            Image imagemRedimensionada = RedimensionarImagem(image, pb_Foto.Width, pb_Foto.Height);
                            pb_Foto.Invoke((MethodInvoker)(() => { //invoca a atualização da foto no picturebox
                                pb_Foto.Image?.Dispose();
                                pb_Foto.Image = imagemRedimensionada;
                            }));
                        }
                        fotoTimer = new System.Threading.Timer(RemoverFoto, null, 8000, Timeout.Infinite); // Remover foto após 8 segundos
                    } catch (Exception) {
                        pb_Foto.Invoke((MethodInvoker)(() => { //invoca a atualização da foto no picturebox
                            pb_Foto.Image?.Dispose();
                            pb_Foto.Image = Image.FromFile(defaultImagePath); //traz uma imagem generica
                        }));
                        fotoTimer = new System.Threading.Timer(RemoverFoto, null, 8000, Timeout.Infinite); // Remover foto após 8 segundos
                    }
                } else {
                    pb_Foto.Invoke((MethodInvoker)(() => { //invoca a atualização da foto no picturebox
                        pb_Foto.Image?.Dispose();
                        pb_Foto.Image = Image.FromFile(defaultImagePath); //traz uma imagem generica
                    }));
                    fotoTimer = new System.Threading.Timer(RemoverFoto, null, 8000, Timeout.Infinite); // Remover foto após 8 segundos
                    return;
                }
            } else {
                pb_Foto.Invoke((MethodInvoker)(() => { //invoca a atualização da foto no picturebox
                    pb_Foto.Image?.Dispose();
                    pb_Foto.Image = Image.FromFile(this.defaultImagePath); //traz uma imagem generica
                    lb_nome.Text = "Nome:";
                }));
                fotoTimer = new System.Threading.Timer(RemoverFoto, null, 8000, Timeout.Infinite); // Remover foto após 8 segundos
            }


        }
        /// <summary>
        /// Runs on a thread-pool thread when started by the System.Threading.Timer, which is why it
        /// checks InvokeRequired.
        /// </summary>
        private void RemoverFoto(object state) {
            if (InvokeRequired) {
                this.Invoke(new Action(() => {
                    pb_Foto.Image?.Dispose();
                    pb_Foto.Image = Image.FromFile(defaultImagePath);
                    lb_nome.Text = "Nome:";
                }));
            } else {
                pb_Foto.Image?.Dispose();
                pb_Foto.Image = Image.FromFile(defaultImagePath);
                lb_nome.Text = "Nome:";
            }
        }
        /// <summary>
        /// The image is stretched to exactly the given width and height, so the aspect ratio is not
        /// kept. Example: 640x480 drawn at 300x300.
        /// </summary>
        private Image RedimensionarImagem(Image imagemOriginal, int largura, int altura) {
            // Cria um novo bitmap com as dimensões desejadas
            Bitmap imagemRedimensionada = new Bitmap(largura, altura);

            // Desenha a imagem original no novo bitmap redimensionado
            using (Graphics graphics = Graphics.FromImage(imagemRedimensionada)) {
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(imagemOriginal, 0, 0, largura, altura);
            }

            return imagemRedimensionada;
        }

        /// <summary>
        /// Moves the text in Globais.textoLog into the log box on the UI thread. Code that runs on
        /// a background thread or during startup appends to that string instead of touching the
        /// control. The strings are taken and emptied before the slow update of the box, so text
        /// that the server thread writes meanwhile waits for the next tick instead of being lost.
        /// </summary>
        private void timer1_Tick_1(object sender, EventArgs e) {
            lb_relogio.Text = DateTime.Now.ToString(); //carrega o horario no formato
            if (Globais.textoLog != "") {
                tb_log.Text += Interlocked.Exchange(ref Globais.guardaIPequipamentoMonitor, "") + Interlocked.Exchange(ref Globais.textoLog, "");
            }
        }
        private void F_MonitorConexao_FormClosing(object sender, FormClosingEventArgs e) {
            // Closing this window ends the whole application.
            // Application.Exit raises FormClosing again, with ApplicationExitCall: exit once.
            if (e.CloseReason != CloseReason.ApplicationExitCall) Application.Exit();
        }

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Button btn_conectar;
        private DataGridView dataGridView1;
        public RichTextBox tb_log;
        private Guna2PictureBox guna2PictureBox1;
        private Guna2Panel guna2Panel2;
        private Guna2Panel guna2Panel3;
        private Label lb_relogio;
        private System.Windows.Forms.Timer relogio;
        private System.Windows.Forms.Timer timer1;
        private PictureBox pb_Foto;
        private Label lb_nome;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(F_MonitorConexao));
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges1 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges2 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges3 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges4 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges5 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            Guna.UI2.WinForms.Suite.CustomizableEdges customizableEdges6 = new Guna.UI2.WinForms.Suite.CustomizableEdges();
            label1 = new Label();
            label2 = new Label();
            btn_conectar = new Button();
            dataGridView1 = new DataGridView();
            tb_log = new RichTextBox();
            guna2PictureBox1 = new Guna2PictureBox();
            guna2Panel2 = new Guna2Panel();
            lb_relogio = new Label();
            guna2Panel3 = new Guna2Panel();
            relogio = new System.Windows.Forms.Timer(components);
            timer1 = new System.Windows.Forms.Timer(components);
            pb_Foto = new PictureBox();
            lb_nome = new Label();
            ((ISupportInitialize)dataGridView1).BeginInit();
            ((ISupportInitialize)guna2PictureBox1).BeginInit();
            guna2Panel2.SuspendLayout();
            ((ISupportInitialize)pb_Foto).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = SystemColors.Control;
            label1.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            label1.ForeColor = Color.Black;
            label1.Location = new Point(12, 9);
            label1.Name = "label1";
            label1.Size = new Size(88, 15);
            label1.TabIndex = 1;
            label1.Text = "Equipamentos:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = SystemColors.Control;
            label2.Font = new Font("Segoe UI Semibold", 11.25F, FontStyle.Bold);
            label2.ForeColor = Color.Black;
            label2.Location = new Point(12, 379);
            label2.Name = "label2";
            label2.Size = new Size(38, 20);
            label2.TabIndex = 3;
            label2.Text = "Log:";
            // 
            // btn_conectar
            // 
            btn_conectar.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            btn_conectar.Location = new Point(12, 602);
            btn_conectar.Name = "btn_conectar";
            btn_conectar.Size = new Size(300, 66);
            btn_conectar.TabIndex = 4;
            btn_conectar.Text = "CONECTAR";
            btn_conectar.UseVisualStyleBackColor = true;
            btn_conectar.Click += btn_conectar_Click;
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.Location = new Point(12, 27);
            dataGridView1.MultiSelect = false;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(300, 349);
            dataGridView1.TabIndex = 42;
            // 
            // tb_log
            // 
            tb_log.BackColor = Color.FromArgb(29, 33, 37);
            tb_log.BorderStyle = BorderStyle.None;
            tb_log.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Bold);
            tb_log.ForeColor = SystemColors.Window;
            tb_log.Location = new Point(12, 404);
            tb_log.Name = "tb_log";
            tb_log.ReadOnly = true;
            tb_log.Size = new Size(610, 192);
            tb_log.TabIndex = 46;
            tb_log.Text = "";
            // 
            // guna2PictureBox1
            // 
            guna2PictureBox1.BackgroundImage = (Image)resources.GetObject("guna2PictureBox1.BackgroundImage");
            guna2PictureBox1.BackgroundImageLayout = ImageLayout.Center;
            guna2PictureBox1.CustomizableEdges = customizableEdges1;
            guna2PictureBox1.FillColor = Color.Transparent;
            guna2PictureBox1.ImageRotate = 0F;
            guna2PictureBox1.Location = new Point(320, 602);
            guna2PictureBox1.Name = "guna2PictureBox1";
            guna2PictureBox1.ShadowDecoration.CustomizableEdges = customizableEdges2;
            guna2PictureBox1.Size = new Size(302, 66);
            guna2PictureBox1.TabIndex = 48;
            guna2PictureBox1.TabStop = false;
            // 
            // guna2Panel2
            // 
            guna2Panel2.BackColor = Color.FromArgb(25, 38, 92);
            guna2Panel2.Controls.Add(lb_relogio);
            guna2Panel2.CustomizableEdges = customizableEdges3;
            guna2Panel2.Dock = DockStyle.Bottom;
            guna2Panel2.Location = new Point(0, 681);
            guna2Panel2.Name = "guna2Panel2";
            guna2Panel2.ShadowDecoration.CustomizableEdges = customizableEdges4;
            guna2Panel2.Size = new Size(634, 30);
            guna2Panel2.TabIndex = 50;
            // 
            // lb_relogio
            // 
            lb_relogio.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lb_relogio.AutoSize = true;
            lb_relogio.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            lb_relogio.ForeColor = Color.White;
            lb_relogio.Location = new Point(12, 6);
            lb_relogio.Name = "lb_relogio";
            lb_relogio.Size = new Size(50, 17);
            lb_relogio.TabIndex = 0;
            lb_relogio.Text = "relogio";
            // 
            // guna2Panel3
            // 
            guna2Panel3.BackColor = Color.FromArgb(227, 0, 22);
            guna2Panel3.CustomizableEdges = customizableEdges5;
            guna2Panel3.Dock = DockStyle.Bottom;
            guna2Panel3.Location = new Point(0, 674);
            guna2Panel3.Name = "guna2Panel3";
            guna2Panel3.ShadowDecoration.CustomizableEdges = customizableEdges6;
            guna2Panel3.Size = new Size(634, 7);
            guna2Panel3.TabIndex = 51;
            // 
            // relogio
            // 
            relogio.Enabled = true;
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Tick += timer1_Tick_1;
            // 
            // pb_Foto
            // 
            pb_Foto.BackgroundImage = Properties.Resources.aluno300x300;
            pb_Foto.BackgroundImageLayout = ImageLayout.Center;
            pb_Foto.Location = new Point(322, 27);
            pb_Foto.Name = "pb_Foto";
            pb_Foto.Size = new Size(300, 300);
            pb_Foto.TabIndex = 54;
            pb_Foto.TabStop = false;
            // 
            // lb_nome
            // 
            lb_nome.AutoSize = true;
            lb_nome.BackColor = SystemColors.Control;
            lb_nome.Font = new Font("Segoe UI Semibold", 11.25F, FontStyle.Bold);
            lb_nome.ForeColor = Color.Black;
            lb_nome.Location = new Point(320, 379);
            lb_nome.Name = "lb_nome";
            lb_nome.Size = new Size(55, 20);
            lb_nome.TabIndex = 53;
            lb_nome.Text = "Nome:";
            // 
            // F_MonitorConexao
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            ClientSize = new Size(634, 711);
            Controls.Add(lb_nome);
            Controls.Add(pb_Foto);
            Controls.Add(guna2Panel3);
            Controls.Add(guna2Panel2);
            Controls.Add(guna2PictureBox1);
            Controls.Add(tb_log);
            Controls.Add(dataGridView1);
            Controls.Add(btn_conectar);
            Controls.Add(label2);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "F_MonitorConexao";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Monitor";
            FormClosing += F_MonitorConexao_FormClosing;
            Load += F_MonitorConexao_Load_1;
            ((ISupportInitialize)dataGridView1).EndInit();
            ((ISupportInitialize)guna2PictureBox1).EndInit();
            guna2Panel2.ResumeLayout(false);
            guna2Panel2.PerformLayout();
            ((ISupportInitialize)pb_Foto).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
