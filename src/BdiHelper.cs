/*
 * Turns a model output into a rounded score using a linear scale that differs by sex, then reads a
 * value from a sex-specific table indexed by that score, and from that value picks a label and a
 * figure. The caller receives a three-string array holding the label, the figure and the score
 * text, plus the rounded score through the out parameter. No state is kept between calls, and both
 * tables are rebuilt on every call.
 */
using System;

namespace DepressionWF
{
    public static class BdiHelper
    {
        /// <summary>
        /// Returns [label, figure, score]. resultBDI is assigned on every path before the method
        /// returns.
        /// </summary>
        public static string[] ConvertBDI(double predictedbdi, bool female, out double resultBDI)
        {
            //Converts predicted bdi score (-1/1) to 0-63 scale;
            string[] result = new string[3];

            double femaleMaxBdi = 50;
            double maleMaxBdi = 45;
            double bdi;
            if (female)
            {
                // Linear map where -1 gives 0 and 1 gives 50; for example, 0 gives 25.
                bdi = (predictedbdi + 1)*femaleMaxBdi/2;
            }
            else
            {
                // Same map with a top of 45, so 0 gives 22.5.
                bdi = (predictedbdi + 1)*maleMaxBdi/2;
            }

            // Inputs outside -1..1 can go below 0 or above the top, so the score is clamped into
            // 0..63.
            if (bdi < 0)
                bdi = 0;

            if (bdi > 63)
                bdi = 63;

            // Math.Round rounds halves to even by default, so 22.5 becomes 22, not 23.
            resultBDI = Math.Round(bdi);

            double resultP;
            // Scores of 26 and up skip the tables and set resultP to 1, which later yields
            // "Depressed" with 99.
            if (resultBDI >= 26)
            {
                resultP = 1;
            }
            else
            {
                // Entry i belongs to score i, and 27 entries cover scores 0 to 26.
                System.Collections.Generic.List<double> femalePers = new System.Collections.Generic.List<double>();

                femalePers.Add(99);
                femalePers.Add(99);
                femalePers.Add(99);
                femalePers.Add(99);
                femalePers.Add(99);
                femalePers.Add(99);
                femalePers.Add(99);
                femalePers.Add(96);
                femalePers.Add(93);
                femalePers.Add(88);
                femalePers.Add(77);
                femalePers.Add(69);
                femalePers.Add(65);
                femalePers.Add(59);
                femalePers.Add(55);
                femalePers.Add(52);
                femalePers.Add(51);
                femalePers.Add(50);
                femalePers.Add(49);
                femalePers.Add(48);
                femalePers.Add(40);
                femalePers.Add(30);
                femalePers.Add(20);
                femalePers.Add(10);
                femalePers.Add(5);
                femalePers.Add(2);
                femalePers.Add(1);

                System.Collections.Generic.List<double> malePers = new System.Collections.Generic.List<double>();

                malePers.Add(99);
                malePers.Add(99);
                malePers.Add(98);
                malePers.Add(98);
                malePers.Add(95);
                malePers.Add(94);
                malePers.Add(94);
                malePers.Add(90);
                malePers.Add(90);
                malePers.Add(87);
                malePers.Add(85);
                malePers.Add(80);
                malePers.Add(75);
                malePers.Add(65);
                malePers.Add(55);
                malePers.Add(52);
                malePers.Add(51);
                malePers.Add(50);
                malePers.Add(49);
                malePers.Add(48);
                malePers.Add(40);
                malePers.Add(30);
                malePers.Add(20);
                malePers.Add(10);
                malePers.Add(5);
                malePers.Add(2);
                malePers.Add(1);

                if (female)
                {
                    // The index here is always 0..25; for example, a female score of 25 reads 2,
                    // giving "Depressed" with 98.
                    resultP = femalePers[Convert.ToInt32(resultBDI)];
                }
                else
                {
                    resultP = malePers[Convert.ToInt32(resultBDI)];
                }
            }

            // Values of 50 or more are reported as they are; values below 50 are reported as 100
            // minus the value.
            if (resultP >= 50)
            {
                result[0] = "Healthy";
                result[1] = resultP.ToString();
                result[2] = resultBDI.ToString();
            }
            else
            {
                result[0] = "Depressed";
                result[1] = (100 - resultP).ToString();
                result[2] = resultBDI.ToString();
            }

            return result;
        }
    }
}
