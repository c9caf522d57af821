using System;
using System.Threading;

namespace TORVIRIA
{
    public delegate void USBTransmitEventHandler(object sender, USBTransmitEventArgs e);

    public class USBTransmitEventArgs : EventArgs
    {
    }

    /// <summary>
    /// USB HID base of USBPelrolix. It looks the instrument up by the vendor and product ids in
    /// SettingsUSB and exchanges one output report for one input report at a time.
    /// </summary>
    class InterfaceHID
    {
        /// <summary>
        /// How long an exchange waits for the instrument's reply, in milliseconds.
        /// </summary>
        private const int TempoEsperaResposta = 1000;
        private readonly object trava = new object();

        public event USBTransmitEventHandler USBReceivedEvent;
        public event USBTransmitEventHandler USBSentEvent;

        protected Hid MyHid = new Hid();
        protected bool myDeviceDetected;
        protected byte[] inputReportBuffer;
        /// <summary>
        /// Set when a reply has been copied into inputReportBuffer. USBPelrolix clears it once it
        /// has used the reply.
        /// </summary>
        protected bool temNovoDadoUSB;

        protected void FindTheHid()
        {
            myDeviceDetected = MyHid.FindDevice(SettingsUSB.Default.VendorID, SettingsUSB.Default.ProductID);
            if (myDeviceDetected)
                inputReportBuffer = new byte[MyHid.Capabilities.InputReportByteLength];
        }

        /// <summary>
        /// Sends the output report and waits for the input report on a worker thread, then raises
        /// USBReceivedEvent there whether or not a reply came. The caller returns at once, so the
        /// next exchange, started from that event, never runs nested inside the previous one.
        /// </summary>
        protected void ExchangeInputReports(ref byte[] input, byte[] output)
        {
            byte[] recebido = input;

            ThreadPool.QueueUserWorkItem(delegate
            {
                bool enviado = MyHid.WriteOutputReport(output);
                if (USBSentEvent != null) USBSentEvent(this, new USBTransmitEventArgs());

                if (enviado && MyHid.ReadInputReport(recebido, TempoEsperaResposta))
                    temNovoDadoUSB = true;

                RaiseUSBReceivedEvent();
            });
        }

        /// <summary>
        /// Raises USBReceivedEvent on a worker thread with no exchange, so that a command's first
        /// step runs from the event like all the others.
        /// </summary>
        protected void IniciaComando()
        {
            ThreadPool.QueueUserWorkItem(delegate { RaiseUSBReceivedEvent(); });
        }

        /// <summary>
        /// One event at a time: the step that sent a report has finished before its reply is
        /// handled.
        /// </summary>
        private void RaiseUSBReceivedEvent()
        {
            lock (trava)
                if (USBReceivedEvent != null) USBReceivedEvent(this, new USBTransmitEventArgs());
        }
    }
}
