/*
 * Computes a score from one feature vector. parameters[0] is the intercept and parameters[i+1]
 * weights feature i, so n features need n+1 parameters or Predict throws.
 */
using System;

namespace AIPredictor
{
    /// <summary>
    /// Score = intercept + sum of weight * feature, on the -1..1 scale.
    /// </summary>
    public class LinearRegressor
    {
        double[] parameters;

        public LinearRegressor(double[] parameters)
        {
            this.parameters = parameters;
        }

        public Prediction Predict(double[] features)
        {
            // Example: parameters {0.5, 2, -1} on features {1, 3} give 0.5 + 2*1 - 1*3 = -0.5.
            if (features.Length != parameters.Length - 1)
                throw new ArgumentException("the regressor has " + (parameters.Length - 1) + " weights for " + features.Length + " features");

            double value = parameters[0];
            for (int i = 0; i < features.Length; i++)
                value += parameters[i + 1] * features[i];
            return new Prediction() { Value = value };
        }
    }
}
