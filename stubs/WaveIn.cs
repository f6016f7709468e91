// Stand-in for the microphone: NAudio's WaveIn records through winmm.dll, which Mono on Linux
// lacks. This one "records" the 16-bit mono WAV file named by the environment variable
// MICROPHONE_WAV, resampled to WaveFormat, BufferMilliseconds at a time on the UI thread; after
// the file's end, or with no file named, it delivers silence.
using NAudio.Wave.SampleProviders;
using System;
using System.Windows.Forms;

namespace NAudio.Wave
{
    public class WaveIn
    {
        public WaveFormat WaveFormat { get; set; } = new WaveFormat(8000, 16, 1);
        public int NumberOfBuffers { get; set; }
        public int BufferMilliseconds { get; set; } = 100;
        public int DeviceNumber { get; set; }

        public event EventHandler<WaveInEventArgs> DataAvailable;
        public event EventHandler<StoppedEventArgs> RecordingStopped;

        WaveFileReader reader;
        IWaveProvider source;
        Timer timer;

        public void StartRecording()
        {
            string file = Environment.GetEnvironmentVariable("MICROPHONE_WAV");
            if (!String.IsNullOrEmpty(file))
            {
                reader = new WaveFileReader(file);
                source = new SampleToWaveProvider16(new WdlResamplingSampleProvider(reader.ToSampleProvider(), WaveFormat.SampleRate));
            }
            timer = new Timer();
            timer.Interval = BufferMilliseconds;
            timer.Tick += Timer_Tick;
            timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            byte[] buffer = new byte[WaveFormat.AverageBytesPerSecond * BufferMilliseconds / 1000];
            if (source != null)
                source.Read(buffer, 0, buffer.Length);
            DataAvailable?.Invoke(this, new WaveInEventArgs(buffer, buffer.Length));
        }

        public void StopRecording()
        {
            timer.Stop();
            timer.Dispose();
            if (reader != null)
                reader.Dispose();
            RecordingStopped?.Invoke(this, new StoppedEventArgs());
        }
    }
}
