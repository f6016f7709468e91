using System;

namespace AIPredictor
{
    public static class PredictorSwitcher
    {
        /// <summary>
        /// The regressor that the method names: "linear", with the intercept and one weight a feature.
        /// </summary>
        public static LinearRegressor GetRegressor(string method, double[] parameters)
        {
            switch (method)
            {
                case "linear":
                    return new LinearRegressor(parameters);
                default:
                    throw new ArgumentException("unknown regression method: " + method);
            }
        }
    }
}
