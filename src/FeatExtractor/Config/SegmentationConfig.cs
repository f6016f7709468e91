namespace FeatExtractor.Config
{
    /// <summary>
    /// Segmentation method and its parameters; for "energy": frame length (s), threshold below the
    /// loudest frame (dB), minimum pause (s).
    /// </summary>
    public class SegmentationConfig
    {
        public string SegmentationMethod { get; set; }
        public double[] Params { get; set; }
    }
}
