using System;

namespace FeatExtractor.CommonUtils
{
    public static class CommonCalculationFuncs
    {
        /// <summary>
        /// Root mean square of the samples; with inDecibel, 20*log10 of it, so full level gives 0.
        /// </summary>
        public static double GetRMS(double[] data, bool inDecibel)
        {
            double sum = 0;
            for (int i = 0; i < data.Length; i++)
                sum += data[i] * data[i];
            double rms = Math.Sqrt(sum / data.Length);

            if (inDecibel)
                return 20 * Math.Log10(rms);
            return rms;
        }
    }
}
