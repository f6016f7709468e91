/*
 * Holds a named range with Start and End bounds.
 */
namespace DepressionWF
{
    class DepressionCategory
    {
        public double Start { get; set; }
        public double End { get; set; }
        public string Name { get; set; }
    }
}
