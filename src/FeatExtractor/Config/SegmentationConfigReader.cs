using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace FeatExtractor.Config
{
    public static class SegmentationConfigReader
    {
        /// <summary>
        /// First line: the method name; second line: its parameters, separated by spaces.
        /// </summary>
        public static SegmentationConfig ReadConfig(string filename)
        {
            string[] lines = File.ReadAllLines(filename);
            return new SegmentationConfig()
            {
                SegmentationMethod = lines[0].Trim(),
                Params = lines[1].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(o => double.Parse(o, CultureInfo.InvariantCulture)).ToArray()
            };
        }
    }
}
