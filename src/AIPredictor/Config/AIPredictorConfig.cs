namespace AIPredictor.Config
{
    /// <summary>
    /// Regression method, its parameters and the scaler's range file.
    /// </summary>
    public class AIPredictorConfig
    {
        public string Method { get; set; }
        public double[] Params { get; set; }
        public string RangeFile { get; set; }
    }
}
