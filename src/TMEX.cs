/*
 * Routes four TMEX driver calls to either the 64-bit or the 32-bit native library, deciding by
 * pointer size on every call. Each public method has the same signature as the native export and
 * passes its arguments and return value through unchanged. The two nested static classes hold only
 * the P/Invoke declarations.
 */
using System;
using System.Runtime.InteropServices;

namespace SetPrt
{
    /// <summary>
    /// Thin wrapper of the 1-Wire TMEX driver API: IBFS64.dll in a 64-bit process, IBFS32.dll
    /// otherwise.
    /// </summary>
    public class TMEX
    {
        public short TMReadDefaultPort(ref short portNum, ref short portType)
        {
            // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one, so "> 4" picks IBFS64
            // only for 64-bit; every wrapper repeats the same test.
            return IntPtr.Size > 4 ? IBFS64.TMReadDefaultPort(ref portNum, ref portType) : IBFS32.TMReadDefaultPort(ref portNum, ref portType);
        }

        public int TMExtendedStartSession(short portNum, short portType, ref int data_rate)
        {
            return IntPtr.Size > 4 ? IBFS64.TMExtendedStartSession(portNum, portType, ref data_rate) : IBFS32.TMExtendedStartSession(portNum, portType, ref data_rate);
        }

        public int TMSetup(int sessionHandle)
        {
            return IntPtr.Size > 4 ? IBFS64.TMSetup(sessionHandle) : IBFS32.TMSetup(sessionHandle);
        }

        public int TMEndSession(int sessionHandle)
        {
            return IntPtr.Size > 4 ? IBFS64.TMEndSession(sessionHandle) : IBFS32.TMEndSession(sessionHandle);
        }

        /// <summary>
        /// Both nested classes declare identical exports. A DllImport library is loaded only on its
        /// first call, so a process only loads the DLL that matches its width.
        /// </summary>
        static class IBFS64
        {
            [DllImport("IBFS64.dll")] public static extern short TMReadDefaultPort(ref short portNum, ref short portType);
            [DllImport("IBFS64.dll")] public static extern int TMExtendedStartSession(short portNum, short portType, ref int data_rate);
            [DllImport("IBFS64.dll")] public static extern int TMSetup(int sessionHandle);
            [DllImport("IBFS64.dll")] public static extern int TMEndSession(int sessionHandle);
        }

        static class IBFS32
        {
            [DllImport("IBFS32.dll")] public static extern short TMReadDefaultPort(ref short portNum, ref short portType);
            [DllImport("IBFS32.dll")] public static extern int TMExtendedStartSession(short portNum, short portType, ref int data_rate);
            [DllImport("IBFS32.dll")] public static extern int TMSetup(int sessionHandle);
            [DllImport("IBFS32.dll")] public static extern int TMEndSession(int sessionHandle);
        }
    }
}
