/*
 * Drives Form1 on the test thread: the constructor shows it as Program does, and private fields
 * and handlers are reached by reflection. Pump spins the message loop until a button comes back
 * on. The tests cover the start state, language and gender switching, loading WAV files, and a
 * full assessment checked against a recomputation from the written features. They also cover error
 * logging and recording from a WAV-backed WaveIn. Parallel runs are off because the tests share
 * working-directory files and the process environment.
 */
using AIPredictor;
using AIPredictor.Config;
using FeatExtractor.Config;
using NAudio.Wave;
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DepressionWF.Tests
{
    /// <summary>
    /// The jobs through Form1, built and shown as Program starts it.
    /// </summary>
    public class FormTests : IDisposable
    {
        Form1 form;

        public FormTests()
        {
            // Loads the log4net setup so that logged errors reach the DepressionWF.log file the
            // failure test reads.
            log4net.Config.XmlConfigurator.Configure(new FileInfo("DepressionWF.exe.config"));
            form = new Form1();
            form.Show();
            // Lets the shown form handle its pending startup messages before any test looks at it.
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
        }

        /// <summary>
        /// Reads a private instance field of Form1 by name. A wrong name makes GetField return
        /// null, and the cast call then throws.
        /// </summary>
        T Get<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Invokes a private handler directly, bypassing the control that would raise it.
        /// Exceptions come back wrapped in TargetInvocationException.
        /// </summary>
        void Call(string name, params object[] args)
        {
            typeof(Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// Polls for up to 60 s, handling queued messages so that WinForms timer ticks and other UI
        /// work can run. The closing assert fails the test on a timeout.
        /// </summary>
        static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        /// <summary>
        /// Imitates picking a file: sets the dialog's name, calls its FileOk handler with the given
        /// cancel flag, then waits until buttonLoad is enabled again.
        /// </summary>
        void Load(string filename, bool cancel = false)
        {
            var dialog = Get<OpenFileDialog>("openFileDialogAudioSample");
            dialog.FileName = filename;
            Call("openFileDialogAudioSample_FileOk", dialog, new CancelEventArgs(cancel));
            Pump(() => Get<Button>("buttonLoad").Enabled);
        }

        /// <summary>
        /// Clicks analyse, checks that the processing image shows at once, then waits for the
        /// analyse button to come back and reads the result.
        /// </summary>
        string Assess()
        {
            Get<Button>("buttonAnalyse").PerformClick();
            Assert.True(Get<PictureBox>("pictureBoxProcessing").Visible);
            Pump(() => Get<Button>("buttonAnalyse").Enabled);
            return Get<RichTextBox>("richTextBoxResult").Text;
        }

        [Fact]
        public void Start_ShowsTheHungarianTaleAndTheControls()
        {
            Assert.Contains("r\u00f3ka", Get<RichTextBox>("richTextBoxTale").Text);
            Assert.Equal("hungarian", Get<ComboBox>("comboBoxLanguage").Text);
            Assert.Equal("male", Get<ComboBox>("comboBoxGender").Text);
            Assert.True(Get<Panel>("panelVolume").Visible);
            Assert.True(Get<Button>("buttonRecord").Visible && Get<Button>("buttonLoad").Enabled);
            Assert.False(Get<Button>("buttonAnalyse").Enabled);
        }

        [Fact]
        public void Language_LoadsItsTaleAndSegmentation_FallingBackToHungarian()
        {
            var language = Get<ComboBox>("comboBoxLanguage");
            var tale = Get<RichTextBox>("richTextBoxTale");
            // Each selection must reload that language's segmentation parameters. Five distinct
            // tale texts show that each language has its own.
            string[] tales = new[] { "french", "italian", "german", "english", "hungarian" }.Select(o =>
            {
                language.SelectedItem = o;
                Assert.Equal(SegmentationConfigReader.ReadConfig("Config/segmentation_" + o + ".config").Params,
                    Get<SegmentationConfig>("segmentationConfig").Params);
                return tale.Text;
            }).ToArray();
            Assert.Equal(5, tales.Distinct().Count());

            language.SelectedItem = "english";
            // Text that is not among the items, with the handler called directly, falls back to
            // hungarian and its tale. Starting from english makes the change visible.
            language.Text = "spanish";
            Call("comboBoxLanguage_SelectedIndexChanged", language, EventArgs.Empty);
            Assert.Equal("hungarian", language.Text);
            Assert.Equal(tales[4], tale.Text);
        }

        [Fact]
        public void Gender_ReloadsItsConfigs()
        {
            var gender = Get<ComboBox>("comboBoxGender");
            foreach (string o in new[] { "female", "male" })
            {
                gender.SelectedItem = o;
                // Gender picks the perfile, persound and range files by the _female or _male
                // suffix.
                Assert.Equal("Config/perfile_" + o + ".config", Get<ConfigReader>("perfileConfigReader").Filename);
                Assert.Equal("Config/persound_" + o + ".config", Get<ConfigReader>("persoundConfigReader").Filename);
                Assert.Equal("Config/range_" + o, Get<AIPredictorConfig>("predictorconf").RangeFile);
            }
        }

        [Fact]
        public void Resize_EnlargesTheTaleFont()
        {
            // At 1320 pixels wide, the tale font becomes 20 pt.
            form.Width = 1320;
            Assert.Equal(20, Get<RichTextBox>("richTextBoxTale").Font.SizeInPoints);
        }

        [Fact]
        public void LoadRecording_TakesMonoFilesOnly()
        {
            double[] amps = Signal.Make(22050, 0, 0.3, 150, 0.5, 0, 0.3);
            // An empty name, a cancelled mono file, a stereo file and a non-WAV file all leave
            // wavebuffer null. Only the non-WAV file is checked for the generic error text.
            Load("", false);
            Load(Signal.WriteWav("mono.wav", amps, 22050), true);
            Load(Signal.WriteWav("stereo.wav", amps, 22050, 2));
            File.WriteAllText("text.wav", "not a wave file");
            Load("text.wav");
            Assert.Equal("Error in application. See log file for details.", Get<RichTextBox>("richTextBoxResult").Text);
            Assert.Null(Get<double[]>("wavebuffer"));

            // A mono file fills wavebuffer with one value per sample, takes the file's 22050 Hz
            // rate and enables analysis.
            Load("mono.wav");
            Assert.Equal(amps.Length, Get<double[]>("wavebuffer").Length);
            Assert.Equal(22050, Get<int>("samplerate"));
            Assert.True(Get<Button>("buttonAnalyse").Enabled);
        }

        [Fact]
        public void Assessment_ShowsTheResultComputedFromTheFeatures()
        {
            var gender = Get<ComboBox>("comboBoxGender");
            foreach (string o in new[] { "female", "male" })
            {
                gender.SelectedItem = o;
                // Tones of 120, 135 and 110 Hz with pauses between them, so the per-sound features
                // have three sounds to work on.
                Load(Signal.WriteWav(o + ".wav", Signal.Make(22050, 0, 0.5, 120, 1.2, 0, 0.3, 135, 0.8, 0, 0.6, 110, 1.5, 0, 0.4), 22050));

                string result = Assess();

                // Recomputes the expected result from recording.features. Its 7 values, in file
                // order, go through the gender's range file, its regressor and
                // BdiHelper.ConvertBDI, whose three strings fill the displayed format.
                double[] features = File.ReadAllLines("recording.features").Select(l => double.Parse(l.Split(' ')[1], CultureInfo.InvariantCulture)).ToArray();
                var conf = AIPredictorConfigReader.ReadConfig("Config/predictor_" + o + ".config");
                double score = PredictorSwitcher.GetRegressor(conf.Method, conf.Params).Predict(new ScaleTransform(conf.RangeFile).Transform(features)).Value;
                double bdi;
                string[] expected = BdiHelper.ConvertBDI(score, o == "female", out bdi);
                Assert.Equal(expected[0] + "\nwith " + expected[1] + "%\n\nBDI: " + expected[2], result);
                Assert.Equal(7, features.Length);
                Assert.True(File.Exists("recording_pre.wav") && File.Exists("recording.wav"));
            }
        }

        [Fact]
        public void Assessment_ReportsAFailureAndLogsIt()
        {
            File.WriteAllText("bad_perfile.config", "no_such_feature\n");
            // Swaps in a per-file config that names an unknown feature, so PerFileHLD.GetFeature
            // throws during analysis.
            typeof(Form1).GetField("perfileConfigReader", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new ConfigReader("bad_perfile.config"));
            Load(Signal.WriteWav("failing.wav", Signal.Make(16000, 0, 0.5, 120, 1.2, 0, 0.5), 16000));

            Assert.Equal("Error in application. See log file for details.", Assess());
            // FileShare.ReadWrite lets the log be read while it is still open for writing. The
            // exception message names the feature.
            using (var log = new StreamReader(new FileStream("DepressionWF.log", FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                Assert.Contains("no_such_feature", log.ReadToEnd());
        }

        [Fact]
        public void Record_BuffersTheMicrophoneAudio_ThenAssesses()
        {
            double[] amps = Signal.Make(16000, 0, 0.5, 120, 1.2, 0, 0.5);
            // WaveIn reads MICROPHONE_WAV when recording starts, so it must be set before the
            // click.
            Environment.SetEnvironmentVariable("MICROPHONE_WAV", Path.GetFullPath(Signal.WriteWav("microphone.wav", amps, 16000)));
            var record = Get<Button>("buttonRecord");

            record.PerformClick();
            Assert.Equal("STOP RECORDING", record.Text);
            Assert.False(Get<Button>("buttonLoad").Enabled || Get<ComboBox>("comboBoxLanguage").Enabled);
            // Waits until the whole file has arrived; 16-bit mono takes 2 bytes a sample.
            Pump(() => Get<BufferedWaveProvider>("bufferedWaveProvider").BufferedBytes >= amps.Length * 2);
            // Then pushes 4,000,000 zero bytes, which are 2,000,000 samples, through the data
            // handler directly.
            Call("Recorder_DataAvailable", Get<WaveIn>("recorder"), new WaveInEventArgs(new byte[4000000], 4000000));
            record.PerformClick();

            Assert.Equal("START RECORDING", record.Text);
            Assert.True(Get<Button>("buttonLoad").Enabled);
            Assert.Equal(16000, Get<int>("samplerate"));
            // Label and numbers depend on the configs, so only the format is checked.
            Assert.Matches("^(Healthy|Depressed)\nwith \\d+%\n\nBDI: \\d+$", Assess());
            double[] recorded = Get<double[]>("wavebuffer");
            // The stored recording is exactly 2,000,000 samples, though the file plus the extra
            // bytes hold more. Its start still matches the file within 0.001.
            Assert.Equal(2000000, recorded.Length);
            Assert.InRange(amps.Select((o, i) => Math.Abs(o - recorded[i])).Max(), 0, 0.001);
        }
    }
}
