namespace Agilent.Physics
{
    /// <summary>
    /// It defines type of window function used with RBW filers
    /// </summary>
    public enum RBWType
    {
        /// <summary>
        /// Gaussian is 0 and so is the default value.
        /// </summary>
        Gaussian,
        FlatTop
    }
}
