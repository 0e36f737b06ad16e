namespace CubeXdotNET
{
    /// <summary>
    /// Shared constants of the solver library.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The solved state: nine stickers per face in the order green (front), orange (right),
        /// blue (back), red (left), yellow (up), white (down).
        /// </summary>
        public const string SolvedCube = "gggggggggooooooooobbbbbbbbbrrrrrrrrryyyyyyyyywwwwwwwww";
    }
}
