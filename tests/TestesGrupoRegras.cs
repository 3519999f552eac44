/*
 * Exercises the group form F_grupo and the access-rule form F_regrasDeAcesso against a seeded
 * database. It covers create, rename and delete, deletion of items still in use, validation
 * messages, and opening both forms from the main menu. Helpers open a form, double-click grid rows
 * or headers by calling the handlers directly, count grid rows and flatten query results into
 * comma lists. TrocarPor prepares the answers to the reassignment dialog F_excluirEmUso and its
 * F_confirmaMudanca prompt before a delete is clicked. It also keeps the dialog in a field for
 * Dispose and counts closed prompts in avisos.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SelsaRia.Tests
{
    public class TestesGrupoRegras : TesteComBanco
    {
        /// <summary>
        /// Last reassignment dialog received, kept so it can be disposed with the test.
        /// </summary>
        F_excluirEmUso dialogo;
        /// <summary>
        /// Counts every closed confirmation prompt, whether it was confirmed or closed, so one
        /// reassignment gives 1.
        /// </summary>
        int avisos;

        /// <summary>
        /// The null-conditional skips disposal when no test opened a reassignment dialog. The
        /// dialog goes before the base class is disposed.
        /// </summary>
        public override void Dispose()
        {
            Ui.Run(() => dialogo?.Dispose());
            base.Dispose();
        }

        /// <summary>
        /// Creates and shows any form that has a parameterless constructor, and returns it.
        /// </summary>
        static T Abrir<T>() where T : Form, new() => Ui.Run(() => { var x = new T(); x.Show(); return x; });

        /// <summary>
        /// Clears the selection so only the given row is selected, then calls that grid's
        /// double-click handler for the row. The row must exist in the grid.
        /// </summary>
        static void Duplo(Form f, string grade, int linha)
        {
            var g = Ui.Campo<DataGridView>(f, grade);
            g.ClearSelection();
            g.Rows[linha].Selected = true;
            Ui.Chamar(f, grade + "_CellDoubleClick", g, new DataGridViewCellEventArgs(0, linha));
        }

        /// <summary>Double-click on the header of an empty grid: nothing to load.</summary>
        static void Cabecalho(Form f, string grade) =>
            Ui.Run(() => Ui.Chamar(f, grade + "_CellDoubleClick", Ui.Campo<DataGridView>(f, grade), new DataGridViewCellEventArgs(0, -1)));

        static int Linhas(Form f, string grade) => Ui.Run(() => Ui.Campo<DataGridView>(f, grade).Rows.Count);

        /// <summary>Answers the reassignment dialog: picks the replacement, confirms, and when the confirmation is refused (closed) cancels.</summary>
        void TrocarPor(string idNovo, bool confirma, Action<F_excluirEmUso> ver = null)
        {
            // When confirma is false the prompt is closed instead of confirmed, and the closed
            // handler counts it either way.
            Ui.Responder<F_confirmaMudanca>(c => { c.FormClosedEvent += (s, e) => avisos++; if (confirma) Ui.Clicar(c, "btn_confirma"); else c.Close(); });
            // The replacement is chosen by SelectedValue as a long, and ver runs before any click
            // so it sees the dialog's initial fields. The clicks are posted with BeginInvoke so
            // they run after this callback, and a refused confirmation is followed by cancel.
            Ui.Responder<F_excluirEmUso>(d =>
            {
                dialogo = d;
                Ui.Campo<ComboBox>(d, "cb_novo").SelectedValue = long.Parse(idNovo);
                ver?.Invoke(d);
                d.BeginInvoke(new Action(() => { Ui.Clicar(d, "btn_confirma"); if (!confirma) Ui.Clicar(d, "btn_cancelar"); }));
            });
        }

        /// <summary>
        /// Lists the rule-device links as sorted pairs; for example, rule 1 linked to devices 1 and
        /// 2 gives 1-1,1-2.
        /// </summary>
        static string Vinculos() => Lista("SELECT N_IDREGRA || '-' || N_IDEQUIPAMENTO FROM tb_equipamentosRegras ORDER BY 1");

        /// <summary>
        /// Joins the first column of every row with commas, so an empty result gives an empty
        /// string.
        /// </summary>
        static string Lista(string sql) => string.Join(",", Sql(sql).Rows.Cast<System.Data.DataRow>().Select(r => r[0]));

        /// <summary>
        /// Seeds device 1 CATRACA with model 2 and device 2 FACIAL with model 1.
        /// </summary>
        static void Equipamentos()
        {
            Sql("INSERT INTO tb_equipamento (N_IDEQUIP, T_NOMEEQUIPAMENTO, N_IPEQUIPAMENTO, N_PORTA) VALUES (1, 'CATRACA', '127.0.0.2', '80'), (2, 'FACIAL', '127.0.0.3', '80');" +
                "INSERT INTO tb_savemodelo VALUES (1, 2), (2, 1);");
        }

        [Fact]
        public void GrupoCriadoRenomeadoExcluidoEDepoisNovoInsere()
        {
            // Runs a full cycle on one group. After delete the grid is empty and a header
            // double-click must do nothing, and new must then insert rather than update the
            // deleted row.
            var f = Abrir<F_grupo>();
            Ui.Run(() => { Ui.Clicar(f, "btn_novo"); Ui.Texto(f, "tb_nomeGrupo", "ALUNOS"); Ui.Clicar(f, "btn_salvar"); });
            Assert.Equal("ALUNOS", Valor("SELECT T_NOMEGRUPO FROM tb_grupo"));

            Ui.Run(() => { Duplo(f, "dgv_grupo", 0); Ui.Clicar(f, "btn_editar"); Ui.Texto(f, "tb_nomeGrupo", "PROFESSORES"); Ui.Clicar(f, "btn_salvar"); });
            Assert.Equal("PROFESSORES", Valor("SELECT T_NOMEGRUPO FROM tb_grupo"));
            Assert.Equal("1", Valor("SELECT COUNT(*) FROM tb_grupo"));

            Ui.Run(() => { Duplo(f, "dgv_grupo", 0); Ui.Clicar(f, "btn_editar"); Ui.Clicar(f, "btn_excluir"); });
            Assert.Equal("0", Valor("SELECT COUNT(*) FROM tb_grupo"));
            Assert.Equal(0, Linhas(f, "dgv_grupo"));
            Assert.Contains("Exclusão realizada com sucesso!", Ui.Mensagens);
            Cabecalho(f, "dgv_grupo");

            Ui.Run(() => { Ui.Clicar(f, "btn_novo"); Ui.Texto(f, "tb_nomeGrupo", "VISITANTES"); Ui.Clicar(f, "btn_salvar"); });
            Assert.Equal("VISITANTES", Valor("SELECT T_NOMEGRUPO FROM tb_grupo"));
            Assert.Equal(1, Linhas(f, "dgv_grupo"));
        }

        [Fact]
        public void GrupoEmUsoTrocaPessoasParaOEscolhidoEDepoisNovoInsere()
        {
            // Group 1 is used by ANA and RUI, and the unrelated rule-device link must survive the
            // delete.
            Sql("INSERT INTO tb_grupo VALUES (1, 'A'), (2, 'B'), (3, 'C');" +
                "INSERT INTO tb_funcionarios (N_IDFUNCIONARIO, T_NOMECOMPLETO, N_IDGRUPO) VALUES (10, 'ANA', 1), (11, 'RUI', 1), (12, 'EVA', 2);" +
                "INSERT INTO tb_equipamentosRegras VALUES (1, 7);");
            var f = Abrir<F_grupo>();
            string antigo = null, rotulo = null;
            int opcoes = 0;
            // Chooses group 3 and captures what the dialog shows: the old id and name, the label
            // and the choice count. There are 2 choices out of 3 groups, so the group being
            // deleted is not offered.
            TrocarPor("3", true, d =>
            {
                antigo = Ui.Campo<TextBox>(d, "tb_idAntigo").Text + " " + Ui.Campo<TextBox>(d, "tb_nomeAntigo").Text;
                rotulo = Ui.Campo<Label>(d, "lb_excluirNovo").Text;
                opcoes = Ui.Campo<ComboBox>(d, "cb_novo").Items.Count;
            });
            Ui.Run(() => { Duplo(f, "dgv_grupo", 0); Ui.Clicar(f, "btn_editar"); Ui.Clicar(f, "btn_excluir"); });

            Assert.Equal("1 A", antigo);
            Assert.Equal("Grupo novo:", rotulo);
            Assert.Equal(2, opcoes);
            // Employees 10 and 11 move from group 1 to 3 and employee 12 stays in 2. One prompt
            // closed, group 1 is gone and the grid shows B and C.
            Assert.Equal("3,3,2", Lista("SELECT N_IDGRUPO FROM tb_funcionarios ORDER BY N_IDFUNCIONARIO"));
            Assert.Equal(1, avisos);
            Assert.Equal("B,C", Lista("SELECT T_NOMEGRUPO FROM tb_grupo ORDER BY 1"));
            Assert.Equal("1", Valor("SELECT COUNT(*) FROM tb_equipamentosRegras"));
            Assert.Equal(2, Linhas(f, "dgv_grupo"));

            // A new group still inserts after the reassignment.
            Ui.Run(() => { Ui.Clicar(f, "btn_novo"); Ui.Texto(f, "tb_nomeGrupo", "D"); Ui.Clicar(f, "btn_salvar"); });
            Assert.Equal("B,C,D", Lista("SELECT T_NOMEGRUPO FROM tb_grupo ORDER BY 1"));
        }

        [Fact]
        public void GrupoEmUsoFicaComoEstavaSemConfirmacao()
        {
            Sql("INSERT INTO tb_grupo VALUES (1, 'A'), (2, 'B');" +
                "INSERT INTO tb_funcionarios (N_IDFUNCIONARIO, N_IDGRUPO) VALUES (10, 1);");
            // Globais.confirmaMudanca is set before the form opens. With the prompt refused, the
            // employee stays in group 1, both groups remain, no reassignment dialog is left open
            // and the form is usable again.
            Globais.confirmaMudanca = true;
            var f = Abrir<F_grupo>();
            TrocarPor("2", false);
            Ui.Run(() => { Duplo(f, "dgv_grupo", 0); Ui.Clicar(f, "btn_editar"); Ui.Clicar(f, "btn_excluir"); });

            Assert.Equal("1", Valor("SELECT N_IDGRUPO FROM tb_funcionarios"));
            Assert.Equal("2", Valor("SELECT COUNT(*) FROM tb_grupo"));
            Assert.False(Ui.Run(() => Application.OpenForms.OfType<F_excluirEmUso>().Any()));
            Assert.True(Ui.Run(() => Ui.Campo<Button>(f, "btn_novo").Enabled && Ui.Campo<DataGridView>(f, "dgv_grupo").Enabled));
        }

        [Fact]
        public void RegraCriadaComDoisEquipamentosTemVinculosEditadosEExcluidos()
        {
            // The second double-click on row 1 must be rejected with the already-inserted message,
            // so only links 1-1 and 1-2 are saved.
            Equipamentos();
            var f = Abrir<F_regrasDeAcesso>();
            Ui.Run(() =>
            {
                Ui.Clicar(f, "btn_novo");
                Ui.Texto(f, "tb_nomeRegra", "LIVRE");
                Duplo(f, "dgv_equipamentos", 0);
                Duplo(f, "dgv_equipamentos", 1);
                Duplo(f, "dgv_equipamentos", 1);
                Ui.Clicar(f, "btn_salvar");
            });
            Assert.Contains("Esta linha já foi inserida aos equipamentos vinculados!", Ui.Mensagens);
            Assert.Equal("LIVRE", Valor("SELECT T_NOMEREGRADEACESSO FROM tb_regrasDeAcesso WHERE N_IDREGRADEACESSO = 1"));
            Assert.Equal("1-1,1-2", Vinculos());

            // Editing loads both links. Removing the selected first one leaves only 1-2 after
            // save.
            Ui.Run(() =>
            {
                Duplo(f, "dgv_regrasDeAcesso", 0);
                Assert.Equal(2, Ui.Campo<DataGridView>(f, "dgv_equipamentosVinculados").Rows.Count);
                Ui.Clicar(f, "btn_editar");
                Ui.Campo<DataGridView>(f, "dgv_equipamentosVinculados").Rows[0].Selected = true;
                Ui.Chamar(f, "RetirarEquipamento_Click", null, EventArgs.Empty);
                Ui.Texto(f, "tb_nomeRegra", "RESTRITA");
                Ui.Clicar(f, "btn_salvar");
            });
            Assert.Equal("RESTRITA", Valor("SELECT T_NOMEREGRADEACESSO FROM tb_regrasDeAcesso"));
            Assert.Equal("1-2", Vinculos());
            // Pressing new after loading a rule must leave the linked grid enabled, and cancel
            // then discards the draft.
            Ui.Run(() =>
            {
                Duplo(f, "dgv_regrasDeAcesso", 0);
                Ui.Clicar(f, "btn_novo");
                Assert.True(Ui.Campo<DataGridView>(f, "dgv_equipamentosVinculados").Enabled);
                Ui.Clicar(f, "btn_cancelar");
            });

            // Deleting the rule removes its links too and leaves an empty grid, whose header
            // double-click must do nothing.
            Ui.Run(() => { Duplo(f, "dgv_regrasDeAcesso", 0); Ui.Clicar(f, "btn_editar"); Ui.Clicar(f, "btn_excluir"); });
            Assert.Equal("0", Valor("SELECT COUNT(*) FROM tb_regrasDeAcesso"));
            Assert.Equal("", Vinculos());
            Assert.Equal(0, Linhas(f, "dgv_regrasDeAcesso"));
            Cabecalho(f, "dgv_regrasDeAcesso");
        }

        [Fact]
        public void RegraEmUsoExcluidaPeloExcluirEmUsoLevaSeusVinculos()
        {
            // Rule 1 is used by two employees and linked to devices 1 and 2, while rule 2 is
            // linked only to device 2.
            Equipamentos();
            Sql("INSERT INTO tb_regrasDeAcesso VALUES (1, 'LIVRE'), (2, 'RESTRITA');" +
                "INSERT INTO tb_equipamentosRegras VALUES (1, 1), (1, 2), (2, 2);" +
                "INSERT INTO tb_funcionarios (N_IDFUNCIONARIO, N_IDREGRADEACESSO) VALUES (10, 1), (11, 1);");
            var f = Abrir<F_regrasDeAcesso>();
            TrocarPor("2", true);
            Ui.Run(() => { Duplo(f, "dgv_regrasDeAcesso", 0); Ui.Clicar(f, "btn_editar"); Ui.Clicar(f, "btn_excluir"); });

            // Both employees move to rule 2, and rule 1 goes along with its links, leaving only
            // 2-2. Globais.apagandoRegra must be false again afterwards.
            Assert.Equal("2,2", Lista("SELECT N_IDREGRADEACESSO FROM tb_funcionarios"));
            Assert.Equal("RESTRITA", Valor("SELECT group_concat(T_NOMEREGRADEACESSO) FROM tb_regrasDeAcesso"));
            Assert.Equal("2-2", Vinculos());
            Assert.False(Globais.apagandoRegra);
            Assert.Equal(1, Linhas(f, "dgv_regrasDeAcesso"));
        }

        [Fact]
        public void RegraSemNomeOuSemEquipamentoNaoESalva()
        {
            Equipamentos();
            Sql("INSERT INTO tb_regrasDeAcesso VALUES (1, 'LIVRE'); INSERT INTO tb_equipamentosRegras VALUES (1, 1);");
            var f = Abrir<F_regrasDeAcesso>();
            // Saving with no name gives the name message, and saving with a name but no device
            // gives the device message. Neither attempt inserts a rule.
            Ui.Run(() =>
            {
                Ui.Clicar(f, "btn_novo");
                Ui.Clicar(f, "btn_salvar");
                Ui.Texto(f, "tb_nomeRegra", "NOVA");
                Ui.Clicar(f, "btn_salvar");
            });
            Assert.Equal(new[] { "Verifique o campo de nome!", "Seleciona ao menos 1 equipamento!" }, Ui.Mensagens);
            Assert.Equal("1", Valor("SELECT COUNT(*) FROM tb_regrasDeAcesso"));

            // Editing rule 1 and removing its only device must be refused with the device message,
            // the third one collected. The old name and link are kept.
            Ui.Run(() =>
            {
                Ui.Clicar(f, "btn_cancelar");
                Duplo(f, "dgv_regrasDeAcesso", 0);
                Ui.Clicar(f, "btn_editar");
                Ui.Campo<DataGridView>(f, "dgv_equipamentosVinculados").Rows[0].Selected = true;
                Ui.Chamar(f, "RetirarEquipamento_Click", null, EventArgs.Empty);
                Ui.Texto(f, "tb_nomeRegra", "OUTRA");
                Ui.Clicar(f, "btn_salvar");
            });
            Assert.Equal("Seleciona ao menos 1 equipamento!", Ui.Mensagens[2]);
            Assert.Equal("LIVRE", Valor("SELECT T_NOMEREGRADEACESSO FROM tb_regrasDeAcesso"));
            Assert.Equal("1-1", Vinculos());
        }

        [Fact]
        public void MenuAbreGruposERegrasDeAcesso()
        {
            // Each menu item must open its form visibly, and each answer closes the form it
            // received.
            var p = Abrir<F_Principal>();
            var menu = Ui.Campo<MenuStrip>(p, "menu");
            bool grupos = false, regras = false;
            Ui.Responder<F_grupo>(g => { grupos = g.Visible; g.Close(); });
            Ui.Run(() => menu.Items.Cast<ToolStripItem>().First(i => i.Text == "Grupos").PerformClick());
            Ui.Responder<F_regrasDeAcesso>(r => { regras = r.Visible; r.Close(); });
            Ui.Run(() => menu.Items.Cast<ToolStripItem>().First(i => i.Text == "Regras de acesso").PerformClick());
            Assert.True(grupos && regras);
        }
    }
}
