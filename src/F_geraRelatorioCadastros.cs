/*
 * Lists the rows of tb_guardaCadastros whose N_TIPOUSUARIO equals Globais.tipoCadastro and whose
 * date falls between the two pickers, and shows them in a read-only grid. The constructor runs the
 * search once, btn_buscar runs it again, and the export writes whatever DataTable the grid holds
 * at that moment to an xlsx file through ClosedXML.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace SelsaRia
{
    public partial class F_geraRelatorioCadastros : Form
    {
        /// <summary>
        /// tipoCadastro (the N_TIPOUSUARIO that Salvar records) is read when the list is built.
        /// </summary>
        public F_geraRelatorioCadastros()
        {
            InitializeComponent();
            this.Text = "Relatório de cadastros - SelsaRia" + Globais.versao;
            // Both pickers still hold their default value, the current date, so the first list
            // shows only the current day's records.
            BuscarCadastros();
        }

        /// <summary>
        /// T_DATAEHORA is kept as "dd/MM/yyyy HH:mm:ss", so the dates are compared as yyyyMMdd.
        /// </summary>
        private void BuscarCadastros()
        {
            // Characters 7–10 give the year, 4–5 the month and 1–2 the day. Joining them makes the
            // string comparison follow the calendar. The time part is ignored, and BETWEEN
            // includes both ends.
            using (SQLiteConnection con = Banco.ConexaoBanco())
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT N_IDUSUARIO as 'ID', T_NOMECOMPLETO as 'Nome completo', T_TIPOCADASTRO as 'Cadastro', T_DATAEHORA as 'Data e hora' FROM tb_guardaCadastros WHERE N_TIPOUSUARIO = @tipo AND substr(T_DATAEHORA, 7, 4) || substr(T_DATAEHORA, 4, 2) || substr(T_DATAEHORA, 1, 2) BETWEEN @inicio AND @fim", con))
            {
                cmd.Parameters.AddWithValue("@tipo", Globais.tipoCadastro);
                // Only the date part of each picker is used, so the range covers whole days. If
                // the start is after the end, nothing matches.
                cmd.Parameters.AddWithValue("@inicio", dtp_inicio.Value.ToString("yyyyMMdd"));
                cmd.Parameters.AddWithValue("@fim", dtp_fim.Value.ToString("yyyyMMdd"));
                DataTable cadastros = new DataTable("Cadastros");
                new SQLiteDataAdapter(cmd).Fill(cadastros);
                dgv_cadastros.DataSource = cadastros;
            }
        }

        private void btn_buscar_Click(object sender, EventArgs e)
        {
            BuscarCadastros();
        }

        private void btn_gerarExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog salvar = new SaveFileDialog();
            salvar.Filter = "Excel|*.xlsx";
            salvar.FileName = "RelatorioCadastros.xlsx";
            if (salvar.ShowDialog() == DialogResult.OK)
            {
                using (XLWorkbook planilha = new XLWorkbook())
                {
                    // The cast recovers the DataTable set in BuscarCadastros. Its column aliases
                    // become the sheet's header row.
                    planilha.Worksheets.Add((DataTable)dgv_cadastros.DataSource, "Cadastros");
                    planilha.SaveAs(salvar.FileName);
                }
                MessageBox.Show("Relatório gerado com sucesso!");
            }
        }
    }
}
