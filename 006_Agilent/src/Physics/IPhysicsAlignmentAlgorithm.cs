/*
 * Declares the queries an alignment algorithm answers, including whether a given time-temperature
 * stamp calls for alignment.
 */
namespace Agilent.Physics
{
    public interface IPhysicsAlignmentAlgorithm
    {
        string AlignmentGroup();
        string AlignmentName();
        bool IsAlignAllNow();
        bool IsPowerUpAlign();
        bool AlignmentRequired(ITimeTemperatureStamp stamp);
        string CoupledAlignments();
    }
}
