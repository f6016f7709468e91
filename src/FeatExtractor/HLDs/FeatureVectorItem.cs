/*
 * One feature's config name and its value, as RunExtraction returns it.
 */
namespace FeatExtractor.HLDs
{
    public class FeatureVectorItem
    {
        public string Name { get; set; }
        public double Value { get; set; }
    }
}
