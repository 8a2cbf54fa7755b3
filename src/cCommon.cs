/*
 * Numbers the caption texts and the error codes returned to outside callers. CaptionsID values
 * double as indexes into cCaptions.Captions.
 */
namespace AdminTools
{
    public enum CaptionsID
    {
        /// <summary>
        /// Zero is both the first caption index and the success code that GetCaption compares the
        /// host result with.
        /// </summary>
        R_OK = 0,
        CTYPE,
        CDATE_TIME,
        CACTIONS,
        CRESULT,
        CUSER_TYPE,
        CUSER_NAME,
        CACTIONS_COUNT,
        CUSER,
        COPERATOR,
        CADMINISTRATOR,
        CSUPERVISOR,
        CMESSAGE_ALL_ACTIONS_DEL,
        CWARNINGS,
        CDELETE_ALL_ACTIONS_ON_PAGE,
        CLOAD,
        CERROR,
        CINFORMATION,
        CERROR_USER_TYPE,
        CUNKNOW_ERROR,
        CMOMENT,
        CFIRST,                         //21
        CLAST,
        CSETTINGS,
        CCURRENT_ACTION,
        CPROGRESS,
        CSETTING_AUDIT_ACTIONS_USER,
        CFILTER,
        CCOMMON,
        CCOUNT_ACTIONS_ON_PAGE,
        CMAX_ACTIONS_ON_PAGE,
        CUNLIMIT,
        CSAVE_ACTIONS_TYPES,
        CSAVE_ACTIONS_USERS,
        CACTION_TYPE,
        CUSER_TYPES,
        CACTION_NAME,
        CRESULT_NAME,
        CWITH,
        CTO,
        CLIBRARY_DESC,
        CVERSION,
        CBUILD,
        CMANUFACTURER,
        CDEVELOPER,
        COK,
        CCANCEL,
        CSETTING,
        CINFORMATIONS_S,
        CWARNING_S,
        CERROR_S,
        CACTIONS_IS_NOT_FOUND,
        CSORTING,
        CDELETE_PAGE,
        CREFRESH_PAGE,
        CSORT_ON_ACTION_TYPE,
        CSORT_ON_TIME,
        CSORT_ON_ACTION_NAME,
        CSORT_ON_ACTION_RESULT,
        CSORT_ON_USER_TYPE,
        CSORT_ON_USER_NAME,
        /// <summary>
        /// Count sentinel with value 61. GetCaption treats any ID at or above it as invalid, so it
        /// must stay last.
        /// </summary>
        CAPTIONS_N,
    }

    internal enum eExternError
    {
        R_OK = 0,
        /// <summary>
        /// Returned by cAudit.SetUserType for a type byte above 3.
        /// </summary>
        UserTypeError = 10
    }
}
