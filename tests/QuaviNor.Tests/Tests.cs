/*
 * The tests: one per job, driven through the program's own classes and handlers as its windows
 * join them, then the rules the jobs rest on. A small runner calls each test on this STA thread,
 * prints ok or FAIL per test and a count, and exits non-zero when one fails. Run it with HOME set
 * to an empty folder, since the profile and the user's folders are kept under HOME.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NAudio.Wave;
using QuaviNor.DSP;
using QuaviNor.GUI;
using QuaviNor.ZenriNex;

namespace QuaviNor.Tests
{
    /// <summary>
    /// Holds the runner, the reflection and message-loop helpers, and one method per test; passed
    /// and failed are the only state kept in memory across tests, while the profile and folders
    /// under Home carry over from one test to the next.
    /// </summary>
    static class Tests
    {
        /// <summary>
        /// Only Run changes these counters, and Main's exit code rests on failed alone.
        /// </summary>
        static int passed, failed;
        /// <summary>
        /// Start looks here for the stored profile file, so this path must match where YProfile
        /// stores it, or Start's checks fail.
        /// </summary>
        static readonly string Home = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "QuaviNor");
        /// <summary>
        /// A fresh folder under the temp path for each run, named with a 32-digit GUID, so files
        /// left by an earlier run cannot satisfy a check.
        /// </summary>
        static readonly string Output = Path.Combine(Path.GetTempPath(), "quavinor-test-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The start of a Windows Media file, which the stand-in reader refuses.
        /// </summary>
        static readonly byte[] WmaHead = { 0x30, 0x26, 0xB2, 0x75, 0x8E, 0x66, 0xCF, 0x11, 0xA6, 0xD9, 0x00, 0xAA, 0x00, 0x62 };

        /// <summary>
        /// Windows Forms dialogs and the timers that When arms need a single-threaded apartment, so
        /// the tests run one after another on this thread.
        /// </summary>
        [STAThread]
        static int Main()
        {
            // Wave, Vocoded and Files write straight into Output, so it must exist before the
            // first test.
            Directory.CreateDirectory(Output);
            // Start must come first: its first check expects no stored profile, which holds only
            // with an empty HOME, and later tests restore the profile it stores.
            Run("start: Cancel on the trial dialog ends, OK runs the vocoder and stores the profile", Start);
            Run("profile: values and globals come back in a new profile", ProfileRoundTrip);
            Run("preview: the output follows the voice, band by band, one run at a time", Preview);
            Run("play: the voice plays to the output and the button comes back", PlayVoice);
            Run("record: the microphone lands in voice.wav, the new voice", Record);
            Run("import: a segment of an MP3 becomes a mono WAV; a file that cannot be read or written is refused", ImportSegment);
            Run("trial: saving is refused and output stops after 66 s", Trial);
            Run("sliders: each slider writes its profile value", Sliders);
            Run("menu: About opens, registration stores e-mail and key and unlocks nothing", Menu);
            Run("channels: fewer channels clamp pitch and cutoffs", ChannelClamp);
            Run("YAPI: channel, sample size and double conversions", Conversions);
            Run("FFT: a round trip gives the input back and a tone lands in its bin", FourierTransform);
            Run("queues: bytes and doubles come out in order", Queues);
            Run("files: LoopRead wraps, read ends with -1, unknown content is refused", Files);
            Console.WriteLine("{0} passed, {1} failed", passed, failed);
            // Returns 1 if any test failed, so a script can test the exit code.
            return failed == 0 ? 0 : 1;
        }

        /// <summary>
        /// Catches every exception, so one failing test is counted and printed while the remaining
        /// tests still run; Check and Pump fail a test by throwing.
        /// </summary>
        static void Run(string name, Action test)
        {
            try
            {
                test();
                passed++;
                Console.WriteLine("ok   " + name);
            }
            catch (Exception e)
            {
                failed++;
                Console.WriteLine("FAIL " + name + "\n" + e);
            }
        }

        /// <summary>
        /// The exception's message is the expectation, and Run prints it together with the stack
        /// trace.
        /// </summary>
        static void Check(bool condition, string what)
        {
            if (!condition)
            {
                throw new Exception("expected: " + what);
            }
        }

        /// <summary>
        /// Reads a private instance field through reflection; a misspelt name makes GetField return
        /// null, so the call throws and the test fails; private fields declared on a base class are
        /// not found.
        /// </summary>
        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Calls a private event handler with the form as sender and EventArgs.Empty, as the
        /// designer's wiring would. The call is synchronous, so a modal dialog it opens blocks here
        /// until closed, and a When must be armed before it.
        /// </summary>
        static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>
        /// Presses the left button on a slider at x, as a click or the start of a drag does.
        /// </summary>
        static void Press(YSlider slider, int x)
        {
            // OnMouseDown is protected on Control, so it is looked up there; Invoke dispatches
            // virtually, so YSlider's own override runs. The press is one left click at height 5.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(slider, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0) });
        }

        /// <summary>
        /// Acts on the first open form of type T once a message loop shows it, such as a modal
        /// dialog that the code under test opens; a form given as other is passed over.
        /// </summary>
        static void When<T>(Action<T> act, Form other = null) where T : Form
        {
            // A Windows Forms timer ticks only while a message loop runs on this thread, such as
            // ShowDialog, a modal message or Pump's DoEvents. So act runs inside the loop of the
            // call that opened the form, and When must be armed before that blocking call.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            // Polls every 100 ms, so act runs at most about that long after the form shows.
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    // With T as Form any visible window matches, so other keeps a window that is
                    // already open, such as the vocoder window, from being taken for the message
                    // under test.
                    if (f is T && f.Visible && f != other)
                    {
                        // Stops before acting, because act may start a nested message loop, for
                        // example by clicking a button that opens a dialog, and a tick inside that
                        // loop would act a second time.
                        timer.Stop();
                        act((T)f);
                        // Acts on one form per tick; if none ever shows, the timer keeps polling,
                        // and a later test's form can match it.
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Runs the message loop until the condition holds or the timeout passes, so timers and
        /// work queued for this thread go on while the test waits.
        /// </summary>
        static void Pump(Func<bool> until, int seconds, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                // The short sleep keeps the wait from spinning a core between DoEvents calls.
                Thread.Sleep(10);
            }
            // Tests the condition once more after the loop, so a condition that became true in the
            // last pass still passes, and a timeout fails with what.
            Check(until(), what);
        }

        /// <summary>
        /// Each call makes a new YProfile restored from the name whose stored file Start checks, so
        /// every test starts from what was last stored.
        /// </summary>
        static YProfile Profile()
        {
            YProfile profile = new YProfile();
            profile.RestoreProfile("TalviViaWin");
            return profile;
        }

        /// <summary>
        /// Shows the window modelessly and handles pending messages once, so it is on screen before
        /// a test clicks its handlers.
        /// </summary>
        static FormVocoder Vocoder(YProfile profile)
        {
            FormVocoder form = new FormVocoder(profile);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Root mean square of each frame of a file's first channel.
        /// </summary>
        static double[] Envelope(string name, double frameSeconds)
        {
            using (WaveFileReader file = new WaveFileReader(name))
            {
                // The sample provider yields floats whatever the file's bit depth, so the envelope
                // of a 16-bit file is on the same scale as any other.
                ISampleProvider reader = file.ToSampleProvider();
                int channels = reader.WaveFormat.Channels;
                // One frame holds every interleaved channel: at 8000 Hz and 0.05 s that is 400
                // samples per channel, 800 floats for stereo.
                float[] frame = new float[(int)(reader.WaveFormat.SampleRate * frameSeconds) * channels];
                System.Collections.Generic.List<double> rms = new System.Collections.Generic.List<double>();
                // Only full frames count, so a trailing partial frame is dropped: a 12800-sample
                // mono file read in 0.8 s frames of 6400 gives exactly two values.
                while (reader.Read(frame, 0, frame.Length) == frame.Length)
                {
                    double sum = 0;
                    // Stepping by the channel count visits only the first channel of each
                    // interleaved sample.
                    for (int i = 0; i < frame.Length; i += channels)
                    {
                        sum += frame[i] * frame[i];
                    }
                    // sum times channels over the frame length is the sum over the samples per
                    // channel, so this is the root mean square of the first channel.
                    rms.Add(Math.Sqrt(sum * channels / frame.Length));
                }
                return rms.ToArray();
            }
        }

        /// <summary>
        /// Pearson correlation of the two envelopes over their common length: 1 for the same shape
        /// at any scale. A flat envelope gives 0/0, which is NaN, and every greater-than check
        /// against NaN fails.
        /// </summary>
        static double Correlation(double[] a, double[] b)
        {
            // Envelopes of slightly different length are compared over the shorter one.
            int n = Math.Min(a.Length, b.Length);
            double ma = 0, mb = 0, ab = 0, aa = 0, bb = 0;
            for (int i = 0; i < n; i++)
            {
                ma += a[i] / n;
                mb += b[i] / n;
            }
            for (int i = 0; i < n; i++)
            {
                ab += (a[i] - ma) * (b[i] - mb);
                aa += (a[i] - ma) * (a[i] - ma);
                bb += (b[i] - mb) * (b[i] - mb);
            }
            return ab / Math.Sqrt(aa * bb);
        }

        /// <summary>
        /// Writes a mono 16-bit WAV of the given samples at 8000 Hz.
        /// </summary>
        static string Wave(string name, int count, Func<int, double> sample)
        {
            string file = Path.Combine(Output, name);
            // 8000 Hz, 16-bit mono: the sample rate that the Preview and Trial sample counts
            // assume.
            using (WaveFileWriter writer = new WaveFileWriter(file, new WaveFormat(8000, 16, 1)))
            {
                for (int i = 0; i < count; i++)
                {
                    // The sample function gets the sample index; the callers keep their amplitudes
                    // at 0.5 or below.
                    writer.WriteSample((float)sample(i));
                }
            }
            return file;
        }

        /// <summary>
        /// Runs Vocode as a save does and returns the saved file.
        /// </summary>
        static string Vocoded(YProfile profile, string carrierFile, string voice)
        {
            // The run must not start in the stopped state, must not play to the line output, and
            // must write to the save file named next.
            profile.WriteBool("bVocodeStop", false);
            profile.WriteBool("bLineOut", false);
            profile.WriteBool("bFileSave", true);
            profile.WriteString("sSaveFileName", Path.Combine(Output, "saved.wav"));
            AudioInputStream carrier = new AudioInputStream();
            AudioInputStream modulator = new AudioInputStream();
            Check(carrier.Open(carrierFile) == 0 && modulator.Open(voice) == 0, "files open");
            // 8000 samples per second times 2 bytes over 20 is 800 bytes, that is 400 samples or
            // 50 ms per slice, the line slices that Preview's tone length is chosen for.
            new Vocode(profile).Cooker(carrier, modulator, null, 8000 * 2 / 20);
            carrier.close();
            modulator.close();
            // Vocode reports where it saved through sSavedFile, which is read back here.
            return profile.GetString("sSavedFile");
        }

        static double Seconds(string file)
        {
            using (WaveFileReader reader = new WaveFileReader(file))
            {
                return reader.TotalTime.TotalSeconds;
            }
        }

        /// <summary>
        /// Runs the program's start twice: Cancel must end before the vocoder window and store
        /// nothing, then OK must open the window and store the profile when it closes.
        /// </summary>
        static void Start()
        {
            string stored = Path.Combine(Home, "TalviViaWin.profile");
            bool dialog = false, vocoder = false;
            When<FormStart>(f => { dialog = true; f.CancelButton.PerformClick(); });
            // Armed once for both runs: after Cancel no vocoder window appears, so this timer
            // keeps polling and closes the window in the second run.
            When<FormVocoder>(f => { vocoder = true; f.Close(); });
            // The constructor blocks while the dialog and window are open, so both When timers
            // must be armed beforehand.
            new Start(new string[0]);
            Check(dialog && !vocoder && !File.Exists(stored), "Cancel ends before the vocoder window");

            // vocoder is not cleared, since its When is still pending and the first run left it
            // false.
            dialog = false;
            When<FormStart>(f => { dialog = true; f.AcceptButton.PerformClick(); });
            new Start(new string[0]);
            Check(dialog && vocoder && File.Exists(stored), "OK opens the vocoder window and closing it stores the profile");
            // A new profile restored from the file that closing the vocoder window stored.
            YProfile profile = Profile();
            Check(profile.GetStringGlobal("sProductCode") == "VOCWINDOWS" && !profile.GetBoolGlobal("bLicense"), "globals stored, no licence");
            Check(File.Exists(Path.Combine(profile.GetString("sSoundLoops"), "SawChord.wav")) && File.Exists(profile.GetString("sCarrierFile")),
                "bundled loops and sample sound imported as WAV");
        }

        /// <summary>
        /// Uses its own profile name, so the values written here never reach the profile the other
        /// tests restore.
        /// </summary>
        static void ProfileRoundTrip()
        {
            YProfile profile = new YProfile();
            profile.RestoreProfile("RoundTrip");
            // GetInt with a default returns 7 for a key never written, and an unwritten global
            // string reads as empty.
            Check(profile.GetStringGlobal("sKey") == "" && !profile.GetBoolGlobal("bLicense") && profile.GetInt("iPitch", 7) == 7,
                "defaults for keys never written");
            // One value of each kind, and one global, is written before storing.
            profile.WriteInt("iPitch", -12);
            profile.WriteDouble("dImportLength", 2.5);
            profile.WriteString("sCarrierFile", "a.wav");
            profile.WriteStringGlobal("sEmail", "me@example.com");
            profile.StoreProfile();
            // A second instance restores by name, so every value must come back from what
            // StoreProfile wrote.
            YProfile again = new YProfile();
            again.RestoreProfile("RoundTrip");
            // Comparing 2.5 exactly is sound, as 2.5 is exact in binary floating point.
            Check(again.GetInt("iPitch") == -12 && again.GetDouble("dImportLength") == 2.5 && again.GetString("sCarrierFile") == "a.wav"
                && again.GetStringGlobal("sEmail") == "me@example.com", "every value back");
        }

        static void Preview()
        {
            string played = Path.Combine(Output, "preview.wav");
            // Sends the line output into this file, so the played sound can be measured
            // afterwards.
            Environment.SetEnvironmentVariable("QUAVINOR_LINEOUT_WAV", played);
            YProfile profile = Profile();
            using (FormVocoder form = Vocoder(profile))
            {
                Click(form, "buttonVocode_Click");
                // bVocodeStop reads false while a run is going.
                Check(!profile.GetBool("bVocodeStop"), "a run started");
                // The run is expected to end by itself at the end of the voice, which sets
                // bVocodeStop again.
                Pump(() => profile.GetBool("bVocodeStop"), 30, "the run ends with the voice");
                // Cleared before the next runs, so preview.wav keeps only the first run's output.
                Environment.SetEnvironmentVariable("QUAVINOR_LINEOUT_WAV", null);

                Button button = (Button)Field(form, "buttonVocode");
                // Start, stop and start again at once: the third click must not begin a second run
                // while the stopped one is still ending.
                Click(form, "buttonVocode_Click");
                Click(form, "buttonVocodeStop_Click");
                Click(form, "buttonVocode_Click");
                Check(profile.GetBool("bVocodeStop"), "no second run while the stopped one finishes");
                // The button shows "preview vocoding" again once the stopped run has finished.
                Pump(() => button.Text == "preview vocoding", 10, "the stopped run ends");
                Click(form, "buttonVocode_Click");
                Check(!profile.GetBool("bVocodeStop"), "then a click starts a run");
                Click(form, "buttonVocodeStop_Click");
                Pump(() => button.Text == "preview vocoding", 10, "the run stops");
            }
            double[] voice = Envelope(profile.GetString("sModulatorFile"), 0.05);
            double[] output = Envelope(played, 0.05);
            // With 50 ms frames, fewer than 4 frames of difference is under 200 ms.
            Check(Math.Abs(output.Length - voice.Length) < 4, "as long as the voice");
            Check(Correlation(voice, output) > 0.6, "loudness follows the voice, correlation " + Correlation(voice, output));

            // 375 Hz lies in the middle of the second of 8 bands. 12800 samples fill 24 windows,
            // which the 400-sample line slices take up to the last sample.
            profile = Profile();
            // Eight bands over the full range, with no pitch shift and full volume, so the tone's
            // band passes unchanged.
            profile.WriteInt("iChannelCount", 8);
            profile.WriteInt("iLowLimit", 0);
            profile.WriteInt("iHighLimit", 8);
            profile.WriteInt("iPitch", 0);
            profile.WriteInt("iVolume", 100);
            // With a 1024-sample window and a 512 overlap, windows start every 512 samples: (12800
            // - 1024) / 512 + 1 = 24, and 12800 / 400 = 32 whole slices.
            profile.WriteInt("iWindowLength", 1024);
            profile.WriteInt("iWindowOverlap", 512);
            string tone = Wave("tone.wav", 12800, i => 0.3 * Math.Sin(2 * Math.PI * 375 * i / 8000));
            // The same tone serves as carrier and voice, so only its own band carries sound.
            string saved = Vocoded(profile, tone, tone);
            // bFileSave back at false means the save file was closed; 12800 samples at 8000 Hz are
            // 1.6 s, and the 1 ms tolerance allows no lost or extra slice.
            Check(!profile.GetBool("bFileSave") && Math.Abs(Seconds(saved) - 1.6) < 0.001, "the save file closed with nothing left over, got " + Seconds(saved));
            // Two 0.8 s frames per file; the second one is compared, past the start of the output.
            double level = Envelope(saved, 0.8)[1] / Envelope(tone, 0.8)[1];
            Check(level > 0.3 && level < 3, "the band keeps the tone's loudness, got " + level);
            // A shift of 8 with 8 bands moves every band past the top one, so the output must be
            // exactly zero.
            profile.WriteInt("iPitch", 8);
            Check(Envelope(Vocoded(profile, tone, tone), 0.8)[1] == 0, "shifted past the top band, silence");
        }

        static void PlayVoice()
        {
            string played = Path.Combine(Output, "voice.wav");
            Environment.SetEnvironmentVariable("QUAVINOR_LINEOUT_WAV", played);
            YProfile profile = Profile();
            using (FormVocoder form = Vocoder(profile))
            {
                Button button = (Button)Field(form, "buttonPlayLoadVoice");
                Click(form, "buttonPlayLoadVoice_Click");
                Check(button.Text == "stop", "playing");
                // Playing ends on its own: the button reads "play" again and bModulatorPlay is
                // cleared.
                Pump(() => button.Text == "play" && !profile.GetBool("bModulatorPlay"), 30, "done at the end of the voice");
            }
            Environment.SetEnvironmentVariable("QUAVINOR_LINEOUT_WAV", null);
            // A plain playback, so the bar is higher than Preview's 0.6.
            Check(Correlation(Envelope(profile.GetString("sModulatorFile"), 0.05), Envelope(played, 0.05)) > 0.95, "the voice was played");
        }

        static void Record()
        {
            YProfile profile = Profile();
            // Makes the microphone read the sample voice file, so the recording can be compared
            // with a known sound.
            Environment.SetEnvironmentVariable("QUAVINOR_MIC_WAV", profile.GetString("sSampleVoiceFile"));
            using (FormVocoder form = Vocoder(profile))
            {
                Click(form, "buttonRecord_Click");
                // Waits 1.5 s of wall time while the message loop runs; the 5 s limit only bounds
                // the wait.
                DateTime end = DateTime.Now.AddSeconds(1.5);
                Pump(() => DateTime.Now > end, 5, "recording");
                // The second click on the same button stops the recording.
                Click(form, "buttonRecord_Click");
            }
            Environment.SetEnvironmentVariable("QUAVINOR_MIC_WAV", null);
            string voice = Path.Combine(profile.GetString("sVoiceFiles"), "voice.wav");
            Check(profile.GetString("sModulatorFile") == voice, "the recording is the new voice");
            // The bounds allow for start and stop latency around the 1.5 s pumped.
            Check(Seconds(voice) > 1.2 && Seconds(voice) < 2.0, "1.5 s recorded, got " + Seconds(voice));
            Check(Correlation(Envelope(profile.GetString("sSampleVoiceFile"), 0.05), Envelope(voice, 0.05)) > 0.8, "what the microphone heard");
        }

        static void ImportSegment()
        {
            YProfile profile = Profile();
            // The source is an MP3 beside the test program.
            profile.WriteString("sImportFile", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tone.mp3"));
            // With import-all off, the start and length fields decide the segment.
            profile.WriteBool("bCheckBoxImportAll", false);
            // Made before arming When, but it opens only at ShowDialog below, whose modal loop
            // drives the timer that fills the fields and clicks Import.
            FormImport dialog = new FormImport(profile);
            When<FormImport>(f =>
            {
                ((TextBox)Field(f, "textBoxImportStartPosition")).Text = "0.5";
                ((TextBox)Field(f, "textBoxImportLength")).Text = "1";
                Click(f, "buttonImport_Click");
            });
            Check(dialog.ShowDialog() == DialogResult.OK, "the dialog closes with OK");
            string imported = profile.GetString("sImportedFile");
            // The target takes the source's name with a .wav extension, inside the sSoundFiles
            // folder.
            Check(imported == Path.Combine(profile.GetString("sSoundFiles"), "tone.wav"), "named after the source in SoundFiles");
            using (WaveFileReader reader = new WaveFileReader(imported))
            {
                Check(reader.WaveFormat.Channels == 1 && reader.WaveFormat.BitsPerSample == 16 && reader.WaveFormat.SampleRate == 44100, "mono 16-bit");
                // Starting at 0.5 s with a length of 1 s, the bounds leave room for frame rounding
                // in the decoder.
                Check(reader.TotalTime.TotalSeconds > 0.9 && reader.TotalTime.TotalSeconds < 1.3, "one second kept, got " + reader.TotalTime.TotalSeconds);
            }

            string wma = Path.Combine(Output, "refused.wma");
            // A file holding only these leading bytes, which the reader refuses.
            File.WriteAllBytes(wma, WmaHead);
            // Sets the source, opens the dialog and clicks Import; passes only if a message window
            // appeared and the dialog closed with Cancel.
            Func<string, bool> refused = source =>
            {
                profile.WriteString("sImportFile", source);
                bool told = false;
                When<FormImport>(f =>
                {
                    // Armed before the click, since the click blocks while the message is modal;
                    // the import dialog itself is passed over, so only the message matches.
                    When<Form>(m => { told = true; m.Close(); }, f);
                    Click(f, "buttonImport_Click");
                });
                return new FormImport(profile).ShowDialog() == DialogResult.Cancel && told;
            };
            Check(refused(wma), "a file that cannot be read is refused with a message");
            // A refused source must leave no target file behind.
            Check(!File.Exists(Path.Combine(profile.GetString("sSoundFiles"), "refused.wav")), "and nothing is written");
            string mp3 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tone.mp3");
            // Holding the earlier import open with no sharing makes tone.wav unwritable, so
            // importing the same MP3 again must fail with a message.
            using (File.Open(imported, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                Check(refused(mp3), "a target in use is refused with a message");
            }
            // Opening the source alone throws while the import still holds it.
            File.Open(mp3, FileMode.Open, FileAccess.Read, FileShare.None).Close();
        }

        static void Trial()
        {
            YProfile profile = Profile();
            bool refused = false;
            using (FormVocoder form = Vocoder(profile))
            {
                // Any window other than the vocoder window counts as the refusal message, and it
                // is closed so the click can return.
                When<Form>(f => { refused = true; f.Close(); }, form);
                Click(form, "buttonSave_Click");
                // After the refusal no save is pending and no run is left going.
                Check(refused && !profile.GetBool("bFileSave") && profile.GetBool("bVocodeStop"), "save refused in trial mode");
            }

            // Vocode holds the limit for the saved file as for the preview: 70 s of voice give 66 s.
            profile = Profile();
            // 70 s at 8000 Hz is 560000 samples; integer division makes i / 4000 % 2 switch
            // between 0 and 1 every half second, so the voice comes in bursts.
            string voice = Wave("long.wav", 8000 * 70, i => 0.5 * Math.Sin(i * 0.3) * (i / 4000 % 2));
            double saved = Seconds(Vocoded(profile, profile.GetString("sCarrierFile"), voice));
            // The upper bound allows for the last slices in flight when the limit stops the run.
            Check(saved > 66 && saved < 67.5, "stops after 66 s, got " + saved);
        }

        static void Sliders()
        {
            YProfile profile = Profile();
            using (FormVocoder form = Vocoder(profile))
            {
                // Pairs each slider field with the profile key it must write.
                string[,] sliders = { { "ySliderChannel", "iChannelCount" }, { "ySliderVolume", "iVolume" }, { "ySliderPitch", "iPitch" },
                    { "ySliderFilterHigh", "iHighLimit" }, { "ySliderFilterLow", "iLowLimit" } };
                for (int i = 0; i < sliders.GetLength(0); i++)
                {
                    YSlider slider = (YSlider)Field(form, sliders[i, 0]);
                    int before = profile.GetInt(sliders[i, 1]);
                    // A press at three quarters of the width moves the slider, which must then
                    // differ from the value before and equal what was written.
                    Press(slider, slider.Width * 3 / 4);
                    Check(profile.GetInt(sliders[i, 1]) == slider.Position && slider.Position != before, sliders[i, 0] + " writes " + sliders[i, 1]);
                }
            }
        }

        static void Menu()
        {
            YProfile profile = Profile();
            bool about = false;
            using (FormVocoder form = Vocoder(profile))
            {
                // Armed before the menu click, since About opens modally and the click returns
                // only once it closes.
                When<YFormAbout>(f => { about = true; f.Close(); });
                ((ToolStripMenuItem)Field(form, "aboutTalviViaToolStripMenuItem")).PerformClick();
                Check(about, "About opened");
                When<FormReg>(f =>
                {
                    ((TextBox)Field(f, "textBoxEmail")).Text = " me@example.com ";
                    ((TextBox)Field(f, "textBoxKey1")).Text = "ABCD";
                    ((TextBox)Field(f, "textBoxKey2")).Text = "EFGH";
                    ((TextBox)Field(f, "textBoxKey3")).Text = "IJKL";
                    ((TextBox)Field(f, "textBoxKey4")).Text = "MNOP";
                    ((Button)Field(f, "buttonOK")).PerformClick();
                });
                ((ToolStripMenuItem)Field(form, "licenseKeyToolStripMenuItem")).PerformClick();
            }
            // A fresh profile, so the checks read what was stored, not what the window held in
            // memory.
            YProfile stored = Profile();
            Check(stored.GetStringGlobal("sEmail") == "me@example.com" && stored.GetStringGlobal("sKey") == "ABCD-EFGH-IJKL-MNOP", "e-mail and key stored");
            Check(!stored.GetBoolGlobal("bLicense"), "still a trial");
        }

        static void ChannelClamp()
        {
            YProfile profile = Profile();
            // With 6 channels and a pitch of -6, the pitch sits at the bottom of its range.
            profile.WriteInt("iChannelCount", 6);
            profile.WriteInt("iPitch", -6);
            using (FormVocoder form = Vocoder(profile))
            {
                // Six steps up take the low cutoff to 6, the channel count, which also pushes the
                // high cutoff to 6.
                for (int i = 0; i < 6; i++)
                {
                    Click(form, "buttonLowLimitInc_Click");
                }
                Check(profile.GetInt("iLowLimit") == 6 && profile.GetInt("iHighLimit") == 6, "low cutoff stops at the count");
                // Three steps down go 6 to 5 to 4, and the third is held at the minimum of 4.
                for (int i = 0; i < 3; i++)
                {
                    Click(form, "buttonChannelDec_Click");
                }
                Check(profile.GetInt("iChannelCount") == 4, "no fewer than 4 channels");
                // The pitch of -6 is clamped to -4, keeping its sign, and the slider's minimum
                // follows the new count.
                Check(profile.GetInt("iPitch") == -4 && ((YSlider)Field(form, "ySliderPitch")).Minimum == -4, "pitch keeps its sign within the count");
                Check(profile.GetInt("iHighLimit") == 4 && profile.GetInt("iLowLimit") == 4, "cutoffs follow the count");
                // A press at x = 0 is the slider's left end, which must also give 4.
                Press((YSlider)Field(form, "ySliderChannel"), 0);
                Check(profile.GetInt("iChannelCount") == 4, "the slider's left end is 4 channels too");
                Click(form, "buttonReset_Click");
            }
        }

        static void Conversions()
        {
            // Two little-endian stereo frames: 16 and 48 average to 32 (0x20); -32768 and 32766
            // average to -1.
            byte[] stereo = { 0x10, 0x00, 0x30, 0x00, 0x00, 0x80, 0xFE, 0x7F };
            byte[] mono = YAPI.ByteStreamMonoStereoConvert(stereo, 2, 16, 1, false);
            Check(BitConverter.ToInt16(mono, 0) == 0x20 && BitConverter.ToInt16(mono, 2) == -1, "stereo averaged to mono");
            // Unsigned 8-bit to signed 16-bit is (x - 128) * 256: 0x80 gives 0, 0xFF gives 32512
            // and 0x00 gives -32768.
            byte[] wide = YAPI.ByteStreamBitSizeConvert_16_8_to_8_16(new byte[] { 0x80, 0xFF, 0x00 }, 8, 16, false);
            Check(BitConverter.ToInt16(wide, 0) == 0 && BitConverter.ToInt16(wide, 2) == 127 * 256 && BitConverter.ToInt16(wide, 4) == -32768,
                "unsigned 8-bit to signed 16-bit");
            double[] d = YAPI.Int16ToDouble(new short[] { 16384, -32768 }, 2);
            // A volume of 300 percent triples each sample: 16384 becomes 49152 and is clipped to
            // 32767, and -32768 is clipped to -32768.
            byte[] b = YAPI.Double2Byte(YAPI.Volume(d, 300));
            Check(BitConverter.ToInt16(b, 0) == 32767 && BitConverter.ToInt16(b, 2) == -32768, "gain in percent, clipped to 16 bits");
        }

        static void FourierTransform()
        {
            FFT fft = new FFT();
            // 1024 doubles hold 512 complex points, real parts at even indices and imaginary parts
            // at odd ones.
            double[] data = new double[1024];
            double[] original = new double[1024];
            for (int i = 0; i < 512; i++)
            {
                // Eight whole periods over 512 points put the cosine in bin 8, real part at index
                // 16, and bin -8, that is bin 504, at index 1008.
                data[2 * i] = original[2 * i] = Math.Cos(2 * Math.PI * 8 * i / 512);
            }
            fft.four1(data, 1);
            fft.normalize_fft(data, 1024);
            // Index 18 is bin 9, which must be empty beside the tone.
            Check(Math.Abs(data[16] - 0.5) < 1e-9 && Math.Abs(data[1008] - 0.5) < 1e-9 && Math.Abs(data[18]) < 1e-9,
                "the cosine in bins 8 and -8, nothing beside them");
            // The inverse transform runs on the normalized spectrum, so the round trip needs no
            // further scaling.
            fft.four1(data, -1);
            for (int i = 0; i < 1024; i++)
            {
                Check(Math.Abs(data[i] - original[i]) < 1e-9, "round trip at " + i);
            }
        }

        static void Queues()
        {
            YQueue bytes = new YQueue();
            bytes.Write(new byte[] { 1, 2, 3 }, 0, 3);
            // Writes 4 and 5, taken from offset 1 for a count of 2, so the queue holds 1, 2, 3, 4,
            // 5.
            bytes.Write(new byte[] { 9, 4, 5 }, 1, 2);
            byte[] two = new byte[2];
            bytes.Read(two);
            // Reading 2 bytes takes 1 and 2 and leaves 3.
            Check(two[0] == 1 && two[1] == 2 && bytes.QueueSizeInBytes() == 3, "bytes in order");
            bytes.Read(new byte[3]);
            Check(bytes.QueueSizeInBytes() == 0, "bytes drained");
            YDoubleQueue doubles = new YDoubleQueue();
            // Writes 2, 3 and 4, taken from offset 1 for a count of 3.
            doubles.Write(new double[] { 1, 2, 3, 4 }, 1, 3);
            double[] one = new double[1];
            doubles.Read(one);
            double[] rest = new double[3];
            // Reads the next two values into rest[1] and rest[2], leaving rest[0] untouched.
            doubles.Read(rest, 1, 2);
            Check(one[0] == 2 && rest[1] == 3 && rest[2] == 4 && doubles.QueueSizeInSamples() == 0, "doubles in order");
        }

        static void Files()
        {
            string loop = Path.Combine(Output, "loop.wav");
            using (WaveFileWriter writer = new WaveFileWriter(loop, new WaveFormat(8000, 16, 1)))
            {
                // Six bytes are three 16-bit samples: 1, 2 and 3.
                writer.Write(new byte[] { 1, 0, 2, 0, 3, 0 }, 0, 6);
            }
            AudioInputStream stream = new AudioInputStream();
            Check(stream.Open(loop) == 0 && stream.getFormat().getSampleRate() == 8000, "WAV opens");
            byte[] buffer = new byte[stream.getBufferSize()];
            // Each LoopRead returns the whole 6-byte file, and the second starts again from the
            // first sample.
            Check(stream.LoopRead(buffer, 0, buffer.Length) == 6 && stream.LoopRead(buffer, 0, buffer.Length) == 6 && buffer[0] == 1, "LoopRead starts again");
            // Plain read returns -1 at the end instead of wrapping.
            Check(stream.read(buffer, 0, buffer.Length) == -1, "read ends with -1");
            stream.close();
            string wma = Path.Combine(Output, "song.wma");
            File.WriteAllBytes(wma, WmaHead);
            // Open returns -1 for content it refuses and 0 for a file it opens.
            Check(new AudioInputStream().Open(wma) == -1, "a WMA file is refused");
        }
    }
}
