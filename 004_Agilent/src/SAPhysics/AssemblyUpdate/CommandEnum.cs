/*
 * Lists the assembly update commands: finding targets and updating one.
 */
namespace Agilent.SAPhysics.AssemblyUpdate
{
    public enum CommandEnum
    {
        FindTargets,
        UpdateTarget
    };
}
