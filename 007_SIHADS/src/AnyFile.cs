/*
 * Exposes a session-based native API from Hellcat64.dll to managed code through P/Invoke
 * declarations. It also provides two static entry points that run module-level startup and
 * teardown and report the outcome as an integer. Every imported function returns an int. All but
 * N8201AOpenSession take a void* session pointer first, and N8201AOpenSession's void** parameter
 * gives the callee a place to write such a pointer back. DcDll.Initialize and DcDll.Terminate wrap
 * the module calls so that no exception escapes to their caller.
 */
using System;
using System.Runtime.InteropServices;

public class DcDll
{
    /// <summary>
    /// Returns 0 when the module initializer completes and 1 when it throws. The exception is
    /// printed to the console and swallowed, so callers must check the returned value rather than
    /// rely on catching.
    /// </summary>
    public static int Initialize()
    {
        int status = 0;
        try
        {
            Module.__crt_dll_initialize();
        }
        catch(System.Exception e)
        {
            System.Console.WriteLine(e);
            status = 1;// RET_FAIL;
        }
        return status;
    }

    /// <summary>
    /// Mirror of Initialize for teardown: it returns 0 on success and 1 after any exception, which
    /// is written to the console and not rethrown.
    /// </summary>
    public static int Terminate()
    {
        int status = 0;
        try
        {
            Module.__crt_dll_terminate();
        }
        catch(System.Exception e)
        {
            System.Console.WriteLine(e);
            status = 1;// RET_FAIL;
        }
        return status;
    }
}

unsafe internal partial class Module
{
    // Hellcat API
    [DllImport("Hellcat64.dll")] public static extern int N8201ACloseSession(void* unnamedParam1);
    /// <summary>
    /// The bool is marshalled as a single byte (U1) rather than the default four-byte Win32 BOOL,
    /// so the native side receives a one-byte flag.
    /// </summary>
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201AOpenSession(sbyte* unnamedParam1, void** unnamedParam2, [MarshalAs(UnmanagedType.U1)] bool unnamedParam3);
    /// <summary>
    /// This function, N8201AGetOptions and N8201AGetInstrErr take an sbyte* followed by a UInt32.
    /// The sbyte* is a raw pointer whose memory the caller owns and must keep fixed or unmanaged
    /// for the duration of the call.
    /// </summary>
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201AID(void* unnamedParam1, sbyte* unnamedParam2, System.UInt32 unnamedParam3);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201AGetOptions(void* unnamedParam1, sbyte* unnamedParam2, System.UInt32 unnamedParam3);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201APreset(void* unnamedParam1);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201ASaveState(void* unnamedParam1, System.UInt32 unnamedParam2);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201ARecallState(void* unnamedParam1, System.UInt32 unnamedParam2);
    /// <summary>
    /// Pointer parameters such as int*, ushort*, byte* and double* hand the native code an address.
    /// The caller must pass addresses that stay valid until the call returns.
    /// </summary>
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201AAlignAll(void* unnamedParam1, int* unnamedParam2);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201APollAlignAll(void* unnamedParam1, int* unnamedParam2);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201ADoExt50MhzCal(void* unnamedParam1, double* unnamedParam2);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201ATurnOff50MhzCal(void* unnamedParam1);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201AMakeSettingsChangeNow(void* unnamedParam1);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201AClearErrors(void* unnamedParam1);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201AGetStatQuesFreqCond(void* unnamedParam1, ushort* unnamedParam2);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201AGetESR(void* unnamedParam1, ushort* unnamedParam2);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201AGetSTB(void* unnamedParam1, byte* unnamedParam2);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201AGetInstrErr(void* unnamedParam1, sbyte* unnamedParam2, System.UInt32 unnamedParam3);
    /// <summary>
    /// Plain int and double parameters here and below are passed by value, so unlike
    /// N8201AOpenSession no one-byte bool marshalling applies to them.
    /// </summary>
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201ASetCF(void* unnamedParam1, double unnamedParam2);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201ASetSpan(void* unnamedParam1, double unnamedParam2);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201ASetPreampOn(void* unnamedParam1, int unnamedParam2);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201ASetExtRefInputEnabled(void* unnamedParam1, int unnamedParam2);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201ASetExtRefInputFreq(void* unnamedParam1, double unnamedParam2);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201ASetExtRefOutputEnabled(void* unnamedParam1, int unnamedParam2);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201ASetMechAtten(void* unnamedParam1, int unnamedParam2);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201ASetPreselEnable(void* unnamedParam1, int unnamedParam2);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201ASetPreselAdjust(void* unnamedParam1, double unnamedParam2);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201ASetRfCoupling(void* unnamedParam1, int unnamedParam2);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201AGetOutputGainKnownState(void* unnamedParam1, double* unnamedParam2, double unnamedParam3);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201AGetOutputGainKnownState321_4Mhz(void* unnamedParam1, double* unnamedParam2, double unnamedParam3);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201AGetOutputGain(void* unnamedParam1, double* unnamedParam2);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201AGetOutputGain321_4Mhz(void* unnamedParam1, double* unnamedParam2);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201AGetIFFlatness(void* unnamedParam1, double* unnamedParam2, double* unnamedParam3, double* unnamedParam4);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201ASetupFlatnessComb(void* unnamedParam1);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201AMeasureFlatnessComb(void* unnamedParam1, double* unnamedParam2);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201ATurnOffFlatnessComb(void* unnamedParam1);
    [DllImport("Hellcat64.dll")] unsafe public static extern int N8201AApplyFlatnessAdjustment(void* unnamedParam1, double* unnamedParam2);

    // Misc
    unsafe public static int DllMain(HINSTANCE__* hModule, System.UInt32 dwReason, void* lpvReserved)
    {
        // Always returns 1, whatever dwReason and the other arguments are.
        return 1;
    }

    /// <summary>
    /// new string(sbyte*) reads bytes up to the first zero byte, so s must point at a
    /// zero-terminated buffer. Debug.WriteLine output appears only in DEBUG builds and where debug
    /// listeners are attached.
    /// </summary>
    unsafe public static void bm(sbyte* s)
    {
        System.Diagnostics.Debug.WriteLine( new string(s) );
    }
}
