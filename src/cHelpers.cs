/*
 * Declares three small internal value types that group action, result and user fields as text, as
 * integer IDs, or as one ID-text pair.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace AdminTools
{
    internal struct EventDesc
    {
        public string Action;
        public string Result;
        public string User;
    }

    internal struct EventID
    {
        public Int32 Action;
        public Int32 Result;
        public Int32 User;
    }

    internal struct ListItem
    {
        public Int32 ID;
        public string Desc;
    }

}
