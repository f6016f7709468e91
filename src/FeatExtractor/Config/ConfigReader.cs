using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace FeatExtractor.Config
{
    /// <summary>
    /// Reads a feature config: one feature name a line, in the order of extraction.
    /// </summary>
    public class ConfigReader
    {
        public string Filename { get; set; }
        public List<string> features { get; set; }

        public ConfigReader(string filename)
        {
            Filename = filename;
            features = File.ReadAllLines(filename).Select(o => o.Trim()).Where(o => o != "").ToList();
        }
    }
}
