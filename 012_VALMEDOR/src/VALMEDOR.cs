/*
 * Talks to a test instrument through the VISA C library, which the Module class reaches through
 * P/Invoke into visa32.dll. A caller runs open() first, then id(), then close(). open() fills two
 * handle fields that the other methods share. id() writes a query and reads the reply on the
 * session handle. close() releases both handles, and each VISA call counts as failed when it
 * returns a negative status.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace VALMEDOR
{
    public class SIVisaTestConnection
    {
        /// <summary>
        /// A value of zero means no handle is held, and close() checks for that.
        /// </summary>
        private UInt32 m_defaultRM;
        private UInt32 m_vi;
        private const UInt32 VI_ATTR_TMO_VALUE = 0x3FFF001A;

        public SIVisaTestConnection()
        {
            m_defaultRM = 0;
            m_vi = 0;
        }

        /// <summary>
        /// Opens the resource manager and a session on the address, with a two second I/O
        /// timeout. Returns false when either cannot be opened.
        /// </summary>
        public unsafe bool open(string address)
        {
            UInt32 rm, vi;
            if (Module.viOpenDefaultRM(&rm) < 0)
                return false;
            // The manager is stored before viOpen runs, so close() still releases it when opening
            // the session fails.
            m_defaultRM = rm;
            // The appended null byte turns the string into the C string that viOpen expects.
            byte[] name = Encoding.ASCII.GetBytes(address + "\0");
            fixed (byte* p = name)
            {
                if (Module.viOpen(m_defaultRM, (sbyte*)p, 0, 0, &vi) < 0)
                    return false;
            }
            m_vi = vi;
            Module.viSetAttribute(m_vi, VI_ATTR_TMO_VALUE, 2000);
            return true;
        }

        /// <summary>
        /// Sends *IDN? to the open session and returns the reply, without its line end, in id.
        /// </summary>
        public unsafe bool id(ref string id)
        {
            byte[] query = Encoding.ASCII.GetBytes("*IDN?\n");
            byte[] reply = new byte[256];
            UInt32 count;
            fixed (byte* q = query, r = reply)
            {
                if (Module.viWrite(m_vi, q, (UInt32)query.Length, &count) < 0)
                    return false;
                // viRead overwrites count with the number of bytes received, and it reads at most
                // 256 bytes.
                if (Module.viRead(m_vi, r, (UInt32)reply.Length, &count) < 0)
                    return false;
            }
            // TrimEnd strips the line end and any other trailing whitespace from the reply.
            id = Encoding.ASCII.GetString(reply, 0, (int)count).TrimEnd();
            return true;
        }

        public void close()
        {
            // The session is closed before the manager, and each handle is set back to zero, so a
            // repeated close() does nothing.
            if (m_vi != 0)
            {
                Module.viClose(m_vi);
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
    [SuppressUnmanagedCodeSecurity, DllImport("visa32.dll")]
    public static extern int viClose(UInt32 p0);

    [SuppressUnmanagedCodeSecurity, DllImport("visa32.dll")]
    public static extern int viSetAttribute(UInt32 p0, UInt32 p1, UInt32 p2);

    [SuppressUnmanagedCodeSecurity, DllImport("visa32.dll")]
    public static unsafe extern int viOpen(UInt32 p0, sbyte *p1, UInt32 p2, UInt32 p3, UInt32 *p4);

    [SuppressUnmanagedCodeSecurity, DllImport("visa32.dll")]
    public static unsafe extern int viOpenDefaultRM(UInt32 *p0);

    [SuppressUnmanagedCodeSecurity, DllImport("visa32.dll")]
    public static unsafe extern int viWrite(UInt32 p0, byte *p1, UInt32 p2, UInt32 *p3);

    [SuppressUnmanagedCodeSecurity, DllImport("visa32.dll")]
    public static unsafe extern int viRead(UInt32 p0, byte *p1, UInt32 p2, UInt32 *p3);
}
