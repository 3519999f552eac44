/*
 * Shows a yes/no confirmation dialog whose title and question are built in the constructor from
 * values in Globais, and stores the choice in Globais.confirmaDecisao before closing. Closing with
 * the title-bar X runs neither button handler, so the flag keeps its previous value.
 */
using System;
using System.Windows.Forms;
using System.Net.Http;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Guna.UI2;

using System.Net.Http.Headers;
using Newtonsoft.Json.Converters;
using System.Security.Cryptography;

namespace SelsaRia
{
    public partial class F_ConfirmaDecisao : Form
    {
        public F_ConfirmaDecisao()
        {
            InitializeComponent();
            this.Text = $"Confirmação - Jallevo Block Date {Globais.versao}";
            this.label1.Text = $"Você deseja {Globais.nomeCampo} {Globais.nomeForm}?";
        }

        private void ConfirmaDecisao_Load(object sender, EventArgs e)
        {
            
        }

      

        private void btn_confirma_Click(object sender, EventArgs e)
        {   
            Globais.confirmaDecisao = true;
            this.Close();
        }

        private void btn_cancelar_Click(object sender, EventArgs e)
        {
            Globais.confirmaDecisao = false;
            this.Close();
        }
    }
}
