namespace Agilent.Physics.DataSource
{
    /// <summary>
    /// An enumeration to indicate what type of output should be
    /// returned when the LocationType is simulation.
    /// </summary>
    public enum SimulationType
    {
        /// <summary>
        /// Only consulted when LocationType is Simulation; Normal is 0 and the default, and ADS has
        /// no comment of its own.
        /// </summary>
        Normal, // Whatever is appropriate from the environment
        Noise,  // Something that looks like noise.
        CW,     // Something produces a CW signal.
        Pulse,  // Signal with pulses in the noise.
        ADS
    }
}
