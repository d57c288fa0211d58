using Agilent.Physics;

//file:SAPhysics.Interfaces\VersionInformation\IVersionInformationParams.cs

namespace Agilent.SAPhysics.VersionInformation
{
    // Used by VersionInformationObj and VersionInformationMsg.
    public enum CommandEnum
    {
        /// <summary>
        /// ReadAssemblies is the default, so a new request reads and does not write.
        /// </summary>
        ReadAssemblies,
        /// <summary>
        /// Only this command uses UpdatedAssembly; under ReadAssemblies it is ignored.
        /// </summary>
        UpdateAssembly
    }

    /// <summary>
    /// Defines parameters used to control VersionInformation object based on
    /// class implementation of Agilent.SAPhysics.VersionInformation.VersionInformationObj.
    /// </summary>
    public interface IVersionInformationParams
    {
        // Determines what is done when the message gets initiated.
        [RequestInitString("CommandEnum.ReadAssemblies")]
        CommandEnum Command { get; set; }

        // When Command is CommandEnum.UpdateAssembly, this is the assembly with attributes the message will update.
        // The Name and anything that comes in with "Unknown" as a value will not be updated.
        // usually this will by a single assembly, but you could pass back an assembly group with
        // all assemblies updated.  File Knowledge based on Name.
        [RequestInitString("new HardwareAssembly()")]
        HardwareAssembly UpdatedAssembly { get; set; }
    }
}
