/*
 * Computes recording-wide measures from one Segmentation: level statistics over speech frames,
 * plus the pause share and sound rate from the sounds.
 */
using FeatExtractor.CommonUtils;
using FeatExtractor.Config;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FeatExtractor.HLDs
{
    /// <summary>
    /// Features of the whole recording.
    /// </summary>
    public class PerFileHLD : HLD
    {
        public PerFileHLD(List<string> features, double[] amps, string filename, bool newFile, SegmentationConfig segmentationConfig)
            : base(features, amps, filename, newFile, segmentationConfig)
        {
        }

        internal override double GetFeature(string name, Segmentation segmentation)
        {
            // Only frames marked as speech count toward intensity, in dB from GetRMS.
            var speechLevels = segmentation.FrameLevels.Where((o, i) => segmentation.SpeechFrames[i]);
            switch (name)
            {
                case "intensity_mean":
                    return speechLevels.Average();
                case "intensity_std":
                    return Std(speechLevels);
                case "pause_ratio":
                    // Share of samples outside sounds: 2.75 s with sounds of 0.4 s and 0.85 s
                    // gives 1 - 1.25/2.75 = 1.5/2.75.
                    return 1 - (double)segmentation.Sounds.Sum(o => o[1]) / amps.Length;
                case "speech_rate":
                    // Sounds per second; Samplerate must match the rate of amps.
                    return segmentation.Sounds.Count / ((double)amps.Length / SoundProperties.Samplerate);
                default:
                    throw new ArgumentException("unknown per file feature: " + name);
            }
        }
    }
}
