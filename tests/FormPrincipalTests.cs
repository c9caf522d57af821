/*
 * Tests that drive FormPrincipal through its controls and private handlers, which are reached by
 * name with Auxiliar.Campo and Auxiliar.Chama. Each test first calls Auxiliar.NovaPasta to set the
 * instrument state, or passes null for no instrument. It may then seed medidas.bin with Salva
 * before calling Abre, because the saved collections are expected to be loaded when the form
 * opens. On the Medidas tab the order is Escolhe, then Busca, then Analisar, since each step works
 * on the result of the one before. Every test closes the form at the end so the next one starts
 * with a new window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TORVIRIA.Tests
{
    public class FormPrincipalTests
    {
        /// <summary>
        /// Set by Abre; every helper reads controls from this instance, so Abre must run before
        /// them.
        /// </summary>
        private FormPrincipal form;

        private T Controle<T>(string nome)
        {
            return Auxiliar.Campo<T>(form, nome);
        }

        /// <summary>
        /// Show raises the form's Load event. DoEvents then runs the queued window messages so the
        /// controls are filled before the asserts read them.
        /// </summary>
        private void Abre()
        {
            form = new FormPrincipal();
            form.Show();
            Application.DoEvents();
        }

        private static void Salva(params Coletas[] coletas)
        {
            // Writes a List<Coletas>, the same type Salvas casts back to. It uses the same path
            // that the form reads and that the warning test checks with File.Exists.
            SerializeObjects.SerializaBin("\\medidas.bin", coletas.ToList());
        }

        private static List<Coletas> Salvas()
        {
            // The direct cast throws if the file holds a list of another type, so call this only
            // after the form has saved collections.
            return (List<Coletas>)SerializeObjects.DeserializaBin("\\medidas.bin", null);
        }

        /// <summary>
        /// A collection of area 1 with the first n records of the example instrument.
        /// </summary>
        private static Coletas Coleta(string nome, int n)
        {
            return new Coletas(nome, 1, DateTime.Now, Auxiliar.Exemplo(n).Registros.Where(m => m.Area == 1).ToList());
        }

        private void Coletar(string nome, Mensagens mensagens, string resposta)
        {
            // An empty name here drives the warning case in
            // NovaColetaSemNomeOuSemEquipamentoAvisa.
            Controle<TextBox>("tbxNomeLocal").Text = nome;
            Auxiliar.Chama(form, "btnColetar_Click");
            // Espera's result is asserted, so the test fails if the form never shows the expected
            // text.
            Assert.True(mensagens.Espera(resposta));
            // The button is checked after the message on both success and warning, so the collect
            // button must end up enabled in either case.
            Assert.True(Controle<Button>("btnColetar").Enabled);
        }

        /// <summary>
        /// Chooses a collection on the Medidas tab.
        /// </summary>
        private void Escolhe(int indice)
        {
            // The Medidas tab is selected before the combo box changes, the same order a user
            // would follow.
            Controle<TabControl>("tabPrincipal").SelectedIndex = 1;
            Controle<ComboBox>("cbbColetas").SelectedIndex = indice;
            Application.DoEvents();
        }

        /// <summary>
        /// Types a time range on the Medidas tab and runs Buscar.
        /// </summary>
        private void Busca(string inicio, string fim)
        {
            // The masks take HH:mm text, so a value such as 99:99 can be typed and must be refused
            // by the handler.
            Controle<MaskedTextBox>("txtHoraInicio").Text = inicio;
            Controle<MaskedTextBox>("txtHoraFim").Text = fim;
            Auxiliar.Chama(form, "btnBuscar_Click");
        }

        [Fact]
        public void InicioCarregaAsColetasSalvas()
        {
            Auxiliar.NovaPasta(null);
            Salva(Coleta("Secador", 3), Coleta("Silo", 2));

            Abre();

            // Both saved collections are expected as two rows in the grid and two items in the
            // combo box.
            Assert.Equal(2, Controle<DataGridView>("dgvColetas").Rows.Count);
            Assert.Equal(2, Controle<ComboBox>("cbbColetas").Items.Count);
            Assert.True(Controle<GroupBox>("gbxMedidas").Enabled);
            form.Close();
        }

        [Fact]
        public void InicioSemColetasDesabilitaMedidas()
        {
            Auxiliar.NovaPasta(null);

            Abre();

            Assert.Equal(0, Controle<DataGridView>("dgvColetas").Rows.Count);
            // With nothing saved the Medidas group is disabled, the opposite of the loaded case.
            Assert.False(Controle<GroupBox>("gbxMedidas").Enabled);
            form.Close();
        }

        [Fact]
        public void InicioComArquivoDeOutroTipoNaoCarregaNada()
        {
            Auxiliar.NovaPasta(null);
            // A list of strings is a valid serialized file but of the wrong type, and loading it
            // must leave the grid empty instead of failing.
            SerializeObjects.SerializaBin("\\medidas.bin", new List<string> { "Secador" });

            Abre();

            Assert.Equal(0, Controle<DataGridView>("dgvColetas").Rows.Count);
            form.Close();
        }

        [Fact]
        public void NovaColetaLeOLocalESalva()
        {
            Auxiliar.NovaPasta(Auxiliar.Exemplo(4));
            Abre();
            // Area 2 is chosen, so the saved collection must carry area 2 and only that area's
            // records.
            Controle<NumericUpDown>("nudLocal").Value = 2;

            using (Mensagens mensagens = new Mensagens())
                Coletar("Silo", mensagens, "Coleta Realizada");

            // Single also proves that exactly one collection was written to the file.
            Coletas salva = Salvas().Single();
            Assert.Equal(new object[] { "Silo", 2 }, new object[] { salva.Nome, salva.Area });
            Assert.Equal(50f, salva.MedidasLidas.Single().Valor);
            Assert.Equal(1, Controle<DataGridView>("dgvColetas").Rows.Count);
            form.Close();
        }

        [Fact]
        public void NovaColetaComNomeExistenteJuntaSoAsMedidasNovas()
        {
            Auxiliar.NovaPasta(Auxiliar.Exemplo(5));
            Salva(Coleta("Secador", 3));
            Abre();

            // Yes is the answer given for the existing name. The expected result has numbers 1 to
            // 5 with no repeats: 1 to 3 come from the file and only 4 and 5 are added from the
            // instrument.
            using (Mensagens mensagens = new Mensagens(DialogResult.Yes))
                Coletar("Secador", mensagens, "Coleta Realizada");

            List<Medida> medidas = Salvas().Single().MedidasLidas;
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, medidas.Select(m => (int)m.Numero));
            Assert.Equal(new[] { 10f, 11f, 12f, 13f, 14f }, medidas.Select(m => m.Valor));
            form.Close();
        }

        [Fact]
        public void NovaColetaSemNomeOuSemEquipamentoAvisa()
        {
            Auxiliar.NovaPasta(null);
            Abre();

            using (Mensagens mensagens = new Mensagens())
            {
                // The empty name is refused before any device access, and the name with no
                // instrument then fails on communication.
                Coletar("", mensagens, "Informe um nome para a coleta!");
                Coletar("Secador", mensagens, "Erro ao comunicar com o equipamento");
            }

            // Neither failed attempt may create the file.
            Assert.False(File.Exists("\\medidas.bin"));
            form.Close();
        }

        [Fact]
        public void ApagarColetaRemoveASelecionadaESalva()
        {
            Auxiliar.NovaPasta(null);
            Salva(Coleta("Secador", 3), Coleta("Silo", 2));
            Abre();
            DataGridView grade = Controle<DataGridView>("dgvColetas");
            // Row 1 is Silo, so after the delete only Secador may remain in the file and in the
            // grid.
            grade.CurrentCell = grade.Rows[1].Cells[0];

            using (new Mensagens(DialogResult.Yes))
                Auxiliar.Chama(form, "btnApagarColeta_Click");

            Assert.Equal("Secador", Salvas().Single().Nome);
            Assert.Equal(1, grade.Rows.Count);
            form.Close();
        }

        [Fact]
        public void MedidasDaColetaEscolhidaComDataEHorario()
        {
            Auxiliar.NovaPasta(null);
            Salva(Coleta("Secador", 14), Coleta("Silo", 2));
            Abre();

            Escolhe(0);

            // All 14 records are listed. The range starts at the first record, and the expected
            // end, 14:31, is one minute after the last record.
            Assert.Equal(14, Controle<DataGridView>("dgvMedidas").Rows.Count);
            Assert.Equal(new DateTime(2026, 12, 10), Controle<DateTimePicker>("dateInicio").Value.Date);
            Assert.Equal("08:00", Controle<MaskedTextBox>("txtHoraInicio").Text);
            Assert.Equal("14:31", Controle<MaskedTextBox>("txtHoraFim").Text);

            // The range is the chosen collection's own, not widened by the one chosen before.
            Escolhe(1);
            // Silo's two records end at 08:30, so its end is 08:31. This proves the range is
            // recomputed, not kept from Secador.
            Assert.Equal("08:31", Controle<MaskedTextBox>("txtHoraFim").Text);
            form.Close();
        }

        [Fact]
        public void DuploCliqueNaColetaMostraSuasMedidas()
        {
            Auxiliar.NovaPasta(null);
            Salva(Coleta("Secador", 3), Coleta("Silo", 2));
            Abre();

            // The handler is invoked directly with column 0 and row 1 (Silo), a left button and
            // two clicks. The sender is null, so the handler must not depend on it.
            form.GetType().GetMethod("dgvColetas_CellMouseDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(form, new object[] { null, new DataGridViewCellMouseEventArgs(0, 1, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)) });
            Application.DoEvents();

            Assert.Equal(1, Controle<TabControl>("tabPrincipal").SelectedIndex);
            // Silo has two records, and the double click must switch to the Medidas tab and list
            // them.
            Assert.Equal(2, Controle<DataGridView>("dgvMedidas").Rows.Count);
            form.Close();
        }

        [Fact]
        public void BuscarGuardaAsMedidasDoInicioAteAntesDoFim()
        {
            Auxiliar.NovaPasta(null);
            Salva(Coleta("Secador", 14));
            Abre();
            Escolhe(0);

            Busca("08:30", "09:30");

            // coletaFiltrada holds the search result, which Analisar later uses.
            List<Medida> filtradas = Controle<Coletas>("coletaFiltrada").MedidasLidas;
            // A one-hour window yields two values. The test name says the start is inclusive and
            // the end exclusive.
            Assert.Equal(new[] { 11f, 12f }, filtradas.Select(m => m.Valor));
            Assert.Equal(2, Controle<DataGridView>("dgvMedidas").Rows.Count);
            // Analisar is enabled only once a search has produced a result.
            Assert.True(Controle<Button>("btnAnalisar").Enabled);
            form.Close();
        }

        [Fact]
        public void BuscarNoIntervaloPreenchidoGuardaAUltimaMedidaAs2359()
        {
            Auxiliar.NovaPasta(null);
            // Area 4 with a last record at 23:59 tests the range across midnight.
            Salva(new Coletas("Noite", 4, DateTime.Now, new List<Medida> {
                new Medida { Area = 4, Numero = 1, Escala = 1, Valor = 20, Horario = new DateTime(2026, 11, 21, 23, 10, 0) },
                new Medida { Area = 4, Numero = 2, Escala = 1, Valor = 21.75f, Horario = new DateTime(2026, 11, 21, 23, 59, 0) } }));
            Abre();
            Escolhe(0);

            // One minute after 23:59 is 00:00 on the next day, so both the date and the time roll
            // over.
            Assert.Equal(new DateTime(2026, 11, 22), Controle<DateTimePicker>("dateFim").Value.Date);
            Assert.Equal("00:00", Controle<MaskedTextBox>("txtHoraFim").Text);
            // The range filled in by Escolhe is used unchanged. Because the end is exclusive at
            // 00:00, the 23:59 record must still be kept.
            Auxiliar.Chama(form, "btnBuscar_Click");

            Assert.Equal(2, Controle<Coletas>("coletaFiltrada").MedidasLidas.Count);
            form.Close();
        }

        [Fact]
        public void BuscarComHorarioInvalidoAvisa()
        {
            Auxiliar.NovaPasta(null);
            Salva(Coleta("Secador", 3));
            Abre();
            Escolhe(0);

            using (Mensagens mensagens = new Mensagens())
            {
                // 99:99 is not a valid time of day, so the search is refused with a warning.
                Busca("08:00", "99:99");
                Assert.True(mensagens.Espera("Informe um intervalo de tempo válido!"));

                // With the only collection deleted, nothing is chosen and nothing is found.
                Auxiliar.Chama(form, "btnApagarColeta_Click");
                Busca("08:00", "09:00");
            }
            // After the only collection is deleted, a valid search must leave the grid empty
            // instead of failing.
            Assert.Equal(0, Controle<DataGridView>("dgvMedidas").Rows.Count);
            form.Close();
        }

        [Fact]
        public void AnalisarMostraGraficoENumerosDasMedidasBuscadas()
        {
            Auxiliar.NovaPasta(null);
            Salva(Coleta("Secador", 14));
            Abre();
            Escolhe(0);
            // The end 10:01 is one minute past 10:00, so a record at 10:00 falls inside the
            // exclusive end.
            Busca("09:00", "10:01");

            Auxiliar.Chama(form, "btnAnalisar_Click");

            Assert.Equal(2, Controle<TabControl>("tabPrincipal").SelectedIndex);
            Assert.Equal("3", Controle<Label>("lblQuantMedidas").Text);
            Assert.Equal("10/12/2026 09:00:00", Controle<Label>("lblHoraPrimeiraMedida").Text);
            Assert.Equal("10/12/2026 10:00:00", Controle<Label>("lblHoraUltimaMedida").Text);
            // The span is the last time minus the first time: 10:00:00 − 09:00:00 = 01:00:00.
            Assert.Equal("01:00:00", Controle<Label>("lblTempoMedidas").Text);
            Assert.Equal(new[] { "14", "12" }, new[] { Controle<Label>("lblMaiorMedida").Text, Controle<Label>("lblMenorMedida").Text });
            // The chart has one series with one point per searched record, matching the count of
            // 3.
            Assert.Equal(3, Controle<System.Windows.Forms.DataVisualization.Charting.Chart>("crtMedidas").Series.Single().Points.Count);
            form.Close();
        }

        [Fact]
        public void AnalisarSemMedidasAvisa()
        {
            Auxiliar.NovaPasta(null);
            Salva(Coleta("Secador", 3));
            Abre();
            Escolhe(0);
            // This window is expected to hold none of the collection's records, so Analisar has
            // nothing to use.
            Busca("23:00", "23:30");

            using (Mensagens mensagens = new Mensagens())
            {
                Auxiliar.Chama(form, "btnAnalisar_Click");
                Assert.True(mensagens.Espera("Não há amostras para analisar!"));
            }
            // On the warning the form stays on the Medidas tab, index 1, instead of moving to the
            // analysis tab.
            Assert.Equal(1, Controle<TabControl>("tabPrincipal").SelectedIndex);
            form.Close();
        }

        [Fact]
        public void SalvarGraficoGravaUmBMP()
        {
            Auxiliar.NovaPasta(null);
            Salva(Coleta("Secador", 3));
            Abre();
            Escolhe(0);
            // Buscar runs with the full range set by Escolhe, so every record is analysed.
            Auxiliar.Chama(form, "btnBuscar_Click");
            Auxiliar.Chama(form, "btnAnalisar_Click");
            string pasta = Path.Combine(Environment.CurrentDirectory, "graficos");
            Directory.CreateDirectory(pasta);
            // The folder is created and preset in the dialog before saving, so the file is written
            // into a known existing folder.
            Controle<FolderBrowserDialog>("dialogSalvarImagem").SelectedPath = pasta;

            using (Mensagens mensagens = new Mensagens())
            {
                Auxiliar.Chama(form, "btnSalvarGrafico_Click");
                Assert.True(mensagens.Espera("Gráfico salvo com sucesso!"));
            }

            // The search covers every folder under the current directory. The name pattern
            // requires the file name to contain the collection name.
            string arquivo = Directory.GetFiles(Environment.CurrentDirectory, "*Gráfico Secador*.bmp", SearchOption.AllDirectories).Single();
            // Every BMP file starts with the two bytes "BM", so this checks the format and not
            // only the extension.
            Assert.Equal("BM", new string(File.ReadAllBytes(arquivo).Take(2).Select(b => (char)b).ToArray()));
            form.Close();
        }

        [Fact]
        public void MenuAjustaORelogioELimpaOsRegistros()
        {
            Auxiliar.NovaPasta(Auxiliar.Exemplo());
            Abre();

            using (Mensagens mensagens = new Mensagens(DialogResult.Yes))
            {
                Auxiliar.Chama(form, "AjustarRelogioMenuItem_Click");
                Assert.True(mensagens.Espera("Relógio Ajustado com sucesso"));
                Auxiliar.Chama(form, "LimparMemoriaMenuItem_Click");
                Assert.True(mensagens.Espera("Memória apagada com sucesso"));
            }

            // A two-minute margin allows for the time between setting the clock and reading it
            // back.
            Assert.True((DateTime.Now - Auxiliar.Estado().Relogio).TotalMinutes < 2);
            Assert.Empty(Auxiliar.Estado().Registros);
            form.Close();
        }

        [Fact]
        public void SobreAbreAJanelaSobre()
        {
            Auxiliar.NovaPasta(null);
            Abre();

            // PerformClick raises the menu item's Click event, just as a user click would.
            Controle<ToolStripMenuItem>("sobreToolStripMenuItem").PerformClick();

            // The About window is found among the open forms and closed before the main form.
            FormSobre sobre = Application.OpenForms.OfType<FormSobre>().Single();
            Assert.Equal("TORVIRIA", Auxiliar.Campo<Label>(sobre, "lblNome").Text);
            sobre.Close();
            form.Close();
        }
    }
}
