namespace TORVIRIA
{
    partial class FormPrincipal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrincipal));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.AjustarRelogioMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LimparMemoriaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calibraçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sobreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabAnalise = new System.Windows.Forms.TabPage();
            this.gbxAnalise = new System.Windows.Forms.GroupBox();
            this.btnSalvarGrafico = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.crtMedidas = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.lblMenorMedida = new System.Windows.Forms.Label();
            this.lblQuantMedidas = new System.Windows.Forms.Label();
            this.lblMaiorMedida = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblHoraUltimaMedida = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblHoraPrimeiraMedida = new System.Windows.Forms.Label();
            this.lblTempoMedidas = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tabColetas = new System.Windows.Forms.TabPage();
            this.tbxNomeLocal = new System.Windows.Forms.TextBox();
            this.nudLocal = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnColetar = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnApagarColeta = new System.Windows.Forms.Button();
            this.dgvColetas = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPrincipal = new System.Windows.Forms.TabControl();
            this.tabMedidas = new System.Windows.Forms.TabPage();
            this.gbxMedidas = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtHoraFim = new System.Windows.Forms.MaskedTextBox();
            this.txtHoraInicio = new System.Windows.Forms.MaskedTextBox();
            this.dateFim = new System.Windows.Forms.DateTimePicker();
            this.dateInicio = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgvMedidas = new System.Windows.Forms.DataGridView();
            this.cbbColetas = new System.Windows.Forms.ComboBox();
            this.btnAnalisar = new System.Windows.Forms.Button();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.dialogSalvarImagem = new System.Windows.Forms.FolderBrowserDialog();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.menuStrip1.SuspendLayout();
            this.tabAnalise.SuspendLayout();
            this.gbxAnalise.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.crtMedidas)).BeginInit();
            this.tabColetas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLocal)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvColetas)).BeginInit();
            this.tabPrincipal.SuspendLayout();
            this.tabMedidas.SuspendLayout();
            this.gbxMedidas.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMedidas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(176)))), ((int)(((byte)(18)))));
            this.menuStrip1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AjustarRelogioMenuItem,
            this.LimparMemoriaMenuItem,
            this.calibraçãoToolStripMenuItem,
            this.sobreToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(623, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // AjustarRelogioMenuItem
            // 
            this.AjustarRelogioMenuItem.Image = global::TORVIRIA.Properties.Resources._8486_16x16;
            this.AjustarRelogioMenuItem.Name = "AjustarRelogioMenuItem";
            this.AjustarRelogioMenuItem.Size = new System.Drawing.Size(122, 20);
            this.AjustarRelogioMenuItem.Text = "Ajustar Relógio";
            this.AjustarRelogioMenuItem.Click += new System.EventHandler(this.AjustarRelogioMenuItem_Click);
            // 
            // LimparMemoriaMenuItem
            // 
            this.LimparMemoriaMenuItem.Image = global::TORVIRIA.Properties.Resources._8523_16x16;
            this.LimparMemoriaMenuItem.Name = "LimparMemoriaMenuItem";
            this.LimparMemoriaMenuItem.Size = new System.Drawing.Size(127, 20);
            this.LimparMemoriaMenuItem.Text = "Limpar Memória";
            this.LimparMemoriaMenuItem.Click += new System.EventHandler(this.LimparMemoriaMenuItem_Click);
            // 
            // calibraçãoToolStripMenuItem
            // 
            this.calibraçãoToolStripMenuItem.Name = "calibraçãoToolStripMenuItem";
            this.calibraçãoToolStripMenuItem.Size = new System.Drawing.Size(77, 20);
            this.calibraçãoToolStripMenuItem.Text = "Calibração";
            this.calibraçãoToolStripMenuItem.Click += new System.EventHandler(this.calibraçãoToolStripMenuItem_Click);
            // 
            // sobreToolStripMenuItem
            // 
            this.sobreToolStripMenuItem.Image = global::TORVIRIA.Properties.Resources.Info_16x16;
            this.sobreToolStripMenuItem.Name = "sobreToolStripMenuItem";
            this.sobreToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.sobreToolStripMenuItem.Text = "Sobre";
            this.sobreToolStripMenuItem.Click += new System.EventHandler(this.sobreToolStripMenuItem_Click);
            // 
            // tabAnalise
            // 
            this.tabAnalise.Controls.Add(this.gbxAnalise);
            this.tabAnalise.Controls.Add(this.label11);
            this.tabAnalise.Location = new System.Drawing.Point(4, 22);
            this.tabAnalise.Name = "tabAnalise";
            this.tabAnalise.Size = new System.Drawing.Size(615, 437);
            this.tabAnalise.TabIndex = 2;
            this.tabAnalise.Text = "Análise";
            this.tabAnalise.UseVisualStyleBackColor = true;
            // 
            // gbxAnalise
            // 
            this.gbxAnalise.Controls.Add(this.btnSalvarGrafico);
            this.gbxAnalise.Controls.Add(this.label4);
            this.gbxAnalise.Controls.Add(this.crtMedidas);
            this.gbxAnalise.Controls.Add(this.lblMenorMedida);
            this.gbxAnalise.Controls.Add(this.lblQuantMedidas);
            this.gbxAnalise.Controls.Add(this.lblMaiorMedida);
            this.gbxAnalise.Controls.Add(this.label5);
            this.gbxAnalise.Controls.Add(this.label9);
            this.gbxAnalise.Controls.Add(this.label8);
            this.gbxAnalise.Controls.Add(this.label6);
            this.gbxAnalise.Controls.Add(this.lblHoraUltimaMedida);
            this.gbxAnalise.Controls.Add(this.label7);
            this.gbxAnalise.Controls.Add(this.lblHoraPrimeiraMedida);
            this.gbxAnalise.Controls.Add(this.lblTempoMedidas);
            this.gbxAnalise.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxAnalise.Location = new System.Drawing.Point(0, 0);
            this.gbxAnalise.Name = "gbxAnalise";
            this.gbxAnalise.Size = new System.Drawing.Size(615, 437);
            this.gbxAnalise.TabIndex = 13;
            this.gbxAnalise.TabStop = false;
            this.gbxAnalise.Visible = false;
            // 
            // btnSalvarGrafico
            // 
            this.btnSalvarGrafico.Image = global::TORVIRIA.Properties.Resources.Salvar_16x16;
            this.btnSalvarGrafico.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSalvarGrafico.Location = new System.Drawing.Point(499, 131);
            this.btnSalvarGrafico.Name = "btnSalvarGrafico";
            this.btnSalvarGrafico.Size = new System.Drawing.Size(108, 25);
            this.btnSalvarGrafico.TabIndex = 25;
            this.btnSalvarGrafico.Text = "Salvar Gráfico";
            this.btnSalvarGrafico.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSalvarGrafico.UseVisualStyleBackColor = true;
            this.btnSalvarGrafico.Click += new System.EventHandler(this.btnSalvarGrafico_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(8, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(145, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Quantidade de Medidas:";
            // 
            // crtMedidas
            // 
            chartArea1.Name = "ChartArea1";
            this.crtMedidas.ChartAreas.Add(chartArea1);
            this.crtMedidas.Dock = System.Windows.Forms.DockStyle.Bottom;
            legend1.Name = "Legend1";
            this.crtMedidas.Legends.Add(legend1);
            this.crtMedidas.Location = new System.Drawing.Point(3, 157);
            this.crtMedidas.Name = "crtMedidas";
            this.crtMedidas.Size = new System.Drawing.Size(609, 277);
            this.crtMedidas.TabIndex = 13;
            this.crtMedidas.Text = "chart1";
            title1.Name = "Medidas";
            title1.Text = "Medidas";
            this.crtMedidas.Titles.Add(title1);
            // 
            // lblMenorMedida
            // 
            this.lblMenorMedida.AutoSize = true;
            this.lblMenorMedida.Location = new System.Drawing.Point(105, 131);
            this.lblMenorMedida.Name = "lblMenorMedida";
            this.lblMenorMedida.Size = new System.Drawing.Size(13, 13);
            this.lblMenorMedida.TabIndex = 24;
            this.lblMenorMedida.Text = "0";
            // 
            // lblQuantMedidas
            // 
            this.lblQuantMedidas.AutoSize = true;
            this.lblQuantMedidas.Location = new System.Drawing.Point(159, 16);
            this.lblQuantMedidas.Name = "lblQuantMedidas";
            this.lblQuantMedidas.Size = new System.Drawing.Size(13, 13);
            this.lblQuantMedidas.TabIndex = 15;
            this.lblQuantMedidas.Text = "0";
            // 
            // lblMaiorMedida
            // 
            this.lblMaiorMedida.AutoSize = true;
            this.lblMaiorMedida.Location = new System.Drawing.Point(101, 108);
            this.lblMaiorMedida.Name = "lblMaiorMedida";
            this.lblMaiorMedida.Size = new System.Drawing.Size(13, 13);
            this.lblMaiorMedida.TabIndex = 23;
            this.lblMaiorMedida.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(8, 85);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(284, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Tempo entre primeria e última medida(dd:hh:mm):";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(8, 131);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(91, 13);
            this.label9.TabIndex = 22;
            this.label9.Text = "Menor Medida:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(8, 108);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(87, 13);
            this.label8.TabIndex = 21;
            this.label8.Text = "Maior Medida:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(8, 39);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(162, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "Horário da primeira medida:";
            // 
            // lblHoraUltimaMedida
            // 
            this.lblHoraUltimaMedida.AutoSize = true;
            this.lblHoraUltimaMedida.Location = new System.Drawing.Point(165, 62);
            this.lblHoraUltimaMedida.Name = "lblHoraUltimaMedida";
            this.lblHoraUltimaMedida.Size = new System.Drawing.Size(13, 13);
            this.lblHoraUltimaMedida.TabIndex = 20;
            this.lblHoraUltimaMedida.Text = "n";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(8, 62);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(151, 13);
            this.label7.TabIndex = 18;
            this.label7.Text = "Horário da última medida:";
            // 
            // lblHoraPrimeiraMedida
            // 
            this.lblHoraPrimeiraMedida.AutoSize = true;
            this.lblHoraPrimeiraMedida.Location = new System.Drawing.Point(176, 39);
            this.lblHoraPrimeiraMedida.Name = "lblHoraPrimeiraMedida";
            this.lblHoraPrimeiraMedida.Size = new System.Drawing.Size(13, 13);
            this.lblHoraPrimeiraMedida.TabIndex = 19;
            this.lblHoraPrimeiraMedida.Text = "n";
            // 
            // lblTempoMedidas
            // 
            this.lblTempoMedidas.AutoSize = true;
            this.lblTempoMedidas.Location = new System.Drawing.Point(298, 85);
            this.lblTempoMedidas.Name = "lblTempoMedidas";
            this.lblTempoMedidas.Size = new System.Drawing.Size(13, 13);
            this.lblTempoMedidas.TabIndex = 4;
            this.lblTempoMedidas.Text = "n";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(133, 60);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(348, 25);
            this.label11.TabIndex = 25;
            this.label11.Text = "Selecione uma coleta para análise!";
            // 
            // tabColetas
            // 
            this.tabColetas.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabColetas.Controls.Add(this.tbxNomeLocal);
            this.tabColetas.Controls.Add(this.nudLocal);
            this.tabColetas.Controls.Add(this.label2);
            this.tabColetas.Controls.Add(this.label3);
            this.tabColetas.Controls.Add(this.btnColetar);
            this.tabColetas.Controls.Add(this.groupBox1);
            this.tabColetas.Location = new System.Drawing.Point(4, 22);
            this.tabColetas.Name = "tabColetas";
            this.tabColetas.Padding = new System.Windows.Forms.Padding(3);
            this.tabColetas.Size = new System.Drawing.Size(615, 437);
            this.tabColetas.TabIndex = 0;
            this.tabColetas.Text = "Coletas";
            // 
            // tbxNomeLocal
            // 
            this.tbxNomeLocal.Location = new System.Drawing.Point(142, 20);
            this.tbxNomeLocal.Name = "tbxNomeLocal";
            this.tbxNomeLocal.Size = new System.Drawing.Size(331, 20);
            this.tbxNomeLocal.TabIndex = 9;
            // 
            // nudLocal
            // 
            this.nudLocal.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.nudLocal.Location = new System.Drawing.Point(50, 20);
            this.nudLocal.Name = "nudLocal";
            this.nudLocal.ReadOnly = true;
            this.nudLocal.Size = new System.Drawing.Size(42, 20);
            this.nudLocal.TabIndex = 8;
            this.nudLocal.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(98, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Nome:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Local:";
            // 
            // btnColetar
            // 
            this.btnColetar.Image = global::TORVIRIA.Properties.Resources._6167_32x32;
            this.btnColetar.Location = new System.Drawing.Point(509, 8);
            this.btnColetar.Name = "btnColetar";
            this.btnColetar.Size = new System.Drawing.Size(97, 41);
            this.btnColetar.TabIndex = 1;
            this.btnColetar.Text = "Nova Coleta";
            this.btnColetar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnColetar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnColetar.UseVisualStyleBackColor = true;
            this.btnColetar.Click += new System.EventHandler(this.btnColetar_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnApagarColeta);
            this.groupBox1.Controls.Add(this.dgvColetas);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(3, 50);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(609, 384);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Coletas";
            // 
            // btnApagarColeta
            // 
            this.btnApagarColeta.Image = global::TORVIRIA.Properties.Resources._8482_16x16;
            this.btnApagarColeta.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnApagarColeta.Location = new System.Drawing.Point(506, 19);
            this.btnApagarColeta.Name = "btnApagarColeta";
            this.btnApagarColeta.Size = new System.Drawing.Size(97, 23);
            this.btnApagarColeta.TabIndex = 8;
            this.btnApagarColeta.Text = "Apagar Coleta";
            this.btnApagarColeta.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnApagarColeta.UseVisualStyleBackColor = true;
            this.btnApagarColeta.Click += new System.EventHandler(this.btnApagarColeta_Click);
            // 
            // dgvColetas
            // 
            this.dgvColetas.AllowUserToAddRows = false;
            this.dgvColetas.AllowUserToDeleteRows = false;
            this.dgvColetas.AllowUserToResizeColumns = false;
            this.dgvColetas.AllowUserToResizeRows = false;
            this.dgvColetas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvColetas.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgvColetas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvColetas.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvColetas.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvColetas.Location = new System.Drawing.Point(3, 48);
            this.dgvColetas.MultiSelect = false;
            this.dgvColetas.Name = "dgvColetas";
            this.dgvColetas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvColetas.Size = new System.Drawing.Size(603, 333);
            this.dgvColetas.TabIndex = 1;
            this.dgvColetas.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvColetas_CellDoubleClick);
            this.dgvColetas.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvColetas_CellMouseDoubleClick);
            this.dgvColetas.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvColetas_RowEnter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(262, 233);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Não há coletas";
            // 
            // tabPrincipal
            // 
            this.tabPrincipal.Controls.Add(this.tabColetas);
            this.tabPrincipal.Controls.Add(this.tabMedidas);
            this.tabPrincipal.Controls.Add(this.tabAnalise);
            this.tabPrincipal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabPrincipal.ItemSize = new System.Drawing.Size(47, 18);
            this.tabPrincipal.Location = new System.Drawing.Point(0, 49);
            this.tabPrincipal.Name = "tabPrincipal";
            this.tabPrincipal.SelectedIndex = 0;
            this.tabPrincipal.Size = new System.Drawing.Size(623, 463);
            this.tabPrincipal.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabPrincipal.TabIndex = 3;
            // 
            // tabMedidas
            // 
            this.tabMedidas.Controls.Add(this.gbxMedidas);
            this.tabMedidas.Location = new System.Drawing.Point(4, 22);
            this.tabMedidas.Name = "tabMedidas";
            this.tabMedidas.Padding = new System.Windows.Forms.Padding(3);
            this.tabMedidas.Size = new System.Drawing.Size(615, 437);
            this.tabMedidas.TabIndex = 1;
            this.tabMedidas.Text = "Medidas";
            this.tabMedidas.UseVisualStyleBackColor = true;
            this.tabMedidas.Enter += new System.EventHandler(this.tabMedidas_Enter);
            // 
            // gbxMedidas
            // 
            this.gbxMedidas.AutoSize = true;
            this.gbxMedidas.Controls.Add(this.label13);
            this.gbxMedidas.Controls.Add(this.label12);
            this.gbxMedidas.Controls.Add(this.txtHoraFim);
            this.gbxMedidas.Controls.Add(this.txtHoraInicio);
            this.gbxMedidas.Controls.Add(this.dateFim);
            this.gbxMedidas.Controls.Add(this.dateInicio);
            this.gbxMedidas.Controls.Add(this.label10);
            this.gbxMedidas.Controls.Add(this.groupBox2);
            this.gbxMedidas.Controls.Add(this.cbbColetas);
            this.gbxMedidas.Controls.Add(this.btnAnalisar);
            this.gbxMedidas.Controls.Add(this.btnBuscar);
            this.gbxMedidas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxMedidas.Location = new System.Drawing.Point(3, 3);
            this.gbxMedidas.Name = "gbxMedidas";
            this.gbxMedidas.Size = new System.Drawing.Size(609, 431);
            this.gbxMedidas.TabIndex = 0;
            this.gbxMedidas.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 44);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(21, 13);
            this.label13.TabIndex = 25;
            this.label13.Text = "De";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(185, 45);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(22, 13);
            this.label12.TabIndex = 24;
            this.label12.Text = "até";
            // 
            // txtHoraFim
            // 
            this.txtHoraFim.Location = new System.Drawing.Point(310, 42);
            this.txtHoraFim.Mask = "00:00";
            this.txtHoraFim.Name = "txtHoraFim";
            this.txtHoraFim.Size = new System.Drawing.Size(34, 20);
            this.txtHoraFim.TabIndex = 22;
            // 
            // txtHoraInicio
            // 
            this.txtHoraInicio.Location = new System.Drawing.Point(145, 42);
            this.txtHoraInicio.Mask = "00:00";
            this.txtHoraInicio.Name = "txtHoraInicio";
            this.txtHoraInicio.Size = new System.Drawing.Size(34, 20);
            this.txtHoraInicio.TabIndex = 21;
            // 
            // dateFim
            // 
            this.dateFim.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateFim.Location = new System.Drawing.Point(213, 42);
            this.dateFim.Name = "dateFim";
            this.dateFim.Size = new System.Drawing.Size(91, 20);
            this.dateFim.TabIndex = 20;
            // 
            // dateInicio
            // 
            this.dateInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateInicio.Location = new System.Drawing.Point(48, 42);
            this.dateInicio.Name = "dateInicio";
            this.dateInicio.Size = new System.Drawing.Size(91, 20);
            this.dateInicio.TabIndex = 19;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 19);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 13);
            this.label10.TabIndex = 18;
            this.label10.Text = "Nome: ";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgvMedidas);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Location = new System.Drawing.Point(3, 67);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(603, 361);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Medidas";
            // 
            // dgvMedidas
            // 
            this.dgvMedidas.AllowUserToAddRows = false;
            this.dgvMedidas.AllowUserToDeleteRows = false;
            this.dgvMedidas.AllowUserToResizeColumns = false;
            this.dgvMedidas.AllowUserToResizeRows = false;
            this.dgvMedidas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMedidas.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgvMedidas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMedidas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMedidas.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvMedidas.Location = new System.Drawing.Point(3, 16);
            this.dgvMedidas.MultiSelect = false;
            this.dgvMedidas.Name = "dgvMedidas";
            this.dgvMedidas.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dgvMedidas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMedidas.Size = new System.Drawing.Size(597, 342);
            this.dgvMedidas.TabIndex = 0;
            // 
            // cbbColetas
            // 
            this.cbbColetas.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
            this.cbbColetas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbColetas.FormattingEnabled = true;
            this.cbbColetas.Location = new System.Drawing.Point(48, 16);
            this.cbbColetas.Name = "cbbColetas";
            this.cbbColetas.Size = new System.Drawing.Size(208, 21);
            this.cbbColetas.TabIndex = 15;
            this.cbbColetas.SelectedIndexChanged += new System.EventHandler(this.cbbColetas_SelectedIndexChanged);
            // 
            // btnAnalisar
            // 
            this.btnAnalisar.Enabled = false;
            this.btnAnalisar.Image = global::TORVIRIA.Properties.Resources.Data_32x32;
            this.btnAnalisar.Location = new System.Drawing.Point(516, 14);
            this.btnAnalisar.Name = "btnAnalisar";
            this.btnAnalisar.Size = new System.Drawing.Size(87, 47);
            this.btnAnalisar.TabIndex = 17;
            this.btnAnalisar.Text = "Analisar";
            this.btnAnalisar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAnalisar.UseVisualStyleBackColor = true;
            this.btnAnalisar.Click += new System.EventHandler(this.btnAnalisar_Click);
            // 
            // btnBuscar
            // 
            this.btnBuscar.Image = global::TORVIRIA.Properties.Resources._6069_32x32;
            this.btnBuscar.Location = new System.Drawing.Point(423, 13);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(87, 48);
            this.btnBuscar.TabIndex = 23;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBuscar.UseVisualStyleBackColor = true;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // dialogSalvarImagem
            // 
            this.dialogSalvarImagem.Description = "Selecione o local onde será salvo o gráfico:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::TORVIRIA.Properties.Resources.LOGO1;
            this.pictureBox1.Location = new System.Drawing.Point(443, 33);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(174, 27);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // FormPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(623, 512);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.tabPrincipal);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "FormPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aplicativo ST-7500";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabAnalise.ResumeLayout(false);
            this.tabAnalise.PerformLayout();
            this.gbxAnalise.ResumeLayout(false);
            this.gbxAnalise.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.crtMedidas)).EndInit();
            this.tabColetas.ResumeLayout(false);
            this.tabColetas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLocal)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvColetas)).EndInit();
            this.tabPrincipal.ResumeLayout(false);
            this.tabMedidas.ResumeLayout(false);
            this.tabMedidas.PerformLayout();
            this.gbxMedidas.ResumeLayout(false);
            this.gbxMedidas.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMedidas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem AjustarRelogioMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sobreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LimparMemoriaMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calibraçãoToolStripMenuItem;
        private System.Windows.Forms.TabPage tabAnalise;
        private System.Windows.Forms.TabPage tabColetas;
        private System.Windows.Forms.TextBox tbxNomeLocal;
        private System.Windows.Forms.NumericUpDown nudLocal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnColetar;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnApagarColeta;
        private System.Windows.Forms.DataGridView dgvColetas;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabControl tabPrincipal;
        private System.Windows.Forms.GroupBox gbxAnalise;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataVisualization.Charting.Chart crtMedidas;
        private System.Windows.Forms.Label lblMenorMedida;
        private System.Windows.Forms.Label lblQuantMedidas;
        private System.Windows.Forms.Label lblMaiorMedida;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblHoraUltimaMedida;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblHoraPrimeiraMedida;
        private System.Windows.Forms.Label lblTempoMedidas;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnSalvarGrafico;
        private System.Windows.Forms.FolderBrowserDialog dialogSalvarImagem;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TabPage tabMedidas;
        private System.Windows.Forms.GroupBox gbxMedidas;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.MaskedTextBox txtHoraFim;
        private System.Windows.Forms.MaskedTextBox txtHoraInicio;
        private System.Windows.Forms.DateTimePicker dateFim;
        private System.Windows.Forms.DateTimePicker dateInicio;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView dgvMedidas;
        private System.Windows.Forms.ComboBox cbbColetas;
        private System.Windows.Forms.Button btnAnalisar;
        private System.Windows.Forms.Button btnBuscar;
    }
}
