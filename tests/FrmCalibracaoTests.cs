/*
 * Tests for FrmCalibracao, which is opened from FormPrincipal's menu. Its commands run through the
 * form's private interfaceUSB object while a timer polls the instrument. Button handlers return
 * before the instrument answers, so checks wait for either a text change through Auxiliar.Espera
 * or for EstaOcupado to clear. Each test must end with Fecha, which stops the polling and waits
 * before closing both windows. Expected PWM, average and offset values come from the example
 * instrument state set by Auxiliar.NovaPasta.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TORVIRIA.Tests
{
    public class FrmCalibracaoTests
    {
        /// <summary>
        /// Kept so that Fecha can close the main window after the calibration window.
        /// </summary>
        private FormPrincipal principal;
        private FrmCalibracao form;

        private T Controle<T>(string nome)
        {
            return Auxiliar.Campo<T>(form, nome);
        }

        private string Texto(string nome)
        {
            // Reads the raw text, so numbers are compared as displayed, with a comma as the
            // decimal separator.
            return Controle<TextBox>(nome).Text;
        }

        private bool Habilitado(string nome)
        {
            return Controle<Button>(nome).Enabled;
        }

        /// <summary>
        /// Opens the calibration window from the main window's menu.
        /// </summary>
        private void Abre(EstadoEquipamento estado)
        {
            Auxiliar.NovaPasta(estado);
            principal = new FormPrincipal();
            principal.Show();
            // The menu click opens the window. Single then proves exactly one calibration window
            // is open.
            Auxiliar.Campo<ToolStripMenuItem>(principal, "calibraçãoToolStripMenuItem").PerformClick();
            form = Application.OpenForms.OfType<FrmCalibracao>().Single();
        }

        /// <summary>
        /// Waits until the window's command has ended.
        /// </summary>
        private void Aguarda()
        {
            // The wait is on the form's own interface object, the same one its handlers and timer
            // use.
            Assert.True(Auxiliar.Espera(() => !Auxiliar.Campo<USBPelrolix>(form, "interfaceUSB").EstaOcupado));
        }

        /// <summary>
        /// Stops the polling, waits for the last command and closes both windows.
        /// </summary>
        private void Fecha()
        {
            // The timer is stopped first so that no tick can start a new command between the wait
            // and closing the window.
            Controle<Timer>("timerCalibracao").Enabled = false;
            Aguarda();
            form.Close();
            principal.Close();
        }

        private void Passo1()
        {
            Auxiliar.Chama(form, "btnCalibrarPasso1_Click");
            // The reply arrives later, so the test waits for the text instead of reading it right
            // away.
            Assert.True(Auxiliar.Espera(() => Texto("tbxPWM1") == "775"));
        }

        [Fact]
        public void Passo1MostraPWMELeAMediaACadaTique()
        {
            Abre(Auxiliar.Exemplo());

            Passo1();

            Assert.Equal("780", Texto("tbxPWM2"));
            Assert.True(Habilitado("btnAumentarPWM1") && Habilitado("btnDiminuirPWM2"));
            // Step 1 disables its own button and enables the PWM arrows for the running step.
            Assert.False(Habilitado("btnCalibrarPasso1"));
            // The timer reads the average on each tick. 25,34 matches the raw average 2534 read in
            // the USB tests, divided by 100.
            Assert.True(Auxiliar.Espera(() => Texto("tbxMediaMedidas") == "25,34"));
            Fecha();
        }

        [Fact]
        public void SetasDoPasso1MudamCadaPWM()
        {
            Abre(Auxiliar.Exemplo());
            Passo1();

            Auxiliar.Chama(form, "btnAumentarPWM1_Click");
            Assert.True(Auxiliar.Espera(() => Texto("tbxPWM1") == "776"));
            Auxiliar.Chama(form, "btnDiminuirPWM2_Click");
            Assert.True(Auxiliar.Espera(() => Texto("tbxPWM2") == "779"));

            Fecha();
            // After Fecha no command is pending, so the instrument holds 775 + 1 = 776 and 780 − 1
            // = 779.
            Assert.Equal(new[] { 776, 779 }, new[] { Auxiliar.Estado().PWM1, Auxiliar.Estado().PWM2 });
        }

        [Fact]
        public void Passo2MostraOErroDosPulsosESuasSetasMudamOsDoisPWM()
        {
            EstadoEquipamento estado = Auxiliar.Exemplo();
            // The pulse count is changed from the example so that step 2 shows a nonzero error.
            estado.Pulsos = 1015;
            Abre(estado);

            Auxiliar.Chama(form, "btnCalibrarPasso2_Click");
            Assert.True(Auxiliar.Espera(() => Texto("tbxErroPulsos") == "-1,5"));
            // Step 2 uses the joint arrows, and the separate PWM1 arrow of step 1 stays disabled.
            Assert.True(Habilitado("btnAumentarPWM") && !Habilitado("btnAumentarPWM1"));

            Auxiliar.Chama(form, "btnAumentarPWM_Click");
            // The joint arrow raises both outputs by one: 775 → 776 and 780 → 781.
            Assert.True(Auxiliar.Espera(() => Texto("tbxPWM1") == "776" && Texto("tbxPWM2") == "781"));
            Fecha();
        }

        [Fact]
        public void EnviarELerPWM()
        {
            Abre(Auxiliar.Exemplo());
            Controle<NumericUpDown>("nudPWM1").Value = 600;
            Controle<NumericUpDown>("nudPWM2").Value = 900;

            Auxiliar.Chama(form, "btnEnviarPWM_Click");
            // The values must reach the instrument before the read, or LerPWM could return the old
            // outputs.
            Aguarda();
            Assert.Equal(new[] { 600, 900 }, new[] { Auxiliar.Estado().PWM1, Auxiliar.Estado().PWM2 });
            Auxiliar.Chama(form, "btnLerPWM_Click");

            Assert.True(Auxiliar.Espera(() => Texto("tbxPWM1") == "600" && Texto("tbxPWM2") == "900"));
            Fecha();
        }

        [Fact]
        public void FinalizarVoltaAosBotoesDoInicioEParaDeLer()
        {
            Abre(Auxiliar.Exemplo());
            Passo1();

            Auxiliar.Chama(form, "btnFinalizarCalibracao_Click");

            Assert.True(Auxiliar.Espera(() => Habilitado("btnCalibrarPasso1")));
            // After finalizing, the step-1 controls are reset to disabled and the timer is
            // stopped.
            Assert.False(Habilitado("btnFinalizarCalibracao") || Habilitado("btnAumentarPWM1"));
            Assert.True(Habilitado("btnDefinirOffset") && Habilitado("btnCalibrarPasso2"));
            Assert.False(Controle<Timer>("timerCalibracao").Enabled);
            Fecha();
        }

        [Fact]
        public void DefinirELimparOffset()
        {
            Abre(Auxiliar.Exemplo());

            using (Mensagens mensagens = new Mensagens())
            {
                Auxiliar.Chama(form, "btnDefinirOffset_Click");
                Assert.True(mensagens.Espera("Comando Enviado com Sucesso"));
                // The offset is set to the current average, 2534.
                Assert.Equal(2534, Auxiliar.Estado().Offset);

                // Clearing the captured texts makes sure the next Espera matches the new message
                // and not the earlier one.
                mensagens.Textos.Clear();
                Auxiliar.Chama(form, "btnLimparOffset_Click");
                Assert.True(mensagens.Espera("Comando Enviado com Sucesso"));
            }

            Assert.Equal(0, Auxiliar.Estado().Offset);
            Fecha();
        }

        [Fact]
        public void NumeroDeSerieGravadoELido()
        {
            Abre(Auxiliar.Exemplo());
            TextBox serial = Controle<TextBox>("txtSerial");

            using (Mensagens mensagens = new Mensagens())
            {
                serial.Text = "AB12345678XYZ";
                Auxiliar.Chama(form, "btnGravarNumSerie_Click");
                Assert.True(mensagens.Espera("Comando Enviado com Sucesso"));

                serial.Text = "";
                Auxiliar.Chama(form, "btnLerNumSerie_Click");
                Assert.True(mensagens.Espera("O número de série foi lido com sucesso."));
            }

            // Thirteen characters are written, but only the first nine are read back.
            Assert.Equal("AB1234567", serial.Text);
            Fecha();
        }

        [Fact]
        public void AtalhosDoMenuOcultoChamamOsMesmosComandos()
        {
            Abre(Auxiliar.Exemplo());

            using (Mensagens mensagens = new Mensagens())
            {
                Controle<ToolStripMenuItem>("limparRegistrosToolStripMenuItem").PerformClick();
                Assert.True(mensagens.Espera("Memória apagada com sucesso"));
                Controle<ToolStripMenuItem>("ajustarRelogioToolStripMenuItem").PerformClick();
                Assert.True(mensagens.Espera("Relógio Ajustado com sucesso"));
            }

            Assert.Empty(Auxiliar.Estado().Registros);
            // The menu strip is hidden, yet PerformClick still runs its items.
            Assert.False(Controle<MenuStrip>("menuStrip1").Visible);
            Fecha();
        }

        [Fact]
        public void AtalhosDeOffsetSoDepoisDeFinalizarPeloAtalho()
        {
            Abre(Auxiliar.Exemplo());

            // Before the calibration is finalized through its shortcut, the offset shortcut starts
            // no command and the offset stays 0.
            Controle<ToolStripMenuItem>("definirOffSetToolStripMenuItem").PerformClick();
            Assert.False(Auxiliar.Campo<USBPelrolix>(form, "interfaceUSB").EstaOcupado);
            Assert.Equal(0, Auxiliar.Estado().Offset);

            Passo1();
            Controle<ToolStripMenuItem>("finalizarCalibracaoToolStripMenuItem").PerformClick();
            Assert.True(Auxiliar.Espera(() => Habilitado("btnCalibrarPasso1")));
            using (Mensagens mensagens = new Mensagens())
            {
                Controle<ToolStripMenuItem>("definirOffSetToolStripMenuItem").PerformClick();
                Assert.True(mensagens.Espera("Comando Enviado com Sucesso"));
            }

            // After the shortcut finalizes step 1, the same offset shortcut sets the offset to the
            // average, 2534.
            Assert.Equal(2534, Auxiliar.Estado().Offset);
            Fecha();
        }

        [Fact]
        public void SemEquipamentoOsPassosEOsComandosAvisam()
        {
            // A null state means no instrument, so every command has to fail.
            Abre(null);

            using (Mensagens mensagens = new Mensagens())
            {
                Auxiliar.Chama(form, "btnCalibrarPasso1_Click");
                Assert.True(mensagens.Espera("Erro ao comunicar com o equipamento"));
                // On failure, step 1 stays available so the user can try again.
                Assert.True(Habilitado("btnCalibrarPasso1"));

                Auxiliar.Chama(form, "btnDefinirOffset_Click");
                Assert.True(mensagens.Espera("Erro ao Enviar Comando"));
            }
            Fecha();
        }
    }
}
