/*
 * Holds the program's shared static state and a few helpers that use it. AES encryption and
 * decryption of a value stored in a database column, keyed by N_IDEMPRESA, with a date held
 * alongside it. Salted password hashing and checking. Enabling and hiding buttons and menu items
 * by permission level. The crypto helpers all need the same key and IV, such as the pair
 * GenerateKeyAndIV derives, so that data written by SaveData can be read back by RetrieveData. The
 * remaining fields are process-wide globals read and written across the program, so their values
 * persist between calls until something overwrites them.
 */
using System;

namespace SelsaRia
{
    public class Globais
    {
        /*-----------------------------*/
        /*------Criptografia-----------*/
        /*-----------------------------*/
        public static byte[] Key { get; set; }
        public static byte[] IV { get; set; }
        /// <summary>
        /// Derives a 32-byte key, which is AES-256, and a 16-byte IV, the AES block size, from
        /// fixed inputs. It stores both in the Key and IV properties and also returns them. Because
        /// the inputs never change, every call yields the same pair, so data encrypted in one run
        /// decrypts in a later one.
        /// </summary>
        public static (byte[] Key, byte[] IV) GenerateKeyAndIV()
        {
            using (var keyDerivation = new System.Security.Cryptography.Rfc2898DeriveBytes("CHAVE_CRIPTO_PLACEHOLDER", new byte[0], 10000))
            {
                var key = keyDerivation.GetBytes(32);
                // The IV comes from a second derivation that uses the default iteration count, not
                // the 10000 used for the key.
                var iv = new System.Security.Cryptography.Rfc2898DeriveBytes("VETOR_IV_PLACEHOLDER", new byte[0]).GetBytes(16);
                // Key and IV here are the properties, which are distinct from the lowercase key
                // and iv fields further down. C# names are case-sensitive, so setting one does not
                // change the other.
                Key = key;
                IV = iv;
                return (key, iv);
            }
        }
        /// <summary>
        /// Encrypts data with AES under the given key and IV and writes the base64 ciphertext into
        /// one column of the row whose N_IDEMPRESA equals id. With a fixed key and IV, the same
        /// text always produces the same stored string.
        /// </summary>
        public static void SaveData(string table, string column, string data, int id, byte[] key, byte[] iv)
        {
            using (var aesAlg = System.Security.Cryptography.Aes.Create())
            {
                aesAlg.Key = key;
                aesAlg.IV = iv;

                using (var encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV))
                {
                    var encryptedData = System.Text.Encoding.UTF8.GetBytes(data);
                    // TransformFinalBlock adds padding, so the ciphertext is a multiple of 16
                    // bytes. For example, a 5-byte UTF-8 string becomes 16 bytes, which is 24
                    // base64 characters.
                    var encryptedDataBase64 = System.Convert.ToBase64String(encryptor.TransformFinalBlock(encryptedData, 0, encryptedData.Length));

                    DateTime agora = DateTime.Now.Date;
                    byte[] encryptedDateBytes = EncryptStringToBytes_Aes(agora.ToString("yyyy-MM-dd"), key, iv);
                    string encryptedDateBase64 = System.Convert.ToBase64String(encryptedDateBytes);

                    // Table, column, value and id are spliced straight into the SQL text. The
                    // update touches only rows matching that id and inserts nothing if no such row
                    // exists.
                    Banco.RodaScript($"UPDATE {table} SET {column} = '{encryptedDataBase64}' WHERE N_IDEMPRESA = {id}");
                }
            }
        }
        /// <summary>
        /// Reads the column and T_DATAREGISTRO from the first row for the id and reverses SaveData.
        /// It base64-decodes the column, AES-decrypts it with the same key and IV, and reads the
        /// bytes as UTF-8. It returns (null, null) when there is no row or the column is null.
        /// </summary>
        public static (string?, DateTime?) RetrieveData(string table, string column, int id, byte[] key, byte[] iv)
        {
            System.Data.DataTable result = Banco.RodaScript(
                $"SELECT {column}, T_DATAREGISTRO FROM {table} WHERE N_IDEMPRESA = {id}");
            if (result != null && result.Rows.Count > 0)
            {
                var cp = result.Rows[0][column];
                var dataRegistroBanco = result.Rows[0]["T_DATAREGISTRO"];
                if (cp != null && cp != DBNull.Value)
                {
                    string encryptedDataBase64 = cp.ToString();
                    
                    using (var aesAlg = System.Security.Cryptography.Aes.Create())
                    {
                        aesAlg.Key = key;
                        aesAlg.IV = iv;
                        var decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                        // A stored value that is not valid base64 throws FormatException. A key or
                        // IV different from the ones used to save makes the decrypt step throw on
                        // bad padding.
                        var encryptedBytes = System.Convert.FromBase64String(encryptedDataBase64);
                        var decryptedBytes = decryptor.TransformFinalBlock(encryptedBytes, 0, encryptedBytes.Length);
                        var decryptedData = System.Text.Encoding.UTF8.GetString(decryptedBytes);
                        
                        // The date is written into the shared dataRegistro field, not a local
                        // variable. When T_DATAREGISTRO is null, the returned date is whatever
                        // that field already held.
                        if (dataRegistroBanco != null && dataRegistroBanco != DBNull.Value)
                        {
                            string dataRegistroCriptografado = dataRegistroBanco.ToString();
                            dataRegistro = DecryptBytesToString_Aes(Convert.FromBase64String(dataRegistroCriptografado), key, iv); 
                        }

                        return (decryptedData, dataRegistro);
                    }
                }
            }
            return (null,null);
        }
        /// <summary>
        /// Decrypts bytes produced by EncryptStringToBytes_Aes and parses the text as a yyyy-MM-dd
        /// date.
        /// </summary>
        public static DateTime? DecryptBytesToString_Aes(byte[] cipherText, byte[] Key, byte[] IV)
        {
            // Empty arrays are rejected the same way as null, both with ArgumentNullException.
            if (cipherText == null || cipherText.Length == 0)
                throw new ArgumentNullException(nameof(cipherText));
            if (Key == null || Key.Length == 0)
                throw new ArgumentNullException(nameof(Key));
            if (IV == null || IV.Length == 0)
                throw new ArgumentNullException(nameof(IV));

            string? plaintext = null;

            using (System.Security.Cryptography.Aes aesAlg = System.Security.Cryptography.Aes.Create())
            {
                aesAlg.Key = Key;
                aesAlg.IV = IV;

                System.Security.Cryptography.ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                // The CryptoStream in read mode removes the padding. StreamReader then decodes the
                // text, using UTF-8 by default, which matches the StreamWriter used to encrypt.
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(cipherText))
                {
                    using (System.Security.Cryptography.CryptoStream cs = new System.Security.Cryptography.CryptoStream(ms, decryptor, System.Security.Cryptography.CryptoStreamMode.Read))
                    {
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(cs))
                        {
                            plaintext = sr.ReadToEnd();
                        }
                    }
                }
            }
            // Parsing uses the invariant culture and the exact format written on save. So
            // "2024-03-05" parses, but any other layout throws FormatException.
            return DateTime.ParseExact(plaintext, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Encrypts a string with AES into raw bytes, not base64. DecryptBytesToString_Aes is its
        /// counterpart.
        /// </summary>
        public static byte[] EncryptStringToBytes_Aes(string plainText, byte[] Key, byte[] IV)
        {
            // A null or empty string is rejected with ArgumentNullException.
            if (plainText == null || plainText.Length <= 0)
                throw new ArgumentNullException(nameof(plainText));
            if (Key == null || Key.Length == 0)
                throw new ArgumentNullException(nameof(Key));
            if (IV == null || IV.Length == 0)
                throw new ArgumentNullException(nameof(IV));
            byte[]? encrypted = null;

            using (System.Security.Cryptography.Aes aesAlg = System.Security.Cryptography.Aes.Create())
            {
                aesAlg.Key = Key;
                aesAlg.IV = IV;

                System.Security.Cryptography.ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    using (System.Security.Cryptography.CryptoStream cs = new System.Security.Cryptography.CryptoStream(ms, encryptor, System.Security.Cryptography.CryptoStreamMode.Write))
                    {
                        using (System.IO.StreamWriter sw = new System.IO.StreamWriter(cs))
                        {
                            sw.Write(plainText);
                        }
                        // ToArray is called only after the StreamWriter is disposed, because
                        // disposing it also closes the CryptoStream, which writes the final padded
                        // block. Reading the MemoryStream earlier would lose that last block.
                        // ToArray still works after the stream is closed.
                        encrypted = ms.ToArray();
                    }
                }
            }
            return encrypted;
        }
        // Corpo do login de um equipamento, com o usuário e a senha configurados para ele.
        public static string LoginEquipamento(string usuario, string senha) =>
            Newtonsoft.Json.JsonConvert.SerializeObject(new { login = usuario, password = senha });
        // Senha dos usuários do sistema: guardada como "sal:hash" (PBKDF2, base64). Uma senha guardada
        // sem essa forma, de um banco anterior, confere como texto.
        public static string HashSenha(string senha, string sal = null)
        {
            // With no salt, the derivation creates a random 16-byte salt. With a salt, it decodes
            // the base64 text and reuses it, so the same password and salt always give the same
            // 32-byte hash.
            using (var derivacao = sal == null ? new System.Security.Cryptography.Rfc2898DeriveBytes(senha, 16, 10000)
                                               : new System.Security.Cryptography.Rfc2898DeriveBytes(senha, Convert.FromBase64String(sal), 10000))
                return Convert.ToBase64String(derivacao.Salt) + ":" + Convert.ToBase64String(derivacao.GetBytes(32));
        }
        /// <summary>
        /// Checks a typed password against a stored value written by HashSenha or kept as plain
        /// text.
        /// </summary>
        public static bool ConfereSenha(string senha, string guardada)
        {
            string[] partes = guardada.Split(':');
            // A 16-byte salt in base64 is always 24 characters, so "24 chars:hash" is treated as
            // hashed and is re-hashed with that salt, then compared as whole strings. Anything
            // else is compared literally. For example, "a:b" has two parts but the first is 1
            // character long, so it is checked as plain text.
            return partes.Length == 2 && partes[0].Length == 24 ? HashSenha(senha, partes[0]) == guardada : senha == guardada;
        }

        /// <summary>
        /// versao is display text with a leading separator, while versaoBanco holds the bare
        /// version number.
        /// </summary>
        public static string versao = " - LITE v1.0.13";
        public static string versaoBanco = "1.0.13";
        public static bool verificaSenhaSistema = false;
        public static bool primeiroRegistro = false;
        public static string MAC = "";
        public static bool registroFeito = false;
        public static bool logado =false;
        public static string nomeUsuarioLogado = "";
        public static string nivelDeAcesso = "";
        public static string senhaUsuarioLogado = "";
        public static string idUsuarioLogado = "";
        public static bool buscaEmpresaBanco = false;
        public static int guardaIDempresa = 0;
        public static string guardaCNPJ = "";
        public static int guardaDiasLiberacao = 0;
        public static bool registrandoSistema = false;
        /*-----------------------------*/
        /*------Criptografia-----------*/
        /*-----------------------------*/

        /*-----------------------------*/
        /*------Regitro teste----------*/
        /*-----------------------------*/
        public static byte[] key = new byte[0];
        /// <summary>
        /// These fields start as empty arrays, and the AES helpers above throw
        /// ArgumentNullException when given an empty key or IV. So these must be filled before they
        /// are passed to those helpers.
        /// </summary>
        public static byte[] iv = new byte[0];
        public static int idTesteEmpresa = 0;
        /// <summary>
        /// Set by RetrieveData when a registration date is read, and returned by it as the date.
        /// </summary>
        public static DateTime? dataRegistro = null;
        /*-----------------------------*/
        /*------Regitro teste----------*/
        /*------------- Fim -----------*/

        public static string caminho = Environment.CurrentDirectory;
        public static string nomeBanco = "BancoSelsaRia.db";
        /// <summary>
        /// The path ends with a directory separator so nomeBanco can be appended directly. For
        /// example, a current directory of C:\App gives C:\App\DADOS\. Environment.CurrentDirectory
        /// is read once, when the class is first used.
        /// </summary>
        public static string caminhoBanco = System.IO.Path.Combine(caminho, "DADOS") + System.IO.Path.DirectorySeparatorChar;

        public static Boolean editandoFaixa = false;
        public static Boolean editandoHorario = false;
        public static int guardaIDfaixa = 0;

        public static string nomeCampo = "";
        public static string nomeForm = "";

        public static bool confirmaDecisao = false;
        public static string lb_excluirAntigo = "";
        public static string lb_idAntigo = "";
        public static string lb_excluirNovo = "";
        public static string lb_idNovo = "";

        public static string guardaIDAntigo = "";
        public static string guardaNomeAntigo = "";
        public static string guardaTabela = "";
        public static string guardaColunaID = "";
        public static string guardaColunaNome = "";

        public static bool apagaHorario = false;
        public static string textoConfirmacao = "";
        public static bool confirmaMudanca = false;

        public static bool editandoDepartamento = false;
        public static bool editandoFuncao = false;
        public static bool editandoGrupo = false;
        public static bool editandoUsuario = false;

        
        /*------------------- Mapeamento Iricscan --------------- */
        public static string session = null;
        public static string ipCatraca = null;
        /*------------------- Servidor --------------- */
        public static string ipServer = "";
        public static int serverPort = 8055;
        public static string serverON = "0";
        public static string textoLog = "";
        public static string guardaIPequipamentoMonitor = "";
        public static string portaLog = "";
        public static string liberacaoCatraca = "";
        public static string acaoCatraca = "";
        public static string monitorVencimento = "";
        public static string newUserIdentified = "";
        public static string nomeAlunoReconhecido = "";
        public static string idAluno = "";
        public static string timeAcesso = "";
        public static string guardaIdEquip = "";
        public static string tipoDeAcesso = "";
        public static string idAlunoLiberado = "";
        public static string nomeAlunoLiberado = "";
        public static string nomeAlunoCadastroEquip = "";
        public static string sentidoGiroLiberacao = ""; //define se o sentido de giro é horario ou anti horario par ase enviado para o front da libração do acesso
        public static string liberacaoModelo = ""; //Define se a liberação é por clique ou por evento de giro no equipamento
        public static string guardaTipoAcesso = ""; //Guarda se o tipo de acesso é Positivo, Negativo, Apenas Cartão ou BIR+Cartão para evitar problemas com o acesso POSIT+ Cartão
        public static string nomeEventoDeGiro = "";
        public static string guardaDataAtual = "";
        public static string guardaHoraInicio = "";
        public static string guardaHoraFinal = "";
        public static bool horarioNoIntervalo = false;

        public static string nomeEquip = "";
        public static string portaEquip = "";
        public static string creditoAtivo = "";
        public static string creditosDisponiveis = "";
        public static string validadeAtiva = "";
        public static string dataValidade = "";
        public static string guardaDevice = "";
        public static string guardaQuantiaDeAcessos = "";

        public static bool editandoRegra = false;
        public static bool novaRegra = false;
        public static bool apagandoRegra = false;

        public static string idFuncionarioCadastroEquip = "";
        public static string nomeFuncionarioCadastroEquip = "";
        public static string cpfFuncionarioCadastroEquip = "";
        public static string idAlunoWebcam = "";
        public static string cpfAlunoWebcam = "";
        public static string idAlunoCadastroEquip = "";
        public static string cpfAlunoCadastroEquip = "";
        public static string idAlunoUpdate = "";
        public static string nomeAlunoUpdate = "";
        public static string senhaAlunoUpdate = "";
        public static string pixelData = "";
        public static string qrCodeBitmap = "";
        public static string idEquip = "";
        public static string tipoCadastro = "";
        public static string formularioCadastro = "";

        public static class permissaoUsuarioGuna
        {
            /// <summary>
            /// Level 1 enables and shows the button. Level 2 only disables it and leaves visibility
            /// as it was. Any other value hides it and leaves Enabled as it was.
            /// </summary>
            public static void ConfigurarBotao(Guna.UI2.WinForms.Guna2Button botao, int permissao)
            {
                if (permissao == 1)
                {
                    botao.Enabled = true;
                    botao.Visible = true;
                }
                else if (permissao == 2)
                {
                    botao.Enabled = false;
                }
                else
                {
                    botao.Visible = false;
                }
            }
        }

        public static class permissaoUsuarioSystem
        {
            public static void ConfigurarBotao(System.Windows.Forms.Button botao, int permissao)
            {
                if (permissao == 1)
                {
                    botao.Enabled = true;
                    botao.Visible = true;
                }
                else if (permissao == 2)
                {
                    botao.Enabled = false;
                }
                else
                {
                    botao.Visible = false;
                }
            }
            /// <summary>
            /// Same as ConfigurarBotao, except that level 2 also hides the button, so only level 1
            /// leaves it visible.
            /// </summary>
            public static void ConfigurarBotaoVisible(System.Windows.Forms.Button botao, int permissao)
            {
                if (permissao == 1)
                {
                    botao.Enabled = true;
                    botao.Visible = true;
                }
                else if (permissao == 2)
                {
                    botao.Enabled = false;
                    botao.Visible = false;
                }
                else
                {
                    botao.Visible = false;
                }
            }
        }

        public static class permissaoUsuarioMenuStrip
        {
            public static void ConfigurarItemMenu(System.Windows.Forms.ToolStripMenuItem itemMenu, int permissao)
            {
                if (permissao == 1)
                {
                    itemMenu.Enabled = true;
                    itemMenu.Visible = true; // Garante que o item esteja visível ao dar as permissões
                }
                else if (permissao == 2)
                {
                    itemMenu.Enabled = false;
                    // Não altera o Visible, permanece como está
                }
                else
                {
                    itemMenu.Visible = false;
                    // Não altera o Enabled, permanece como está
                }
            }
        }
    }
}
