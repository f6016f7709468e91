/*
 * Checks the scaler and the linear regressor on small hand-worked inputs.
 */
using AIPredictor;
using System;
using System.IO;
using Xunit;

namespace DepressionWF.Tests
{
    public class AIPredictorTests
    {
        [Fact]
        public void Scaler_MapsEachFeatureFromItsRangeOntoLowerUpper()
        {
            File.WriteAllText("test_range", "x\n-1 1\n1 0 10\n2 100 200\n");
            var scaler = new ScaleTransform("test_range");

            // -1 + 2*(5-0)/(10-0) = 0 and -1 + 2*(100-100)/100 = -1. Then 250 maps to 2, so values
            // outside min..max are not clipped.
            Assert.Equal(new double[] { 0, -1 }, scaler.Transform(new double[] { 5, 100 }));
            Assert.Equal(new double[] { 1, 2 }, scaler.Transform(new double[] { 10, 250 }));
            Assert.Throws<ArgumentException>(() => scaler.Transform(new double[] { 5 }));
        }

        [Fact]
        public void LinearRegressor_AddsWeightedFeaturesToTheIntercept()
        {
            var regressor = PredictorSwitcher.GetRegressor("linear", new double[] { 0.5, 2, -1 });

            // 0.5 + 2*1 - 1*3 = -0.5. Three features for two weights throw, as does an unknown
            // method name.
            Assert.Equal(-0.5, regressor.Predict(new double[] { 1, 3 }).Value, 9);
            Assert.Throws<ArgumentException>(() => regressor.Predict(new double[] { 1, 3, 4 }));
            Assert.Throws<ArgumentException>(() => PredictorSwitcher.GetRegressor("svr", new double[] { 0.5, 2, -1 }));
        }
    }
}
