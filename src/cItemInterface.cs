/*
 * Defines the data shapes passed between the audit core and its control: a split date-time, a
 * stored event whose user, action and result are integer IDs rather than text, and the Status
 * settings record. It also defines enums for sort order, event kind, user kind and search target.
 */
using System;

namespace AdminTools
{
    public struct DATETIME
    {
        public UInt16 Year;
        public UInt16 Month;
        public UInt16 Day;
        public UInt16 Hour;
        public UInt16 Min;
        public UInt16 Sec;
        public UInt16 MSec;
    }

    public struct Event
    {
        public DATETIME DT;
        public byte EventType;
        public byte UserType;
        public int UserName;
        public int ActionDesc;
        public int ResultDesc;
    }

    /// <summary>
    /// A struct, so ptrGetStatus hands out a copy, and edits reach the holder only when passed back
    /// through ptrSetStatus.
    /// </summary>
    public struct Status
    {
        public byte TabIndex;
        public Boolean FRun;

        public eUserType UserType;
        public string UserName;
        public int CountEventOnPage;

        public Boolean SaveInformation;
        public Boolean SaveWarning;
        public Boolean SaveError;
        public Boolean SaveUser;
        public Boolean SaveOperator;
        public Boolean SaveAdministrator;
        public Boolean SaveSuperVisor;

        public Boolean FilterInformation;
        public Boolean FilterWarning;
        public Boolean FilterError;
        public Boolean FilterUser;
        public Boolean FilterOperator;
        public Boolean FilterAdministrator;
        public Boolean FilterSuperVisor;

        public Boolean FilterOnAction;
        public Boolean FilterOnResult;
        public Boolean FilterOnUser;

        public String SearchInfAction;
        public String SearchInfResult;
        public String SearchInfUser;

        public Boolean FilterTimeStart;
        public Boolean FilterTimeEnd;

        public DATETIME StartTime;
        public DATETIME EndTime;

        public Int32 Column;
    }

    /// <summary>
    /// Listed in the same order as the sort captions CSORT_ON_ACTION_TYPE (55) through
    /// CSORT_ON_USER_NAME (60), an offset of 55.
    /// </summary>
    public enum eSortBy
    {
        ByEventType = 0,
        ByTime,
        ByAction,
        ByResult,
        ByUserType,
        ByUserName
    }

    public enum eEventType
    {
        Information = 0,
        Warning,
        Error
    }

    public enum eUserType
    {
        /// <summary>
        /// Values 0 to 3 are the ones that SetUserType accepts from its type byte.
        /// </summary>
        User = 0,
        Operator,
        Administrator,
        SuperVisor,
        Undefined,
        /// <summary>
        /// Alias of Undefined; both equal 4.
        /// </summary>
        None = Undefined
    }

    public enum eSearchOn
    {
        Action = 0,
        Result,
        User
    };
}
