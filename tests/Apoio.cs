using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelsaRia.Tests
{
    /// <summary>
    /// Runs the forms on one UI thread. Message boxes are closed and their texts kept in
    /// Mensagens; other modal dialogs are answered by the handlers given to Responder.
    /// </summary>
    public static class Ui
    {
        static Form host;
        static readonly List<Func<Form, bool>> respostas = new List<Func<Form, bool>>();
        static readonly HashSet<Form> vistos = new HashSet<Form>();
        public static readonly List<string> Mensagens = new List<string>();
        const BindingFlags Todos = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        static void Iniciar()
        {
            if (host != null) return;
            var pronto = new ManualResetEventSlim();
            var t = new Thread(() =>
            {
                host = new Form { ShowInTaskbar = false };
                var h = host.Handle;
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => Varrer();
                timer.Start();
                pronto.Set();
                Application.Run();
            });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            pronto.Wait();
        }

        static void Varrer()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                vistos.Add(f);
                if (f.GetType().Name == "MessageBoxForm")
                {
                    Mensagens.Add(Campo<string>(f, "msgbox_text") ?? f.Text);
                    f.Close();
                    continue;
                }
                if (!f.Modal) continue;
                var r = respostas.FirstOrDefault(x => x(f));
                if (r != null) respostas.Remove(r);
            }
        }

        /// <summary>One-shot answer for the next modal dialog that the handler accepts.</summary>
        public static void Responder(Func<Form, bool> resposta) => Run(() => respostas.Add(resposta));

        public static void Responder<T>(Action<T> acao) where T : Form =>
            Responder(f => { if (!(f is T t)) return false; acao(t); return true; });

        public static void Run(Action acao)
        {
            Iniciar();
            Exception erro = null;
            host.Invoke(new Action(() => { try { acao(); } catch (Exception e) { erro = e; } }));
            if (erro != null) ExceptionDispatchInfo.Capture(erro).Throw();
        }

        /// <summary>
        /// Disposes the forms of a test, dialogs first: under Mono a form left to the finalizer
        /// can throw there and end the run.
        /// </summary>
        public static void Limpar() => Run(() =>
        {
            var formas = vistos.Concat(Application.OpenForms.Cast<Form>()).Where(f => f != host && !f.IsDisposed)
                .Distinct().OrderBy(f => f.Modal || f.Owner != null ? 0 : 1).ToList();
            foreach (Form f in formas)
            {
                f.Dispose();
            }
            vistos.Clear();
        });

        public static T Run<T>(Func<T> f) { T r = default; Run(() => { r = f(); }); return r; }

        /// <summary>Waits, letting the UI thread run, until the condition holds or the time runs out.</summary>
        public static bool Esperar(Func<bool> condicao, int ms = 10000)
        {
            var fim = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < fim)
            {
                if (Run(condicao)) return true;
                Thread.Sleep(50);
            }
            return false;
        }

        public static T Campo<T>(object o, string nome)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(nome, Todos);
                if (f != null) return (T)f.GetValue(o);
                var p = t.GetProperty(nome, Todos);
                if (p != null) return (T)p.GetValue(o);
            }
            return default;
        }

        public static object Chamar(object o, string metodo, params object[] args) =>
            o.GetType().GetMethod(metodo, Todos).Invoke(o, args);

        /// <summary>Clicks the named button of a shown form or control, as a user would.</summary>
        public static void Clicar(object o, string botao) => Campo<Button>(o, botao).PerformClick();

        public static void Texto(object o, string campo, string valor) => Campo<Control>(o, campo).Text = valor;
    }

    /// <summary>Reads a device's state from the stand-in that tests/run.sh starts.</summary>
    public static class Aparelhos
    {
        public static Newtonsoft.Json.Linq.JObject Estado(string ip, int porta = 80)
        {
            using (var c = new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 })
                return Newtonsoft.Json.Linq.JObject.Parse(c.DownloadString($"http://{ip}:{porta}/estado"));
        }
    }

    /// <summary>Each test gets a new database made from the shipped schema in a temporary folder.</summary>
    public abstract class TesteComBanco : IDisposable
    {
        protected readonly string pasta = Path.Combine(Path.GetTempPath(), "selsaria-" + Guid.NewGuid().ToString("N"));

        protected TesteComBanco()
        {
            Directory.CreateDirectory(Path.Combine(pasta, "DADOS", "WEBCAM"));
            Directory.SetCurrentDirectory(pasta);
            Globais.caminho = pasta;
            Globais.caminhoBanco = Path.Combine(pasta, "DADOS") + Path.DirectorySeparatorChar;
            Program.CriarBanco();
            Ui.Run(() => Ui.Mensagens.Clear());
        }

        protected static System.Data.DataTable Sql(string sql) => Banco.RodaScript(sql);

        protected static string Valor(string sql) => Banco.RodaScript(sql).Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).FirstOrDefault();

        public virtual void Dispose()
        {
            // A monitor that showed a photo clears it 8 s later through the form: wait for that.
            if (Ui.Run(() => Application.OpenForms.OfType<F_MonitorConexao>().Any(m => Ui.Campo<System.Threading.Timer>(m, "fotoTimer") != null)))
                Thread.Sleep(8500);
            Ui.Limpar();
        }
    }
}
