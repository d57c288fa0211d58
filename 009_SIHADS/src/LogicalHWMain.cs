internal struct HINSTANCE__
{
    public int unused;
}

internal partial class Module
{
    /// <summary>
    /// There is no C runtime to start or stop under a managed runtime, so the mixed-mode library
    /// start-up and shut-down that the DLL wrappers call do nothing.
    /// </summary>
    public static void __crt_dll_initialize() {}
    public static void __crt_dll_terminate() {}
}
