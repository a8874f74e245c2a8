/*
 * Settings dialog for a vocoder that mixes a carrier sound with a voice (modulator). The
 * constructor builds five YSlider controls and loads every setting from a shared YProfile
 * key/value store. The slider, arrow-button and text-box handlers keep those controls and profile
 * keys in step, including the rules that tie pitch and filter limits to the channel count. Preview
 * and save both go through DoVocoding, which starts a worker thread on Run. Profile flags
 * (bVocodeStop, bCarrierPlay, bModulatorPlay, bModulatorRecord) record which operation is active
 * and decide which controls are disabled. Profile events raised during work are passed to the UI
 * thread with Invoke. RecoverFoldersFiles runs before previews, playback and combo refreshes, and
 * makes sure the working folders and bundled sample files exist.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using QuaviNor;
using QuaviNor.GUI;
using QuaviNor.DSP;
using QuaviNor.ZenriNex;
using System.Reflection;

namespace QuaviNor
{
    public partial class FormVocoder : Form, YRunnable
    {
        /// <summary>
        /// Shared settings store: every option is read and written through string keys, and it also
        /// raises the message, done and update events this form subscribes to.
        /// </summary>
        private YProfile profile;
        /// <summary>
        /// Created anew each time recording starts; the next click on the record button calls Stop
        /// on it.
        /// </summary>
        private YRecord recorder;
        /// <summary>
        /// Written by buttonRecord_Click on the UI thread and by Run on the worker thread, where it
        /// holds the modulator stream's format.
        /// </summary>
        private AudioFormat audioFormat;
        /// <summary>
        /// Form-side mirrors of the active operations; AmIBusy checks these together with the
        /// profile flags before the form may close.
        /// </summary>
        private bool RECORD = false;
        private bool PLAYCARRIER = false;
        private bool PLAYMODULATOR = false;
        /// <summary>
        /// A fresh player is built on every play click and stopped through the same field on the
        /// next click.
        /// </summary>
        private YPlay playCarrier;
        private YPlay playModulator;
        /// <summary>
        /// Both streams are opened and closed inside Run, so they only hold live handles while a
        /// vocoding thread is running.
        /// </summary>
        private AudioInputStream aisModulator;
        private AudioInputStream aisCarrier;
        /// <summary>
        /// Output line for audible preview, opened in Run only when bLineOut is set and handed to
        /// Vocode.Cooker as it stands.
        /// </summary>
        private OutputDataLine line;

        //Volume, Channels, Filter sliders
        YSlider ySliderVolume;
        /// <summary>
        /// The four advanced sliders live in groupBoxadvanced; their ranges are narrowed later to
        /// follow the channel count.
        /// </summary>
        YSlider ySliderChannel;
        YSlider ySliderFilterHigh;
        YSlider ySliderFilterLow;
        YSlider ySliderPitch;

        /// <summary>
        /// bitmapFilter is the track image for the channel, filter and pitch sliders, bitmapChannel
        /// is used only by the volume slider, and bitmapThumb is shared by all five.
        /// </summary>
        Bitmap bitmapFilter;
        Bitmap bitmapChannel;
        Bitmap bitmapThumb;

        /// <summary>
        /// The order matters: the sliders must exist before the profile values are pushed into
        /// them, and RecoverFoldersFiles must create the folder named by sSoundLoops before
        /// FillCarrierCombo lists the .wav files in it.
        /// </summary>
        public FormVocoder(YProfile profile)
        {
            InitializeComponent();

            // Replaces the designer caption with the assembly's product name.
            this.Text = String.Format("{0}", Application.ProductName);

            //load sliders
            //volume
            bitmapChannel = new Bitmap(this.GetType(), "image.channelVolume.png");
            // Bitmap(Type, string) loads an embedded manifest resource named relative to the form
            // type's namespace, so these images must be compiled into the assembly.
            bitmapThumb = new Bitmap(this.GetType(), "image.thumb3.png");
	        // Volume range is 0..1000. It sits beside the "Volume" label inside the basic group,
	        // while the other sliders go into the advanced group.
	        ySliderVolume = new YSlider(bitmapChannel, bitmapThumb);
            ySliderVolume.Location = new Point(70, 162);
	        ySliderVolume.Name = "ySliderVolume";
	        ySliderVolume.PlusMinus = false;
	        ySliderVolume.Position = 0 ;
	        ySliderVolume.Maximum = 1000 ;
	        ySliderVolume.Minimum = 0 ;
	        ySliderVolume.Position = 0 ;
	        ySliderVolume.Visible = true;
            groupBoxBasic.Controls.Add(ySliderVolume);
	        ySliderVolume.PositionChanged += new EventHandler(ySliderVolume_PositionChanged);

            bitmapFilter = new Bitmap(this.GetType(), "image.channelFilter.png");

            //channel count
            ySliderChannel = new YSlider(bitmapFilter, bitmapThumb);
            ySliderChannel.Location = new Point(145, 66);
            ySliderChannel.Name = "ySliderChannel";
            ySliderChannel.PlusMinus = false;
            ySliderChannel.Position = 0;
            ySliderChannel.Maximum = 1000 ;
			ySliderChannel.Minimum = 4 ;
            ySliderChannel.Position = 0 ;
            ySliderChannel.Visible = true;
            groupBoxadvanced.Controls.Add(ySliderChannel);
            ySliderChannel.PositionChanged += new EventHandler(ySliderChannel_PositionChanged);

            //Filter high
            ySliderFilterHigh = new YSlider(bitmapFilter, bitmapThumb);
            ySliderFilterHigh.Location = new Point(145, 122);
            ySliderFilterHigh.Name = "ySliderFilterHigh";
            ySliderFilterHigh.PlusMinus = false;
            ySliderFilterHigh.Position = 0;
            ySliderFilterHigh.Maximum = 1000;
			ySliderFilterHigh.Minimum = 0 ;
			ySliderFilterHigh.Position = 0 ;
            ySliderFilterHigh.Visible = true;
            groupBoxadvanced.Controls.Add(ySliderFilterHigh);
            ySliderFilterHigh.PositionChanged += new EventHandler(ySliderFilterHigh_PositionChanged);

            //Filter Low
            ySliderFilterLow = new YSlider(bitmapFilter, bitmapThumb);
            ySliderFilterLow.Location = new Point(145, 179);
            ySliderFilterLow.Name = "ySliderFilterLow";
            ySliderFilterLow.PlusMinus = false;
            ySliderFilterLow.Position = 0;
            ySliderFilterLow.Maximum = 1000;
            ySliderFilterLow.Minimum = 0;
            ySliderFilterLow.Position = 0 ;
            ySliderFilterLow.Visible = true;
            groupBoxadvanced.Controls.Add(ySliderFilterLow);
            ySliderFilterLow.PositionChanged += new EventHandler(ySliderFilterLow_PositionChanged);

            //pitch
            ySliderPitch = new YSlider(bitmapFilter, bitmapThumb);
            ySliderPitch.Location = new Point(145, 234);
            ySliderPitch.Name = "ySliderPitch";
            ySliderPitch.PlusMinus = false;
            ySliderPitch.Position = 0;
            ySliderPitch.Maximum = 256;
            ySliderPitch.Minimum = -256;
            ySliderPitch.Position = 0 ;
            ySliderPitch.Visible = true;
            groupBoxadvanced.Controls.Add(ySliderPitch);
            ySliderPitch.PositionChanged += new EventHandler(ySliderPitch_PositionChanged);

            //profile initialization
	        this.profile = profile;
            // These events may be raised away from the UI thread, which is why their handlers
            // marshal through Invoke.
            profile.Notify_MsgEvent += new EventHandler(profile_Notify_MsgEvent);
            profile.Notify_DoneEvent += new EventHandler(profile_Notify_DoneEvent);
            profile.Notify_UpdateEvent += new EventHandler(profile_Notify_UpdateEvent);
            // With no stored file the default " " passes through Path.GetFileName unchanged, so
            // the box shows a single space.
            textBoxCarrier.Text = Path.GetFileName(profile.GetString("sCarrierFile"," "));
            // Load mode is the default. Setting Checked to a new value raises CheckedChanged, so
            // radioButtonLoadSound_CheckedChanged may run here and rewrite the same key.
            radioButtonLoadSound.Checked = profile.GetBool("bCheckBoxImportLoad", true);
            radioButtonUseLoops.Checked = ! radioButtonLoadSound.Checked;
            // Loops mode shows only the combo; load mode shows the file text box with its load and
            // import buttons.
            comboBoxCarrier.Visible = ! profile.GetBool("bCheckBoxImportLoad");
            textBoxCarrier.Visible = buttonSoundFile.Visible = buttonImportMP3WMA.Visible = profile.GetBool("bCheckBoxImportLoad");
            // The combo has no items yet at this point, so this call returns at its null-selection
            // check; the effective sync happens after FillCarrierCombo.
            ComboAndTextSync();

            buttonVocode.Text = "preview vocoding";
	        // bVocodeStop true means no vocoding is running; AmIBusy, buttonVocode_Click and
	        // DisableButtonsWhileVocoding all read it.
	        profile.WriteBool("bVocodeStop", true);

	        // Only "4096", "2048" or "1024" match a list item; a match raises
	        // SelectedIndexChanged, which writes iWindowLength and its half as iWindowOverlap.
	        comboBoxWindowLength.SelectedItem = profile.GetInt("iWindowLength", 1024 ).ToString();

            //channels
            ySliderChannel.Maximum = 256;
            // Clamps the slider to its 256 maximum, while the text box on the next line shows the
            // stored count unclamped.
            ySliderChannel.Position = (profile.GetInt("iChannelCount", 256) > ySliderChannel.Maximum) ? ySliderChannel.Maximum : profile.GetInt("iChannelCount", 256);
            textBoxChannelCount.Text = profile.GetInt("iChannelCount", 256).ToString();

            //volume
            ySliderVolume.Position = (profile.GetInt("iVolume", 100) > ySliderVolume.Maximum) ? ySliderVolume.Maximum : profile.GetInt("iVolume", 100);

	        //high and low limits
            ySliderFilterHigh.Maximum = profile.GetInt("iChannelCount");
            ySliderFilterLow.Maximum = profile.GetInt("iChannelCount");
	        profile.WriteInt("iHighLimit", profile.GetInt("iChannelCount") );
            profile.WriteInt("iLowLimit", 0);
            ySliderFilterHigh.Position = (profile.GetInt("iHighLimit") > ySliderFilterHigh.Maximum) ? ySliderFilterHigh.Maximum : profile.GetInt("iHighLimit");
            ySliderFilterLow.Position = (profile.GetInt("iLowLimit") > ySliderFilterLow.Maximum) ? ySliderFilterLow.Maximum : profile.GetInt("iLowLimit");

	        textBoxHighLimit.Text = profile.GetInt("iHighLimit", profile.GetInt("iChannelCount") ).ToString();
	        textBoxLowLimit.Text = profile.GetInt("iLowLimit").ToString();

	        //pitch
            textBoxPitch.Text = profile.GetInt("iPitch", profile.GetInt("iPitch", 0)).ToString();
            ySliderPitch.Position = profile.GetInt("iPitch");

            buttonRecord.Text = "record new voice";
            // Record mode shows the record button, load mode shows the modulator text box and its
            // load button; the two radio buttons stay mutually exclusive.
            radioButtonRecordVoice.Checked = profile.GetBool("bVoiceCapture", false);
            radioButtonLoadVoice.Checked = !radioButtonRecordVoice.Checked;
	        buttonRecord.Visible = profile.GetBool("bVoiceCapture");
	        textBoxModulator.Visible = !profile.GetBool("bVoiceCapture");
	        buttonVoiceFile.Visible = !profile.GetBool("bVoiceCapture");

	        buttonPlayLoadVoice.Text = "play";

            //files and folders
	        RecoverFoldersFiles();

            FillCarrierCombo();
	        // In load mode the carrier is reset to the bundled sample sound on each start. In
	        // loops mode it is taken from the combo selection that FillCarrierCombo just made.
	        if( profile.GetBool("bCheckBoxImportLoad") )
	        {
		        string s = profile.GetString("sSampleSoundFile");
		        profile.WriteString("sCarrierFile", s);
		        textBoxCarrier.Text = Path.GetFileName(profile.GetString("sCarrierFile") );
	        } else {
                ComboAndTextSync();
	        }

	        //advanced options
	        checkBoxShowAdvanced.Checked = profile.GetBool("bCheckBoxShowAdvanced", false);
 	        checkBoxHighChannelReset.Checked = profile.GetBool("bCheckBoxHighChannelReset", true);

            FitFormSize();
        }
        /// <summary>
        /// The text box always shows the value read back from the profile, not the raw slider
        /// position.
        /// </summary>
        private void ySliderPitch_PositionChanged(object sender, EventArgs e)
        {
            profile.WriteInt("iPitch", ySliderPitch.Position);
            textBoxPitch.Text = profile.GetInt("iPitch").ToString();
        }

        /// <summary>
        /// Keeps high at or above low by pushing high up. Example: high 10, low dragged to 15, so
        /// high becomes 15 and both limits are saved.
        /// </summary>
        private void ySliderFilterLow_PositionChanged(object sender, EventArgs e)
        {
            profile.WriteInt("iLowLimit", ySliderFilterLow.Position);
	        if( ySliderFilterHigh.Position < ySliderFilterLow.Position )
	        {
		        ySliderFilterHigh.Position = ySliderFilterLow.Position;
		        profile.WriteInt("iHighLimit", ySliderFilterHigh.Position);
	        }
	        textBoxHighLimit.Text = profile.GetInt("iHighLimit").ToString();
	        textBoxLowLimit.Text = profile.GetInt("iLowLimit").ToString();
        }

        /// <summary>
        /// SyncPitchAndFilter runs before iChannelCount is written; it takes the new count as an
        /// argument and compares it with the stored pitch and high limit.
        /// </summary>
        private void ySliderChannel_PositionChanged(object sender, EventArgs e)
        {
            SyncPitchAndFilter(ySliderChannel.Position);
            profile.WriteInt("iChannelCount", ySliderChannel.Position);
	        textBoxChannelCount.Text = profile.GetInt("iChannelCount").ToString();
        }

        /// <summary>
        /// Mirror of the low-slider rule: dragging high below low drags low down to match. Example:
        /// low 40, high moved to 30, so both become 30.
        /// </summary>
        private void ySliderFilterHigh_PositionChanged(object sender, EventArgs e)
        {
            profile.WriteInt("iHighLimit", ySliderFilterHigh.Position);
	        if( ySliderFilterHigh.Position < ySliderFilterLow.Position )
	        {
		        ySliderFilterLow.Position = ySliderFilterHigh.Position;
		        profile.WriteInt("iLowLimit", ySliderFilterLow.Position);
	        }
	        textBoxHighLimit.Text = profile.GetInt("iHighLimit").ToString();
	        textBoxLowLimit.Text = profile.GetInt("iLowLimit").ToString();
        }


        /// <summary>
        /// Volume has no text box; only the profile key is updated.
        /// </summary>
        private void ySliderVolume_PositionChanged(object sender, EventArgs e)
        {
            profile.WriteInt("iVolume", ySliderVolume.Position);
        }

        /// <summary>
        /// The base folder is sMyDoc, defaulting to the product-named folder under the user's
        /// documents. If the stored folder is gone, the key is reset to that default, which is
        /// created when missing.
        /// </summary>
        private void RecoverFoldersFiles()
        {
            string s1 = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string s2 = Path.Combine(s1, Application.ProductName);

            string sMyDocuments = profile.GetString("sMyDoc", s2);
            DirectoryInfo di = new DirectoryInfo(sMyDocuments);
            if (!di.Exists)
            {
                profile.WriteString("sMyDoc", s2);
                sMyDocuments = s2;
                di = new DirectoryInfo(s2);
                if (!di.Exists)
                {
                    di.Create();
                    di.Refresh();
                }
            }

            //sound loops folder
            string sLoops = profile.GetString("sSoundLoops", Path.Combine(sMyDocuments, "SoundLoops"));
            DirectoryInfo diLoop = new DirectoryInfo(sLoops);
            if (!diLoop.Exists)
            {
                diLoop.Create();
                diLoop.Refresh();
            }

            //sound files folder
            string sSound = profile.GetString("sSoundFiles", Path.Combine(sMyDocuments, "SoundFiles"));
            DirectoryInfo diSound = new DirectoryInfo(sSound);
            if (!diSound.Exists)
            {
                diSound.Create();
                diSound.Refresh();
            }

            //shipped loop files
            RestoreSoundLoopsFiles();

	        //voice files folder
	        string sVoice = profile.GetString("sVoiceFiles", Path.Combine(sMyDocuments, "VoiceFiles"));
	        DirectoryInfo diVoice = new DirectoryInfo(sVoice);
	        if( !diVoice.Exists  )
	        {
		        diVoice.Create();
		        diVoice.Refresh();
	        }

	        //set modulator file
	        string n = Path.Combine( profile.GetString("sVoiceFiles"), "Sample_VoiceFile.wma");
            if (!File.Exists(n))
            {
                string sSource = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                sSource = Path.Combine(sSource, "VoiceFiles");
                File.Copy( Path.Combine(sSource, "VoiceFile.dat"), n);
		        profile.WriteString("sModulatorFile", n);
	        }
	        profile.WriteString("sSampleVoiceFile", n);
	        profile.GetString("sModulatorFile", n);
	        // A modulator path that no longer exists, for example a deleted recording, falls back
	        // to the sample voice.
	        if( !File.Exists( profile.GetString("sModulatorFile")) )
	        {
		        profile.WriteString("sModulatorFile", profile.GetString("sSampleVoiceFile") );
	        }
	        textBoxModulator.Text = Path.GetFileName(profile.GetString("sModulatorFile") );
        }

        /// <summary>
        /// Loops are restored first, then sound files; each step skips targets that already exist.
        /// </summary>
        private void RestoreSoundLoopsFiles()
        {
            RestoreSoundLoops();
            RestoreSoundFiles();
        }

        /// <summary>
        /// Each .dat file shipped in SoundLoops beside the executable becomes a .wav of the same
        /// base name in the user's loops folder. Example: "Beat.dat" becomes "Beat.wav". Missing
        /// targets are copied to tmp.wma, converted by FormImport.Import, and the result named by
        /// sImportedFile is moved into place.
        /// </summary>
        private void RestoreSoundLoops()
        {
            string sSource = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            sSource = Path.Combine(sSource, "SoundLoops");
            string[] files = Directory.GetFiles(sSource,"*.dat");
            foreach (string s in files)
            {
                string f = Path.GetFileNameWithoutExtension(s) + ".wav";
                string tmp;
                string loopFullPath = Path.Combine(profile.GetString("sSoundLoops"), f);
                if (!File.Exists(loopFullPath))
                {
                    tmp = Path.Combine(profile.GetString("sSoundLoops"), "tmp.wma");
                    // File.Copy without overwrite throws when the destination exists, so a
                    // leftover temp file is removed first.
                    if (File.Exists(tmp))
                        File.Delete(tmp);
                    File.Copy(s, tmp);
                    // FormImport takes its input through the profile and reports its output path
                    // back through sImportedFile.
                    profile.WriteString("sImportFile", tmp);
                    FormImport formImport = new FormImport(profile);
                    formImport.Import();
                    File.Move( profile.GetString("sImportedFile"), loopFullPath);
                    File.Delete(tmp);
                }
            }
        }

        /// <summary>
        /// Same import path as RestoreSoundLoops, but targets get a "Sample_" prefix and go into
        /// the sound files folder.
        /// </summary>
        private void RestoreSoundFiles()
        {
            string sSoundStart = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            sSoundStart = Path.Combine(sSoundStart, "SoundFiles");
            string[] files = Directory.GetFiles(sSoundStart,"*.dat");
            foreach (string s in files)
            {
                string f = "Sample_" + Path.GetFileNameWithoutExtension(s) + ".wav";
                string tmp;
                string loopFullPath = Path.Combine(profile.GetString("sSoundFiles"), f);
                // Written on every iteration, so sSampleSoundFile ends up as the last .dat entry
                // returned by Directory.GetFiles. sCarrierFile is only set when a file is actually
                // imported.
                profile.WriteString("sSampleSoundFile", loopFullPath);

                if (!File.Exists(loopFullPath))
                {
                    tmp = Path.Combine(profile.GetString("sSoundFiles"), "tmp.wma");
                    if (File.Exists(tmp))
                        File.Delete(tmp);
                    File.Copy(s, tmp);
                    profile.WriteString("sImportFile", tmp);
                    FormImport formImport = new FormImport(profile);
                    formImport.Import();
                    File.Move(profile.GetString("sImportedFile"), loopFullPath);
                    profile.WriteString("sCarrierFile", loopFullPath);
                    File.Delete(tmp);
                }
            }
        }

        private void profile_Notify_MsgEvent(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Progress updates are dropped while either preview player is active, so the save progress
        /// bar only reacts to other work such as vocoding.
        /// </summary>
        private void profile_Notify_UpdateEvent(object sender, EventArgs e)
        {
	        if( profile.GetBool("bCarrierPlay") )
	        {
		        return;
	        }
	        if( profile.GetBool("bModulatorPlay") )
	        {
		        return;
	        }
            EventCallback d = new EventCallback(OnUI_Event);
            object[] par = new object[2];
            par[0] = sender;
            par[1] = e;
            // Invoke runs OnUI_Event on the UI thread and blocks the raising thread until it
            // returns.
            this.Invoke(d, par);
        }
        private void OnUI_Event(object sender, EventArgs e)
        {
            // Reads a progress value from the event args. A value of 100 hides the bar; any other
            // value shows it, so 40 leaves a visible bar at 40.
            YEventProgressArgs progressArgs = e as YEventProgressArgs;
            progressBarSave.Value = progressArgs.progress;
            if (progressArgs.progress == 100)
            {
                progressBarSave.Visible = false;
            }
            else
            {
                progressBarSave.Visible = true;
            }
        }


        private void profile_Notify_DoneEvent(object sender, EventArgs e)
        {
            EventCallback d = new EventCallback(OnUI_Done);
            object[] par = new object[2];
            par[0] = sender;
            par[1] = e;
            // Marshals the done notification to the UI thread the same way as the update event.
            this.Invoke(d, par);
        }
        private void OnUI_Done(object sender, EventArgs e)
        {
	        // Carrier playback is checked first and returns, so at most one player's UI is reset
	        // per event. With neither flag set, nothing happens here; vocoding completion goes
	        // through OnVocoder_Done instead.
	        if( profile.GetBool("bCarrierPlay",false ) )
	        {
		        PLAYCARRIER = false;
		        profile.WriteBool("bCarrierPlay", false );
		        buttonCarrier.Text = "play";
		        DisableEnableControlsWhileCarrierPlaying();
		        return;
	        }
	        if( profile.GetBool("bModulatorPlay",false ) )
	        {
		        PLAYMODULATOR = false;
		        profile.WriteBool("bModulatorPlay", false );
		        buttonPlayLoadVoice.Text = "play";
		        DisableEnableControlsWhileModulatorLoadPlaying();
	        }
        }

        /// <summary>
        /// Busy means vocoding (bVocodeStop false), recording, or either player running;
        /// FormVocoder_FormClosing uses this to block closing.
        /// </summary>
        private bool AmIBusy()
        {
	        if( ! profile.GetBool("bVocodeStop", false ))
	        {
		        return true;
	        }
	        if( RECORD )
	        {
		        return true;
	        }
	        if( profile.GetBool("bModulatorPlay") )
	        {
		        return true;
	        }
	        if( PLAYCARRIER )
	        {
		        return true;
	        }
	        if( PLAYMODULATOR )
	        {
		        return true;
	        }
	        return false;
        }

        private void buttonRecord_Click(object sender, EventArgs e)
        {
	        // Second click: stops the recorder, restores the label and clears the record flag.
	        if( RECORD )
	        {
		        RECORD = false;
		        recorder.Stop();
		        buttonRecord.Text = "record new voice";
		        profile.WriteBool("bModulatorRecord",false);

	        } else {

		        {
			        // The modulator key is pointed at the new recording so a later preview uses
			        // it. Each recording writes to the same voice.wav path.
			        audioFormat = new AudioFormat(16, 1, 44100, false );
			        string sFile = Path.Combine(profile.GetString("sVoiceFiles"), "voice.wav" );
			        recorder = new YRecord(profile, audioFormat, sFile );
			        RECORD = true;
			        recorder.Start();
			        buttonRecord.Text = "stop";
			        profile.WriteString("sModulatorFile", sFile );
			        profile.WriteBool("bModulatorRecord",true);
		        }
	        }

	        // Runs after both branches, so the controls always follow the bModulatorRecord value
	        // just written.
	        DisableEnableControlsWhileRecording();
        }

        private void DisableEnableControlsWhileRecording()
        {
	        {
		        // While recording, tmp is false. buttonRecord is not in the list, so it stays
		        // usable as the stop button.
		        bool tmp = ! profile.GetBool("bModulatorRecord");
		        groupBoxSoundRadioButtons.Enabled = tmp;
		        comboBoxCarrier.Enabled = tmp;
		        textBoxCarrier.Enabled = tmp;
		        textBoxModulator.Enabled = tmp;
		        groupBoxVoiceRadioButtons.Enabled = tmp;
		        buttonVocode.Enabled = tmp;
		        buttonVocodeStop.Enabled = tmp;
		        ySliderVolume.Enabled = tmp;
		        buttonPlayLoadVoice.Enabled = tmp;

		        buttonVoiceFile.Enabled = tmp;
		        buttonCarrier.Enabled = tmp;

		        buttonSoundFile.Enabled = tmp;
		        buttonImportMP3WMA.Enabled = tmp;
		        buttonSave.Enabled = tmp;
	        }
        }

        private void textBoxCarrier_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped file is used, and its extension is not checked.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                string sFile = files[0];
                profile.WriteString("sCarrierFile", sFile);
                textBoxCarrier.Text = Path.GetFileName(profile.GetString("sCarrierFile", " "));
            }
        }

        private void textBoxCarrier_DragOver(object sender, DragEventArgs e)
        {
            // Only file drops get an effect; other data keeps the default None, so the control
            // rejects the drop.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                            e.Effect = DragDropEffects.All;
        }

        private void buttonCarrierPlay_Click(object sender, EventArgs e)
        {
	        // Runs first so the sample files exist before a stored path is played.
	        RecoverFoldersFiles();
	        if( PLAYCARRIER )
	        {
		        PLAYCARRIER = false;
		        playCarrier.Stop();
		        buttonCarrier.Text = "play";
		        profile.WriteBool("bCarrierPlay", false );
	        } else {
		        string s = profile.GetString("sCarrierFile", "Carrier.wav" );
		        // The flag is set before the player starts, so update events during playback are
		        // ignored and the done event resets the carrier controls in OnUI_Done.
		        profile.WriteBool("bCarrierPlay", true );
		        playCarrier = new YPlay(profile, s );
		        PLAYCARRIER = true;
		        playCarrier.Start();
		        buttonCarrier.Text = "stop";
	        }

	        DisableEnableControlsWhileCarrierPlaying();
        }
        private void DisableEnableControlsWhileCarrierPlaying()
        {
	        {
		        // buttonCarrier is not disabled, so it remains the stop button while the rest of
		        // the form is locked.
		        bool tmp = ! profile.GetBool("bCarrierPlay");
		        labelVoiceSource.Enabled = tmp;
		        groupBoxSoundRadioButtons.Enabled = tmp;
		        comboBoxCarrier.Enabled = tmp;
		        textBoxCarrier.Enabled = tmp;
		        textBoxModulator.Enabled = tmp;
		        groupBoxVoiceRadioButtons.Enabled = tmp;
		        buttonVocode.Enabled = tmp;
		        buttonVocodeStop.Enabled = tmp;
		        ySliderVolume.Enabled = tmp;
		        buttonRecord.Enabled = tmp;
		        buttonVoiceFile.Enabled = tmp;
		        buttonPlayLoadVoice.Enabled = tmp;
		        buttonSoundFile.Enabled = tmp;
		        buttonImportMP3WMA.Enabled = tmp;
		        buttonSave.Enabled = tmp;
	        }
        }

        private void textBoxModulator_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                string sFile = files[0];
                // Unlike the carrier drop, the text box takes its name straight from the dropped
                // path.
                profile.WriteString("sModulatorFile", sFile);
                textBoxModulator.Text = Path.GetFileName(sFile);
            }
        }

        private void textBoxModulator_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.All;
        }

        /// <summary>
        /// Worker-thread body started by DoVocoding. Open returns 0 on success; the modulator is
        /// opened only after the carrier opens, and vocoding starts only when both succeed.
        /// bufferSize is a twentieth of twice the sample rate: at 44100 Hz that is 88200 / 20 =
        /// 4410.
        /// </summary>
        public void Run()
        {
	        // Read once so the cleanup below uses the same mode as the setup, even if the profile
	        // changes during the run.
	        bool bLineOut = profile.GetBool("bLineOut");
            aisCarrier = new AudioInputStream();
            int res = aisCarrier.Open(profile.GetString("sCarrierFile", "Carrier.wav") );
            if( res == 0 )
            {
                    aisModulator = new AudioInputStream();
                res = aisModulator.Open(profile.GetString("sModulatorFile", "Modulator.wav") );
                if( res == 0 )
                {
                    audioFormat = aisModulator.getFormat();
                    int bufferSize = (audioFormat.getSampleRate() * 2) / 20;

                    if( bLineOut )
                    {
                        line = new OutputDataLine();
                        // The preview line uses the same argument pattern as recording, with the
                        // modulator's sample rate.
                        AudioFormat af = new AudioFormat(16, 1, audioFormat.getSampleRate(), false);
                        line.open(af, bufferSize);
                        line.start();
                    }

                    Vocode vocode = new Vocode(profile);
                    // Does the processing, using the profile settings and the buffer size computed
                    // above.
                    vocode.Cooker(aisCarrier, aisModulator, line, bufferSize);
                }
            }
	        // This close runs whether or not the files opened, so the line and the voice stream are
	        // closed only once they exist.
	        if( bLineOut && line != null )
	        {
		        line.stop();
		        line.close();
	        }
	        aisCarrier.close();
	        if( aisModulator != null )
		        aisModulator.close();

            // Invoke on a disposed form would throw, so completion is only reported while the form
            // exists; the call runs OnVocoder_Done on the UI thread and waits for it.
            if (!this.IsDisposed)
            {
                EventCallback d = new EventCallback(OnVocoder_Done);
                object[] par = new object[2];
                par[0] = this;
                par[1] = System.EventArgs.Empty;
                this.Invoke(d, par); /* invoking itself */
            }

        }
        /// <summary>
        /// bVocodeStop must be true before EnableButtonsWhileVocodingDone runs, since that method
        /// enables controls from this flag.
        /// </summary>
        private void OnVocoder_Done(object sender, EventArgs e)
        {
	        profile.WriteBool("bVocodeStop", true);
	        buttonVocode.Text = "preview vocoding";
	        EnableButtonsWhileVocodingDone();
        }

        private void DisableButtonsWhileVocoding()
        {
	        {
		        // The same method serves both directions: with bVocodeStop false it disables, with
		        // true it enables. buttonVocodeStop and the volume slider are not in the list, so
		        // they stay usable during a run.
		        bool tmp = profile.GetBool("bVocodeStop");
		        groupBoxSoundRadioButtons.Enabled = tmp;
		        groupBoxVoiceRadioButtons.Enabled = tmp;
		        comboBoxCarrier.Enabled = tmp;
		        textBoxCarrier.Enabled = tmp;
		        textBoxModulator.Enabled = tmp;
		        comboBoxWindowLength.Enabled = tmp;
		        buttonRecord.Enabled = tmp;
		        buttonVoiceFile.Enabled = tmp;
		        buttonPlayLoadVoice.Enabled = tmp;
		        buttonCarrier.Enabled = tmp;
		        buttonSoundFile.Enabled = tmp;
		        buttonImportMP3WMA.Enabled = tmp;
		        buttonSave.Enabled = tmp;
	        }
        }

        private void EnableButtonsWhileVocodingDone()
        {
	      DisableButtonsWhileVocoding();
        }
        private void buttonVocode_Click(object sender, EventArgs e)
        {
	        // Ignores clicks while a vocoding run is active or a stopped one is still finishing, so
	        // only one worker thread runs at a time.
	        if( ! profile.GetBool("bVocodeStop", false ) || (vocoderThread != null && vocoderThread.IsAlive) ) return;
	        // Clearing the play flags keeps update events from being dropped and done events from
	        // being routed to a player branch during vocoding.
	        profile.WriteBool("bCarrierPlay", false );
	        profile.WriteBool("bModulatorPlay", false );
	        buttonVocode.Text = "preview vocoding...";
	        // Preview mode: audio goes to the output line and no file is written.
	        profile.WriteBool("bLineOut", true );
	        profile.WriteBool("bFileSave", false );
	        DoVocoding();
        }

        /// <summary>
        /// Shared by preview and save. Missing modulator or carrier files fall back to the samples.
        /// bVocodeStop is cleared before the buttons are disabled because
        /// DisableButtonsWhileVocoding reads it.
        /// </summary>
        private void DoVocoding()
        {
	        RecoverFoldersFiles();
	        if( !File.Exists( profile.GetString("sModulatorFile")) )
	        {
		        profile.WriteString("sModulatorFile", profile.GetString("sSampleVoiceFile") );
	        }
	        textBoxModulator.Text = Path.GetFileName(profile.GetString("sModulatorFile") );
	        if( !File.Exists( profile.GetString("sCarrierFile")) )
	        {
		        profile.WriteString("sCarrierFile", profile.GetString("sSampleSoundFile") );
	        }
	        textBoxCarrier.Text = Path.GetFileName(profile.GetString("sCarrierFile") );
	        profile.WriteBool("bVocodeStop", false );
	        DisableButtonsWhileVocoding();
	        vocoderThread = new Thread( new ThreadStart(Run) );
	        vocoderThread.Start();
        }

        private void buttonVocodeStop_Click(object sender, EventArgs e)
        {
	        // Only raises the stop flag; the UI is restored later, when Run finishes and calls
	        // OnVocoder_Done.
	        profile.WriteBool("bVocodeStop", true );
        }

        private Thread vocoderThread;
        private void FormVocoder_FormClosing(object sender, FormClosingEventArgs e)
        {
	        // Closing is cancelled with a message while any operation is active, including one
	        // started from the Exit menu item.
	        if( AmIBusy() )
	        {
		        e.Cancel = true;
		        MessageBox.Show( "Vocoder is busy. Please stop it first", Text );
		        return;
	        }

	        if( vocoderThread != null )
		        vocoderThread.Abort();
        }

        /// <summary>
        /// The overlap is always half the window, so 2048 gives 1024 and 1024 gives 512.
        /// </summary>
        private void comboBoxWindowLength_SelectedIndexChanged(object sender, EventArgs e)
        {
	        profile.WriteInt("iWindowLength", int.Parse(comboBoxWindowLength.SelectedItem.ToString()) );
	        profile.WriteInt("iWindowOverlap", profile.GetInt("iWindowLength") / 2 );
        }

        private void trackBarChannel_Scroll(object sender, EventArgs e)
        {
        }

        private void buttonChannelInc_Click(object sender, EventArgs e)
        {
	        // As with the slider, pitch and filter limits are synced to the new count before it is
	        // stored. The default 64 passed to GetInt below has no effect, since the key was just
	        // written.
	        int iChannelCount = profile.GetInt("iChannelCount");
	        // The buttons keep the channel count within 4..256, and the slider stops at 4 too.
	        if( iChannelCount == 256 ) return;
	        iChannelCount += 1;
	        SyncPitchAndFilter(iChannelCount);
	        profile.WriteInt("iChannelCount", iChannelCount );
	        ySliderChannel.Position = profile.GetInt("iChannelCount", 64);
	        textBoxChannelCount.Text = profile.GetInt("iChannelCount", 64 ).ToString();
        }

        private void buttonChannelDec_Click(object sender, EventArgs e)
        {
	        int iChannelCount = profile.GetInt("iChannelCount");
	        // Lower stop of 4, matching the channel slider's minimum.
	        if( iChannelCount == 4 ) return;
	        iChannelCount -= 1;
	        SyncPitchAndFilter(iChannelCount);
	        profile.WriteInt("iChannelCount", iChannelCount );
	        ySliderChannel.Position = profile.GetInt("iChannelCount", 64);
	        textBoxChannelCount.Text = profile.GetInt("iChannelCount", 64 ).ToString();
        }

        /// <summary>
        /// Keeps pitch within plus or minus the channel count, and both filter limits within
        /// 0..count. Example: count 20, pitch -30, so pitch becomes -20 and the slider range
        /// becomes -20..20. Pitch 0 never takes the clamp branch, because the count is at least 4.
        /// </summary>
        private void SyncPitchAndFilter(int ChannelCount )
        {
            //pitch
	        if( ChannelCount < Math.Abs( profile.GetInt("iPitch") ) )
	        {
		        if( Math.Sign( profile.GetInt("iPitch") ) > 0 )
		        {
			        profile.WriteInt("iPitch", ChannelCount );
		        } else {
			        profile.WriteInt("iPitch", -ChannelCount );
		        }
		        ySliderPitch.Maximum = ChannelCount;
		        ySliderPitch.Minimum = -ChannelCount;
		        ySliderPitch.Position = profile.GetInt("iPitch");
		        textBoxPitch.Text = profile.GetInt("iPitch").ToString();
	        } else {
		        ySliderPitch.Maximum = ChannelCount;
		        ySliderPitch.Minimum = -ChannelCount;
	        }     
	
            //limits
	        if( ChannelCount < profile.GetInt("iHighLimit") )
	        {
		        profile.WriteInt("iHighLimit", ChannelCount);
		        ySliderFilterHigh.Maximum = ChannelCount;
		        ySliderFilterLow.Maximum = ChannelCount;
		        ySliderFilterHigh.Position = ChannelCount;
		        textBoxHighLimit.Text = ChannelCount.ToString();
		        if( ySliderFilterHigh.Position < ySliderFilterLow.Position )
		        {
			        ySliderFilterLow.Position = ySliderFilterHigh.Position;
			        profile.WriteInt("iLowLimit", ySliderFilterLow.Position);
		        }
		        textBoxHighLimit.Text = profile.GetInt("iHighLimit").ToString();
		        textBoxLowLimit.Text = profile.GetInt("iLowLimit").ToString();
	        } else {
		        // Count at or above the high limit: the maxima follow the count. With the reset
		        // box checked, high is also moved to the count; for example, going from 100 to 101
		        // channels with high at 100 gives high 101, and with the box unchecked high stays
		        // at 100.
		        ySliderFilterHigh.Maximum = ChannelCount;
		        ySliderFilterLow.Maximum = ChannelCount;
		        if( profile.GetBool("bCheckBoxHighChannelReset") )
		        {
			        profile.WriteInt("iHighLimit", ChannelCount);
			        ySliderFilterHigh.Position = profile.GetInt("iHighLimit");
			        textBoxHighLimit.Text = profile.GetInt("iHighLimit").ToString();
		        }
	        }
        }

        /// <summary>
        /// Stops at the pitch slider's current minimum, which SyncPitchAndFilter keeps at minus the
        /// channel count.
        /// </summary>
        private void buttonPitchDec_Click(object sender, EventArgs e)
        {
	        int iPitch = profile.GetInt("iPitch");
	        if( iPitch == ySliderPitch.Minimum ) return;
	        iPitch -= 1;
	        profile.WriteInt("iPitch", iPitch );
	        ySliderPitch.Position = profile.GetInt("iPitch");
	        textBoxPitch.Text = profile.GetInt("iPitch").ToString();
        }

        /// <summary>
        /// Stops at the current maximum, which is the channel count.
        /// </summary>
        private void buttonPitchInc_Click(object sender, EventArgs e)
        {
	        int iPitch = profile.GetInt("iPitch");
	        if( iPitch == ySliderPitch.Maximum ) return;
	        iPitch += 1;
	        profile.WriteInt("iPitch", iPitch );
	        ySliderPitch.Position = profile.GetInt("iPitch");
	        textBoxPitch.Text = profile.GetInt("iPitch").ToString();
        }

        /// <summary>
        /// Lowering high below low drags low down with it, as with the slider.
        /// </summary>
        private void buttonHighLimitDec_Click(object sender, EventArgs e)
        {
	        int iFilterHigh = profile.GetInt("iHighLimit");
	        if( iFilterHigh == ySliderFilterHigh.Minimum ) return;
	        iFilterHigh -= 1;
	        profile.WriteInt("iHighLimit", iFilterHigh );
            ySliderFilterHigh.Position = profile.GetInt("iHighLimit");
            textBoxHighLimit.Text = profile.GetInt("iHighLimit").ToString();
            if (ySliderFilterHigh.Position < ySliderFilterLow.Position)
            {
                ySliderFilterLow.Position = ySliderFilterHigh.Position;
                profile.WriteInt("iLowLimit", ySliderFilterLow.Position);
            }
            textBoxHighLimit.Text = profile.GetInt("iHighLimit").ToString();
            textBoxLowLimit.Text = profile.GetInt("iLowLimit").ToString();
        }

        /// <summary>
        /// Raising high can never put it below low, so no low adjustment is needed.
        /// </summary>
        private void buttonHighLimitInc_Click(object sender, EventArgs e)
        {
	        int iFilterHigh = profile.GetInt("iHighLimit");
	        if( iFilterHigh == ySliderFilterHigh.Maximum ) return;
	        iFilterHigh += 1;
	        profile.WriteInt("iHighLimit", iFilterHigh );
            ySliderFilterHigh.Position = profile.GetInt("iHighLimit");
            textBoxHighLimit.Text = profile.GetInt("iHighLimit").ToString();
        }

        private void buttonLowLimitDec_Click(object sender, EventArgs e)
        {
	        int iFilterLow = profile.GetInt("iLowLimit");
	        // Stops at the high slider's minimum, which the constructor sets to 0, the same as the
	        // low slider's. Lowering low never needs a high adjustment.
	        if( iFilterLow == ySliderFilterHigh.Minimum ) return;
	        iFilterLow -= 1;
	        profile.WriteInt("iLowLimit", iFilterLow );
            ySliderFilterLow.Position = profile.GetInt("iLowLimit");
            textBoxLowLimit.Text = profile.GetInt("iLowLimit").ToString();
        }

        /// <summary>
        /// Raising low above high pushes high up with it.
        /// </summary>
        private void buttonLowLimitInc_Click(object sender, EventArgs e)
        {
	        int iFilterLow = profile.GetInt("iLowLimit");
	        if( iFilterLow == ySliderFilterLow.Maximum ) return;
	        iFilterLow += 1;
	        profile.WriteInt("iLowLimit", iFilterLow );
            ySliderFilterLow.Position = profile.GetInt("iLowLimit");
            textBoxLowLimit.Text = profile.GetInt("iLowLimit").ToString();
            if (ySliderFilterHigh.Position < ySliderFilterLow.Position)
            {
                ySliderFilterHigh.Position = ySliderFilterLow.Position;
                profile.WriteInt("iHighLimit", ySliderFilterHigh.Position);
            }
            textBoxHighLimit.Text = profile.GetInt("iHighLimit").ToString();
            textBoxLowLimit.Text = profile.GetInt("iLowLimit").ToString();
        }

        private void comboBoxCarrier_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboAndTextSync();
        }

        /// <summary>
        /// Refreshes folders and sample files and rebuilds the list just before it opens, so .wav
        /// files added to the loops folder appear.
        /// </summary>
        private void comboBoxCarrier_DropDown(object sender, EventArgs e)
        {
            RecoverFoldersFiles();

            FillCarrierCombo();
        }
        /// <summary>
        /// Lists the file names only, without folders, of the .wav files in the loops folder;
        /// ComboAndTextSync later rebuilds the full path from sSoundLoops. Setting Sorted after
        /// AddRange sorts the items already added.
        /// </summary>
        private void FillCarrierCombo()
        {

            string sDir = profile.GetString("sSoundLoops", @"C:\");
            string[] dir = Directory.GetFiles(sDir, "*.wav");
            string[] combos = new string[dir.Length];
            for (int i = 0; i < dir.Length; i++)
            {
                combos[i] = System.IO.Path.GetFileName(dir[i]);
            }
            comboBoxCarrier.Items.Clear();
            comboBoxCarrier.Items.AddRange(combos);
            comboBoxCarrier.Sorted = true;
            // With no saved choice (the "_none_.wav" default), the first item is selected if there
            // is one; otherwise the saved name is selected, and only an exact match in the list
            // takes effect.
            if (profile.GetString("sSelectedCarrierFile", "_none_.wav").Equals("_none_.wav"))
            {
                if (comboBoxCarrier.Items.Count > 0)
                    comboBoxCarrier.SelectedIndex = 0;
            }
            else
            {
                comboBoxCarrier.SelectedItem = profile.GetString("sSelectedCarrierFile");
            }

        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
	        // Saving requires the global license flag; without it the user gets a message and
	        // nothing is written.
	        bool bLicense = profile.GetBoolGlobal("bLicense");
	        if( ! bLicense )
	        {
		        MessageBox.Show("Saving is disabled in trial mode!", Application.ProductName, MessageBoxButtons.OK);
		        return;
	        }
	        string sExt = ".wav";
	        string sMyDoc = profile.GetString("sMyDoc");
	        saveFileDialog1.InitialDirectory = profile.GetString("sLastFileSaveFolder", sMyDoc );
	        // Produces "Audio file (*.wav)|*.wav".
	        saveFileDialog1.Filter = String.Format("Audio file (*{0})|*{1}", sExt, sExt);
	        saveFileDialog1.RestoreDirectory = true;
	        saveFileDialog1.FileName = "VocodedFile";
	        if (DialogResult.OK == saveFileDialog1.ShowDialog())
	        {
		        string s = saveFileDialog1.FileName;
		        string sFolder = Path.GetDirectoryName(s);
		        profile.WriteString("sLastFileSaveFolder", sFolder);
		        // Only catches exceptions raised on the UI thread before the worker starts, such
		        // as from the file work in DoVocoding; failures inside Run are not caught here.
		        try
		        {
			        profile.WriteString("sSaveFileName", s);
			        profile.WriteBool("bLineOut", false);
			        // File mode: no output line, and Run is left to write to the name stored in
			        // sSaveFileName.
			        profile.WriteBool("bFileSave", true);
			        DoVocoding();
		        }
		        catch (Exception ex)
		        {
			        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK);
		        }
	        }
        }

        private void buttonSoundFile_Click(object sender, EventArgs e)
        {
            ClickSoundFileOpen();
        }

        private void buttonVoiceFile_Click(object sender, EventArgs e)
        {
            ClickVoiceFileOpen();
        }
        /// <summary>
        /// The chosen file is taken in the FileOk handler, which fires only when the user confirms,
        /// so the ShowDialog result is not needed.
        /// </summary>
        private void ClickSoundFileOpen()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = profile.GetString("sSoundFiles");
            ofd.Filter = "Sound files (*.wav)|*.wav|WAV files (*.wav)|*.wav";
            ofd.FilterIndex = 1;
            ofd.RestoreDirectory = true;
            ofd.FileOk += new System.ComponentModel.CancelEventHandler(openFileDialogSound_FileOk);
            ofd.ShowDialog();
        }
        
        private void openFileDialogSound_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Empty catch: a failure to store the path leaves the previous carrier in place
            // without any message.
            string s = ((OpenFileDialog)sender).FileName;
            try
            {
                profile.WriteString("sCarrierFile", s);
                textBoxCarrier.Text = Path.GetFileName(profile.GetString("sCarrierFile", " "));
            }
            catch
            {
            }
        }

        private void ClickVoiceFileOpen()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = profile.GetString("sVoiceFiles");
            ofd.Filter = "Voice files (*.wav,*.aif,*.wma,*.mp3)|*.wav;*.aif;*.wma;*.mp3|WAV files (*.wav)|*.wav|AIFF files (*.aif)|*.aif|WMA files (*.wma)|*.wma|MP3 files (*.mp3)|*.mp3";
            ofd.FilterIndex = 1;
            // Records the opened folder in sLastFileOpenFolder, although the dialog here always
            // starts in the voice files folder.
            ofd.RestoreDirectory = false;
            ofd.FileOk += new System.ComponentModel.CancelEventHandler(openFileDialogModulator_FileOk);
            ofd.ShowDialog();
        }
        private void openFileDialogModulator_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string s = ((OpenFileDialog)sender).FileName;
            string sFolder = Path.GetDirectoryName(s);
            profile.WriteString("sLastFileOpenFolder", sFolder);
            try
            {
                profile.WriteString("sModulatorFile", s);
                textBoxModulator.Text = Path.GetFileName(profile.GetString("sModulatorFile", " "));
            }
            catch
            {
            }
        }

        private void buttonImportMP3WMA_Click(object sender, EventArgs e)
        {
	        // Imports a compressed or other audio file as the carrier. FormImport takes its input
	        // through sImportFile and, if the user accepts, returns the converted path through
	        // sImportedFile.
	        OpenFileDialog ofd = new OpenFileDialog();
	        ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
	        ofd.Filter = "Sound files (*.wav,*.aif,*.wma,*.mp3)|*.wav;*.aif;*.wma;*.mp3|WAV files (*.wav)|*.wav|AIFF files (*.aif)|*.aif|WMA files (*.wma)|*.wma|MP3 files (*.mp3)|*.mp3";
	        ofd.FilterIndex = 1;
	        ofd.RestoreDirectory = false;
	        if( DialogResult.OK == ofd.ShowDialog() )
	        {
		        profile.WriteString("sImportFile", ofd.FileName);
		        FormImport formImport = new FormImport(profile);
		        if( DialogResult.OK == formImport.ShowDialog() )
		        {
			        string s = profile.GetString("sImportedFile");
			        profile.WriteString("sCarrierFile", s);
			        textBoxCarrier.Text = Path.GetFileName(profile.GetString("sCarrierFile" ));
		        }
		        // The import form is disposed whatever the dialog result.
		        formImport.Dispose();
	        }
        }

        private void FormVocoder_Load(object sender, EventArgs e)
        {
        }

        private void checkBoxShowAdvanced_CheckedChanged(object sender, EventArgs e)
        {
	        // The setting is stored before FitFormSize, which reads it back.
	        profile.WriteBool("bCheckBoxShowAdvanced", checkBoxShowAdvanced.Checked);
	        FitFormSize();
        }

        private void FitFormSize()
        {
	        // 659 is the full height; without the advanced group it is 659 - 279 - 18 = 362 with
	        // the designer group height. The width is left unchanged.
	        int iHeight = 659;
	        int iNoAdvHeight = iHeight - groupBoxadvanced.Height - 18;
	        if( profile.GetBool("bCheckBoxShowAdvanced") )
	        {
		        this.Size = new Size(this.Width, iHeight);
	        } else {
		        this.Size = new Size(this.Width, iNoAdvHeight);
	        }
        }

        private void buttonPlayLoadVoice_Click(object sender, EventArgs e)
        {
	        // Same toggle scheme as carrier playback, using bModulatorPlay and PLAYMODULATOR; the
	        // flag is set before the player starts so OnUI_Done resets the voice controls.
	        RecoverFoldersFiles();
	        if( PLAYMODULATOR )
	        {
		        PLAYMODULATOR = false;
		        playModulator.Stop();
		        buttonPlayLoadVoice.Text = "play";
                profile.WriteBool("bModulatorPlay", false );
	        } else {
		        string s = profile.GetString("sModulatorFile", "Modulator.wav" );
                profile.WriteBool("bModulatorPlay", true );
                playModulator = new YPlay(profile, s );
		        PLAYMODULATOR = true;
		        playModulator.Start();
		        buttonPlayLoadVoice.Text = "stop";
	        }

	        DisableEnableControlsWhileModulatorLoadPlaying();
        }
        private void DisableEnableControlsWhileModulatorLoadPlaying()
        {
	        {
		        // buttonPlayLoadVoice is not in the list, so it stays usable as the stop button.
		        bool tmp = ! profile.GetBool("bModulatorPlay");
		        labelSoundSource.Enabled = tmp;
		        groupBoxSoundRadioButtons.Enabled = tmp;
		        groupBoxVoiceRadioButtons.Enabled = tmp;
		        comboBoxCarrier.Enabled = tmp;
		        textBoxCarrier.Enabled = tmp;
		        textBoxModulator.Enabled = tmp;
		        ySliderVolume.Enabled = tmp;
		        buttonVocode.Enabled = tmp;
		        buttonVocodeStop.Enabled = tmp;
		        buttonRecord.Enabled = tmp;
		        buttonVoiceFile.Enabled = tmp;

		        buttonCarrier.Enabled = tmp;
		        buttonSoundFile.Enabled = tmp;
		        buttonImportMP3WMA.Enabled = tmp;
		        buttonSave.Enabled = tmp;
	        }
        }
        /// <summary>
        /// With nothing selected the carrier is left unchanged. Otherwise the carrier becomes the
        /// loops folder plus the selected name (for example "Beat.wav" becomes that file inside
        /// sSoundLoops), and the text box shows only the name.
        /// </summary>
        private void ComboAndTextSync()
        {
            if (comboBoxCarrier.SelectedItem == null)
                return;
            string s = Path.Combine(profile.GetString("sSoundLoops"), comboBoxCarrier.SelectedItem.ToString());
            profile.WriteString("sCarrierFile", s);
            profile.WriteString("sSelectedCarrierFile", comboBoxCarrier.SelectedItem.ToString());
            textBoxCarrier.Text = profile.GetString("sSelectedCarrierFile");
        }

        /// <summary>
        /// Restores defaults: volume 100, window 1024, 256 channels, limits 0..256, pitch 0, and
        /// the high-reset box checked. Each maximum is set before its position so the position
        /// stays in range.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
	        //extra controls
	        profile.WriteBool("bCheckBoxHighChannelReset", true);
	        checkBoxHighChannelReset.Checked = profile.GetBool("bCheckBoxHighChannelReset");
	        //volume
	        profile.WriteInt("iVolume", 100);
	        ySliderVolume.Position = (profile.GetInt("iVolume", 100) > ySliderVolume.Maximum ) ? ySliderVolume.Maximum : profile.GetInt("iVolume", 100);
	        //vocoder settings
	        comboBoxWindowLength.SelectedItem = "1024";
            ySliderChannel.Position = 256;
	        profile.WriteInt("iChannelCount", 256);
	        textBoxChannelCount.Text = "256";
	        ySliderFilterHigh.Maximum = 256;
	        ySliderFilterHigh.Position = 256;
	        profile.WriteInt("iHighLimit", 256);
	        textBoxHighLimit.Text = "256";
	        ySliderFilterLow.Maximum = 256;
	        ySliderFilterLow.Position = 0;
	        profile.WriteInt("iLowLimit", 0);
	        textBoxLowLimit.Text = "0";
	        ySliderPitch.Maximum = 256;
	        ySliderPitch.Minimum = -256;
	        ySliderPitch.Position = 0;
	        profile.WriteInt("iPitch", 0);
	        textBoxPitch.Text = "0";
        }

        private void checkBoxHighChannelReset_CheckedChanged(object sender, EventArgs e)
        {
	        profile.WriteBool("bCheckBoxHighChannelReset", checkBoxHighChannelReset.Checked);
        }

        private void buttonMenu_Click(object sender, EventArgs e)
        {
	        // MousePosition is in screen coordinates, so it is converted to form coordinates for
	        // Show(this, point).
	        contextMenu.Show(this, this.PointToClient(Control.MousePosition));
        }

        private void contextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
	        // Close goes through FormVocoder_FormClosing, so an active operation still blocks
	        // exit.
	        Close();
        }

        private void webSiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
	        // Process.Start runs on a separate thread, so the click handler returns without
	        // waiting for the shell.
	        Thread t = new Thread(new ThreadStart(WebSite));
	        t.Start();
        }
        private void WebSite()
        {
	        System.Diagnostics.Process.Start("http://www.quavinor.example");
        }

        private void licenseKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
	        ShowFormReg frm = new ShowFormReg();
	        // Passes the profile and the form's TopMost state to the registration dialog.
	        frm.ShowDialog(profile, this.TopMost);
        }

        private void buyNowToolStripMenuItem_Click(object sender, EventArgs e)
        {
	        // TopMost is cleared before the purchase link opens, so the form does not stay above
	        // the launched window.
	        this.TopMost = false;
	        Thread t = new Thread(new ThreadStart(Purchase));
	        t.Start();
        }
        private void Purchase()
        {
	        // The link comes from a global profile key, not from this form's settings.
	        string s = profile.GetStringGlobal("sPurchaseLink");
	        System.Diagnostics.Process.Start(s);
        }

        private void aboutTalviViaToolStripMenuItem_Click(object sender, EventArgs e)
        {
	        About();
        }
        private void About()
        {

	        string s;
	        s = "QuaviNor Vocoder for Windows\n\n";
	        // The about text includes the short form of the assembly's product version.
	        s += "\n\nVersion: " + YAPI.GetShortVersion(Application.ProductVersion);
            s += "\n\nQuaviNor Software Incorporated\nCopyright 2009\nAll Rights Reserved.";
            s += "\n\nwww.quavinor.example";
	        YFormAbout frm = new YFormAbout(s);
	        frm.Text = "About " + Application.ProductName;
	        frm.ShowDialog();
        }

        private void radioButtonRecordVoice_CheckedChanged(object sender, EventArgs e)
        {
	        // Because the two voice radio buttons share a group, this handler also runs when "load
	        // a file" is chosen, which is why the other handler has no body.
	        profile.WriteBool("bVoiceCapture",radioButtonRecordVoice.Checked);
	        bool tmp = profile.GetBool("bVoiceCapture");
	        buttonRecord.Visible = tmp;
	        textBoxModulator.Visible = !tmp;
	        buttonVoiceFile.Visible = !tmp;

	        // Leaving record mode points the modulator back to the sample voice, so a recording
	        // must be reloaded as a file to be used.
	        if( ! tmp)
	        {
		        profile.WriteString("sModulatorFile", profile.GetString("sSampleVoiceFile") );
		        textBoxModulator.Text = Path.GetFileName( profile.GetString("sModulatorFile") );
	        }
        }

        private void radioButtonLoadVoice_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void radioButtonLoadSound_CheckedChanged(object sender, EventArgs e)
        {
	        // The loops radio button has no handler; since it shares a group with this one, this
	        // handler covers both transitions.
	        profile.WriteBool("bCheckBoxImportLoad",radioButtonLoadSound.Checked);
	        bool tmp = profile.GetBool("bCheckBoxImportLoad");
	        comboBoxCarrier.Visible = ! tmp;
	        textBoxCarrier.Visible = buttonSoundFile.Visible = buttonImportMP3WMA.Visible = tmp;
            // Switching to loops takes the carrier from the combo; switching to load mode resets
            // it to the sample sound file.
            if (!tmp)
            {
                ComboAndTextSync();
            }
            else
            {
                profile.WriteString("sCarrierFile", profile.GetString("sSampleSoundFile"));
                textBoxCarrier.Text = Path.GetFileName(profile.GetString("sCarrierFile") );
            }
        }

        private void buttonCheckUpdate_Click(object sender, EventArgs e)
        {

        }
    }
}
