namespace QuaviNor
{
    partial class FormVocoder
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVocoder));
            this.buttonRecord = new System.Windows.Forms.Button();
            this.labelSoundSource = new System.Windows.Forms.Label();
            this.textBoxCarrier = new System.Windows.Forms.TextBox();
            this.buttonCarrier = new System.Windows.Forms.Button();
            this.labelVoiceSource = new System.Windows.Forms.Label();
            this.textBoxModulator = new System.Windows.Forms.TextBox();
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
            this.groupBoxadvanced = new System.Windows.Forms.GroupBox();
            this.checkBoxHighChannelReset = new System.Windows.Forms.CheckBox();
            this.buttonReset = new System.Windows.Forms.Button();
            this.groupBoxBasic = new System.Windows.Forms.GroupBox();
            this.groupBoxVoiceRadioButtons = new System.Windows.Forms.GroupBox();
            this.radioButtonRecordVoice = new System.Windows.Forms.RadioButton();
            this.radioButtonLoadVoice = new System.Windows.Forms.RadioButton();
            this.groupBoxSoundRadioButtons = new System.Windows.Forms.GroupBox();
            this.radioButtonLoadSound = new System.Windows.Forms.RadioButton();
            this.radioButtonUseLoops = new System.Windows.Forms.RadioButton();
            this.progressBarSave = new System.Windows.Forms.ProgressBar();
            this.buttonPlayLoadVoice = new System.Windows.Forms.Button();
            this.checkBoxShowAdvanced = new System.Windows.Forms.CheckBox();
            this.buttonMenu = new System.Windows.Forms.Button();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.webSiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licenseKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buyNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutTalviViaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.buttonCheckUpdate = new System.Windows.Forms.Button();
            this.groupBoxadvanced.SuspendLayout();
            this.groupBoxBasic.SuspendLayout();
            this.groupBoxVoiceRadioButtons.SuspendLayout();
            this.groupBoxSoundRadioButtons.SuspendLayout();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonRecord
            // 
            this.buttonRecord.Location = new System.Drawing.Point(23, 49);
            this.buttonRecord.Name = "buttonRecord";
            this.buttonRecord.Size = new System.Drawing.Size(245, 23);
            this.buttonRecord.TabIndex = 0;
            this.buttonRecord.Text = "record new voice";
            this.buttonRecord.UseVisualStyleBackColor = true;
            this.buttonRecord.Click += new System.EventHandler(this.buttonRecord_Click);
            // 
            // labelSoundSource
            // 
            this.labelSoundSource.AutoSize = true;
            this.labelSoundSource.BackColor = System.Drawing.Color.Transparent;
            this.labelSoundSource.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSoundSource.Location = new System.Drawing.Point(20, 89);
            this.labelSoundSource.Name = "labelSoundSource";
            this.labelSoundSource.Size = new System.Drawing.Size(107, 16);
            this.labelSoundSource.TabIndex = 4;
            this.labelSoundSource.Text = "Sound Source";
            // 
            // textBoxCarrier
            // 
            this.textBoxCarrier.AllowDrop = true;
            this.textBoxCarrier.BackColor = System.Drawing.Color.White;
            this.textBoxCarrier.Location = new System.Drawing.Point(23, 122);
            this.textBoxCarrier.Name = "textBoxCarrier";
            this.textBoxCarrier.ReadOnly = true;
            this.textBoxCarrier.Size = new System.Drawing.Size(245, 20);
            this.textBoxCarrier.TabIndex = 5;
            this.textBoxCarrier.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBoxCarrier_DragDrop);
            this.textBoxCarrier.DragOver += new System.Windows.Forms.DragEventHandler(this.textBoxCarrier_DragOver);
            // 
            // buttonCarrier
            // 
            this.buttonCarrier.Location = new System.Drawing.Point(355, 86);
            this.buttonCarrier.Name = "buttonCarrier";
            this.buttonCarrier.Size = new System.Drawing.Size(75, 23);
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
            this.labelVoiceSource.Location = new System.Drawing.Point(20, 21);
            this.labelVoiceSource.Name = "labelVoiceSource";
            this.labelVoiceSource.Size = new System.Drawing.Size(102, 16);
            this.labelVoiceSource.TabIndex = 8;
            this.labelVoiceSource.Text = "Voice Source";
            // 
            // textBoxModulator
            // 
            this.textBoxModulator.AllowDrop = true;
            this.textBoxModulator.BackColor = System.Drawing.Color.White;
            this.textBoxModulator.Location = new System.Drawing.Point(23, 52);
            this.textBoxModulator.Name = "textBoxModulator";
            this.textBoxModulator.ReadOnly = true;
            this.textBoxModulator.Size = new System.Drawing.Size(245, 20);
            this.textBoxModulator.TabIndex = 9;
            this.textBoxModulator.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBoxModulator_DragDrop);
            this.textBoxModulator.DragOver += new System.Windows.Forms.DragEventHandler(this.textBoxModulator_DragOver);
            // 
            // buttonVocode
            // 
            this.buttonVocode.Location = new System.Drawing.Point(23, 193);
            this.buttonVocode.Name = "buttonVocode";
            this.buttonVocode.Size = new System.Drawing.Size(158, 39);
            this.buttonVocode.TabIndex = 11;
            this.buttonVocode.Text = "preview";
            this.buttonVocode.UseVisualStyleBackColor = true;
            this.buttonVocode.Click += new System.EventHandler(this.buttonVocode_Click);
            // 
            // buttonVocodeStop
            // 
            this.buttonVocodeStop.Location = new System.Drawing.Point(187, 193);
            this.buttonVocodeStop.Name = "buttonVocodeStop";
            this.buttonVocodeStop.Size = new System.Drawing.Size(81, 39);
            this.buttonVocodeStop.TabIndex = 12;
            this.buttonVocodeStop.Text = "stop";
            this.buttonVocodeStop.UseVisualStyleBackColor = true;
            this.buttonVocodeStop.Click += new System.EventHandler(this.buttonVocodeStop_Click);
            // 
            // textBoxChannelCount
            // 
            this.textBoxChannelCount.BackColor = System.Drawing.Color.White;
            this.textBoxChannelCount.Location = new System.Drawing.Point(43, 66);
            this.textBoxChannelCount.Name = "textBoxChannelCount";
            this.textBoxChannelCount.ReadOnly = true;
            this.textBoxChannelCount.Size = new System.Drawing.Size(54, 20);
            this.textBoxChannelCount.TabIndex = 16;
            this.textBoxChannelCount.TabStop = false;
            this.textBoxChannelCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(40, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "Channels";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(272, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 13);
            this.label6.TabIndex = 20;
            this.label6.Text = "Buffer Size";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(22, 162);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 13);
            this.label7.TabIndex = 21;
            this.label7.Text = "Volume";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(40, 162);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(58, 13);
            this.label8.TabIndex = 24;
            this.label8.Text = "Low Cutoff";
            // 
            // textBoxLowLimit
            // 
            this.textBoxLowLimit.BackColor = System.Drawing.Color.White;
            this.textBoxLowLimit.Location = new System.Drawing.Point(43, 178);
            this.textBoxLowLimit.Name = "textBoxLowLimit";
            this.textBoxLowLimit.ReadOnly = true;
            this.textBoxLowLimit.Size = new System.Drawing.Size(54, 20);
            this.textBoxLowLimit.TabIndex = 25;
            this.textBoxLowLimit.TabStop = false;
            this.textBoxLowLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(40, 106);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 13);
            this.label10.TabIndex = 27;
            this.label10.Text = "High Cutoff";
            // 
            // textBoxHighLimit
            // 
            this.textBoxHighLimit.BackColor = System.Drawing.Color.White;
            this.textBoxHighLimit.Location = new System.Drawing.Point(43, 122);
            this.textBoxHighLimit.Name = "textBoxHighLimit";
            this.textBoxHighLimit.ReadOnly = true;
            this.textBoxHighLimit.Size = new System.Drawing.Size(54, 20);
            this.textBoxHighLimit.TabIndex = 28;
            this.textBoxHighLimit.TabStop = false;
            this.textBoxHighLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(42, 218);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, 13);
            this.label9.TabIndex = 29;
            this.label9.Text = "Pitch Shift";
            // 
            // textBoxPitch
            // 
            this.textBoxPitch.BackColor = System.Drawing.Color.White;
            this.textBoxPitch.Location = new System.Drawing.Point(43, 234);
            this.textBoxPitch.Name = "textBoxPitch";
            this.textBoxPitch.ReadOnly = true;
            this.textBoxPitch.Size = new System.Drawing.Size(54, 20);
            this.textBoxPitch.TabIndex = 30;
            this.textBoxPitch.TabStop = false;
            this.textBoxPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // comboBoxWindowLength
            // 
            this.comboBoxWindowLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWindowLength.FormattingEnabled = true;
            this.comboBoxWindowLength.Items.AddRange(new object[] {
            "4096",
            "2048",
            "1024"});
            this.comboBoxWindowLength.Location = new System.Drawing.Point(336, 24);
            this.comboBoxWindowLength.Name = "comboBoxWindowLength";
            this.comboBoxWindowLength.Size = new System.Drawing.Size(67, 21);
            this.comboBoxWindowLength.TabIndex = 35;
            this.comboBoxWindowLength.TabStop = false;
            this.comboBoxWindowLength.SelectedIndexChanged += new System.EventHandler(this.comboBoxWindowLength_SelectedIndexChanged);
            // 
            // buttonChannelInc
            // 
            this.buttonChannelInc.Location = new System.Drawing.Point(369, 63);
            this.buttonChannelInc.Name = "buttonChannelInc";
            this.buttonChannelInc.Size = new System.Drawing.Size(34, 23);
            this.buttonChannelInc.TabIndex = 38;
            this.buttonChannelInc.Text = ">";
            this.buttonChannelInc.UseVisualStyleBackColor = true;
            this.buttonChannelInc.Click += new System.EventHandler(this.buttonChannelInc_Click);
            // 
            // buttonChannelDec
            // 
            this.buttonChannelDec.Location = new System.Drawing.Point(105, 63);
            this.buttonChannelDec.Name = "buttonChannelDec";
            this.buttonChannelDec.Size = new System.Drawing.Size(34, 23);
            this.buttonChannelDec.TabIndex = 39;
            this.buttonChannelDec.Text = "<";
            this.buttonChannelDec.UseVisualStyleBackColor = true;
            this.buttonChannelDec.Click += new System.EventHandler(this.buttonChannelDec_Click);
            // 
            // buttonPitchDec
            // 
            this.buttonPitchDec.Location = new System.Drawing.Point(105, 231);
            this.buttonPitchDec.Name = "buttonPitchDec";
            this.buttonPitchDec.Size = new System.Drawing.Size(34, 23);
            this.buttonPitchDec.TabIndex = 40;
            this.buttonPitchDec.Text = "<";
            this.buttonPitchDec.UseVisualStyleBackColor = true;
            this.buttonPitchDec.Click += new System.EventHandler(this.buttonPitchDec_Click);
            // 
            // buttonPitchInc
            // 
            this.buttonPitchInc.Location = new System.Drawing.Point(369, 231);
            this.buttonPitchInc.Name = "buttonPitchInc";
            this.buttonPitchInc.Size = new System.Drawing.Size(34, 23);
            this.buttonPitchInc.TabIndex = 41;
            this.buttonPitchInc.Text = ">";
            this.buttonPitchInc.UseVisualStyleBackColor = true;
            this.buttonPitchInc.Click += new System.EventHandler(this.buttonPitchInc_Click);
            // 
            // buttonHighLimitDec
            // 
            this.buttonHighLimitDec.Location = new System.Drawing.Point(105, 119);
            this.buttonHighLimitDec.Name = "buttonHighLimitDec";
            this.buttonHighLimitDec.Size = new System.Drawing.Size(34, 23);
            this.buttonHighLimitDec.TabIndex = 42;
            this.buttonHighLimitDec.Text = "<";
            this.buttonHighLimitDec.UseVisualStyleBackColor = true;
            this.buttonHighLimitDec.Click += new System.EventHandler(this.buttonHighLimitDec_Click);
            // 
            // buttonHighLimitInc
            // 
            this.buttonHighLimitInc.Location = new System.Drawing.Point(369, 119);
            this.buttonHighLimitInc.Name = "buttonHighLimitInc";
            this.buttonHighLimitInc.Size = new System.Drawing.Size(34, 23);
            this.buttonHighLimitInc.TabIndex = 43;
            this.buttonHighLimitInc.Text = ">";
            this.buttonHighLimitInc.UseVisualStyleBackColor = true;
            this.buttonHighLimitInc.Click += new System.EventHandler(this.buttonHighLimitInc_Click);
            // 
            // buttonLowLimitDec
            // 
            this.buttonLowLimitDec.Location = new System.Drawing.Point(105, 175);
            this.buttonLowLimitDec.Name = "buttonLowLimitDec";
            this.buttonLowLimitDec.Size = new System.Drawing.Size(34, 23);
            this.buttonLowLimitDec.TabIndex = 44;
            this.buttonLowLimitDec.Text = "<";
            this.buttonLowLimitDec.UseVisualStyleBackColor = true;
            this.buttonLowLimitDec.Click += new System.EventHandler(this.buttonLowLimitDec_Click);
            // 
            // buttonLowLimitInc
            // 
            this.buttonLowLimitInc.Location = new System.Drawing.Point(369, 175);
            this.buttonLowLimitInc.Name = "buttonLowLimitInc";
            this.buttonLowLimitInc.Size = new System.Drawing.Size(34, 23);
            this.buttonLowLimitInc.TabIndex = 45;
            this.buttonLowLimitInc.Text = ">";
            this.buttonLowLimitInc.UseVisualStyleBackColor = true;
            this.buttonLowLimitInc.Click += new System.EventHandler(this.buttonLowLimitInc_Click);
            // 
            // comboBoxCarrier
            // 
            this.comboBoxCarrier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCarrier.FormattingEnabled = true;
            this.comboBoxCarrier.Location = new System.Drawing.Point(23, 121);
            this.comboBoxCarrier.Name = "comboBoxCarrier";
            this.comboBoxCarrier.Size = new System.Drawing.Size(245, 21);
            this.comboBoxCarrier.TabIndex = 46;
            this.comboBoxCarrier.SelectedIndexChanged += new System.EventHandler(this.comboBoxCarrier_SelectedIndexChanged);
            this.comboBoxCarrier.DropDown += new System.EventHandler(this.comboBoxCarrier_DropDown);
            // 
            // buttonVoiceFile
            // 
            this.buttonVoiceFile.Location = new System.Drawing.Point(274, 50);
            this.buttonVoiceFile.Name = "buttonVoiceFile";
            this.buttonVoiceFile.Size = new System.Drawing.Size(75, 23);
            this.buttonVoiceFile.TabIndex = 47;
            this.buttonVoiceFile.Text = "load voice";
            this.buttonVoiceFile.UseVisualStyleBackColor = true;
            this.buttonVoiceFile.Click += new System.EventHandler(this.buttonVoiceFile_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(274, 193);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(158, 39);
            this.buttonSave.TabIndex = 49;
            this.buttonSave.Text = "save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonSoundFile
            // 
            this.buttonSoundFile.Location = new System.Drawing.Point(274, 120);
            this.buttonSoundFile.Name = "buttonSoundFile";
            this.buttonSoundFile.Size = new System.Drawing.Size(75, 23);
            this.buttonSoundFile.TabIndex = 50;
            this.buttonSoundFile.Text = "load sound";
            this.buttonSoundFile.UseVisualStyleBackColor = true;
            this.buttonSoundFile.Click += new System.EventHandler(this.buttonSoundFile_Click);
            // 
            // buttonImportMP3WMA
            // 
            this.buttonImportMP3WMA.Location = new System.Drawing.Point(355, 120);
            this.buttonImportMP3WMA.Name = "buttonImportMP3WMA";
            this.buttonImportMP3WMA.Size = new System.Drawing.Size(75, 23);
            this.buttonImportMP3WMA.TabIndex = 52;
            this.buttonImportMP3WMA.Text = "import";
            this.buttonImportMP3WMA.UseVisualStyleBackColor = true;
            this.buttonImportMP3WMA.Click += new System.EventHandler(this.buttonImportMP3WMA_Click);
            // 
            // groupBoxadvanced
            // 
            this.groupBoxadvanced.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxadvanced.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.groupBoxadvanced.Controls.Add(this.checkBoxHighChannelReset);
            this.groupBoxadvanced.Controls.Add(this.textBoxChannelCount);
            this.groupBoxadvanced.Controls.Add(this.label5);
            this.groupBoxadvanced.Controls.Add(this.buttonReset);
            this.groupBoxadvanced.Controls.Add(this.buttonChannelInc);
            this.groupBoxadvanced.Controls.Add(this.buttonChannelDec);
            this.groupBoxadvanced.Controls.Add(this.label6);
            this.groupBoxadvanced.Controls.Add(this.buttonPitchDec);
            this.groupBoxadvanced.Controls.Add(this.comboBoxWindowLength);
            this.groupBoxadvanced.Controls.Add(this.buttonLowLimitInc);
            this.groupBoxadvanced.Controls.Add(this.label8);
            this.groupBoxadvanced.Controls.Add(this.buttonLowLimitDec);
            this.groupBoxadvanced.Controls.Add(this.textBoxLowLimit);
            this.groupBoxadvanced.Controls.Add(this.buttonHighLimitInc);
            this.groupBoxadvanced.Controls.Add(this.label10);
            this.groupBoxadvanced.Controls.Add(this.buttonHighLimitDec);
            this.groupBoxadvanced.Controls.Add(this.textBoxHighLimit);
            this.groupBoxadvanced.Controls.Add(this.buttonPitchInc);
            this.groupBoxadvanced.Controls.Add(this.label9);
            this.groupBoxadvanced.Controls.Add(this.textBoxPitch);
            this.groupBoxadvanced.Location = new System.Drawing.Point(21, 336);
            this.groupBoxadvanced.Name = "groupBoxadvanced";
            this.groupBoxadvanced.Size = new System.Drawing.Size(453, 279);
            this.groupBoxadvanced.TabIndex = 53;
            this.groupBoxadvanced.TabStop = false;
            this.groupBoxadvanced.Text = "Advanced Options";
            // 
            // checkBoxHighChannelReset
            // 
            this.checkBoxHighChannelReset.AutoSize = true;
            this.checkBoxHighChannelReset.Location = new System.Drawing.Point(145, 142);
            this.checkBoxHighChannelReset.Name = "checkBoxHighChannelReset";
            this.checkBoxHighChannelReset.Size = new System.Drawing.Size(216, 17);
            this.checkBoxHighChannelReset.TabIndex = 47;
            this.checkBoxHighChannelReset.Text = "reset high cutoff when channels change";
            this.checkBoxHighChannelReset.UseVisualStyleBackColor = true;
            this.checkBoxHighChannelReset.CheckedChanged += new System.EventHandler(this.checkBoxHighChannelReset_CheckedChanged);
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(105, 22);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(141, 23);
            this.buttonReset.TabIndex = 46;
            this.buttonReset.Text = "reset to defaults";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // groupBoxBasic
            // 
            this.groupBoxBasic.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxBasic.Controls.Add(this.groupBoxVoiceRadioButtons);
            this.groupBoxBasic.Controls.Add(this.groupBoxSoundRadioButtons);
            this.groupBoxBasic.Controls.Add(this.progressBarSave);
            this.groupBoxBasic.Controls.Add(this.buttonPlayLoadVoice);
            this.groupBoxBasic.Controls.Add(this.textBoxCarrier);
            this.groupBoxBasic.Controls.Add(this.buttonRecord);
            this.groupBoxBasic.Controls.Add(this.buttonImportMP3WMA);
            this.groupBoxBasic.Controls.Add(this.labelSoundSource);
            this.groupBoxBasic.Controls.Add(this.buttonCarrier);
            this.groupBoxBasic.Controls.Add(this.buttonSoundFile);
            this.groupBoxBasic.Controls.Add(this.buttonSave);
            this.groupBoxBasic.Controls.Add(this.labelVoiceSource);
            this.groupBoxBasic.Controls.Add(this.textBoxModulator);
            this.groupBoxBasic.Controls.Add(this.buttonVoiceFile);
            this.groupBoxBasic.Controls.Add(this.comboBoxCarrier);
            this.groupBoxBasic.Controls.Add(this.buttonVocode);
            this.groupBoxBasic.Controls.Add(this.buttonVocodeStop);
            this.groupBoxBasic.Controls.Add(this.label7);
            this.groupBoxBasic.Location = new System.Drawing.Point(21, 33);
            this.groupBoxBasic.Name = "groupBoxBasic";
            this.groupBoxBasic.Size = new System.Drawing.Size(453, 266);
            this.groupBoxBasic.TabIndex = 54;
            this.groupBoxBasic.TabStop = false;
            // 
            // groupBoxVoiceRadioButtons
            // 
            this.groupBoxVoiceRadioButtons.Controls.Add(this.radioButtonRecordVoice);
            this.groupBoxVoiceRadioButtons.Controls.Add(this.radioButtonLoadVoice);
            this.groupBoxVoiceRadioButtons.Location = new System.Drawing.Point(142, 10);
            this.groupBoxVoiceRadioButtons.Name = "groupBoxVoiceRadioButtons";
            this.groupBoxVoiceRadioButtons.Size = new System.Drawing.Size(207, 32);
            this.groupBoxVoiceRadioButtons.TabIndex = 48;
            this.groupBoxVoiceRadioButtons.TabStop = false;
            // 
            // radioButtonRecordVoice
            // 
            this.radioButtonRecordVoice.AutoSize = true;
            this.radioButtonRecordVoice.Location = new System.Drawing.Point(13, 10);
            this.radioButtonRecordVoice.Name = "radioButtonRecordVoice";
            this.radioButtonRecordVoice.Size = new System.Drawing.Size(55, 17);
            this.radioButtonRecordVoice.TabIndex = 55;
            this.radioButtonRecordVoice.TabStop = true;
            this.radioButtonRecordVoice.Text = "record";
            this.radioButtonRecordVoice.UseVisualStyleBackColor = true;
            this.radioButtonRecordVoice.CheckedChanged += new System.EventHandler(this.radioButtonRecordVoice_CheckedChanged);
            // 
            // radioButtonLoadVoice
            // 
            this.radioButtonLoadVoice.AutoSize = true;
            this.radioButtonLoadVoice.Location = new System.Drawing.Point(98, 10);
            this.radioButtonLoadVoice.Name = "radioButtonLoadVoice";
            this.radioButtonLoadVoice.Size = new System.Drawing.Size(70, 17);
            this.radioButtonLoadVoice.TabIndex = 56;
            this.radioButtonLoadVoice.TabStop = true;
            this.radioButtonLoadVoice.Text = "load a file";
            this.radioButtonLoadVoice.UseVisualStyleBackColor = true;
            this.radioButtonLoadVoice.CheckedChanged += new System.EventHandler(this.radioButtonLoadVoice_CheckedChanged);
            // 
            // groupBoxSoundRadioButtons
            // 
            this.groupBoxSoundRadioButtons.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxSoundRadioButtons.Controls.Add(this.radioButtonLoadSound);
            this.groupBoxSoundRadioButtons.Controls.Add(this.radioButtonUseLoops);
            this.groupBoxSoundRadioButtons.Location = new System.Drawing.Point(142, 79);
            this.groupBoxSoundRadioButtons.Margin = new System.Windows.Forms.Padding(0);
            this.groupBoxSoundRadioButtons.Name = "groupBoxSoundRadioButtons";
            this.groupBoxSoundRadioButtons.Size = new System.Drawing.Size(207, 32);
            this.groupBoxSoundRadioButtons.TabIndex = 48;
            this.groupBoxSoundRadioButtons.TabStop = false;
            // 
            // radioButtonLoadSound
            // 
            this.radioButtonLoadSound.AutoSize = true;
            this.radioButtonLoadSound.Location = new System.Drawing.Point(98, 10);
            this.radioButtonLoadSound.Name = "radioButtonLoadSound";
            this.radioButtonLoadSound.Size = new System.Drawing.Size(103, 17);
            this.radioButtonLoadSound.TabIndex = 65;
            this.radioButtonLoadSound.TabStop = true;
            this.radioButtonLoadSound.Text = "load/import a file";
            this.radioButtonLoadSound.UseVisualStyleBackColor = true;
            this.radioButtonLoadSound.CheckedChanged += new System.EventHandler(this.radioButtonLoadSound_CheckedChanged);
            // 
            // radioButtonUseLoops
            // 
            this.radioButtonUseLoops.AutoSize = true;
            this.radioButtonUseLoops.Location = new System.Drawing.Point(13, 10);
            this.radioButtonUseLoops.Name = "radioButtonUseLoops";
            this.radioButtonUseLoops.Size = new System.Drawing.Size(70, 17);
            this.radioButtonUseLoops.TabIndex = 64;
            this.radioButtonUseLoops.TabStop = true;
            this.radioButtonUseLoops.Text = "use loops";
            this.radioButtonUseLoops.UseVisualStyleBackColor = true;
            // 
            // progressBarSave
            // 
            this.progressBarSave.Location = new System.Drawing.Point(23, 242);
            this.progressBarSave.Name = "progressBarSave";
            this.progressBarSave.Size = new System.Drawing.Size(407, 10);
            this.progressBarSave.TabIndex = 54;
            this.progressBarSave.Visible = false;
            // 
            // buttonPlayLoadVoice
            // 
            this.buttonPlayLoadVoice.Location = new System.Drawing.Point(355, 17);
            this.buttonPlayLoadVoice.Name = "buttonPlayLoadVoice";
            this.buttonPlayLoadVoice.Size = new System.Drawing.Size(75, 23);
            this.buttonPlayLoadVoice.TabIndex = 53;
            this.buttonPlayLoadVoice.Text = "play";
            this.buttonPlayLoadVoice.UseVisualStyleBackColor = true;
            this.buttonPlayLoadVoice.Click += new System.EventHandler(this.buttonPlayLoadVoice_Click);
            // 
            // checkBoxShowAdvanced
            // 
            this.checkBoxShowAdvanced.AutoSize = true;
            this.checkBoxShowAdvanced.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxShowAdvanced.Location = new System.Drawing.Point(21, 309);
            this.checkBoxShowAdvanced.Name = "checkBoxShowAdvanced";
            this.checkBoxShowAdvanced.Size = new System.Drawing.Size(139, 17);
            this.checkBoxShowAdvanced.TabIndex = 55;
            this.checkBoxShowAdvanced.Text = "show advanced options";
            this.checkBoxShowAdvanced.UseVisualStyleBackColor = false;
            this.checkBoxShowAdvanced.CheckedChanged += new System.EventHandler(this.checkBoxShowAdvanced_CheckedChanged);
            // 
            // buttonMenu
            // 
            this.buttonMenu.Location = new System.Drawing.Point(21, 12);
            this.buttonMenu.Name = "buttonMenu";
            this.buttonMenu.Size = new System.Drawing.Size(49, 23);
            this.buttonMenu.TabIndex = 56;
            this.buttonMenu.Text = "Menu";
            this.buttonMenu.UseVisualStyleBackColor = true;
            this.buttonMenu.Click += new System.EventHandler(this.buttonMenu_Click);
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
            this.contextMenu.Size = new System.Drawing.Size(180, 120);
            this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Opening);
            // 
            // webSiteToolStripMenuItem
            // 
            this.webSiteToolStripMenuItem.Name = "webSiteToolStripMenuItem";
            this.webSiteToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.webSiteToolStripMenuItem.Text = "WebSite";
            this.webSiteToolStripMenuItem.Click += new System.EventHandler(this.webSiteToolStripMenuItem_Click);
            // 
            // licenseKeyToolStripMenuItem
            // 
            this.licenseKeyToolStripMenuItem.Name = "licenseKeyToolStripMenuItem";
            this.licenseKeyToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.licenseKeyToolStripMenuItem.Text = "License";
            this.licenseKeyToolStripMenuItem.Click += new System.EventHandler(this.licenseKeyToolStripMenuItem_Click);
            // 
            // buyNowToolStripMenuItem
            // 
            this.buyNowToolStripMenuItem.Name = "buyNowToolStripMenuItem";
            this.buyNowToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.buyNowToolStripMenuItem.Text = "Buy Now";
            this.buyNowToolStripMenuItem.Click += new System.EventHandler(this.buyNowToolStripMenuItem_Click);
            // 
            // aboutTalviViaToolStripMenuItem
            // 
            this.aboutTalviViaToolStripMenuItem.Name = "aboutTalviViaToolStripMenuItem";
            this.aboutTalviViaToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.aboutTalviViaToolStripMenuItem.Text = "About QuaviNor Vocoder";
            this.aboutTalviViaToolStripMenuItem.Click += new System.EventHandler(this.aboutTalviViaToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(176, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // buttonCheckUpdate
            // 
            this.buttonCheckUpdate.Location = new System.Drawing.Point(334, 12);
            this.buttonCheckUpdate.Name = "buttonCheckUpdate";
            this.buttonCheckUpdate.Size = new System.Drawing.Size(117, 23);
            this.buttonCheckUpdate.TabIndex = 57;
            this.buttonCheckUpdate.Text = "check for update";
            this.buttonCheckUpdate.UseVisualStyleBackColor = true;
            this.buttonCheckUpdate.Visible = false;
            this.buttonCheckUpdate.Click += new System.EventHandler(this.buttonCheckUpdate_Click);
            // 
            // FormVocoder
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(496, 627);
            this.Controls.Add(this.buttonCheckUpdate);
            this.Controls.Add(this.buttonMenu);
            this.Controls.Add(this.checkBoxShowAdvanced);
            this.Controls.Add(this.groupBoxBasic);
            this.Controls.Add(this.groupBoxadvanced);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormVocoder";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QuaviNor Vocoder";
            this.Load += new System.EventHandler(this.FormVocoder_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormVocoder_FormClosing);
            this.groupBoxadvanced.ResumeLayout(false);
            this.groupBoxadvanced.PerformLayout();
            this.groupBoxBasic.ResumeLayout(false);
            this.groupBoxBasic.PerformLayout();
            this.groupBoxVoiceRadioButtons.ResumeLayout(false);
            this.groupBoxVoiceRadioButtons.PerformLayout();
            this.groupBoxSoundRadioButtons.ResumeLayout(false);
            this.groupBoxSoundRadioButtons.PerformLayout();
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonRecord;
        private System.Windows.Forms.Label labelSoundSource;
        private System.Windows.Forms.TextBox textBoxCarrier;
        private System.Windows.Forms.Button buttonCarrier;
        private System.Windows.Forms.Label labelVoiceSource;
        private System.Windows.Forms.TextBox textBoxModulator;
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
        private System.Windows.Forms.GroupBox groupBoxadvanced;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.GroupBox groupBoxBasic;
        private System.Windows.Forms.CheckBox checkBoxShowAdvanced;
        private System.Windows.Forms.Button buttonPlayLoadVoice;
        private System.Windows.Forms.CheckBox checkBoxHighChannelReset;
        private System.Windows.Forms.ProgressBar progressBarSave;
        private System.Windows.Forms.Button buttonMenu;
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
        private System.Windows.Forms.GroupBox groupBoxSoundRadioButtons;
        private System.Windows.Forms.GroupBox groupBoxVoiceRadioButtons;
        private System.Windows.Forms.Button buttonCheckUpdate;
    }
}
