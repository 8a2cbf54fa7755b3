/*
 * Hosts the audit viewer for an outside caller. SetUserType maps a numeric role and then Load
 * builds a cCore for that role and name, wraps its methods in delegates and hands them to a new
 * AuditCntrl1 control. ShowInterface, LoadEvents and HideControl act on that control, and
 * SaveEvents acts on the core. Each of them therefore needs an earlier SetUserType call with a
 * type from 0 to 3, because Frm and Core stay null until then. Int results are 0 on success, and
 * SetUserType returns 10 for a bad type.
 */
using System;
using System.Windows.Forms;

namespace AdminTools
{
    public class cAudit
    {
        public int ParentControlWidth;
        public int ParentControlHeight;
        /// <summary>
        /// Load reads this field when it builds the control, so a caller who wants it used there
        /// must assign it before SetUserType.
        /// </summary>
        public Control ParentControl;

        private cCore Core;
        private AuditCntrl1 Frm;
        private ptrSetStatus fSetStatus;
        private ptrGetStatus fGetStatus;
        private ptrLoadEvent fLoadEvent;
        private ptrGetItemDesc fGetItemDesc;
        private ptrClear fClear;
        private ptrSaveEvent fSaveEvent;
        /// <summary>
        /// Static so that cCaptions.GetCaption can reach it without an instance. While it is null,
        /// every caption lookup returns an empty string.
        /// </summary>
        public static ptrGetCaptionText GetCaptionText;

        private bool IsReady;
        private eUserType UserType;
        private string UserName;
        private string UserPass;
        private uint Language;

        public cAudit()
        {
            // Starts at 0, the numeric value of CaptionsID.R_OK.
            Language = (uint)CaptionsID.R_OK;
        }

        public int ShowInterface(Control ParentControl)
        {
            // Parents the control to the argument, which may differ from the ParentControl field
            // that was used when the control was built.
            Frm.Parent = ParentControl;
            Frm.CreateControl();
            Frm.Show();

            return 0;
        }

        public int LoadEvents(int SectionID, int PageID, uint ObjectAddress, uint DeviceAddress, string DeviceIdentifier)
        {
            Frm.LoadTable(SectionID, PageID, ObjectAddress, DeviceAddress, DeviceIdentifier, false);
            return 0;
        }

        public int SaveEvents(AUDIT_EVENT Event)
        {
            Core.SaveEvent(Event);
            return 0;
        }

        /// <summary>
        /// Only 0 to 3 map to eUserType. Any other value returns UserTypeError without calling Load,
        /// so no Core or form is built.
        /// </summary>
        public int SetUserType(byte Type, string Name, string Pass)
        {
            // Stored before the switch, so a rejected type still replaces the name, though no new
            // core picks it up until a later valid call.
            UserName = Name;

            switch (Type)
            {
                case 0:
                    UserType = eUserType.User;
                    break;

                case 1:
                    UserType = eUserType.Operator;
                    break;

                case 2:
                    UserType = eUserType.Administrator;
                    break;

                case 3:
                    UserType = eUserType.SuperVisor;
                    break;

                default:
                    return Convert.ToInt32(eExternError.UserTypeError);
            }

            Load();

            return Convert.ToInt32(eExternError.R_OK);
        }

        public int SetLanguage(uint LanguageID)
        {
            Language = LanguageID;
            return Convert.ToInt32(eExternError.R_OK);
        }

        public string GetErrorDescription(int ErrorCode)
        {
            return ErrorManager.GetError(ErrorCode);
        }

        private void Load()
        {
            IsReady = true;

            // Each successful SetUserType builds a fresh core, so the rebuilt control and
            // SaveEvents use the latest role and name.
            Core = new cCore(UserType, UserName);

            fSetStatus = new ptrSetStatus(Core.SetStatus);
            fGetStatus = new ptrGetStatus(Core.GetStatus);
            fLoadEvent = new ptrLoadEvent(Core.LoadEvent);
            fGetItemDesc = new ptrGetItemDesc(Core.GetItemDesc);
            fSaveEvent = new ptrSaveEvent(Core.SaveEvent);
            fClear = new ptrClear(Core.Clear);

                // The previous user's control is released, which also takes it out of its parent.
                if (Frm != null)
                    Frm.Dispose();
                Frm = new AuditCntrl1(fSetStatus, fGetStatus, fLoadEvent, fClear, fSaveEvent, ParentControl);

        }

        public void HideControl()
        {
            Frm.Hide();
        }

        public delegate int ptrGetCaptionText(byte ModuleType, int CaptionID, IntPtr pTextDesc, uint TextLength, IntPtr pResDesc, uint ResLength);
    }
}
