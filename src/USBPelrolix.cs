/*
 * Talks to the measuring instrument over USB HID, running one multi-step command at a time as a
 * small state machine. A public method stores any parameters in fields and calls ReadValues.
 * ReadValues claims the busy flag, locates the device, sizes outputReportBuffer and resets
 * comUSBAtual and estadoComUSB. Each receive event then calls USBReceived, which picks the branch
 * for comUSBAtual and the step in estadoComUSB. That branch builds a request with GetCommandsUSB
 * plus parameter bytes, sends it with ExchangeInputReports, and decodes inputReportBuffer into the
 * Valor properties, SerialNumber, memoriaLida or the collection lists. The paths that end a
 * command set comUSBAtual to None and report through RaiseUSBComandoRealizado.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TORVIRIA
{
    /// <summary>
    /// HID wrapper for the instrument. Each public method starts one command through ReadValues.
    /// USBReceived then drives the command step by step as replies arrive, and the end is reported
    /// once through USBComandoRealizado, with a false status when a reply did not come.
    /// </summary>
    class USBPelrolix : InterfaceHID
    {
        /// <summary>
        /// Request codes used only inside this class. GetCommandsUSB turns each one into the two
        /// command bytes at positions 1 and 2 of an output report. LERREG, LEVALORMEM, LESERIAL and
        /// LERCALIB all share the second byte CMD2LER and are told apart by the first byte.
        /// </summary>
        private enum CommandUSB : int {
            /// <summary>
            /// NONE has no case in GetCommandsUSB, so passing it would leave bytes 1 and 2 holding
            /// whatever the buffer held before, while bytes from 3 on are still zeroed.
            /// </summary>
            NONE = 0,

            LERREG,
            LIMREG,
            CALIB,
            AJTREL,

            QUANTREG,

            LEVALORMEM,
            LIMMEM,
            TESTMEM,

            MUDAPWM,
            INIPULSOS,
            INIMEDIDAS,
            FINALIZACAL,
            AJTOFFSET,
            ZERAOFFSET,

            GRAVASERIAL,
            LESERIAL,

            LERCALIB
        }
        // Este enum é apenas uma enumeração de quais opções o dispositivo deve realizar.
        public enum ComUSB : int
        {
            /// <summary>
            /// None is the idle value of comUSBAtual. USBReceived has no branch for it, so a
            /// receive event that arrives while idle does nothing.
            /// </summary>
            None,
            LeRegistros, //Todos os registros
            LimpaRegistros, //calibração (limpa os registros)
            Calibra,  //habilita o modo de calibração do dispositivo e o modo de registro dos valores.
            AjustaRelogio, //Envia a hora atual para o relógio interno do equipamento
            LeQuantRegistros, //Retorna o número de registros de coleta do dispositivo
            LeValorMemoria, //Retorna os bytes gravados na memória
            LimpaMemoria, //Limpa a memória
            EscreveMemoria, //Escreve bytes na memória
            TesteMemoria, //Testa a função LeValorMemoria

            /// <summary>
            /// Both of these store the two PWM values carried by their reply, in the same byte
            /// positions that LePWM reads.
            /// </summary>
            IniciaMedMedia, //Calibração: da início a coleta de médias
            IniciaMedPulsos, //Calibração: da início a coleta de pulsos
            /// <summary>
            /// The eight increment and decrement commands from here to DecPWM2 report completion
            /// with Comando set to MudaPWM, not with their own value, so a listener waiting for one
            /// of them has to test for MudaPWM.
            /// </summary>
            MudaPWM, //Calibração: Recebe os 2 valores do PWM
            IncPWM,  //Calibração: Incrementa os 2 PWM
            DecPWM, //Calibração: Decrementa os 2 PWM
            IncPWM1, //Calibração: Incrementa o PWM1
            DecPWM1, //Calibração: Decrementa o PWM1
            IncPWM2, //Calibração: Incrementa o PWM2
            DecPWM2, //Calibração: Decrementa o PWM2
            LePWM, //Calibração: Lê os PWMs atuais
            LeMedMedias, //Calibração: recebe o valor da média de leitura
            LeMedPulsos, //Calibração: Recebe o valor em pulsos da leitura
            FinalizaCal, // Calibração finalizada
            AjustaOffset, // Ajusta o offset com o valor da média da última leitura
            ZeraOffset, // Zera o offset valor da média da última leitura


            /// <summary>
            /// GravaNumSerial sends at most nine characters of the string given to GravaNumSerie,
            /// and LeNumSerial reads back at most nine.
            /// </summary>
            GravaNumSerial, //Grava o número serial no equipamento
            LeNumSerial // Le o número serial no equipamento
        }

        /// <summary>
        /// Raised when a started command ends, when the device is not found, and for each call
        /// refused because another command is running; after a refusal the running command still
        /// raises its own event later.
        /// </summary>
        public event USBComandoEventHandler USBComandoRealizado;
        public delegate void USBComandoEventHandler(object sender, USBComandoEventArgs e);
        /// <summary>
        /// Status is false when a command stopped because an awaited reply was missing.
        /// LeValorMemoria and EscreveMemoria finish with true even if some replies never came.
        /// </summary>
        public class USBComandoEventArgs : EventArgs
        {
            public bool Status { get; set; }
            public ComUSB Comando { get; set; }
            /// <summary>
            /// Empty for every outcome raised from USBReceived; only the device-not-found and busy
            /// cases in ReadValues carry text.
            /// </summary>
            public string Message { get; set; }
            public USBComandoEventArgs(bool status, ComUSB comando, string message)
            {
                this.Status = status;
                this.Message = message;
                this.Comando = comando;
            }
        }
        /// <summary>
        /// The single exit point for commands that ran or failed to start, used by every end state
        /// in USBReceived.
        /// </summary>
        protected virtual void RaiseUSBComandoRealizado(object obj, USBComandoEventArgs e)
        {
            // Cleared before the handlers run, so a handler can start the next command from inside
            // the event without being refused as busy.
            estaOcupado = false;
            if (USBComandoRealizado != null) USBComandoRealizado(obj, e); // notifica os outros objetos que descarregou tudo
        }

        // Objetos privados
        private byte[] outputReportBuffer;
        /// <summary>
        /// Step index within the current command's branch in USBReceived. Each branch advances it
        /// right after sending a request, so a given value means the branch is waiting for the
        /// reply to the request sent by the previous step.
        /// </summary>
        private int estadoComUSB = 0;
        /// <summary>
        /// Selects which branch USBReceived runs. It goes back to None when a command finishes,
        /// which is what stops later receive events from continuing a finished command.
        /// </summary>
        private ComUSB comUSBAtual = ComUSB.None;
        private List<byte> valuesUSB = new List<byte>();
        /// <summary>
        /// Record count per collection area from the QUANTREG reply, one byte each, so an area
        /// holds at most 255 records as read here; it is indexed with area - 1.
        /// </summary>
        private byte[] quantValores = new byte[SettingsUSB.Default.QuantAreas];
        /// <summary>
        /// 1-based number of the next record to request in the area being read. An int, so that the
        /// step past record 255 gives 256 and ends the read.
        /// </summary>
        private int numeroRegistro = 0;
        /// <summary>
        /// Bytes gathered by LeValorMemoria and by the read-back phase of TesteMemoria, 64 per
        /// reply; it is cleared at the start of each read pass.
        /// </summary>
        private List<byte> memoriaLida = new List<byte>(1000000);
        /// <summary>
        /// Next memory address to send, written as four little-endian bytes at report positions 3
        /// to 6. Reads advance it by 64 and pattern writes by 255.
        /// </summary>
        private int endereco = 0;
        /// <summary>
        /// Measurements decoded from LERREG replies during one LerRegistros command. They are
        /// either handed to a new Coletas or merged into existing ones by name when the read ends.
        /// </summary>
        private List<Medida> medidasLidas = new List<Medida>(20);
        private string nomeColeta;
        private int areaColeta = 0;
        /// <summary>
        /// Collections accumulated across LerRegistros calls; the merge step searches this list by
        /// name.
        /// </summary>
        private List<Coletas> coletasRealizadas = new List<Coletas>(20);
        /// <summary>
        /// Set by LerRegistros. True adds a new Coletas built from the read measurements; false
        /// merges them into each existing collection with the same name.
        /// </summary>
        public bool novaMedida = false;
        private bool estaOcupado;
        /// <summary>
        /// Scale byte sent at position 3 of the AJTOFFSET request, set by AjustarOffset.
        /// </summary>
        private byte escala = 0;
        private char[] novaSerial;
        /// <summary>
        /// Target PWM values for MudaPWM, set by EnviarPWM and sent high byte first.
        /// </summary>
        private short novoPWM1, novoPWM2;

        // Objetos publicos
        public bool EstaOcupado { get { return estaOcupado; } }
        /// <summary>
        /// Null until a PWM reading succeeds, and set back to null when a PWM command loses its
        /// reply. Otherwise it holds the value from reply bytes 1 and 2, high byte first; for
        /// example 0x01 and 0x2C give 300.
        /// </summary>
        public int? ValorPWM1 { get; set; }
        public int? ValorPWM2 { get; set; }
        /// <summary>
        /// Taken from reply bytes 5 and 6, high byte first, in the LERCALIB reply layout.
        /// </summary>
        public int? ValorMedia { get; set; }
        /// <summary>
        /// Taken from reply bytes 7 to 10, high byte first. Because it is an int, a first byte of
        /// 0x80 or more gives a negative value.
        /// </summary>
        public int? ValorPulsos { get; set; }
        /// <summary>
        /// Set only when a LeNumSerial reply arrives; a missing reply leaves the previous value in
        /// place.
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// The setter replaces the list that later LerRegistros calls add to or merge into.
        /// </summary>
        public List<Coletas> ColetasRealizadas { get { return coletasRealizadas; } set { coletasRealizadas = value; } }
        public List<Medida> MedidasLidas { get { return medidasLidas; } }

        /// <summary>
        /// Starts with every reading null, so callers can tell "no value yet" apart from zero.
        /// </summary>
        public USBPelrolix()
        {
            this.ValorPWM1 = null;
            this.ValorPWM2 = null;
            this.ValorMedia = null;
            this.ValorPulsos = null;
            // Only the receive handler drives commands forward; the send handler does nothing.
            USBReceivedEvent += new USBTransmitEventHandler(USBPelrolix_USBReceivedEvent);
            USBSentEvent += new USBTransmitEventHandler(USBPelrolix_USBSentEvent);
        }

        private void USBPelrolix_USBSentEvent(object sender, USBTransmitEventArgs e)
        {
            
        }

        void USBPelrolix_USBReceivedEvent(object sender, USBTransmitEventArgs e)
        {
            // Each receive event advances the current command by one step.
            USBReceived();
        }

        // Funções de leitura e escrita na USB privadas
        private void ReadValues(ComUSB tarefa)
        {
            // Only one command may run at a time, because all steps share estadoComUSB,
            // comUSBAtual and the two report buffers.
            if (!estaOcupado)
            {
                // Set before searching for the device, so a second call made meanwhile is refused
                // as busy. If the device is missing, RaiseUSBComandoRealizado clears it again.
                estaOcupado = true;
                FindTheHid();
                if (myDeviceDetected)
                {
                    // A new buffer is made for each command, sized from the device's output report
                    // length. The branches write up to index 12 of it (the serial number's
                    // trailing zero), so that length must cover those bytes.
                    outputReportBuffer = new byte[MyHid.Capabilities.OutputReportByteLength];
                    comUSBAtual = tarefa;
                    // Step 0 of every branch is the one that sends the command's first request.
                    estadoComUSB = 0;
                    // The first request, like every later step, is sent from the receive event, so
                    // that no reply is handled before the step that sent it has moved on.
                    IniciaComando();
                }
                else
                    RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, tarefa, "Equipamento não encontrado"));

            }
            else
            {
                // The refusal is not the end of the command that is running, so the busy flag is
                // left set.
                if (USBComandoRealizado != null) USBComandoRealizado(this, new USBComandoEventArgs(false, tarefa, "USB ocupada"));
            }
        }

        /// <summary>
        /// Fills a fresh request. Byte 0 is 0, bytes 1 and 2 are the two command codes from
        /// SettingsUSB, and every byte from 3 on is zeroed, so callers must write their parameters
        /// after this call, never before.
        /// </summary>
        private void GetCommandsUSB(CommandUSB command, ref byte[] commands)
        {

            commands[0] = 0;

            switch (command)
            {
                case CommandUSB.LERREG:
                    commands[1] = SettingsUSB.Default.CMD1REG;
                    commands[2] = SettingsUSB.Default.CMD2LER;
                    break;
                case CommandUSB.LIMREG:
                    commands[1] = SettingsUSB.Default.CMD1REG;
                    commands[2] = SettingsUSB.Default.CMD2LIMP;
                    break;
                case CommandUSB.CALIB:
                    commands[1] = SettingsUSB.Default.CMD1CALIB;
                    commands[2] = SettingsUSB.Default.CMD2CALAUT;
                    break;
                case CommandUSB.AJTREL:
                    commands[1] = SettingsUSB.Default.CMD1CONFIG;
                    commands[2] = SettingsUSB.Default.CMD2REL;
                    break;
                case CommandUSB.QUANTREG:
                    commands[1] = SettingsUSB.Default.CMD1REG;
                    commands[2] = SettingsUSB.Default.CMD2QUANT;
                    break;
                case CommandUSB.LEVALORMEM:
                    commands[1] = SettingsUSB.Default.CMD1MEM;
                    commands[2] = SettingsUSB.Default.CMD2LER;
                    break;
                case CommandUSB.LIMMEM:
                    commands[1] = SettingsUSB.Default.CMD1MEM;
                    commands[2] = SettingsUSB.Default.CMD2LIMP;
                    break;
                case CommandUSB.TESTMEM:
                    commands[1] = SettingsUSB.Default.CMD1MEM;
                    commands[2] = SettingsUSB.Default.CMD2TEST;
                    break;
                case CommandUSB.MUDAPWM:
                    commands[1] = SettingsUSB.Default.CMD1CALIB;
                    commands[2] = SettingsUSB.Default.CMD2MUDAPWM;
                    break;
                case CommandUSB.INIPULSOS:
                    commands[1] = SettingsUSB.Default.CMD1CALIB;
                    commands[2] = SettingsUSB.Default.CMD2INIPUL;
                    break;
                case CommandUSB.INIMEDIDAS:
                    commands[1] = SettingsUSB.Default.CMD1CALIB;
                    commands[2] = SettingsUSB.Default.CMD2INIMED;
                    break;
                case CommandUSB.FINALIZACAL:
                    commands[1] = SettingsUSB.Default.CMD1CALIB;
                    commands[2] = SettingsUSB.Default.CMD2FINCAL;
                    break;
                case CommandUSB.AJTOFFSET:
                    commands[1] = SettingsUSB.Default.CMD1CALIB;
                    commands[2] = SettingsUSB.Default.CMD2OFFSET;
                    break;
                case CommandUSB.ZERAOFFSET:
                    commands[1] = SettingsUSB.Default.CMD1CALIB;
                    commands[2] = SettingsUSB.Default.CMD2ZOFFSET;
                    break;

                case CommandUSB.GRAVASERIAL:
                    commands[1] = SettingsUSB.Default.CMD1SERIAL;
                    commands[2] = SettingsUSB.Default.CMD2GRAVAR;
                    break;
                case CommandUSB.LESERIAL:
                    commands[1] = SettingsUSB.Default.CMD1SERIAL;
                    commands[2] = SettingsUSB.Default.CMD2LER;
                    break;
                // Reads the calibration values. The reply layout relied on by the PWM and
                // measurement branches is PWM1 in bytes 1-2, PWM2 in 3-4, the average in 5-6 and
                // the pulse count in 7-10.
                case CommandUSB.LERCALIB:
                    commands[1] = SettingsUSB.Default.CMD1CALIB;
                    commands[2] = SettingsUSB.Default.CMD2LER;
                    break;
            }

            // Zeroing here removes parameters left in the reused buffer by the previous request,
            // such as the address bytes of a memory read.
            for (uint i = 3; i < commands.Length; i++)
                commands[i] = 0;

        }

        /// <summary>
        /// Runs one step of the current command from the receive event: once when ReadValues
        /// starts the command, to send the first request, then again for every reply. For each
        /// command, state 0 sends the request and later states read inputReportBuffer and either
        /// send the next request or finish. temNovoDadoUSB is treated as the sign that
        /// inputReportBuffer holds a reply that has not been used yet, so each state clears it once
        /// it has used the data.
        /// </summary>
        private void USBReceived()
        {
            // No branch handles None, so a receive event that arrives after a command has ended is
            // ignored.
            switch (comUSBAtual)
            {
                case ComUSB.LeRegistros:
                    switch (estadoComUSB)
                    {
                        // Records cannot be requested until the per-area counts are known, so
                        // LeRegistros first asks for them with QUANTREG.
                        case 0:
                            // Estado 0: zera a memoria e lê a quant de dados de cada memoria
                            GetCommandsUSB(CommandUSB.QUANTREG, ref outputReportBuffer);
                            // Emptied here so that only this read's measurements are added to or
                            // merged into the collections.
                            medidasLidas.Clear();
                            // Envia o comando
                            ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                            estadoComUSB++;
                            break;
                        case 1:
                            // If the QUANTREG reply is missing, the command ends with a false
                            // status before any record is requested.
                            if (!temNovoDadoUSB)
                            {
                                comUSBAtual = ComUSB.None;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.LeRegistros, ""));
                                break;
                            }
                            // Reply bytes 1 to QuantAreas hold one count per area, in area order;
                            // byte 0 is skipped.
                            for (int i = 0; i < SettingsUSB.Default.QuantAreas; i++)
                                quantValores[i] = inputReportBuffer[i + 1];
                            temNovoDadoUSB = false;
                            // Record numbers start at 1. This value is both the first number of
                            // the next batch and, once it passes the area's count, the signal that
                            // all batches are done.
                            numeroRegistro = 1;
                            estadoComUSB++;
                            // Falls straight into step 2 with the flag already cleared, so the
                            // first batch is requested at once. Because numeroRegistro is still 1,
                            // the missing-reply check there does not fire.
                            goto case 2;
                        case 2:
                            if (temNovoDadoUSB)
                            {
                                // Each reply to a batch request carries records that
                                // AdicionaMedidasLidas appends to medidasLidas.
                                AdicionaMedidasLidas(inputReportBuffer);
                                temNovoDadoUSB = false;
                            } 
                            else if (numeroRegistro > 1)
                            {
                                // A batch was asked for and its reply did not come.
                                comUSBAtual = ComUSB.None;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.LeRegistros, ""));
                                break;
                            }
                            // Envia proximo 
                            if (numeroRegistro <= quantValores[areaColeta - 1])
                            {
                                // le os dados dos registros
                                GetCommandsUSB(CommandUSB.LERREG, ref outputReportBuffer);
                                // Request layout: byte 3 is the area, byte 5 the first record
                                // number and byte 4 how many records. numeroRegistro fits in a
                                // byte here because it is at most 255 inside this branch.
                                outputReportBuffer[3] = (byte)areaColeta;
                                outputReportBuffer[5] = (byte)numeroRegistro;
                                // The left side counts the records after the current one. With a
                                // QuantValores of 20 and a count of 45, the numbers 1, 21 and 41
                                // give 44, 24 and 4, so batches of 20, 20 and 5 are requested.
                                if (quantValores[areaColeta - 1] - numeroRegistro >= SettingsUSB.Default.QuantValores)
                                {
                                    outputReportBuffer[4] = SettingsUSB.Default.QuantValores;
                                    // A full batch moves to the first record of the next one, for
                                    // example from 1 to 21.
                                    numeroRegistro += SettingsUSB.Default.QuantValores;
                                }
                                else
                                {
                                    //O numero de registros é menor que quantValores
                                    outputReportBuffer[4] = (byte)(quantValores[areaColeta - 1] - (numeroRegistro - 1)); //está entre os dois valores: 1 e 0xFF
                                    // Moves numeroRegistro one past the area's count. For a count
                                    // of 45 from 41: 41 + (45 - 40) = 46, which fails the <= test
                                    // on the next step and leads to the finish.
                                    numeroRegistro += quantValores[areaColeta - 1] - (numeroRegistro - 1);
                                }

                                // The reply arrives as the next receive event, which re-enters
                                // step 2 and decodes it.
                                ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                            }
                            else
                            {
                                // Grava os dados na área dos registros
                                if (novaMedida)
                                {
                                    // An empty read adds no collection, so a new collection always
                                    // holds at least one measurement.
                                    if (medidasLidas.Count != 0)
                                        coletasRealizadas.Add(new Coletas(nomeColeta, areaColeta, DateTime.Now, medidasLidas));
                                }
                                else
                                {
                                    // Every collection with the matching name receives the merge.
                                    // If none matches, the measurements read are not stored
                                    // anywhere in coletasRealizadas.
                                    foreach (Coletas coleta in coletasRealizadas)
                                    {
                                        if (coleta.Nome == nomeColeta)
                                        {
                                            // a coleta já existe, apenas será unicadas as novas medidas lidas
                                            bool existe = false;
                                            // New measurements are numbered after those already in
                                            // the collection, so 12 existing ones give 13, 14 and
                                            // so on. The byte cast wraps past 255.
                                            int numeroMedida = coleta.MedidasLidas.Count;
                                            foreach (Medida leitura in medidasLidas)
                                            {
                                                foreach (Medida medidaLida in coleta.MedidasLidas)
                                                {
                                                    // A measurement counts as already present when its
                                                    // time, scale and value all match one in the
                                                    // collection; only measurements with no match are
                                                    // appended.
                                                    if (medidaLida.Horario == leitura.Horario && medidaLida.Escala == leitura.Escala && medidaLida.Valor == leitura.Valor)
                                                        existe = true;
                                                }
                                                if (!existe)
                                                {
                                                    numeroMedida++;
                                                    leitura.Numero = (byte)numeroMedida;
                                                    // The area of the collection being joined replaces
                                                    // the area decoded from the reply.
                                                    leitura.Area = (byte)coleta.Area;
                                                    coleta.MedidasLidas.Add(leitura);
                                                }
                                                // Reset for the next measurement, because existe is
                                                // declared outside the outer loop and shared across
                                                // its iterations.
                                                existe = false;
                                            }
                                        }
                                    }
                                }
                                // Reaching here means every batch reply arrived, so the status is
                                // true.
                                comUSBAtual = ComUSB.None;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(true, ComUSB.LeRegistros, ""));
                            }

                            break;
                    }
                    break;

                // One request, and the result depends only on whether its reply arrived. Calibra,
                // AjustaRelogio, LimpaMemoria, FinalizaCal, AjustaOffset, ZeraOffset and
                // GravaNumSerial follow the same two-step pattern.
                case ComUSB.LimpaRegistros:
                    switch (estadoComUSB)
                    {
                        case 0:
                            // Estado 0: Limpa os registros
                            GetCommandsUSB(CommandUSB.LIMREG, ref outputReportBuffer);
                            // Envia o comando
                            ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                            estadoComUSB++;
                            break;
                        case 1:
                            if (temNovoDadoUSB)
                            {
                                temNovoDadoUSB = false;
                                comUSBAtual = ComUSB.None;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(true, ComUSB.LimpaRegistros, ""));

                            }
                            else
                            {
                                comUSBAtual = ComUSB.None;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.LimpaRegistros, ""));
                            }
                            break;
                    }
                    break;



                case ComUSB.Calibra:
                    switch (estadoComUSB)
                    {
                        case 0:
                            // Estado 0: Pede calibração
                            GetCommandsUSB(CommandUSB.CALIB, ref outputReportBuffer);
                            // Envia o comando
                            ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                            estadoComUSB++;
                            break;
                        case 1:
                            if (temNovoDadoUSB)
                            {
                                temNovoDadoUSB = false;
                                comUSBAtual = ComUSB.None;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(true, ComUSB.Calibra, ""));

                            }
                            else
                            {
                                comUSBAtual = ComUSB.None;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.Calibra, ""));
                            }
                            break;
                    }

                    break;
                case ComUSB.AjustaRelogio:
                    switch (estadoComUSB)
                    {
                        case 0:
                            // Envia os dados da data e hora atual
                            GetCommandsUSB(CommandUSB.AJTREL, ref outputReportBuffer);
                            // Clock bytes from position 3 are hour, minute, day, month, then the
                            // year minus 2000, so a year of 2000 + n is sent as n.
                            outputReportBuffer[3] = (byte)DateTime.Now.Hour;
                            outputReportBuffer[4] = (byte)DateTime.Now.Minute;
                            outputReportBuffer[5] = (byte)DateTime.Now.Day;
                            outputReportBuffer[6] = (byte)DateTime.Now.Month;
                            outputReportBuffer[7] = (byte)(DateTime.Now.Year - 2000);

                            ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                            estadoComUSB++;
                            break;
                        case 1:
                            if (temNovoDadoUSB)
                            {
                                temNovoDadoUSB = false;
                                comUSBAtual = ComUSB.None;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(true, ComUSB.AjustaRelogio, ""));

                            }
                            else
                            {
                                comUSBAtual = ComUSB.None;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.AjustaRelogio, ""));
                            }
                            break;
                    }

                    break;



                // The counts in this reply are not kept and quantValores is not updated; only the
                // arrival of a reply decides the status.
                case ComUSB.LeQuantRegistros:
                    switch (estadoComUSB)
                    {
                        case 0:
                            // Recebe a quantidade de dados contidos na área de coleta
                            GetCommandsUSB(CommandUSB.QUANTREG, ref outputReportBuffer);

                            // Envia o comando
                            ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                            estadoComUSB++;
                            break;
                        case 1:
                            if (temNovoDadoUSB)
                            {
                                temNovoDadoUSB = false;
                                comUSBAtual = ComUSB.None;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(true, ComUSB.LeQuantRegistros, ""));
                            }
                            else
                            {
                                comUSBAtual = ComUSB.None;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.LeQuantRegistros, ""));
                            }
                            break;
                    }
                    break;



                case ComUSB.LimpaMemoria:
                    switch (estadoComUSB)
                    {
                        case 0:
                            // Limpa a memória
                            GetCommandsUSB(CommandUSB.LIMMEM, ref outputReportBuffer);
                            // Envia o comando
                            ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                            estadoComUSB++;
                            break;
                        case 1:
                            if (temNovoDadoUSB)
                            {
                                temNovoDadoUSB = false;
                                comUSBAtual = ComUSB.None;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(true, ComUSB.LimpaMemoria, ""));

                            }
                            else
                            {
                                comUSBAtual = ComUSB.None;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.LimpaMemoria, ""));
                            }
                            break;
                    }

                    break;



                // Reads the whole memory in 64-byte chunks, one request per chunk, starting at
                // address 0.
                case ComUSB.LeValorMemoria:
                    switch (estadoComUSB)
                    {
                        case 0:
                            // Lê os valores da memória
                            endereco = 0;
                            memoriaLida.Clear();
                            GetCommandsUSB(CommandUSB.LEVALORMEM, ref outputReportBuffer);
                            // The address is sent little-endian. For example, 320 (0x140) gives
                            // the bytes 0x40, 0x01, 0, 0.
                            outputReportBuffer[3] = (byte)endereco;
                            outputReportBuffer[4] = (byte)(endereco >> 8);
                            outputReportBuffer[5] = (byte)(endereco >> 16);
                            outputReportBuffer[6] = (byte)(endereco >> 24);

                            // Envia o comando
                            ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                            // Advanced right after sending, so in step 1 endereco is already the
                            // address of the next chunk, not of the reply being stored.
                            endereco += 64;
                            estadoComUSB++;
                            break;
                        case 1:
                            // A missing reply does not stop the read. That chunk is skipped and
                            // the next address is still requested, so memoriaLida can end up
                            // shorter than TamMemoria.
                            if (temNovoDadoUSB)
                            {
                                // Reply bytes 1 to 64 hold the chunk's data; byte 0 is not stored.
                                for (int i = 1; i < 65; i++)
                                {
                                    memoriaLida.Add(inputReportBuffer[i]);
                                }
                                temNovoDadoUSB = false;
                            }

                            // The number of requests is TamMemoria divided by 64, rounded up. A
                            // TamMemoria of 1000 gives 16 requests, at addresses 0, 64, up to 960.
                            if (endereco < SettingsUSB.Default.TamMemoria)
                            {
                                GetCommandsUSB(CommandUSB.LEVALORMEM, ref outputReportBuffer);
                                outputReportBuffer[3] = (byte)endereco;
                                outputReportBuffer[4] = (byte)(endereco >> 8);
                                outputReportBuffer[5] = (byte)(endereco >> 16);
                                outputReportBuffer[6] = (byte)(endereco >> 24);

                                ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                                endereco += 64;

                            }
                            else
                            {
                                comUSBAtual = ComUSB.None;
                                // Finishes with true even when some chunks were skipped.
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(true, ComUSB.LeValorMemoria, ""));
                            }
                            break;
                    }
                    break;



                // Sends TESTMEM requests carrying the bytes 0xFF and 0xAA, moving the address by
                // 255 each step up to a fixed limit of 1000000. TesteMemoria, by contrast, stops
                // at TamMemoria.
                case ComUSB.EscreveMemoria:
                    switch (estadoComUSB)
                    {
                        case 0:
                            // Escreve em cada endereco da memória FF e AA
                            endereco = 0;
                            GetCommandsUSB(CommandUSB.TESTMEM, ref outputReportBuffer);
                            outputReportBuffer[3] = (byte)endereco;
                            outputReportBuffer[4] = (byte)(endereco >> 8);
                            outputReportBuffer[5] = (byte)(endereco >> 16);
                            outputReportBuffer[6] = (byte)(endereco >> 24);
                            // Bytes 7 and 8 carry the two-byte test pattern, after the four
                            // address bytes.
                            outputReportBuffer[7] = 0xFF;
                            outputReportBuffer[8] = 0xAA;

                            // Envia o comando
                            ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                            estadoComUSB++;
                            break;
                        case 1:
                            if (temNovoDadoUSB)
                            {
                                temNovoDadoUSB = false;
                            }

                            // Replies are only consumed, never checked, so this command always
                            // ends with true.
                            if (endereco < 1000000)
                            {
                                GetCommandsUSB(CommandUSB.TESTMEM, ref outputReportBuffer);
                                outputReportBuffer[3] = (byte)endereco;
                                outputReportBuffer[4] = (byte)(endereco >> 8);
                                outputReportBuffer[5] = (byte)(endereco >> 16);
                                outputReportBuffer[6] = (byte)(endereco >> 24);
                                outputReportBuffer[7] = 0xFF;
                                outputReportBuffer[8] = 0xAA;

                                ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                                endereco += 255;

                            }
                            else
                            {
                                comUSBAtual = ComUSB.None;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(true, ComUSB.EscreveMemoria, ""));
                            }
                            break;
                    }



                    break;



                // Runs four phases in order: clear the memory, write the 0xFF 0xAA pattern every
                // 255 addresses up to TamMemoria, read the whole memory back into memoriaLida in
                // 64-byte chunks, then clear again. The status reflects only the reply to the
                // final clear, and the read-back bytes are kept in memoriaLida without being
                // compared here.
                case ComUSB.TesteMemoria:
                    switch (estadoComUSB)
                    {
                        case 0:
                            GetCommandsUSB(CommandUSB.LIMMEM, ref outputReportBuffer);
                            // Envia o comando
                            ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                            estadoComUSB++;

                            break;
                        case 1:
                            // The reply to the first clear is not checked; the write phase starts
                            // regardless.
                            if (temNovoDadoUSB)
                                temNovoDadoUSB = false;

                            // Escreve em cada endereco da memória FF e AA
                            endereco = 0;
                            GetCommandsUSB(CommandUSB.TESTMEM, ref outputReportBuffer);
                            outputReportBuffer[3] = (byte)endereco;
                            outputReportBuffer[4] = (byte)(endereco >> 8);
                            outputReportBuffer[5] = (byte)(endereco >> 16);
                            outputReportBuffer[6] = (byte)(endereco >> 24);
                            outputReportBuffer[7] = 0xFF;
                            outputReportBuffer[8] = 0xAA;
                            ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);//Inicia no primeiro endereco

                            estadoComUSB++;
                            break;
                        case 2:
                            if (temNovoDadoUSB)
                                temNovoDadoUSB = false;

                            // When the write address reaches TamMemoria, the read-back phase
                            // begins in this same step, using the same sequence as LeValorMemoria.
                            if (endereco < SettingsUSB.Default.TamMemoria)
                            {
                                GetCommandsUSB(CommandUSB.TESTMEM, ref outputReportBuffer);
                                outputReportBuffer[3] = (byte)endereco;
                                outputReportBuffer[4] = (byte)(endereco >> 8);
                                outputReportBuffer[5] = (byte)(endereco >> 16);
                                outputReportBuffer[6] = (byte)(endereco >> 24);
                                outputReportBuffer[7] = 0xFF;
                                outputReportBuffer[8] = 0xAA;
                                ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                                endereco += 255;

                            }
                            else
                            {
                                // Lê os valores da memória
                                endereco = 0;
                                // Cleared so that memoriaLida holds only this pass's read-back.
                                memoriaLida.Clear();
                                GetCommandsUSB(CommandUSB.LEVALORMEM, ref outputReportBuffer);
                                outputReportBuffer[3] = (byte)endereco;
                                outputReportBuffer[4] = (byte)(endereco >> 8);
                                outputReportBuffer[5] = (byte)(endereco >> 16);
                                outputReportBuffer[6] = (byte)(endereco >> 24);

                                // Envia o comando
                                ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                                endereco += 64;
                                estadoComUSB++;

                            }
                            break;
                        case 3:
                            if (temNovoDadoUSB)
                            {
                                for (int i = 1; i < 65; i++)
                                {
                                    memoriaLida.Add(inputReportBuffer[i]);
                                }
                                temNovoDadoUSB = false;
                            }

                            // A missing read-back reply skips that chunk, as in LeValorMemoria,
                            // and the next address is still requested.
                            if (endereco < SettingsUSB.Default.TamMemoria)
                            {
                                GetCommandsUSB(CommandUSB.LEVALORMEM, ref outputReportBuffer);
                                outputReportBuffer[3] = (byte)endereco;
                                outputReportBuffer[4] = (byte)(endereco >> 8);
                                outputReportBuffer[5] = (byte)(endereco >> 16);
                                outputReportBuffer[6] = (byte)(endereco >> 24);

                                ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                                endereco += 64;

                            }
                            else
                            {
                                // After the last chunk a second clear is sent, and step 4 decides
                                // the status from its reply.
                                GetCommandsUSB(CommandUSB.LIMMEM, ref outputReportBuffer);
                                // Envia o comando
                                ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                                estadoComUSB++;
                            }
                            break;
                        case 4:
                            // The command ends here whatever the reply, so comUSBAtual is reset
                            // before the outcome is checked.
                            comUSBAtual = ComUSB.None;
                            if (temNovoDadoUSB)
                            {
                                temNovoDadoUSB = false;

                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(true, ComUSB.TesteMemoria, ""));
                            }
                            else
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.TesteMemoria, ""));

                            break;
                    }

                    break;


                // Sends INIMEDIDAS. The reply carries the current PWM pair in bytes 1 to 4, read
                // the same way as in LePWM.
                case ComUSB.IniciaMedMedia:
                    switch (estadoComUSB)
                    {
                        case 0:
                            GetCommandsUSB(CommandUSB.INIMEDIDAS, ref outputReportBuffer);

                            // Envia o comando
                            ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                            estadoComUSB++;

                            break;
                        case 1:
                            comUSBAtual = ComUSB.None;
                            if (temNovoDadoUSB)
                            {
                                temNovoDadoUSB = false;
                                // Two bytes per value, high byte first: bytes 1 and 2 hold PWM1,
                                // bytes 3 and 4 hold PWM2.
                                ValorPWM1 = inputReportBuffer[1] << 8;
                                ValorPWM1 += inputReportBuffer[2];
                                ValorPWM2 = inputReportBuffer[3] << 8;
                                ValorPWM2 += inputReportBuffer[4];
                                // The event is raised with a true status only when a reply arrived.
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(true, ComUSB.IniciaMedMedia, ""));
                            }
                            else
                            {
                                // Both PWM values become null when the reply is missing, so
                                // callers can tell a failed start from a reading.
                                ValorPWM1 = null;
                                ValorPWM2 = null;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.IniciaMedMedia, ""));
                            }

                            break;
                    }

                    break;



                case ComUSB.IniciaMedPulsos:
                    switch (estadoComUSB)
                    {
                        case 0:
                            GetCommandsUSB(CommandUSB.INIPULSOS, ref outputReportBuffer);

                            // Envia o comando
                            ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                            estadoComUSB++;

                            break;
                        case 1:
                            comUSBAtual = ComUSB.None;
                            if (temNovoDadoUSB)
                            {
                                temNovoDadoUSB = false;
                                ValorPWM1 = inputReportBuffer[1] << 8;
                                ValorPWM1 += inputReportBuffer[2];
                                ValorPWM2 = inputReportBuffer[3] << 8;
                                ValorPWM2 += inputReportBuffer[4];
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(true, ComUSB.IniciaMedPulsos, ""));
                            }
                            else
                            {
                                ValorPWM1 = null;
                                ValorPWM2 = null;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.IniciaMedPulsos, ""));
                            }

                            break;
                    }

                    break;
                // Adds 1 to both PWMs in three round trips: read the calibration values, send PWM1
                // + 1, send PWM2 + 1, then decode the full reading from the last reply. DecPWM
                // follows the same steps with minus 1.
                case ComUSB.IncPWM:
                    switch (estadoComUSB)
                    {
                        case 0:
                            // Lê o valor atual do PWM
                            GetCommandsUSB(CommandUSB.LERCALIB, ref outputReportBuffer);

                            // Envia o comando
                            ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                            estadoComUSB++;
                            break;
                        case 1:
                            // If the LERCALIB reply is missing, the command stops, ValorPWM1
                            // becomes null and the event reports MudaPWM with false.
                            if (temNovoDadoUSB)
                            {
                                // For example, bytes 0x01 and 0x2C give 300, and 301 is then sent.
                                ValorPWM1 = inputReportBuffer[1] << 8;
                                ValorPWM1 += inputReportBuffer[2];
                                ValorPWM1++;

                                GetCommandsUSB(CommandUSB.MUDAPWM, ref outputReportBuffer);
                                // Byte 3 selects which PWM the MUDAPWM request changes, 1 or 2.
                                // The value follows in bytes 4 and 5, high byte first.
                                outputReportBuffer[3] = 1;
                                // The byte casts keep the low 16 bits. 65535 plus one is sent as
                                // 0, and 0 minus one is sent as 65535.
                                outputReportBuffer[4] = (byte)(ValorPWM1.Value >> 8);
                                outputReportBuffer[5] = (byte)ValorPWM1.Value;

                                // Envia o comando
                                ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                                estadoComUSB++;
                            }
                            else
                            {
                                comUSBAtual = ComUSB.None;
                                ValorPWM1 = null;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.MudaPWM, ""));
                            }
                            break;
                        case 2:
                            if (temNovoDadoUSB)
                            {
                                // PWM2 is taken from bytes 3 and 4 of the reply to the PWM1 change
                                // request, so this code relies on that reply carrying the PWM pair
                                // in the LERCALIB layout.
                                ValorPWM2 = inputReportBuffer[3] << 8;
                                ValorPWM2 += inputReportBuffer[4];
                                ValorPWM2++;

                                GetCommandsUSB(CommandUSB.MUDAPWM, ref outputReportBuffer);
                                outputReportBuffer[3] = 2;
                                outputReportBuffer[4] = (byte)(ValorPWM2.Value >> 8);
                                outputReportBuffer[5] = (byte)ValorPWM2.Value;

                                // Envia o comando
                                ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                                estadoComUSB++;
                            }
                            else
                            {
                                comUSBAtual = ComUSB.None;
                                ValorPWM2 = null;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.MudaPWM, ""));
                            }
                            break;

                        case 3:
                            // The last reply holds the full calibration reading, which refreshes
                            // all four values at once.
                            comUSBAtual = ComUSB.None;
                            if (temNovoDadoUSB)
                            {
                                temNovoDadoUSB = false;
                                ValorPWM1 = inputReportBuffer[1] << 8;
                                ValorPWM1 += inputReportBuffer[2];
                                ValorPWM2 = inputReportBuffer[3] << 8;
                                ValorPWM2 += inputReportBuffer[4];
                                ValorMedia = inputReportBuffer[5] << 8;
                                ValorMedia += inputReportBuffer[6];
                                // For example, bytes 0x00, 0x01, 0x00, 0x10 give 65536 + 16 =
                                // 65552.
                                ValorPulsos = inputReportBuffer[7] << 24;
                                ValorPulsos += inputReportBuffer[8] << 16;
                                ValorPulsos += inputReportBuffer[9] << 8;
                                ValorPulsos += inputReportBuffer[10];

                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(true, ComUSB.MudaPWM, ""));
                            }
                            else
                            {
                                // When the final reply is missing, only ValorPWM1 is nulled;
                                // ValorPWM2, ValorMedia and ValorPulsos keep the values they
                                // already had.
                                ValorPWM1 = null;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.MudaPWM, ""));
                            }

                            break;

                    }
                    break;


                // The same three round trips as IncPWM, with each PWM lowered by 1.
                case ComUSB.DecPWM:
                    switch (estadoComUSB)
                    {
                        case 0:
                            // Lê o valor atual do PWM
                            GetCommandsUSB(CommandUSB.LERCALIB, ref outputReportBuffer);

                            // Envia o comando
                            ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                            estadoComUSB++;
                            break;
                        case 1:
                            if (temNovoDadoUSB)
                            {
                                ValorPWM1 = inputReportBuffer[1] << 8;
                                ValorPWM1 += inputReportBuffer[2];
                                // For example, a read value of 300 becomes 299 before it is sent.
                                ValorPWM1--;

                                GetCommandsUSB(CommandUSB.MUDAPWM, ref outputReportBuffer);

                                outputReportBuffer[3] = 1;
                                outputReportBuffer[4] = (byte)(ValorPWM1.Value >> 8);
                                outputReportBuffer[5] = (byte)ValorPWM1.Value;

                                // Envia o comando
                                ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                                estadoComUSB++;
                            }
                            else
                            {
                                comUSBAtual = ComUSB.None;
                                ValorPWM1 = null;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.MudaPWM, ""));
                            }

                            break;
                        case 2:
                            if (temNovoDadoUSB)
                            {
                                ValorPWM2 = inputReportBuffer[3] << 8;
                                ValorPWM2 += inputReportBuffer[4];
                                ValorPWM2--;

                                GetCommandsUSB(CommandUSB.MUDAPWM, ref outputReportBuffer);
                                outputReportBuffer[3] = 2;
                                outputReportBuffer[4] = (byte)(ValorPWM2.Value >> 8);
                                outputReportBuffer[5] = (byte)ValorPWM2.Value;

                                // Envia o comando
                                ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                                estadoComUSB++;
                            }
                            else
                            {
                                comUSBAtual = ComUSB.None;
                                ValorPWM2 = null;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.MudaPWM, ""));
                            }
                            break;
                        case 3:
                            comUSBAtual = ComUSB.None;
                            if (temNovoDadoUSB)
                            {
                                temNovoDadoUSB = false;
                                ValorPWM1 = inputReportBuffer[1] << 8;
                                ValorPWM1 += inputReportBuffer[2];
                                ValorPWM2 = inputReportBuffer[3] << 8;
                                ValorPWM2 += inputReportBuffer[4];
                                ValorMedia = inputReportBuffer[5] << 8;
                                ValorMedia += inputReportBuffer[6];
                                ValorPulsos = inputReportBuffer[7] << 24;
                                ValorPulsos += inputReportBuffer[8] << 16;
                                ValorPulsos += inputReportBuffer[9] << 8;
                                ValorPulsos += inputReportBuffer[10];

                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(true, ComUSB.MudaPWM, ""));
                            }
                            else
                            {
                                ValorPWM1 = null;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.MudaPWM, ""));
                            }
                            break;
                    }
                    break;

                // Changes only PWM1: read the calibration values, send PWM1 + 1, then decode the
                // full reading from the reply to that change. DecPWM1, IncPWM2 and DecPWM2 follow
                // the same two-round-trip pattern.
                case ComUSB.IncPWM1:
                    switch (estadoComUSB)
                    {
                        case 0:
                            // Lê o valor atual do PWM
                            GetCommandsUSB(CommandUSB.LERCALIB, ref outputReportBuffer);

                            // Envia o comando
                            ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                            estadoComUSB++;
                            break;

                        case 1:
                            if (temNovoDadoUSB)
                            {
                                ValorPWM1 = inputReportBuffer[1] << 8;
                                ValorPWM1 += inputReportBuffer[2];
                                ValorPWM1++;

                                GetCommandsUSB(CommandUSB.MUDAPWM, ref outputReportBuffer);
                                outputReportBuffer[3] = 1;
                                outputReportBuffer[4] = (byte)(ValorPWM1.Value >> 8);
                                outputReportBuffer[5] = (byte)ValorPWM1.Value;

                                // Envia o comando
                                ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                                estadoComUSB++;
                            }
                            else
                            {
                                comUSBAtual = ComUSB.None;
                                ValorPWM1 = null;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.MudaPWM, ""));
                            }
                            break;
                        case 2:
                            // The command ends at this step whatever the reply, so comUSBAtual is
                            // reset first.
                            comUSBAtual = ComUSB.None;
                            if (temNovoDadoUSB)
                            {
                                temNovoDadoUSB = false;
                                ValorPWM1 = inputReportBuffer[1] << 8;
                                ValorPWM1 += inputReportBuffer[2];
                                ValorPWM2 = inputReportBuffer[3] << 8;
                                ValorPWM2 += inputReportBuffer[4];
                                ValorMedia = inputReportBuffer[5] << 8;
                                ValorMedia += inputReportBuffer[6];
                                ValorPulsos = inputReportBuffer[7] << 24;
                                ValorPulsos += inputReportBuffer[8] << 16;
                                ValorPulsos += inputReportBuffer[9] << 8;
                                ValorPulsos += inputReportBuffer[10];

                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(true, ComUSB.MudaPWM, ""));
                            }
                            else
                            {
                                // When the reply is missing, only the PWM this command changed is
                                // nulled.
                                ValorPWM1 = null;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.MudaPWM, ""));
                            }

                            break;

                    }
                    break;


                // Same steps as IncPWM1, with PWM1 lowered by 1.
                case ComUSB.DecPWM1:
                    switch (estadoComUSB)
                    {
                        case 0:
                            // Lê o valor atual do PWM
                            GetCommandsUSB(CommandUSB.LERCALIB, ref outputReportBuffer);

                            // Envia o comando
                            ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                            estadoComUSB++;
                            break;
                        case 1:
                            if (temNovoDadoUSB)
                            {
                                ValorPWM1 = inputReportBuffer[1] << 8;
                                ValorPWM1 += inputReportBuffer[2];
                                ValorPWM1--;

                                GetCommandsUSB(CommandUSB.MUDAPWM, ref outputReportBuffer);

                                outputReportBuffer[3] = 1;
                                outputReportBuffer[4] = (byte)(ValorPWM1.Value >> 8);
                                outputReportBuffer[5] = (byte)ValorPWM1.Value;

                                // Envia o comando
                                ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                                estadoComUSB++;
                            }
                            else
                            {
                                comUSBAtual = ComUSB.None;
                                ValorPWM1 = null;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.MudaPWM, ""));
                            }

                            break;

                        case 2:
                            comUSBAtual = ComUSB.None;
                            if (temNovoDadoUSB)
                            {
                                temNovoDadoUSB = false;
                                ValorPWM1 = inputReportBuffer[1] << 8;
                                ValorPWM1 += inputReportBuffer[2];
                                ValorPWM2 = inputReportBuffer[3] << 8;
                                ValorPWM2 += inputReportBuffer[4];
                                ValorMedia = inputReportBuffer[5] << 8;
                                ValorMedia += inputReportBuffer[6];
                                ValorPulsos = inputReportBuffer[7] << 24;
                                ValorPulsos += inputReportBuffer[8] << 16;
                                ValorPulsos += inputReportBuffer[9] << 8;
                                ValorPulsos += inputReportBuffer[10];

                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(true, ComUSB.MudaPWM, ""));
                            }
                            else
                            {
                                ValorPWM1 = null;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.MudaPWM, ""));
                            }
                            break;
                    }
                    break;

                // Same steps as IncPWM1, but for PWM2: it reads bytes 3 and 4 of the LERCALIB
                // reply and selects PWM 2 with byte 3 of the request.
                case ComUSB.IncPWM2:
                    switch (estadoComUSB)
                    {
                        case 0:
                            // Lê o valor atual do PWM
                            GetCommandsUSB(CommandUSB.LERCALIB, ref outputReportBuffer);

                            // Envia o comando
                            ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                            estadoComUSB++;
                            break;

                        case 1:
                            if (temNovoDadoUSB)
                            {
                                ValorPWM2 = inputReportBuffer[3] << 8;
                                ValorPWM2 += inputReportBuffer[4];
                                ValorPWM2++;

                                GetCommandsUSB(CommandUSB.MUDAPWM, ref outputReportBuffer);
                                outputReportBuffer[3] = 2;
                                outputReportBuffer[4] = (byte)(ValorPWM2.Value >> 8);
                                outputReportBuffer[5] = (byte)ValorPWM2.Value;

                                // Envia o comando
                                ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                                estadoComUSB++;
                            }
                            else
                            {
                                comUSBAtual = ComUSB.None;
                                ValorPWM2 = null;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.MudaPWM, ""));
                            }
                            break;
                        case 2:
                            comUSBAtual = ComUSB.None;
                            if (temNovoDadoUSB)
                            {
                                temNovoDadoUSB = false;
                                ValorPWM1 = inputReportBuffer[1] << 8;
                                ValorPWM1 += inputReportBuffer[2];
                                ValorPWM2 = inputReportBuffer[3] << 8;
                                ValorPWM2 += inputReportBuffer[4];
                                ValorMedia = inputReportBuffer[5] << 8;
                                ValorMedia += inputReportBuffer[6];
                                ValorPulsos = inputReportBuffer[7] << 24;
                                ValorPulsos += inputReportBuffer[8] << 16;
                                ValorPulsos += inputReportBuffer[9] << 8;
                                ValorPulsos += inputReportBuffer[10];

                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(true, ComUSB.MudaPWM, ""));
                            }
                            else
                            {
                                // When the final reply is missing, only ValorPWM2 is nulled,
                                // mirroring the PWM1 commands.
                                ValorPWM2 = null;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.MudaPWM, ""));
                            }
                            break;
                    }

                    break;


                // Same steps as IncPWM2, with PWM2 lowered by 1.
                case ComUSB.DecPWM2:
                    switch (estadoComUSB)
                    {
                        case 0:
                            // Lê o valor atual do PWM
                            GetCommandsUSB(CommandUSB.LERCALIB, ref outputReportBuffer);

                            // Envia o comando
                            ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                            estadoComUSB++;
                            break;

                        case 1:
                            if (temNovoDadoUSB)
                            {
                                ValorPWM2 = inputReportBuffer[3] << 8;
                                ValorPWM2 += inputReportBuffer[4];
                                ValorPWM2--;

                                GetCommandsUSB(CommandUSB.MUDAPWM, ref outputReportBuffer);
                                outputReportBuffer[3] = 2;
                                outputReportBuffer[4] = (byte)(ValorPWM2.Value >> 8);
                                outputReportBuffer[5] = (byte)ValorPWM2.Value;

                                // Envia o comando
                                ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                                estadoComUSB++;
                            }
                            else
                            {
                                comUSBAtual = ComUSB.None;
                                ValorPWM2 = null;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.MudaPWM, ""));
                            }

                            break;

                        case 2:
                            comUSBAtual = ComUSB.None;
                            if (temNovoDadoUSB)
                            {
                                temNovoDadoUSB = false;
                                ValorPWM1 = inputReportBuffer[1] << 8;
                                ValorPWM1 += inputReportBuffer[2];
                                ValorPWM2 = inputReportBuffer[3] << 8;
                                ValorPWM2 += inputReportBuffer[4];
                                ValorMedia = inputReportBuffer[5] << 8;
                                ValorMedia += inputReportBuffer[6];
                                ValorPulsos = inputReportBuffer[7] << 24;
                                ValorPulsos += inputReportBuffer[8] << 16;
                                ValorPulsos += inputReportBuffer[9] << 8;
                                ValorPulsos += inputReportBuffer[10];

                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(true, ComUSB.MudaPWM, ""));
                            }
                            else
                            {
                                ValorPWM2 = null;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.MudaPWM, ""));
                            }
                            break;
                    }
                    break;


                // One LERCALIB request. Only the PWM pair is decoded; the average and pulse bytes
                // of the same reply are not read.
                case ComUSB.LePWM:
                    switch (estadoComUSB)
                    {
                        case 0:
                            // Lê o valor atual do PWM
                            GetCommandsUSB(CommandUSB.LERCALIB, ref outputReportBuffer);

                            // Envia o comando
                            ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                            estadoComUSB++;
                            break;

                        case 1:
                            comUSBAtual = ComUSB.None;
                            if (temNovoDadoUSB)
                            {
                                temNovoDadoUSB = false;
                                ValorPWM1 = inputReportBuffer[1] << 8;
                                ValorPWM1 += inputReportBuffer[2];
                                ValorPWM2 = inputReportBuffer[3] << 8;
                                ValorPWM2 += inputReportBuffer[4];

                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(true, ComUSB.LePWM, ""));
                            }
                            else
                            {
                                ValorPWM1 = null;
                                ValorPWM2 = null;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.LePWM, ""));
                            }
                            break;
                    }

                    break;

                // Sends the two values set by EnviarPWM in two requests, PWM1 first and then PWM2,
                // and decodes the pair from the last reply.
                case ComUSB.MudaPWM:
                    switch (estadoComUSB)
                    {
                        case 0:
                            // Manda mudar o PWM1
                            GetCommandsUSB(CommandUSB.MUDAPWM, ref outputReportBuffer);
                            outputReportBuffer[3] = 1;
                            // novoPWM1 is a short. Shifting right by 8 and casting keeps its high
                            // byte, so 4464 (0x1170) is sent as 0x11 then 0x70.
                            outputReportBuffer[4] = (byte)(novoPWM1 >> 8);
                            outputReportBuffer[5] = (byte)novoPWM1;

                            // Envia o comando
                            ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                            estadoComUSB++;
                            break;

                        // The reply to the PWM1 request is not checked; PWM2 is sent whether or
                        // not that reply arrived.
                        case 1:
                            // Manda mudar o PWM2
                            GetCommandsUSB(CommandUSB.MUDAPWM, ref outputReportBuffer);
                            outputReportBuffer[3] = 2;
                            outputReportBuffer[4] = (byte)(novoPWM2 >> 8);
                            outputReportBuffer[5] = (byte)novoPWM2;

                            // Envia o comando
                            ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                            estadoComUSB++;

                            break;
                        
                        // Only the last reply decides the status, and both values become null when
                        // it is missing.
                        case 2:
                            comUSBAtual = ComUSB.None;
                            if (temNovoDadoUSB)
                            {
                                temNovoDadoUSB = false;
                                ValorPWM1 = inputReportBuffer[1] << 8;
                                ValorPWM1 += inputReportBuffer[2];
                                ValorPWM2 = inputReportBuffer[3] << 8;
                                ValorPWM2 += inputReportBuffer[4];

                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(true, ComUSB.MudaPWM, ""));
                            }
                            else
                            {
                                ValorPWM1 = null;
                                ValorPWM2 = null;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.MudaPWM, ""));
                            }
                            break;
                    }
                    break;

                // One LERCALIB request; only bytes 5 and 6 are kept, as ValorMedia.
                case ComUSB.LeMedMedias:
                    switch (estadoComUSB)
                    {
                        case 0:
                            // Envia o comando para ler
                            GetCommandsUSB(CommandUSB.LERCALIB, ref outputReportBuffer);

                            // Envia o comando
                            ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                            estadoComUSB++;
                            break;
                        case 1:
                            comUSBAtual = ComUSB.None;
                            if (temNovoDadoUSB)
                            {
                                temNovoDadoUSB = false;
                                // For example, bytes 0x03 and 0xE8 give 1000.
                                ValorMedia = inputReportBuffer[5] << 8;
                                ValorMedia += inputReportBuffer[6];

                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(true, ComUSB.LeMedMedias, ""));
                            }
                            else
                            {
                                ValorMedia = null;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.LeMedMedias, ""));
                            }
                            break;
                    }

                    break;



                // One LERCALIB request; only bytes 7 to 10 are kept, as ValorPulsos.
                case ComUSB.LeMedPulsos:
                    switch (estadoComUSB)
                    {
                        case 0:
                            // Envia o comando para ler
                            GetCommandsUSB(CommandUSB.LERCALIB, ref outputReportBuffer);

                            // Envia o comando
                            ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                            estadoComUSB++;
                            break;
                        case 1:
                            comUSBAtual = ComUSB.None;
                            if (temNovoDadoUSB)
                            {
                                temNovoDadoUSB = false;

                                ValorPulsos = inputReportBuffer[7] << 24;
                                ValorPulsos += inputReportBuffer[8] << 16;
                                ValorPulsos += inputReportBuffer[9] << 8;
                                ValorPulsos += inputReportBuffer[10];

                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(true, ComUSB.LeMedPulsos, ""));
                            }
                            else
                            {
                                ValorPulsos = null;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.LeMedPulsos, ""));
                            }
                            break;
                    }

                    break;



                case ComUSB.FinalizaCal:
                    switch (estadoComUSB)
                    {
                        case 0:
                            GetCommandsUSB(CommandUSB.FINALIZACAL, ref outputReportBuffer);

                            // Envia o comando
                            ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                            estadoComUSB++;

                            break;

                        case 1:
                            comUSBAtual = ComUSB.None;
                            if (temNovoDadoUSB)
                            {
                                temNovoDadoUSB = false;
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(true, ComUSB.FinalizaCal, ""));
                            }
                            else
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.FinalizaCal, ""));

                            break;
                    }

                    break;



                case ComUSB.AjustaOffset:
                    switch (estadoComUSB)
                    {
                        case 0:
                            GetCommandsUSB(CommandUSB.AJTOFFSET, ref outputReportBuffer);
                            // The scale stored by AjustarOffset goes in byte 3 of the request.
                            outputReportBuffer[3] = escala;

                            // Envia o comando
                            ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                            estadoComUSB++;

                            break;

                        case 1:
                            comUSBAtual = ComUSB.None;
                            if (temNovoDadoUSB)
                            {
                                temNovoDadoUSB = false;

                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(true, ComUSB.AjustaOffset, ""));
                            }
                            else
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.AjustaOffset, ""));

                            break;
                    }

                    break;

                case ComUSB.ZeraOffset:
                    switch (estadoComUSB)
                    {
                        case 0:
                            GetCommandsUSB(CommandUSB.ZERAOFFSET, ref outputReportBuffer);

                            // Envia o comando
                            ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                            estadoComUSB++;

                            break;

                        case 1:
                            comUSBAtual = ComUSB.None;
                            if (temNovoDadoUSB)
                            {
                                temNovoDadoUSB = false;

                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(true, ComUSB.ZeraOffset, ""));
                            }
                            else
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.ZeraOffset, ""));

                            break;
                    }

                    break;

                case ComUSB.GravaNumSerial:
                    switch (estadoComUSB)
                    {
                        case 0:
                            GetCommandsUSB(CommandUSB.GRAVASERIAL, ref outputReportBuffer);
                            // Writes at most nine characters, one byte each from position 3, so a
                            // longer string is cut to its first nine. Each byte keeps only the low
                            // 8 bits of the character.
                            for (int i = 0; i < 9 && i < novaSerial.Length; i++)
                            {
                                outputReportBuffer[i+3] = (byte)novaSerial[i];
                                // Each step puts a 0 after its character, which the next character
                                // overwrites, so a 0 always follows the last one. For example,
                                // "AB12" fills bytes 3 to 6 and leaves byte 7 as 0.
                                outputReportBuffer[i+4] = 0;
                            }

                            // Envia o comando
                            ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                            estadoComUSB++;

                            break;

                        case 1:
                            comUSBAtual = ComUSB.None;
                            if (temNovoDadoUSB)
                            {
                                temNovoDadoUSB = false;

                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(true, ComUSB.GravaNumSerial, ""));
                            }
                            else
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.GravaNumSerial, ""));

                            break;
                    }

                    break;

                case ComUSB.LeNumSerial:
                    switch (estadoComUSB)
                    {
                        case 0:
                            GetCommandsUSB(CommandUSB.LESERIAL, ref outputReportBuffer);
                            // Envia o comando
                            ExchangeInputReports(ref inputReportBuffer, outputReportBuffer);
                            estadoComUSB++;

                            break;

                        case 1:
                            comUSBAtual = ComUSB.None;
                            if (temNovoDadoUSB)
                            {
                                temNovoDadoUSB = false;

                                StringBuilder serial = new StringBuilder();
                                // Reads bytes 1 to 9 and stops at the first 0, so the serial has
                                // at most nine characters. Each byte becomes the char with that
                                // code.
                                for (int i = 1; i < 10 && inputReportBuffer[i] != 0; i++)
                                    serial.Append(Convert.ToChar(inputReportBuffer[i]));

                                SerialNumber = serial.ToString();

                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(true, ComUSB.LeNumSerial, ""));
                            }
                            else
                                RaiseUSBComandoRealizado(this, new USBComandoEventArgs(false, ComUSB.LeNumSerial, ""));

                            break;
                    }

                    break;
            }
        }

        /// <summary>
        /// Decodes one LERREG reply. Byte 1 is the area, byte 2 the number of records, and the
        /// records follow from byte 3 at 9 bytes each. Each Medida is built from a 10-byte buffer
        /// holding the area followed by the record's 9 bytes.
        /// </summary>
        private void AdicionaMedidasLidas(byte[] valores)
        {
            byte[] buffer = new byte[10];
            byte area = valores[1];
            byte quantRegistrosLidos = valores[2];
            // j is a byte, so it wraps to 0 past index 255. Twenty-eight records use indexes 3 to
            // 254; a 29th would read index 255 and then continue from index 0.
            byte j = 3;
            // A count of 0 adds nothing. The loop trusts byte 2, so the reply must hold 3 + 9 ×
            // count bytes.
            for (byte i = 0; i < quantRegistrosLidos; i++)
            {
                buffer[0] = area;
                for (byte k = 1; k < 10; k++)
                    buffer[k] = valores[j++];
                // The same buffer array is refilled for each record before the next Medida is
                // created from it.
                medidasLidas.Add(new Medida(buffer));
            }
        }

        // Funções públicas
        public void AjustarRelogio()
        {
            // Each public command method stores its parameters, if any, then calls ReadValues and
            // returns before the command finishes. The outcome arrives later through
            // USBComandoRealizado.
            ReadValues(ComUSB.AjustaRelogio);
        }
        public void CalibraEquipamento()
        {
            ReadValues(ComUSB.Calibra);
        }
        public void EscreveMemoria()
        {
            ReadValues(ComUSB.EscreveMemoria);
        }
        public void LimpaRegistros()
        {
            ReadValues(ComUSB.LimpaRegistros);
        }
        public void LimpaMemoria()
        {
            ReadValues(ComUSB.LimpaMemoria);
        }
        public void TesteMemoria()
        {
            ReadValues(ComUSB.TesteMemoria);
        }
        public void LeValorMemoria()
        {
            ReadValues(ComUSB.LeValorMemoria);
        }
        public void IniciaMedidaMedia()
        {
            ReadValues(ComUSB.IniciaMedMedia);
        }
        public void IniciaMedidasPulsos()
        {
            ReadValues(ComUSB.IniciaMedPulsos);
        }
        public void IncrementaPWM1()
        {
            ReadValues(ComUSB.IncPWM1);
        }
        public void DecrementaPWM1()
        {
            ReadValues(ComUSB.DecPWM1);
        }
        public void IncrementaPWM2()
        {
            ReadValues(ComUSB.IncPWM2);
        }
        public void DecrementaPWM2()
        {
            ReadValues(ComUSB.DecPWM2);
        }
        public void IncrementaPWM()
        {
            ReadValues(ComUSB.IncPWM);
        }
        public void DecrementaPWM()
        {
            ReadValues(ComUSB.DecPWM);
        }
        public void EnviarPWM(int PWM1, int PWM2)
        {
            // The casts keep the low 16 bits, so 70000 becomes 4464. Any value from 0 to 65535 is
            // sent with its 16-bit pattern intact.
            this.novoPWM1 = (short)PWM1;
            this.novoPWM2 = (short)PWM2;
            ReadValues(ComUSB.MudaPWM);
        }
        public void LerPWM()
        {
            ReadValues(ComUSB.LePWM);
        }
        public void LeMedidaMedias()
        {
            ReadValues(ComUSB.LeMedMedias);
        }
        public void LeMedidaPulsos()
        {
            ReadValues(ComUSB.LeMedPulsos);
        }
        public void FinalizaCalibracao()
        {
            ReadValues(ComUSB.FinalizaCal);
        }
        public void AjustarOffset(byte SetEscala)
        {
            escala = SetEscala;
            ReadValues(ComUSB.AjustaOffset);
        }
        public void ZerarOffset()
        {
            ReadValues(ComUSB.ZeraOffset);
        }
        public void GravaNumSerie(string serial)
        {
            // Copies the string's characters into novaSerial; a null string throws here, before
            // any request is made.
            novaSerial = new char[serial.Length];
            for (int i = 0; i < serial.Length; i++)
                novaSerial[i] = serial[i];
            ReadValues(ComUSB.GravaNumSerial);
        }
        public void LeNumSerie()
        {
            ReadValues(ComUSB.LeNumSerial);
        }
        /// <summary>
        /// Area is 1-based and must be between 1 and QuantAreas. novaMedida decides between a new
        /// collection and a merge by name.
        /// </summary>
        public void LerRegistros(string nome, int area, bool novaMedida)
        {
            // areaColeta is read at every batch step, while nomeColeta and novaMedida are read
            // only once the last batch has arrived.
            this.novaMedida = novaMedida;
            this.nomeColeta = nome;
            this.areaColeta = area;
            ReadValues(ComUSB.LeRegistros);
        }
    }
}
