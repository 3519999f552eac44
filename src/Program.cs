/*
 * Prepares the data folders, creates the SQLite database from the bundled schema script when its
 * file is absent, and then runs the main form.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace SelsaRia
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            // CreateDirectory does nothing when the folder already exists, so this runs safely on
            // every start.
            Directory.CreateDirectory(Globais.caminhoBanco);
            Directory.CreateDirectory(Path.Combine(Globais.caminho, "DADOS", "WEBCAM"));
            // The two values are joined without Path.Combine, so the file is only found inside the
            // folder if caminhoBanco ends with a path separator.
            if (!File.Exists(Globais.caminhoBanco + Globais.nomeBanco))
            {
                CriarBanco();
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new F_Principal());
        }

        /// <summary>
        /// Cria o banco a partir de DADOS/schema.sql, que acompanha o programa.
        /// </summary>
        internal static void CriarBanco()
        {
            // The script path is taken from the executable's folder, not the working directory.
            Banco.RodaScript(File.ReadAllText(Path.Combine(Application.StartupPath, "DADOS", "schema.sql")));
        }
    }
}
