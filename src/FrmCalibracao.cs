/*
 * Runs a two-step calibration of a USB device from a WinForms window, with all device work going
 * through one USBPelrolix instance. Buttons, menu shortcuts and two timers send commands. The
 * device reports each finished command through the USBComandoRealizado event, which is mapped to
 * an actionsForm value and passed through MyMarshalToForm to AccessForm on the UI thread.
 * AccessForm enables and disables controls and copies readings from the interface's properties.
 * statusCalibracao (0 idle, 1 step 1, 2 step 2) is set by AccessForm and read by
 * timerCalibracao_Tick, so polling for readings begins only after the device confirms that a step
 * has started.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TORVIRIA.Properties;

namespace TORVIRIA
{
    public partial class FrmCalibracao : Form
    {
        #region Declaration

        /// <summary>
        /// The single interface created in the constructor. Handlers send commands through it, and
        /// AccessForm reads its ValorPWM1, ValorPWM2, ValorMedia, ValorPulsos and SerialNumber
        /// after the matching completion event.
        /// </summary>
        private USBPelrolix interfaceUSB;
        /// <summary>
        /// Set only by the finalize shortcut and read only by the two offset shortcuts. Those
        /// shortcuts do nothing until the finalize shortcut has run once. The Offset buttons do not
        /// check this flag.
        /// </summary>
        bool Finalizar;
        /// <summary>
        /// 0 means idle, 1 means step 1 (polling averages) and 2 means step 2 (polling pulses).
        /// AccessForm sets 1 or 2 when a start is confirmed. Both the finalize click and a
        /// confirmed finalization set it back to 0.
        /// </summary>
        byte statusCalibracao;
        /// <summary>
        /// Selects what timerCalibracao_Tick does. At 0, each tick polls. Values 2 to 5 send one
        /// PWM step and then move to 1. No case handles 1, so ticks then do nothing until the value
        /// is 0 again.
        /// </summary>
        byte statusComandoAutomatico;
        /// <summary>
        /// Phase of the timerOffset countdown: 0 is the waiting phase and 1 is the green countdown
        /// phase.
        /// </summary>
        int statusOffset;

        /// <summary>
        /// Ticks left in the current timerOffset phase. The timer's interval is 1000 ms, so each
        /// count is one second.
        /// </summary>
        int incrementoTimerOffset;

        private delegate void CloseFormCallback();

        /// <summary>
        /// Has the same signature as AccessForm, so MyMarshalToForm can hand AccessForm to
        /// Control.Invoke.
        /// </summary>
        private delegate void MarshalToForm(actionsForm action,string textToAdd);

        /// <summary>
        /// AccessForm performs the update named by each value. erroComunicacao, which a failed
        /// MudaPWM sends, has no case there, so the form stays as it was.
        /// </summary>
        private enum actionsForm
        {
            preencheColetas, habilitaBtnColetar,
            habilitaBtnCalibrarPasso1, habilitaBtnCalibrarPasso2,
            iniciaCalibracaoP1, iniciaCalibracaoP2,
            mostraMensagem, atualizaValoresPWM, finalizaCalibração,
            atualizaValorMedia, atualizaValorPulsos,
            erroComunicacao, leSerial
        }
        #endregion

        #region CONSTRUTOR

        public FrmCalibracao()
        {
            // Must run first so that the controls AccessForm touches exist before any event can
            // arrive.
            InitializeComponent();

            interfaceUSB = new USBPelrolix();
            // Subscribed before any command can be sent, so every completion reaches this form.
            interfaceUSB.USBComandoRealizado += FrmCalibracao_USBComandoRealizado;
        }

        #region FrmCalibracao_USBComandoRealizado

        /// <summary>
        /// Turns a completed command and its success flag into a message text and an actionsForm,
        /// then passes both to MyMarshalToForm. A command with no case here is ignored.
        /// </summary>
        void FrmCalibracao_USBComandoRealizado(object sender, USBPelrolix.USBComandoEventArgs e)
        {
            // Every branch that passes frase on assigns it first.
            string frase;
            switch (e.Comando)
            {
                case USBPelrolix.ComUSB.LeRegistros:
                    if (e.Status)
                    {
                        frase = "Coleta Realizada";
                        MyMarshalToForm(actionsForm.preencheColetas, frase);
                    }
                    else
                    {
                        frase = "Erro ao comunicar com o equipamento";
                        MyMarshalToForm(actionsForm.mostraMensagem, frase);
                    }
                    // Runs on both success and failure of the read. preencheColetas and
                    // habilitaBtnColetar have no case in AccessForm, so these calls change nothing
                    // on this form; a failure is shown through mostraMensagem above.
                    MyMarshalToForm(actionsForm.habilitaBtnColetar, frase);
                    break;
                case USBPelrolix.ComUSB.LimpaRegistros:
                    if (e.Status)
                    {
                        frase = "Memória apagada com sucesso";
                    }
                    else
                    {
                        frase = "Erro ao Apagar Memória";
                    }
                    MyMarshalToForm(actionsForm.mostraMensagem, frase);
                    break;
                // Only a message is shown. The form's state does not change.
                case USBPelrolix.ComUSB.Calibra:
                    if (e.Status)
                    {
                        frase = "Comando enviado com sucesso.\nEspere a calibração do equipamento terminar para enviar outro comando.\nNão desconecte o cabo USB até que a calibração tenha terminado.";
                    }
                    else
                    {
                        frase = "Erro ao Enviar Comando";
                    }
                    MyMarshalToForm(actionsForm.mostraMensagem, frase);
                    break;
                case USBPelrolix.ComUSB.AjustaRelogio:
                    if (e.Status)
                    {
                        frase = "Relógio Ajustado com sucesso";
                    }
                    else
                    {
                        frase = "Erro ao Ajustar Relógio";
                    }
                    MyMarshalToForm(actionsForm.mostraMensagem, frase);
                    break;
                // On success, iniciaCalibracaoP1 starts polling. On failure, the error is shown
                // and the step 1 button, which its click handler disabled, is enabled again so the
                // user can retry.
                case USBPelrolix.ComUSB.IniciaMedMedia:
                    if (e.Status)
                    {
                        frase = "Calibração Iniciada";
                        MyMarshalToForm(actionsForm.iniciaCalibracaoP1, frase);
                    }
                    else
                    {
                        frase = "Erro ao comunicar com o equipamento";
                        MyMarshalToForm(actionsForm.habilitaBtnCalibrarPasso1, frase);
                    }
                    break;
                // Same as step 1, but for the pulse step and its own button.
                case USBPelrolix.ComUSB.IniciaMedPulsos:
                    if (e.Status)
                    {
                        frase = "Calibração Iniciada";
                        MyMarshalToForm(actionsForm.iniciaCalibracaoP2, frase);
                    }
                    else
                    {
                        frase = "Erro ao comunicar com o equipamento";
                        MyMarshalToForm(actionsForm.habilitaBtnCalibrarPasso2, frase);
                    }
                    break;
                // A success refreshes the PWM boxes and the current reading. formText is ignored
                // by atualizaValoresPWM, so the text here is never shown.
                case USBPelrolix.ComUSB.MudaPWM:
                    if (e.Status)
                    {
                        frase = "PWM modificado";
                        MyMarshalToForm(actionsForm.atualizaValoresPWM, frase);
                    }
                    else
                    {
                        frase = "Erro ao comunicar com o equipamento";
                        MyMarshalToForm(actionsForm.erroComunicacao, frase);
                    }
                    break;
                // A successful read goes through the same refresh as a PWM change.
                case USBPelrolix.ComUSB.LePWM:
                    if (e.Status)
                    {
                        frase = "PWM modificado";
                        MyMarshalToForm(actionsForm.atualizaValoresPWM, frase);
                    }
                    else
                    {
                        frase = "Erro ao comunicar com o equipamento";
                        MyMarshalToForm(actionsForm.mostraMensagem, frase);
                    }
                    break;
                // A failed poll does nothing. The timer keeps running, so the next tick asks
                // again.
                case USBPelrolix.ComUSB.LeMedMedias:
                    if (e.Status)
                    {
                        frase = "Medida Realizada";
                        MyMarshalToForm(actionsForm.atualizaValorMedia, frase);
                    }
                    break;
                case USBPelrolix.ComUSB.LeMedPulsos:
                    if (e.Status)
                    {
                        frase = "Medida Realizada";
                        MyMarshalToForm(actionsForm.atualizaValorPulsos, frase);
                    }
                    break;
                // btnFinalizarCalibracao_Click has already stopped the timer. After a failure,
                // polling stays stopped, but the arrow buttons stay enabled until a later
                // finalization succeeds.
                case USBPelrolix.ComUSB.FinalizaCal:
                    if (e.Status)
                    {
                        frase = "Calibração Finalizada";
                        MyMarshalToForm(actionsForm.finalizaCalibração, frase);
                    }
                    else
                    {
                        frase = "Erro ao comunicar com o equipamento";
                        MyMarshalToForm(actionsForm.mostraMensagem, frase);
                    }
                    break;
                case USBPelrolix.ComUSB.ZeraOffset:
                    if (e.Status)
                    {
                        frase = "Comando Enviado com Sucesso";
                    }
                    else
                    {
                        frase = "Erro ao Enviar Comando";
                    }
                    MyMarshalToForm(actionsForm.mostraMensagem, frase);
                    break;
                case USBPelrolix.ComUSB.AjustaOffset:
                    if (e.Status)
                    {
                        frase = "Comando Enviado com Sucesso";
                    }
                    else
                    {
                        frase = "Erro ao Enviar Comando";
                    }
                    MyMarshalToForm(actionsForm.mostraMensagem, frase);
                    break;
                case USBPelrolix.ComUSB.GravaNumSerial:
                    if (e.Status)
                    {
                        frase = "Comando Enviado com Sucesso";
                    }
                    else
                    {
                        frase = "Erro ao Enviar Comando";
                    }
                    MyMarshalToForm(actionsForm.mostraMensagem, frase);
                    break;
                // On success, leSerial fills txtSerial first, and then the mostraMensagem below
                // shows the text. On failure, only the error message is shown.
                case USBPelrolix.ComUSB.LeNumSerial:
                    if (e.Status)
                    {
                        frase = "O número de série foi lido com sucesso.";
                        MyMarshalToForm(actionsForm.leSerial, frase);
                    }
                    else
                    {
                        frase = "Erro ao Enviar Comando";
                    }
                    MyMarshalToForm(actionsForm.mostraMensagem, frase);
                    break;
            }
        }

        #endregion

        #region MyMarshalToForm

        /// <summary>
        /// Control.Invoke is synchronous. The thread that raised the event waits until AccessForm
        /// returns, including while one of its message boxes is open. Invoke needs the form's
        /// window handle, so an event that arrives before the form is shown or after it is disposed
        /// throws.
        /// </summary>
        private void MyMarshalToForm(actionsForm action, string textToDisplay)
        {
            // The order must match MarshalToForm: action first, then text.
            object[] parameters = new object[] { action, textToDisplay };
            MarshalToForm marshalMethod = new MarshalToForm(AccessForm);

            this.Invoke(marshalMethod, parameters); //Método que invoca uma delegate.
        }

        #endregion

        #region AccessForm

        /// <summary>
        /// Runs on the UI thread. Only the message-box cases use formText. Every other case reads
        /// its values straight from interfaceUSB.
        /// </summary>
        private void AccessForm(actionsForm action, string formText)
        {
            try
            {
                switch (action)
                {
                    // A failed start shows the error and makes the start button usable again.
                    case actionsForm.habilitaBtnCalibrarPasso1:
                        MessageBox.Show(formText, "AVISO", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        btnCalibrarPasso1.Enabled = true;
                        break;
                    case actionsForm.habilitaBtnCalibrarPasso2:
                        MessageBox.Show(formText, "AVISO", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        btnCalibrarPasso2.Enabled = true;
                        break;
                    // Enables the separate PWM1 and PWM2 arrows, disables the combined step 2
                    // arrows and both offset buttons, and enables the step 2 start and finalize
                    // buttons. Then it starts the 500 ms poll with statusCalibracao at 1.
                    // btnCalibrarPasso1 stays disabled until step 2 starts or a finalization
                    // succeeds.
                    case actionsForm.iniciaCalibracaoP1:
                        btnAumentarPWM1.Enabled = true;
                        btnAumentarPWM2.Enabled = true;
                        btnDiminuirPWM1.Enabled = true;
                        btnDiminuirPWM2.Enabled = true;
                        btnAumentarPWM.Enabled = false;
                        btnDiminuirPWM.Enabled = false;
                        btnDefinirOffset.Enabled = false;
                        btnLimparOffset.Enabled = false;
                        btnCalibrarPasso2.Enabled = true;
                        btnFinalizarCalibracao.Enabled = true;
                        tbxPWM1.Text = interfaceUSB.ValorPWM1.ToString();
                        tbxPWM2.Text = interfaceUSB.ValorPWM2.ToString();
                        timerCalibracao.Enabled = true;
                        statusCalibracao = 1;
                        break;
                    // Mirrors step 1. Only the combined arrows are enabled, and btnCalibrarPasso1
                    // is enabled again so the user can go back to step 1.
                    case actionsForm.iniciaCalibracaoP2:
                        btnAumentarPWM1.Enabled = false;
                        btnAumentarPWM2.Enabled = false;
                        btnDiminuirPWM1.Enabled = false;
                        btnDiminuirPWM2.Enabled = false;
                        btnAumentarPWM.Enabled = true;
                        btnDiminuirPWM.Enabled = true;
                        btnDefinirOffset.Enabled = false;
                        btnLimparOffset.Enabled = false;
                        btnCalibrarPasso1.Enabled = true;
                        btnFinalizarCalibracao.Enabled = true;
                        tbxPWM1.Text = interfaceUSB.ValorPWM1.ToString();
                        tbxPWM2.Text = interfaceUSB.ValorPWM2.ToString();
                        timerCalibracao.Enabled = true;
                        statusCalibracao = 2;
                        break;
                    case actionsForm.mostraMensagem:
                        MessageBox.Show(formText, "AVISO", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    // Refreshes both PWM boxes, then updates the reading that belongs to the
                    // current step. When statusCalibracao is 0, only the PWM boxes change.
                    case actionsForm.atualizaValoresPWM:
                        tbxPWM1.Text = interfaceUSB.ValorPWM1.ToString();
                        tbxPWM2.Text = interfaceUSB.ValorPWM2.ToString();
                        //Duas situações possíveis de calibração do módulo
                        if (statusCalibracao == 1) //Calibração Passo 1
                        {
                            //IF ternário para determinar se é nulo, a fim de não conseguir converter nulo para double
                            tbxMediaMedidas.Text = Convert.ToString(interfaceUSB.ValorMedia == null ? (double?)null : interfaceUSB.ValorMedia.GetValueOrDefault() / 100d);
                        }
                        else if (statusCalibracao == 2) //Calibração passo 2
                        {
                            tbxPulsos.Text = interfaceUSB.ValorPulsos.ToString();
                            // Error in percent of PulsosIdeal. For example, with an ideal of 1000
                            // and 980 pulses, (1000 - 980) * 100 / 1000 gives 2. With 1020 pulses
                            // it gives -2, so a positive value means too few pulses.
                            tbxErroPulsos.Text = Convert.ToString((SettingsUSB.Default.PulsosIdeal - interfaceUSB.ValorPulsos) * 100d / SettingsUSB.Default.PulsosIdeal);
                        }
                        break;
                    // Undoes the step-specific enabling, so both steps and the offset buttons can
                    // be used again.
                    case actionsForm.finalizaCalibração:
                        btnAumentarPWM1.Enabled = false;
                        btnAumentarPWM2.Enabled = false;
                        btnDiminuirPWM1.Enabled = false;
                        btnDiminuirPWM2.Enabled = false;
                        btnDiminuirPWM.Enabled = false;
                        btnAumentarPWM.Enabled = false;
                        btnFinalizarCalibracao.Enabled = false;
                        btnCalibrarPasso1.Enabled = true;
                        btnCalibrarPasso2.Enabled = true;
                        btnLimparOffset.Enabled = true;
                        btnDefinirOffset.Enabled = true;
                        statusCalibracao = 0;
                        break;
                    case actionsForm.atualizaValorMedia:
                        // ValorMedia is divided by 100 for display, so 12345 shows as 123.45. A
                        // null value becomes an empty box, because Convert.ToString returns an
                        // empty string for a null object.
                        tbxMediaMedidas.Text = Convert.ToString(interfaceUSB.ValorMedia == null ? (double?)null : interfaceUSB.ValorMedia.GetValueOrDefault() / 100d);
                        break;
                    case actionsForm.atualizaValorPulsos:
                        tbxPulsos.Text = interfaceUSB.ValorPulsos.ToString();
                        tbxErroPulsos.Text = Convert.ToString((SettingsUSB.Default.PulsosIdeal - interfaceUSB.ValorPulsos) * 100d / SettingsUSB.Default.PulsosIdeal);
                        break;
                    // The success message for this read is shown afterwards by the event handler,
                    // not here.
                    case actionsForm.leSerial:
                        txtSerial.Text = interfaceUSB.SerialNumber;
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #endregion

        #region Events

        private void tbxNomeLocal_TextChanged(object sender, EventArgs e)
        {

        }

        private void btnAjustarHorario_Click(object sender, EventArgs e)
        {
            interfaceUSB.AjustarRelogio();
        }

        private void btnEscreveMemoria_Click(object sender, EventArgs e)
        {
            interfaceUSB.EscreveMemoria();
        }

        private void btnLeValores_Click(object sender, EventArgs e)
        {
            interfaceUSB.LeValorMemoria();
        }

        private void btnCalibrar_Click(object sender, EventArgs e)
        {
            interfaceUSB.CalibraEquipamento();
        }

        private void btnTesteMemoria_Click(object sender, EventArgs e)
        {
            interfaceUSB.TesteMemoria();
        }

        private void btnLimparMemoria_Click(object sender, EventArgs e)
        {
            interfaceUSB.LimpaRegistros();
        }

        /// <summary>
        /// Disables itself so a second start cannot be sent while the first is pending. The reply
        /// arrives as IniciaMedMedia, and only that reply enables the arrows and the polling timer.
        /// </summary>
        private void btnCalibrarPasso1_Click(object sender, EventArgs e)
        {
            btnCalibrarPasso1.Enabled = false;
            tbxMediaMedidas.ForeColor = Color.Black;
            this.media = null;
            this.mediaAnterior = null;
            interfaceUSB.IniciaMedidaMedia();
        }

        private double? mediaAnterior = null;
        private double? media = null;
        /// <summary>
        /// Fires every 500 ms while timerCalibracao is enabled. When polling, each tick sends a
        /// read for the current step. Its reply comes back as LeMedMedias or LeMedPulsos and goes
        /// to atualizaValorMedia or atualizaValorPulsos. A tick does not wait for the previous
        /// reply.
        /// </summary>
        private void timerCalibracao_Tick(object sender, EventArgs e)
        {
            switch (statusComandoAutomatico)
            {
                case 0:
                    if (statusCalibracao == 1)
                    {
                        interfaceUSB.LeMedidaMedias();
                    }
                    else if (statusCalibracao == 2)
                    {
                        interfaceUSB.LeMedidaPulsos();
                    }
                    break;
                // Cases 2 to 5 each send one PWM step and then set the mode to 1, which stops both
                // stepping and polling.
                case 2:
                    interfaceUSB.IncrementaPWM1();
                    statusComandoAutomatico = 1;
                    break;
                case 3:
                    interfaceUSB.DecrementaPWM1();
                    statusComandoAutomatico = 1;
                    break;
                case 4:
                    interfaceUSB.IncrementaPWM2();
                    statusComandoAutomatico = 1;
                    break;
                case 5:
                    interfaceUSB.DecrementaPWM2();
                    statusComandoAutomatico = 1;
                    break;
            }
        }

        private double? erroAnterior = null;
        private double? erro = null;
        /// <summary>
        /// Same pattern as step 1. The reply arrives as IniciaMedPulsos.
        /// </summary>
        private void btnCalibrarPasso2_Click(object sender, EventArgs e)
        {
            btnCalibrarPasso2.Enabled = false;
            tbxErroPulsos.ForeColor = Color.Black;
            this.erro = null;
            this.erroAnterior = null;
            interfaceUSB.IniciaMedidasPulsos();
        }

        /// <summary>
        /// The timer is stopped and the state cleared before the command is sent, so no poll goes
        /// out after finalization. The buttons are reset only when FinalizaCal reports success.
        /// </summary>
        private void btnFinalizarCalibracao_Click(object sender, EventArgs e)
        {
            timerCalibracao.Enabled = false;
            statusCalibracao = 0;
            interfaceUSB.FinalizaCalibracao();
        }

        /// <summary>
        /// Sends one step. tbxPWM1 and tbxPWM2 change only when a MudaPWM or LePWM completion
        /// arrives.
        /// </summary>
        private void btnAumentarPWM1_Click(object sender, EventArgs e)
        {
            interfaceUSB.IncrementaPWM1();
        }

        private void btnDiminuirPWM1_Click(object sender, EventArgs e)
        {
            interfaceUSB.DecrementaPWM1();
        }

        private void btnAumentarPWM2_Click(object sender, EventArgs e)
        {
            interfaceUSB.IncrementaPWM2();
        }

        private void btnDiminuirPWM2_Click(object sender, EventArgs e)
        {
            interfaceUSB.DecrementaPWM2();
        }

        private void btnCalibrar_Click_1(object sender, EventArgs e)
        {
            interfaceUSB.CalibraEquipamento();
        }

        /// <summary>
        /// The outcome is reported as a message through the ZeraOffset case.
        /// </summary>
        private void btnLimparOffset_Click(object sender, EventArgs e)
        {
            interfaceUSB.ZerarOffset();
        }

        /// <summary>
        /// The outcome is reported as a message through the AjustaOffset case.
        /// </summary>
        private void btnDefinirOffset_Click(object sender, EventArgs e)
        {
            // The argument 1 is passed unchanged to AjustarOffset. Its meaning is defined by
            // USBPelrolix.
            interfaceUSB.AjustarOffset(1);
        }

        private void ajustarHorárioToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            interfaceUSB.AjustarRelogio();
        }

        private void btnLimpaRegistros_Click(object sender, EventArgs e)
        {
            interfaceUSB.LimpaRegistros();
        }

        private void btnAjustarHorario_Click_1(object sender, EventArgs e)
        {
            interfaceUSB.AjustarRelogio();
        }

        /// <summary>
        /// KeyPreview is set on the form, so keys typed in any child control arrive here first.
        /// e.Handled is never set, so the character also reaches the focused control.
        /// </summary>
        private void FrmCalibracao_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals(Keys.F1.GetTypeCode()))
            {
                btnCalibrarPasso1_Click(sender, e);
            }
            // Typing 2 anywhere on the form, including in txtSerial, starts step 2 whenever its
            // button is enabled.
            if (e.KeyChar.Equals('2') && btnCalibrarPasso2.Enabled)
            {
                btnCalibrarPasso2_Click(sender, e);
            }
            if (Control.ModifierKeys.Equals(Keys.ControlKey) && e.KeyChar.Equals('a'))
            {
                btnAumentarPWM1_Click(sender, e);
            }
        }

        private void tbxMediaMedidas_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        #region Atalhos

        /// <summary>
        /// Bound to the Atalhos menu item itself. It calls the step 1 handler without checking
        /// whether btnCalibrarPasso1 is enabled.
        /// </summary>
        private void calibrarPasso1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnCalibrarPasso1_Click(sender, e);
        }

        private void calibrarPasso1ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            btnCalibrarPasso1_Click(sender, e);
        }

        /// <summary>
        /// Acts only when the button itself could be clicked.
        /// </summary>
        private void calibrarPasso2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (btnCalibrarPasso2.Enabled)
            {
                btnCalibrarPasso2_Click(sender, e);
            }
        }

        /// <summary>
        /// Finalizar is set as soon as the command is sent, whatever the device's reply is.
        /// </summary>
        private void finalizarCalibracaoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (btnFinalizarCalibracao.Enabled)
            {
                btnFinalizarCalibracao_Click(sender, e);
                Finalizar = true;
            }
        }

        private void pWM1AumentaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Works only while the PWM1 arrows are enabled, that is while step 1 runs.
            if (btnAumentarPWM1.Enabled)
            {
                btnAumentarPWM1_Click(sender, e);
            }
        }

        private void pWM1DiminuirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (btnDiminuirPWM1.Enabled)
            {
                btnDiminuirPWM1_Click(sender, e);
            }
        }

        /// <summary>
        /// Gated on the step 1 start button being disabled, not on the PWM2 arrows. It therefore
        /// also acts while a step 1 start is pending and during step 2.
        /// </summary>
        private void pWM2AumentaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!btnCalibrarPasso1.Enabled)
            {
                btnAumentarPWM2_Click(sender, e);
            }
        }

        private void pWM2DiminuirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!btnCalibrarPasso1.Enabled)
            {
                btnDiminuirPWM2_Click(sender, e);
            }
        }

        private void limparRegistrosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnLimpaRegistros_Click(sender, e);
        }

        private void ajustarRelogioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnAjustarHorario_Click_1(sender, e);
        }

        /// <summary>
        /// Acts only after the finalize shortcut has been used.
        /// </summary>
        private void limparOffSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Finalizar)
            {
                btnLimparOffset_Click(sender, e);
            }
        }

        private void definirOffSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Finalizar)
            {
                btnDefinirOffset_Click(sender, e);
            }
        }

        #endregion

        /// <summary>
        /// A two-phase countdown. The checks are separate ifs, not else-ifs, so one tick can pass
        /// through several of them.
        /// </summary>
        private void timerOffset_Tick(object sender, EventArgs e)
        {
            if ((statusOffset == 0) && (incrementoTimerOffset > 0))
            {
                txtIncOffSet.Text = "Aguarde...";
                incrementoTimerOffset--;
            }
            // Worked trace with the counter at 2 in phase 0. The first tick shows "Aguarde..." and
            // leaves 1. The second tick drops to 0, so this block switches to phase 1 with 10, and
            // the next block shows "10s" and leaves 9 in the same tick.
            if ((statusOffset == 0) && (incrementoTimerOffset <= 0))
            {
                statusOffset = 1;
                btnDefinirOffset.ForeColor = Color.Green;
                incrementoTimerOffset = 10;
                txtIncOffSet.Text = Convert.ToString(incrementoTimerOffset) + "s";
            }
            if ((statusOffset == 1) && (incrementoTimerOffset > 0))
            {
                txtIncOffSet.Text = Convert.ToString(incrementoTimerOffset) + "s";
                incrementoTimerOffset--;
            }
            // With 1 left, the previous block shows "1s" and reaches 0, and this block clears the
            // text in the same tick. "1s" is therefore never seen, and the green phase lasts about
            // nine ticks after the switch.
            if ((statusOffset == 1) && (incrementoTimerOffset <= 0))
            {
                btnDefinirOffset.ForeColor = Color.Black;
                statusOffset = 0;
                txtIncOffSet.Text = "";
                timerOffset.Stop();
            }
        }

        #region Número de Série

        /// <summary>
        /// Sends txtSerial.Text as typed. The outcome comes back as a GravaNumSerial message.
        /// </summary>
        private void btnGravarNumSerie_Click(object sender, EventArgs e)
        {
            interfaceUSB.GravaNumSerie(txtSerial.Text);
        }

        /// <summary>
        /// The value arrives through the LeNumSerial event, which writes it into txtSerial.
        /// </summary>
        private void btnLerNumSerie_Click(object sender, EventArgs e)
        {
            interfaceUSB.LeNumSerie();
        }

        private void gravarNºSérieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnGravarNumSerie_Click(sender, e);
        }

        private void lerNºSérieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnLerNumSerie_Click(sender, e);
        }

        #endregion

        /// <summary>
        /// The combined arrows are enabled only while step 2 runs, by iniciaCalibracaoP2.
        /// </summary>
        private void btnAumentarPWM_Click(object sender, EventArgs e)
        {
            interfaceUSB.IncrementaPWM();
        }

        private void btnDiminuirPWM_Click(object sender, EventArgs e)
        {
            interfaceUSB.DecrementaPWM();
        }

        /// <summary>
        /// The two NumericUpDown controls limit each value to 500–1000 and default to 775 and 780.
        /// </summary>
        private void btnEnviarPWM_Click(object sender, EventArgs e)
        {
            interfaceUSB.EnviarPWM(Convert.ToInt32(nudPWM1.Value), Convert.ToInt32(nudPWM2.Value));
        }

        /// <summary>
        /// A successful read comes back as LePWM and refreshes tbxPWM1 and tbxPWM2.
        /// </summary>
        private void btnLerPWM_Click(object sender, EventArgs e)
        {
            interfaceUSB.LerPWM();
        }
        
        #endregion
    }
}
