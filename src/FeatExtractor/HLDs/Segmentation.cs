/*
 * Splits amps into whole frames and takes each frame's RMS level in dB. Every frame within
 * Params[1] dB of the loudest counts as speech. Speech frames are grouped into sounds, and a new
 * sound starts only after a non-speech gap of at least Params[2] seconds, rounded up to whole
 * frames. Sound offsets and lengths are therefore multiples of the frame length.
 */
using FeatExtractor.CommonUtils;
using FeatExtractor.Config;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FeatExtractor.HLDs
{
    /// <summary>
    /// Cuts the samples into frames and finds the sounds: runs of speech frames parted by pauses
    /// of at least the minimum length.
    /// </summary>
    class Segmentation
    {
        public double[] FrameLevels;
        public bool[] SpeechFrames;
        // first sample and sample count of each sound
        public List<int[]> Sounds = new List<int[]>();

        public Segmentation(double[] amps, SegmentationConfig config)
        {
            if (config.SegmentationMethod != "energy")
                throw new ArgumentException("unknown segmentation method: " + config.SegmentationMethod);

            // At 16000 Hz, 0.025 s frames are 400 samples, and a 0.15 s pause rounds up to 6
            // frames.
            int frameLength = (int)(config.Params[0] * SoundProperties.Samplerate);
            double threshold = config.Params[1];
            int minPauseFrames = (int)Math.Ceiling(config.Params[2] / config.Params[0]);

            // Trailing samples that don't fill a frame are left out.
            int frameCount = amps.Length / frameLength;
            FrameLevels = new double[frameCount];
            double[] frame = new double[frameLength];
            for (int i = 0; i < frameCount; i++)
            {
                Array.Copy(amps, i * frameLength, frame, 0, frameLength);
                // An all-zero frame gives -Infinity dB, so it counts as speech only if every frame
                // is silent.
                FrameLevels[i] = CommonCalculationFuncs.GetRMS(frame, true);
            }

            double maxLevel = FrameLevels.Max();
            SpeechFrames = FrameLevels.Select(o => o >= maxLevel - threshold).ToArray();

            int start = -1, last = -1;
            for (int i = 0; i < frameCount; i++)
            {
                if (!SpeechFrames[i])
                    continue;
                // i - last - 1 is the count of non-speech frames since the last speech frame. A
                // shorter gap, such as the 2-frame gap in the tests, is bridged into the current
                // sound.
                if (start >= 0 && i - last - 1 >= minPauseFrames)
                {
                    Sounds.Add(new int[] { start * frameLength, (last - start + 1) * frameLength });
                    start = -1;
                }
                if (start < 0)
                    start = i;
                last = i;
            }
            // Closes the sound still open at the end.
            if (start >= 0)
                Sounds.Add(new int[] { start * frameLength, (last - start + 1) * frameLength });
        }
    }
}
