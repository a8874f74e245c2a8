namespace QuaviNor
{
    partial class FormVocoder
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVocoder));
            this.buttonRecord = new System.Windows.Forms.Button();
            this.labelSoundSource = new System.Windows.Forms.Label();
            this.textBoxCarrier = new System.Windows.Forms.TextBox();
            this.buttonCarrier = new System.Windows.Forms.Button();
            this.labelVoiceSource = new System.Windows.Forms.Label();
            this.buttonVocode = new System.Windows.Forms.Button();
            this.buttonVocodeStop = new System.Windows.Forms.Button();
            this.textBoxChannelCount = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxLowLimit = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxHighLimit = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxPitch = new System.Windows.Forms.TextBox();
            this.comboBoxWindowLength = new System.Windows.Forms.ComboBox();
            this.buttonChannelInc = new System.Windows.Forms.Button();
            this.buttonChannelDec = new System.Windows.Forms.Button();
            this.buttonPitchDec = new System.Windows.Forms.Button();
            this.buttonPitchInc = new System.Windows.Forms.Button();
            this.buttonHighLimitDec = new System.Windows.Forms.Button();
            this.buttonHighLimitInc = new System.Windows.Forms.Button();
            this.buttonLowLimitDec = new System.Windows.Forms.Button();
            this.buttonLowLimitInc = new System.Windows.Forms.Button();
            this.comboBoxCarrier = new System.Windows.Forms.ComboBox();
            this.buttonVoiceFile = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonSoundFile = new System.Windows.Forms.Button();
            this.buttonImportMP3WMA = new System.Windows.Forms.Button();
            this.checkBoxHighChannelReset = new System.Windows.Forms.CheckBox();
            this.buttonReset = new System.Windows.Forms.Button();
            this.radioButtonRecordVoice = new System.Windows.Forms.RadioButton();
            this.radioButtonLoadVoice = new System.Windows.Forms.RadioButton();
            this.radioButtonLoadSound = new System.Windows.Forms.RadioButton();
            this.radioButtonUseLoops = new System.Windows.Forms.RadioButton();
            this.progressBarSave = new System.Windows.Forms.ProgressBar();
            this.buttonPlayLoadVoice = new System.Windows.Forms.Button();
            this.checkBoxShowAdvanced = new System.Windows.Forms.CheckBox();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.webSiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licenseKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buyNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutTalviViaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.textBoxModulator = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonMenu = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.contextMenu.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonRecord
            // 
            this.buttonRecord.BackColor = System.Drawing.SystemColors.Control;
            this.buttonRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRecord.Location = new System.Drawing.Point(20, 67);
            this.buttonRecord.Name = "buttonRecord";
            this.buttonRecord.Size = new System.Drawing.Size(235, 23);
            this.buttonRecord.TabIndex = 0;
            this.buttonRecord.Text = "record new voice";
            this.buttonRecord.UseVisualStyleBackColor = false;
            this.buttonRecord.Click += new System.EventHandler(this.buttonRecord_Click);
            // 
            // labelSoundSource
            // 
            this.labelSoundSource.AutoSize = true;
            this.labelSoundSource.BackColor = System.Drawing.Color.Transparent;
            this.labelSoundSource.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSoundSource.Location = new System.Drawing.Point(19, 118);
            this.labelSoundSource.Name = "labelSoundSource";
            this.labelSoundSource.Size = new System.Drawing.Size(107, 16);
            this.labelSoundSource.TabIndex = 4;
            this.labelSoundSource.Text = "Sound Source";
            // 
            // textBoxCarrier
            // 
            this.textBoxCarrier.AllowDrop = true;
            this.textBoxCarrier.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxCarrier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCarrier.Location = new System.Drawing.Point(22, 162);
            this.textBoxCarrier.Name = "textBoxCarrier";
            this.textBoxCarrier.ReadOnly = true;
            this.textBoxCarrier.Size = new System.Drawing.Size(233, 20);
            this.textBoxCarrier.TabIndex = 5;
            this.textBoxCarrier.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBoxCarrier_DragDrop);
            this.textBoxCarrier.DragOver += new System.Windows.Forms.DragEventHandler(this.textBoxCarrier_DragOver);
            // 
            // buttonCarrier
            // 
            this.buttonCarrier.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCarrier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCarrier.Image = global::QuaviNor.Properties.Resources.button66x24;
            this.buttonCarrier.Location = new System.Drawing.Point(413, 115);
            this.buttonCarrier.Name = "buttonCarrier";
            this.buttonCarrier.Size = new System.Drawing.Size(66, 24);
            this.buttonCarrier.TabIndex = 6;
            this.buttonCarrier.Text = "play";
            this.buttonCarrier.UseVisualStyleBackColor = true;
            this.buttonCarrier.Click += new System.EventHandler(this.buttonCarrierPlay_Click);
            // 
            // labelVoiceSource
            // 
            this.labelVoiceSource.AutoSize = true;
            this.labelVoiceSource.BackColor = System.Drawing.Color.Transparent;
            this.labelVoiceSource.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVoiceSource.Location = new System.Drawing.Point(19, 25);
            this.labelVoiceSource.Name = "labelVoiceSource";
            this.labelVoiceSource.Size = new System.Drawing.Size(102, 16);
            this.labelVoiceSource.TabIndex = 8;
            this.labelVoiceSource.Text = "Voice Source";
            // 
            // buttonVocode
            // 
            this.buttonVocode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonVocode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonVocode.Image = global::QuaviNor.Properties.Resources.button130x24;
            this.buttonVocode.Location = new System.Drawing.Point(25, 244);
            this.buttonVocode.Name = "buttonVocode";
            this.buttonVocode.Size = new System.Drawing.Size(130, 24);
            this.buttonVocode.TabIndex = 11;
            this.buttonVocode.Text = "preview";
            this.buttonVocode.UseVisualStyleBackColor = true;
            this.buttonVocode.Click += new System.EventHandler(this.buttonVocode_Click);
            // 
            // buttonVocodeStop
            // 
            this.buttonVocodeStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonVocodeStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonVocodeStop.Image = global::QuaviNor.Properties.Resources.button88x24;
            this.buttonVocodeStop.Location = new System.Drawing.Point(205, 244);
            this.buttonVocodeStop.Name = "buttonVocodeStop";
            this.buttonVocodeStop.Size = new System.Drawing.Size(92, 24);
            this.buttonVocodeStop.TabIndex = 12;
            this.buttonVocodeStop.Text = "stop";
            this.buttonVocodeStop.UseVisualStyleBackColor = true;
            this.buttonVocodeStop.Click += new System.EventHandler(this.buttonVocodeStop_Click);
            // 
            // textBoxChannelCount
            // 
            this.textBoxChannelCount.BackColor = System.Drawing.Color.Silver;
            this.textBoxChannelCount.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBoxChannelCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxChannelCount.Location = new System.Drawing.Point(29, 433);
            this.textBoxChannelCount.Name = "textBoxChannelCount";
            this.textBoxChannelCount.ReadOnly = true;
            this.textBoxChannelCount.Size = new System.Drawing.Size(48, 20);
            this.textBoxChannelCount.TabIndex = 16;
            this.textBoxChannelCount.TabStop = false;
            this.textBoxChannelCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(21, 417);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "Channels";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(344, 367);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 13);
            this.label6.TabIndex = 20;
            this.label6.Text = "Buffer Size";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(26, 205);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 13);
            this.label7.TabIndex = 21;
            this.label7.Text = "Volume";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(21, 555);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 13);
            this.label8.TabIndex = 24;
            this.label8.Text = "Low Cutoff";
            // 
            // textBoxLowLimit
            // 
            this.textBoxLowLimit.BackColor = System.Drawing.Color.Silver;
            this.textBoxLowLimit.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBoxLowLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLowLimit.Location = new System.Drawing.Point(29, 570);
            this.textBoxLowLimit.Name = "textBoxLowLimit";
            this.textBoxLowLimit.ReadOnly = true;
            this.textBoxLowLimit.Size = new System.Drawing.Size(48, 20);
            this.textBoxLowLimit.TabIndex = 25;
            this.textBoxLowLimit.TabStop = false;
            this.textBoxLowLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(19, 485);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(71, 13);
            this.label10.TabIndex = 27;
            this.label10.Text = "High Cutoff";
            // 
            // textBoxHighLimit
            // 
            this.textBoxHighLimit.BackColor = System.Drawing.Color.Silver;
            this.textBoxHighLimit.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBoxHighLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxHighLimit.Location = new System.Drawing.Point(29, 501);
            this.textBoxHighLimit.Name = "textBoxHighLimit";
            this.textBoxHighLimit.ReadOnly = true;
            this.textBoxHighLimit.Size = new System.Drawing.Size(48, 20);
            this.textBoxHighLimit.TabIndex = 28;
            this.textBoxHighLimit.TabStop = false;
            this.textBoxHighLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(19, 623);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(66, 13);
            this.label9.TabIndex = 29;
            this.label9.Text = "Pitch Shift";
            // 
            // textBoxPitch
            // 
            this.textBoxPitch.BackColor = System.Drawing.Color.Silver;
            this.textBoxPitch.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBoxPitch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPitch.Location = new System.Drawing.Point(29, 639);
            this.textBoxPitch.Name = "textBoxPitch";
            this.textBoxPitch.ReadOnly = true;
            this.textBoxPitch.Size = new System.Drawing.Size(48, 20);
            this.textBoxPitch.TabIndex = 30;
            this.textBoxPitch.TabStop = false;
            this.textBoxPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // comboBoxWindowLength
            // 
            this.comboBoxWindowLength.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBoxWindowLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWindowLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxWindowLength.FormattingEnabled = true;
            this.comboBoxWindowLength.Items.AddRange(new object[] {
            "4096",
            "2048",
            "1024"});
            this.comboBoxWindowLength.Location = new System.Drawing.Point(417, 363);
            this.comboBoxWindowLength.Name = "comboBoxWindowLength";
            this.comboBoxWindowLength.Size = new System.Drawing.Size(67, 21);
            this.comboBoxWindowLength.TabIndex = 35;
            this.comboBoxWindowLength.TabStop = false;
            this.comboBoxWindowLength.SelectedIndexChanged += new System.EventHandler(this.comboBoxWindowLength_SelectedIndexChanged);
            // 
            // buttonChannelInc
            // 
            this.buttonChannelInc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonChannelInc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonChannelInc.Image = global::QuaviNor.Properties.Resources.button34x24;
            this.buttonChannelInc.Location = new System.Drawing.Point(441, 430);
            this.buttonChannelInc.Name = "buttonChannelInc";
            this.buttonChannelInc.Size = new System.Drawing.Size(34, 24);
            this.buttonChannelInc.TabIndex = 38;
            this.buttonChannelInc.Text = ">";
            this.buttonChannelInc.UseVisualStyleBackColor = true;
            this.buttonChannelInc.Click += new System.EventHandler(this.buttonChannelInc_Click);
            // 
            // buttonChannelDec
            // 
            this.buttonChannelDec.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonChannelDec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonChannelDec.Image = global::QuaviNor.Properties.Resources.button34x24;
            this.buttonChannelDec.Location = new System.Drawing.Point(102, 430);
            this.buttonChannelDec.Name = "buttonChannelDec";
            this.buttonChannelDec.Size = new System.Drawing.Size(34, 24);
            this.buttonChannelDec.TabIndex = 39;
            this.buttonChannelDec.Text = "<";
            this.buttonChannelDec.UseVisualStyleBackColor = true;
            this.buttonChannelDec.Click += new System.EventHandler(this.buttonChannelDec_Click);
            // 
            // buttonPitchDec
            // 
            this.buttonPitchDec.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonPitchDec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPitchDec.Image = global::QuaviNor.Properties.Resources.button34x24;
            this.buttonPitchDec.Location = new System.Drawing.Point(102, 637);
            this.buttonPitchDec.Name = "buttonPitchDec";
            this.buttonPitchDec.Size = new System.Drawing.Size(34, 23);
            this.buttonPitchDec.TabIndex = 40;
            this.buttonPitchDec.Text = "<";
            this.buttonPitchDec.UseVisualStyleBackColor = true;
            this.buttonPitchDec.Click += new System.EventHandler(this.buttonPitchDec_Click);
            // 
            // buttonPitchInc
            // 
            this.buttonPitchInc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonPitchInc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPitchInc.Image = global::QuaviNor.Properties.Resources.button34x24;
            this.buttonPitchInc.Location = new System.Drawing.Point(441, 637);
            this.buttonPitchInc.Name = "buttonPitchInc";
            this.buttonPitchInc.Size = new System.Drawing.Size(34, 23);
            this.buttonPitchInc.TabIndex = 41;
            this.buttonPitchInc.Text = ">";
            this.buttonPitchInc.UseVisualStyleBackColor = true;
            this.buttonPitchInc.Click += new System.EventHandler(this.buttonPitchInc_Click);
            // 
            // buttonHighLimitDec
            // 
            this.buttonHighLimitDec.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonHighLimitDec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonHighLimitDec.Image = global::QuaviNor.Properties.Resources.button34x24;
            this.buttonHighLimitDec.Location = new System.Drawing.Point(102, 500);
            this.buttonHighLimitDec.Name = "buttonHighLimitDec";
            this.buttonHighLimitDec.Size = new System.Drawing.Size(34, 23);
            this.buttonHighLimitDec.TabIndex = 42;
            this.buttonHighLimitDec.Text = "<";
            this.buttonHighLimitDec.UseVisualStyleBackColor = true;
            this.buttonHighLimitDec.Click += new System.EventHandler(this.buttonHighLimitDec_Click);
            // 
            // buttonHighLimitInc
            // 
            this.buttonHighLimitInc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonHighLimitInc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonHighLimitInc.Image = global::QuaviNor.Properties.Resources.button34x24;
            this.buttonHighLimitInc.Location = new System.Drawing.Point(441, 500);
            this.buttonHighLimitInc.Name = "buttonHighLimitInc";
            this.buttonHighLimitInc.Size = new System.Drawing.Size(34, 23);
            this.buttonHighLimitInc.TabIndex = 43;
            this.buttonHighLimitInc.Text = ">";
            this.buttonHighLimitInc.UseVisualStyleBackColor = true;
            this.buttonHighLimitInc.Click += new System.EventHandler(this.buttonHighLimitInc_Click);
            // 
            // buttonLowLimitDec
            // 
            this.buttonLowLimitDec.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonLowLimitDec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonLowLimitDec.Image = global::QuaviNor.Properties.Resources.button34x24;
            this.buttonLowLimitDec.Location = new System.Drawing.Point(102, 569);
            this.buttonLowLimitDec.Name = "buttonLowLimitDec";
            this.buttonLowLimitDec.Size = new System.Drawing.Size(34, 23);
            this.buttonLowLimitDec.TabIndex = 44;
            this.buttonLowLimitDec.Text = "<";
            this.buttonLowLimitDec.UseVisualStyleBackColor = true;
            this.buttonLowLimitDec.Click += new System.EventHandler(this.buttonLowLimitDec_Click);
            // 
            // buttonLowLimitInc
            // 
            this.buttonLowLimitInc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonLowLimitInc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonLowLimitInc.Image = global::QuaviNor.Properties.Resources.button34x24;
            this.buttonLowLimitInc.Location = new System.Drawing.Point(441, 569);
            this.buttonLowLimitInc.Name = "buttonLowLimitInc";
            this.buttonLowLimitInc.Size = new System.Drawing.Size(34, 23);
            this.buttonLowLimitInc.TabIndex = 45;
            this.buttonLowLimitInc.Text = ">";
            this.buttonLowLimitInc.UseVisualStyleBackColor = true;
            this.buttonLowLimitInc.Click += new System.EventHandler(this.buttonLowLimitInc_Click);
            // 
            // comboBoxCarrier
            // 
            this.comboBoxCarrier.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxCarrier.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBoxCarrier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCarrier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxCarrier.FormattingEnabled = true;
            this.comboBoxCarrier.Location = new System.Drawing.Point(22, 161);
            this.comboBoxCarrier.Name = "comboBoxCarrier";
            this.comboBoxCarrier.Size = new System.Drawing.Size(233, 21);
            this.comboBoxCarrier.TabIndex = 46;
            this.comboBoxCarrier.DropDown += new System.EventHandler(this.comboBoxCarrier_DropDown);
            this.comboBoxCarrier.SelectedIndexChanged += new System.EventHandler(this.comboBoxCarrier_SelectedIndexChanged);
            // 
            // buttonVoiceFile
            // 
            this.buttonVoiceFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonVoiceFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonVoiceFile.Image = global::QuaviNor.Properties.Resources.button82x24;
            this.buttonVoiceFile.Location = new System.Drawing.Point(288, 69);
            this.buttonVoiceFile.Name = "buttonVoiceFile";
            this.buttonVoiceFile.Size = new System.Drawing.Size(89, 24);
            this.buttonVoiceFile.TabIndex = 47;
            this.buttonVoiceFile.Text = "load voice";
            this.buttonVoiceFile.UseVisualStyleBackColor = true;
            this.buttonVoiceFile.Click += new System.EventHandler(this.buttonVoiceFile_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.Image = global::QuaviNor.Properties.Resources.button131x24;
            this.buttonSave.Location = new System.Drawing.Point(346, 244);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(131, 24);
            this.buttonSave.TabIndex = 49;
            this.buttonSave.Text = "save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonSoundFile
            // 
            this.buttonSoundFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonSoundFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSoundFile.Image = global::QuaviNor.Properties.Resources.button82x24;
            this.buttonSoundFile.Location = new System.Drawing.Point(288, 162);
            this.buttonSoundFile.Name = "buttonSoundFile";
            this.buttonSoundFile.Size = new System.Drawing.Size(89, 24);
            this.buttonSoundFile.TabIndex = 50;
            this.buttonSoundFile.Text = "load sound";
            this.buttonSoundFile.UseVisualStyleBackColor = true;
            this.buttonSoundFile.Click += new System.EventHandler(this.buttonSoundFile_Click);
            // 
            // buttonImportMP3WMA
            // 
            this.buttonImportMP3WMA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonImportMP3WMA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonImportMP3WMA.Image = global::QuaviNor.Properties.Resources.button66x24;
            this.buttonImportMP3WMA.Location = new System.Drawing.Point(413, 163);
            this.buttonImportMP3WMA.Name = "buttonImportMP3WMA";
            this.buttonImportMP3WMA.Size = new System.Drawing.Size(66, 24);
            this.buttonImportMP3WMA.TabIndex = 52;
            this.buttonImportMP3WMA.Text = "import";
            this.buttonImportMP3WMA.UseVisualStyleBackColor = true;
            this.buttonImportMP3WMA.Click += new System.EventHandler(this.buttonImportMP3WMA_Click);
            // 
            // checkBoxHighChannelReset
            // 
            this.checkBoxHighChannelReset.AutoSize = true;
            this.checkBoxHighChannelReset.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxHighChannelReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBoxHighChannelReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxHighChannelReset.Location = new System.Drawing.Point(160, 539);
            this.checkBoxHighChannelReset.Name = "checkBoxHighChannelReset";
            this.checkBoxHighChannelReset.Size = new System.Drawing.Size(254, 17);
            this.checkBoxHighChannelReset.TabIndex = 47;
            this.checkBoxHighChannelReset.Text = "reset high cutoff when channels change";
            this.checkBoxHighChannelReset.UseVisualStyleBackColor = false;
            this.checkBoxHighChannelReset.CheckedChanged += new System.EventHandler(this.checkBoxHighChannelReset_CheckedChanged);
            // 
            // buttonReset
            // 
            this.buttonReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonReset.Image = global::QuaviNor.Properties.Resources.button134x24;
            this.buttonReset.Location = new System.Drawing.Point(101, 378);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(134, 24);
            this.buttonReset.TabIndex = 46;
            this.buttonReset.Text = "reset to defaults";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // radioButtonRecordVoice
            // 
            this.radioButtonRecordVoice.AutoSize = true;
            this.radioButtonRecordVoice.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonRecordVoice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButtonRecordVoice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonRecordVoice.Location = new System.Drawing.Point(13, 16);
            this.radioButtonRecordVoice.Name = "radioButtonRecordVoice";
            this.radioButtonRecordVoice.Size = new System.Drawing.Size(61, 17);
            this.radioButtonRecordVoice.TabIndex = 55;
            this.radioButtonRecordVoice.TabStop = true;
            this.radioButtonRecordVoice.Text = "record";
            this.radioButtonRecordVoice.UseVisualStyleBackColor = false;
            this.radioButtonRecordVoice.CheckedChanged += new System.EventHandler(this.radioButtonRecordVoice_CheckedChanged);
            // 
            // radioButtonLoadVoice
            // 
            this.radioButtonLoadVoice.AutoSize = true;
            this.radioButtonLoadVoice.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonLoadVoice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButtonLoadVoice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonLoadVoice.Location = new System.Drawing.Point(124, 16);
            this.radioButtonLoadVoice.Name = "radioButtonLoadVoice";
            this.radioButtonLoadVoice.Size = new System.Drawing.Size(81, 17);
            this.radioButtonLoadVoice.TabIndex = 56;
            this.radioButtonLoadVoice.TabStop = true;
            this.radioButtonLoadVoice.Text = "load a file";
            this.radioButtonLoadVoice.UseVisualStyleBackColor = false;
            this.radioButtonLoadVoice.CheckedChanged += new System.EventHandler(this.radioButtonLoadVoice_CheckedChanged);
            // 
            // radioButtonLoadSound
            // 
            this.radioButtonLoadSound.AutoSize = true;
            this.radioButtonLoadSound.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonLoadSound.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButtonLoadSound.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonLoadSound.Location = new System.Drawing.Point(124, 13);
            this.radioButtonLoadSound.Name = "radioButtonLoadSound";
            this.radioButtonLoadSound.Size = new System.Drawing.Size(121, 17);
            this.radioButtonLoadSound.TabIndex = 65;
            this.radioButtonLoadSound.TabStop = true;
            this.radioButtonLoadSound.Text = "load/import a file";
            this.radioButtonLoadSound.UseVisualStyleBackColor = false;
            this.radioButtonLoadSound.CheckedChanged += new System.EventHandler(this.radioButtonLoadSound_CheckedChanged);
            // 
            // radioButtonUseLoops
            // 
            this.radioButtonUseLoops.AutoSize = true;
            this.radioButtonUseLoops.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonUseLoops.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButtonUseLoops.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonUseLoops.Location = new System.Drawing.Point(13, 13);
            this.radioButtonUseLoops.Name = "radioButtonUseLoops";
            this.radioButtonUseLoops.Size = new System.Drawing.Size(79, 17);
            this.radioButtonUseLoops.TabIndex = 64;
            this.radioButtonUseLoops.TabStop = true;
            this.radioButtonUseLoops.Text = "use loops";
            this.radioButtonUseLoops.UseVisualStyleBackColor = false;
            // 
            // progressBarSave
            // 
            this.progressBarSave.Location = new System.Drawing.Point(22, 288);
            this.progressBarSave.Name = "progressBarSave";
            this.progressBarSave.Size = new System.Drawing.Size(457, 10);
            this.progressBarSave.TabIndex = 54;
            this.progressBarSave.Visible = false;
            // 
            // buttonPlayLoadVoice
            // 
            this.buttonPlayLoadVoice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonPlayLoadVoice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPlayLoadVoice.Image = global::QuaviNor.Properties.Resources.button66x24;
            this.buttonPlayLoadVoice.Location = new System.Drawing.Point(413, 69);
            this.buttonPlayLoadVoice.Name = "buttonPlayLoadVoice";
            this.buttonPlayLoadVoice.Size = new System.Drawing.Size(66, 24);
            this.buttonPlayLoadVoice.TabIndex = 53;
            this.buttonPlayLoadVoice.Text = "play";
            this.buttonPlayLoadVoice.UseVisualStyleBackColor = true;
            this.buttonPlayLoadVoice.Click += new System.EventHandler(this.buttonPlayLoadVoice_Click);
            // 
            // checkBoxShowAdvanced
            // 
            this.checkBoxShowAdvanced.AutoSize = true;
            this.checkBoxShowAdvanced.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxShowAdvanced.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBoxShowAdvanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxShowAdvanced.Location = new System.Drawing.Point(14, 309);
            this.checkBoxShowAdvanced.Name = "checkBoxShowAdvanced";
            this.checkBoxShowAdvanced.Size = new System.Drawing.Size(160, 17);
            this.checkBoxShowAdvanced.TabIndex = 55;
            this.checkBoxShowAdvanced.Text = "show advanced options";
            this.checkBoxShowAdvanced.UseVisualStyleBackColor = false;
            this.checkBoxShowAdvanced.CheckedChanged += new System.EventHandler(this.checkBoxShowAdvanced_CheckedChanged);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.webSiteToolStripMenuItem,
            this.licenseKeyToolStripMenuItem,
            this.buyNowToolStripMenuItem,
            this.aboutTalviViaToolStripMenuItem,
            this.toolStripMenuItem1,
            this.exitToolStripMenuItem});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(193, 120);
            this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Opening);
            // 
            // webSiteToolStripMenuItem
            // 
            this.webSiteToolStripMenuItem.Name = "webSiteToolStripMenuItem";
            this.webSiteToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.webSiteToolStripMenuItem.Text = "WebSite";
            this.webSiteToolStripMenuItem.Click += new System.EventHandler(this.webSiteToolStripMenuItem_Click);
            // 
            // licenseKeyToolStripMenuItem
            // 
            this.licenseKeyToolStripMenuItem.Name = "licenseKeyToolStripMenuItem";
            this.licenseKeyToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.licenseKeyToolStripMenuItem.Text = "License";
            this.licenseKeyToolStripMenuItem.Click += new System.EventHandler(this.licenseKeyToolStripMenuItem_Click);
            // 
            // buyNowToolStripMenuItem
            // 
            this.buyNowToolStripMenuItem.Name = "buyNowToolStripMenuItem";
            this.buyNowToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.buyNowToolStripMenuItem.Text = "Buy Now";
            this.buyNowToolStripMenuItem.Click += new System.EventHandler(this.buyNowToolStripMenuItem_Click);
            // 
            // aboutTalviViaToolStripMenuItem
            // 
            this.aboutTalviViaToolStripMenuItem.Name = "aboutTalviViaToolStripMenuItem";
            this.aboutTalviViaToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.aboutTalviViaToolStripMenuItem.Text = "About QuaviNor Vocoder";
            this.aboutTalviViaToolStripMenuItem.Click += new System.EventHandler(this.aboutTalviViaToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(189, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // textBoxModulator
            // 
            this.textBoxModulator.AllowDrop = true;
            this.textBoxModulator.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxModulator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxModulator.Location = new System.Drawing.Point(22, 69);
            this.textBoxModulator.Name = "textBoxModulator";
            this.textBoxModulator.ReadOnly = true;
            this.textBoxModulator.Size = new System.Drawing.Size(233, 20);
            this.textBoxModulator.TabIndex = 5;
            this.textBoxModulator.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBoxModulator_DragDrop);
            this.textBoxModulator.DragOver += new System.Windows.Forms.DragEventHandler(this.textBoxModulator_DragOver);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(15, 344);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 16);
            this.label1.TabIndex = 66;
            this.label1.Text = "Advanced Options";
            // 
            // buttonMenu
            // 
            this.buttonMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonMenu.Image = global::QuaviNor.Properties.Resources.button66x24;
            this.buttonMenu.Location = new System.Drawing.Point(413, 14);
            this.buttonMenu.Name = "buttonMenu";
            this.buttonMenu.Size = new System.Drawing.Size(66, 24);
            this.buttonMenu.TabIndex = 53;
            this.buttonMenu.Text = "Menu";
            this.buttonMenu.UseVisualStyleBackColor = true;
            this.buttonMenu.Click += new System.EventHandler(this.buttonMenu_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.radioButtonUseLoops);
            this.groupBox1.Controls.Add(this.radioButtonLoadSound);
            this.groupBox1.Location = new System.Drawing.Point(145, 105);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(248, 40);
            this.groupBox1.TabIndex = 67;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.radioButtonRecordVoice);
            this.groupBox2.Controls.Add(this.radioButtonLoadVoice);
            this.groupBox2.Location = new System.Drawing.Point(145, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(248, 40);
            this.groupBox2.TabIndex = 68;
            this.groupBox2.TabStop = false;
            // 
            // FormVocoder
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::QuaviNor.Properties.Resources.VocoderBG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(496, 687);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.labelSoundSource);
            this.Controls.Add(this.labelVoiceSource);
            this.Controls.Add(this.buttonVocode);
            this.Controls.Add(this.textBoxPitch);
            this.Controls.Add(this.textBoxModulator);
            this.Controls.Add(this.buttonRecord);
            this.Controls.Add(this.textBoxLowLimit);
            this.Controls.Add(this.buttonVocodeStop);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.progressBarSave);
            this.Controls.Add(this.textBoxCarrier);
            this.Controls.Add(this.buttonSoundFile);
            this.Controls.Add(this.comboBoxCarrier);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxChannelCount);
            this.Controls.Add(this.buttonPlayLoadVoice);
            this.Controls.Add(this.buttonMenu);
            this.Controls.Add(this.checkBoxHighChannelReset);
            this.Controls.Add(this.buttonImportMP3WMA);
            this.Controls.Add(this.buttonVoiceFile);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.textBoxHighLimit);
            this.Controls.Add(this.buttonCarrier);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.buttonPitchDec);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.buttonChannelDec);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.buttonLowLimitDec);
            this.Controls.Add(this.checkBoxShowAdvanced);
            this.Controls.Add(this.buttonHighLimitDec);
            this.Controls.Add(this.buttonChannelInc);
            this.Controls.Add(this.comboBoxWindowLength);
            this.Controls.Add(this.buttonLowLimitInc);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.buttonHighLimitInc);
            this.Controls.Add(this.buttonPitchInc);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormVocoder";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QuaviNor Vocoder";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormVocoder_FormClosing);
            this.Load += new System.EventHandler(this.FormVocoder_Load);
            this.contextMenu.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonRecord;
        private System.Windows.Forms.Label labelSoundSource;
        private System.Windows.Forms.TextBox textBoxCarrier;
        private System.Windows.Forms.Button buttonCarrier;
        private System.Windows.Forms.Label labelVoiceSource;
        private System.Windows.Forms.Button buttonVocode;
        private System.Windows.Forms.Button buttonVocodeStop;
        private System.Windows.Forms.TextBox textBoxChannelCount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxLowLimit;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxHighLimit;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxPitch;
        private System.Windows.Forms.ComboBox comboBoxWindowLength;
        private System.Windows.Forms.Button buttonChannelInc;
        private System.Windows.Forms.Button buttonChannelDec;
        private System.Windows.Forms.Button buttonPitchDec;
        private System.Windows.Forms.Button buttonPitchInc;
        private System.Windows.Forms.Button buttonHighLimitDec;
        private System.Windows.Forms.Button buttonHighLimitInc;
        private System.Windows.Forms.Button buttonLowLimitDec;
        private System.Windows.Forms.Button buttonLowLimitInc;
        private System.Windows.Forms.ComboBox comboBoxCarrier;
        private System.Windows.Forms.Button buttonVoiceFile;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonSoundFile;
        private System.Windows.Forms.Button buttonImportMP3WMA;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.CheckBox checkBoxShowAdvanced;
        private System.Windows.Forms.Button buttonPlayLoadVoice;
        private System.Windows.Forms.CheckBox checkBoxHighChannelReset;
        private System.Windows.Forms.ProgressBar progressBarSave;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem webSiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem licenseKeyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem buyNowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutTalviViaToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.RadioButton radioButtonLoadVoice;
        private System.Windows.Forms.RadioButton radioButtonRecordVoice;
        private System.Windows.Forms.RadioButton radioButtonLoadSound;
        private System.Windows.Forms.RadioButton radioButtonUseLoops;
        private System.Windows.Forms.TextBox textBoxModulator;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonMenu;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;

    }
}
