/*
 * Lists the operations an alignment data request can be given.
 */
namespace Agilent.SAPhysics.AlignmentData {
    public enum CommandType{
        Modify,
        DefaultData,
        Read,
        Store,
        Get,
        BeginBatch,
        EndBatch,
        RestoreAlignData
    }
}
