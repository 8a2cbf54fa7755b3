/*
 * Carries one audit record by value into cAudit.SaveEvents: where it happened (section, page,
 * object and device), a timestamp, type bytes and texts.
 */
using System;

namespace AdminTools
{
    public struct AUDIT_EVENT
    {
        public int SectionID;
        public int PageID;
        public uint ObjectAddress;
        public uint DeviceAddress;
        public string DeviceIdentifier;
        public DateTime DT;
        public byte EventType;
        public byte UserType;
        public string UserName;
        public string ActionDesc;
        public string ResultDesc;
    }

}
