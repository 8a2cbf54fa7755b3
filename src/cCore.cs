/*
 * Keeps event-audit settings in a Status object that is loaded from and saved to a key in the
 * current user's registry hive, and routes events to a cEventFile after mapping their text to IDs
 * through a cIDManager. SaveEvent checks the save flags, converts the descriptions and the
 * timestamp, opens the target file and writes. LoadEvent opens a file the same way, builds ID
 * filter lists from the search text and hands everything to GetEvents. cEventFile receives a
 * delegate to GetItemDesc, so it can turn IDs back into text through the same cIDManager.
 * SetStatus is the only public path that writes settings back to the registry.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace AdminTools
{
	/// <summary>
	/// Holds one cIDManager, one cEventFile and the current Status for the life of the object;
	/// every event save, load and clear in this class goes through the cEventFile created in the
	/// constructor.
	/// </summary>
	internal class cCore
	{
		/// <summary>
		/// Converts action, result and user text to numeric IDs and back; it is shared by saving,
		/// by filtering and by the GetItemDesc callback.
		/// </summary>
		private cIDManager IDManager;
		/// <summary>
		/// Each OpenFile call points it at a file before any save, load or clear, so the file it
		/// serves depends on the last OpenFile call.
		/// </summary>
		private cEventFile EventFile;
		/// <summary>
		/// Settings in force: the save flags decide what SaveEvent writes, and the filter fields
		/// and search text shape LoadEvent; SetStatus replaces the whole object.
		/// </summary>
		private Status currStatus;
		private string username;
		/// <summary>
		/// Kept in a field, so the delegate handed to cEventFile stays referenced for as long as
		/// this object lives.
		/// </summary>
		private ptrGetItemDesc fGetItemDesc;

		/// <summary>
		/// LoadStatus runs before the username field is assigned, so the UserName it copies is
		/// replaced right afterwards by the parameter, along with UserType; neither value is read
		/// from or written to the registry here.
		/// </summary>
		public cCore(eUserType usertype, string username)
		{
			IDManager = new cIDManager();
			fGetItemDesc = new ptrGetItemDesc(GetItemDesc);
			EventFile = new cEventFile(fGetItemDesc);
			currStatus = LoadStatus();
			currStatus.UserType = usertype;
			currStatus.UserName = username;
			this.username = username;
		}

		/// <summary>
		/// Writes one event only when IsSaveEnabled accepts both its user type and its event type;
		/// otherwise it returns without opening any file.
		/// </summary>
		public void SaveEvent(AUDIT_EVENT EventObj)
		{
			EventID IDObj = new EventID();
			EventDesc EventDescObj = new EventDesc();
			Event EventInfObj = new Event();
			if (IsSaveEnabled(EventObj))
			{
				EventDescObj.Action = EventObj.ActionDesc;
				EventDescObj.Result = EventObj.ResultDesc;
				EventDescObj.User = EventObj.UserName;
				// The three texts are turned into IDs in one call, so the stored event carries IDs
				// rather than text; GetItemDesc maps an ID back to text.
				IDObj = IDManager.GetEventID(EventDescObj);
				EventInfObj.ActionDesc = IDObj.Action;
				EventInfObj.ResultDesc = IDObj.Result;
				EventInfObj.UserName = IDObj.User;
				// Each timestamp part is narrowed to UInt16 through Convert, which throws
				// OverflowException for a value outside 0 to 65535; a year such as 9999 or
				// milliseconds up to 999 fit.
				EventInfObj.DT.Year = Convert.ToUInt16(EventObj.DT.Year);
				EventInfObj.DT.Month = Convert.ToUInt16(EventObj.DT.Month);
				EventInfObj.DT.Day = Convert.ToUInt16(EventObj.DT.Day);
				EventInfObj.DT.Hour = Convert.ToUInt16(EventObj.DT.Hour);
				EventInfObj.DT.Min = Convert.ToUInt16(EventObj.DT.Minute);
				EventInfObj.DT.Sec = Convert.ToUInt16(EventObj.DT.Second);
				EventInfObj.DT.MSec = Convert.ToUInt16(EventObj.DT.Millisecond);
				EventInfObj.EventType = EventObj.EventType;
				EventInfObj.UserType = EventObj.UserType;
				// The file must be opened before the write because one cEventFile serves every
				// section, page and device; the last argument is true here and false in LoadEvent
				// and Clear.
				EventFile.OpenFile(EventObj.SectionID, EventObj.PageID, EventObj.ObjectAddress, EventObj.DeviceAddress, EventObj.DeviceIdentifier, true);
				// CountEventOnPage is taken from the current status on each write, so a change
				// made through SetStatus applies to the next saved event.
				EventFile.SaveEvent(EventInfObj, currStatus.CountEventOnPage);
			}
		}

		//------------------------------------------------------------------------
		public int LoadEvent(int SectionID, int PageID, uint ObjectAddress, uint DeviceAddress, string DeviceIdentifier, object Owner, object Table)
		{
			// An empty array means the filter is switched off; only an enabled filter replaces its
			// array with the IDs that match the search text.
			int[] FilterAction = new int[0];
			int[] FilterResult = new int[0];
			int[] FilterUser = new int[0];
			// A missing file yields 0 without building filters or calling GetEvents; any other
			// OpenFile result goes on to the query.
			if (EventFile.OpenFile(SectionID, PageID, ObjectAddress, DeviceAddress, DeviceIdentifier, false) == Errors.FileNotFound)
			{
				return 0;
			}
			// Example: with FilterOnAction true, FilterAction holds the action IDs that cIDManager
			// finds for SearchInfAction, while FilterResult and FilterUser stay empty if their
			// flags are false.
			if (currStatus.FilterOnAction)
			{
				FilterAction = IDManager.SearchItems(currStatus.SearchInfAction, eSearchOn.Action);
			}
			if (currStatus.FilterOnResult)
			{
				FilterResult = IDManager.SearchItems(currStatus.SearchInfResult, eSearchOn.Result);
			}
			if (currStatus.FilterOnUser)
			{
				FilterUser = IDManager.SearchItems(currStatus.SearchInfUser, eSearchOn.User);
			}
			// The whole current status goes along as well, so GetEvents also sees the user-type,
			// event-type and time filter flags; its result is passed back unchanged.
			return EventFile.GetEvents(currStatus, FilterAction, FilterResult, FilterUser, Table, Owner);
		}
		//------------------------------------------------------------------------
		public Status GetStatus()
		{
			// Returns the held Status; only SetStatus persists a status to the registry.
			return currStatus;
		}
		//------------------------------------------------------------------------
		public void SetStatus(Status newStatus)
		{
			// The new status replaces the held one before it is written, so the next SaveEvent and
			// LoadEvent use it even if the registry write throws.
			currStatus = newStatus;
			SaveStatus(currStatus);
		}
		//------------------------------------------------------------------------
		private Status LoadStatus()
		{
			// Builds a Status from the values under Const.REGIST_PATH in the current user hive,
			// and writes defaults first when FRun does not read as true.
			Status ret = new Status();
			RegistryKey RKey;
			string[] ValueNames;
			bool FRun = false;
			// CreateSubKey opens the key, or creates it if it is missing, so the reads below have
			// a key to work on even on a first launch.
			RKey = Registry.CurrentUser.CreateSubKey(Const.REGIST_PATH);
			ValueNames=RKey.GetValueNames();
			ret.UserName = username;
			try
			{
				// A missing FRun value comes back as null, and Convert.ToBoolean turns null into
				// false; that is what sends a first launch into the defaults branch.
				FRun=Convert.ToBoolean(RKey.GetValue("FRun"));
			}
			catch(NullReferenceException)
			{
				// On a NullReferenceException, FRun is written as false and the local FRun stays
				// false, so the defaults branch still runs.
				RKey.SetValue("FRun",false);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			
			// On first run, defaults are written through SaveStatus. The reads below then load
			// them back through a key opened after that write, so the registry values are the
			// ones that count in the end.
			if (!FRun)
			{
				// FRun is stored as true through SaveStatus. On a first launch FRun is absent,
				// reads false and the defaults are written; a second launch reads True and skips
				// this branch.
				ret.FRun = true;
				// Defaults: 1000 events per page, every save flag and every user-type and
				// event-type filter on, the action, result, user and time filters off, empty
				// search texts, time parts set to zero, TabIndex 0 and Column 1.
				ret.CountEventOnPage = 1000;
				ret.EndTime.Day = 0;
				ret.EndTime.Hour = 0;
				ret.EndTime.Min = 0;
				ret.EndTime.Sec = 0;
				ret.EndTime.Year = 0;
				ret.EndTime.MSec = 0;
				ret.FilterAdministrator = true;
				ret.FilterError = true;
				ret.FilterInformation = true;
				ret.FilterOnAction = false;
				ret.FilterOnResult = false;
				ret.FilterOnUser = false;
				ret.FilterOperator = true;
				ret.FilterSuperVisor = true;
				ret.FilterTimeEnd = false;
				ret.FilterTimeStart = false;
				ret.FilterUser = true;
				ret.FilterWarning = true;
				ret.SaveAdministrator = true;
				ret.SaveError = true;
				ret.SaveInformation = true;
				ret.SaveOperator = true;
				ret.SaveSuperVisor = true;
				ret.SaveUser = true;
				ret.SaveWarning = true;
				ret.SearchInfAction = "";
				ret.SearchInfResult = "";
				ret.SearchInfUser = "";
				ret.StartTime.Day = 0;
				ret.StartTime.Hour = 0;
				ret.StartTime.Min = 0;
				ret.StartTime.Month = 0;
				ret.StartTime.MSec = 0;
				ret.StartTime.Sec = 0;
				ret.StartTime.Year = 0;
				ret.TabIndex = 0;
				ret.Column = 1;
				SaveStatus(ret);
				RKey.Close();
				RKey = Registry.CurrentUser.CreateSubKey(Const.REGIST_PATH);
			}

			try
			{
				// Convert.ToInt32 turns a missing value into 0; a NullReferenceException instead
				// stores -1 under the name and leaves ret's count as it was.
				ret.CountEventOnPage = Convert.ToInt32(RKey.GetValue("CountEventOnPage"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("CountEventOnPage", -1);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			// Each block from here on reads one value by name into ret. A NullReferenceException
			// writes a value back under that name; any other exception is shown in a message box,
			// and the field keeps its earlier value.
			try
			{
				// SaveStatus stores booleans as the text True or False, which Convert.ToBoolean
				// parses back; any other text raises FormatException and ends up in the message
				// box.
				ret.SaveAdministrator=Convert.ToBoolean(RKey.GetValue("SaveAdministrator"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("SaveAdministrator", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.SaveError=Convert.ToBoolean(RKey.GetValue("SaveError"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("SaveError", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.SaveInformation=Convert.ToBoolean(RKey.GetValue("SaveInformation"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("SaveInformation", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.SaveOperator=Convert.ToBoolean(RKey.GetValue("SaveOperator"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("SaveOperator", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.SaveSuperVisor=Convert.ToBoolean(RKey.GetValue("SaveSuperVisor"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("SaveSuperVisor", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.SaveUser=Convert.ToBoolean(RKey.GetValue("SaveUser"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("SaveUser", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.SaveWarning=Convert.ToBoolean(RKey.GetValue("SaveWarning"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("SaveWarning", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.FilterSuperVisor=Convert.ToBoolean(RKey.GetValue("FilterSuperVisor"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("FilterSuperVisor", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.FilterInformation=Convert.ToBoolean(RKey.GetValue("FilterInformation"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("FilterInformation", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.FilterWarning=Convert.ToBoolean(RKey.GetValue("FilterWarning"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("FilterWarning", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.FilterError=Convert.ToBoolean(RKey.GetValue("FilterError"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("FilterError", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.FilterUser=Convert.ToBoolean(RKey.GetValue("FilterUser"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("FilterUser", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.FilterOperator=Convert.ToBoolean(RKey.GetValue("FilterOperator"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("FilterOperator", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.FilterAdministrator=Convert.ToBoolean(RKey.GetValue("FilterAdministrator"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("FilterAdministrator", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.FilterSuperVisor=Convert.ToBoolean(RKey.GetValue("FilterSuperVisor"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("FilterSuperVisor", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.FilterOnAction=Convert.ToBoolean(RKey.GetValue("FilterOnAction"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("FilterOnAction", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.FilterOnResult=Convert.ToBoolean(RKey.GetValue("FilterOnResult"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("FilterOnResult", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.FilterOnUser=Convert.ToBoolean(RKey.GetValue("FilterOnUser"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("FilterOnUser", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.FilterTimeStart=Convert.ToBoolean(RKey.GetValue("FilterTimeStart"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("FilterTimeStart", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.FilterTimeEnd=Convert.ToBoolean(RKey.GetValue("FilterTimeEnd"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("FilterTimeEnd", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				// These values are cast rather than converted, so a value stored under these names
				// with a non-string type throws InvalidCastException, which is reported in the
				// message box.
				ret.SearchInfAction = (string)RKey.GetValue("SearchInfAction");
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("SearchInfAction", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.SearchInfResult = (string)RKey.GetValue("SearchInfResult");
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("SearchInfResult", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.SearchInfUser = (string)RKey.GetValue("SearchInfUser");
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("SearchInfUser", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				// Time parts are read through Convert.ToUInt16; a stored number above 65535 or
				// below 0 raises OverflowException, which is reported, and the part keeps its
				// earlier value.
				ret.StartTime.Year=Convert.ToUInt16(RKey.GetValue("StartTime_Year"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("StartTime_Year", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.StartTime.Month=Convert.ToUInt16(RKey.GetValue("StartTime_Month"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("StartTime_Month", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.StartTime.Day=Convert.ToUInt16(RKey.GetValue("StartTime_Day"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("StartTime_Day", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.StartTime.Hour=Convert.ToUInt16(RKey.GetValue("StartTime_Hour"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("StartTime_Hour", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.StartTime.Min=Convert.ToUInt16(RKey.GetValue("StartTime_Min"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("StartTime_Min", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.StartTime.Sec=Convert.ToUInt16(RKey.GetValue("StartTime_Sec"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("StartTime_Sec", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.StartTime.MSec=Convert.ToUInt16(RKey.GetValue("StartTime_MSec"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("StartTime_MSec", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.EndTime.Year=Convert.ToUInt16(RKey.GetValue("EndTime_Year"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("EndTime_Year", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.EndTime.Month=Convert.ToUInt16(RKey.GetValue("EndTime_Month"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("EndTime_Month", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.EndTime.Day=Convert.ToUInt16(RKey.GetValue("EndTime_Day"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("EndTime_Day", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.EndTime.Hour=Convert.ToUInt16(RKey.GetValue("EndTime_Hour"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("EndTime_Hour", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.EndTime.Min=Convert.ToUInt16(RKey.GetValue("EndTime_Min"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("EndTime_Min", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.EndTime.Sec=Convert.ToUInt16(RKey.GetValue("EndTime_Sec"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("EndTime_Sec", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.EndTime.MSec=Convert.ToUInt16(RKey.GetValue("EndTime_MSec"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("EndTime_MSec", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				// TabIndex goes through Convert.ToByte, so a stored 300 raises OverflowException
				// and TabIndex keeps its earlier value; values from 0 to 255 are read as stored.
				ret.TabIndex=Convert.ToByte(RKey.GetValue("TabIndex"));
			}
			catch(NullReferenceException)
			{
				RKey.SetValue("TabIndex", true);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			try
			{
				ret.Column=Convert.ToInt32(RKey.GetValue("Column"));
			}
			catch(NullReferenceException)
			{
				// Unlike the handlers above, this one writes back ret.Column itself, which is 1
				// when the defaults branch ran.
				RKey.SetValue("Column", ret.Column);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
			// The key is closed once, after all reads; when the defaults branch ran, this closes
			// the key reopened there.
			RKey.Close();
			return ret;
		}
		//------------------------------------------------------------------------
		private bool SaveStatus(Status status)
		{
			RegistryKey RKey;
			// Writes each value that LoadStatus reads, under the same name; a name changed on only
			// one side would stop that setting from coming back. UserName and UserType are not
			// stored.
			RKey = Registry.CurrentUser.CreateSubKey(Const.REGIST_PATH);
			// FRun is written from the given status, so a status passed in with FRun false would
			// send the next LoadStatus through the defaults branch again.
			RKey.SetValue("FRun",status.FRun);
			RKey.SetValue("CountEventOnPage", status.CountEventOnPage);
			RKey.SetValue("FilterAdministrator",status.FilterAdministrator);
			RKey.SetValue("FilterError",status.FilterError);
			RKey.SetValue("FilterInformation",status.FilterInformation);
			RKey.SetValue("FilterOperator",status.FilterOperator);
			RKey.SetValue("FilterSuperVisor",status.FilterSuperVisor);
			RKey.SetValue("FilterUser",status.FilterUser);
			RKey.SetValue("FilterWarning",status.FilterWarning);
			RKey.SetValue("SaveAdministrator",status.SaveAdministrator);
			RKey.SetValue("SaveError",status.SaveError);
			RKey.SetValue("SaveInformation",status.SaveInformation);
			RKey.SetValue("SaveOperator",status.SaveOperator);
			RKey.SetValue("SaveSuperVisor",status.SaveSuperVisor);
			RKey.SetValue("SaveUser",status.SaveUser);
			RKey.SetValue("SaveWarning",status.SaveWarning);
			RKey.SetValue("FilterOnAction",status.FilterOnAction);
			RKey.SetValue("FilterOnResult",status.FilterOnResult);
			RKey.SetValue("FilterOnUser",status.FilterOnUser);
			RKey.SetValue("SearchInfAction",status.SearchInfAction);
			RKey.SetValue("SearchInfResult",status.SearchInfResult);
			RKey.SetValue("SearchInfUser",status.SearchInfUser);
			RKey.SetValue("FilterTimeStart",status.FilterTimeStart);
			RKey.SetValue("FilterTimeEnd",status.FilterTimeEnd);
			RKey.SetValue("StartTime_Year",status.StartTime.Year);
			RKey.SetValue("StartTime_Month",status.StartTime.Month);
			RKey.SetValue("StartTime_Day",status.StartTime.Day);
			RKey.SetValue("StartTime_Hour",status.StartTime.Hour);
			RKey.SetValue("StartTime_Min",status.StartTime.Min);
			RKey.SetValue("StartTime_Sec",status.StartTime.Sec);
			RKey.SetValue("StartTime_MSec",status.StartTime.MSec);
			RKey.SetValue("EndTime_Year",status.EndTime.Year);
			RKey.SetValue("EndTime_Month",status.EndTime.Month);
			RKey.SetValue("EndTime_Day",status.EndTime.Day);
			RKey.SetValue("EndTime_Hour",status.EndTime.Hour);
			RKey.SetValue("EndTime_Min",status.EndTime.Min);
			RKey.SetValue("EndTime_Sec",status.EndTime.Sec);
			RKey.SetValue("EndTime_MSec",status.EndTime.MSec);
			RKey.SetValue("TabIndex",status.TabIndex);
			RKey.SetValue("Column",status.Column);
			// The result is always true; a failed write surfaces as an exception, not as false.
			RKey.Close();
			return true;
		}
		//------------------------------------------------------------------------
		private bool IsSaveEnabled(AUDIT_EVENT Event)
		{
			bool ret;
			// Starts as true and can only turn false, so an event must pass both the user-type
			// check and the event-type check.
			ret = true;
			// A user type not listed here leaves ret unchanged, so on its own it never blocks a
			// save.
			switch ((eUserType)Event.UserType)
			{
				case eUserType.User:
					if (!currStatus.SaveUser) ret = false;
					break;
				case eUserType.Operator:
					if (!currStatus.SaveOperator) ret = false;
					break;
				case eUserType.Administrator:
					if (!currStatus.SaveAdministrator) ret = false;
					break;
				case eUserType.SuperVisor:
					if (!currStatus.SaveSuperVisor) ret = false;
					break;
			}
			// Example: an Operator Warning with SaveOperator true and SaveWarning false returns
			// false; an event type other than Error, Warning or Information is judged by its user
			// type alone.
			switch ((eEventType)Event.EventType)
			{
				case eEventType.Error:
					if (!currStatus.SaveError) ret = false;
					break;
				case eEventType.Warning:
					if (!currStatus.SaveWarning) ret = false;
					break;
				case eEventType.Information:
					if (!currStatus.SaveInformation) ret = false;
					break;
			}
			return ret;
		}
		//------------------------------------------------------------------------
		public string GetItemDesc(int Item, eSearchOn AddInf)
		{
			// Forwards to cIDManager; this is the method wrapped in the delegate given to
			// cEventFile, so both sides use the same cIDManager.
			return IDManager.GetItemDesc(Item, AddInf);
		}
		public void Clear(int SectionID, int PageID, uint ObjectAddress, uint DeviceAddress, string DeviceIdentifier)
		{
			// Clear acts on the file that this OpenFile call selects; the call passes false, as
			// LoadEvent does.
			EventFile.OpenFile(SectionID, PageID, ObjectAddress, DeviceAddress, DeviceIdentifier, false);
			EventFile.Clear();
		}
	}
}
