namespace BraneNo.Charts
{
    using System.Drawing;

    /// <summary>
    /// A point of a pie chart: the charts bind "Argument", "Value" and "Color.Name".
    /// </summary>
    public class GarrarenPieChart
    {
        /// <summary>
        /// Gets or sets the argument (the slice's label).
        /// </summary>
        public string Argument { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public int Value { get; set; }

        /// <summary>
        /// Gets or sets the color.
        /// </summary>
        public Color Color { get; set; }
    }
}
