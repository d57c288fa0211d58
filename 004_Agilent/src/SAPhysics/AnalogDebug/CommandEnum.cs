/*
 * Lists the two analog debug commands: read a test point, or list them.
 */
namespace Agilent.SAPhysics.AnalogDebug
{
    public enum CommandEnum
    {
        ReadTestpoint,
        GetTestpointList
    };
}
