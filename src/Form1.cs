/*
 * Records speech from the microphone or loads a mono WAV file, then scores the audio with a
 * feature extractor and a trained regressor and shows the verdict. Recording or loading fills the
 * shared wavebuffer and samplerate fields. Assessment later reads those fields on a worker task,
 * extracts per-file and per-sound features, scales them and predicts a value that BdiHelper turns
 * into the displayed text. The gender combo box picks the feature and predictor config files, and
 * the language combo box picks both the tale shown for reading aloud and the segmentation config.
 * While any task runs, the inputs are disabled, and every path re-enables them on the UI thread
 * through Invoke.
 */
using FeatExtractor.CommonUtils;
using FeatExtractor.Config;
using FeatExtractor.HLDs;
using NAudio.Wave;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DepressionWF
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Logger named after this form's type, used for progress and error messages.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds the microphone capture while recording is in progress; buttonRecord_Click treats
        /// null as "not recording" and sets it back to null on stop.
        /// </summary>
        WaveIn recorder;
        /// <summary>
        /// Collects raw 16-bit bytes from each DataAvailable callback until RecordingStopped drains
        /// it into wavebuffer.
        /// </summary>
        BufferedWaveProvider bufferedWaveProvider;
        ConfigReader perfileConfigReader;
        ConfigReader persoundConfigReader;
        AIPredictor.Config.AIPredictorConfig predictorconf;
        SegmentationConfig segmentationConfig;
        /// <summary>
        /// Audio for the next assessment as doubles roughly in [-1, 1); stays null until a file is
        /// loaded or a recording stops, and buttonAnalyse_Click does nothing while it is null.
        /// </summary>
        double[] wavebuffer;
        /// <summary>
        /// Sample rate that goes with wavebuffer: 16000 after recording, or the file's own rate
        /// after loading.
        /// </summary>
        int samplerate;

        List<FeatureVectorItem> featureVector = new List<FeatureVectorItem>();
        /// <summary>
        /// Score bands with shared boundaries: 0–14, 14–25 and 25–100, so a value of exactly 14 or
        /// 25 falls on two band edges.
        /// </summary>
        List<DepressionCategory> depressionCategories = 
            new List<DepressionCategory>(new DepressionCategory[]{ new DepressionCategory() { Start=0,End=14,Name=  "healthy"},
                new DepressionCategory() { Start=14,End=25,Name =  "mild depression"},
                new DepressionCategory() { Start=25,End=100,Name =  "severe depression"}});


        /// <summary>
        /// Off-screen buffer for the volume meter; each DataAvailable draws here first and then
        /// renders the whole frame to the panel in one step.
        /// </summary>
        BufferedGraphics drwBufferedGraphicsPanelVolume;
        BufferedGraphicsContext drwBufferedGraphicsContextPanelVolume;
        Graphics drwGraphicsPanelVolume;
        /// <summary>
        /// Animated loader shown while an assessment runs; loaded when the form is constructed,
        /// from a path relative to the working directory.
        /// </summary>
        Image loadingImage = Image.FromFile(@"./Media/loader.gif");


        public Form1()
        {
            log.Info("starting window...");

            InitializeComponent();
            // Matches the combo box's initial "hungarian" text, since SelectedIndexChanged does
            // not run for the designer default.
            richTextBoxTale.LoadFile(@".\Data\HungarianTale.rtf");
            drwGraphicsPanelVolume = Graphics.FromHwnd(panelVolume.Handle);
            drwBufferedGraphicsContextPanelVolume = BufferedGraphicsManager.Current;
            // The buffer must cover the panel area allocated on the next line, so it is sized one
            // pixel larger than the panel in each direction.
            drwBufferedGraphicsContextPanelVolume.MaximumBuffer = new Size(panelVolume.Width + 1, panelVolume.Height + 1);
            drwBufferedGraphicsPanelVolume = drwBufferedGraphicsContextPanelVolume.Allocate(panelVolume.CreateGraphics(), new Rectangle(0, 0, panelVolume.Width, panelVolume.Height));

            log.Info("initializing config files...");
            // Config names are built from the combo box text, so the initial "male" and
            // "hungarian" values decide which files load at startup.
            perfileConfigReader = new ConfigReader("Config/perfile_" + comboBoxGender.Text + ".config");// per file features
            persoundConfigReader = new ConfigReader("Config/persound_" + comboBoxGender.Text + ".config");// per sound features
            predictorconf = AIPredictor.Config.AIPredictorConfigReader.ReadConfig("Config/predictor_" + comboBoxGender.Text + ".config");
            segmentationConfig = SegmentationConfigReader.ReadConfig("Config\\segmentation_" + comboBoxLanguage.Text + ".config");
        }

        private void comboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                // Any text not listed leaves the previous tale in place, but still reaches the
                // segmentation config load below.
                switch (comboBoxLanguage.Text)
                {
                    case "italian":
                        richTextBoxTale.LoadFile(@".\Data\ItalianTale.rtf");
                        break;
                    case "french":
                        richTextBoxTale.LoadFile(@".\Data\FrenchTale.rtf");
                        break;
                    case "english":
                        richTextBoxTale.LoadFile(@".\Data\EnglishTale.rtf");
                        break;
                    case "hungarian":
                        richTextBoxTale.LoadFile(@".\Data\HungarianTale.rtf");
                        break;
                    case "german":
                        richTextBoxTale.LoadFile(@".\Data\GermanTale.rtf");
                        break;

                }

                segmentationConfig = SegmentationConfigReader.ReadConfig("Config\\segmentation_" + comboBoxLanguage.Text + ".config");
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // Falls back to Hungarian and its segmentation config when loading the tale or the
                // config for the chosen language throws.
                comboBoxLanguage.Text = "hungarian";
                segmentationConfig = SegmentationConfigReader.ReadConfig("Config\\segmentation_" + comboBoxLanguage.Text + ".config");
            }
        }

        private void buttonLoad_Click(object sender, EventArgs e)
        {
            openFileDialogAudioSample.ShowDialog();

        }

        private void openFileDialogAudioSample_FileOk(object sender, CancelEventArgs e)
        {
            // Starts only when a non-empty file name was accepted; the inputs stay disabled until
            // ProcessWaveFile(string) re-enables them.
            if (!e.Cancel && !openFileDialogAudioSample.FileName.Equals(""))
            {
                log.Info("loading audio file");
                buttonRecord.Enabled = false;
                buttonAnalyse.Enabled = false;
                buttonLoad.Enabled = false;
                comboBoxGender.Enabled = false;
                comboBoxLanguage.Enabled = false;

                richTextBoxResult.Clear();

                // Reads the file on a worker task so the UI stays responsive; the task marshals
                // all control changes back through Invoke.
                Task.Factory.StartNew(() => { ProcessWaveFile(openFileDialogAudioSample.FileName); });
            }
        }

        private void buttonRecord_Click(object sender, EventArgs e)
        {
            if (recorder == null)
            {
                log.Info("starting recording");
                richTextBoxResult.Clear();
                buttonAnalyse.Enabled = false;
                buttonLoad.Enabled = false;
                comboBoxGender.Enabled = false;
                comboBoxLanguage.Enabled = false;
                // Recording is fixed at 16 kHz, 16-bit mono, matching the format given to both
                // WaveIn and the BufferedWaveProvider.
                SoundProperties.Samplerate = 16000;
                recorder = new WaveIn();
                recorder.WaveFormat = new NAudio.Wave.WaveFormat(16000, 16, 1);
                // Two 100 ms buffers mean DataAvailable fires about ten times a second, and that
                // rate sets how often the volume meter is redrawn.
                recorder.NumberOfBuffers = 2;
                recorder.BufferMilliseconds = 100;
                recorder.DeviceNumber = 0;


                bufferedWaveProvider = new BufferedWaveProvider(new NAudio.Wave.WaveFormat(16000, 16, 1));
                bufferedWaveProvider.BufferLength = 4000000;
                // With DiscardOnBufferOverflow, audio beyond the 4,000,000-byte capacity is
                // dropped instead of raising an error.
                bufferedWaveProvider.DiscardOnBufferOverflow = true;

                recorder.DataAvailable += new EventHandler<WaveInEventArgs>(Recorder_DataAvailable);
                recorder.RecordingStopped += new EventHandler<StoppedEventArgs>(Recorder_RecordingStopped);


                recorder.StartRecording();

                buttonRecord.Text = "STOP RECORDING";
                log.Info("recording started");
            }
            else
            {
                log.Info("stopping recording");

                // Controls are re-enabled here, while wavebuffer itself is only filled once
                // RecordingStopped runs.
                buttonRecord.Enabled = true;
                buttonAnalyse.Enabled = true;
                buttonLoad.Enabled = true;
                comboBoxGender.Enabled = true;
                comboBoxLanguage.Enabled = true;

                recorder.StopRecording();
                recorder = null;

                buttonRecord.Text = "START RECORDING";
                log.Info("recording stopped");
            }
        }

        private void Recorder_DataAvailable(object sender, WaveInEventArgs e)
        {
            // Write the data to our BufferedWaveProvider. This is using our own constructed WaveFormat, note.
            bufferedWaveProvider.AddSamples(e.Buffer, 0, e.BytesRecorded);

            // Calculate the RMS volume and draw it on the volume panel
            double[] outAudioData = new double[e.BytesRecorded / 2];
            for (int sample = 0; sample < e.BytesRecorded; sample += 2)
            {
                // Combines two little-endian bytes into a signed 16-bit sample; bytes 0x00, 0x80
                // give -32768, which scales to exactly -1.0.
                short sample16 = (short)((e.Buffer[sample + 1] << 8) | e.Buffer[sample + 0]);
                outAudioData[sample / 2] = sample16 / 32768f;
            }

            // The result is divided by -120 below, so it is handled as a level between 0 and -120.
            double rms_vol = CommonCalculationFuncs.GetRMS(outAudioData, true);
            drwBufferedGraphicsPanelVolume.Graphics.Clear(Color.White);

            // Fraction of the panel left empty at the top: for example, -30 gives 0.25, so on the
            // 109-pixel panel the green bar starts at y=27 with height 81, and louder input gives
            // a taller bar.
            double nom = rms_vol / -120.0;

            Rectangle border = new Rectangle(0, (int)(panelVolume.Height * nom), panelVolume.Width, (int)(panelVolume.Height - panelVolume.Height * nom));
            using (SolidBrush brush = new SolidBrush(Color.Green))
                drwBufferedGraphicsPanelVolume.Graphics.FillRectangle(brush, border);

            // Copies the finished frame onto the panel through the Graphics created from its
            // handle in the constructor.
            drwBufferedGraphicsPanelVolume.Render(drwGraphicsPanelVolume);
        }
        private void Recorder_RecordingStopped(object sender, StoppedEventArgs e)
        {
            // Read the bytes we have recorded so far into a byte array
            var outgoing = new byte[bufferedWaveProvider.BufferedBytes];
            // Reads everything buffered since recording started. The provider holds up to
            // 4,000,000 bytes, which at 16 kHz 16-bit mono is 125 seconds; later audio is dropped.
            bufferedWaveProvider.Read(outgoing, 0, bufferedWaveProvider.BufferedBytes);

            // There are 2 bytes per sample, so convert to a 16bit array before we play or write the audio
            var floats = new List<double>();

            for (int s = 0; s < outgoing.Length; s += 2)
            {
                // Same little-endian conversion as in Recorder_DataAvailable, applied to the whole
                // recording.
                short sample16 = (short)((outgoing[s + 1] << 8) | outgoing[s + 0]);
                floats.Add(sample16 / 32768f);
            }

            wavebuffer = floats.ToArray();
            // Taken from the WaveIn format, so this is always 16000 for recordings started by this
            // form.
            samplerate=((WaveIn)sender).WaveFormat.SampleRate;
            
            // Empties the provider so the next recording does not start with this one's audio.
            bufferedWaveProvider.ClearBuffer();
        }

        private void ProcessWaveFile(string file)
        {
            try
            {
                using (WaveFileReader reader = new WaveFileReader(file))
                {
                    // Only mono files are accepted; other files re-enable the inputs and return,
                    // leaving wavebuffer and samplerate as they were, with no message shown.
                    if (reader.WaveFormat.Channels != 1)
                    {
                        this.Invoke(new Action(() =>
                        {
                            buttonRecord.Enabled = true;
                            buttonAnalyse.Enabled = true;
                            buttonLoad.Enabled = true;
                            comboBoxGender.Enabled = true;
                            comboBoxLanguage.Enabled = true;
                        }));
                        return;
                    }

                    var buffer = new double[reader.SampleCount];

                    float[] samples;
                    int i = 0;
                    // ReadNextSampleFrame yields one float per channel for each frame and returns
                    // null at the end; only channel 0 is stored, one value per frame.
                    while ((samples = reader.ReadNextSampleFrame()) != null)
                    {
                        buffer[i++] = samples[0];
                    }

                    // The file's own sample rate is kept, so a later assessment tells the
                    // extractor this rate instead of 16000.
                    samplerate = reader.WaveFormat.SampleRate;
                    wavebuffer = buffer;

                    this.Invoke(new Action(() =>
                    {
                        buttonRecord.Enabled = true;
                        buttonAnalyse.Enabled = true;
                        buttonLoad.Enabled = true;
                        comboBoxGender.Enabled = true;
                        comboBoxLanguage.Enabled = true;
                    }));
                    log.Info("audio file loaded: " + file);
                }
            }
            catch (Exception ex)
            {
                log.Error("error in application:\n" + ex.ToString());
                this.Invoke(new Action(() =>
                {
                    richTextBoxResult.AppendText("Error in application. See log file for details.");

                    buttonRecord.Enabled = true;
                    buttonAnalyse.Enabled = true;
                    buttonLoad.Enabled = true;
                    comboBoxGender.Enabled = true;
                    comboBoxLanguage.Enabled = true;
                }));
            }
        }

        /// <summary>
        /// Saves the audio twice, runs feature extraction and the predictor, and then shows the
        /// formatted result on the UI thread.
        /// </summary>
        private void ProcessWaveFile(double[] amps, int samplerate)
        {
            try
            {
                string filename = "recording.wav";
                // The first copy keeps the unnormalized samples scaled to 16-bit, and its header
                // always says 16 kHz whatever the samplerate argument is.
                WaveFileWriter writer = new WaveFileWriter("recording_pre.wav", new NAudio.Wave.WaveFormat(16000, 16, 1));

                List<short> addedSamples = new List<short>();
                for (int i = 0; i < amps.Length; i++)
                    addedSamples.Add((short)(amps[i] * 32768));
                writer.WriteSamples(addedSamples.ToArray(), 0, addedSamples.Count);
                writer.Close();

                amps = (double[])amps.Clone();// normalize a copy, so that assessing the same buffer again starts from its samples
                //normalization
                double normMax = Math.Max(amps.Max(), Math.Abs(amps.Min()));
                double normCoeff = (Math.Pow(2, 15) * 0.95) / normMax;
                for (int i = 0; i < amps.Length; i++)
                    amps[i] *= normCoeff;

                writer = new WaveFileWriter(filename, new NAudio.Wave.WaveFormat(16000, 16, 1));

                addedSamples = new List<short>();
                for (int i = 0; i < amps.Length; i++)
                    addedSamples.Add((short)(amps[i]));
                writer.WriteSamples(addedSamples.ToArray(), 0, amps.Length);
                writer.Close();

                // Must be set before the extractors are built, so they see the rate of this
                // buffer.
                SoundProperties.Samplerate = samplerate;
                // Both extractors receive the normalized samples in 16-bit scale, not the [-1, 1)
                // values, together with the path of the normalized file.
                PerFileHLD hldPerFile = new PerFileHLD(perfileConfigReader.features, amps, filename, true, segmentationConfig);
                featureVector = hldPerFile.RunExtraction();

                PerSoundHLD hldPerSound = new PerSoundHLD(persoundConfigReader.features, amps, filename, false, segmentationConfig);
                // The scaler and regressor receive values by position, so per-file features come
                // first and per-sound features follow.
                featureVector.AddRange(hldPerSound.RunExtraction());

                var regressor = AIPredictor.PredictorSwitcher.GetRegressor(predictorconf.Method, predictorconf.Params);

                // load scaler info from range file
                var scaler = new AIPredictor.ScaleTransform(predictorconf.RangeFile);

                double[] testFeatureVector = featureVector.Select(o => o.Value).ToArray();
                // scale testFeatureVector according to scaler model                
                testFeatureVector = scaler.Transform(testFeatureVector);

                // The raw prediction is logged here, before any correction for gender is applied.
                var testlabel = regressor.Predict(testFeatureVector);

                log.Info("assessment finished: " + testlabel.Value);

                this.Invoke(new Action(() =>
                {
                    // Gender is read on the UI thread when the result arrives, not when the
                    // assessment started.
                    bool female = comboBoxGender.Text == "female";
                    double correctedBdi;
                    // The result array is shown in a fixed order: element 0 in bold, element 1
                    // after "with" as a percentage, and element 2 after "BDI:".
                    var result = BdiHelper.ConvertBDI(testlabel.Value, female, out correctedBdi);

                    richTextBoxResult.Clear();
                    richTextBoxResult.SelectionAlignment = HorizontalAlignment.Center;
                    richTextBoxResult.SelectionFont = new Font(richTextBoxResult.Font.FontFamily, 16, FontStyle.Bold);
                    richTextBoxResult.AppendText(result[0]+"\n");
                    richTextBoxResult.SelectionFont = new Font(richTextBoxResult.Font.FontFamily, 16, FontStyle.Regular);
                    richTextBoxResult.AppendText("with " + result[1] + "%\n");

                    richTextBoxResult.SelectionFont = new Font(richTextBoxResult.Font.FontFamily, 10, FontStyle.Italic);
                    richTextBoxResult.AppendText("\nBDI: " + result[2]);

                    buttonRecord.Enabled = true;
                    buttonAnalyse.Enabled = true;
                    buttonLoad.Enabled = true;
                    comboBoxGender.Enabled = true;
                    comboBoxLanguage.Enabled = true;
                    // Hides the loader that buttonAnalyse_Click showed; the error branch below
                    // does the same.
                    pictureBoxProcessing.Image =null;
                    pictureBoxProcessing.Visible = false;
                }));
            }
            catch (Exception ex)
            {
                log.Error("error in application:\n" + ex.ToString());
                this.Invoke(new Action(() =>
                {
                    richTextBoxResult.Clear();
                    richTextBoxResult.AppendText("Error in application. See log file for details.");

                    buttonRecord.Enabled = true;
                    buttonAnalyse.Enabled = true;
                    buttonLoad.Enabled = true;
                    comboBoxGender.Enabled = true;
                    comboBoxLanguage.Enabled = true;
                    pictureBoxProcessing.Image = null;
                    pictureBoxProcessing.Visible = false;
                }));
            }

        }

        private void buttonAnalyse_Click(object sender, EventArgs e)
        {
            // Nothing happens until a file is loaded or a recording has stopped and filled
            // wavebuffer.
            if (wavebuffer != null)
            {
                log.Info("analysing recording");

                // Logs which configs are active, so a logged result can be traced to the gender
                // and language settings in use at the time.
                log.Info("acoustic config files: " + String.Format("{0} {1}",
                    perfileConfigReader.Filename, persoundConfigReader.Filename));
                log.Info("segmentation: " + String.Format("{0} {1}", segmentationConfig.SegmentationMethod,
                    String.Join(",", segmentationConfig.Params)));
                log.Info("predictor: " + String.Format("{0} {1} {2}", predictorconf.Method, String.Join(",", predictorconf.Params),
                    predictorconf.RangeFile));

                buttonRecord.Enabled = false;
                buttonAnalyse.Enabled = false;
                buttonLoad.Enabled = false;
                comboBoxGender.Enabled = false;
                comboBoxLanguage.Enabled = false;

                pictureBoxProcessing.Visible = true;
                pictureBoxProcessing.BackColor = Color.Transparent;
                pictureBoxProcessing.Image = loadingImage;

                // The lambda reads wavebuffer and samplerate when the task starts running, not
                // when the button was clicked.
                Task.Factory.StartNew(() => { ProcessWaveFile(wavebuffer, samplerate); });
            }

        }

        private void comboBoxGender_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads only the gender-dependent feature and predictor configs; the segmentation
            // config depends on language and is reloaded in comboBoxLanguage_SelectedIndexChanged.
            perfileConfigReader = new ConfigReader("Config/perfile_" + comboBoxGender.Text + ".config");// per file features
            persoundConfigReader = new ConfigReader("Config/persound_" + comboBoxGender.Text + ".config");// per sound features
            predictorconf = AIPredictor.Config.AIPredictorConfigReader.ReadConfig("Config/predictor_" + comboBoxGender.Text + ".config");

        }

        private void pictureBoxProcessing_Click(object sender, EventArgs e)
        {

        }

        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void Form1_Resize(object sender, EventArgs e)
        {

            // Font size grows one point per 50 pixels of width beyond 1220, so a 1320-wide window
            // gives 20 points; integer division makes smaller steps round toward zero, and a
            // minimized or very narrow window keeps at least 1 point.
            richTextBoxTale.Font= new Font(FontFamily.GenericSansSerif,Math.Max(1,18+(this.Width-1220)/50), FontStyle.Regular);

        }
    }
}
