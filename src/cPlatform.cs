/*
 * Declares internal error codes, with E_USER_TYPE equal to eExternError.UserTypeError at 10, and a
 * byte-backed platform enum.
 */
using System.Windows.Forms;

namespace AdminTools
{
    internal enum Errors
    {
        OK = 0,
        FileNotFound,
        E_USER_TYPE = 10,
    }

    #region PlatForm
    internal enum aPlatform : byte
    {
        Win32 = 0,
        WinCE
    }
    #endregion
}
