/*
 * RunExtraction builds a fresh Segmentation of amps and asks the subclass's GetFeature for each
 * configured name, in order. It writes "name value" lines in invariant culture to filename with
 * its extension changed to .features, and returns the same items. newFile chooses between
 * overwriting and appending, so a per-file pass with true followed by a per-sound pass with false
 * leaves one file in config order.
 */
using FeatExtractor.Config;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace FeatExtractor.HLDs
{
    /// <summary>
    /// Common part of the extractors: segments the samples, computes each configured feature in
    /// the config's order and writes "name value" lines to the .features file beside filename.
    /// </summary>
    public abstract class HLD
    {
        protected double[] amps;
        List<string> features;
        string filename;
        bool newFile;
        SegmentationConfig segmentationConfig;

        protected HLD(List<string> features, double[] amps, string filename, bool newFile, SegmentationConfig segmentationConfig)
        {
            this.features = features;
            this.amps = amps;
            this.filename = filename;
            this.newFile = newFile;
            this.segmentationConfig = segmentationConfig;
        }

        public List<FeatureVectorItem> RunExtraction()
        {
            var segmentation = new Segmentation(amps, segmentationConfig);
            var result = new List<FeatureVectorItem>();
            // A failing GetFeature throws before anything is written, so the previous file stays
            // as it was.
            foreach (string name in features)
                result.Add(new FeatureVectorItem() { Name = name, Value = GetFeature(name, segmentation) });

            var lines = result.Select(o => o.Name + " " + o.Value.ToString(CultureInfo.InvariantCulture));
            // For example, segments.wav becomes segments.features.
            string featuresFile = Path.ChangeExtension(filename, ".features");
            if (newFile)
                File.WriteAllLines(featuresFile, lines);
            else
                File.AppendAllLines(featuresFile, lines);
            return result;
        }

        internal abstract double GetFeature(string name, Segmentation segmentation);

        /// <summary>
        /// Population deviation, dividing by the count: {150, 250} gives 50.
        /// </summary>
        protected static double Std(IEnumerable<double> values)
        {
            double mean = values.Average();
            return Math.Sqrt(values.Average(o => (o - mean) * (o - mean)));
        }
    }
}
