internal struct HINSTANCE__
{
    public int unused;
}

internal partial class Module
{
    /// <summary>
    /// Always reports success, whatever the reason code, so loading never fails here.
    /// </summary>
    public static unsafe int DllMain(HINSTANCE__* hModule, uint dwReason, void* lpvReserved) {return 1;}
}
