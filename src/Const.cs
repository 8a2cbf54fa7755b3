/*
 * Holds internal limits and a registry subkey path. EVENT_LENGTH, 28, equals the field bytes of
 * Event: 14 for DATETIME, two single bytes and three 4-byte ints.
 */
using System;

namespace AdminTools
{
    internal static class Const
    {
        //general
        public const Int32 MAX_STRING_LENGTH = 255; //within consist /0 therefore 254 byte
        public const Int32 MAX_ITEM_COUNT = 1024;

        //table audit
        public const string REGIST_PATH = @"Software\Device managment\Audit";
        public const Int32 EVENT_LENGTH = 28;
    }
}
