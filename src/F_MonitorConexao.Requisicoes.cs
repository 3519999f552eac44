/*
 * Dispatches one raw HTTP request, received as text together with its client socket, to a handler
 * chosen by the prefix of the request line, and answers on that same socket. The keep-alive path
 * replies empty; liberaIDBIO replies OK at once and then, when schedule and expiry allow, writes a
 * report row and posts a release to the first registered equipment; recebeAcessos and recebeSenha
 * validate a user and reply with a small JSON verdict; new_user_identified.fcgi identifies the
 * calling device by its address and passes a JSON command to ProcessPostLiberacao through
 * access_answer. The validating handlers read the user from tb_funcionarios and the weekly windows
 * from tb_faixasDeHorario, the last three also require a link in tb_equipamentosRegras, and
 * outcomes are written to tb_relatorioAcessos. Intermediate values travel between steps through
 * static Globais fields, which each handler fills while checking and resets on most paths after
 * replying; a request line matching no prefix gets a 404.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Guna.UI2.WinForms;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Data.SQLite;
using System.Net.Http;
using System.Text.RegularExpressions;
using MySqlX.XDevAPI;

namespace SelsaRia
{
    public partial class F_MonitorConexao : Form
    {
        //Método ASSÍNCRONO para processar requisições recebidas pelo servidor.
        internal static async void ProcessRequest(string requestData, Socket clientSocket)
        {
            //Verifica o inicio da request, define API chamada.
            if (requestData.StartsWith("POST /API/device_is_alive"))
            {
                // Responde a API de keepAlive informando que o dispositivo está ativo pra processar solicitações.
                SendEmptyResponse(clientSocket);
            }
            else if (requestData.StartsWith("POST /API/liberaIDBIO"))
            {
                //Processa de requisições da API para verificação de usuarios por id e retorna a biometria.
                try
                {
                    // Extrai o ID da requisição
                    int idStart = requestData.IndexOf("userId=") + "userId=".Length;
                    // Precondition: "userId=" must be the last item before " HTTP" in the request
                    // line. For "POST /API/liberaIDBIO?userId=42 HTTP/1.1", idStart points just
                    // past "userId=", idEnd points at the space before HTTP, and the substring is
                    // "42". If another parameter follows, as in "userId=42&x=1", or "userId=" is
                    // absent (IndexOf gives -1, so idStart becomes 6), the substring is not a
                    // number, conversion throws, and the outer catch answers 500.
                    int idEnd = requestData.IndexOf(" HTTP");
                    // Convert.ToInt64 throws FormatException on text that is not an integer and
                    // OverflowException beyond the range of a long. Both land in the outer catch,
                    // so a bad id produces the 500 "Error" reply and nothing further runs, not
                    // even the OK reply below.
                    long idLiberado = Convert.ToInt64(requestData.Substring(idStart, idEnd - idStart));
                    // A plain assignment starts a fresh log block for this request; the later
                    // steps append to it with +=. The timestamp is local time in the current
                    // culture's default format.
                    Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nID recebido do cliente: " + idLiberado.ToString();

                    //Puxa o nome do aluno para exibição em tela.
                    DataTable nomeAlunoLiberado = Banco.RodaScript($"SELECT T_NOMECOMPLETO FROM tb_funcionarios WHERE N_IDFUNCIONARIO = '{idLiberado}'");
                    // Only a matching row updates the global name, so with an unknown id the name
                    // line logged just below shows whatever the field held before this request.
                    if (nomeAlunoLiberado.Rows.Count > 0)
                    {
                        // Rows[0] is read, so if several rows share the id only the first one's
                        // name is taken; a NULL name is DBNull, whose ToString is an empty string.
                        Globais.nomeAlunoCadastroEquip = nomeAlunoLiberado.Rows[0]["T_NOMECOMPLETO"].ToString();
                    }
                    Globais.textoLog += "\r\nNome: " + Globais.nomeAlunoCadastroEquip;

                    // Exibe a foto do aluno.
                    var form = Application.OpenForms.OfType<F_MonitorConexao>().FirstOrDefault();
                    // ProcessRequest is static, so it needs a live instance of the form to show
                    // the photo. OpenForms lists the open windows and FirstOrDefault yields null
                    // when the monitor window is closed, in which case the photo step is skipped
                    // and the request continues normally.
                    if (form != null)
                    {
                        // ExibirFoto receives the parsed numeric id rather than the text from the
                        // request, so leading zeros are already gone here: "007" arrives as 7.
                        form.ExibirFoto(idLiberado);
                    }


                    // Prepara a resposta para o cliente
                    string httpResponseEquipamento = $"HTTP/1.1 200 OK\r\n" +
                    $"Content-Type: text/plain; charset=UTF-8\r\n" +
                    $"Content-Length: 2\r\n" +
                    $"\r\nOK";

                    // Envia a resposta ao cliente
                    SendResponse(clientSocket, httpResponseEquipamento);

                    // The OK reply has already been sent at this point: the caller gets status 200
                    // with the two-byte body "OK" (hence Content-Length 2) before schedule, expiry
                    // or equipment are checked, so the HTTP status never tells whether the
                    // turnstile is released. idAluno holds the text form of the id that the
                    // schedule query below splices into its SQL and that the report row stores.
                    Globais.idAluno = idLiberado.ToString();
                    // Unlike the surrounding calls through Banco.RodaScript, this lookup opens its
                    // own connection and binds the id as a parameter; the using blocks dispose the
                    // command and the connection even when ExecuteScalar throws.
                    using (SQLiteConnection con = Banco.ConexaoBanco())
                    using (SQLiteCommand cmd = new SQLiteCommand("SELECT T_DATAVALIDADE FROM tb_funcionarios WHERE N_IDFUNCIONARIO = @id AND N_VALIDADEATIVA = 1", con))
                    {
                        cmd.Parameters.AddWithValue("@id", idLiberado);
                        // ExecuteScalar returns null when no row matches, which happens both for
                        // an unknown id and when N_VALIDADEATIVA is not 1; the fallback is
                        // DateTime.MaxValue printed as dd/MM/yyyy, a date that always passes the
                        // not-before-today test further down. A matching row whose date is NULL
                        // returns DBNull, whose ToString is empty, and the later ParseExact then
                        // throws into the outer catch. The "/" in the format stands for the
                        // current culture's date separator, the same one ParseExact expects.
                        Globais.monitorVencimento = cmd.ExecuteScalar()?.ToString() ?? DateTime.MaxValue.ToString("dd/MM/yyyy"); // Validade desativada: a data não vence
                    }

                    //Verifica horário de acesso permitido.
                    DataTable retornaHorarioAcesso = Banco.RodaScript("SELECT N_IDHORARIO FROM tb_funcionarios WHERE N_IDFUNCIONARIO = '" + Globais.idAluno + "'");
                    // Schedule rule, shared with the other handlers: horarioNoIntervalo ends true
                    // only if the user row exists, its N_IDHORARIO is not NULL and parses as int,
                    // that schedule has at least one row in tb_faixasDeHorario, and some row flags
                    // today and contains the current minute. Every other outcome explicitly sets
                    // the flag to false, so a true left over from an earlier request does not
                    // survive this block.
                    if (retornaHorarioAcesso.Rows.Count > 0)
                    {
                        if (retornaHorarioAcesso.Rows[0]["N_IDHORARIO"] != DBNull.Value)
                        {
                            // TryParse keeps values such as "abc" or "1.5" from raising an
                            // exception; they fall to the invalid branch, which denies by schedule
                            // instead of failing the whole request.
                            if (int.TryParse(retornaHorarioAcesso.Rows[0]["N_IDHORARIO"].ToString(), out int idHorario))
                            {
                                // Every row of this schedule id is loaded; each row is one time
                                // window carrying its own weekday flags, and the loop below
                                // accepts the user if any single row fits.
                                DataTable retornaHorariosPermitidos = Banco.RodaScript($"SELECT " +
                                         $"N_HORARIOINICIO, N_HORARIOFINAL, N_SEGUNDA, N_TERCA, N_QUARTA, N_QUINTA, N_SEXTA, N_SABADO, N_DOMINGO " +
                                         $"FROM tb_faixasDeHorario WHERE N_IDHORARIO = '{idHorario}'");
                                if (retornaHorariosPermitidos.Rows.Count > 0)
                                {
                                    // The current time is kept as "HH:mm" text and compared as
                                    // text with the stored start and end. Zero-padded 24-hour
                                    // strings sort like the times they stand for, so "09:30" falls
                                    // between "08:00" and "18:00"; a stored limit without the
                                    // leading zero, such as "9:30", sorts after "18:00" because
                                    // '9' comes after '1'. Stored limits must therefore use the
                                    // same HH:mm shape.
                                    string horarioAtual = DateTime.Now.ToString("HH:mm"); // Horário atual no formato HH:mm
                                    DayOfWeek diaSemanaAtual = DateTime.Now.DayOfWeek;    // Dia da semana atual usando o enum DayOfWeek

                                    // Starts false, so a schedule whose rows either do not flag
                                    // today or do not contain the current minute denies access.
                                    bool acessoPermitido = false;

                                    // Rows are tried in order and the loop stops at the first one
                                    // that fits, so several windows of one schedule act as
                                    // alternatives: with 08:00–12:00 and 14:00–18:00 both flagged
                                    // for today, 15:10 passes on the second row.
                                    foreach (DataRow horario in retornaHorariosPermitidos.Rows)
                                    {
                                        // Reset for every row, since each window has its own set
                                        // of weekday flags.
                                        bool diaPermitido = false;

                                        // Verifica se o dia atual está marcado como permitido
                                        switch (diaSemanaAtual)
                                        {
                                            // Each weekday reads its own column, and a flag counts
                                            // only when its text is exactly "1"; NULL (empty
                                            // text), "0" or any other value leaves the day
                                            // disallowed for that window.
                                            case DayOfWeek.Monday:
                                                diaPermitido = horario["N_SEGUNDA"].ToString() == "1";
                                                break;
                                            case DayOfWeek.Tuesday:
                                                diaPermitido = horario["N_TERCA"].ToString() == "1";
                                                break;
                                            case DayOfWeek.Wednesday:
                                                diaPermitido = horario["N_QUARTA"].ToString() == "1";
                                                break;
                                            case DayOfWeek.Thursday:
                                                diaPermitido = horario["N_QUINTA"].ToString() == "1";
                                                break;
                                            case DayOfWeek.Friday:
                                                diaPermitido = horario["N_SEXTA"].ToString() == "1";
                                                break;
                                            case DayOfWeek.Saturday:
                                                diaPermitido = horario["N_SABADO"].ToString() == "1";
                                                break;
                                            // The switch covers all seven DayOfWeek values, so
                                            // every day reads exactly one flag column of the
                                            // current row.
                                            case DayOfWeek.Sunday:
                                                diaPermitido = horario["N_DOMINGO"].ToString() == "1";
                                                break;
                                        }

                                        // Se o dia for permitido, verificar o intervalo de horário
                                        if (diaPermitido)
                                        {
                                            // ToString on a NULL limit gives an empty string. An
                                            // empty start sorts below every time, so the window is
                                            // open from midnight; an empty end also sorts below
                                            // every time, so no time can satisfy the upper bound
                                            // and that window never matches.
                                            string horarioInicio = horario["N_HORARIOINICIO"].ToString();
                                            string horarioFinal = horario["N_HORARIOFINAL"].ToString();

                                            // Both bounds are inclusive: for 08:00–18:00, "08:00"
                                            // and "18:00" pass while "18:01" fails. A window whose
                                            // start is later than its end, such as 22:00–06:00,
                                            // matches no time, because no string is both at least
                                            // "22:00" and at most "06:00".
                                            if (horarioAtual.CompareTo(horarioInicio) >= 0 &&
                                                horarioAtual.CompareTo(horarioFinal) <= 0)
                                            {
                                                acessoPermitido = true; // Acesso permitido
                                                // Leaves the foreach at the first fitting window;
                                                // the remaining rows are not examined.
                                                break;
                                            }
                                        }
                                    }

                                    // Only the shared flag carries the verdict out of this block;
                                    // the release step further down reads it, together with the
                                    // expiry date, to decide whether to release.
                                    if (acessoPermitido)
                                    {
                                        Globais.horarioNoIntervalo = true;
                                    }
                                    else
                                    {
                                        Globais.horarioNoIntervalo = false;
                                    }
                                }
                                else
                                {
                                    // Lógica caso não encontre horários definidos no banco de dados
                                    Globais.horarioNoIntervalo = false;
                                }
                            }
                            else
                            {
                                // Lógica caso o ID do horário no banco seja inválido
                                Globais.horarioNoIntervalo = false;
                            }
                        }
                        else
                        {
                            // Lógica caso o ID do horário no aluno esteja vazio
                            Globais.horarioNoIntervalo = false;
                        }
                    }
                    else
                    {
                        // Lógica caso o usuário não seja encontrado no banco de dados
                        Globais.horarioNoIntervalo = false;
                    }

                    // Padrão regex para capturar o valor de "time"
                    string timePatternDeviceCom = @"time=(\d+)";
                    // The pattern finds the first "time=" followed by digits anywhere in the raw
                    // text, headers and body included, and it also matches inside a longer name
                    // such as "datetime=". Without a match, timeAcesso keeps whatever value it
                    // already held.
                    Match matchTimeDeviceCom = Regex.Match(requestData, timePatternDeviceCom);

                    // long.TryParse rejects digit runs too long for a long, so those are skipped
                    // instead of throwing. FromUnixTimeSeconds still throws
                    // ArgumentOutOfRangeException for values beyond what DateTimeOffset can
                    // represent, and that ends in the outer catch.
                    if (matchTimeDeviceCom.Success && long.TryParse(matchTimeDeviceCom.Groups[1].Value, out long timeAccessDeviceCom))
                    {
                        // Converte o valor de 'time' para DateTime em UTC
                        DateTimeOffset timeAccessObjDeviceCom = DateTimeOffset.FromUnixTimeSeconds(timeAccessDeviceCom);
                        // The value is read as seconds since the Unix epoch and kept in UTC rather
                        // than local time, so it can differ by the local offset from the
                        // DateTime.Now stamps used elsewhere; time=90 produces a string ending in
                        // "00:01:30".
                        DateTime timeUtc = timeAccessObjDeviceCom.UtcDateTime;
                        // The "yyyy-MM-dd HH:mm:ss" layout is the same one the report INSERTs use
                        // for T_DATAEHORA.
                        Globais.timeAcesso = timeUtc.ToString("yyyy-MM-dd HH:mm:ss");
                    }

                    //Função p retornar o ID do equipamento cadastrado e o IP pra fazer a liberação

                    object idEquip = null; // Tipo object para armazenar o ID
                    // ipEquip holds the raw text from the database and is normalized below before
                    // it is used.
                    string ipEquip = string.Empty; // Para armazenar o IP do equipamento
                    // Receives the rebuilt dotted address; it stays empty if the equipment lookup
                    // fails or finds no row, and the release request built from it then fails
                    // inside its own try.
                    string clientIP = string.Empty; // Para armazenar o IP obtido do equipamento

                    // This inner try keeps an equipment lookup failure from aborting the request:
                    // the error message and the marker "Erro" are recorded and processing still
                    // continues to the release step.
                    try
                    {
                        // Consulta para obter o id e o IP do equipamento
                        string script = "SELECT N_IDEQUIP, N_IPEQUIPAMENTO, N_SENTIDO FROM tb_equipamento";
                        // Every equipment row is read but only Rows[0] is used, so with several
                        // equipment records the release always targets the first one the database
                        // returns.
                        DataTable resultado = Banco.RodaScript(script);

                        if (resultado.Rows.Count > 0)
                        {
                            // Captura o idEquip e o IP do resultado
                            DataRow row = resultado.Rows[0];
                            // idEquip keeps the raw cell object; a NULL cell is DBNull.Value
                            // rather than a null reference, and its text form is an empty string.
                            idEquip = row["N_IDEQUIP"]; // O tipo de retorno é 'object'
                            // N_SENTIDO is stored as text and later placed unchanged as the libera
                            // value of the release URL.
                            Globais.sentidoGiroLiberacao = row["N_SENTIDO"].ToString();
                            // The stored address may be dotted or a plain run of digits; the
                            // normalization that follows accepts both forms.
                            ipEquip = row["N_IPEQUIPAMENTO"].ToString();

                            // Garantindo que o IP tenha 12 dígitos (adiciona zero no inicio se necessário)
                            ipEquip = string.Concat(ipEquip.Split('.').Select(p => p.PadLeft(3, '0'))).PadLeft(12, '0');

                            // Separa os 12 dígitos em 4 partes e garante que cada parte tenha um valor correto
                            string[] ipParts = new string[4];
                            // The normalization splits on dots, pads each part to three digits and
                            // joins them, pads the whole to 12, then cuts four 3-digit groups
                            // whose int.Parse drops the leading zeros. Parts 7, 20, 0 and 5 become
                            // "007020000005" and come back as 7, 20, 0, 5 joined by dots; an
                            // undotted "10000005" is padded to "000010000005" and becomes 0, 10,
                            // 0, 5. Any non-digit makes int.Parse throw, which the inner catch
                            // records.
                            ipParts[0] = int.Parse(ipEquip.Substring(0, 3)).ToString();
                            ipParts[1] = int.Parse(ipEquip.Substring(3, 3)).ToString();
                            ipParts[2] = int.Parse(ipEquip.Substring(6, 3)).ToString();
                            ipParts[3] = int.Parse(ipEquip.Substring(9, 3)).ToString();

                            // Junta os dígitos com pontos
                            clientIP = string.Join(".", ipParts);

                            // The monitor text gets a timestamped block with the rebuilt address;
                            // guardaIdEquip receives the id text, which is empty when the cell was
                            // NULL.
                            Globais.guardaIPequipamentoMonitor = "\r\n[" + DateTime.Now.ToString() + "] \r\n" + "Client IP: " + clientIP;
                            Globais.guardaIdEquip = idEquip?.ToString() ?? "Nenhum";
                        }
                        else
                        {
                            // With no equipment rows the monitor text says so and guardaIdEquip
                            // becomes "Nenhum", which a granted access later writes into the
                            // N_IDEQUIP column of the report.
                            Globais.guardaIPequipamentoMonitor = "\r\n[" + DateTime.Now.ToString() + "] \r\n" + "Nenhum equipamento encontrado no banco de dados.";
                            Globais.guardaIdEquip = "Nenhum";
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception message goes to the monitor text and guardaIdEquip becomes
                        // "Erro", which is what the report row carries if access is still granted.
                        Globais.guardaIPequipamentoMonitor = "\r\n[" + DateTime.Now.ToString() + "] \r\n" + "Erro ao buscar equipamento: " + ex.Message;
                        Globais.guardaIdEquip = "Erro";
                    }

                    // Só faz a liberação se estiver dentro do horário
                    if (Globais.horarioNoIntervalo)
                    {
                        //verifica se está em dia
                        DateTime monitorVencimentoConvertido = DateTime.ParseExact(Globais.monitorVencimento, "dd/MM/yyyy", null);


                        // Release needs both the schedule flag and an expiry date not earlier than
                        // today's local date. The parsed date has no time part, so a date equal to
                        // today passes for the whole day, and the MaxValue fallback always passes.
                        // ParseExact throws on empty text or text not in dd/MM/yyyy, and the outer
                        // catch handles that.
                        if (monitorVencimentoConvertido >= DateTime.Now.Date)
                        {
                            // Only this granted path sets the verdict text; a request denied by
                            // schedule or expiry writes no report row and makes no release call.
                            Globais.tipoDeAcesso = "Liberado";
                            Globais.acaoCatraca = "";
                            Globais.liberacaoCatraca = "";
                            // The report row is written before the release POST, so it records
                            // "Liberado" even if the equipment later refuses or cannot be reached.
                            // Its timestamp is local time in yyyy-MM-dd HH:mm:ss, and its
                            // equipment column receives guardaIdEquip, which may be an id, an
                            // empty string, "Nenhum" or "Erro".
                            Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");

                            try
                            {
                                // The URL targets port 80 of the rebuilt equipment address with
                                // path liberacaoGiro and query libera set to the stored N_SENTIDO
                                // text, so a direction of 2 ends the URL with "libera=2".
                                string url = $"http://{clientIP}:80/liberacaoGiro?libera={Globais.sentidoGiroLiberacao}";

                                // A new HttpClient is created for this single POST and disposed
                                // right after it; the null content argument makes PostAsync send a
                                // request without a body.
                                using (HttpClient client = new HttpClient())
                                {
                                    // Awaiting here hands control back to whoever called this
                                    // async void method, which cannot await or observe it; the
                                    // rest of this path, including the clearing of the globals,
                                    // runs when the POST completes. Exceptions from the POST are
                                    // caught just below instead of escaping the method.
                                    HttpResponseMessage response = await client.PostAsync(url, null);

                                    // Success only prints the body to the console; nothing from
                                    // the equipment's reply changes the report row or the shared
                                    // fields.
                                    if (response.IsSuccessStatusCode)
                                    {
                                        string responseBody = await response.Content.ReadAsStringAsync();
                                        Console.WriteLine("Resposta do servidor: " + responseBody);
                                    }
                                    else
                                    {
                                        // A non-success status is only logged to the console; the
                                        // report row already written still says "Liberado".
                                        Console.WriteLine($"Erro ao liberar acesso ID. Status: {response.StatusCode}");
                                    }
                                }

                            }
                            
                            catch (Exception ex)
                            {
                                // Connection failures, timeouts and an unusable URL, such as one
                                // built from an empty address, all end here with a console
                                // message, and execution continues to the clearing below.
                                Console.WriteLine("Erro ao conectar ao servidor: " + ex.Message);
                            }

                            // Limpa as variáveis
                            Globais.idAluno = "";
                            // These resets run only on the granted path; a request denied by
                            // schedule or expiry leaves idAluno, monitorVencimento and timeAcesso
                            // holding this request's values until another handler overwrites or
                            // clears them.
                            Globais.nomeAlunoReconhecido = "";
                            Globais.monitorVencimento = "";
                            Globais.timeAcesso = "";
                            Globais.guardaIdEquip = "";
                            Globais.tipoDeAcesso = "";
                            Globais.liberacaoModelo = "";
                            Globais.sentidoGiroLiberacao = "";
                              
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Lida com possíveis erros ao converter o ID
                    Console.WriteLine("Erro ao extrair ID da requisição: " + ex.Message);

                    // Prepara uma resposta de erro
                    string errorResponse = $"HTTP/1.1 500 Internal Server Error\r\n" +
                                           $"Content-Type: text/plain; charset=UTF-8\r\n" +
                                           $"Content-Length: 5\r\n" +
                                           $"\r\nError";

                    // Envia a resposta de erro ao cliente
                    SendResponse(clientSocket, errorResponse);
                }
            }
            else if (requestData.StartsWith("POST /API/recebeAcessos"))
            {
                //Declara variaveis
                string usuarioAtivo = "";
                string regraId = "";
                // Throughout this handler 1 means allowed and 2 means blocked; starting at 2 means
                // a path that sets nothing denies.
                int acessoStatus = 2;

                // The whole handler runs inside one try: a malformed id, an unknown user, a
                // non-numeric N_SENTIDO or address part, or a failing query all end in the catch
                // below, which sends 500 "Error" instead of the JSON verdict.
                try
                {
                    //Busca o ID do usuário que solicitou a liberação.
                    int idStart = requestData.IndexOf("id=") + "id=".Length;
                    // Same parsing rule as liberaIDBIO but keyed on "id=": the first "id=" in the
                    // text starts the number and " HTTP" ends it, so "?id=42 HTTP/1.1" yields 42
                    // while "?id=42&time=5" does not convert and the request fails. IndexOf is
                    // case-sensitive, so "userId=" is not mistaken for it, but a lowercase "id="
                    // at the end of an earlier parameter name would be found first.
                    int idEnd = requestData.IndexOf(" HTTP");
                    long idLiberado = Convert.ToInt64(requestData.Substring(idStart, idEnd - idStart));
                    Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nID recebido do cliente: " + idLiberado.ToString();

                    // Exibe a foto do aluno.
                    var form = Application.OpenForms.OfType<F_MonitorConexao>().FirstOrDefault();
                    // The photo is shown before the user is looked up, so an id missing from
                    // tb_funcionarios still reaches ExibirFoto before the request fails with 500.
                    if (form != null)
                    {
                        form.ExibirFoto(idLiberado);
                    }

                    Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nID recebido do cliente: " + idLiberado.ToString();

                    // Realiza a consulta no banco de dados
                    DataTable dataTable = Banco.RodaScript("SELECT N_IDFUNCIONARIO, N_IDREGRADEACESSO, N_ATIVO, N_TIPO, N_IDREGRADEACESSO, N_CREDITOATIVO, N_CREDITODISPONIVEL, N_VALIDADEATIVA, T_DATAVALIDADE FROM tb_funcionarios WHERE N_IDFUNCIONARIO = " + idLiberado.ToString() + " ");

                    // Verifica se o resultado é válido e processa
                    if (dataTable.Rows.Count > 0)
                    {
                        // Obtém os valores específicos das colunas
                        DataRow row = dataTable.Rows[0];
                        // The row's values are kept as text: the checks below compare them with
                        // "1" or parse them, so a NULL cell becomes an empty string that fails
                        // each of those tests.
                        usuarioAtivo = row["N_ATIVO"].ToString();
                        // regraId is later spliced unquoted into the rule query, next to the
                        // equipment id.
                        regraId = row["N_IDREGRADEACESSO"].ToString();
                        Globais.guardaTipoAcesso = row["N_TIPO"].ToString();

                        // Puxa mais informações do banco pra definir se a validade do ID será considerada ou não.
                        Globais.creditoAtivo = row["N_CREDITOATIVO"].ToString();
                        // Credit and expiry settings are copied into Globais fields and read back
                        // by the credit and validity checks further down rather than kept in
                        // locals.
                        Globais.creditosDisponiveis = row["N_CREDITODISPONIVEL"].ToString();
                        Globais.validadeAtiva = row["N_VALIDADEATIVA"].ToString();
                        Globais.dataValidade = row["T_DATAVALIDADE"].ToString();


                    }
                    else
                    {
                        // An unknown id throws, so the catch replies 500 "Error" and no report row
                        // is written; the JSON verdict is sent only for users that exist.
                        throw new Exception("Usuário não encontrado."); // Lança exceção caso o usuário não exista
                    }

                    // --- Verificar Horário de Acesso ---
                    bool acessoHorarioPermitido = false;
                    // liberacaoEvent is the value sent as "liberacao" in the JSON: 1 for released,
                    // 2 for blocked. It is always set to one of those before the reply is built,
                    // so the initial 0 is never sent.
                    int liberacaoEvent = 0; // Inicialmente, bloqueado

                    // Consulta o horário permitido no banco de dados
                    DataTable retornaHorarioAcessoRecebeAcessos = Banco.RodaScript($"SELECT N_IDHORARIO FROM tb_funcionarios WHERE N_IDFUNCIONARIO = '{idLiberado}'");
                    // Same schedule rule as the other handlers, written without else branches: the
                    // local flag starts false, only a fitting window sets it, and the result is
                    // copied into the global flag once after the checks.
                    if (retornaHorarioAcessoRecebeAcessos.Rows.Count > 0)
                    {
                        if (retornaHorarioAcessoRecebeAcessos.Rows[0]["N_IDHORARIO"] != DBNull.Value)
                        {
                            if (int.TryParse(retornaHorarioAcessoRecebeAcessos.Rows[0]["N_IDHORARIO"].ToString(), out int idHorario))
                            {
                                // All windows of the user's schedule are loaded and tried one
                                // after another until one fits today and the current minute.
                                DataTable retornaHorariosPermitidos = Banco.RodaScript($"SELECT " +
                                    $"N_HORARIOINICIO, N_HORARIOFINAL, N_SEGUNDA, N_TERCA, N_QUARTA, N_QUINTA, N_SEXTA, N_SABADO, N_DOMINGO " +
                                    $"FROM tb_faixasDeHorario WHERE N_IDHORARIO = '{idHorario}'");
                                if (retornaHorariosPermitidos.Rows.Count > 0)
                                {
                                    string horarioAtual = DateTime.Now.ToString("HH:mm"); // Horário atual no formato HH:mm
                                    DayOfWeek diaSemanaAtual = DateTime.Now.DayOfWeek;    // Dia da semana atual usando o enum DayOfWeek

                                    // Rows are tried in database order, and the first fitting one
                                    // ends the loop.
                                    foreach (DataRow horario in retornaHorariosPermitidos.Rows)
                                    {
                                        bool diaPermitido = false;

                                        // Verifica se o dia atual está marcado como permitido
                                        switch (diaSemanaAtual)
                                        {
                                            case DayOfWeek.Monday:
                                                // A weekday flag counts only when its text is
                                                // exactly "1".
                                                diaPermitido = horario["N_SEGUNDA"].ToString() == "1";
                                                break;
                                            case DayOfWeek.Tuesday:
                                                diaPermitido = horario["N_TERCA"].ToString() == "1";
                                                break;
                                            case DayOfWeek.Wednesday:
                                                diaPermitido = horario["N_QUARTA"].ToString() == "1";
                                                break;
                                            case DayOfWeek.Thursday:
                                                diaPermitido = horario["N_QUINTA"].ToString() == "1";
                                                break;
                                            case DayOfWeek.Friday:
                                                diaPermitido = horario["N_SEXTA"].ToString() == "1";
                                                break;
                                            case DayOfWeek.Saturday:
                                                diaPermitido = horario["N_SABADO"].ToString() == "1";
                                                break;
                                            case DayOfWeek.Sunday:
                                                diaPermitido = horario["N_DOMINGO"].ToString() == "1";
                                                break;
                                        }

                                        // Se o dia for permitido, verificar o intervalo de horário
                                        if (diaPermitido)
                                        {
                                            string horarioInicio = horario["N_HORARIOINICIO"].ToString();
                                            string horarioFinal = horario["N_HORARIOFINAL"].ToString();

                                            // Inclusive comparison on HH:mm text: for a window
                                            // 12:00–13:00, 12:00 and 13:00 pass and 11:59 fails.
                                            if (horarioAtual.CompareTo(horarioInicio) >= 0 &&
                                                horarioAtual.CompareTo(horarioFinal) <= 0)
                                            {
                                                acessoHorarioPermitido = true; // Acesso permitido
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Assigning after the checks means this request always overwrites the global
                    // flag, with false whenever any lookup step found nothing.
                    Globais.horarioNoIntervalo = acessoHorarioPermitido;

                    // Padrão regex para capturar o valor de "time"
                    string timePatternDeviceCom = @"time=(\d+)";
                    // The device time is parsed into timeAcesso, but this handler's report row
                    // stamps DateTime.Now instead; timeAcesso is only cleared at the end.
                    Match matchTimeDeviceCom = Regex.Match(requestData, timePatternDeviceCom);

                    if (matchTimeDeviceCom.Success && long.TryParse(matchTimeDeviceCom.Groups[1].Value, out long timeAccessDeviceCom))
                    {
                        // Converte o valor de 'time' para DateTime em UTC
                        DateTimeOffset timeAccessObjDeviceCom = DateTimeOffset.FromUnixTimeSeconds(timeAccessDeviceCom);
                        DateTime timeUtc = timeAccessObjDeviceCom.UtcDateTime;
                        Globais.timeAcesso = timeUtc.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    //-------------------------------------------------------------------------------------------------------------


                    //Função p retornar o ID do equipamento cadastrado e o IP pra fazer comparação:
                    string idEquip = "";                       // Para armazenar o ID
                    // ipEquip keeps the stored text until it is normalized below.
                    string ipEquip = string.Empty; // Para armazenar o IP do equipamento
                    // Here the rebuilt address only feeds the monitor text; no request is sent to
                    // the equipment.
                    string clientIPv2 = string.Empty; // Para armazenar o IP montado
                    // Stays 0 when tb_equipamento has no row, and that 0 is what the JSON reply
                    // then carries as sentidoGiro.
                    int sentidoGiro = 0;

                    // Realiza a consulta no banco de dados
                    DataTable resultado2 = Banco.RodaScript("SELECT N_IDEQUIP, N_IPEQUIPAMENTO, N_SENTIDO FROM tb_equipamento");
                    // Only the first equipment row is used, both for the direction and for the
                    // rule check below.
                    if (resultado2.Rows.Count > 0)
                    {
                        // Captura o idEquip e o IP do resultado
                        DataRow row = resultado2.Rows[0];
                        // int.Parse throws on a NULL or non-numeric N_SENTIDO, and with no inner
                        // try in this handler the request then ends with the 500 reply.
                        sentidoGiro = int.Parse(row["N_SENTIDO"].ToString());
                        ipEquip = row["N_IPEQUIPAMENTO"].ToString();
                        // idEquip is the equipment id that the rule query below pairs with the
                        // user's rule id.
                        idEquip = row["N_IDEQUIP"].ToString();

                        // Garante que o IP tem 12 dígitos (adiciona zero no início se necessário)
                        ipEquip = string.Concat(ipEquip.Split('.').Select(p => p.PadLeft(3, '0'))).PadLeft(12, '0');

                        // Separa os 12 dígitos em 4 partes e garante que cada parte tenha um valor correto
                        string[] ipParts = new string[4];
                        // Same normalization as in liberaIDBIO: parts padded to three digits, the
                        // whole padded to 12, then four groups parsed back to numbers; a non-digit
                        // character throws and the request ends with 500.
                        ipParts[0] = int.Parse(ipEquip.Substring(0, 3)).ToString();
                        ipParts[1] = int.Parse(ipEquip.Substring(3, 3)).ToString();
                        ipParts[2] = int.Parse(ipEquip.Substring(6, 3)).ToString();
                        ipParts[3] = int.Parse(ipEquip.Substring(9, 3)).ToString();

                        // Junta os dígitos com pontos e monta o IP
                        clientIPv2 = string.Join(".", ipParts);

                        // Define os valores armazenados nas variáveis globais
                        Globais.guardaIPequipamentoMonitor = "\r\n" + "Client IP: " + clientIPv2;
                    }
                    //-------------------------------------------------------------------------------------------------------------

                    // Verificar se o acesso é permitido
                    if (usuarioAtivo == "1")
                    {
                        // Acesso liberado se N_ATIVO for 1
                        acessoStatus = 1;
                    }
                    else
                    {
                        // Acesso bloqueado se N_ATIVO for diferente de 1
                        acessoStatus = 2;
                    }

                    // Verificar EquipamentosRegras
                    string consultEquipRegra = $"SELECT N_IDEQUIPAMENTO FROM tb_equipamentosRegras WHERE N_IDREGRA = {regraId} AND N_IDEQUIPAMENTO = {idEquip} ";

                    // Looks for a link between the user's access rule and the first equipment,
                    // with both ids spliced unquoted. resultRegra is kept because its row count is
                    // tested again in the combined decision below.
                    DataTable resultRegra = Banco.RodaScript(consultEquipRegra);
                    if (resultRegra.Rows.Count > 0)
                    {
                        acessoStatus = 1;
                    }
                    else
                    {
                        acessoStatus = 2;
                    }

                    //GERAR CRÉDITO OFF

                    acessoStatus = 2;
                    //-------------------------------------------------------------------------------------------------------------

                    //Verificar créditos disponíveis - VERIFICADO 

                    bool creditoPermitido = false;

                    // Credits matter only when N_CREDITOATIVO is "1"; then a count of zero, a
                    // negative number or text that is not an integer denies. This handler only
                    // reads the count and has no UPDATE, so a successful recebeAcessos does not
                    // consume a credit.
                    if (Globais.creditoAtivo == "1") // Verifica se o crédito está habilitado
                    {
                        // TryParse accepts "3" and rejects the empty text produced by a NULL
                        // count, which then denies.
                        if (int.TryParse(Globais.creditosDisponiveis, out int creditosDisponiveis))
                        {
                            // Only a strictly positive count passes; 0 blocks.
                            if (creditosDisponiveis > 0)
                            {
                                // Créditos restantes, acesso permitido
                                creditoPermitido = true;
                            }
                            else
                            {
                                // Créditos zerados, acesso bloqueado
                                acessoStatus = 2;
                            }
                        }
                        else
                        {
                            // Trata valores inválidos de créditos disponíveis
                            acessoStatus = 2;
                        }
                    }
                    else
                    {
                        // Crédito desativado, o registro vale para qualquer liberação
                        creditoPermitido = true;
                    }
                    // -------------------------------------------------------------------------------------------------------------

                    // Verificar a validade do registro 

                    bool validadePermitida = false;

                    // DateTime.TryParse reads the stored text with the current culture, so
                    // T_DATAVALIDADE must be in a form that culture understands; unreadable text
                    // denies.
                    if (Globais.validadeAtiva == "1") // Verifica se a validade está habilitada
                    {
                        if (DateTime.TryParse(Globais.dataValidade, out DateTime dataValidade))
                        {
                            // The comparison is against today's local date at midnight, so a
                            // validity ending today still passes, and a stored date that carries a
                            // time later than midnight today passes as well.
                            if (dataValidade >= DateTime.Now.Date) // Verifica se a data de validade está no futuro ou hoje
                            {
                                validadePermitida = true; // Registro válido até a data de validade
                            }
                            else
                            {
                                // Data de validade expirada, acesso bloqueado
                                acessoStatus = 2;
                            }
                        }
                        else
                        {
                            // Trata erros de conversão da data de validade
                            acessoStatus = 2;
                        }
                    }
                    else
                    {
                        // Validade desativada, o registro vale para qualquer liberação
                        validadePermitida = true;
                    }
                    //-------------------------------------------------------------------------------------------------------------
                    if (creditoPermitido & validadePermitida & usuarioAtivo == "1" & resultRegra.Rows.Count > 0)
                    {
                        // The combined test is the only step that sets acessoStatus to 1 here: the
                        // user must be active, the rule must include the equipment, and credit and
                        // validity must both pass; otherwise acessoStatus holds 2 from the steps
                        // above. The & operator evaluates all four operands, which have no side
                        // effects, so the result equals that of &&.
                        acessoStatus = 1;
                    }
                    //Verifica se o usuario está no horário permitido

                    //Verificar se acesso status está liberado pra enviar os IDs

                    if (Globais.horarioNoIntervalo)
                    {
                        // The schedule is applied last and overrides everything: outside every
                        // window the verdict is 2 even for an otherwise valid user; inside one,
                        // the verdict follows acessoStatus. For example, an active user with valid
                        // rule, credit and date whose schedule flags only weekdays gets liberacao
                        // 2 and "Bloqueado" on a Sunday.
                        if (acessoStatus == 1)
                        {
                            liberacaoEvent = 1; // Liberado
                            Globais.tipoDeAcesso = "Liberado";
                        }
                        else
                        {
                            liberacaoEvent = 2; // Bloqueado
                            Globais.tipoDeAcesso = "Bloqueado";
                        }
                    }
                    else
                    {
                        liberacaoEvent = 2; // Bloqueado
                        Globais.tipoDeAcesso = "Bloqueado";
                    }
                    //-------------------------------------------------------------------------------------------------------------

                    //Busca o nome do aluno para exibir na Monitor de conexão
                    DataTable nomeAlunoValidado = Banco.RodaScript($"SELECT T_NOMECOMPLETO FROM tb_funcionarios WHERE N_IDFUNCIONARIO = '{idLiberado}'");
                    // The user is known to exist at this point, so this lookup normally returns
                    // the name; it only feeds the log text.
                    if (nomeAlunoValidado.Rows.Count > 0)
                    {
                        Globais.nomeAlunoCadastroEquip = nomeAlunoValidado.Rows[0]["T_NOMECOMPLETO"].ToString();
                    }
                    // The log block now reads: timestamp, received ID, name and, on the next line,
                    // the situation.
                    Globais.textoLog += "\r\nNome: " + Globais.nomeAlunoCadastroEquip;
                    // The JSON built next is written by hand: liberacao 1 with sentidoGiro 3 gives
                    // {"liberacao": 1, "sentidoGiro": 3}, 34 characters, and Content-Length uses
                    // that character count, which equals the byte count because the text is ASCII.
                    Globais.textoLog += "\r\nSituação: " + Globais.tipoDeAcesso + "\r\n";
                    //-------------------------------------------------------------------------------------------------------------

                    // Criar o JSON do resultado
                    string resultadoJson = $"{{\"liberacao\": {liberacaoEvent}, \"sentidoGiro\": {sentidoGiro}}}";

                    // Criar a resposta HTTP
                    string httpResponse = $"HTTP/1.1 200 OK\r\n" +
                                          $"Content-Type: application/json; charset=UTF-8\r\n" +
                                          $"Content-Length: {resultadoJson.Length}\r\n" +
                                          $"\r\n{resultadoJson}";

                    // Enviar a resposta
                    SendResponse(clientSocket, httpResponse);
                    //-------------------------------------------------------------------------------------------------------------

                    //Gerar registro de acesso, Insere o registro de acesso 

                    Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{idLiberado}', '{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}', '{idEquip}', '{Globais.tipoDeAcesso}')");


                    // Limpar variáveis
                    Globais.idAluno = "";
                    // The reply and the report row are already done, so clearing here only resets
                    // shared fields; fields set in this handler but not listed, such as
                    // creditoAtivo, validadeAtiva, dataValidade, guardaTipoAcesso and
                    // horarioNoIntervalo, keep this request's values until another lookup
                    // overwrites them.
                    Globais.nomeAlunoReconhecido = "";
                    Globais.monitorVencimento = "";
                    Globais.timeAcesso = "";
                    Globais.guardaIdEquip = "";
                    Globais.tipoDeAcesso = "";
                    Globais.liberacaoModelo = "";
                    Globais.sentidoGiroLiberacao = "";

                }
                catch (Exception ex)
                {
                    // Lida com possíveis erros ao converter o ID
                    Console.WriteLine("Erro ao extrair ID da requisição: " + ex.Message);

                    // Prepara uma resposta de erro
                    string errorResponse = $"HTTP/1.1 500 Internal Server Error\r\n" +
                                           $"Content-Type: text/plain; charset=UTF-8\r\n" +
                                           $"Content-Length: 5\r\n" +
                                           $"\r\nError";

                    // Envia a resposta de erro ao cliente
                    SendResponse(clientSocket, errorResponse);
                }
            }
            else if (requestData.StartsWith("POST /API/recebeSenha"))
            {
                // Processa a API - Liberar acesso por senha
                string usuarioAtivo = "";
                string regraId = "";
                // Same 1 allowed / 2 blocked convention as recebeAcessos, starting blocked.
                int acessoStatus = 2; // Status de acesso

                // The try covers parameter parsing, the password match and every lookup; any
                // exception produces the 500 reply and leaves no report row.
                try
                {
                    // Extrai o ID e a senha da requisição
                    string requestPath = requestData.Split(' ')[1];
                    // Parsing is positional: Split(' ')[1] takes the request target, so "POST
                    // /API/recebeSenha?id=42&senha=1234 HTTP/1.1" gives
                    // "/API/recebeSenha?id=42&senha=1234", and Split('?')[1] then gives
                    // "id=42&senha=1234", split on '&' into two items. A target without '?' makes
                    // the [1] index throw, which the catch answers with 500.
                    string[] queryParams = requestPath.Split('?')[1].Split('&');
                    // Both stay null when their parameter is missing, which the check after the
                    // loop turns into an exception.
                    string idParam = null;
                    string senhaParam = null;

                    // Each item is split on '='; only id and senha are kept, and a repeated key
                    // keeps its last value. An item without '=' has no keyValue[1] and throws; a
                    // value containing '=' is cut at the first one, so "senha=a=b" yields "a".
                    // Values are not URL-decoded, so "%40" stays three characters.
                    foreach (string param in queryParams)
                    {
                        string[] keyValue = param.Split('=');
                        // Keys are compared case-sensitively, so "ID=42" is ignored and leads to
                        // the missing-parameter error.
                        if (keyValue[0] == "id")
                        {
                            idParam = keyValue[1];
                        }
                        else if (keyValue[0] == "senha")
                        {
                            senhaParam = keyValue[1];
                        }
                    }

                    // Verifica se os valores foram fornecidos
                    if (string.IsNullOrEmpty(idParam) || string.IsNullOrEmpty(senhaParam))
                    {
                        // A missing or empty id or password is treated like any other failure and
                        // answered with 500 "Error".
                        throw new Exception("Parâmetros id ou senha não encontrados na URL.");
                    }

                    // Converte o ID para inteiro
                    long idLiberado = Convert.ToInt64(idParam);
                    // As in the other handlers, this assignment starts a new log block.
                    Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nID recebido do cliente: " + idLiberado.ToString();
                    // Only the arrival of a password is logged, never its value.
                    Globais.textoLog += "\r\nSenha recebida do cliente.";

                    // Consulta o banco de dados
                    DataTable dataTable = Banco.RodaScript("SELECT N_IDFUNCIONARIO, N_IDREGRADEACESSO, N_ATIVO, N_TIPO, N_IDREGRADEACESSO, N_SENHADEACESSO, N_CREDITOATIVO, N_CREDITODISPONIVEL, N_VALIDADEATIVA, T_DATAVALIDADE FROM tb_funcionarios WHERE N_IDFUNCIONARIO = " + idLiberado.ToString() + " ");

                    // Unlike the other user lookups, this query also reads N_SENHADEACESSO, so the
                    // password is checked against the same row that supplies the rule and credit
                    // data.
                    if (dataTable.Rows.Count > 0)
                    {
                        // Obtém os valores específicos das colunas
                        DataRow row = dataTable.Rows[0];
                        // The stored password is compared as text with plain string equality,
                        // which is case-sensitive; if the column holds a number, its ToString
                        // drops leading zeros, so a stored 0123 reads "123" and a request sending
                        // "0123" fails.
                        string senhaBanco = row["N_SENHADEACESSO"].ToString(); // Senha do banco
                        usuarioAtivo = row["N_ATIVO"].ToString(); // Status ativo
                        regraId = row["N_IDREGRADEACESSO"].ToString(); // ID da regra
                        Globais.guardaTipoAcesso = row["N_TIPO"].ToString();

                        // Verifica se a senha corresponde
                        if (senhaParam != senhaBanco)
                        {
                            // A wrong password throws before schedule, credits or rules are
                            // examined, so it gets the same 500 reply as an unknown user and no
                            // report row.
                            throw new Exception("Senha inválida."); // Lança exceção se a senha não corresponder
                        }

                        // Puxa mais informações do banco pra definir se a validade do ID será considerada ou não.
                        Globais.creditoAtivo = row["N_CREDITOATIVO"].ToString();
                        // These settings are copied only after the password matched, so a failed
                        // attempt leaves the previous request's values in these fields.
                        Globais.creditosDisponiveis = row["N_CREDITODISPONIVEL"].ToString();
                        Globais.validadeAtiva = row["N_VALIDADEATIVA"].ToString();
                        Globais.dataValidade = row["T_DATAVALIDADE"].ToString();
                    }
                    else
                    {
                        throw new Exception("Usuário não encontrado."); // Lança exceção se o usuário não existir
                    }

                    // --- Verificar Horário de Acesso ---
                    bool acessoHorarioPermitido = false;
                    // Same meaning as in recebeAcessos: 1 released, 2 blocked, always set before
                    // the reply.
                    int liberacaoEvent = 0; // Inicialmente, bloqueado

                    // Consulta o horário permitido no banco de dados
                    DataTable retornaHorarioAcessoRecebeAcessos = Banco.RodaScript($"SELECT N_IDHORARIO FROM tb_funcionarios WHERE N_IDFUNCIONARIO = '{idLiberado}'");
                    // Same schedule rule as the other handlers, with no explicit else branches;
                    // only a fitting window sets the local flag.
                    if (retornaHorarioAcessoRecebeAcessos.Rows.Count > 0)
                    {
                        if (retornaHorarioAcessoRecebeAcessos.Rows[0]["N_IDHORARIO"] != DBNull.Value)
                        {
                            if (int.TryParse(retornaHorarioAcessoRecebeAcessos.Rows[0]["N_IDHORARIO"].ToString(), out int idHorario))
                            {
                                DataTable retornaHorariosPermitidos = Banco.RodaScript($"SELECT " +
                                    $"N_HORARIOINICIO, N_HORARIOFINAL, N_SEGUNDA, N_TERCA, N_QUARTA, N_QUINTA, N_SEXTA, N_SABADO, N_DOMINGO " +
                                    $"FROM tb_faixasDeHorario WHERE N_IDHORARIO = '{idHorario}'");
                                if (retornaHorariosPermitidos.Rows.Count > 0)
                                {
                                    string horarioAtual = DateTime.Now.ToString("HH:mm"); // Horário atual no formato HH:mm
                                    DayOfWeek diaSemanaAtual = DateTime.Now.DayOfWeek;    // Dia da semana atual usando o enum DayOfWeek

                                    // Windows are tried in order until one matches today and the
                                    // current minute.
                                    foreach (DataRow horario in retornaHorariosPermitidos.Rows)
                                    {
                                        bool diaPermitido = false;

                                        // Verifica se o dia atual está marcado como permitido
                                        switch (diaSemanaAtual)
                                        {
                                            case DayOfWeek.Monday:
                                                diaPermitido = horario["N_SEGUNDA"].ToString() == "1";
                                                break;
                                            case DayOfWeek.Tuesday:
                                                diaPermitido = horario["N_TERCA"].ToString() == "1";
                                                break;
                                            case DayOfWeek.Wednesday:
                                                diaPermitido = horario["N_QUARTA"].ToString() == "1";
                                                break;
                                            case DayOfWeek.Thursday:
                                                diaPermitido = horario["N_QUINTA"].ToString() == "1";
                                                break;
                                            case DayOfWeek.Friday:
                                                diaPermitido = horario["N_SEXTA"].ToString() == "1";
                                                break;
                                            case DayOfWeek.Saturday:
                                                diaPermitido = horario["N_SABADO"].ToString() == "1";
                                                break;
                                            case DayOfWeek.Sunday:
                                                diaPermitido = horario["N_DOMINGO"].ToString() == "1";
                                                break;
                                        }

                                        // Se o dia for permitido, verificar o intervalo de horário
                                        if (diaPermitido)
                                        {
                                            string horarioInicio = horario["N_HORARIOINICIO"].ToString();
                                            string horarioFinal = horario["N_HORARIOFINAL"].ToString();

                                            // Inclusive on both ends: a window 07:00–07:30 accepts
                                            // 07:30 but not 07:31.
                                            if (horarioAtual.CompareTo(horarioInicio) >= 0 &&
                                                horarioAtual.CompareTo(horarioFinal) <= 0)
                                            {
                                                acessoHorarioPermitido = true; // Acesso permitido
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // This request always overwrites the global flag, with false when any lookup
                    // step found nothing.
                    Globais.horarioNoIntervalo = acessoHorarioPermitido;

                    // Padrão regex para capturar o valor de "time"
                    string timePatternDeviceCom = @"time=(\d+)";
                    // The parsed device time is stored, but the report row of this handler uses
                    // DateTime.Now.
                    Match matchTimeDeviceCom = Regex.Match(requestData, timePatternDeviceCom);

                    if (matchTimeDeviceCom.Success && long.TryParse(matchTimeDeviceCom.Groups[1].Value, out long timeAccessDeviceCom))
                    {
                        // Converte o valor de 'time' para DateTime em UTC
                        DateTimeOffset timeAccessObjDeviceCom = DateTimeOffset.FromUnixTimeSeconds(timeAccessDeviceCom);
                        DateTime timeUtc = timeAccessObjDeviceCom.UtcDateTime;
                        Globais.timeAcesso = timeUtc.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    // -------------------------------------------------------------------------------------------------------------

                    // Função para retornar o ID do equipamento e o IP para comparação
                    string idEquip = ""; // Para armazenar o ID
                    string ipEquip = string.Empty; // Para armazenar o IP do equipamento
                    string clientIPv2 = string.Empty; // Para armazenar o IP montado
                    // Stays 0, and is sent as sentidoGiro, when tb_equipamento has no rows.
                    int sentidoGiro = 0;

                    // Realiza a consulta no banco de dados
                    DataTable resultado2 = Banco.RodaScript("SELECT N_IDEQUIP, N_IPEQUIPAMENTO, N_SENTIDO FROM tb_equipamento");
                    // Only the first equipment row is used, for the reply's direction and for the
                    // rule check.
                    if (resultado2.Rows.Count > 0)
                    {
                        // Captura o idEquip e o IP do resultado
                        DataRow row = resultado2.Rows[0];
                        // int.Parse throws on a NULL or non-numeric N_SENTIDO, ending the request
                        // with 500.
                        sentidoGiro = int.Parse(row["N_SENTIDO"].ToString());
                        ipEquip = row["N_IPEQUIPAMENTO"].ToString();
                        idEquip = row["N_IDEQUIP"].ToString();

                        // Garante que o IP tem 12 dígitos (adiciona zero no início se necessário)
                        ipEquip = string.Concat(ipEquip.Split('.').Select(p => p.PadLeft(3, '0'))).PadLeft(12, '0');

                        // Separa os 12 dígitos em 4 partes e garante que cada parte tenha um valor correto
                        string[] ipParts = new string[4];
                        // Same address normalization as the other handlers; a non-digit part
                        // throws and the catch replies 500.
                        ipParts[0] = int.Parse(ipEquip.Substring(0, 3)).ToString();
                        ipParts[1] = int.Parse(ipEquip.Substring(3, 3)).ToString();
                        ipParts[2] = int.Parse(ipEquip.Substring(6, 3)).ToString();
                        ipParts[3] = int.Parse(ipEquip.Substring(9, 3)).ToString();

                        // Junta os dígitos com pontos e monta o IP
                        clientIPv2 = string.Join(".", ipParts);

                        // Define os valores armazenados nas variáveis globais
                        Globais.guardaIPequipamentoMonitor = "\r\n" + "Client IP: " + clientIPv2;
                    }
                    // -------------------------------------------------------------------------------------------------------------

                    // Verificar se o acesso é permitido
                    if (usuarioAtivo == "1")
                    {
                        acessoStatus = 1; // Liberado
                    }
                    else
                    {
                        acessoStatus = 2; // Bloqueado
                    }

                    // Verificar EquipamentosRegras
                    string consultEquipRegra = $"SELECT N_IDEQUIPAMENTO FROM tb_equipamentosRegras WHERE N_IDREGRA = {regraId} AND N_IDEQUIPAMENTO = {idEquip} ";
                    // Looks for the link between the user's rule and the first equipment;
                    // resultRegra's row count is tested again in the final combined decision.
                    DataTable resultRegra = Banco.RodaScript(consultEquipRegra);
                    if (resultRegra.Rows.Count > 0)
                    {
                        acessoStatus = 1;
                    }
                    else
                    {
                        acessoStatus = 2;
                    }

                    //GERAR CRÉDITO OFF

                    acessoStatus = 2;
                    // -------------------------------------------------------------------------------------------------------------

                    // Verificar créditos disponíveis
                    bool creditoPermitido = false; // Garantindo que será false no início.

                    // Credits are checked only when N_CREDITOATIVO is "1"; the log gets a line
                    // either way, so the monitor shows whether credit decided the outcome.
                    if (Globais.creditoAtivo == "1") // Verifica se o crédito está habilitado
                    {
                        // Parse and positivity are combined: "0", a negative value and the empty
                        // text from NULL all fall to the blocking branch.
                        if (int.TryParse(Globais.creditosDisponiveis, out int creditosDisponiveis) && creditosDisponiveis > 0)
                        {
                            // The credit is only checked here; the decrement happens later and
                            // only if access is actually granted within the schedule.
                            creditoPermitido = true; // Créditos restantes, acesso permitido; o crédito é descontado na liberação
                        }
                        else
                        {
                            acessoStatus = 2; // Créditos zerados ou inválidos, acesso bloqueado
                            Globais.textoLog += "\r\nSem créditos disponíveis.";
                        }
                    }
                    else
                    {
                        // Crédito desativado, permite o acesso por padrão
                        creditoPermitido = true;
                        Globais.textoLog += "\r\nCrédito desativado, liberação permitida.";
                    }

                    // -------------------------------------------------------------------------------------------------------------

                    // Verificar a validade do registro
                    bool validadePermitida = false; // Garantindo que será false no início.

                    // Expiry is enforced only when N_VALIDADEATIVA is "1"; the stored text is
                    // parsed with the current culture.
                    if (Globais.validadeAtiva == "1") // Verifica se a validade está habilitada
                    {
                        if (DateTime.TryParse(Globais.dataValidade, out DateTime dataValidade))
                        {
                            // Compared with today's local date, so a validity ending today still
                            // passes.
                            if (dataValidade >= DateTime.Now.Date) // Verifica se a data de validade está no futuro ou hoje
                            {
                                validadePermitida = true; // Registro válido até a data de validade
                                // The log prints the date as dd/MM/yyyy whatever form it was
                                // stored in.
                                Globais.textoLog += $"\r\nValidade ativa até: {dataValidade:dd/MM/yyyy}";
                            }
                            else
                            {
                                acessoStatus = 2; // Data de validade expirada, acesso bloqueado
                                Globais.textoLog += "\r\nValidade expirada.";
                            }
                        }
                        else
                        {
                            acessoStatus = 2; // Erro na data de validade
                            Globais.textoLog += "\r\nErro ao converter a data de validade.";
                        }
                    }
                    else
                    {
                        // Validade desativada, o registro vale para qualquer liberação
                        validadePermitida = true;
                        // With validity disabled, any stored date is ignored.
                        Globais.textoLog += "\r\nValidade desativada, considerada liberada.";
                    }

                    // Finalização da validação
                    if (creditoPermitido && validadePermitida && usuarioAtivo == "1" && resultRegra.Rows.Count > 0)
                    {
                        // The only step that sets acessoStatus to 1: credit, validity, active user
                        // and rule link must all hold, and && stops at the first false one.
                        acessoStatus = 1;
                    }

                    //-------------------------------------------------------------------------------------------------------------

                    //Verifica se o usuario está no horário permitido
                    if (Globais.horarioNoIntervalo)
                    {
                        // Inside a window the verdict follows acessoStatus; outside every window
                        // the answer is blocked regardless.
                        if (acessoStatus == 1)
                        {
                            liberacaoEvent = 1; // Liberado
                            Globais.tipoDeAcesso = "Liberado";
                            // A credit is spent only when the verdict is release, within the
                            // schedule, and credits are enabled; the decrement and the re-read
                            // both happen before the JSON reply is built and sent.
                            if (Globais.creditoAtivo == "1")
                            {
                                // Desconta um crédito
                                Banco.RodaScript($"UPDATE tb_funcionarios SET N_CREDITODISPONIVEL = N_CREDITODISPONIVEL - 1 WHERE N_IDFUNCIONARIO = '{idLiberado}' AND N_CREDITODISPONIVEL > 0");

                                // Atualiza a variável com o valor do crédito atualizado
                                DataTable creditoAtualizado = Banco.RodaScript($"SELECT N_CREDITODISPONIVEL FROM tb_funcionarios WHERE N_IDFUNCIONARIO = {idLiberado}");
                                // The UPDATE's N_CREDITODISPONIVEL > 0 guard keeps the count from
                                // dropping below zero even if it changed since it was read: 3
                                // becomes 2, while 0 stays 0. The value read back afterwards only
                                // feeds the log, and Convert.ToInt32 throws on a NULL cell,
                                // sending the request to the 500 catch.
                                if (creditoAtualizado.Rows.Count > 0)
                                {
                                    int creditosRestantes = Convert.ToInt32(creditoAtualizado.Rows[0]["N_CREDITODISPONIVEL"]);
                                    Globais.textoLog += $"\r\nCréditos disponíveis após liberação: {creditosRestantes}";
                                }
                                else
                                {
                                    Globais.textoLog += "\r\nErro ao consultar créditos atualizados.";
                                }
                            }
                        }
                        else
                        {
                            // Inside a window but with acessoStatus 2: blocked, and no credit is
                            // spent.
                            liberacaoEvent = 2; // Bloqueado
                            Globais.tipoDeAcesso = "Bloqueado";
                        }
                    }
                    else
                    {
                        // Outside every window: blocked, and no credit is spent.
                        liberacaoEvent = 2; // Bloqueado
                        Globais.tipoDeAcesso = "Bloqueado";
                    }
                    //-------------------------------------------------------------------------------------------------------------

                    //Busca o nome do aluno para exibir na Monitor de conexão
                    DataTable nomeAlunoValidado = Banco.RodaScript($"SELECT T_NOMECOMPLETO FROM tb_funcionarios WHERE N_IDFUNCIONARIO = '{idLiberado}'");
                    // The name lookup runs after the decision and only feeds the log text.
                    if (nomeAlunoValidado.Rows.Count > 0)
                    {
                        Globais.nomeAlunoCadastroEquip = nomeAlunoValidado.Rows[0]["T_NOMECOMPLETO"].ToString();
                    }
                    Globais.textoLog += "\r\nNome: " + Globais.nomeAlunoCadastroEquip;
                    // Closes the log block with the situation line and a line break.
                    Globais.textoLog += "\r\nSituação: " + Globais.tipoDeAcesso + "\r\n";
                    //-------------------------------------------------------------------------------------------------------------

                    // Criar o JSON do resultado
                    string resultadoJson = $"{{\"liberacao\": {liberacaoEvent}, \"sentidoGiro\": {sentidoGiro}}}";

                    // Criar a resposta HTTP
                    string httpResponse = $"HTTP/1.1 200 OK\r\n" +
                                          $"Content-Type: application/json; charset=UTF-8\r\n" +
                                          $"Content-Length: {resultadoJson.Length}\r\n" +
                                          $"\r\n{resultadoJson}";

                    // Enviar a resposta
                    SendResponse(clientSocket, httpResponse);

                    //-------------------------------------------------------------------------------------------------------------

                    // Insere o registro de acesso no banco de dados
                    Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{idLiberado}', '{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}', '{idEquip}', '{Globais.tipoDeAcesso}')");

                    // Limpar variáveis
                    Globais.idAluno = "";
                    // The reply and the report row are complete; this only resets shared fields,
                    // and fields not listed keep this request's values.
                    Globais.nomeAlunoReconhecido = "";
                    Globais.monitorVencimento = "";
                    Globais.timeAcesso = "";
                    Globais.guardaIdEquip = "";
                    Globais.tipoDeAcesso = "";
                    Globais.liberacaoModelo = "";
                    Globais.sentidoGiroLiberacao = "";
                }
                catch (Exception ex)
                {
                    // Lida com possíveis erros ao extrair ou validar os parâmetros
                    Console.WriteLine("Erro ao extrair ID e senha da requisição: " + ex.Message);

                    // Prepara uma resposta de erro
                    string errorResponse = $"HTTP/1.1 500 Internal Server Error\r\n" +
                                           $"Content-Type: text/plain; charset=UTF-8\r\n" +
                                           $"Content-Length: 5\r\n" +
                                           $"\r\nError";

                    // Envia a resposta de erro ao cliente
                    SendResponse(clientSocket, errorResponse);
                }
            }
            else if (requestData.StartsWith("POST /API/new_user_identified.fcgi"))
            {
                // Declared before any parsing so they exist on every path of this handler; they
                // are filled only when the user row is found.
                string usuarioAtivo = string.Empty;
                string regraId = string.Empty;
                // Starts blocked (2); only the credit and validity checks of type 1 or type 2
                // users can set it to 1.
                int acessoStatus = 2; // Status de acesso
                // Declared at handler level, outside the type branches that set it.
                bool creditoPermitido = false;

                // Stays empty when component_id is missing or too long for a long; an empty code
                // matches none of the component codes compared later, so the direction parameter
                // ends up empty.
                string componentIdString = string.Empty;

                // Capturar o valor de "component_id"
                string pattern = @"component_id=(\d+)";

                // This part has no try: Regex.Match reports a missing parameter as an unsuccessful
                // match instead of throwing, and each pattern scans the whole raw text.
                Match match = Regex.Match(requestData, pattern);

                if (match.Success && long.TryParse(match.Groups[1].Value, out long componentId))
                {
                    // ConverterIdParaTexto turns the numeric component id into the text code that
                    // the direction mapping further down compares against.
                    componentIdString = ConverterIdParaTexto(componentId);
                }

                // Capturar o valor de "user_id"
                pattern = @"user_id=(\d+)";
                // The pattern variable is reused for each parameter in turn.
                match = Regex.Match(requestData, pattern);
                if (match.Success)
                {
                    // The id is kept as the matched digits, so "user_id=007" stays "007" for the
                    // queries below while ExibirFoto gets 7. If user_id is missing, idAluno keeps
                    // its previous value.
                    Globais.idAluno = match.Groups[1].Value; // Acessa apenas o valor do grupo 1
                }

                // Exibe a foto do aluno
                var form = Application.OpenForms.OfType<F_MonitorConexao>().FirstOrDefault();
                // TryParse both guards and converts: a missing or non-numeric id skips the photo
                // without failing the request.
                if (form != null && long.TryParse(Globais.idAluno, out long idAlunoParse)) // Converte Globais.idAluno para long
                {
                    form.ExibirFoto(idAlunoParse);
                }

                // Capturar o valor de "user_name"
                pattern = @"user_name=([^&]+)";
                // [^&]+ takes every character up to the next '&' or the end of the text, so when
                // user_name is the last item its match can run into whatever follows it in the raw
                // request.
                match = Regex.Match(requestData, pattern);
                if (match.Success)
                {
                    // UrlDecode turns '+' into a space and %XX sequences into characters, so
                    // "A+B%20C" becomes "A B C"; the decoded name is later placed as is into the
                    // JSON command and the log text.
                    Globais.nomeAlunoReconhecido = WebUtility.UrlDecode(match.Groups[1].Value); // Nome do aluno
                }


                // --- Verificar Horário de Acesso ---
                DataTable retornaHorarioAcessoRecebeSenha = Banco.RodaScript($"SELECT N_IDHORARIO FROM tb_funcionarios WHERE N_IDFUNCIONARIO = '{Globais.idAluno}'");
                // The schedule check here runs before the user row is loaded and keys on the id
                // text from the request; every failure path sets horarioNoIntervalo to false
                // explicitly.
                if (retornaHorarioAcessoRecebeSenha.Rows.Count > 0)
                {
                    if (retornaHorarioAcessoRecebeSenha.Rows[0]["N_IDHORARIO"] != DBNull.Value)
                    {
                        if (int.TryParse(retornaHorarioAcessoRecebeSenha.Rows[0]["N_IDHORARIO"].ToString(), out int idHorario))
                        {
                            // All windows of the user's schedule are loaded and tried as
                            // alternatives.
                            DataTable retornaHorariosPermitidos = Banco.RodaScript($"SELECT " +
                                     $"N_HORARIOINICIO, N_HORARIOFINAL, N_SEGUNDA, N_TERCA, N_QUARTA, N_QUINTA, N_SEXTA, N_SABADO, N_DOMINGO " +
                                     $"FROM tb_faixasDeHorario WHERE N_IDHORARIO = '{idHorario}'");
                            if (retornaHorariosPermitidos.Rows.Count > 0)
                            {
                                string horarioAtual = DateTime.Now.ToString("HH:mm"); // Horário atual no formato HH:mm
                                DayOfWeek diaSemanaAtual = DateTime.Now.DayOfWeek;    // Dia da semana atual usando o enum DayOfWeek

                                // Starts false so that a schedule with no fitting window denies.
                                bool acessoPermitido = false;

                                foreach (DataRow horario in retornaHorariosPermitidos.Rows)
                                {
                                    bool diaPermitido = false;

                                    // Verifica se o dia atual está marcado como permitido
                                    switch (diaSemanaAtual)
                                    {
                                        case DayOfWeek.Monday:
                                            diaPermitido = horario["N_SEGUNDA"].ToString() == "1";
                                            break;
                                        case DayOfWeek.Tuesday:
                                            diaPermitido = horario["N_TERCA"].ToString() == "1";
                                            break;
                                        case DayOfWeek.Wednesday:
                                            diaPermitido = horario["N_QUARTA"].ToString() == "1";
                                            break;
                                        case DayOfWeek.Thursday:
                                            diaPermitido = horario["N_QUINTA"].ToString() == "1";
                                            break;
                                        case DayOfWeek.Friday:
                                            diaPermitido = horario["N_SEXTA"].ToString() == "1";
                                            break;
                                        case DayOfWeek.Saturday:
                                            diaPermitido = horario["N_SABADO"].ToString() == "1";
                                            break;
                                        case DayOfWeek.Sunday:
                                            diaPermitido = horario["N_DOMINGO"].ToString() == "1";
                                            break;
                                    }

                                    // Se o dia for permitido, verificar o intervalo de horário
                                    if (diaPermitido)
                                    {
                                        string horarioInicio = horario["N_HORARIOINICIO"].ToString();
                                        string horarioFinal = horario["N_HORARIOFINAL"].ToString();

                                        // Inclusive bounds on HH:mm text: a window 00:00–23:59
                                        // accepts any minute of a flagged day.
                                        if (horarioAtual.CompareTo(horarioInicio) >= 0 &&
                                            horarioAtual.CompareTo(horarioFinal) <= 0)
                                        {
                                            acessoPermitido = true; // Acesso permitido
                                            break;
                                        }
                                    }
                                }

                                if (acessoPermitido)
                                {
                                    // The flag stays set until the type 1 or type 2 block resets
                                    // it to false after sending its command.
                                    Globais.horarioNoIntervalo = true;
                                }
                                else
                                {
                                    // Lógica caso o não esteja no horário permitido
                                    Globais.horarioNoIntervalo = false;
                                }
                            }
                            else
                            {
                                // Lógica caso não encontre horários definidos no banco de dados
                                Globais.horarioNoIntervalo = false;
                            }
                        }
                        else
                        {
                            // Lógica caso o ID do horário no banco seja inválido
                            Globais.horarioNoIntervalo = false;
                        }
                    }
                    else
                    {
                        // Lógica caso o ID do horário no aluno esteja vazio
                        Globais.horarioNoIntervalo = false;
                    }
                }
                else
                {
                    // Lógica caso o usuário não seja encontrado no banco de dados
                    Globais.horarioNoIntervalo = false;
                }

                // Padrão regex para capturar o valor de "time"
                string timePatternDeviceCom = @"time=(\d+)";
                // Here the parsed time matters more than in the other handlers: every report row
                // of this handler uses timeAcesso as T_DATAEHORA instead of DateTime.Now, so a
                // request without time= records whatever timeAcesso last held.
                Match matchTimeDeviceCom = Regex.Match(requestData, timePatternDeviceCom);

                if (matchTimeDeviceCom.Success && long.TryParse(matchTimeDeviceCom.Groups[1].Value, out long timeAccessDeviceCom))
                {
                    // Converte o valor de 'time' para DateTime em UTC
                    DateTimeOffset timeAccessObjDeviceCom = DateTimeOffset.FromUnixTimeSeconds(timeAccessDeviceCom);
                    DateTime timeUtc = timeAccessObjDeviceCom.UtcDateTime;
                    // The stored form is UTC, so report rows from this handler are stamped in UTC
                    // while recebeAcessos and recebeSenha stamp local time.
                    Globais.timeAcesso = timeUtc.ToString("yyyy-MM-dd HH:mm:ss");
                }
                // -------------------------------------------------------------------------------------------------------------

                //Verifica se o usuario esta ativo
                DataTable dataTable = Banco.RodaScript("SELECT N_IDFUNCIONARIO, N_IDREGRADEACESSO, N_ATIVO, N_TIPO, N_IDREGRADEACESSO, N_CREDITOATIVO, N_CREDITODISPONIVEL, N_VALIDADEATIVA, T_DATAVALIDADE FROM tb_funcionarios WHERE N_IDFUNCIONARIO ='" + Globais.idAluno + "'");
                // No row sends the request to the final else, which answers with event 3 and
                // "Acesso negado!" and still writes a "Não identificado" report row.
                if (dataTable.Rows.Count > 0)
                {
                    // Obtém os valores específicos das colunas
                    DataRow row = dataTable.Rows[0];
                    // These positional reads follow the select list: 0 N_IDFUNCIONARIO, 1
                    // N_IDREGRADEACESSO, 2 N_ATIVO, 3 N_TIPO, 4 the second N_IDREGRADEACESSO.
                    // Reordering the query's columns changes what these indexes return, while the
                    // named reads below are unaffected.
                    usuarioAtivo = row[2].ToString(); // Índice 2 representa a coluna N_ATIVO
                    regraId = row[4].ToString(); // Índice 4 representa a coluna N_IDREGRADEACESSO
                    // N_TIPO picks the main branch: "1" and "2" run validation and send a
                    // model-specific command, anything else gets the "Acesso negado!" answer with
                    // no report row.
                    Globais.guardaTipoAcesso = row[3].ToString();

                    // Puxa mais informações do banco pra definir se a validade do ID será considerada ou não.
                    Globais.creditoAtivo = row["N_CREDITOATIVO"].ToString();
                    // Credit and expiry settings go to Globais fields that the type 1 and type 2
                    // checks read back.
                    Globais.creditosDisponiveis = row["N_CREDITODISPONIVEL"].ToString();
                    Globais.validadeAtiva = row["N_VALIDADEATIVA"].ToString();
                    Globais.dataValidade = row["T_DATAVALIDADE"].ToString();

                    //-------------------------------------------------------------------------------------------------------------

                    //Função p retornar o ID do equipamento cadastrado e o IP pra fazer comparação:

                    object idEquip = ""; // Tipo object para armazenar o ID
                    // inverteGiro stays empty when no device matched, becomes null when the
                    // matched row's N_INVERTEGIRO is NULL (always the case for controller rows),
                    // and otherwise holds its text; only "1" swaps the turn directions later.
                    string inverteGiro = string.Empty; // Para armazenar se o giro é invertido
                    // Holds the direction column of whichever query arm matched; only the model 2
                    // branches read it.
                    string sentidoLeitor = string.Empty;


                    // Obtém o endereço IP do cliente a partir do clientSocket
                    string clientIPv2 = ((IPEndPoint)clientSocket.RemoteEndPoint).Address.ToString();

                    // Realiza a consulta no banco de dados
                    string consultaIP = $@"
                        SELECT 'tb_equipamento' AS tabela, N_IDEQUIP, N_SENTIDO, N_SIDMODELO, N_INVERTEGIRO
                        FROM tb_equipamento
                        JOIN tb_savemodelo ON tb_equipamento.N_IDEQUIP = tb_savemodelo.N_IDEQUIPAMENTO
                        WHERE N_IPEQUIPAMENTO = '{clientIPv2}' 

                        UNION ALL 

                        SELECT 'tb_facialControladora' AS tabela, N_IDEQUIP, N_SENTIDOCONTROLADORA AS N_SENTIDO, N_SIDMODELO, NULL AS N_INVERTEGIRO
                        FROM tb_facialControladora
                        JOIN tb_savemodelo ON tb_facialControladora.N_IDEQUIP = tb_savemodelo.N_IDEQUIPAMENTO
                        WHERE N_IPCONTROLADORA = '{clientIPv2}' 

                        UNION ALL 

                        SELECT 'tb_facialControladora' AS tabela, N_IDEQUIP, N_SENTIDOFACIAL1 AS N_SENTIDO, N_SIDMODELO, NULL AS N_INVERTEGIRO
                        FROM tb_facialControladora
                        JOIN tb_savemodelo ON tb_facialControladora.N_IDEQUIP = tb_savemodelo.N_IDEQUIPAMENTO
                        WHERE N_IPFACIAL1 = '{clientIPv2}' 

                        UNION ALL 

                        SELECT 'tb_duplaFacialControladora' AS tabela, N_IDEQUIP, N_SENTIDOCONTROLADORA AS N_SENTIDO, N_SIDMODELO, NULL AS N_INVERTEGIRO
                        FROM tb_duplaFacialControladora
                        JOIN tb_savemodelo ON tb_duplaFacialControladora.N_IDEQUIP = tb_savemodelo.N_IDEQUIPAMENTO
                        WHERE N_IPCONTROLADORA = '{clientIPv2}' 

                        UNION ALL 

                        SELECT 'tb_duplaFacialControladora' AS tabela, N_IDEQUIP, N_SENTIDOFACIAL1 AS N_SENTIDO, N_SIDMODELO, NULL AS N_INVERTEGIRO
                        FROM tb_duplaFacialControladora
                        JOIN tb_savemodelo ON tb_duplaFacialControladora.N_IDEQUIP = tb_savemodelo.N_IDEQUIPAMENTO
                        WHERE N_IPFACIAL1 = '{clientIPv2}' 

                        UNION ALL 

                        SELECT 'tb_duplaFacialControladora' AS tabela, N_IDEQUIP, N_SENTIDOFACIAL2 AS N_SENTIDO, N_SIDMODELO, NULL AS N_INVERTEGIRO
                        FROM tb_duplaFacialControladora
                        JOIN tb_savemodelo ON tb_duplaFacialControladora.N_IDEQUIP = tb_savemodelo.N_IDEQUIPAMENTO
                        WHERE N_IPFACIAL2 = '{clientIPv2}'
                    ";

                    // The device is identified by the socket's remote address, not by anything in
                    // the request. The query stacks six UNION ALL arms: a direct tb_equipamento
                    // match, then controller and facial reader addresses from the two controller
                    // tables; each arm renames its direction column to N_SENTIDO, tags its source
                    // table, and joins tb_savemodelo for N_SIDMODELO. An address found in no arm,
                    // or a device without a tb_savemodelo row, returns nothing.
                    DataTable resultado = Banco.RodaScript(consultaIP);

                    // Verifica se há resultados
                    string sIDMODELO = string.Empty;

                    // Only the first row is used; with no ORDER BY, which row comes first when an
                    // address matches several arms is left to the database. With no match, idEquip
                    // stays "" and sIDMODELO stays empty, which leads to the last model branch.
                    if (resultado.Rows.Count > 0)
                    {
                        string tabela = resultado.Rows[0]["tabela"].ToString();
                        if (resultado.Rows.Count > 0)
                        {
                            // idEquip keeps the raw cell object; its text form is what the rule
                            // query below compares.
                            idEquip = resultado.Rows[0]["N_IDEQUIP"];
                            // The direction comes from the arm that matched, so a controller and
                            // each facial reader of the same device can report different
                            // directions.
                            sentidoLeitor = resultado.Rows[0]["N_SENTIDO"].ToString();
                            // N_SIDMODELO selects the model branch that builds the command sent
                            // back to the device.
                            sIDMODELO = resultado.Rows[0]["N_SIDMODELO"].ToString();
                            // A NULL cell becomes null; null and any text other than "1" both keep
                            // the normal direction mapping.
                            inverteGiro = resultado.Rows[0]["N_INVERTEGIRO"] == DBNull.Value
                                ? null
                                : resultado.Rows[0]["N_INVERTEGIRO"].ToString();
                        }
                    }

                    // Define os valores armazenados na variável global
                    Globais.guardaIPequipamentoMonitor = "\r\n" + "Client IP: " + clientIPv2;

                    // guardaIdEquip carries this text into every report row of this handler, while
                    // the rule query uses idEquip directly.
                    string idEquipString = idEquip?.ToString() ?? "Nenhum"; // Trata caso idEquip seja null
                    Globais.guardaIdEquip = idEquipString;
                    // -------------------------------------------------------------------------------------------------------------

                    //Primeiro valida se o acesso é pra enviar ou bloquear

                    if (Globais.guardaTipoAcesso == "1")
                    {
                        // Inicializa a variável
                        bool validadePermitida = false;

                        // Type 1 checks run in a fixed order and stop at the first failure: active
                        // user, rule covering this device, then credit and validity. Each failure
                        // leaves acessoStatus at 2 and appends its reason to textoLog.
                        if (usuarioAtivo == "1")
                        {
                            //Busca em EquipamentosRegras
                            string consultEquipRegra = $"SELECT N_IDEQUIPAMENTO FROM tb_equipamentosRegras WHERE N_IDREGRA = '{regraId}' AND N_IDEQUIPAMENTO = '{idEquip}'";
                            // The rule is matched against the device found by address, not against
                            // the first equipment row as in recebeAcessos and recebeSenha.
                            DataTable resultRegra = Banco.RodaScript(consultEquipRegra);

                            if (resultRegra.Rows.Count > 0)
                            {
                                //Verificar créditos disponíveis - VERIFICADO 

                                if (Globais.creditoAtivo == "1") // Verifica se o crédito está habilitado
                                {
                                    // "0", a negative count or unreadable text denies; a positive
                                    // count allows, and the credit is spent only later.
                                    if (int.TryParse(Globais.creditosDisponiveis, out int creditosDisponiveis) && creditosDisponiveis > 0)
                                    {
                                        creditoPermitido = true; // Créditos restantes, acesso permitido; o crédito é descontado na liberação
                                    }
                                    else
                                    {
                                        // Blocks by credit and logs the reason.
                                        acessoStatus = 2; // Créditos zerados, acesso bloqueado
                                        Globais.textoLog += "\r\nSem créditos disponíveis.";
                                    }
                                }
                                else
                                {
                                    // Crédito desativado, o registro vale para qualquer liberação
                                    creditoPermitido = true;
                                    // With credits disabled the count is never read.
                                    Globais.textoLog += "\r\nCrédito desativado, liberação permitida.";
                                }
                                // -------------------------------------------------------------------------------------------------------------

                                // Verificar a validade do registro - VERIFICADO

                                if (Globais.validadeAtiva == "1") // Verifica se a validade está habilitada
                                {
                                    // The stored date is parsed with the current culture; text
                                    // that culture cannot read denies.
                                    if (DateTime.TryParse(Globais.dataValidade, out DateTime dataValidade))
                                    {
                                        // Compared with today's local date, so a validity ending
                                        // today passes.
                                        if (dataValidade >= DateTime.Now.Date) // Verifica se a data de validade está no futuro ou hoje
                                        {
                                            validadePermitida = true; // Registro válido até a data de validade
                                            // The log shows the date as dd/MM/yyyy.
                                            Globais.textoLog += $"\r\nValidade ativa até: {dataValidade:dd/MM/yyyy}";
                                        }
                                        else
                                        {
                                            // Expired: blocked.
                                            acessoStatus = 2; // Data de validade expirada, acesso bloqueado
                                            Globais.textoLog += "\r\nValidade expirada.";
                                        }
                                    }
                                    else
                                    {
                                        acessoStatus = 2; // Erro na data de validade
                                        Globais.textoLog += "\r\nErro ao converter a data de validade.";
                                    }
                                }
                                else
                                {
                                    // Validade desativada, o registro vale para qualquer liberação
                                    validadePermitida = true;
                                    // With validity disabled the stored date is ignored.
                                    Globais.textoLog += "\r\nValidade desativada, considerada liberada.";
                                }

                                // Both flags must be true; acessoStatus becomes 1 only here. The &
                                // operator evaluates both, which has no side effects.
                                if (creditoPermitido & validadePermitida)
                                {
                                    acessoStatus = 1;
                                    // A credit is spent only when access is granted, the schedule
                                    // allows it and credits are enabled, so a user denied by
                                    // schedule keeps the credit. The UPDATE runs before any
                                    // command is sent to the device.
                                    if (Globais.horarioNoIntervalo && Globais.creditoAtivo == "1")
                                    {
                                        // Desconta um crédito
                                        Banco.RodaScript($"UPDATE tb_funcionarios SET N_CREDITODISPONIVEL = N_CREDITODISPONIVEL - 1 WHERE N_IDFUNCIONARIO = '{Globais.idAluno}' AND N_CREDITODISPONIVEL > 0");

                                        // Atualiza a variável com o valor do crédito atualizado
                                        DataTable creditoAtualizado = Banco.RodaScript($"SELECT N_CREDITODISPONIVEL FROM tb_funcionarios WHERE N_IDFUNCIONARIO = {Globais.idAluno}");
                                        if (creditoAtualizado.Rows.Count > 0)
                                        {
                                            // The UPDATE's N_CREDITODISPONIVEL > 0 guard stops the
                                            // count at zero; the value read back only feeds the
                                            // log, and a NULL cell makes Convert.ToInt32 throw.
                                            int creditosRestantes = Convert.ToInt32(creditoAtualizado.Rows[0]["N_CREDITODISPONIVEL"]);
                                            Globais.textoLog += $"\r\nCréditos disponíveis após liberação: {creditosRestantes}";
                                        }
                                        else
                                        {
                                            Globais.textoLog += "\r\nErro ao consultar créditos atualizados.";
                                        }
                                    }
                                }
                            }
                            else
                            {
                                acessoStatus = 2;
                                // The user's rule does not include the device found by address.
                                Globais.textoLog += "\r\nEquipamento não encontrado na regra de acesso.";
                            }
                        }
                        else
                        {
                            acessoStatus = 2;
                            // N_ATIVO is not "1".
                            Globais.textoLog += "\r\nUsuário desativado.";
                        }

                        //-------------------------------------------------------------------------------------------------------------

                        try
                        {
                            //Caso seja um id com cartão

                            if (sIDMODELO == "1")
                            {
                                // Model 1 branch: the outcome depends on the schedule flag and
                                // acessoStatus. A release sends event 7 with action sec_box and a
                                // fixed parameter string; a block sends event 6 with empty action
                                // and parameters.
                                if (Globais.horarioNoIntervalo)
                                {
                                    if (acessoStatus == 1)
                                    {
                                        Globais.tipoDeAcesso = "Liberado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "sec_box";
                                        // Both fields are cleared and then set to this outcome's
                                        // values, and the JSON command built next reads them.
                                        Globais.liberacaoCatraca = "7";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        //Libera o acesso
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"" + Globais.acaoCatraca + "\",\r\n\"parameters\":\"id=65793=1,reason=1\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        // The JSON command is placed in access_answer before
                                        // ProcessPostLiberacao is called with the socket, and the
                                        // shared fields are cleared only after that call returns,
                                        // so the call runs while this request's values are still
                                        // in place. The report row written above uses the device
                                        // time from timeAcesso.
                                        access_answer = Globais.liberacaoModelo;
                                        // textoLog is replaced, not appended to, so the credit and
                                        // validity notes added during validation are dropped from
                                        // the log block.
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nLiberado!\r\n";
                                        // Sends the prepared command back on the same socket
                                        // through ProcessPostLiberacao.
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        // Reset only after the command has gone out;
                                        // horarioNoIntervalo is reset separately once the model
                                        // dispatch is done.
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        // Blocked within the schedule: event 6, empty action and
                                        // parameters, message "Bloqueado!".
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"" + Globais.acaoCatraca + "\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                                else
                                {
                                    // Usuário fora do horário de acesso
                                    if (acessoStatus == 2)
                                    {
                                        // Outside the schedule the reply is blocked whatever
                                        // acessoStatus holds; both sub-branches send the same
                                        // event 6 command and report row.
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"" + Globais.acaoCatraca + "\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"" + Globais.acaoCatraca + "\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                            }
                            //Caso seja um id biometrico

                            else if (sIDMODELO == "2")
                            {
                                // Model 2 branch: the turn direction comes from the matched arm's
                                // N_SENTIDO: "2" gives allow=clockwise, "3" gives
                                // allow=anticlockwise, "1" gives allow=both, and anything else
                                // leaves the parameters empty.
                                if (Globais.horarioNoIntervalo)
                                {
                                    //Verifica o sentido do giro do leitor que liberou o acesso.
                                    if (sentidoLeitor == "2")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=clockwise";
                                    }
                                    else if (sentidoLeitor == "3")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=anticlockwise";
                                    }
                                    else if (sentidoLeitor == "1")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=both";
                                    }
                                    else
                                    {
                                        Globais.sentidoGiroLiberacao = "";
                                    }

                                    // On release the command uses action "catra" with the
                                    // direction as parameters; for sentidoLeitor "3" that is
                                    // "allow=anticlockwise".
                                    if (acessoStatus == 1)
                                    {
                                        Globais.tipoDeAcesso = "Liberado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "sec_box";
                                        Globais.liberacaoCatraca = "7";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        //Libera o acesso
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"catra\",\r\n\"parameters\":\"" + Globais.sentidoGiroLiberacao + "\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        // access_answer is set before the send, and the fields are
                                        // cleared after it.
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nLiberado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        // Blocked: action "catra" with empty parameters, event 6.
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"catra\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                                else
                                {
                                    //Verifica o sentido do giro do leitor que liberou o acesso.
                                    if (sentidoLeitor == "2")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=clockwise";
                                    }
                                    else if (sentidoLeitor == "3")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=anticlockwise";
                                    }
                                    else if (sentidoLeitor == "1")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=both";
                                    }
                                    else
                                    {
                                        Globais.sentidoGiroLiberacao = "";
                                    }

                                    // Usuário fora do horário de acesso
                                    if (acessoStatus == 2)
                                    {
                                        // Outside the schedule the answer is blocked whatever
                                        // acessoStatus holds.
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"catra\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"catra\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                            }
                            //Caso seja um id facial

                            else if (sIDMODELO == "3")
                            {
                                // Model 3 branch: same commands as model 1, sec_box with the fixed
                                // parameter string on release and event 6 with an empty action
                                // otherwise.
                                if (Globais.horarioNoIntervalo)
                                {
                                    if (acessoStatus == 1)
                                    {
                                        Globais.tipoDeAcesso = "Liberado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "sec_box";
                                        Globais.liberacaoCatraca = "7";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        //Libera o acesso
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"" + Globais.acaoCatraca + "\",\r\n\"parameters\":\"id=65793=1,reason=1\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nLiberado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        // Blocked within the schedule: acaoCatraca was just
                                        // emptied, so the command's action is empty.
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"" + Globais.acaoCatraca + "\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                                else
                                {
                                    // Usuário fora do horário de acesso
                                    if (acessoStatus == 2)
                                    {
                                        // Outside the schedule the answer is blocked whatever
                                        // acessoStatus holds.
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"" + Globais.acaoCatraca + "\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"" + Globais.acaoCatraca + "\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                            }
                            else if (sIDMODELO == "6" || sIDMODELO == "7")
                            {
                                // Models 6 and 7: the direction comes from the component code:
                                // 0MS1 gives allow=clockwise, 0MS2 gives allow=anticlockwise, 0TS0
                                // gives allow=both, anything else leaves it empty; when the
                                // device's N_INVERTEGIRO is "1" the first two swap. Example:
                                // component 0MS2 with inverteGiro "1" gives allow=clockwise.
                                if (Globais.horarioNoIntervalo)
                                {
                                    //Verifica o sentido do giro do leitor que liberou o acesso.
                                    if (inverteGiro == "1")
                                    {
                                        if (componentIdString == "0MS2") { Globais.sentidoGiroLiberacao = "allow=clockwise"; }
                                        else if (componentIdString == "0MS1") { Globais.sentidoGiroLiberacao = "allow=anticlockwise"; }
                                        else if (componentIdString == "0TS0") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                        else { Globais.sentidoGiroLiberacao = ""; }
                                    }
                                    else if (componentIdString == "0MS1") { Globais.sentidoGiroLiberacao = "allow=clockwise"; }
                                    else if (componentIdString == "0MS2") { Globais.sentidoGiroLiberacao = "allow=anticlockwise"; }
                                    else if (componentIdString == "0TS0") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                    else { Globais.sentidoGiroLiberacao = ""; }

                                    // Release sends action "catra" with the direction derived
                                    // above as its parameters.
                                    if (acessoStatus == 1)
                                    {
                                        Globais.tipoDeAcesso = "Liberado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "sec_box";
                                        Globais.liberacaoCatraca = "7";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        //Libera o acesso
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"catra\",\r\n\"parameters\":\"" + Globais.sentidoGiroLiberacao + "\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nLiberado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        // Blocked within the schedule: "catra" with empty
                                        // parameters and event 6.
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"catra\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                                else
                                {
                                    //Verifica o sentido do giro do leitor que liberou o acesso.
                                    if (inverteGiro == "1")
                                    {
                                        if (componentIdString == "0MS2") { Globais.sentidoGiroLiberacao = "allow=clockwise"; }
                                        else if (componentIdString == "0MS1") { Globais.sentidoGiroLiberacao = "allow=anticlockwise"; }
                                        else if (componentIdString == "0TS0") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                        else { Globais.sentidoGiroLiberacao = ""; }
                                    }
                                    else if (componentIdString == "0MS1") { Globais.sentidoGiroLiberacao = "allow=clockwise"; }
                                    else if (componentIdString == "0MS2") { Globais.sentidoGiroLiberacao = "allow=anticlockwise"; }
                                    else if (componentIdString == "0TS0") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                    else { Globais.sentidoGiroLiberacao = ""; }

                                    // Usuário fora do horário de acesso
                                    if (acessoStatus == 2)
                                    {
                                        // Outside the schedule the answer is blocked whatever
                                        // acessoStatus holds.
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"catra\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"catra\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                            }
                            else if (sIDMODELO == "7")
                            {
                                if (Globais.horarioNoIntervalo)
                                {
                                    //Verifica o sentido do giro do leitor que liberou o acesso.
                                    if (inverteGiro == "1")
                                    {
                                        if (componentIdString == "0MS2") { Globais.sentidoGiroLiberacao = "allow=clockwise"; }
                                        else if (componentIdString == "0MS1") { Globais.sentidoGiroLiberacao = "allow=anticlockwise"; }
                                        else if (componentIdString == "0TS0") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                        else { Globais.sentidoGiroLiberacao = ""; }
                                    }
                                    else if (componentIdString == "0MS1") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                    else if (componentIdString == "0MS2") { Globais.sentidoGiroLiberacao = "allow=anticlockwise"; }
                                    else if (componentIdString == "0TS0") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                    else { Globais.sentidoGiroLiberacao = "allow=both"; }

                                    if (acessoStatus == 1)
                                    {
                                        Globais.tipoDeAcesso = "Liberado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "sec_box";
                                        Globais.liberacaoCatraca = "7";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        //Libera o acesso
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"catra\",\r\n\"parameters\":\"" + Globais.sentidoGiroLiberacao + "\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nLiberado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"catra\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                                else
                                {
                                    //Verifica o sentido do giro do leitor que liberou o acesso.
                                    if (inverteGiro == "1")
                                    {
                                        if (componentIdString == "0MS2") { Globais.sentidoGiroLiberacao = "allow=clockwise"; }
                                        else if (componentIdString == "0MS1") { Globais.sentidoGiroLiberacao = "allow=anticlockwise"; }
                                        else if (componentIdString == "0TS0") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                        else { Globais.sentidoGiroLiberacao = ""; }
                                    }
                                    else if (componentIdString == "0MS1") { Globais.sentidoGiroLiberacao = "allow=clockwise"; }
                                    else if (componentIdString == "0MS2") { Globais.sentidoGiroLiberacao = "allow=anticlockwise"; }
                                    else if (componentIdString == "0TS0") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                    else { Globais.sentidoGiroLiberacao = ""; }

                                    // Usuário fora do horário de acesso
                                    if (acessoStatus == 2)
                                    {
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"catra\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"catra\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                            }
                            else // 8, 9 e aparelho não cadastrado ou de outro modelo
                            {
                                // Remaining models, including a device that matched no query arm:
                                // every known component code maps to allow=both, and an unknown or
                                // empty code leaves the parameters empty, even on release.
                                if (Globais.horarioNoIntervalo)
                                {
                                    //Verifica o sentido do giro do leitor que liberou o acesso.
                                    if (inverteGiro == "1")
                                    {
                                        if (componentIdString == "0MS2") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                        else if (componentIdString == "0MS1") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                        else if (componentIdString == "0TS0") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                        else { Globais.sentidoGiroLiberacao = ""; }
                                    }
                                    else if (componentIdString == "0MS1") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                    else if (componentIdString == "0MS2") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                    else if (componentIdString == "0TS0") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                    else { Globais.sentidoGiroLiberacao = ""; }

                                    // Within the schedule the command follows acessoStatus: event
                                    // 7 with the direction on release, event 6 otherwise.
                                    if (acessoStatus == 1)
                                    {
                                        Globais.tipoDeAcesso = "Liberado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "sec_box";
                                        Globais.liberacaoCatraca = "7";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        //Libera o acesso
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"catra\",\r\n\"parameters\":\"" + Globais.sentidoGiroLiberacao + "\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nLiberado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"catra\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                                else
                                {
                                    //Verifica o sentido do giro do leitor que liberou o acesso.
                                    if (inverteGiro == "1")
                                    {
                                        if (componentIdString == "0MS2") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                        else if (componentIdString == "0MS1") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                        else if (componentIdString == "0TS0") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                        else { Globais.sentidoGiroLiberacao = ""; }
                                    }
                                    else if (componentIdString == "0MS1") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                    else if (componentIdString == "0MS2") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                    else if (componentIdString == "0TS0") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                    else { Globais.sentidoGiroLiberacao = ""; }

                                    // Usuário fora do horário de acesso
                                    Globais.tipoDeAcesso = "Bloqueado";
                                    // Outside the schedule this branch makes no acessoStatus test;
                                    // the reply is always the blocked command.
                                    Globais.acaoCatraca = "";
                                    Globais.liberacaoCatraca = "";
                                    Globais.acaoCatraca = "";
                                    Globais.liberacaoCatraca = "6";
                                    //Salva no banco
                                    Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                    Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"catra\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                    access_answer = Globais.liberacaoModelo;
                                    Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                    // Same send-then-clear order as the other model branches.
                                    ProcessPostLiberacao(clientSocket);
                                    // Limpa as variáveis
                                    Globais.idAluno = "";
                                    Globais.nomeAlunoReconhecido = "";
                                    Globais.monitorVencimento = "";
                                    Globais.timeAcesso = "";
                                    Globais.guardaIdEquip = "";
                                    Globais.tipoDeAcesso = "";
                                    Globais.liberacaoModelo = "";
                                }
                            }
                            // Runs after whichever model branch completed; if the try threw part
                            // way, this is skipped and idAluno keeps its value.
                            Globais.idAluno = "";
                        }
                        catch (Exception ex)
                        {
                            // The catch only writes to the console; if the exception came before
                            // ProcessPostLiberacao, this handler sends the device no command at
                            // all.
                            Console.WriteLine("Erro ao obter o endereço IP do cliente: " + ex.Message);
                        }
                        // Resetting the flag makes the next request start blocked by schedule
                        // unless its own check sets it true; the type 1 and type 2 blocks do this
                        // after their try, the other paths of this handler do not.
                        Globais.horarioNoIntervalo = false;
                    }
                    //-------------------------------------------------------------------------------------------------------------

                    //CASO O ACESSO SEJA DE COMPUTADOR

                    else if (Globais.guardaTipoAcesso == "2")
                    {
                        // Inicializa a variável
                        bool validadePermitida = false;

                        // Type 2 users go through the same checks as type 1, including the credit
                        // spend; only the model dispatch below differs, where models 6 and 7 and
                        // the fallback merge schedule and status into one test.
                        if (usuarioAtivo == "1")
                        {
                            //Busca em EquipamentosRegras
                            string consultEquipRegra = $"SELECT N_IDEQUIPAMENTO FROM tb_equipamentosRegras WHERE N_IDREGRA = '{regraId}' AND N_IDEQUIPAMENTO = '{idEquip}'";
                            // Again the rule must include the device found by address.
                            DataTable resultRegra = Banco.RodaScript(consultEquipRegra);

                            if (resultRegra.Rows.Count > 0)
                            {
                                //Verificar créditos disponíveis - VERIFICADO 

                                if (Globais.creditoAtivo == "1") // Verifica se o crédito está habilitado
                                {
                                    // A positive credit count allows; zero, negative or unreadable
                                    // text blocks.
                                    if (int.TryParse(Globais.creditosDisponiveis, out int creditosDisponiveis) && creditosDisponiveis > 0)
                                    {
                                        creditoPermitido = true; // Créditos restantes, acesso permitido; o crédito é descontado na liberação
                                    }
                                    else
                                    {
                                        acessoStatus = 2; // Créditos zerados, acesso bloqueado
                                        Globais.textoLog += "\r\nSem créditos disponíveis.";
                                    }
                                }
                                else
                                {
                                    // Crédito desativado, o registro vale para qualquer liberação
                                    creditoPermitido = true;
                                    Globais.textoLog += "\r\nCrédito desativado, liberação permitida.";
                                }
                                // -------------------------------------------------------------------------------------------------------------

                                // Verificar a validade do registro - VERIFICADO

                                if (Globais.validadeAtiva == "1") // Verifica se a validade está habilitada
                                {
                                    // The stored date is parsed with the current culture and
                                    // compared with today's local date.
                                    if (DateTime.TryParse(Globais.dataValidade, out DateTime dataValidade))
                                    {
                                        if (dataValidade >= DateTime.Now.Date) // Verifica se a data de validade está no futuro ou hoje
                                        {
                                            validadePermitida = true; // Registro válido até a data de validade
                                            Globais.textoLog += $"\r\nValidade ativa até: {dataValidade:dd/MM/yyyy}";
                                        }
                                        else
                                        {
                                            acessoStatus = 2; // Data de validade expirada, acesso bloqueado
                                            Globais.textoLog += "\r\nValidade expirada.";
                                        }
                                    }
                                    else
                                    {
                                        acessoStatus = 2; // Erro na data de validade
                                        Globais.textoLog += "\r\nErro ao converter a data de validade.";
                                    }
                                }
                                else
                                {
                                    // Validade desativada, o registro vale para qualquer liberação
                                    validadePermitida = true;
                                    Globais.textoLog += "\r\nValidade desativada, considerada liberada.";
                                }

                                // Both flags must be true for acessoStatus to become 1.
                                if (creditoPermitido & validadePermitida)
                                {
                                    acessoStatus = 1;
                                    // The credit is spent only when granted, within the schedule,
                                    // with credits enabled, and before any command is sent.
                                    if (Globais.horarioNoIntervalo && Globais.creditoAtivo == "1")
                                    {
                                        // Desconta um crédito
                                        Banco.RodaScript($"UPDATE tb_funcionarios SET N_CREDITODISPONIVEL = N_CREDITODISPONIVEL - 1 WHERE N_IDFUNCIONARIO = '{Globais.idAluno}' AND N_CREDITODISPONIVEL > 0");

                                        // Atualiza a variável com o valor do crédito atualizado
                                        DataTable creditoAtualizado = Banco.RodaScript($"SELECT N_CREDITODISPONIVEL FROM tb_funcionarios WHERE N_IDFUNCIONARIO = {Globais.idAluno}");
                                        if (creditoAtualizado.Rows.Count > 0)
                                        {
                                            // The value read back only feeds the log.
                                            int creditosRestantes = Convert.ToInt32(creditoAtualizado.Rows[0]["N_CREDITODISPONIVEL"]);
                                            Globais.textoLog += $"\r\nCréditos disponíveis após liberação: {creditosRestantes}";
                                        }
                                        else
                                        {
                                            Globais.textoLog += "\r\nErro ao consultar créditos atualizados.";
                                        }
                                    }
                                }
                            }
                            else
                            {
                                acessoStatus = 2;
                                Globais.textoLog += "\r\nEquipamento não encontrado na regra de acesso.";
                            }
                        }
                        else
                        {
                            acessoStatus = 2;
                            Globais.textoLog += "\r\nUsuário desativado.";
                        }

                        //-------------------------------------------------------------------------------------------------------------

                        try
                        {
                            //Caso seja um id com cartão

                            if (sIDMODELO == "1")
                            {
                                // Model 1 for type 2 users: same commands as for type 1, sec_box
                                // with the fixed parameters on release, event 6 otherwise.
                                if (Globais.horarioNoIntervalo)
                                {
                                    if (acessoStatus == 1)
                                    {
                                        Globais.tipoDeAcesso = "Liberado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "sec_box";
                                        Globais.liberacaoCatraca = "7";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        //Libera o acesso
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"" + Globais.acaoCatraca + "\",\r\n\"parameters\":\"id=65793=1,reason=1\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        // access_answer is set before ProcessPostLiberacao sends
                                        // it, and fields are cleared afterwards.
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nLiberado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        // The blocked command's action comes from acaoCatraca,
                                        // which was just set to empty.
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"" + Globais.acaoCatraca + "\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                                else
                                {
                                    // Usuário fora do horário de acesso
                                    if (acessoStatus == 2)
                                    {
                                        // Outside the schedule the answer is blocked whatever
                                        // acessoStatus holds.
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"" + Globais.acaoCatraca + "\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"" + Globais.acaoCatraca + "\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                            }
                            //Caso seja um id biometrico

                            else if (sIDMODELO == "2")
                            {
                                // Model 2 for type 2 users: direction from sentidoLeitor, "2"
                                // clockwise, "3" anticlockwise, "1" both, otherwise empty.
                                if (Globais.horarioNoIntervalo)
                                {
                                    //Verifica o sentido do giro do leitor que liberou o acesso.
                                    if (sentidoLeitor == "2")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=clockwise";
                                    }
                                    else if (sentidoLeitor == "3")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=anticlockwise";
                                    }
                                    else if (sentidoLeitor == "1")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=both";
                                    }
                                    else
                                    {
                                        Globais.sentidoGiroLiberacao = "";
                                    }

                                    // Release sends "catra" with the direction; anything else is
                                    // blocked with empty parameters.
                                    if (acessoStatus == 1)
                                    {
                                        Globais.tipoDeAcesso = "Liberado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "sec_box";
                                        Globais.liberacaoCatraca = "7";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        //Libera o acesso
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"catra\",\r\n\"parameters\":\"" + Globais.sentidoGiroLiberacao + "\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nLiberado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"catra\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                                else
                                {
                                    //Verifica o sentido do giro do leitor que liberou o acesso.
                                    if (sentidoLeitor == "2")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=clockwise";
                                    }
                                    else if (sentidoLeitor == "3")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=anticlockwise";
                                    }
                                    else if (sentidoLeitor == "1")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=both";
                                    }
                                    else
                                    {
                                        Globais.sentidoGiroLiberacao = "";
                                    }

                                    // Usuário fora do horário de acesso
                                    if (acessoStatus == 2)
                                    {
                                        // Outside the schedule the answer is blocked whatever
                                        // acessoStatus holds.
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"catra\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"catra\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                            }
                            //Caso seja um id facial

                            else if (sIDMODELO == "3")
                            {
                                // Model 3 for type 2 users: same commands as model 1.
                                if (Globais.horarioNoIntervalo)
                                {
                                    if (acessoStatus == 1)
                                    {
                                        Globais.tipoDeAcesso = "Liberado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "sec_box";
                                        Globais.liberacaoCatraca = "7";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        //Libera o acesso
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"" + Globais.acaoCatraca + "\",\r\n\"parameters\":\"id=65793=1,reason=1\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nLiberado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"" + Globais.acaoCatraca + "\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                                else
                                {
                                    // Usuário fora do horário de acesso
                                    if (acessoStatus == 2)
                                    {
                                        // Outside the schedule the answer is blocked whatever
                                        // acessoStatus holds.
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"" + Globais.acaoCatraca + "\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        //Salva no banco
                                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                        Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"" + Globais.acaoCatraca + "\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        ProcessPostLiberacao(clientSocket);
                                        // Limpa as variáveis
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                            }
                            else if (sIDMODELO == "6" || sIDMODELO == "7")
                            {
                                //Verifica o sentido do giro do leitor que liberou o acesso.
                                if (inverteGiro == "1")
                                {
                                    // Same component-to-direction mapping as for type 1 models 6
                                    // and 7, with 0MS1 and 0MS2 swapped when N_INVERTEGIRO is "1";
                                    // here the direction is computed once, before the outcome
                                    // test.
                                    if (componentIdString == "0MS2") { Globais.sentidoGiroLiberacao = "allow=clockwise"; }
                                    else if (componentIdString == "0MS1") { Globais.sentidoGiroLiberacao = "allow=anticlockwise"; }
                                    else if (componentIdString == "0TS0") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                    else { Globais.sentidoGiroLiberacao = ""; }
                                }
                                else if (componentIdString == "0MS1") { Globais.sentidoGiroLiberacao = "allow=clockwise"; }
                                else if (componentIdString == "0MS2") { Globais.sentidoGiroLiberacao = "allow=anticlockwise"; }
                                else if (componentIdString == "0TS0") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                else { Globais.sentidoGiroLiberacao = ""; }

                                // One test stands for both checks: a release needs the schedule
                                // flag and acessoStatus 1 together, and every other combination
                                // gets the blocked command. For example, a valid user outside the
                                // window receives event 6.
                                if (Globais.horarioNoIntervalo && acessoStatus == 1)
                                {
                                    Globais.tipoDeAcesso = "Liberado";
                                    Globais.acaoCatraca = "";
                                    Globais.liberacaoCatraca = "";
                                    Globais.acaoCatraca = "sec_box";
                                    Globais.liberacaoCatraca = "7";
                                    //Salva no banco
                                    Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                    //Libera o acesso
                                    Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"catra\",\r\n\"parameters\":\"" + Globais.sentidoGiroLiberacao + "\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                    // access_answer is set before the send, and fields are cleared
                                    // afterwards.
                                    access_answer = Globais.liberacaoModelo;
                                    Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nLiberado!\r\n";
                                    ProcessPostLiberacao(clientSocket);
                                    // Limpa as variáveis
                                    Globais.idAluno = "";
                                    Globais.nomeAlunoReconhecido = "";
                                    Globais.monitorVencimento = "";
                                    Globais.timeAcesso = "";
                                    Globais.guardaIdEquip = "";
                                    Globais.tipoDeAcesso = "";
                                    Globais.liberacaoModelo = "";
                                }
                                else
                                {
                                    // Blocked: "catra" with empty parameters and event 6.
                                    Globais.tipoDeAcesso = "Bloqueado";
                                    Globais.acaoCatraca = "";
                                    Globais.liberacaoCatraca = "";
                                    Globais.acaoCatraca = "";
                                    Globais.liberacaoCatraca = "6";
                                    //Salva no banco
                                    Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                    Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"catra\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                    access_answer = Globais.liberacaoModelo;
                                    Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                    ProcessPostLiberacao(clientSocket);
                                    // Limpa as variáveis
                                    Globais.idAluno = "";
                                    Globais.nomeAlunoReconhecido = "";
                                    Globais.monitorVencimento = "";
                                    Globais.timeAcesso = "";
                                    Globais.guardaIdEquip = "";
                                    Globais.tipoDeAcesso = "";
                                    Globais.liberacaoModelo = "";
                                }
                            }
                            else // 8, 9 e aparelho não cadastrado ou de outro modelo
                            {
                                //Verifica o sentido do giro do leitor que liberou o acesso.
                                if (inverteGiro == "1")
                                {
                                    // Fallback models map every known component code to
                                    // allow=both; an unknown or empty code leaves the parameters
                                    // empty.
                                    if (componentIdString == "0MS2") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                    else if (componentIdString == "0MS1") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                    else if (componentIdString == "0TS0") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                    else { Globais.sentidoGiroLiberacao = ""; }
                                }
                                else if (componentIdString == "0MS1") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                else if (componentIdString == "0MS2") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                else if (componentIdString == "0TS0") { Globais.sentidoGiroLiberacao = "allow=both"; }
                                else { Globais.sentidoGiroLiberacao = ""; }

                                // Release needs both the schedule flag and acessoStatus 1;
                                // anything else is blocked.
                                if (Globais.horarioNoIntervalo && acessoStatus == 1)
                                {
                                    Globais.tipoDeAcesso = "Liberado";
                                    Globais.acaoCatraca = "";
                                    Globais.liberacaoCatraca = "";
                                    Globais.acaoCatraca = "sec_box";
                                    Globais.liberacaoCatraca = "7";
                                    //Salva no banco
                                    Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                    //Libera o acesso
                                    Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"catra\",\r\n\"parameters\":\"" + Globais.sentidoGiroLiberacao + "\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                    access_answer = Globais.liberacaoModelo;
                                    Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nLiberado!\r\n";
                                    ProcessPostLiberacao(clientSocket);
                                    // Limpa as variáveis
                                    Globais.idAluno = "";
                                    Globais.nomeAlunoReconhecido = "";
                                    Globais.monitorVencimento = "";
                                    Globais.timeAcesso = "";
                                    Globais.guardaIdEquip = "";
                                    Globais.tipoDeAcesso = "";
                                    Globais.liberacaoModelo = "";
                                }
                                else
                                {
                                    Globais.tipoDeAcesso = "Bloqueado";
                                    Globais.acaoCatraca = "";
                                    Globais.liberacaoCatraca = "";
                                    Globais.acaoCatraca = "";
                                    Globais.liberacaoCatraca = "6";
                                    //Salva no banco
                                    Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");
                                    Globais.liberacaoModelo = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"catra\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n}\r\n}";
                                    access_answer = Globais.liberacaoModelo;
                                    Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                    ProcessPostLiberacao(clientSocket);
                                    // Limpa as variáveis
                                    Globais.idAluno = "";
                                    Globais.nomeAlunoReconhecido = "";
                                    Globais.monitorVencimento = "";
                                    Globais.timeAcesso = "";
                                    Globais.guardaIdEquip = "";
                                    Globais.tipoDeAcesso = "";
                                    Globais.liberacaoModelo = "";
                                }
                            }
                            // Runs after the model dispatch; skipped if the try threw.
                            Globais.idAluno = "";
                        }
                        catch (Exception ex)
                        {
                            // Only logged; if the throw came before ProcessPostLiberacao, the
                            // device gets no command from this handler.
                            Console.WriteLine("Erro ao obter o endereço IP do cliente: " + ex.Message);
                        }
                        // Resets the schedule flag so the next request starts from false.
                        Globais.horarioNoIntervalo = false;
                    }
                    //-------------------------------------------------------------------------------------------------------------
                    else
                    {
                        // N_TIPO other than "1" or "2": no validation runs, the reply carries
                        // event 3 and "Acesso negado!", and no report row is written.
                        Globais.acaoCatraca = "";
                        Globais.liberacaoCatraca = "";
                        Globais.liberacaoCatraca = "3";
                        Globais.tipoDeAcesso = "Não identificado";

                        // The name and id taken from the request still appear in this reply.
                        access_answer = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"Acesso negado!\"\r\n}\r\n}";

                        Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nNão identificado!\r\n";

                        // Sent through the same ProcessPostLiberacao path as the other commands,
                        // with access_answer already set.
                        ProcessPostLiberacao(clientSocket);

                        // Limpa as variáveis
                        Globais.idAluno = "";
                        Globais.nomeAlunoReconhecido = "";
                        Globais.monitorVencimento = "";
                        Globais.timeAcesso = "";
                        Globais.guardaIdEquip = "";
                        Globais.tipoDeAcesso = "";
                    }
                }
                else
                {
                    //-------------------------------------------------------------------------------------------------------------

                    //SE NÃO FOR ENCONTRADO USUARIO - BLOQUEADO

                    Globais.acaoCatraca = "";
                    Globais.liberacaoCatraca = "";
                    // User not found: event 3 and "Acesso negado!". Unlike the unknown-type path,
                    // a "Não identificado" report row is written with the request's id and device
                    // time.
                    Globais.liberacaoCatraca = "3";
                    Globais.tipoDeAcesso = "Não identificado";

                    // guardaIdEquip was not set by this request, because the device lookup runs
                    // only when the user exists, so the equipment column receives whatever that
                    // field last held.
                    Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{Globais.idAluno}', '{Globais.timeAcesso}', '{Globais.guardaIdEquip}', '{Globais.tipoDeAcesso}')");

                    access_answer = "{\r\n\"result\":{\r\n\"event\":" + Globais.liberacaoCatraca + ",\r\n\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n\"user_id\":" + Globais.idAluno + ",\r\n\"user_image\":true,\r\n\"portal_id\":1,\r\n\"actions\":[\r\n{\r\n\"action\":\"\",\r\n\"parameters\":\"\"\r\n}\r\n],\r\n\"message\":\"Acesso negado!\"\r\n}\r\n}";

                    Globais.textoLog = "\r\n[" + DateTime.Now + "] \r\nNão identificado!\r\n";

                    // The command is sent before the shared fields are cleared.
                    ProcessPostLiberacao(clientSocket);
                    // Limpa as variáveis
                    Globais.idAluno = "";
                    Globais.nomeAlunoReconhecido = "";
                    Globais.monitorVencimento = "";
                    Globais.timeAcesso = "";
                    Globais.guardaIdEquip = "";
                    // Last reset of this handler. A request whose first line starts with none of
                    // the POST prefixes above gets a 404 with an empty body; StartsWith is
                    // case-sensitive here, so a lowercase "post" also ends there.
                    Globais.tipoDeAcesso = "";
                }
            }
            else
            {
                // RESPONDENDO POR PADRÃO COM ERRO PARA QUALQUER OUTRA RESPOSTA

                // Resposta padrão para qualquer requisição
                SendResponse(clientSocket, "HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\n\r\n");
            }
        }
    }
}
