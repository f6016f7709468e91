/*
 * Builds test audio from 0.5-amplitude sines and writes it to 16-bit WAV files through NAudio.
 */
using NAudio.Wave;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DepressionWF.Tests
{
    /// <summary>
    /// Made test signals: pairs of (tone frequency in Hz, 0 for silence; length in seconds).
    /// </summary>
    static class Signal
    {
        public static double[] Make(int samplerate, params double[] parts)
        {
            var samples = new List<double>();
            // Each part restarts the phase at 0 and has Math.Round(seconds * rate) samples;
            // frequency 0 gives zeros.
            for (int p = 0; p < parts.Length; p += 2)
                for (int i = 0; i < (int)Math.Round(parts[p + 1] * samplerate); i++)
                    samples.Add(0.5 * Math.Sin(2 * Math.PI * parts[p] * i / samplerate));
            return samples.ToArray();
        }

        public static string WriteWav(string filename, double[] samples, int samplerate, int channels = 1)
        {
            // Scales samples by 32767 to shorts and repeats each one per channel, so a stereo file
            // has identical interleaved channels. The count is in shorts.
            using (var writer = new WaveFileWriter(filename, new WaveFormat(samplerate, 16, channels)))
                writer.WriteSamples(samples.SelectMany(o => Enumerable.Repeat((short)(o * 32767), channels)).ToArray(), 0, samples.Length * channels);
            // Returns the name so the call can be nested inside Load.
            return filename;
        }
    }
}
