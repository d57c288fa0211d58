namespace Agilent.Physics
{
    /// <summary>
    /// This enumeration defines IF type options
    /// </summary>
    public enum IFTypes
    {
        /// <summary>
        /// AutoIF is 0 and so is the default value.
        /// </summary>
        AutoIF,
        NarrowBandIF,
        WideBandIF
    }
}
