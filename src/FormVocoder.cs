/*
 * Runs the vocoder window: it gathers a voice (modulator) and a carrier sound, lets the user tune
 * channels, cutoffs, pitch, volume and window length, and starts a background run that plays or
 * saves the result. Nearly all state lives in the shared YProfile. Handlers write keys such as
 * iChannelCount, iPitch, sCarrierFile and sModulatorFile, and the same profile goes to YRecord,
 * YPlay, FormImport and Vocode. Profile flags and the form's booleans decide which controls are
 * enabled and whether the form may close. Profile events and the end of Run reach the UI thread
 * through Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QuaviNor;
using QuaviNor.ZenriNex;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using System.Reflection;
using QuaviNor.DSP;
using QuaviNor.GUI;

using System.Diagnostics;

namespace QuaviNor
{
    public partial class FormVocoder : Form, YRunnable
    {
        /// <summary>
        /// Base Y for the advanced sliders placed in code: the high cutoff sits at 330 + 172 = 502,
        /// the low cutoff at 572 and pitch at 640. These line up with the designer's read-only
        /// value boxes at 501, 570 and 639, so moving one side means moving the other.
        /// </summary>
        private Int32 SliderOffsetY = 330;

        /// <summary>
        /// Shared settings store and message hub; every handler writes its value here rather than
        /// into fields, and the recorder, players, importer and Vocode all receive this same
        /// instance.
        /// </summary>
        private YProfile profile = null;
        private YRecord recorder;
        private QuaviNor.ZenriNex.AudioFormat audioFormat;
        /// <summary>
        /// Form-side toggles for recording and the two previews; AmIBusy reads them alongside the
        /// profile flags, so each toggle must be cleared when its activity stops.
        /// </summary>
        private bool RECORD = false;
        private bool PLAYCARRIER = false;
        private bool PLAYMODULATOR = false;
        private YPlay playCarrier;
        private YPlay playModulator;
        /// <summary>
        /// Both streams and the output line are opened and closed inside Run, on the worker thread.
        /// </summary>
        private AudioInputStream aisModulator;
        private AudioInputStream aisCarrier;
        private OutputDataLine line;

        private QuaviNor.GUI.YSlider ySliderVolume;
        private QuaviNor.GUI.YSlider ySliderChannel;
        private QuaviNor.GUI.YSlider ySliderFilterHigh;
        private QuaviNor.GUI.YSlider ySliderFilterLow;
        private QuaviNor.GUI.YSlider ySliderPitch;
        /// <summary>
        /// Loaded from embedded resources in the constructor; bitmapFilter backs the channel,
        /// cutoff and pitch sliders, and bitmapThumb is shared by all five sliders.
        /// </summary>
        private Bitmap bitmapFilter;
        private Bitmap bitmapChannel;
        private Bitmap bitmapThumb;

        /// <summary>
        /// Worker started by DoVocoding with Run as its entry point; it keeps its reference after
        /// the run ends, and FormClosing aborts it when the form is not busy.
        /// </summary>
        private Thread vocoderThread = null;

        /// <summary>
        /// Builds the sliders in code, hooks the profile events, then restores controls from the
        /// profile. Order matters: controls must exist before they are read back, and
        /// RecoverFoldersFiles must create the SoundLoops folder before FillCarrierCombo lists it.
        /// </summary>
        public FormVocoder(YProfile profile)
        {
            // Creates the designer controls and wires their events; everything below touches them,
            // so it must run first.
            InitializeComponent();

            this.Text = string.Format("{0}", Application.ProductName);

            // YSlider stuffs ---------------------------------------------
            // Volume
            bitmapChannel = new Bitmap(this.GetType(), "image.VolumeBar.png");
            // Image names are embedded resource names resolved relative to this form's type and
            // namespace, so renaming the image folder or the namespace breaks the lookup at run
            // time.
            bitmapThumb = new Bitmap(this.GetType(), "image.SliderThumb.png");
            this.ySliderVolume = new QuaviNor.GUI.YSlider(bitmapChannel, bitmapThumb);
            ySliderVolume.Location = new System.Drawing.Point(70, (202));
            ySliderVolume.Name = "ySliderVolume";
            ySliderVolume.PlusMinus = false;
            ySliderVolume.Position = 0;
            // The volume range is 0 to 1000 in raw slider steps; the stored iVolume uses the same
            // scale, so the default of 100 puts the thumb at one tenth of its travel.
            ySliderVolume.Maximum = 1000;
            ySliderVolume.Minimum = 0;
            ySliderVolume.Position = 0;
            ySliderVolume.Visible = true;
            ySliderVolume.Cursor = System.Windows.Forms.Cursors.Hand;

            // The custom sliders are added in code, not by the designer, so their positions here
            // are the only layout they get.
            this.Controls.Add(ySliderVolume);
            ySliderVolume.PositionChanged += new EventHandler(ySliderVolume_PositionChanged);

            // Channel
            bitmapFilter = new Bitmap(this.GetType(), "image.AOBar.png");
            this.ySliderChannel = new QuaviNor.GUI.YSlider(bitmapFilter, bitmapThumb);
            // Maximum 1000 is provisional; further down it is replaced by 256 before the stored
            // channel count is applied.
            ySliderChannel.Location = new System.Drawing.Point(153, (433));
            ySliderChannel.Name = "ySliderChannel";
            ySliderChannel.PlusMinus = false;
            ySliderChannel.Position = 0;
            ySliderChannel.Maximum = 1000;
            ySliderChannel.Minimum = 4;
            ySliderChannel.Position = 0;
            ySliderChannel.Visible = true;
            ySliderChannel.Cursor = System.Windows.Forms.Cursors.Hand;

            this.Controls.Add(ySliderChannel);
            ySliderChannel.PositionChanged += new EventHandler(ySliderChannel_PositionChanged);

            // AntiChorusHighPass filter
            this.ySliderFilterHigh = new QuaviNor.GUI.YSlider(bitmapFilter, bitmapThumb);
            // 330 + 172 = 502, level with textBoxHighLimit at 501.
            ySliderFilterHigh.Location = new System.Drawing.Point(153, (SliderOffsetY + 172));
            ySliderFilterHigh.Name = "ySliderFilterHigh";
            ySliderFilterHigh.PlusMinus = false;
            ySliderFilterHigh.Position = 0;
            ySliderFilterHigh.Maximum = 1000;
            ySliderFilterHigh.Minimum = 0;
            ySliderFilterHigh.Position = 0;
            ySliderFilterHigh.Visible = true;
            ySliderFilterHigh.Cursor = System.Windows.Forms.Cursors.Hand;

            this.Controls.Add(ySliderFilterHigh);
            ySliderFilterHigh.PositionChanged += new EventHandler(ySliderFilterHigh_PositionChanged);

            // AntiChorusLowPass filter 

            this.ySliderFilterLow = new QuaviNor.GUI.YSlider(bitmapFilter, bitmapThumb);
            ySliderFilterLow.Location = new System.Drawing.Point(153, (SliderOffsetY + 242));
            ySliderFilterLow.Name = "ySliderFilterLow";
            ySliderFilterLow.PlusMinus = false;
            ySliderFilterLow.Position = 0;
            ySliderFilterLow.Maximum = 1000;
            ySliderFilterLow.Minimum = 0;
            ySliderFilterLow.Position = 0;
            ySliderFilterLow.Visible = true;
            ySliderFilterLow.Cursor = System.Windows.Forms.Cursors.Hand; 
            this.Controls.Add(ySliderFilterLow); 
            this.ySliderFilterLow.PositionChanged += new EventHandler(ySliderFilterLow_PositionChanged);

            // basePitch slider

            this.ySliderPitch = new QuaviNor.GUI.YSlider(bitmapFilter, bitmapThumb);
            ySliderPitch.Location = new System.Drawing.Point(153, (SliderOffsetY + 310));
            ySliderPitch.Name = "ySliderPitch";
            ySliderPitch.PlusMinus = false;
            ySliderPitch.Position = 0;
            // Pitch starts symmetric at ±256; SyncPitchAndFilter later narrows it to ±channel
            // count whenever the channel count changes.
            ySliderPitch.Maximum = 256;
            ySliderPitch.Minimum = -256;
            ySliderPitch.Position = 0;
            ySliderPitch.Visible = true;
            ySliderPitch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Controls.Add(ySliderPitch);
            ySliderPitch.PositionChanged += new EventHandler(ySliderPitch_PositionChanged);

            // Subscribing here means events raised by any object holding this profile reach this
            // form; the Done and Update handlers marshal to the UI thread because they may be
            // raised off it.
            this.profile = profile;
            profile.Notify_MsgEvent += new EventHandler(profile_Notify_MsgEvent);
            profile.Notify_DoneEvent += new EventHandler(profile_Notify_DoneEvent);
            profile.Notify_UpdateEvent += new EventHandler(profile_Notify_UpdateEvent);

            textBoxCarrier.Text = Path.GetFileName(profile.GetString("sCarrierFile", ""));

            // Import mode is the default when the key is absent. Setting Checked can fire
            // radioButtonLoadSound_CheckedChanged, which may rewrite sCarrierFile before the lines
            // below run.
            radioButtonLoadSound.Checked = profile.GetBool("bCheckBoxImportLoad", true);
            radioButtonUseLoops.Checked = !radioButtonLoadSound.Checked;
            // The combo is shown only in loop mode; the text box and both file buttons only in
            // import mode, through the chained assignment on the next line.
            comboBoxCarrier.Visible = !profile.GetBool("bCheckBoxImportLoad");
            textBoxCarrier.Visible = buttonSoundFile.Enabled = buttonImportMP3WMA.Enabled = profile.GetBool("bCheckBoxImportLoad");
            // The combo is still empty here, so SelectedItem is null and this call returns at
            // once; the real sync happens after FillCarrierCombo.
            ComboAndTextSync();

            buttonVocode.Text = "preview vocoding";
            // bVocodeStop true means no run is active; buttonVocode_Click and AmIBusy treat false
            // as running, so it must be set before the user can click.
            profile.WriteBool("bVocodeStop", true);
            // Setting SelectedItem fires comboBoxWindowLength_SelectedIndexChanged when the choice
            // changes, which also stores the overlap: 1024 gives 512.
            comboBoxWindowLength.SelectedItem = (profile.GetInt("iWindowLength", 1024)).ToString();

            // Channels
            ySliderChannel.Maximum = 256;
            // Clamps the stored count to the slider's 256 maximum: a stored 300 puts the thumb at
            // 256, while the text box on the next line shows the stored number itself.
            ySliderChannel.Position = (profile.GetInt("iChannelCount", 256) > ySliderChannel.Maximum ? ySliderChannel.Maximum : profile.GetInt("iChannelCount", 256));
            textBoxChannelCount.Text = (profile.GetInt("iChannelCount", 256)).ToString();

            // Volume
            ySliderVolume.Position = (profile.GetInt("iVolume", 100) > ySliderVolume.Maximum ? ySliderVolume.Maximum : profile.GetInt("iVolume", 100));

            // Filter
            ySliderFilterHigh.Maximum = profile.GetInt("iChannelCount");
            // Both cutoff sliders range from 0 to the channel count, so a cutoff is a channel
            // index.
            ySliderFilterLow.Maximum = profile.GetInt("iChannelCount");
            // Filter limits are not carried over between sessions: every construction resets them
            // to the full band, for example 0 to 128 with 128 channels.
            profile.WriteInt("iHighLimit", profile.GetInt("iChannelCount"));
            profile.WriteInt("iLowLimit", 0);
            ySliderFilterHigh.Position = (profile.GetInt("iHighLimit") > ySliderFilterHigh.Maximum ? ySliderFilterHigh.Maximum : profile.GetInt("iHighLimit"));
            ySliderFilterLow.Position = (profile.GetInt("iLowLimit") > ySliderFilterLow.Maximum ? ySliderFilterLow.Maximum : profile.GetInt("iLowLimit"));
            textBoxHighLimit.Text = profile.GetInt("iHighLimit", profile.GetInt("iChannelCount")).ToString();
            textBoxLowLimit.Text = profile.GetInt("iLowLimit").ToString();

            // Pitch
            textBoxPitch.Text = profile.GetInt("iPitch", profile.GetInt("iPitch", 0)).ToString();
            // The pitch range is still ±256 at this point; it is not narrowed to the channel count
            // until SyncPitchAndFilter runs.
            ySliderPitch.Position = profile.GetInt("iPitch");

            // Voice Source
            buttonRecord.Text = "record new voice";

            // Voice mode defaults to loading a file; the radio pair is set explicitly on both
            // sides so exactly one is checked.
            radioButtonRecordVoice.Checked = profile.GetBool("bVoiceCapture", false);
            radioButtonLoadVoice.Checked = !radioButtonRecordVoice.Checked;
            // The record button appears only in capture mode; the voice text box and load button
            // only in load mode.
            buttonRecord.Visible = profile.GetBool("bVoiceCapture");
            textBoxModulator.Visible = !profile.GetBool("bVoiceCapture");
            buttonVoiceFile.Enabled = !profile.GetBool("bVoiceCapture");
            buttonPlayLoadVoice.Text = "play";

            // Must precede FillCarrierCombo: it creates the SoundLoops folder and imports the
            // bundled loops, and Directory.GetFiles throws on a missing folder.
            RecoverFoldersFiles();

            FillCarrierCombo();

            // In import mode the carrier is reset to the bundled sample sound on every start
            // rather than the last chosen file; in loop mode the now-filled combo's selection is
            // copied into sCarrierFile.
            if (profile.GetBool("bCheckBoxImportLoad"))
            {
                string from = profile.GetString("sSampleSoundFile");
                profile.WriteString("sCarrierFile", from);
                textBoxCarrier.Text = Path.GetFileName(profile.GetString("sCarrierFile"));
            }
            else
            {
                ComboAndTextSync();
            }

            // Setting Checked fires the handler only when the value changes, so FitFormSize is
            // called explicitly to size the form either way.
            checkBoxShowAdvanced.Checked = profile.GetBool("bCheckBoxShowAdvanced", false);
            checkBoxHighChannelReset.Checked = profile.GetBool("bCheckBoxHighChannelReset", true);
            FitFormSize();
        }

        private void buttonMenu2_ButtonClick(object sender, EventArgs e)
        {
            // PointToClient converts the screen cursor position to form coordinates, which is what
            // ContextMenuStrip.Show(control, point) expects.
            contextMenu.Show(this, PointToClient(Control.MousePosition));
        }

        private void About()
        {
            string aboutInfo = "QuaviNor Vocoder" + "\n\n" + "\n"
               + "Version: " + YAPI.GetShortVersion(Application.ProductVersion)
               + "\n\n"
               + "Copyright 2008-2011" + "\n"
               + "QuaviNor Software Incorporated" + "\n"
               + "All Rights Reserved.";

            // The text is built once per call and shown modally, so the menu handler blocks until
            // the box is closed.
            QuaviNor.GUI.YFormAbout f = new QuaviNor.GUI.YFormAbout(aboutInfo);
            f.Text = "About " + Application.ProductName;
            f.ShowDialog();
        }

        /// <summary>
        /// The text box is filled from the profile after writing, so it always shows the stored
        /// value and not the slider's raw position.
        /// </summary>
        private void ySliderPitch_PositionChanged(object sender, EventArgs e)
        {
            profile.WriteInt("iPitch", this.ySliderPitch.Position);
            textBoxPitch.Text = profile.GetInt("iPitch").ToString();
        }

        /// <summary>
        /// Keeps low ≤ high by pushing the high cutoff up: with high 100, dragging low to 120 moves
        /// the high slider to 120 and stores it.
        /// </summary>
        private void ySliderFilterLow_PositionChanged(object sender, EventArgs e)
        {
            profile.WriteInt("iLowLimit", this.ySliderFilterLow.Position);
            if (this.ySliderFilterHigh.Position < this.ySliderFilterLow.Position)
            {
                this.ySliderFilterHigh.Position = this.ySliderFilterLow.Position;
                profile.WriteInt("iHighLimit", this.ySliderFilterHigh.Position);
            }
            textBoxHighLimit.Text = profile.GetInt("iHighLimit").ToString();
            textBoxLowLimit.Text = profile.GetInt("iLowLimit").ToString();
        }

        /// <summary>
        /// SyncPitchAndFilter runs before iChannelCount is written; it takes the new count as its
        /// argument and compares it with the current pitch and high limit.
        /// </summary>
        private void ySliderChannel_PositionChanged(object sender, EventArgs e)
        {
            SyncPitchAndFilter(this.ySliderChannel.Position);
            profile.WriteInt("iChannelCount", this.ySliderChannel.Position);
            textBoxChannelCount.Text = profile.GetInt("iChannelCount").ToString();
        }

        /// <summary>
        /// Mirror of the low-cutoff handler: dragging high below low pulls low down to match, so
        /// high 40 with low 60 leaves both at 40.
        /// </summary>
        private void ySliderFilterHigh_PositionChanged(object sender, EventArgs e)
        {
            profile.WriteInt("iHighLimit", this.ySliderFilterHigh.Position);
            if (this.ySliderFilterHigh.Position < this.ySliderFilterLow.Position)
            {
                this.ySliderFilterLow.Position = this.ySliderFilterHigh.Position;
                profile.WriteInt("iLowLimit", this.ySliderFilterLow.Position);
            }
            textBoxHighLimit.Text = profile.GetInt("iHighLimit").ToString();
            textBoxLowLimit.Text = profile.GetInt("iLowLimit").ToString();
        }

        /// <summary>
        /// The profile keeps the raw slider position on the 0 to 1000 scale, not a fraction.
        /// </summary>
        private void ySliderVolume_PositionChanged(object sender, EventArgs e)
        {
            profile.WriteInt("iVolume", ySliderVolume.Position);
        }

        /// <summary>
        /// Rebuilds the user's folder tree and bundled samples and leaves sModulatorFile pointing
        /// at an existing file. It runs at startup and again before every preview, playback and
        /// combo drop-down, so deleted folders and samples come back on their own.
        /// </summary>
        private void RecoverFoldersFiles()
        {
            string defaultDocsVocoderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string defaultDocsVocoderName = Path.Combine(defaultDocsVocoderPath, Application.ProductName);

            // The base folder defaults to Documents\ProductName; if the stored path is missing,
            // the default is stored and created instead.
            string defaultQuaviNorMyDocPath = profile.GetString("sMyDoc", defaultDocsVocoderName);
            DirectoryInfo info = new DirectoryInfo(defaultQuaviNorMyDocPath);
            if (!info.Exists)
            {
                // Recover My Documents and My TalviVia
                profile.WriteString("sMyDoc", defaultDocsVocoderName);
                defaultQuaviNorMyDocPath = defaultDocsVocoderName;
                info = new DirectoryInfo(defaultDocsVocoderName);
                if (!info.Exists)
                {
                    info.Create();
                    info.Refresh();
                }
            }

            // Recover SoundLoops
            string soundLoops = profile.GetString("sSoundLoops", Path.Combine(defaultQuaviNorMyDocPath, "SoundLoops"));
            // Each subfolder path comes from the profile with a default under the base path read
            // above; DirectoryInfo.Create also creates any missing parent folders.
            DirectoryInfo info1 = new DirectoryInfo(soundLoops);
            if (!info1.Exists)
            {
                info1.Create();
                info1.Refresh();
            }

            // Recover SoundFiles
            string soundFiles = profile.GetString("sSoundFiles", Path.Combine(defaultQuaviNorMyDocPath, "SoundFiles"));
            DirectoryInfo info2 = new DirectoryInfo(soundFiles);
            if (!info2.Exists)
            {
                info2.Create();
                info2.Refresh();
            }
            // Runs after SoundLoops and SoundFiles exist, because both restore steps write their
            // imported files into those folders.
            RestoreSoundLoopsFiles();

            // Recover VoiceFiles
            string voiceFiles = profile.GetString("sVoiceFiles", Path.Combine(defaultQuaviNorMyDocPath, "VoiceFiles"));
            DirectoryInfo infov = new DirectoryInfo(voiceFiles);
            if (!infov.Exists)
            {
                infov.Create();
                infov.Refresh();
            }

            // The bundled voice sample is a .dat beside the assembly, copied as
            // Sample_VoiceFile.wma; sModulatorFile is pointed at it only when the copy is first
            // made.
            string newVoiceFilePath = Path.Combine(profile.GetString("sVoiceFiles"), "Sample_VoiceFile.wma");
            if (!File.Exists(newVoiceFilePath))
            {
                string dllPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                dllPath = Path.Combine(dllPath, "VoiceFiles");

                File.Copy(Path.Combine(dllPath, "VoiceFile.dat"), newVoiceFilePath);
                profile.WriteString("sModulatorFile", newVoiceFilePath);
            }

            // sSampleVoiceFile is refreshed on every call, and any stored modulator path that no
            // longer exists falls back to it.
            profile.WriteString("sSampleVoiceFile", newVoiceFilePath);
            string sampleVoiceFilePath = profile.GetString("sModulatorFile", newVoiceFilePath);
            if (!File.Exists(profile.GetString("sModulatorFile")))
            {
                profile.WriteString("sModulatorFile", profile.GetString("sSampleVoiceFile"));
            }
            textBoxModulator.Text = Path.GetFileName(profile.GetString("sModulatorFile"));
        }

        private void RestoreSoundLoopsFiles()
        {
            // Loops first, then sound files; the two steps share the sImportFile and sImportedFile
            // keys in sequence.
            RestoreSoundLoops();
            RestoreSoundFiles();
        }

        /// <summary>
        /// Turns each bundled *.dat loop into a WAV in the user's SoundLoops folder, for example
        /// Beat.dat into Beat.wav. Existing WAVs are skipped, so the import runs once per file and
        /// user copies are never overwritten.
        /// </summary>
        private void RestoreSoundLoops()
        {
            string dllPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            dllPath = Path.Combine(dllPath, "SoundLoops");

            string[] fileArray = Directory.GetFiles(dllPath, "*.dat");

            foreach (string fileFrom in fileArray)
            {
                string newFileNameOnly = (Path.GetFileNameWithoutExtension(fileFrom) + ".wav");
                string newSaveFile = Path.Combine(profile.GetString("sSoundLoops"), newFileNameOnly);
                if (!File.Exists(newSaveFile))
                {
                    string tmpImportFile = Path.Combine(profile.GetString("sSoundLoops"), "tmp.wma");
                    // A stale tmp.wma is removed first because File.Copy without overwrite throws
                    // when the target exists.
                    if (File.Exists(tmpImportFile))
                    {
                        File.Delete(tmpImportFile);
                    }
                    File.Copy(fileFrom, tmpImportFile);
                    // Import handshake: the source goes in sImportFile, and Import leaves the
                    // converted file's path in sImportedFile, which is then moved to the final
                    // name.
                    profile.WriteString("sImportFile", tmpImportFile);
                    FormImport fi = new FormImport(profile);
                    fi.Import();
                    File.Move(profile.GetString("sImportedFile"), newSaveFile);
                    File.Delete(tmpImportFile);
                }
            }
        }

        /// <summary>
        /// Same import as RestoreSoundLoops, but names get a Sample_ prefix and the result can
        /// become the carrier. sSampleSoundFile is written for every .dat, so with several files it
        /// ends as the last path GetFiles returned.
        /// </summary>
        private void RestoreSoundFiles()
        {
            string dllPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            dllPath = Path.Combine(dllPath, "SoundFiles");

            string[] fileArray = Directory.GetFiles(dllPath, "*.dat");

            foreach (string fileFrom in fileArray)
            {
                string newFileNameOnly = ("Sample_" + Path.GetFileNameWithoutExtension(fileFrom) + ".wav");
                string newSaveFile = Path.Combine(profile.GetString("sSoundFiles"), newFileNameOnly);
                profile.WriteString("sSampleSoundFile", newSaveFile);
                if (!File.Exists(newSaveFile))
                {
                    string tmpImportFile = Path.Combine(profile.GetString("sSoundFiles"), "tmp.wma");
                    if (File.Exists(tmpImportFile))
                    {
                        File.Delete(tmpImportFile);
                    }
                    File.Copy(fileFrom, tmpImportFile);
                    profile.WriteString("sImportFile", tmpImportFile);
                    FormImport fi = new FormImport(profile);
                    fi.Import();
                    File.Move(profile.GetString("sImportedFile"), newSaveFile);
                    // sCarrierFile is switched to the sample only when it is freshly imported, not
                    // when it already existed.
                    profile.WriteString("sCarrierFile", newSaveFile);
                    File.Delete(tmpImportFile);
                }
            }
        }

        void profile_Notify_MsgEvent(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Progress arrives from outside the UI thread, so it is marshalled with Invoke, which
        /// blocks the raising thread until the bar is updated. Updates are dropped while either
        /// preview flag is set, so the bar only moves when neither preview is playing.
        /// </summary>
        void profile_Notify_UpdateEvent(object sender, EventArgs e)
        {
            // Don't propagate from play events
            if (profile.GetBool("bCarrierPlay"))
            {
                return;
            }
            if (profile.GetBool("bModulatorPlay"))
            {
                return;
            }

            EventCallback doUpdate = new EventCallback(OnUI_Event);
            object[] eventParams = new object[2];
            eventParams[0] = sender;
            eventParams[1] = e;
            this.Invoke(doUpdate, eventParams);
        }

        /// <summary>
        /// progressBarSave keeps the default 0 to 100 range, so ye.progress must stay within it.
        /// 100 hides the bar; any other value shows it.
        /// </summary>
        void OnUI_Event(object sender, EventArgs e)
        {
            YEventProgressArgs ye = e as YEventProgressArgs;
            progressBarSave.Value = ye.progress;
            if (ye.progress == 100)
            {
                this.progressBarSave.Visible = false;
            }
            else
            {
                this.progressBarSave.Visible = true;
            }
        }

        /// <summary>
        /// Marshals the Done event to the UI thread before any control is touched.
        /// </summary>
        void profile_Notify_DoneEvent(object sender, EventArgs e)
        {
            EventCallback doDone = new EventCallback(OnUI_Done);
            object[] eventParams = new object[2];
            eventParams[0] = sender;
            eventParams[1] = e;
            this.Invoke(doDone, eventParams);
        }

        /// <summary>
        /// Clears the carrier preview first and returns; the voice preview is cleared only when the
        /// carrier flag is already false. Each branch resets the button text and re-enables
        /// controls through the matching Disable/Enable method.
        /// </summary>
        void OnUI_Done(object sender, EventArgs e)
        {
            if (profile.GetBool("bCarrierPlay", false))
            {
                PLAYCARRIER = false;
                profile.WriteBool("bCarrierPlay", false);
                buttonCarrier.Text = "play";
                DisableEnableControlsWhileCarrierPlaying();
                return;
            }
            if (profile.GetBool("bModulatorPlay", false))
            {
                PLAYMODULATOR = false;
                profile.WriteBool("bModulatorPlay", false);
                buttonPlayLoadVoice.Text = "play";
                DisableEnableControlsWhileModulatorLoadPlaying();
            }
        }

        /// <summary>
        /// Used by FormClosing. Busy means a run is active (bVocodeStop false), a recording is
        /// running, or either preview plays; a missing bVocodeStop key also counts as busy.
        /// </summary>
        private bool AmIBusy()
        {
            if (!profile.GetBool("bVocodeStop", false))
            {
                return true;
            }
            if (RECORD)
            {
                return true;
            }
            if (profile.GetBool("bModulatorPlay"))
            {
                return true;
            }
            if (PLAYCARRIER)
            {
                return true;
            }
            if (PLAYMODULATOR)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Toggles recording into VoiceFiles\voice.wav. sModulatorFile is pointed at that file at
        /// start, so the next run uses the recording. bModulatorRecord is written in both branches
        /// before the control update below reads it.
        /// </summary>
        private void buttonRecord_Click(object sender, EventArgs e)
        {
            if (RECORD)
            {
                RECORD = false;
                recorder.Stop();
                buttonRecord.Text = "record new voice";
                profile.WriteBool("bModulatorRecord", false);
            }
            else
            {
                audioFormat = new QuaviNor.ZenriNex.AudioFormat(16, 1, 44100, false); // 44.1KHz, 16 bits, mono 
                string saveFile = Path.Combine(profile.GetString("sVoiceFiles"), "voice.wav");
                recorder = new YRecord(profile, audioFormat, saveFile);
                RECORD = true;
                recorder.Start();
                buttonRecord.Text = "stop";
                profile.WriteString("sModulatorFile", saveFile);
                profile.WriteBool("bModulatorRecord", true);
            }

            DisableEnableControlsWhileRecording();
        }

        /// <summary>
        /// Enabled state follows bModulatorRecord, so one method both locks and unlocks the
        /// controls.
        /// </summary>
        private void DisableEnableControlsWhileRecording()
        {
            bool activate = !profile.GetBool("bModulatorRecord");
            // Sound
            comboBoxCarrier.Enabled = activate;
            textBoxCarrier.Enabled = activate;
            // Voice
            textBoxModulator.Enabled = activate;
            // 
            buttonVocode.Enabled = activate;
            buttonVocodeStop.Enabled = activate;
            ySliderVolume.Enabled = activate;
            buttonPlayLoadVoice.Enabled = activate;
            buttonVoiceFile.Enabled = activate;
            buttonCarrier.Enabled = activate;
            buttonSoundFile.Enabled = activate && radioButtonLoadSound.Checked;
            buttonImportMP3WMA.Enabled = activate && radioButtonLoadSound.Checked;
            buttonSave.Enabled = activate;
        }

        /// <summary>
        /// Takes only the first dropped path, with no extension check, as the carrier; the box is
        /// read-only but accepts drops.
        /// </summary>
        private void textBoxCarrier_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] s = (string[])e.Data.GetData(DataFormats.FileDrop);
                string fileToLoad = s[0];
                profile.WriteString("sCarrierFile", fileToLoad);
                textBoxCarrier.Text = Path.GetFileName(profile.GetString("sCarrierFile", ""));
            }
        }

        private void textBoxCarrier_DragOver(object sender, DragEventArgs e)
        {
            // Without setting Effect the drop is refused and DragDrop never fires.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
            }
        }

        /// <summary>
        /// Toggles the carrier preview. Folders and samples are restored first. bCarrierPlay is set
        /// before YPlay starts, so profile events raised by playback are already filtered by the
        /// update handler.
        /// </summary>
        private void buttonCarrierPlay_Click(object sender, EventArgs e)
        {
            RecoverFoldersFiles();
            if (PLAYCARRIER)
            {
                PLAYCARRIER = false;
                playCarrier.Stop();
                buttonCarrier.Text = "play";
                profile.WriteBool("bCarrierPlay", false);
            }
            else
            {
                // Falls back to Carrier.wav, a path relative to the working directory, only when
                // the key is absent.
                string wavFilePlayBack = profile.GetString("sCarrierFile", "Carrier.wav");
                profile.WriteBool("bCarrierPlay", true);
                playCarrier = new YPlay(profile, wavFilePlayBack);
                PLAYCARRIER = true;
                playCarrier.Start();
                buttonCarrier.Text = "stop";
            }

            DisableEnableControlsWhileCarrierPlaying();
        }

        /// <summary>
        /// Enabled state follows bCarrierPlay; OnUI_Done calls this again after clearing the flag
        /// to unlock the controls.
        /// </summary>
        private void DisableEnableControlsWhileCarrierPlaying()
        {
            bool activate = !profile.GetBool("bCarrierPlay");
            // Voice
            labelVoiceSource.Enabled = activate;
            comboBoxCarrier.Enabled = activate;
            textBoxCarrier.Enabled = activate;
            // Sound
            textBoxModulator.Enabled = activate;
            // 
            buttonVocode.Enabled = activate;
            buttonVocodeStop.Enabled = activate;
            ySliderVolume.Enabled = activate;
            buttonRecord.Enabled = activate;
            buttonVoiceFile.Enabled = activate;
            buttonPlayLoadVoice.Enabled = activate;
            buttonSoundFile.Enabled = activate && radioButtonLoadSound.Checked;
            buttonImportMP3WMA.Enabled = activate && radioButtonLoadSound.Checked;
            buttonSave.Enabled = activate;
        }

        /// <summary>
        /// Same as the carrier drop, but sets the voice file.
        /// </summary>
        private void textBoxModulator_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] s = (string[])e.Data.GetData(DataFormats.FileDrop);
                string fileToLoad = s[0];
                profile.WriteString("sModulatorFile", fileToLoad);
                string filePath = Path.GetFileName(fileToLoad);
                textBoxModulator.Text = filePath;
            }
        }

        private void textBoxModulator_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
            }
        }

        /// <summary>
        /// Worker-thread body for both preview and save: bLineOut true plays through a live output
        /// line, false leaves output to Vocode and the stored save settings. A nonzero result from
        /// Open skips the run but still closes the streams and reports Done.
        /// </summary>
        public void Run()
        {
            bool bLineOut = profile.GetBool("bLineOut");
            aisCarrier = new AudioInputStream();
            int result1 = aisCarrier.Open(profile.GetString("sCarrierFile", "Carrier.wav"));
            if (result1 == 0)
            {
                aisModulator = new AudioInputStream();
                int result2 = aisModulator.Open(profile.GetString("sModulatorFile", "Modulator.wav"));
                if (result2 == 0)
                {
                    audioFormat = aisModulator.getFormat();
                    // Bytes for one twentieth of a second of 16-bit mono: at 44100 Hz, 44100 × 2 /
                    // 20 = 4410.
                    int bufferSize = audioFormat.getSampleRate() * 2 / 20;

                    if (bLineOut)
                    {
                        line = new OutputDataLine();
                        // The output line is always 16-bit mono at the voice's sample rate,
                        // whatever the voice file's own format; the carrier's rate is not
                        // consulted.
                        AudioFormat tmpFormat = new AudioFormat(16, 1, audioFormat.getSampleRate(), false);
                        line.open(tmpFormat, bufferSize);
                        line.start();
                    }
                    Vocode vocoderCoding = new Vocode(profile);
                    vocoderCoding.Cooker(aisCarrier, aisModulator, line, bufferSize);
                }
            }
            // Cleanup follows Cooker's return and also runs when an Open failed.
            if (bLineOut && line != null)
            {
                line.stop();
                line.close();
            }
            aisCarrier.close();
            if (aisModulator != null)
            {
                aisModulator.close();
            }
            // Skipped when the form is gone, since Invoke on a disposed form throws; otherwise the
            // worker waits while OnVocoder_Done runs on the UI thread.
            if (!this.IsDisposed)
            {
                EventCallback doOnVocoder_Done = new EventCallback(OnVocoder_Done);

                object[] eventParams = new object[2];
                eventParams[0] = this;
                eventParams[1] = EventArgs.Empty;

                this.Invoke(doOnVocoder_Done, eventParams);
            }
        }

        /// <summary>
        /// Marks the run finished and re-enables controls; the flag must be true before the enable
        /// call, which reads it.
        /// </summary>
        void OnVocoder_Done(object sender, EventArgs e)
        {
            profile.WriteBool("bVocodeStop", true);
            buttonVocode.Text = "preview vocoding";
            EnableButtonsWhileVocodingDone();
        }

        /// <summary>
        /// Enabled state follows bVocodeStop, so it locks when DoVocoding has just written false
        /// and unlocks once OnVocoder_Done writes true. The sliders, vocode and stop buttons are
        /// not in this list and stay usable during a run.
        /// </summary>
        private void DisableButtonsWhileVocoding()
        {
            bool activate = profile.GetBool("bVocodeStop");
            comboBoxCarrier.Enabled = activate;
            textBoxCarrier.Enabled = activate;
            textBoxModulator.Enabled = activate;
            comboBoxWindowLength.Enabled = activate;
            buttonRecord.Enabled = activate;
            buttonVoiceFile.Enabled = activate;
            buttonPlayLoadVoice.Enabled = activate;
            buttonCarrier.Enabled = activate;
            buttonSoundFile.Enabled = activate && radioButtonLoadSound.Checked;
            buttonImportMP3WMA.Enabled = activate && radioButtonLoadSound.Checked;
            buttonSave.Enabled = activate;
        }

        private void EnableButtonsWhileVocodingDone()
        {
            // Works as a re-enable only because bVocodeStop is already true when it is called.
            DisableButtonsWhileVocoding();
        }

        /// <summary>
        /// Starts a live preview. A second click during a run, or while a stopped run is still
        /// finishing, is ignored. Both preview flags are cleared so profile_Notify_UpdateEvent no
        /// longer drops progress events.
        /// </summary>
        private void buttonVocode_Click(object sender, EventArgs e)
        {
            // do not spawn another thread if any of these is true ...
            if (!profile.GetBool("bVocodeStop", false) || (vocoderThread != null && vocoderThread.IsAlive))
            {
                return;
            }

            // in case carrier or modulator play back where on
            profile.WriteBool("bCarrierPlay", false);
            profile.WriteBool("bModulatorPlay", false);
            buttonVocode.Text = "preview vocoding...";
            profile.WriteBool("bLineOut", true);
            profile.WriteBool("bFileSave", false);
            DoVocoding();
        }

        /// <summary>
        /// Shared start path for preview and save. Missing voice or carrier files fall back to the
        /// bundled samples. bVocodeStop must be false before DisableButtonsWhileVocoding reads it,
        /// and the worker starts last.
        /// </summary>
        private void DoVocoding()
        {
            RecoverFoldersFiles();
            // if any of the files does not exist, replace them
            string modulatorFilePath = profile.GetString("sModulatorFile");
            if (!File.Exists(modulatorFilePath))
            {
                profile.WriteString("sModulatorFile", profile.GetString("sSampleVoiceFile"));
            }
            textBoxModulator.Text = Path.GetFileName(profile.GetString("sModulatorFile"));
            string carrierFilePath = profile.GetString("sCarrierFile");
            if (!File.Exists(carrierFilePath))
            {
                profile.WriteString("sCarrierFile", profile.GetString("sSampleSoundFile"));
            }
            textBoxCarrier.Text = Path.GetFileName(profile.GetString("sCarrierFile"));

            profile.WriteBool("bVocodeStop", false);
            DisableButtonsWhileVocoding();

            vocoderThread = new Thread(new ThreadStart(this.Run));
            vocoderThread.Start();
        }

        private void buttonVocodeStop_Click(object sender, EventArgs e)
        {
            // Only sets the idle flag; the worker is not touched here, and Vocode holds the same
            // profile.
            profile.WriteBool("bVocodeStop", true);
        }

        /// <summary>
        /// Closing is refused while anything is busy, and Exit goes through this too. Otherwise the
        /// last worker, if any was started, is aborted.
        /// </summary>
        private void FormVocoder_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (AmIBusy())
            {
                e.Cancel = true;
                MessageBox.Show("Vocoder is busy. Please stop it first", this.Text);
            }
            else
            {
                if (vocoderThread != null)
                {
                    vocoderThread.Abort();
                }
            }
        }

        private void comboBoxWindowLength_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is one of the designer's strings 4096, 2048 or 1024; overlap is always
            // half the window, e.g. 2048 gives 1024.
            profile.WriteInt("iWindowLength", Int32.Parse(comboBoxWindowLength.SelectedItem.ToString()));
            profile.WriteInt("iWindowOverlap", profile.GetInt("iWindowLength") / 2);
        }

        private void trackBarChannel_Scroll(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raises the channel count by one, up to 256. Pitch and cutoffs are synced against the new
        /// count before it is stored, then the slider and text follow.
        /// </summary>
        private void buttonChannelInc_Click(object sender, EventArgs e)
        { 
            Int32 tmp = profile.GetInt("iChannelCount");
            if (tmp == 256)
            {
                return;
            }
            tmp++;
            SyncPitchAndFilter(tmp);
            profile.WriteInt("iChannelCount", tmp);
            ySliderChannel.Position = profile.GetInt("iChannelCount", 64);
            textBoxChannelCount.Text = (profile.GetInt("iChannelCount", 64)).ToString();
        }

        /// <summary>
        /// Lowers the channel count by one and stops at 4; otherwise the same as the increase
        /// button.
        /// </summary>
        private void buttonChannelDec_Click(object sender, EventArgs e)
        {
            Int32 tmp = profile.GetInt("iChannelCount");
            if (tmp == 4)
            {
                return;
            }
            tmp--;
            SyncPitchAndFilter(tmp);
            profile.WriteInt("iChannelCount", tmp);
            ySliderChannel.Position = profile.GetInt("iChannelCount", 64);
            textBoxChannelCount.Text = (profile.GetInt("iChannelCount", 64)).ToString();
        }

        /// <summary>
        /// Keeps pitch and cutoffs inside the new channel count. Pitch keeps its sign: -200 with
        /// 128 channels becomes -128, and the pitch range becomes ±128 either way. A high cutoff
        /// above the count is clamped and may drag the low one down. Otherwise, with the reset box
        /// checked, the high cutoff follows the count.
        /// </summary>
        private void SyncPitchAndFilter(Int32 ChannelCount)
        {
            if (ChannelCount < Math.Abs(profile.GetInt("iPitch")))
            {
                if (Math.Sign(profile.GetInt("iPitch")) > 0)
                {
                    profile.WriteInt("iPitch", ChannelCount);
                }
                else
                {
                    profile.WriteInt("iPitch", -ChannelCount);
                }
                this.ySliderPitch.Maximum = ChannelCount;
                this.ySliderPitch.Minimum = -ChannelCount;
                this.ySliderPitch.Position = profile.GetInt("iPitch");
                textBoxPitch.Text = profile.GetInt("iPitch").ToString();
            }
            else
            {
                this.ySliderPitch.Maximum = ChannelCount;
                this.ySliderPitch.Minimum = -ChannelCount;    
            }

            // Equal values take the else branch, where the reset option rewrites the same number.
            if (ChannelCount < profile.GetInt("iHighLimit"))
            {
                profile.WriteInt("iHighLimit", ChannelCount);
                this.ySliderFilterHigh.Maximum = ChannelCount;
                this.ySliderFilterLow.Maximum = ChannelCount;
                this.ySliderFilterHigh.Position = ChannelCount; 
                textBoxHighLimit.Text = ChannelCount.ToString();
                if (this.ySliderFilterHigh.Position < this.ySliderFilterLow.Position)
                {
                    this.ySliderFilterLow.Position = this.ySliderFilterHigh.Position;
                    profile.WriteInt("iLowLimit", this.ySliderFilterLow.Position);
                }
                textBoxHighLimit.Text = profile.GetInt("iHighLimit").ToString();
                textBoxLowLimit.Text = profile.GetInt("iLowLimit").ToString();
            }
            else
            {
                this.ySliderFilterHigh.Maximum = ChannelCount;
                this.ySliderFilterLow.Maximum = ChannelCount;
                // With the option on, raising channels from 128 to 200 also raises a high cutoff
                // of 150 to 200; with it off, the cutoff stays at 150.
                if (profile.GetBool("bCheckBoxHighChannelReset"))
                {
                    profile.WriteInt("iHighLimit", ChannelCount);
                    this.ySliderFilterHigh.Position = profile.GetInt("iHighLimit");
                    textBoxHighLimit.Text = profile.GetInt("iHighLimit").ToString();
                }
            }
        }

        /// <summary>
        /// Steps pitch down by one until it reaches the slider minimum, which is minus the channel
        /// count after SyncPitchAndFilter.
        /// </summary>
        private void buttonPitchDec_Click(object sender, EventArgs e)
        {
            int tmp = profile.GetInt("iPitch");
            if (tmp == this.ySliderPitch.Minimum)
            {
                return;
            }
            tmp--;
            profile.WriteInt("iPitch", tmp);
            this.ySliderPitch.Position = profile.GetInt("iPitch");
            textBoxPitch.Text = profile.GetInt("iPitch").ToString();
        }

        /// <summary>
        /// Steps pitch up by one until it reaches the slider maximum.
        /// </summary>
        private void buttonPitchInc_Click(object sender, EventArgs e)
        {
            int tmp = profile.GetInt("iPitch");
            if (tmp == this.ySliderPitch.Maximum)
            {
                return;
            }
            tmp++;
            profile.WriteInt("iPitch", tmp);
            this.ySliderPitch.Position = profile.GetInt("iPitch");
            textBoxPitch.Text = profile.GetInt("iPitch").ToString();
        }

        /// <summary>
        /// Steps the high cutoff down to 0 at most; crossing the low cutoff pulls it along, so high
        /// 10 and low 10 become 9 and 9.
        /// </summary>
        private void buttonHighLimitDec_Click(object sender, EventArgs e)
        {
            int tmp = profile.GetInt("iHighLimit");
            if (tmp == this.ySliderFilterHigh.Minimum)
            {
                return;
            }
            tmp--;
            profile.WriteInt("iHighLimit", tmp);
            this.ySliderFilterHigh.Position = profile.GetInt("iHighLimit");
            textBoxHighLimit.Text = profile.GetInt("iHighLimit").ToString();
            if (this.ySliderFilterHigh.Position < this.ySliderFilterLow.Position)
            {
                this.ySliderFilterLow.Position = this.ySliderFilterHigh.Position;
                profile.WriteInt("iLowLimit", this.ySliderFilterLow.Position);
            }
            textBoxHighLimit.Text = profile.GetInt("iHighLimit").ToString();
            textBoxLowLimit.Text = profile.GetInt("iLowLimit").ToString();
        }

        /// <summary>
        /// Steps the high cutoff up to the channel count; raising it cannot cross the low cutoff,
        /// so no check is needed.
        /// </summary>
        private void buttonHighLimitInc_Click(object sender, EventArgs e)
        {
            int tmp = profile.GetInt("iHighLimit");
            if (tmp == this.ySliderFilterHigh.Maximum)
            {
                return;
            }
            tmp++;
            profile.WriteInt("iHighLimit", tmp);
            this.ySliderFilterHigh.Position = profile.GetInt("iHighLimit");
            textBoxHighLimit.Text = profile.GetInt("iHighLimit").ToString();
        }

        /// <summary>
        /// Both cutoff sliders have minimum 0, so comparing with the high slider's minimum stops
        /// the low cutoff at 0.
        /// </summary>
        private void buttonLowLimitDec_Click(object sender, EventArgs e)
        {
            int tmp = profile.GetInt("iLowLimit");
            if (tmp == this.ySliderFilterHigh.Minimum)
            {
                return;
            }
            tmp--;
            profile.WriteInt("iLowLimit", tmp);
            this.ySliderFilterLow.Position = profile.GetInt("iLowLimit");
            textBoxLowLimit.Text = profile.GetInt("iLowLimit").ToString();
        }

        /// <summary>
        /// Steps the low cutoff up to its maximum and pushes the high cutoff along when it would
        /// fall below.
        /// </summary>
        private void buttonLowLimitInc_Click(object sender, EventArgs e)
        {
            int tmp = profile.GetInt("iLowLimit");
            if (tmp == this.ySliderFilterLow.Maximum)
            {
                return;
            }
            tmp++;
            profile.WriteInt("iLowLimit", tmp);
            this.ySliderFilterLow.Position = profile.GetInt("iLowLimit");
            textBoxLowLimit.Text = profile.GetInt("iLowLimit").ToString();
            if (this.ySliderFilterHigh.Position < this.ySliderFilterLow.Position)
            {
                this.ySliderFilterHigh.Position = this.ySliderFilterLow.Position;
                profile.WriteInt("iHighLimit", this.ySliderFilterHigh.Position);
            }
            textBoxHighLimit.Text = profile.GetInt("iHighLimit").ToString();
            textBoxLowLimit.Text = profile.GetInt("iLowLimit").ToString();
        }

        private void comboBoxCarrier_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each new selection becomes the carrier file at once.
            ComboAndTextSync();
        }

        private void comboBoxCarrier_DropDown(object sender, EventArgs e)
        {
            // Restores folders and rebuilds the list just before it opens, so loops added to the
            // folder since the last fill appear.
            RecoverFoldersFiles();
            FillCarrierCombo();
            string soundLoops = profile.GetString("sSoundLoops", "C:\\");
            string[] files = Directory.GetFiles(soundLoops, "*.wav");
            string[] onlyNames = new string[files.Length];
            for (int i = 0; i<files.Length; i++)
            {
                onlyNames[i] = Path.GetFileName(files[i]);
            }
            this.comboBoxCarrier.Items.Clear();
            this.comboBoxCarrier.Items.AddRange(onlyNames);
            comboBoxCarrier.Sorted = true;
            if (profile.GetString("sSelectedCarrierFile", "_none_.wav").Equals("_none_.wav"))
            {
                if (comboBoxCarrier.Items.Count > 0)
                {
                    comboBoxCarrier.SelectedIndex = 0;
                }
            }
            else
            {
                comboBoxCarrier.SelectedItem = profile.GetString("sSelectedCarrierFile");
            }
        }
 
        /// <summary>
        /// Lists the WAV names in SoundLoops, sorted; full paths are rebuilt later from
        /// sSoundLoops. The sentinel _none_.wav means nothing was chosen yet, so the first item is
        /// selected; otherwise the remembered name is reselected. A selection change fires
        /// SelectedIndexChanged and so ComboAndTextSync.
        /// </summary>
        private void FillCarrierCombo()
        {
            string soundLoops = profile.GetString("sSoundLoops", "C:\\");
            string[] files = Directory.GetFiles(soundLoops, "*.wav");
            string[] onlyNames = new string[files.Length];
            for (int i = 0; i < files.Length; i++)
            {
                onlyNames[i] = Path.GetFileName(files[i]);
            }
            this.comboBoxCarrier.Items.Clear();
            this.comboBoxCarrier.Items.AddRange(onlyNames);
            comboBoxCarrier.Sorted = true;
            if (profile.GetString("sSelectedCarrierFile", "_none_.wav").Equals("_none_.wav"))
            {
                if (comboBoxCarrier.Items.Count > 0)
                {
                    comboBoxCarrier.SelectedIndex = 0;
                }
            }
            else
            {
                comboBoxCarrier.SelectedItem = profile.GetString("sSelectedCarrierFile");
            }
        }

        /// <summary>
        /// Saving needs the global license flag. The chosen path goes into sSaveFileName with line
        /// output off and file saving on, then the preview's DoVocoding path runs. The try covers
        /// only starting the run; errors inside the worker are not caught here.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            bool bLicensed = profile.GetBoolGlobal("bLicense");
            if (!bLicensed)
            {
                MessageBox.Show("Saving is disabled in trial mode!", Application.ProductName, MessageBoxButtons.OK);
                return;
            }
            string extension = ".wav";
            string defaultMyDocuments = profile.GetString("sMyDoc");
            // Starts in the last save folder, else in the base documents folder.
            saveFileDialog1.InitialDirectory = profile.GetString("sLastFileSaveFolder", defaultMyDocuments);
            saveFileDialog1.Filter = string.Format("Audio file (*{0})|*{1}", extension, extension);
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.FileName = "VocodedFile";
            if (DialogResult.OK == saveFileDialog1.ShowDialog())
            {
                string fullPathFileName = saveFileDialog1.FileName;
                string directoryName = Path.GetDirectoryName(fullPathFileName);
                profile.WriteString("sLastFileSaveFolder", directoryName);

                try
                {
                    profile.WriteString("sSaveFileName", fullPathFileName);
                    profile.WriteBool("bLineOut", false);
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

        private void ClickSoundFileOpen()
        {
            // The FileOk handler is attached to this dialog instance only and fires only when the
            // user confirms, so the ShowDialog result is not needed.
            OpenFileDialog openFileDialogSound = new OpenFileDialog();
            openFileDialogSound.InitialDirectory = profile.GetString("sSoundFiles");
            openFileDialogSound.Filter = "Sound files (*.wav)|*.wav|WAV files (*.wav)|*.wav";
            openFileDialogSound.FilterIndex = 1;
            openFileDialogSound.RestoreDirectory = true;
            openFileDialogSound.FileOk += new CancelEventHandler(openFileDialogSound_FileOk);
            openFileDialogSound.ShowDialog();
        }

        void openFileDialogSound_FileOk(object sender, CancelEventArgs e)
        {
            // The chosen WAV becomes the carrier directly, with no import step and no change to
            // the loop/import radio.
            string selectedFile = ((OpenFileDialog)sender).FileName;
            try
            {
                profile.WriteString("sCarrierFile", selectedFile);
                textBoxCarrier.Text = Path.GetFileName(profile.GetString("sCarrierFile", ""));
            }
            catch
            {
            }
        }

        private void ClickVoiceFileOpen()
        {
            OpenFileDialog openFileDialogModulator = new OpenFileDialog();
            openFileDialogModulator.InitialDirectory = profile.GetString("sVoiceFiles");
            // The voice accepts WAV, AIFF, WMA and MP3 directly, while the carrier dialog offers
            // WAV only and leaves other formats to the import button.
            openFileDialogModulator.Filter = "Voice files (*.wav,*.aif,*.wma,*.mp3)|*.wav;*.aif;*.wma;*.mp3|WAV files (*.wav)|*.wav|AIFF files (*.aif)|*.aif|WMA files (*.wma)|*.wma|MP3 files (*.mp3)|*.mp3";
            openFileDialogModulator.FilterIndex = 1;
            openFileDialogModulator.RestoreDirectory = false;
            openFileDialogModulator.FileOk += new CancelEventHandler(openFileDialogModulator_FileOk);
            openFileDialogModulator.ShowDialog();
        }

        void openFileDialogModulator_FileOk(object sender, CancelEventArgs e)
        {
            string fullPathFileName = ((OpenFileDialog)sender).FileName;
            string directoryName = Path.GetDirectoryName(fullPathFileName);
            // The folder is stored before the path itself, so it is kept even if the later write
            // fails and the catch swallows the error.
            profile.WriteString("sLastFileOpenFolder", directoryName);
            try
            {
                profile.WriteString("sModulatorFile", fullPathFileName);
                textBoxModulator.Text = Path.GetFileName(profile.GetString("sModulatorFile", ""));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Imports a sound file through the FormImport dialog; on OK the converted file named in
        /// sImportedFile becomes the carrier. This is the same handshake RestoreSoundLoops drives
        /// without a dialog.
        /// </summary>
        private void buttonImportMP3WMA_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialogImport = new OpenFileDialog();
            openFileDialogImport.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            openFileDialogImport.Filter = "Sound files (*.wav,*.aif,*.wma,*.mp3)|*.wav;*.aif;*.wma;*.mp3|WAV files (*.wav)|*.wav|AIFF files (*.aif)|*.aif|WMA files (*.wma)|*.wma|MP3 files (*.mp3)|*.mp3";
            openFileDialogImport.FilterIndex = 1;
            openFileDialogImport.RestoreDirectory = false;
            if (openFileDialogImport.ShowDialog() == DialogResult.OK)
            {
                profile.WriteString("sImportFile", openFileDialogImport.FileName);
                FormImport f = new FormImport(profile);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    string fileNameProvided = profile.GetString("sImportedFile");
                    profile.WriteString("sCarrierFile", fileNameProvided);
                    textBoxCarrier.Text = Path.GetFileName(profile.GetString("sCarrierFile"));
                }
                f.Dispose();
            }
        }

        private void FormVocoder_Load(object sender, EventArgs e)
        {
        }

        private void checkBoxShowAdvanced_CheckedChanged(object sender, EventArgs e)
        {
            // Persists the choice first, since FitFormSize reads it from the profile.
            profile.WriteBool("bCheckBoxShowAdvanced", checkBoxShowAdvanced.Checked);
            FitFormSize();
        }

        /// <summary>
        /// 330 ends just below the show-advanced checkbox (y 309, height 17), hiding everything
        /// from the Advanced Options label at y 344 down; 689 shows the full layout.
        /// </summary>
        private void FitFormSize()
        {
            Int32 setHeight = 689;
            Int32 nosetHeight = 330;
            if (profile.GetBool("bCheckBoxShowAdvanced"))
            {
                this.ClientSize = new Size(this.ClientSize.Width, setHeight);
            }
            else
            {
                this.ClientSize = new Size(this.ClientSize.Width, nosetHeight);
            }
        }

        /// <summary>
        /// Voice counterpart of buttonCarrierPlay_Click, using PLAYMODULATOR and bModulatorPlay.
        /// </summary>
        private void buttonPlayLoadVoice_Click(object sender, EventArgs e)
        {
            RecoverFoldersFiles();
            if (PLAYMODULATOR)
            {
                PLAYMODULATOR = false;
                playModulator.Stop();
                buttonPlayLoadVoice.Text = "play";
                profile.WriteBool("bModulatorPlay", false);
            }
            else
            {
                string wavFilePlayBack = profile.GetString("sModulatorFile", "Modulator.wav");
                profile.WriteBool("bModulatorPlay", true);
                playModulator = new YPlay(profile, wavFilePlayBack);
                PLAYMODULATOR = true;
                playModulator.Start();
                buttonPlayLoadVoice.Text = "stop";
            }

            DisableEnableControlsWhileModulatorLoadPlaying();
        }

        /// <summary>
        /// Enabled state follows bModulatorPlay; OnUI_Done calls it again after clearing the flag.
        /// </summary>
        private void DisableEnableControlsWhileModulatorLoadPlaying()
        {
            bool activate = !profile.GetBool("bModulatorPlay");
            // Voice
            labelSoundSource.Enabled = activate;
            comboBoxCarrier.Enabled = activate;
            textBoxCarrier.Enabled = activate;
            textBoxModulator.Enabled = activate;
            // 
            ySliderVolume.Enabled = activate;
            buttonVocode.Enabled = activate;
            buttonVocodeStop.Enabled = activate;
            buttonRecord.Enabled = activate;
            buttonVoiceFile.Enabled = activate;
            buttonCarrier.Enabled = activate;
            buttonSoundFile.Enabled = activate && radioButtonLoadSound.Checked;
            buttonImportMP3WMA.Enabled = activate && radioButtonLoadSound.Checked;
            buttonSave.Enabled = activate;
        }

        /// <summary>
        /// Returns when nothing is selected, e.g. an empty SoundLoops folder. sCarrierFile gets the
        /// full path and sSelectedCarrierFile the bare name that FillCarrierCombo reselects by.
        /// </summary>
        private void ComboAndTextSync()
        {
            if (comboBoxCarrier.SelectedItem == null)
            {
                return;
            }
            string fromCombo = Path.Combine(profile.GetString("sSoundLoops"), comboBoxCarrier.SelectedItem.ToString());
            // combo always update on change, if a wav file is chosen
            profile.WriteString("sCarrierFile", fromCombo);
            // text in combo also to sSelectedCarrierFile
            profile.WriteString("sSelectedCarrierFile", comboBoxCarrier.SelectedItem.ToString());
            textBoxCarrier.Text = profile.GetString("sSelectedCarrierFile"); 
        }

        /// <summary>
        /// Writes defaults into both controls and profile directly rather than through
        /// SyncPitchAndFilter: 256 channels, cutoffs 0 to 256, pitch 0 in ±256, volume 100. The
        /// window-length handler stores 1024 and overlap 512 only if the combo's selection actually
        /// changes.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            profile.WriteBool("bCheckBoxHighChannelReset", true);
            checkBoxHighChannelReset.Checked = profile.GetBool("bCheckBoxHighChannelReset");
            // Volume
            profile.WriteInt("iVolume", 100);
            ySliderVolume.Position = (profile.GetInt("iVolume", 100) > ySliderVolume.Maximum ? ySliderVolume.Maximum : profile.GetInt("iVolume", 100));
            // WindowLength
            comboBoxWindowLength.SelectedItem = "1024";
            // Channels
            ySliderChannel.Position = 256;
            profile.WriteInt("iChannelCount", 256);
            textBoxChannelCount.Text = "256";
            // Filter
            ySliderFilterHigh.Maximum = 256;
            ySliderFilterHigh.Position = 256;
            profile.WriteInt("iHighLimit", 256);
            textBoxHighLimit.Text = "256";
            ySliderFilterLow.Maximum = 256;
            ySliderFilterLow.Position = 0;
            profile.WriteInt("iLowLimit", 0);
            textBoxLowLimit.Text = "0";
            // Pitch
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

        private void contextMenu_Opening(object sender, CancelEventArgs e)
        {
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so the busy check also guards Exit.
            this.Close();
        }

        private void webSiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the link from a new thread so the UI thread does not wait on Process.Start.
            Thread oThread;
            oThread = new Thread(new ThreadStart(WebSite));
            oThread.Start();
        }

        private void WebSite()
        {
            System.Diagnostics.Process.Start("http://download.vocoder.example");
        }

        private void licenseKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuaviNor.GUI.ShowFormReg fr = new QuaviNor.GUI.ShowFormReg();
            fr.ShowDialog(profile, TopMost);
        }

        private void buyNowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears TopMost so the opened browser can appear above this form; the link comes from
            // the global profile.
            TopMost = false;
            Thread oThread;
            oThread = new Thread(new ThreadStart(Purchase));
            oThread.Start();
        }

        private void Purchase()
        {
            string purchaseUrl = this.profile.GetStringGlobal("sPurchaseLink");
            System.Diagnostics.Process.Start(purchaseUrl);
        }

        private void aboutTalviViaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.About();
        }

        /// <summary>
        /// Handles both directions: the two radios share groupBox2, so checking "load a file"
        /// unchecks this one and fires this handler. Switching to load mode resets the voice to the
        /// bundled sample.
        /// </summary>
        private void radioButtonRecordVoice_CheckedChanged(object sender, EventArgs e)
        {
            profile.WriteBool("bVoiceCapture", radioButtonRecordVoice.Checked);
            bool bVoiceCapture = profile.GetBool("bVoiceCapture");
            buttonRecord.Visible = bVoiceCapture;
            textBoxModulator.Visible = !bVoiceCapture;
            buttonVoiceFile.Enabled = !bVoiceCapture;
            if (!bVoiceCapture)
            {
                profile.WriteString("sModulatorFile", profile.GetString("sSampleVoiceFile"));
                textBoxModulator.Text = Path.GetFileName(profile.GetString("sModulatorFile"));
            }
        }

        private void radioButtonLoadVoice_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Also fires in both directions, since both carrier radios share groupBox1. Loop mode
        /// copies the combo selection into sCarrierFile; import mode resets the carrier to the
        /// sample sound file.
        /// </summary>
        private void radioButtonLoadSound_CheckedChanged(object sender, EventArgs e)
        {
            profile.WriteBool("bCheckBoxImportLoad", radioButtonLoadSound.Checked);
            bool bImportLoad = profile.GetBool("bCheckBoxImportLoad");
            comboBoxCarrier.Visible = !bImportLoad;
            textBoxCarrier.Visible = buttonSoundFile.Enabled = buttonImportMP3WMA.Enabled = bImportLoad;
            if (!bImportLoad)
            {
                ComboAndTextSync();
            }
            else
            {
                profile.WriteString("sCarrierFile", profile.GetString("sSampleSoundFile"));
                textBoxCarrier.Text = Path.GetFileName(profile.GetString("sCarrierFile"));
            }
        }

        private void buttonMenu_Click(object sender, EventArgs e)
        {
            contextMenu.Show(this, PointToClient(Control.MousePosition));
        }
    }
}
