/*
 * Tests that call USBPelrolix commands directly against the instrument state set by
 * Auxiliar.NovaPasta. A command only starts the work, and its end is reported through the
 * USBComandoRealizado event. Executa subscribes, starts the command, waits up to 20 seconds for
 * the event and unsubscribes. Realiza also requires a successful status. Results are then read
 * from the object's properties, from the private memoriaLida list or from the instrument state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Xunit;

namespace TORVIRIA.Tests
{
    public class USBPelrolixTests
    {
        /// <summary>
        /// xUnit builds a new test class instance for each test, so each test gets its own
        /// interface object.
        /// </summary>
        private readonly USBPelrolix usb = new USBPelrolix();

        /// <summary>
        /// Starts a command and returns how it ended.
        /// </summary>
        private USBPelrolix.USBComandoEventArgs Executa(Action comando)
        {
            // The handler is attached before the command starts, so an end reported at once is not
            // missed. This includes the refusal raised while another command is still running.
            USBPelrolix.USBComandoEventArgs fim = null;
            // The event may be raised on another thread, so the wait is on an event object instead
            // of on the result variable.
            ManualResetEvent realizado = new ManualResetEvent(false);
            USBPelrolix.USBComandoEventHandler aviso = (s, e) => { fim = e; realizado.Set(); };
            usb.USBComandoRealizado += aviso;
            comando();
            Assert.True(realizado.WaitOne(20000), "o comando não terminou");
            // Detaching the handler keeps later commands from overwriting the result or signalling
            // this wait.
            usb.USBComandoRealizado -= aviso;
            return fim;
        }

        private void Realiza(Action comando)
        {
            USBPelrolix.USBComandoEventArgs fim = Executa(comando);
            // The failure message names the command and its reason.
            Assert.True(fim.Status, fim.Comando + ": " + fim.Message);
        }

        [Fact]
        public void LerRegistrosTrazOsRegistrosDaAreaComHorariosEValores()
        {
            // 13 records come in batches of 6, 6 and 1.
            Auxiliar.NovaPasta(Auxiliar.Exemplo(13));

            Realiza(() => usb.LerRegistros("Secador", 1, true));

            Coletas coleta = usb.ColetasRealizadas.Single();
            Assert.Equal("Secador", coleta.Nome);
            Assert.Equal(1, coleta.Area);
            Assert.Equal(Enumerable.Range(1, 13), coleta.MedidasLidas.Select(m => (int)m.Numero));
            Assert.Equal(new DateTime(2026, 12, 10, 14, 0, 0), coleta.MedidasLidas[12].Horario);
            Assert.Equal(22f, coleta.MedidasLidas[12].Valor);
        }

        [Fact]
        public void LerRegistrosDeAreaCom255RegistrosTrazTodosETermina()
        {
            // 255 is the largest count that fits in one byte. The read must still end and return
            // every record.
            Auxiliar.NovaPasta(Auxiliar.Exemplo(255));

            Realiza(() => usb.LerRegistros("Secador", 1, true));

            Assert.Equal(255, usb.ColetasRealizadas.Single().MedidasLidas.Count);
        }

        [Fact]
        public void ComandoRecusadoComOutroEmCursoNaoLiberaAUSB()
        {
            Auxiliar.NovaPasta(Auxiliar.Exemplo());
            // The replies are handled under this lock, so while the test holds it the read started
            // here cannot go on.
            object trava = typeof(InterfaceHID).GetField("trava", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(usb);
            USBPelrolix.USBComandoEventArgs recusa;
            lock (trava)
            {
                // This read starts but cannot progress while the lock is held. The test expects it
                // to keep the USB busy.
                usb.LerRegistros("Secador", 1, true);
                // Executa returns while the lock is still held, which shows that the refusal is
                // reported without waiting for the lock.
                recusa = Executa(usb.IniciaMedidaMedia);
                Assert.True(usb.EstaOcupado);
            }

            Assert.Equal("USB ocupada", recusa.Message);
            Assert.True(Auxiliar.Espera(() => !usb.EstaOcupado));
            // Once the lock is released, the first read finishes with all 14 area-1 records. The
            // refused command did not disturb it.
            Assert.Equal(14, usb.ColetasRealizadas.Single().MedidasLidas.Count);
        }

        [Fact]
        public void LerRegistrosDeAreaVaziaNaoCriaColeta()
        {
            Auxiliar.NovaPasta(Auxiliar.Exemplo());

            Realiza(() => usb.LerRegistros("Vazia", 3, true));

            // An area with no records must leave ColetasRealizadas empty instead of adding an
            // empty collection.
            Assert.Empty(usb.ColetasRealizadas);
        }

        [Fact]
        public void AjustarRelogioAcertaORelogioDoEquipamento()
        {
            Auxiliar.NovaPasta(Auxiliar.Exemplo());

            Realiza(usb.AjustarRelogio);

            Assert.True((DateTime.Now - Auxiliar.Estado().Relogio).TotalMinutes < 2);
        }

        [Fact]
        public void LimpaRegistrosApagaOsRegistros()
        {
            Auxiliar.NovaPasta(Auxiliar.Exemplo());

            Realiza(usb.LimpaRegistros);

            Assert.Empty(Auxiliar.Estado().Registros);
        }

        [Fact]
        public void ComandosDeMemoriaEscrevemLeemELimpam()
        {
            Auxiliar.NovaPasta(Auxiliar.Exemplo());
            // The list is fetched once, so the later checks expect the commands to refill this
            // same list.
            List<byte> lida = Auxiliar.Campo<List<byte>>(usb, "memoriaLida");

            Realiza(usb.LimpaMemoria);
            Realiza(usb.EscreveMemoria);
            Realiza(usb.LeValorMemoria);
            Assert.Equal(new byte[] { 0xFF, 0xAA, 0 }, lida.Take(3));
            // Each request reads the next 64 bytes, so byte n of the memory is item n.
            Assert.Equal(SettingsUSB.Default.TamMemoria, lida.Count);
            // Skip(254).Take(4) checks bytes 254 to 257, which cross the boundary at 255.
            Assert.Equal(new byte[] { 0, 0xFF, 0xAA, 0 }, lida.Skip(254).Take(4));

            Realiza(usb.TesteMemoria);
            Assert.Equal(new byte[] { 0xFF, 0xAA, 0 }, lida.Take(3));
            Assert.Equal(new byte[] { 0, 0xFF, 0xAA, 0 }, lida.Skip(254).Take(4));
            Realiza(usb.LeValorMemoria);
            // A new read finds every byte zero. This shows that TesteMemoria leaves the memory
            // cleared, even though lida still held the pattern it read.
            Assert.All(lida, b => Assert.Equal(0, b));
        }

        [Fact]
        public void MedidasDeCalibracaoTrazemPWMMediaEPulsos()
        {
            Auxiliar.NovaPasta(Auxiliar.Exemplo());

            Realiza(usb.CalibraEquipamento);
            Realiza(usb.IniciaMedidaMedia);
            Assert.Equal(new int?[] { 775, 780 }, new[] { usb.ValorPWM1, usb.ValorPWM2 });
            Realiza(usb.LeMedidaMedias);
            Assert.Equal(2534, usb.ValorMedia);

            // The value is cleared so that the next assert proves IniciaMedidasPulsos reads PWM1
            // again.
            usb.ValorPWM1 = null;
            Realiza(usb.IniciaMedidasPulsos);
            Assert.Equal(775, usb.ValorPWM1);
            Realiza(usb.LeMedidaPulsos);
            Assert.Equal(980, usb.ValorPulsos);
            Realiza(usb.FinalizaCalibracao);
        }

        [Fact]
        public void ComandosDePWMMudamAsSaidasDoEquipamento()
        {
            Auxiliar.NovaPasta(Auxiliar.Exemplo());

            Realiza(usb.IncrementaPWM1);
            Realiza(usb.IncrementaPWM2);
            Realiza(usb.IncrementaPWM2);
            // 775 + 1 = 776 and 780 + 2 = 782.
            Assert.Equal(new int?[] { 776, 782 }, new[] { usb.ValorPWM1, usb.ValorPWM2 });
            Realiza(usb.DecrementaPWM1);
            Realiza(usb.DecrementaPWM2);
            Realiza(usb.IncrementaPWM);
            // One step down and one joint step up leave both unchanged: 776 − 1 + 1 = 776 and 782
            // − 1 + 1 = 782.
            Assert.Equal(new int?[] { 776, 782 }, new[] { usb.ValorPWM1, usb.ValorPWM2 });
            Realiza(usb.DecrementaPWM);
            Realiza(usb.DecrementaPWM);
            // Two joint steps down give 776 − 2 = 774 and 782 − 2 = 780, checked on the instrument
            // itself.
            Assert.Equal(new[] { 774, 780 }, new[] { Auxiliar.Estado().PWM1, Auxiliar.Estado().PWM2 });

            Realiza(() => usb.EnviarPWM(600, 900));
            // Both values are cleared so that only LerPWM can fill them again.
            usb.ValorPWM1 = usb.ValorPWM2 = null;
            Realiza(usb.LerPWM);
            Assert.Equal(new int?[] { 600, 900 }, new[] { usb.ValorPWM1, usb.ValorPWM2 });
        }

        [Fact]
        public void OffsetDescontaAMediaAtualEZerarDevolve()
        {
            Auxiliar.NovaPasta(Auxiliar.Exemplo());

            Realiza(() => usb.AjustarOffset(1));
            Realiza(usb.LeMedidaMedias);
            // After AjustarOffset the current average is subtracted, so the reading is 0. Clearing
            // the offset with ZerarOffset brings back 2534.
            Assert.Equal(0, usb.ValorMedia);

            Realiza(usb.ZerarOffset);
            Realiza(usb.LeMedidaMedias);
            Assert.Equal(2534, usb.ValorMedia);
        }

        [Fact]
        public void NumeroDeSerieGravadoELidoComNoveCaracteres()
        {
            Auxiliar.NovaPasta(Auxiliar.Exemplo());

            Realiza(() => usb.GravaNumSerie("AB12345678XYZ"));
            Realiza(usb.LeNumSerie);

            // Only nine of the thirteen written characters are kept.
            Assert.Equal("AB1234567", usb.SerialNumber);
        }

        [Fact]
        public void SemEquipamentoOComandoFalha()
        {
            Auxiliar.NovaPasta(null);

            USBPelrolix.USBComandoEventArgs fim = Executa(usb.AjustarRelogio);

            Assert.False(fim.Status);
            // With no instrument the command still reports its end, but with a failed status and
            // this message.
            Assert.Equal("Equipamento não encontrado", fim.Message);
        }
    }
}
