using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace VALMEDOR
{
    public class SIVisaTestConnection
    {
        private UInt32 m_defaultRM;
        private UInt32 m_vi;

        public SIVisaTestConnection()
        {
            m_defaultRM = 0;
            m_vi = 0;
        }

        public void close()
        {
            // The instrument session is closed before the resource manager, since sessions are
            // opened through the manager and closing it first would leave the instrument handle
            // dangling.
            if (m_vi != 0)
            {
                Module.viClose(m_vi);
                // Zeroing each handle after closing makes close() safe to call repeatedly, as a
                // zero handle is skipped.
                m_vi = 0;
            }
            if (m_defaultRM != 0)
            {
                Module.viClose(m_defaultRM);
                m_defaultRM = 0;
            }
        }
    }
}

//   global functions

internal class Module
{
    /// <summary>
    /// PreserveSig returns the native status code unchanged; close() ignores it.
    /// </summary>
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern int viClose(UInt32 p0);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern int viSetAttribute(UInt32 p0, UInt32 p1, UInt32 p2);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static unsafe extern int viOpen(UInt32 p0, sbyte *p1, UInt32 p2, UInt32 p3, UInt32 *p4);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static unsafe extern int viOpenDefaultRM(UInt32 *p0);
}
