/*
 * Main window of a desktop tool that talks to a measuring device through a USBPelrolix object. At
 * start it loads the saved list of collections from a binary file. It binds that list to the
 * Coletas grid and to the combo box on the Medidas tab. A collection picked there fills the
 * reading grid, a date and time range narrows it, and the narrowed set is charted on the Análise
 * tab. Device commands report back through the USBComandoRealizado event. Its handler turns each
 * result into an actionsForm value and a message and passes them through Invoke to AccessForm on
 * the form's own thread. The fields primeiraMedida, ultimaMedida and coletaFiltrada are shared by
 * the loading, search and analysis paths.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Drawing;

namespace TORVIRIA
{
    public partial class FormPrincipal : Form
    {
        #region Atributos

        /// <summary>
        /// Matches the signature of AccessForm so that Invoke can call it with an object array of
        /// exactly these two arguments.
        /// </summary>
        private delegate void MarshalToForm(actionsForm action, string textToAdd);
        private delegate void CloseFormCallback();
        private USBPelrolix interfaceUSB;            //Objeto interface entre o programa e o equipamento
        /// <summary>
        /// One instance, reused: carregaTabMedidas or btnBuscar_Click overwrite its fields, and
        /// btnAnalisar_Click charts whatever it holds at that moment.
        /// </summary>
        private Coletas coletaFiltrada = new Coletas();
        /// <summary>
        /// The earliest and latest reading times, held between calls to TesteHorario. They start at
        /// the opposite extremes so that any real reading replaces them.
        /// </summary>
        private DateTime primeiraMedida = DateTime.MaxValue;
        private DateTime ultimaMedida = DateTime.MinValue;
        private byte statusCalibracao;
        private byte statusComandoAutomatico;
        private bool primeiraEntrada = true;
        /// <summary>
        /// True only while the constructor runs; cbxMateriais_TextChanged does nothing while it is
        /// set.
        /// </summary>
        private bool carregar;
        #endregion

        #region Construtor do formulário
        public FormPrincipal()
        {
            // Set before InitializeComponent so that handlers guarded by this flag ignore events
            // raised while the controls are being built and bound.
            carregar = true;
            InitializeComponent();

            interfaceUSB = new USBPelrolix();
            interfaceUSB.USBComandoRealizado +=
                new USBPelrolix.USBComandoEventHandler(FormPrincipal_USBComandoRealizado);


            // The area number can range from 1 to the QuantAreas setting; the designer already
            // starts it at 1.
            nudLocal.Maximum = SettingsUSB.Default.QuantAreas;
            nudLocal.Minimum = 1;

            label11.Visible = true;

            // Replaces the USB object's list with the one saved on disk, so the check below sees
            // the stored collections.
            LerArquivo();

            // With nothing saved, the Medidas group stays disabled until btnColetar_Click enables
            // it.
            if (interfaceUSB.ColetasRealizadas.Count != 0)
            {
                PreencherColetas();
            }
            else
                gbxMedidas.Enabled = false;

            carregar = false;

        }
        #endregion

        #region Eventos - Classe interface com o equipamento

        /// <summary>
        /// Turns each finished device command into a message and an actionsForm value. AccessForm
        /// acts on preencheColetas, habilitaBtnColetar and mostraMensagem; every other value
        /// reaches its default case and changes nothing on this form.
        /// </summary>
        void FormPrincipal_USBComandoRealizado(object sender,
                                               USBPelrolix.USBComandoEventArgs e)
        {
            string s;

            switch (e.Comando)
            {
                case USBPelrolix.ComUSB.LeRegistros:

                    if (e.Status == true)
                    {
                        s = "Coleta Realizada";

                        // On success the list is rebound and saved first. The habilitaBtnColetar
                        // call below then shows the message and re-enables the button, so the
                        // button is re-enabled on success and on failure alike.
                        MyMarshalToForm(actionsForm.preencheColetas, s);
                    }
                    else
                        s = "Erro ao comunicar com o equipamento";

                    MyMarshalToForm(actionsForm.habilitaBtnColetar, s);

                    break;
                case USBPelrolix.ComUSB.LimpaRegistros:
                    if (e.Status == true)
                        s = "Memória apagada com sucesso";
                    else
                        s = "Erro ao Apagar Memória";

                    MyMarshalToForm(actionsForm.mostraMensagem, s);

                    break;

                case USBPelrolix.ComUSB.AjustaRelogio:

                    if (e.Status == true)
                        s = "Relógio Ajustado com sucesso";
                    else
                        s = "Erro ao Ajustar Relógio";

                    MyMarshalToForm(actionsForm.mostraMensagem, s);

                    break;

                case USBPelrolix.ComUSB.IniciaMedMedia:
                    if (e.Status == true)
                    {
                        s = "Calibração Iniciada";

                        MyMarshalToForm(actionsForm.iniciaCalibracaoP1, s);
                    }
                    else
                    {
                        s = "Erro ao comunicar com o equipamento";

                        MyMarshalToForm(actionsForm.habilitaBtnCalibrarPasso1, s);
                    }

                    break;

                case USBPelrolix.ComUSB.IniciaMedPulsos:

                    if (e.Status == true)
                    {
                        s = "Calibração Iniciada";

                        MyMarshalToForm(actionsForm.iniciaCalibracaoP2, s);
                    }
                    else
                    {
                        s = "Erro ao comunicar com o equipamento";

                        MyMarshalToForm(actionsForm.habilitaBtnCalibrarPasso2, s);
                    }
                    break;
                // Each of the four PWM cases sends two actions on success, one for the direction
                // of the change and one to refresh the values, and sends erroComunicacao on
                // failure.
                case USBPelrolix.ComUSB.IncPWM1:
                    if (e.Status == true)
                    {
                        s = "PWM modificado";
                        MyMarshalToForm(actionsForm.aumentarPWM1, s);
                        MyMarshalToForm(actionsForm.atualizaValoresPWM, s);
                    }
                    else
                    {
                        s = "Erro ao comunicar com o equipamento";
                        MyMarshalToForm(actionsForm.erroComunicacao, s);
                    }
                    break;
                case USBPelrolix.ComUSB.DecPWM1:
                    if (e.Status == true)
                    {
                        s = "PWM modificado";
                        MyMarshalToForm(actionsForm.diminuirPWM1, s);
                        MyMarshalToForm(actionsForm.atualizaValoresPWM, s);

                    }
                    else
                    {
                        s = "Erro ao comunicar com o equipamento";
                        MyMarshalToForm(actionsForm.erroComunicacao, s);
                    }
                    break;
                case USBPelrolix.ComUSB.IncPWM2:
                    if (e.Status == true)
                    {
                        s = "PWM modificado";
                        MyMarshalToForm(actionsForm.aumentarPWM2, s);
                        MyMarshalToForm(actionsForm.atualizaValoresPWM, s);

                    }
                    else
                    {
                        s = "Erro ao comunicar com o equipamento";
                        MyMarshalToForm(actionsForm.erroComunicacao, s);
                    }
                    break;
                case USBPelrolix.ComUSB.DecPWM2:
                    if (e.Status == true)
                    {
                        s = "PWM modificado";
                        MyMarshalToForm(actionsForm.diminuirPWM2, s);
                        MyMarshalToForm(actionsForm.atualizaValoresPWM, s);
                    }
                    else
                    {
                        s = "Erro ao comunicar com o equipamento";
                        MyMarshalToForm(actionsForm.erroComunicacao, s);
                    }
                    break;
                // Neither read command sends anything on failure, so no message is shown then.
                case USBPelrolix.ComUSB.LeMedMedias:
                    if (e.Status == true)
                    {
                        s = "Medida Realizada";
                        MyMarshalToForm(actionsForm.atualizaValorMedia, s);
                    }
                    break;
                case USBPelrolix.ComUSB.LeMedPulsos:
                    if (e.Status == true)
                    {
                        s = "Medida Realizada";
                        MyMarshalToForm(actionsForm.atualizaValorPulsos, s);
                    }
                    break;
                case USBPelrolix.ComUSB.FinalizaCal:
                    if (e.Status == true)
                    {
                        s = "Calibração Finalizada";
                        MyMarshalToForm(actionsForm.finalizaCalibração, s);
                    }
                    else
                    {
                        s = "Erro ao comunicar com o equipamento";
                        MyMarshalToForm(actionsForm.mostraMensagem, s);
                    }
                    break;
                // ZeraOffset and AjustaOffset only report success or failure as a message.
                case USBPelrolix.ComUSB.ZeraOffset:
                    if (e.Status == true)
                    {
                        s = "Comando Enviado com Sucesso";
                        
                    }
                    else
                    {
                        s = "Erro ao Enviar Comando";
                    }

                    MyMarshalToForm(actionsForm.mostraMensagem, s);

                    break;

                case USBPelrolix.ComUSB.AjustaOffset:
                    if (e.Status == true)
                    {
                        s = "Comando Enviado com Sucesso";

                    }
                    else
                    {
                        s = "Erro ao Enviar Comando";
                    }
                    MyMarshalToForm(actionsForm.mostraMensagem, s);

                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Wraps the action and text in an object array in the delegate's parameter order.
        /// </summary>
        void MyMarshalToForm(actionsForm action, string textToDisplay)
        {

            object[] textForm = { action, textToDisplay };

            MarshalToForm m = new MarshalToForm(AccessForm);
            // Invoke waits until AccessForm returns, so a command's caller stays blocked while a
            // MessageBox shown there is open. An exception thrown in AccessForm comes back to the
            // caller through Invoke.
            this.Invoke(m, textForm);
        }

        /// <summary>
        /// Runs on the form's thread, where touching the controls is allowed.
        /// </summary>
        void AccessForm(actionsForm action, string formText)
        {

            try
            {
                switch (action)
                {
                    // Rebinding comes before saving, and both run before the habilitaBtnColetar
                    // action that follows a successful read.
                    case actionsForm.preencheColetas:
                        PreencherColetas();
                        SalvarArquivo();

                        break;

                    case actionsForm.habilitaBtnColetar:

                        MessageBox.Show(formText, "Alerta", MessageBoxButtons.OK,
                                            MessageBoxIcon.Asterisk);
                        btnColetar.Enabled = true;

                        break;

                    case actionsForm.mostraMensagem:

                        MessageBox.Show(formText, "Alerta", MessageBoxButtons.OK,
                                            MessageBoxIcon.Asterisk);

                        break;

                    default:
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion
        #region Métodos do formulário
        /// <summary>
        /// Rebinds the grid and the combo box to the device object's list so that added or removed
        /// collections appear. Setting DataSource to null first makes each control drop the old
        /// binding.
        /// </summary>
        void PreencherColetas()
        {
            // The list does not tell the binding when it changes, so its position is refreshed
            // before the controls are bound to it again.
            ((CurrencyManager)BindingContext[interfaceUSB.ColetasRealizadas]).Refresh();
            dgvColetas.DataSource = null;
            dgvColetas.DataSource = interfaceUSB.ColetasRealizadas;
            cbbColetas.DataSource = null;
            cbbColetas.DataSource = interfaceUSB.ColetasRealizadas;
            // The combo box shows each collection's Nome. dgvColetas_CellMouseDoubleClick selects
            // a collection through this text.
            cbbColetas.DisplayMember = "Nome";
        }

        /// <summary>
        /// Writes the whole collection list to the same file name LerArquivo reads, so the current
        /// list is what comes back at the next start.
        /// </summary>
        void SalvarArquivo()
        {

            SerializeObjects.SerializaBin("\\medidas.bin", interfaceUSB.ColetasRealizadas);

        }



        /// <summary>
        /// A new empty list is passed as the second argument and takes the list's place when
        /// nothing is read back.
        /// </summary>
        void LerArquivo()
        {
            interfaceUSB.ColetasRealizadas = (List<Coletas>)SerializeObjects.DeserializaBin("\\medidas.bin",
                                                           new List<Coletas>());
        }

        /// <summary>
        /// Saves before closing, so the collection list is written to disk when the program is
        /// closed this way.
        /// </summary>
        void FechaPrograma()
        {
            SalvarArquivo();

            Close();
        }

        /// <summary>
        /// Widens the bounds to take in the reading. Each caller resets primeiraMedida to
        /// DateTime.MaxValue and ultimaMedida to DateTime.MinValue first, so the first reading sets
        /// both and readings from earlier calls do not count in the range.
        /// </summary>
        void TesteHorario(Medida medida)
        {
            if (DateTime.Compare(primeiraMedida, medida.Horario) > 0)
            {
                primeiraMedida = medida.Horario;
            }
            if (DateTime.Compare(ultimaMedida, medida.Horario) < 0)
            {
                ultimaMedida = medida.Horario;
            }

           
        }

        /// <summary>
        /// Charts the readings of the given collection as one red line of reading number against
        /// value. It fills the count, first and last time, span and extreme labels, then brings up
        /// the Análise tab.
        /// </summary>
        void PreencheAnalise(Coletas coleta)
        {
            gbxAnalise.Text = coleta.Nome;

            lblQuantMedidas.Text = coleta.MedidasLidas.Count.ToString();

            // Cleared first so that the chart shows only this collection's series, named after it.
            crtMedidas.Series.Clear();

            if (coleta != null)
            {
                crtMedidas.Series.Add(coleta.Nome);
                crtMedidas.Series[coleta.Nome].ChartType =
                                    System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
                crtMedidas.Series[coleta.Nome].Color = Color.Red;

                // maior starts at 0 and menor at float.MaxValue, and each reading can only raise
                // the first or lower the second. Readings 12.5, 9.0 and 15.2 end with maior 15.2
                // and menor 9.0.
                float maior = 0;
                float menor = float.MaxValue;
                primeiraMedida = DateTime.MaxValue;
                ultimaMedida = DateTime.MinValue;

                foreach (Medida m in coleta.MedidasLidas)
                {
                    crtMedidas.Series[coleta.Nome].Points.AddXY(m.Numero, m.Valor);

                    TesteHorario(m);

                    if (maior < m.Valor)
                        maior = m.Valor;

                    if (menor > m.Valor)
                        menor = m.Valor;
                    
                }

                crtMedidas.ChartAreas[0].AxisX.Title = "Amostras";
                crtMedidas.ChartAreas[0].AxisY.Title = "Umidade";

                lblHoraPrimeiraMedida.Text = primeiraMedida.ToString();
                lblHoraUltimaMedida.Text = ultimaMedida.ToString();
                // The span is a TimeSpan, written as days.hours:minutes:seconds. A first reading
                // at 08:00 and a last one at 10:30 on the next day give "1.02:30:00".
                lblTempoMedidas.Text = (ultimaMedida.Subtract(primeiraMedida)).ToString();
                lblMaiorMedida.Text = maior.ToString();
                lblMenorMedida.Text = menor.ToString();

                label11.Visible = false;

                gbxAnalise.Visible = true;

                tabAnalise.Show();

                // Switches to the analysis tab; label11, the prompt to pick a collection, is
                // hidden above.
                tabPrincipal.SelectedTab = tabAnalise;
            }
            else
                MessageBox.Show("Nenhuma coleta para analisar.");
        }


        #endregion

        #region Eventos do formulário
        /// <summary>
        /// Starts a device read for the typed name and area. An empty name is refused with a
        /// message.
        /// </summary>
        private void btnColetar_Click(object sender, EventArgs e)
        {
            bool existe = false;

            if (tbxNomeLocal.Text != "")
            {
                // Compares against every saved collection; an exact match of Nome means the read
                // is added to that record.
                foreach (Coletas c in interfaceUSB.ColetasRealizadas)
                {
                    if (c.Nome == tbxNomeLocal.Text)
                        existe = true;
                }

                if (!existe)
                {
                    // The button stays disabled until the LeRegistros result arrives in the event
                    // handler and habilitaBtnColetar re-enables it. A new name passes true as the
                    // third argument; adding to an existing one passes false.
                    btnColetar.Enabled = false;
                    interfaceUSB.LerRegistros(tbxNomeLocal.Text, (int)nudLocal.Value, true);
                }
                else
                    if (MessageBox.Show("Deseja adicionar novas coletas ao registro " + tbxNomeLocal.Text +
                                        "?", "Alerta", MessageBoxButtons.YesNo,
                                         MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    btnColetar.Enabled = false;
                    interfaceUSB.LerRegistros(tbxNomeLocal.Text, (int)nudLocal.Value, false);
                }
                else
                    tbxNomeLocal.Focus();


                // Runs whatever the user answered, so the Medidas group is enabled once any
                // non-empty name has been tried.
                gbxMedidas.Enabled = true;
            }
            else
                MessageBox.Show("Informe um nome para a coleta!", "Erro", MessageBoxButtons.OK,
                                 MessageBoxIcon.Error);
        }

        private void cbbColetas_SelectedIndexChanged(object sender, EventArgs e)
        {
            carregaTabMedidas();
        }



        /// <summary>
        /// btnAnalisar starts disabled and only btnBuscar_Click enables it. It disables itself
        /// here, so each analysis needs a new search first.
        /// </summary>
        private void btnAnalisar_Click(object sender, EventArgs e)
        {
            if (coletaFiltrada.MedidasLidas.Count != 0)
            {
                btnAnalisar.Enabled = false;
                PreencheAnalise(coletaFiltrada);
            }
            else
                MessageBox.Show("Não há amostras para analisar!", "Alerta", MessageBoxButtons.OK,
                                 MessageBoxIcon.Error);
        }

        private void sairToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FechaPrograma();
        }

        private void btnApagarColeta_Click(object sender, EventArgs e)
        {

            if (MessageBox.Show("Apagar coleta selecionada?", "Alerta", MessageBoxButtons.YesNo,
                     MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (dgvColetas.Rows.Count > 0)
                {
                    // The grid is bound straight to this list, so the selected row's index is the
                    // list index. The change is saved, then both controls are rebound.
                    interfaceUSB.ColetasRealizadas.RemoveAt(dgvColetas.SelectedRows[0].Index);
                    SalvarArquivo();
                    PreencherColetas();
                }
            }
        }

        /// <summary>
        /// Asks before clearing; the result arrives later in the LimpaRegistros case of the event
        /// handler and is shown as a message.
        /// </summary>
        private void limparMemóriaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Apagar toda a memória do equipamento?", "Alerta",
                                 MessageBoxButtons.YesNo,
                                 MessageBoxIcon.Question) == DialogResult.Yes)
            {
                interfaceUSB.LimpaRegistros();
            }
        }

        /// <summary>
        /// Opens the calibration window without blocking; each click creates a new instance.
        /// </summary>
        private void calibraçãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmCalibracao calibracao = new FrmCalibracao();

            calibracao.Show();
        }



        /// <summary>
        /// Loads the chosen collection into the reading grid. It sets the date and time range to
        /// cover all of that collection's readings and puts every reading into coletaFiltrada. Any
        /// exception, such as the one from no item being selected, ends the method silently.
        /// </summary>
        private void carregaTabMedidas()
        {
            try
            {
                Coletas coleta = (Coletas)cbbColetas.SelectedItem;

                dgvMedidas.DataSource = null;

                primeiraMedida = DateTime.MaxValue;
                ultimaMedida = DateTime.MinValue;
                foreach (Medida m in coleta.MedidasLidas)
                {
                    TesteHorario(m);
                }

                // TimeOfDay prints as hours:minutes:seconds, so the first two pieces of the split
                // give the hours and minutes: 08:05:30 becomes "08:05".
                string horaInicio = Convert.ToString(primeiraMedida.TimeOfDay);
                string[] vetor = horaInicio.Split(':');

                // Builds a day/month/year string, which Convert.ToDateTime reads using the current
                // culture.
                dateInicio.Value = Convert.ToDateTime(primeiraMedida.Day + "/" +
                                                        primeiraMedida.Month + "/" +
                                                        primeiraMedida.Year);
                txtHoraInicio.Text = vetor[0] + ":" + vetor[1];

                // The end is one minute after the last reading because btnBuscar uses an
                // exclusive upper bound. For example, a last reading at 14:37:20 gives "14:38",
                // and one at 23:59 gives the next day at "00:00", which keeps that reading inside
                // the range.
                DateTime fim = ultimaMedida.AddMinutes(1);
                string horaFim = Convert.ToString(fim.TimeOfDay);
                vetor = horaFim.Split(':');

                dateFim.Value = Convert.ToDateTime(fim.Day + "/" +
                                                    fim.Month + "/" +
                                                    fim.Year);
                txtHoraFim.Text = vetor[0] + ":" + vetor[1];

                // coletaFiltrada takes the whole collection here, before any search narrows it.
                coletaFiltrada.Area = coleta.Area;
                coletaFiltrada.Data = coleta.Data;
                coletaFiltrada.MedidasLidas = coleta.MedidasLidas;
                coletaFiltrada.Nome = coleta.Nome;

                dgvMedidas.DataSource = coleta.MedidasLidas;
                // Columns are generated from Medida's properties when the grid is bound, so the
                // header of the fifth column is renamed after binding.
                dgvMedidas.Columns[4].HeaderText = "Valor (%)";
                        
            }
            catch { }
        }

        /// <summary>
        /// Runs only on the first visit to the tab. A collection already chosen, say by a double
        /// click on Coletas, stays; else the first is chosen. Setting SelectedIndex to 0 throws when
        /// there are no collections, and that is caught.
        /// </summary>
        private void tabMedidas_Enter(object sender, EventArgs e)
        {
            if (primeiraEntrada)
            {
                try
                {
                    if (cbbColetas.SelectedIndex < 0)
                        cbbColetas.SelectedIndex = 0;
                }
                catch { }

                // Called even when the selection was already set, because SelectedIndexChanged
                // fires only when the index actually changes.
                carregaTabMedidas();

                primeiraEntrada = false;
            }
        }

        /// <summary>
        /// Copies the entered row's name and area into the input boxes. Pressing Nova Coleta then
        /// uses that existing name and asks whether to add to it.
        /// </summary>
        private void dgvColetas_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            nudLocal.Value = Convert.ToDecimal(dgvColetas.Rows[e.RowIndex].Cells[1].Value);
            tbxNomeLocal.Text = dgvColetas.Rows[e.RowIndex].Cells[0].Value.ToString();
        }

        private void btnSalvarGrafico_Click(object sender, EventArgs e)
        {
            if (dialogSalvarImagem.ShowDialog() != DialogResult.OK)
                return;

            // '/' and ':' in the label times are replaced by '.' to keep them out of the file
            // name: a time shown as 08:15:00 becomes 08.15.00.
            string horaInicio = lblHoraPrimeiraMedida.Text.Replace("/", ".");
            horaInicio = horaInicio.Replace(":", ".");

            string horaFim = lblHoraUltimaMedida.Text.Replace("/", ".");
            horaFim = horaFim.Replace(":", ".");

            // The file lands in the chosen folder as "[Gráfico name] start - end.bmp", named from
            // the analysis group's title and the first and last reading times.
            string arquivoSalvar = dialogSalvarImagem.SelectedPath + 
                                    @"\[Gráfico " + gbxAnalise.Text + "] " + horaInicio +
                                                                " - " + horaFim +
                                    @".bmp";

            crtMedidas.SaveImage(arquivoSalvar, System.Drawing.Imaging.ImageFormat.Bmp);

            MessageBox.Show("Gráfico salvo com sucesso!", "Aviso", MessageBoxButtons.OK, 
                            MessageBoxIcon.Information);
        }

        /// <summary>
        /// Keeps readings in the half-open range [start, end). A reading exactly at the end minute
        /// is left out. A typed time that is not a time, or has no ':' to split on, is refused with
        /// a message; with no collection chosen there is nothing to search.
        /// </summary>
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime di = new DateTime();
                DateTime df = new DateTime();

                dgvMedidas.DataSource = null;

                string[] vetor = txtHoraInicio.Text.Split(':');
                di = Convert.ToDateTime(dateInicio.Value.Day + "/" +
                                        dateInicio.Value.Month + "/" +
                                        dateInicio.Value.Year + " " + vetor[0] + ":" + vetor[1]);

                vetor = txtHoraFim.Text.Split(':');
                df = Convert.ToDateTime(dateFim.Value.Day + "/" +
                                        dateFim.Value.Month + "/" +
                                        dateFim.Value.Year + " " + vetor[0] + ":" + vetor[1]);



                List<Medida> lstMedidasFiltradas = new List<Medida>();
                // The times are parsed before this check, so an invalid range shows its message
                // even when no collection is chosen.
                Coletas coleta = (Coletas)cbbColetas.SelectedItem;
                if (coleta == null)
                    return;

                foreach (Medida medida in coleta.MedidasLidas)
                {
                    // With a start of 08:00 and an end of 09:30, a reading at 09:29:59 is kept and
                    // one at 09:30:00 is left out.
                    if ((medida.Horario >= di) && (medida.Horario < df))
                        lstMedidasFiltradas.Add(medida);
                }

                
                coletaFiltrada.Area = coleta.Area;
                coletaFiltrada.Data = coleta.Data;
                coletaFiltrada.MedidasLidas = lstMedidasFiltradas;
                coletaFiltrada.Nome = coleta.Nome;

                dgvMedidas.DataSource = lstMedidasFiltradas;                

                // Enabled even when no reading matched; btnAnalisar_Click then refuses the empty
                // set with a message.
                btnAnalisar.Enabled = true;
                dgvMedidas.Columns[4].HeaderText = "Valor (%)";
            }
            catch (Exception ex) when (ex is FormatException || ex is IndexOutOfRangeException)
            {
                MessageBox.Show("Informe um intervalo de tempo válido!", "ERRO",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Asks before sending; the outcome is shown later by the AjustaRelogio case of the event
        /// handler.
        /// </summary>
        private void AjustarRelogioMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Ajustar relógio do equipamento?", "Alerta",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) == DialogResult.Yes)
            {
                interfaceUSB.AjustarRelogio();
            }
        }

        private void LimparMemoriaMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Apagar toda a memória do equipamento?", "Alerta",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                interfaceUSB.LimpaRegistros();
            }
        }

        /// <summary>
        /// Opens a new, non-blocking About window on each click.
        /// </summary>
        private void sobreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormSobre f = new FormSobre();
            f.Show();
        }

        private void dgvColetas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
           
        }

        private void dgvColetas_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A double click on the header row gives a row index of -1, which has no collection to
            // open.
            if (e.RowIndex < 0)
                return;

            // The combo box is a DropDownList, so setting its Text picks the item with that name.
            // Switching to tab 1 then shows that collection's readings, and on the first visit
            // tabMedidas_Enter keeps this choice.
            cbbColetas.Text = dgvColetas.Rows[e.RowIndex].Cells[0].Value.ToString();
            tabPrincipal.SelectedIndex = 1;
        }

        /// <summary>
        /// Shows every reading of the selected collection in a new list, with the fifth column
        /// renamed as in carregaTabMedidas.
        /// </summary>
        private void cbxMateriais_TextChanged(object sender, EventArgs e)
        {
            if (!carregar)
            {
                dgvMedidas.DataSource = null;

                List<Medida> lstMedidasFiltradas = new List<Medida>();




                Coletas coleta = (Coletas)cbbColetas.SelectedItem;

                foreach (Medida medida in coleta.MedidasLidas)
                {
                    lstMedidasFiltradas.Add(medida);
                }

                dgvMedidas.DataSource = lstMedidasFiltradas;
                dgvMedidas.Columns[4].HeaderText = "Valor (%)";
            }
        }
        #endregion

        /// <summary>
        /// Tells AccessForm what to do with the message passed through Invoke; the event handler
        /// chooses a value for each command result.
        /// </summary>
        private enum actionsForm
        {
            preencheColetas,
            habilitaBtnColetar,
            habilitaBtnCalibrarPasso1,
            habilitaBtnCalibrarPasso2,
            iniciaCalibracaoP1,
            iniciaCalibracaoP2,
            mostraMensagem,
            atualizaValoresPWM,
            finalizaCalibração,
            atualizaValorMedia,
            atualizaValorPulsos,
            aumentarPWM1,
            diminuirPWM1,
            aumentarPWM2,
            diminuirPWM2,
            erroComunicacao
        }
    }
}
