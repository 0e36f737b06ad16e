namespace ColorMine.ColorSpaces
{
    /// <summary>
    /// Compares two colors and determines visual difference.
    /// </summary>
    /// <param name="a">Color 1.</param>
    /// <param name="b">Color 2.</param>
    /// <returns>Score. 0 would be a perfect match, higher, or more positive numbers indicates more distance between the two colors.</returns>
    public delegate double ComparisonAlgorithm(IColorSpace a, IColorSpace b);
}

namespace ColorMine.ColorSpaces.Comparisons
{
    /// <summary>
    /// Compares two 'Color Spaces'.
    /// </summary>
    public interface IColorSpaceComparison
    {
        /// <summary>
        /// Computes the difference between two 'Color Spaces'.
        /// </summary>
        /// <param name="a">First color.</param>
        /// <param name="b">Second color.</param>
        double Compare(IColorSpace a, IColorSpace b);
    }
}
