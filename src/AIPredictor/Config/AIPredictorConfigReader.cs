using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace AIPredictor.Config
{
    public static class AIPredictorConfigReader
    {
        /// <summary>
        /// First line: the method name; second line: its parameters, separated by spaces; third
        /// line: the range file.
        /// </summary>
        public static AIPredictorConfig ReadConfig(string filename)
        {
            string[] lines = File.ReadAllLines(filename);
            return new AIPredictorConfig()
            {
                Method = lines[0].Trim(),
                Params = lines[1].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(o => double.Parse(o, CultureInfo.InvariantCulture)).ToArray(),
                RangeFile = lines[2].Trim()
            };
        }
    }
}
