/*
 * Wraps the score that LinearRegressor.Predict computes for one vector.
 */
namespace AIPredictor
{
    public class Prediction
    {
        public double Value { get; set; }
    }
}
