namespace FeatExtractor.CommonUtils
{
    /// <summary>
    /// Sample rate shared by the extractors; set it before building them.
    /// </summary>
    public static class SoundProperties
    {
        public static int Samplerate { get; set; }
    }
}
