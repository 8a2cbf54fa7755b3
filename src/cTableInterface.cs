/*
 * Declares the delegate types through which the audit control reaches the core. cAudit.Load binds
 * them to cCore methods and passes them to AuditCntrl1. The location parameters repeat the
 * section, page, addresses and device identifier of AUDIT_EVENT.
 */
using System;

namespace AdminTools
{
    public delegate void ptrClear(int SectionID, int PageID, UInt32 ObjectAddress, UInt32 DeviceAddress, String DeviceIdentifier);

    public delegate string ptrGetItemDesc(int Item, eSearchOn AddInf);

    public delegate Status ptrGetStatus();

    public delegate int ptrLoadEvent(int SectionID, int PageID, UInt32 ObjectAddress, UInt32 DeviceAddress, String DeviceIdentifier, object Owner, object Table);

    public delegate void ptrLoadTable(int SectionID, int PageID, UInt32 ObjectAddress, UInt32 DeviceAdress, String DeviceIdentifier, Boolean Reload);

    public delegate void ptrSaveEvent(AUDIT_EVENT EVENT);

    public delegate void ptrSetStatus(Status Obj);

    internal enum aListSel : byte // возможные выборки в аудите
    {
        Action,
        Result,
        User
    }
}
