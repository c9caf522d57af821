namespace TORVIRIA
{
    partial class FrmCalibracao
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCalibracao));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtIncOffSet = new System.Windows.Forms.Label();
            this.btnLimparOffset = new System.Windows.Forms.Button();
            this.btnDefinirOffset = new System.Windows.Forms.Button();
            this.btnFinalizarCalibracao = new System.Windows.Forms.Button();
            this.btnCalibrarPasso2 = new System.Windows.Forms.Button();
            this.btnCalibrarPasso1 = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbxPWM1 = new System.Windows.Forms.TextBox();
            this.tbxErroPulsos = new System.Windows.Forms.TextBox();
            this.tbxPulsos = new System.Windows.Forms.TextBox();
            this.tbxPWM2 = new System.Windows.Forms.TextBox();
            this.tbxMediaMedidas = new System.Windows.Forms.TextBox();
            this.timerCalibracao = new System.Windows.Forms.Timer(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnDiminuirPWM1 = new System.Windows.Forms.Button();
            this.btnAumentarPWM1 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnDiminuirPWM2 = new System.Windows.Forms.Button();
            this.btnAumentarPWM2 = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripAtalhos = new System.Windows.Forms.ToolStripMenuItem();
            this.calibrarPasso1ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.calibrarPasso2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.finalizarCalibracaoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pWM1AumentaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pWM1DiminuirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pWM2AumentaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pWM2DiminuirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.limparRegistrosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ajustarRelogioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.limparOffSetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.definirOffSetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.repetirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gravarNºSérieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lerNºSérieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnLerNumSerie = new System.Windows.Forms.Button();
            this.btnGravarNumSerie = new System.Windows.Forms.Button();
            this.txtSerial = new System.Windows.Forms.TextBox();
            this.timerOffset = new System.Windows.Forms.Timer(this.components);
            this.tipCalPas1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.nudPWM2 = new System.Windows.Forms.NumericUpDown();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.nudPWM1 = new System.Windows.Forms.NumericUpDown();
            this.btnEnviarPWM = new System.Windows.Forms.Button();
            this.btnLerPWM = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.btnDiminuirPWM = new System.Windows.Forms.Button();
            this.btnAumentarPWM = new System.Windows.Forms.Button();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPWM2)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPWM1)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtIncOffSet);
            this.groupBox3.Controls.Add(this.btnLimparOffset);
            this.groupBox3.Controls.Add(this.btnDefinirOffset);
            this.groupBox3.Location = new System.Drawing.Point(12, 369);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(296, 56);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Offset";
            // 
            // txtIncOffSet
            // 
            this.txtIncOffSet.AutoSize = true;
            this.txtIncOffSet.Location = new System.Drawing.Point(6, 71);
            this.txtIncOffSet.Name = "txtIncOffSet";
            this.txtIncOffSet.Size = new System.Drawing.Size(0, 13);
            this.txtIncOffSet.TabIndex = 43;
            // 
            // btnLimparOffset
            // 
            this.btnLimparOffset.Location = new System.Drawing.Point(20, 19);
            this.btnLimparOffset.Name = "btnLimparOffset";
            this.btnLimparOffset.Size = new System.Drawing.Size(103, 23);
            this.btnLimparOffset.TabIndex = 1;
            this.btnLimparOffset.Text = "L&impar Off-set";
            this.btnLimparOffset.UseVisualStyleBackColor = true;
            this.btnLimparOffset.Click += new System.EventHandler(this.btnLimparOffset_Click);
            // 
            // btnDefinirOffset
            // 
            this.btnDefinirOffset.Location = new System.Drawing.Point(140, 19);
            this.btnDefinirOffset.Name = "btnDefinirOffset";
            this.btnDefinirOffset.Size = new System.Drawing.Size(103, 23);
            this.btnDefinirOffset.TabIndex = 1;
            this.btnDefinirOffset.Text = "&Definir Off-set";
            this.btnDefinirOffset.UseVisualStyleBackColor = true;
            this.btnDefinirOffset.Click += new System.EventHandler(this.btnDefinirOffset_Click);
            // 
            // btnFinalizarCalibracao
            // 
            this.btnFinalizarCalibracao.Enabled = false;
            this.btnFinalizarCalibracao.Location = new System.Drawing.Point(152, 340);
            this.btnFinalizarCalibracao.Name = "btnFinalizarCalibracao";
            this.btnFinalizarCalibracao.Size = new System.Drawing.Size(156, 23);
            this.btnFinalizarCalibracao.TabIndex = 57;
            this.btnFinalizarCalibracao.Text = "Finalizar Calibração (Ctrl + 3)";
            this.btnFinalizarCalibracao.UseVisualStyleBackColor = true;
            this.btnFinalizarCalibracao.Click += new System.EventHandler(this.btnFinalizarCalibracao_Click);
            // 
            // btnCalibrarPasso2
            // 
            this.btnCalibrarPasso2.Location = new System.Drawing.Point(7, 19);
            this.btnCalibrarPasso2.Name = "btnCalibrarPasso2";
            this.btnCalibrarPasso2.Size = new System.Drawing.Size(93, 23);
            this.btnCalibrarPasso2.TabIndex = 56;
            this.btnCalibrarPasso2.Text = "Iniciar (Ctrl + 2)";
            this.btnCalibrarPasso2.UseVisualStyleBackColor = true;
            this.btnCalibrarPasso2.Click += new System.EventHandler(this.btnCalibrarPasso2_Click);
            // 
            // btnCalibrarPasso1
            // 
            this.btnCalibrarPasso1.Location = new System.Drawing.Point(6, 19);
            this.btnCalibrarPasso1.Name = "btnCalibrarPasso1";
            this.btnCalibrarPasso1.Size = new System.Drawing.Size(93, 23);
            this.btnCalibrarPasso1.TabIndex = 55;
            this.btnCalibrarPasso1.Text = "Iniciar (Ctrl + 1)";
            this.btnCalibrarPasso1.UseVisualStyleBackColor = true;
            this.btnCalibrarPasso1.Click += new System.EventHandler(this.btnCalibrarPasso1_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 51);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 13);
            this.label15.TabIndex = 52;
            this.label15.Text = "Erro:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 77);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 13);
            this.label11.TabIndex = 51;
            this.label11.Text = "Pulsos:";
            this.label11.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 57);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(82, 13);
            this.label10.TabIndex = 50;
            this.label10.Text = "Média Medidas:";
            // 
            // tbxPWM1
            // 
            this.tbxPWM1.Location = new System.Drawing.Point(6, 47);
            this.tbxPWM1.Name = "tbxPWM1";
            this.tbxPWM1.ReadOnly = true;
            this.tbxPWM1.Size = new System.Drawing.Size(59, 20);
            this.tbxPWM1.TabIndex = 49;
            this.tbxPWM1.TabStop = false;
            // 
            // tbxErroPulsos
            // 
            this.tbxErroPulsos.Location = new System.Drawing.Point(94, 48);
            this.tbxErroPulsos.Name = "tbxErroPulsos";
            this.tbxErroPulsos.ReadOnly = true;
            this.tbxErroPulsos.Size = new System.Drawing.Size(62, 20);
            this.tbxErroPulsos.TabIndex = 47;
            this.tbxErroPulsos.TabStop = false;
            // 
            // tbxPulsos
            // 
            this.tbxPulsos.Location = new System.Drawing.Point(94, 74);
            this.tbxPulsos.Name = "tbxPulsos";
            this.tbxPulsos.ReadOnly = true;
            this.tbxPulsos.Size = new System.Drawing.Size(62, 20);
            this.tbxPulsos.TabIndex = 48;
            this.tbxPulsos.TabStop = false;
            this.tbxPulsos.Visible = false;
            // 
            // tbxPWM2
            // 
            this.tbxPWM2.Location = new System.Drawing.Point(6, 47);
            this.tbxPWM2.Name = "tbxPWM2";
            this.tbxPWM2.ReadOnly = true;
            this.tbxPWM2.Size = new System.Drawing.Size(58, 20);
            this.tbxPWM2.TabIndex = 46;
            this.tbxPWM2.TabStop = false;
            // 
            // tbxMediaMedidas
            // 
            this.tbxMediaMedidas.Location = new System.Drawing.Point(94, 54);
            this.tbxMediaMedidas.Name = "tbxMediaMedidas";
            this.tbxMediaMedidas.ReadOnly = true;
            this.tbxMediaMedidas.Size = new System.Drawing.Size(62, 20);
            this.tbxMediaMedidas.TabIndex = 45;
            this.tbxMediaMedidas.TabStop = false;
            this.tbxMediaMedidas.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxMediaMedidas_KeyPress);
            // 
            // timerCalibracao
            // 
            this.timerCalibracao.Interval = 500;
            this.timerCalibracao.Tick += new System.EventHandler(this.timerCalibracao_Tick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnDiminuirPWM1);
            this.groupBox1.Controls.Add(this.btnAumentarPWM1);
            this.groupBox1.Location = new System.Drawing.Point(162, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(60, 82);
            this.groupBox1.TabIndex = 64;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "PWM 1";
            // 
            // btnDiminuirPWM1
            // 
            this.btnDiminuirPWM1.Enabled = false;
            this.btnDiminuirPWM1.Image = global::TORVIRIA.Properties.Resources.Seta_para_baixo_16x16;
            this.btnDiminuirPWM1.Location = new System.Drawing.Point(18, 50);
            this.btnDiminuirPWM1.Name = "btnDiminuirPWM1";
            this.btnDiminuirPWM1.Size = new System.Drawing.Size(25, 25);
            this.btnDiminuirPWM1.TabIndex = 59;
            this.btnDiminuirPWM1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDiminuirPWM1.UseVisualStyleBackColor = true;
            this.btnDiminuirPWM1.Click += new System.EventHandler(this.btnDiminuirPWM1_Click);
            // 
            // btnAumentarPWM1
            // 
            this.btnAumentarPWM1.Enabled = false;
            this.btnAumentarPWM1.Image = global::TORVIRIA.Properties.Resources.Seta_para_cima_16x16;
            this.btnAumentarPWM1.Location = new System.Drawing.Point(18, 19);
            this.btnAumentarPWM1.Name = "btnAumentarPWM1";
            this.btnAumentarPWM1.Size = new System.Drawing.Size(25, 25);
            this.btnAumentarPWM1.TabIndex = 58;
            this.btnAumentarPWM1.UseVisualStyleBackColor = true;
            this.btnAumentarPWM1.Click += new System.EventHandler(this.btnAumentarPWM1_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnDiminuirPWM2);
            this.groupBox2.Controls.Add(this.btnAumentarPWM2);
            this.groupBox2.Location = new System.Drawing.Point(228, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(60, 82);
            this.groupBox2.TabIndex = 65;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "PWM2";
            // 
            // btnDiminuirPWM2
            // 
            this.btnDiminuirPWM2.Enabled = false;
            this.btnDiminuirPWM2.Image = global::TORVIRIA.Properties.Resources.Seta_para_baixo_16x16;
            this.btnDiminuirPWM2.Location = new System.Drawing.Point(18, 50);
            this.btnDiminuirPWM2.Name = "btnDiminuirPWM2";
            this.btnDiminuirPWM2.Size = new System.Drawing.Size(25, 25);
            this.btnDiminuirPWM2.TabIndex = 60;
            this.btnDiminuirPWM2.UseVisualStyleBackColor = true;
            this.btnDiminuirPWM2.Click += new System.EventHandler(this.btnDiminuirPWM2_Click);
            // 
            // btnAumentarPWM2
            // 
            this.btnAumentarPWM2.Enabled = false;
            this.btnAumentarPWM2.Image = global::TORVIRIA.Properties.Resources.Seta_para_cima_16x16;
            this.btnAumentarPWM2.Location = new System.Drawing.Point(18, 19);
            this.btnAumentarPWM2.Name = "btnAumentarPWM2";
            this.btnAumentarPWM2.Size = new System.Drawing.Size(25, 25);
            this.btnAumentarPWM2.TabIndex = 61;
            this.btnAumentarPWM2.UseVisualStyleBackColor = true;
            this.btnAumentarPWM2.Click += new System.EventHandler(this.btnAumentarPWM2_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::TORVIRIA.Properties.Resources.LOGO;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(174, 27);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 66;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(204, 12);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 27);
            this.label1.TabIndex = 67;
            this.label1.Text = "ST 7900";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripAtalhos});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(350, 24);
            this.menuStrip1.TabIndex = 69;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // toolStripAtalhos
            // 
            this.toolStripAtalhos.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calibrarPasso1ToolStripMenuItem1,
            this.calibrarPasso2ToolStripMenuItem,
            this.finalizarCalibracaoToolStripMenuItem,
            this.pWM1AumentaToolStripMenuItem,
            this.pWM1DiminuirToolStripMenuItem,
            this.pWM2AumentaToolStripMenuItem,
            this.pWM2DiminuirToolStripMenuItem,
            this.limparRegistrosToolStripMenuItem,
            this.ajustarRelogioToolStripMenuItem,
            this.limparOffSetToolStripMenuItem,
            this.definirOffSetToolStripMenuItem,
            this.repetirToolStripMenuItem,
            this.gravarNºSérieToolStripMenuItem,
            this.lerNºSérieToolStripMenuItem});
            this.toolStripAtalhos.Name = "toolStripAtalhos";
            this.toolStripAtalhos.Size = new System.Drawing.Size(55, 20);
            this.toolStripAtalhos.Text = "Atalhos";
            this.toolStripAtalhos.Click += new System.EventHandler(this.calibrarPasso1ToolStripMenuItem_Click);
            // 
            // calibrarPasso1ToolStripMenuItem1
            // 
            this.calibrarPasso1ToolStripMenuItem1.Name = "calibrarPasso1ToolStripMenuItem1";
            this.calibrarPasso1ToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.calibrarPasso1ToolStripMenuItem1.Size = new System.Drawing.Size(239, 22);
            this.calibrarPasso1ToolStripMenuItem1.Text = "CalibrarPasso1";
            this.calibrarPasso1ToolStripMenuItem1.Click += new System.EventHandler(this.calibrarPasso1ToolStripMenuItem1_Click);
            // 
            // calibrarPasso2ToolStripMenuItem
            // 
            this.calibrarPasso2ToolStripMenuItem.Name = "calibrarPasso2ToolStripMenuItem";
            this.calibrarPasso2ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.calibrarPasso2ToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.calibrarPasso2ToolStripMenuItem.Text = "CalibrarPasso2";
            this.calibrarPasso2ToolStripMenuItem.Click += new System.EventHandler(this.calibrarPasso2ToolStripMenuItem_Click);
            // 
            // finalizarCalibracaoToolStripMenuItem
            // 
            this.finalizarCalibracaoToolStripMenuItem.Name = "finalizarCalibracaoToolStripMenuItem";
            this.finalizarCalibracaoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.finalizarCalibracaoToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.finalizarCalibracaoToolStripMenuItem.Text = "FinalizarCalibracao";
            this.finalizarCalibracaoToolStripMenuItem.Click += new System.EventHandler(this.finalizarCalibracaoToolStripMenuItem_Click);
            // 
            // pWM1AumentaToolStripMenuItem
            // 
            this.pWM1AumentaToolStripMenuItem.Name = "pWM1AumentaToolStripMenuItem";
            this.pWM1AumentaToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.NumPad7 | System.Windows.Forms.Keys.Control)));
            this.pWM1AumentaToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.pWM1AumentaToolStripMenuItem.Text = "PWM1Aumentar";
            this.pWM1AumentaToolStripMenuItem.Click += new System.EventHandler(this.pWM1AumentaToolStripMenuItem_Click);
            // 
            // pWM1DiminuirToolStripMenuItem
            // 
            this.pWM1DiminuirToolStripMenuItem.Name = "pWM1DiminuirToolStripMenuItem";
            this.pWM1DiminuirToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.NumPad4 | System.Windows.Forms.Keys.Control)));
            this.pWM1DiminuirToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.pWM1DiminuirToolStripMenuItem.Text = "PWM1Diminuir";
            this.pWM1DiminuirToolStripMenuItem.Click += new System.EventHandler(this.pWM1DiminuirToolStripMenuItem_Click);
            // 
            // pWM2AumentaToolStripMenuItem
            // 
            this.pWM2AumentaToolStripMenuItem.Name = "pWM2AumentaToolStripMenuItem";
            this.pWM2AumentaToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.NumPad9 | System.Windows.Forms.Keys.Control)));
            this.pWM2AumentaToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.pWM2AumentaToolStripMenuItem.Text = "PWM2Aumentar";
            this.pWM2AumentaToolStripMenuItem.Click += new System.EventHandler(this.pWM2AumentaToolStripMenuItem_Click);
            // 
            // pWM2DiminuirToolStripMenuItem
            // 
            this.pWM2DiminuirToolStripMenuItem.Name = "pWM2DiminuirToolStripMenuItem";
            this.pWM2DiminuirToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.NumPad6 | System.Windows.Forms.Keys.Control)));
            this.pWM2DiminuirToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.pWM2DiminuirToolStripMenuItem.Text = "PWM2Diminuir";
            this.pWM2DiminuirToolStripMenuItem.Click += new System.EventHandler(this.pWM2DiminuirToolStripMenuItem_Click);
            // 
            // limparRegistrosToolStripMenuItem
            // 
            this.limparRegistrosToolStripMenuItem.Name = "limparRegistrosToolStripMenuItem";
            this.limparRegistrosToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Control)));
            this.limparRegistrosToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.limparRegistrosToolStripMenuItem.Text = "LimparRegistros";
            this.limparRegistrosToolStripMenuItem.Click += new System.EventHandler(this.limparRegistrosToolStripMenuItem_Click);
            // 
            // ajustarRelogioToolStripMenuItem
            // 
            this.ajustarRelogioToolStripMenuItem.Name = "ajustarRelogioToolStripMenuItem";
            this.ajustarRelogioToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)));
            this.ajustarRelogioToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.ajustarRelogioToolStripMenuItem.Text = "AjustarRelogio";
            this.ajustarRelogioToolStripMenuItem.Click += new System.EventHandler(this.ajustarRelogioToolStripMenuItem_Click);
            // 
            // limparOffSetToolStripMenuItem
            // 
            this.limparOffSetToolStripMenuItem.Name = "limparOffSetToolStripMenuItem";
            this.limparOffSetToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control)));
            this.limparOffSetToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.limparOffSetToolStripMenuItem.Text = "LimparOffSet";
            this.limparOffSetToolStripMenuItem.Click += new System.EventHandler(this.limparOffSetToolStripMenuItem_Click);
            // 
            // definirOffSetToolStripMenuItem
            // 
            this.definirOffSetToolStripMenuItem.Name = "definirOffSetToolStripMenuItem";
            this.definirOffSetToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control)));
            this.definirOffSetToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.definirOffSetToolStripMenuItem.Text = "DefinirOffSet";
            this.definirOffSetToolStripMenuItem.Click += new System.EventHandler(this.definirOffSetToolStripMenuItem_Click);
            // 
            // repetirToolStripMenuItem
            // 
            this.repetirToolStripMenuItem.Name = "repetirToolStripMenuItem";
            this.repetirToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control)));
            this.repetirToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.repetirToolStripMenuItem.Text = "Repetir";
            // 
            // gravarNºSérieToolStripMenuItem
            // 
            this.gravarNºSérieToolStripMenuItem.Name = "gravarNºSérieToolStripMenuItem";
            this.gravarNºSérieToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.G | System.Windows.Forms.Keys.Control)));
            this.gravarNºSérieToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.gravarNºSérieToolStripMenuItem.Text = "Gravar Nº Série";
            this.gravarNºSérieToolStripMenuItem.Click += new System.EventHandler(this.gravarNºSérieToolStripMenuItem_Click);
            // 
            // lerNºSérieToolStripMenuItem
            // 
            this.lerNºSérieToolStripMenuItem.Name = "lerNºSérieToolStripMenuItem";
            this.lerNºSérieToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control)));
            this.lerNºSérieToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.lerNºSérieToolStripMenuItem.Text = "Ler Nº Série";
            this.lerNºSérieToolStripMenuItem.Click += new System.EventHandler(this.lerNºSérieToolStripMenuItem_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnLerNumSerie);
            this.groupBox4.Controls.Add(this.btnGravarNumSerie);
            this.groupBox4.Controls.Add(this.txtSerial);
            this.groupBox4.Location = new System.Drawing.Point(12, 431);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(296, 53);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Número de Série";
            // 
            // btnLerNumSerie
            // 
            this.btnLerNumSerie.Location = new System.Drawing.Point(198, 19);
            this.btnLerNumSerie.Name = "btnLerNumSerie";
            this.btnLerNumSerie.Size = new System.Drawing.Size(73, 23);
            this.btnLerNumSerie.TabIndex = 2;
            this.btnLerNumSerie.Text = "L&er";
            this.btnLerNumSerie.UseVisualStyleBackColor = true;
            this.btnLerNumSerie.Click += new System.EventHandler(this.btnLerNumSerie_Click);
            // 
            // btnGravarNumSerie
            // 
            this.btnGravarNumSerie.Location = new System.Drawing.Point(119, 20);
            this.btnGravarNumSerie.Name = "btnGravarNumSerie";
            this.btnGravarNumSerie.Size = new System.Drawing.Size(73, 23);
            this.btnGravarNumSerie.TabIndex = 1;
            this.btnGravarNumSerie.Text = "&Gravar";
            this.btnGravarNumSerie.UseVisualStyleBackColor = true;
            this.btnGravarNumSerie.Click += new System.EventHandler(this.btnGravarNumSerie_Click);
            // 
            // txtSerial
            // 
            this.txtSerial.Location = new System.Drawing.Point(6, 22);
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.Size = new System.Drawing.Size(103, 20);
            this.txtSerial.TabIndex = 0;
            // 
            // timerOffset
            // 
            this.timerOffset.Interval = 1000;
            this.timerOffset.Tick += new System.EventHandler(this.timerOffset_Tick);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.tbxMediaMedidas);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.btnCalibrarPasso1);
            this.groupBox5.Controls.Add(this.groupBox1);
            this.groupBox5.Controls.Add(this.groupBox2);
            this.groupBox5.Location = new System.Drawing.Point(12, 128);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(296, 100);
            this.groupBox5.TabIndex = 70;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Passo 1";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.nudPWM2);
            this.groupBox6.Controls.Add(this.tbxPWM2);
            this.groupBox6.Location = new System.Drawing.Point(106, 49);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(71, 73);
            this.groupBox6.TabIndex = 72;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "PWM2";
            // 
            // nudPWM2
            // 
            this.nudPWM2.Location = new System.Drawing.Point(6, 20);
            this.nudPWM2.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudPWM2.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nudPWM2.Name = "nudPWM2";
            this.nudPWM2.Size = new System.Drawing.Size(58, 20);
            this.nudPWM2.TabIndex = 51;
            this.nudPWM2.Value = new decimal(new int[] {
            780,
            0,
            0,
            0});
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.nudPWM1);
            this.groupBox7.Controls.Add(this.tbxPWM1);
            this.groupBox7.Location = new System.Drawing.Point(12, 49);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(71, 73);
            this.groupBox7.TabIndex = 71;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "PWM 1";
            // 
            // nudPWM1
            // 
            this.nudPWM1.Location = new System.Drawing.Point(7, 20);
            this.nudPWM1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudPWM1.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nudPWM1.Name = "nudPWM1";
            this.nudPWM1.Size = new System.Drawing.Size(58, 20);
            this.nudPWM1.TabIndex = 50;
            this.nudPWM1.Value = new decimal(new int[] {
            775,
            0,
            0,
            0});
            // 
            // btnEnviarPWM
            // 
            this.btnEnviarPWM.Location = new System.Drawing.Point(192, 65);
            this.btnEnviarPWM.Name = "btnEnviarPWM";
            this.btnEnviarPWM.Size = new System.Drawing.Size(91, 23);
            this.btnEnviarPWM.TabIndex = 73;
            this.btnEnviarPWM.Text = "Enviar PWMs";
            this.btnEnviarPWM.UseVisualStyleBackColor = true;
            this.btnEnviarPWM.Click += new System.EventHandler(this.btnEnviarPWM_Click);
            // 
            // btnLerPWM
            // 
            this.btnLerPWM.Location = new System.Drawing.Point(192, 94);
            this.btnLerPWM.Name = "btnLerPWM";
            this.btnLerPWM.Size = new System.Drawing.Size(91, 23);
            this.btnLerPWM.TabIndex = 74;
            this.btnLerPWM.Text = "Ler PWMs";
            this.btnLerPWM.UseVisualStyleBackColor = true;
            this.btnLerPWM.Click += new System.EventHandler(this.btnLerPWM_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.groupBox9);
            this.groupBox8.Controls.Add(this.btnCalibrarPasso2);
            this.groupBox8.Controls.Add(this.label11);
            this.groupBox8.Controls.Add(this.tbxPulsos);
            this.groupBox8.Controls.Add(this.tbxErroPulsos);
            this.groupBox8.Controls.Add(this.label15);
            this.groupBox8.Location = new System.Drawing.Point(12, 234);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(296, 100);
            this.groupBox8.TabIndex = 71;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Passo 2";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.btnDiminuirPWM);
            this.groupBox9.Controls.Add(this.btnAumentarPWM);
            this.groupBox9.Location = new System.Drawing.Point(162, 12);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(109, 82);
            this.groupBox9.TabIndex = 64;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "PWM 1 e PWM2";
            // 
            // btnDiminuirPWM
            // 
            this.btnDiminuirPWM.Enabled = false;
            this.btnDiminuirPWM.Image = global::TORVIRIA.Properties.Resources.Seta_para_baixo_16x16;
            this.btnDiminuirPWM.Location = new System.Drawing.Point(41, 50);
            this.btnDiminuirPWM.Name = "btnDiminuirPWM";
            this.btnDiminuirPWM.Size = new System.Drawing.Size(25, 25);
            this.btnDiminuirPWM.TabIndex = 59;
            this.btnDiminuirPWM.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDiminuirPWM.UseVisualStyleBackColor = true;
            this.btnDiminuirPWM.Click += new System.EventHandler(this.btnDiminuirPWM_Click);
            // 
            // btnAumentarPWM
            // 
            this.btnAumentarPWM.Enabled = false;
            this.btnAumentarPWM.Image = global::TORVIRIA.Properties.Resources.Seta_para_cima_16x16;
            this.btnAumentarPWM.Location = new System.Drawing.Point(41, 19);
            this.btnAumentarPWM.Name = "btnAumentarPWM";
            this.btnAumentarPWM.Size = new System.Drawing.Size(25, 25);
            this.btnAumentarPWM.TabIndex = 58;
            this.btnAumentarPWM.UseVisualStyleBackColor = true;
            this.btnAumentarPWM.Click += new System.EventHandler(this.btnAumentarPWM_Click);
            // 
            // FrmCalibracao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(319, 494);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.btnLerPWM);
            this.Controls.Add(this.btnEnviarPWM);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnFinalizarCalibracao);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "FrmCalibracao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Calibração ST-7900 e ST-7500";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmCalibracao_KeyPress);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPWM2)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPWM1)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnLimparOffset;
        private System.Windows.Forms.Button btnDefinirOffset;
        private System.Windows.Forms.Button btnAumentarPWM2;
        private System.Windows.Forms.Button btnDiminuirPWM2;
        private System.Windows.Forms.Button btnDiminuirPWM1;
        private System.Windows.Forms.Button btnAumentarPWM1;
        private System.Windows.Forms.Button btnFinalizarCalibracao;
        private System.Windows.Forms.Button btnCalibrarPasso2;
        private System.Windows.Forms.Button btnCalibrarPasso1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbxPWM1;
        private System.Windows.Forms.TextBox tbxErroPulsos;
        private System.Windows.Forms.TextBox tbxPulsos;
        private System.Windows.Forms.TextBox tbxPWM2;
        private System.Windows.Forms.TextBox tbxMediaMedidas;
        private System.Windows.Forms.Timer timerCalibracao;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripAtalhos;
        private System.Windows.Forms.ToolStripMenuItem calibrarPasso1ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem calibrarPasso2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem finalizarCalibracaoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pWM1AumentaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pWM1DiminuirToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pWM2AumentaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pWM2DiminuirToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem limparRegistrosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ajustarRelogioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem limparOffSetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem definirOffSetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem repetirToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnLerNumSerie;
        private System.Windows.Forms.Button btnGravarNumSerie;
        private System.Windows.Forms.TextBox txtSerial;
        private System.Windows.Forms.Timer timerOffset;
        private System.Windows.Forms.Label txtIncOffSet;
        private System.Windows.Forms.ToolTip tipCalPas1;
        private System.Windows.Forms.ToolStripMenuItem gravarNºSérieToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lerNºSérieToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.NumericUpDown nudPWM2;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.NumericUpDown nudPWM1;
        private System.Windows.Forms.Button btnEnviarPWM;
        private System.Windows.Forms.Button btnLerPWM;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Button btnDiminuirPWM;
        private System.Windows.Forms.Button btnAumentarPWM;
    }
}
