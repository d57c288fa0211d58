/*
 * Selects whether IQ pairs come back as doubles or complex vectors.
 */
namespace Agilent.SAPhysics.IQPairs {
    public enum DataFormat
    {
        Double,
        ComplexVector
    }
}
