/*
 * Confirmation dialog that shows Globais.textoConfirmacao as read at load time, not at
 * construction, and stores the choice in Globais.confirmaMudanca.
 */
using System;
using System.Windows.Forms;

namespace SelsaRia
{
    public partial class F_confirmaMudanca : Form
    {
        public F_confirmaMudanca()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised from FormClosed however the form closes, including the X button, which leaves
        /// Globais.confirmaMudanca at its previous value; subscribers can read the flag here.
        /// </summary>
        public event EventHandler FormClosedEvent;

        private void F_confirmaMudanca_Load(object sender, EventArgs e)
        {
            lb_texto.Text = Globais.textoConfirmacao;
        }

        private void btn_confirma_Click(object sender, EventArgs e)
        {
            Globais.confirmaMudanca = true;
            this.Close();
        }

        private void btn_cancelar_Click(object sender, EventArgs e)
        {
            Globais.confirmaMudanca = false;
            this.Close();
        }

        private void F_confirmaMudanca_FormClosed(object? sender, FormClosedEventArgs e)
        {
            FormClosedEvent?.Invoke(this, EventArgs.Empty);
        }
       
    }
}
