using System;
using System.Windows.Forms;

namespace SelsaRia.UserControls
{
    public partial class cadastroUsuarios : UserControl
    {
        public static string caminho = Environment.CurrentDirectory;
        /// <summary>
        /// This is built once, from the working directory at the moment the class is first used.
        /// </summary>
        public static string caminhoPastaWebCam = caminho + @"\DADOS\WEBCAM\";

        // Converte um IP com blocos de 3 dígitos: "192.168.000.050" -> "192.168.0.50"
        internal static string FormatarIP(string ip)
        {
            // Remove os pontos: 192.168.000.050 -> 192168000050
            string ipSemPontos = ip.Replace(".", "");

            // Exige exatamente 12 caracteres (4 blocos de 3)
            if (ipSemPontos.Length != 12)
            {
                throw new ArgumentException("O IP não está no formato correto.");
            }

            // Agrupa os caracteres em blocos de 3
            string[] partes = new string[4];
            // Dots are stripped before splitting, so "192.168000.050" also passes. Only the total
            // of twelve characters decides the blocks.
            partes[0] = ipSemPontos.Substring(0, 3); // primeiros 3 chars
            partes[1] = ipSemPontos.Substring(3, 3); // próximos 3 chars
            partes[2] = ipSemPontos.Substring(6, 3); // próximos 3 chars
            partes[3] = ipSemPontos.Substring(9, 3); // últimos 3 chars

            // Remove os zeros à esquerda de cada parte
            for (int i = 0; i < partes.Length; i++)
            {
                // int.Parse accepts only digits here, so a block like "0a1" throws
                // FormatException. "000" becomes "0", so each block keeps at least one digit.
                partes[i] = int.Parse(partes[i]).ToString();
            }

            // Junta novamente com pontos
            return string.Join(".", partes);
        }

        // Helper para o ComboBox
        public class ComboboxItem
        {
            public string Text { get; set; }
            public int Value { get; set; }

            public ComboboxItem(string text, int value)
            {
                Text = text;
                Value = value;
            }
            /// <summary>
            /// The ComboBox shows this text, while Value stays available for lookups.
            /// </summary>
            public override string ToString() => Text;

        }
    }
}
