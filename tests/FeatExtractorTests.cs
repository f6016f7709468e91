/*
 * Runs both extractors on synthetic tones at 16000 Hz, with 0.025 s frames, a 35 dB threshold and
 * a 0.15 s minimum pause. It checks the segmentation, F0 and error paths against hand-computed
 * values.
 */
using FeatExtractor.CommonUtils;
using FeatExtractor.Config;
using FeatExtractor.HLDs;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace DepressionWF.Tests
{
    public class FeatExtractorTests
    {
        SegmentationConfig energy = new SegmentationConfig() { SegmentationMethod = "energy", Params = new double[] { 0.025, 35, 0.15 } };

        public FeatExtractorTests()
        {
            // SoundProperties is static, so each test sets the rate that frame and lag sizes
            // depend on.
            SoundProperties.Samplerate = 16000;
        }

        [Fact]
        public void Segmentation_SoundsArePartedByPausesOfAtLeastTheMinimum()
        {
            // 2.75 s: two sounds, the second bridging a 0.05 s gap shorter than the 0.15 s minimum pause
            double[] amps = Signal.Make(16000, 0, 0.5, 150, 0.4, 0, 0.5, 150, 0.4, 0, 0.05, 150, 0.4, 0, 0.5);

            var perFile = new PerFileHLD(new List<string> { "pause_ratio", "speech_rate", "intensity_mean", "intensity_std" }, amps, "segments.wav", true, energy).RunExtraction();
            var perSound = new PerSoundHLD(new List<string> { "duration_mean" }, amps, "segments.wav", false, energy).RunExtraction();

            // The sounds span 16 and 34 frames of 400 samples, so 20000 of 44000 samples are
            // sound. Two sounds over 2.75 s give the rate.
            Assert.Equal(1.5 / 2.75, perFile[0].Value, 6);
            Assert.Equal(2 / 2.75, perFile[1].Value, 6);
            // A 0.5-amplitude sine has RMS 0.5/√2, about -9 dB. The two silent gap frames are not
            // speech, so the deviation stays near 0.
            Assert.Equal(20 * Math.Log10(0.5 / Math.Sqrt(2)), perFile[2].Value, 1);
            Assert.Equal(0, perFile[3].Value, 1);
            Assert.Equal((0.4 + 0.85) / 2, perSound[0].Value, 6);
            Assert.Equal(new[] { "pause_ratio", "speech_rate", "intensity_mean", "intensity_std", "duration_mean" },
                File.ReadAllLines("segments.features").Select(o => o.Split(' ')[0]));
        }

        [Fact]
        public void F0_IsFoundForEachSoundByAutocorrelation()
        {
            double[] amps = Signal.Make(16000, 0, 0.3, 150, 0.5, 0, 0.3, 250, 0.5, 0, 0.3);

            // The two sounds are 150 Hz and 250 Hz tones, so the mean is near 200 and the
            // population deviation near 50.
            var perSound = new PerSoundHLD(new List<string> { "f0_mean", "f0_std" }, amps, "tones.wav", true, energy).RunExtraction();

            Assert.InRange(perSound[0].Value, 198.5, 201.5);
            Assert.InRange(perSound[1].Value, 48.5, 51.5);
        }

        [Fact]
        public void UnknownFeatureOrSegmentationMethod_Throws()
        {
            double[] amps = Signal.Make(16000, 0, 0.3, 150, 0.5, 0, 0.3);
            var unknownMethod = new SegmentationConfig() { SegmentationMethod = "zerocrossing", Params = energy.Params };

            // Each extractor accepts only its own feature names, and the segmentation method is
            // checked before any feature is computed.
            Assert.Throws<ArgumentException>(() => new PerFileHLD(new List<string> { "f0_mean" }, amps, "x.wav", true, energy).RunExtraction());
            Assert.Throws<ArgumentException>(() => new PerSoundHLD(new List<string> { "speech_rate" }, amps, "x.wav", false, energy).RunExtraction());
            Assert.Throws<ArgumentException>(() => new PerFileHLD(new List<string> { "speech_rate" }, amps, "x.wav", true, unknownMethod).RunExtraction());
        }
    }
}
