/*
 * Lists the operations a frequency count request can be given.
 */
namespace Agilent.SAPhysics.FrequencyCount {
    public enum CommandType
    {
        Modify,
        DefaultData,
        Read,
        Store
    }
}
