namespace Agilent.SAPhysics.HWCapability {
    /// <summary>
    /// A capability query takes no inputs.
    /// </summary>
    public interface IHWCapabilityParams {
    }
}
