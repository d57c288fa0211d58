namespace Agilent.Physics.DataSource
{
    /// <summary>
    /// Enumeration to support location type 
    /// </summary>
    public enum LocationType
    {
        /// <summary>
        /// Local is 0 and so is the default data source.
        /// </summary>
        Local,   // Local
        LAN,     // LAN where the HW is
        File,    // From file already acquired
        Simulation // Simulation appropriate for environment
    }
}
