using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace AIPredictor
{
    /// <summary>
    /// Scales features with an svm-scale range file: a line "x", then "lower upper", then
    /// "index min max" for each feature; each feature is mapped linearly from min..max onto lower..upper.
    /// </summary>
    public class ScaleTransform
    {
        double lower;
        double upper;
        double[] min;
        double[] max;

        public ScaleTransform(string rangeFile)
        {
            double[][] rows = File.ReadAllLines(rangeFile).Skip(1).Where(o => o.Trim() != "")
                .Select(o => o.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(p => double.Parse(p, CultureInfo.InvariantCulture)).ToArray()).ToArray();
            lower = rows[0][0];
            upper = rows[0][1];
            min = new double[rows.Length - 1];
            max = new double[rows.Length - 1];
            foreach (double[] row in rows.Skip(1))
            {
                min[(int)row[0] - 1] = row[1];
                max[(int)row[0] - 1] = row[2];
            }
        }

        public double[] Transform(double[] features)
        {
            if (features.Length != min.Length)
                throw new ArgumentException("the range file has " + min.Length + " features, the vector " + features.Length);

            return features.Select((o, i) => lower + (upper - lower) * (o - min[i]) / (max[i] - min[i])).ToArray();
        }
    }
}
