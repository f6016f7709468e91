/*
 * Estimates F0 once for each sound by autocorrelation, then reports their mean and population
 * deviation, and the mean sound length in seconds.
 */
using FeatExtractor.CommonUtils;
using FeatExtractor.Config;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FeatExtractor.HLDs
{
    /// <summary>
    /// Features computed on each sound that the segmentation finds, then taken over the sounds.
    /// </summary>
    public class PerSoundHLD : HLD
    {
        /// <summary>
        /// Filled on the first GetFeature call of this instance and reused for every later name.
        /// </summary>
        List<double> soundF0s;

        public PerSoundHLD(List<string> features, double[] amps, string filename, bool newFile, SegmentationConfig segmentationConfig)
            : base(features, amps, filename, newFile, segmentationConfig)
        {
        }

        internal override double GetFeature(string name, Segmentation segmentation)
        {
            if (soundF0s == null)
                soundF0s = segmentation.Sounds.Select(o => GetF0(o[0], o[1])).ToList();
            switch (name)
            {
                case "f0_mean":
                    return soundF0s.Average();
                case "f0_std":
                    return Std(soundF0s);
                case "duration_mean":
                    return segmentation.Sounds.Average(o => (double)o[1] / SoundProperties.Samplerate);
                default:
                    throw new ArgumentException("unknown per sound feature: " + name);
            }
        }

        /// <summary>
        /// Fundamental frequency of a sound: the lag of the highest autocorrelation between 60 and 400 Hz.
        /// </summary>
        double GetF0(int start, int length)
        {
            // Integer division gives lag bounds in samples; at 16000 Hz they run from 40 (400 Hz)
            // to 266 (60 Hz).
            int minLag = SoundProperties.Samplerate / 400;
            int maxLag = SoundProperties.Samplerate / 60;
            int bestLag = minLag;
            double best = double.MinValue;
            for (int lag = minLag; lag <= maxLag; lag++)
            {
                double r = 0;
                // Sums products only where both samples lie inside the sound, so longer lags add
                // fewer terms.
                for (int n = start; n + lag < start + length; n++)
                    r += amps[n] * amps[n + lag];
                // Strict > keeps the shortest lag on ties. A 250 Hz tone at 16000 Hz peaks at lag
                // 64, giving exactly 250 Hz.
                if (r > best)
                {
                    best = r;
                    bestLag = lag;
                }
            }
            // The result is the rate over a whole lag, so 150 Hz comes out near 149.5, from lag
            // 107.
            return (double)SoundProperties.Samplerate / bestLag;
        }
    }
}
