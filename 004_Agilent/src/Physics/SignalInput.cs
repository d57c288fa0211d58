/*
 * Lists the input paths a signal can be selected from.
 */
namespace Agilent.Physics
{
    public enum SignalInput
    {
        FpMainRf,
        Fp50MHzCW,
        Fp322pt5MHzCOMB,
        Fp4800MHzCW,
        FpExternalIF,
        FpUnPreSelected,
        ECal50MHzCW
    }
}
