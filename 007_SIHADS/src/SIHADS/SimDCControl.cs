/*
 * Simulated measurement hardware: initialize always reports cntStatusOk and shutdown does nothing.
 */
using Agilent.Physics;

namespace SIHADS {
  /// <summary>
  /// Summary description for SimDCControl.
  /// </summary>
  public class SimDCControl : LogicalMeasHW {
    public SimDCControl() {
    }

    public override ConnectionStatus initialize() {
      return ConnectionStatus.cntStatusOk;
    }

    public override void shutdown() {
    }
  }
}
