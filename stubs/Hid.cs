// STAND-IN: replaces the Windows HID API wrapper and the instrument behind it, since neither
// exists here. It plays one instrument for the whole process, present while its state file
// exists: equipamento.xml in the working folder, or the file the variable EQUIPAMENTO names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace TORVIRIA
{
    /// <summary>
    /// The instrument's state file: clock, records, PWM outputs, the sensor's average (hundredths)
    /// and pulse count, offset and serial number.
    /// </summary>
    public class EstadoEquipamento
    {
        public DateTime Relogio;
        public List<Medida> Registros = new List<Medida>();
        public int PWM1;
        public int PWM2;
        public int Media;
        public int Pulsos;
        public int Offset;
        public string NumeroSerie = "";
    }

    internal sealed class Hid
    {
        internal struct HIDP_CAPS
        {
            internal short InputReportByteLength;
            internal short OutputReportByteLength;
        }

        internal HIDP_CAPS Capabilities;

        // The instrument's own ids and report length (report ID plus 64 bytes).
        private const int VendorIDEquipamento = 4617;
        private const int ProductIDEquipamento = 1;
        private const short TamanhoRelatorio = 65;

        private static readonly object trava = new object();
        private static EstadoEquipamento estado;
        private static byte[] memoria;

        /// <summary>
        /// The reply to the last output report of this handle, until it is read.
        /// </summary>
        private byte[] resposta;

        private static string Arquivo
        {
            get { return Environment.GetEnvironmentVariable("EQUIPAMENTO") ?? "equipamento.xml"; }
        }

        /// <summary>
        /// Finds a device only for one fixed pair of ids and an existing state file, rather than by
        /// enumerating devices, and each successful call reloads the state from that file.
        /// </summary>
        internal bool FindDevice(int vendorID, int productID)
        {
            lock (trava)
            {
                if (vendorID != VendorIDEquipamento || productID != ProductIDEquipamento || !File.Exists(Arquivo))
                    return false;

                estado = (EstadoEquipamento)SerializeObjects.DeserializaXML(Arquivo, new EstadoEquipamento());
                if (memoria == null)
                    memoria = new byte[SettingsUSB.Default.TamMemoria];

                // Report lengths are fixed at 65 here instead of being read from the device.
                Capabilities.InputReportByteLength = TamanhoRelatorio;
                Capabilities.OutputReportByteLength = TamanhoRelatorio;
                return true;
            }
        }

        /// <summary>
        /// Always returns true here, because the reply is computed at once; a write to a real
        /// device can fail.
        /// </summary>
        internal bool WriteOutputReport(byte[] relatorio)
        {
            lock (trava)
                resposta = Responde(relatorio);
            return true;
        }

        /// <summary>
        /// Copies the pending reply into the report. A request the instrument does not know gets
        /// no reply, and the read gives up after the time-out.
        /// </summary>
        internal bool ReadInputReport(byte[] relatorio, int tempoEspera)
        {
            // A reply is handed out once: with none pending, the read sleeps the full time-out and
            // returns false instead of waiting on a device.
            byte[] r = Interlocked.Exchange(ref resposta, null);
            if (r == null)
            {
                Thread.Sleep(tempoEspera);
                return false;
            }
            Array.Copy(r, relatorio, r.Length);
            return true;
        }

        private static byte[] Responde(byte[] pedido)
        {
            SettingsUSB s = SettingsUSB.Default;
            byte cmd1 = pedido[1], cmd2 = pedido[2];
            byte[] r = new byte[TamanhoRelatorio];

            if (cmd1 == s.CMD1REG && cmd2 == s.CMD2QUANT)
            {
                for (int area = 1; area <= s.QuantAreas; area++)
                    r[area] = (byte)RegistrosDaArea(area).Count;
            }
            else if (cmd1 == s.CMD1REG && cmd2 == s.CMD2LER)
            {
                List<Medida> registros = RegistrosDaArea(pedido[3]);
                int j = 3, quant = 0;
                for (int i = pedido[5] - 1; quant < pedido[4] && i < registros.Count && j + 9 <= r.Length; i++, quant++)
                {
                    Medida m = registros[i];
                    int valor = (int)Math.Round(m.Valor * 100);
                    r[j++] = m.Numero;
                    r[j++] = (byte)m.Horario.Hour;
                    r[j++] = (byte)m.Horario.Minute;
                    r[j++] = (byte)m.Horario.Day;
                    r[j++] = (byte)m.Horario.Month;
                    r[j++] = (byte)(m.Horario.Year - 2000);
                    r[j++] = m.Escala;
                    r[j++] = (byte)(valor >> 8);
                    r[j++] = (byte)valor;
                }
                r[1] = pedido[3];
                r[2] = (byte)quant;
            }
            else if (cmd1 == s.CMD1REG && cmd2 == s.CMD2LIMP)
            {
                estado.Registros.Clear();
                Salva();
            }
            else if (cmd1 == s.CMD1CONFIG && cmd2 == s.CMD2REL)
            {
                estado.Relogio = new DateTime(2000 + pedido[7], pedido[6], pedido[5], pedido[3], pedido[4], 0);
                Salva();
            }
            else if (cmd1 == s.CMD1CALIB && (cmd2 == s.CMD2CALAUT || cmd2 == s.CMD2FINCAL))
            {
                // Starts or ends the calibration: only acknowledged.
            }
            else if (cmd1 == s.CMD1CALIB && (cmd2 == s.CMD2INIMED || cmd2 == s.CMD2INIPUL))
            {
                EscreveNumero(r, 1, 2, estado.PWM1);
                EscreveNumero(r, 3, 2, estado.PWM2);
            }
            else if (cmd1 == s.CMD1CALIB && (cmd2 == s.CMD2LER || cmd2 == s.CMD2MUDAPWM))
            {
                if (cmd2 == s.CMD2MUDAPWM)
                {
                    int valor = (pedido[4] << 8) + pedido[5];
                    if (pedido[3] == 1)
                        estado.PWM1 = valor;
                    else if (pedido[3] == 2)
                        estado.PWM2 = valor;
                    Salva();
                }
                EscreveNumero(r, 1, 2, estado.PWM1);
                EscreveNumero(r, 3, 2, estado.PWM2);
                EscreveNumero(r, 5, 2, estado.Media - estado.Offset);
                EscreveNumero(r, 7, 4, estado.Pulsos);
            }
            else if (cmd1 == s.CMD1CALIB && (cmd2 == s.CMD2OFFSET || cmd2 == s.CMD2ZOFFSET))
            {
                estado.Offset = cmd2 == s.CMD2OFFSET ? estado.Media : 0;
                Salva();
            }
            else if (cmd1 == s.CMD1MEM && cmd2 == s.CMD2LER)
            {
                int endereco = Endereco(pedido);
                for (int i = 0; i < 64 && endereco + i < memoria.Length; i++)
                    r[i + 1] = memoria[endereco + i];
            }
            else if (cmd1 == s.CMD1MEM && cmd2 == s.CMD2LIMP)
            {
                Array.Clear(memoria, 0, memoria.Length);
            }
            else if (cmd1 == s.CMD1MEM && cmd2 == s.CMD2TEST)
            {
                int endereco = Endereco(pedido);
                for (int i = 0; i < 2 && endereco + i < memoria.Length; i++)
                    memoria[endereco + i] = pedido[7 + i];
            }
            else if (cmd1 == s.CMD1SERIAL && cmd2 == s.CMD2GRAVAR)
            {
                StringBuilder serial = new StringBuilder();
                for (int i = 3; i < 12 && pedido[i] != 0; i++)
                    serial.Append((char)pedido[i]);
                estado.NumeroSerie = serial.ToString();
                Salva();
            }
            else if (cmd1 == s.CMD1SERIAL && cmd2 == s.CMD2LER)
            {
                for (int i = 0; i < 9 && i < estado.NumeroSerie.Length; i++)
                    r[i + 1] = (byte)estado.NumeroSerie[i];
            }
            else
                return null;

            return r;
        }

        private static List<Medida> RegistrosDaArea(int area)
        {
            return estado.Registros.FindAll(m => m.Area == area);
        }

        /// <summary>
        /// Memory address in bytes 3 to 6 of a request, low byte first.
        /// </summary>
        private static int Endereco(byte[] pedido)
        {
            return pedido[3] | (pedido[4] << 8) | (pedido[5] << 16) | (pedido[6] << 24);
        }

        /// <summary>
        /// Writes a number into a reply, high byte first.
        /// </summary>
        private static void EscreveNumero(byte[] r, int inicio, int bytes, int valor)
        {
            for (int i = 0; i < bytes; i++)
                r[inicio + i] = (byte)(valor >> (8 * (bytes - 1 - i)));
        }

        private static void Salva()
        {
            SerializeObjects.SerializaXML(Arquivo, estado);
        }
    }
}
