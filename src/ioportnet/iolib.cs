/*
 * Declares static P/Invoke bindings into the native ioportlib.dll, so managed code can open and
 * close a port by name, fetch the library's error text, and read or set values on I/O modules
 * addressed by module number and channel index. The class keeps no state; any state lives in the
 * native library.
 */
using System.Runtime.InteropServices;

namespace ioportnet
{
    public class IoPortApi
    {
        /// <summary>
        /// The native side returns a BSTR, which the marshaller turns into a managed string before
        /// freeing the native copy.
        /// </summary>
        [DllImport ("ioportlib.dll", EntryPoint="io_Err")]
        [return:MarshalAs(UnmanagedType.BStr)]
        extern public static string Err();

        /// <summary>
        /// Without MarshalAs, the bool result is read as a four-byte Win32 BOOL, so any nonzero
        /// value becomes true.
        /// </summary>
        [DllImport ("ioportlib.dll", EntryPoint="io_Open")]
        extern public static bool Open(string PortName);

        [DllImport ("ioportlib.dll", EntryPoint="io_Close")]
        extern public static void Close();

        [DllImport ("ioportlib.dll",  EntryPoint="io_dim16Val")]
        extern public static bool dim16Val(int ModuleNum, int InpNum);

        [DllImport ("ioportlib.dll",  EntryPoint="io_dom16Val")]
        extern public static void dom16Val(int ModuleNum, int OutNum, bool OutVal);

        [DllImport ("ioportlib.dll",  EntryPoint="io_acm3pVal")]
        extern public static double acm3pVal(int ModuleNum, int InpNum);

        [DllImport ("ioportlib.dll",  EntryPoint="io_acm3cVal")]
        extern public static double acm3cVal(int ModuleNum, int InpNum);

        [DllImport ("ioportlib.dll",  EntryPoint="io_lim16Val")]
        extern public static bool lim16Val(int ModuleNum, int InpNum);

        /// <summary>
        /// With the default CharSet, Color is passed as a single ANSI character.
        /// </summary>
        [DllImport ("ioportlib.dll",  EntryPoint="io_rgbdmVal")]
        extern public static void SetRgbDisplayColor(int ModuleNum, char Color);

        [DllImport ("ioportlib.dll",  EntryPoint="io_dccim6bVal")]
        extern public static double dccim6bVal(int ModuleNum);

        [DllImport ("ioportlib.dll",  EntryPoint="io_rgbimVal")]
        extern public static int  rgbimVal(int ModuleNum, int InpNum, int ColorNum);

        [DllImport ("ioportlib.dll",  EntryPoint="io_Update")]
        extern public static bool Update(string ModuleNam, int ModuleNum);
    }
}
