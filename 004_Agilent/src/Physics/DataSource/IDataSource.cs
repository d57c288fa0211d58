namespace Agilent.Physics.DataSource
{
    /// <summary>
    /// This interface describes the set of properties used to support the
    /// data source category.
    /// </summary>
    public interface IDataSource
    {
        /// <summary>
        /// Location is a free string whose meaning depends on LocationType; SimulationType applies
        /// only to Simulation.
        /// </summary>
        LocationType LocationType { get; set; }
        SimulationType SimulationType { get; set; }
        string Location { get; set; }
    }
}
