/*
 * Stores audit events as fixed-size binary records, one file per device, in an AUDIT folder beside
 * the program, and loads them into a list view. OpenFile must be called first: it hashes the
 * device's identifying values into the file name and opens a shared read-write stream, which
 * SaveEvent, GetItemEvent and GetEvents then use. SaveEvent appends until the file holds the given
 * number of records, then overwrites in place as a ring, using FindEndEvent to find the oldest
 * record by a drop in timestamps. GetEvents reads every record, applies the viewer's role, type,
 * time and ID filters, and fills the table while a progress panel runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Reflection;


namespace AdminTools
{
    class cEventFile
    {
        /// <summary>
        /// Byte stride of one record; every position in the file is a multiple of it, so Serialize
        /// must produce exactly this many bytes.
        /// </summary>
        private const int EventSize = Const.EVENT_LENGTH;

        private FileInfo FInfo;
        private FileStream File;
        /// <summary>
        /// Byte offset where the next ring overwrite goes; -1 means unknown and makes SaveEvent
        /// rescan with FindEndEvent.
        /// </summary>
        private long EndPos;
        /// <summary>
        /// Path of the open stream; OpenFile compares against it so it does not reopen the same
        /// device file.
        /// </summary>
        private string CurrPath;
        /// <summary>
        /// Folder of the running assembly, computed once in the constructor.
        /// </summary>
        private string ProgFolder;

        /// <summary>
        /// Callback that GetEvents uses to turn an action, result or user ID into display text.
        /// </summary>
        private ptrGetItemDesc fGetItemDesc;

        public cEventFile(ptrGetItemDesc fGetItemDesc)
        {
            this.fGetItemDesc = fGetItemDesc;
            EndPos = -1;
            ProgFolder = GetFolderPath();
        }

        public Errors OpenFile(int SectionID, int PageID, uint ObjectAddress, uint DeviceAddress, string DeviceIdentifier, bool Saved)
        {
            string sKey;
            // Example: section 1, page 2, object 3, device 4 and identifier "X" give the key
            // "1_2_3_4_X"; hashing turns any such key into a fixed-length file name.
            sKey = SectionID.ToString() + "_" + PageID.ToString() + "_" + ObjectAddress.ToString() + "_" + DeviceAddress.ToString() + "_" + DeviceIdentifier;
            sKey = GetMD5Name(sKey);

            string Path;
            // The AUDIT folder must already exist, because FileInfo.Create makes only the file.
            Path = ProgFolder + "\\AUDIT\\" + sKey + ".bin";
            FInfo = new FileInfo(Path);
            if (!FInfo.Exists)
            {
                // Without Saved, a missing file is reported rather than created, so reading a
                // device that never logged anything creates no file.
                if (!Saved)
                    return Errors.FileNotFound;

                FileStream NewFile = FInfo.Create();
                // Clearing CurrPath makes the block below open a stream on the new file, even if
                // an earlier stream used the same path.
                CurrPath = "";
                NewFile.Close();
            }

            // Opening the same device again keeps the current stream and its position. Another
            // file starts with its ring position unknown; other cores may share the file.
            if (CurrPath != Path)
            {
                if (File != null)
                    File.Close();
                File = FInfo.Open(FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                CurrPath = Path;
                EndPos = -1;
            }

            return Errors.OK;
        }


        /// <summary>
        /// Writes one record. Count is the ring capacity in records, and -1 means the file only
        /// grows. Below capacity each record is appended. At or above capacity, the record
        /// overwrites the slot at EndPos and EndPos moves one record ahead. Example: with Count 3
        /// and records timed 1, 2, 3, FindEndEvent returns 0, the new record replaces time 1, and
        /// EndPos moves to the second slot.
        /// </summary>
        public void SaveEvent(Event obj, int Count)
        {
            byte[] Buff = Serialize(obj);

            if ((File.Length >= (long)Count * EventSize) && (Count != -1))
            {
                // EndPos equal to the length means the last slot was just written, so the scan
                // runs again and wraps to the oldest record; -1 means no position is known yet
                // after opening.
                if ((EndPos == File.Length) || (EndPos == -1))
                    EndPos = FindEndEvent();

                File.Seek(EndPos, SeekOrigin.Begin);
                EndPos += EventSize;
            }
            else
                File.Seek(File.Length, SeekOrigin.Begin);

            File.Write(Buff, 0, Buff.Length);
            // Pushes the record out of the stream's buffer at once, since the file is opened for
            // sharing.
            File.Flush();
        }


        /// <summary>
        /// Counts whole records; integer division drops a partial trailing record, so a length of
        /// ten records plus three bytes gives 10. Returns 0 when the stream can't be read.
        /// </summary>
        public int GetCountEvent()
        {
            if(File.CanRead)
            {
                long Result = File.Length;
                Result = Result / EventSize;
                return Convert.ToInt32(Result);
            }
            else
                return 0;
        }


        /// <summary>
        /// Reads the record at Index by seeking to Index times EventSize. An index at or past the
        /// end gives an Event whose action, result and user IDs are -1 and whose other fields keep
        /// their defaults.
        /// </summary>
        public Event GetItemEvent(int Index)
        {
            long Pos = 0;
            Event Result;
            Result = new Event();
            byte[] Buff = new byte[EventSize];

            Pos = Buff.Length * Index;

            if (File.Length > Pos)
            {
                File.Seek(Pos, SeekOrigin.Begin);
                File.Read(Buff, 0, Buff.Length);
                Result = Deserialize(Buff);
            }
            else
            {
                Result.ActionDesc = -1;
                Result.ResultDesc = -1;
                Result.UserName = -1;
            }
            return Result;
        }


        /// <summary>
        /// Packs fields least significant byte first, in a fixed order: date and time from year
        /// down to milliseconds, then event type, user type, user name, action and result. Each
        /// field's width is Marshal.SizeOf of its value, so a 4-byte field holding 1000 becomes E8
        /// 03 00 00. The 64-byte scratch buffer is trimmed to the bytes used.
        /// </summary>
        private byte[] Serialize(Event obj)
        {
            int n = 0;
            int Offset = 0;
            byte[] Buff = new byte[64];
            byte[] Result = new byte[0];

            for (n = 0; n < Marshal.SizeOf(obj.DT.Year); n++)
                Buff[Offset + n] = (byte)(obj.DT.Year >> n * 8);
            Offset += Marshal.SizeOf(obj.DT.Year);

            for (n = 0; n < Marshal.SizeOf(obj.DT.Month); n++)
                Buff[Offset + n] = (byte)(obj.DT.Month >> n * 8);
            Offset += Marshal.SizeOf(obj.DT.Month);

            for (n = 0; n < Marshal.SizeOf(obj.DT.Day); n++)
                Buff[Offset + n] = (byte)(obj.DT.Day >> n * 8);
            Offset += Marshal.SizeOf(obj.DT.Day);

            for (n = 0; n < Marshal.SizeOf(obj.DT.Hour); n++)
                Buff[Offset + n] = (byte)(obj.DT.Hour >> n * 8);
            Offset += Marshal.SizeOf(obj.DT.Hour);

            for (n = 0; n < Marshal.SizeOf(obj.DT.Min); n++)
                Buff[Offset + n] = (byte)(obj.DT.Min >> n * 8);
            Offset += Marshal.SizeOf(obj.DT.Min);

            for (n = 0; n < Marshal.SizeOf(obj.DT.Sec); n++)
                Buff[Offset + n] = (byte)(obj.DT.Sec >> n * 8);
            Offset += Marshal.SizeOf(obj.DT.Sec);

            for (n = 0; n < Marshal.SizeOf(obj.DT.MSec); n++)
                Buff[Offset + n] = (byte)(obj.DT.MSec >> n * 8);
            Offset += Marshal.SizeOf(obj.DT.MSec);

            for (n = 0; n < Marshal.SizeOf(obj.EventType); n++)
                Buff[Offset + n] = (byte)(obj.EventType >> n * 8);
            Offset += Marshal.SizeOf(obj.EventType);

            for (n = 0; n < Marshal.SizeOf(obj.UserType); n++)
                Buff[Offset + n] = (byte)(obj.UserType >> n * 8);
            Offset += Marshal.SizeOf(obj.UserType);

            for (n = 0; n < Marshal.SizeOf(obj.UserName); n++)
                Buff[Offset + n] = (byte)(obj.UserName >> n * 8);
            Offset += Marshal.SizeOf(obj.UserName);

            for (n = 0; n < Marshal.SizeOf(obj.ActionDesc); n++)
                Buff[Offset + n] = (byte)(obj.ActionDesc >> n * 8);
            Offset += Marshal.SizeOf(obj.ActionDesc);

            for (n = 0; n < Marshal.SizeOf(obj.ResultDesc); n++)
                Buff[Offset + n] = (byte)(obj.ResultDesc >> n * 8);
            Offset += Marshal.SizeOf(obj.ResultDesc);

            Result = new byte[Offset];
            Array.Copy(Buff, Result, Offset);
            return Result;
        }


        /// <summary>
        /// Mirror of Serialize: copies each field's bytes, in the same order and widths, straight
        /// into the field's memory in address order, which restores the least-significant-first
        /// layout on a little-endian host. Any change to the field order must be made in both
        /// methods.
        /// </summary>
        private unsafe Event Deserialize(byte [] Buff)
        {
            int n = 0;
            int Offset = 0;
            Event Result;
            Result = new Event();

            for (n = 0; n < Marshal.SizeOf(Result.DT.Year); n++)
                *((byte *)&Result.DT.Year + n) = Buff[Offset + n];
            Offset += Marshal.SizeOf(Result.DT.Year);

            for (n = 0; n < Marshal.SizeOf(Result.DT.Month); n++)
                *((byte*)&Result.DT.Month + n) = Buff[Offset + n];
            Offset += Marshal.SizeOf(Result.DT.Month);

            for (n = 0; n < Marshal.SizeOf(Result.DT.Day); n++)
                *((byte*)&Result.DT.Day + n) = Buff[Offset + n];
            Offset += Marshal.SizeOf(Result.DT.Day);

            for (n = 0; n < Marshal.SizeOf(Result.DT.Hour); n++)
                *((byte*)&Result.DT.Hour + n) = Buff[Offset + n];
            Offset += Marshal.SizeOf(Result.DT.Hour);

            for (n = 0; n < Marshal.SizeOf(Result.DT.Min); n++)
                *((byte*)&Result.DT.Min + n) = Buff[Offset + n];
            Offset += Marshal.SizeOf(Result.DT.Min);

            for (n = 0; n < Marshal.SizeOf(Result.DT.Sec); n++)
                *((byte*)&Result.DT.Sec + n) = Buff[Offset + n];
            Offset += Marshal.SizeOf(Result.DT.Sec);

            for (n = 0; n < Marshal.SizeOf(Result.DT.MSec); n++)
                *((byte*)&Result.DT.MSec + n) = Buff[Offset + n];
            Offset += Marshal.SizeOf(Result.DT.MSec);

            for (n = 0; n < Marshal.SizeOf(Result.EventType); n++)
                *((byte*)&Result.EventType + n) = Buff[Offset + n];
            Offset += Marshal.SizeOf(Result.EventType);

            for (n = 0; n < Marshal.SizeOf(Result.UserType); n++)
                *((byte*)&Result.UserType + n) = Buff[Offset + n];
            Offset += Marshal.SizeOf(Result.UserType);

            for (n = 0; n < Marshal.SizeOf(Result.UserName); n++)
                *((byte*)&Result.UserName + n) = Buff[Offset + n];
            Offset += Marshal.SizeOf(Result.UserName);

            for (n = 0; n < Marshal.SizeOf(Result.ActionDesc); n++)
                *((byte*)&Result.ActionDesc + n) = Buff[Offset + n];
            Offset += Marshal.SizeOf(Result.ActionDesc);

            for (n = 0; n < Marshal.SizeOf(Result.ResultDesc); n++)
                *((byte*)&Result.ResultDesc + n) = Buff[Offset + n];
            Offset += Marshal.SizeOf(Result.ResultDesc);

            return Result;
        }


        /// <summary>
        /// Packs Marshal.SizeOf(char) bytes of each character, low byte first, into a buffer sized
        /// at two bytes per character, hashes it with MD5, and returns the 16-byte digest as 32
        /// uppercase hex digits. The same key always yields the same name, which lets OpenFile find
        /// a device's file again.
        /// </summary>
        private string GetMD5Name(string name)
        {
            MD5 MD5CSP = new MD5CryptoServiceProvider();
            char Buff;
            int Pos = 0;
            int n;
            byte[] NewName = new byte[name.Length * 2];

            for (int i = 0; i < name.Length; i++)
            {
                Buff = name[i];
                for (n = 0; n < Marshal.SizeOf(Buff); n++)
                {
                    NewName[Pos] = (byte)(Buff >> n * 8);
                    Pos++;
                }
            }
            name = "";
            NewName = MD5CSP.ComputeHash(NewName);
            for (int i = 0; i < NewName.Length; i++)
                name = name + String.Format("{0:X2}", NewName[i]);

            return name;

        }

        /// <summary>
        /// Flushes and closes the stream before deleting the file, because the stream holds it
        /// open; if no stream was ever opened, nothing happens.
        /// </summary>
        public void Clear()
        {
            if (File != null)
            {
                File.Flush();
                File.Close();
                FInfo.Delete();
            }
        }


        private string GetFolderPath()
        {
            string Code;
            OperatingSystem os = Environment.OSVersion;
            PlatformID pid = os.Platform;
            switch (pid)
            {
                case PlatformID.WinCE:
                    // On Windows CE the assembly's CodeBase is used as a plain path.
                    Code = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
                    break;
                default:
                    Code = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
                    // Elsewhere CodeBase is a file URI, so after GetDirectoryName the path starts
                    // with the six characters file:\, which are cut to leave a plain folder path.
                    Code = Code.Remove(0, 6);
                    break;
            }
            return Code;
        }


        /// <summary>
        /// Fills the list view with the records that pass the filters and returns the number of
        /// rows shown. ObjTable must be a ListView and AuditControl a Control, since both are cast
        /// directly. While records load, the container's child controls are disabled; they are
        /// re-enabled at the end.
        /// </summary>
        public int GetEvents(Status currStatus, int[] ActionID, int[] ResultID, int[] UserID, object ObjTable, object AuditControl)
        {
            ListView AuditTable = (ListView)ObjTable;
            ucAuditProgress ucLoading = new ucAuditProgress();
            ListViewItem[] ObjArray = new ListViewItem[0];
            Control cAuditControl = (Control)AuditControl;

            string[] Items = new string[6];

            int FilterCount = 0;
            int Count = 0;
            int Division = 0;
            int toDivision = 0;
            Count = GetCountEvent();

            if (Count != 0)
            {
                for (int i = 0; i < cAuditControl.Controls.Count; i++)
                    cAuditControl.Controls[i].Enabled = false;
                // The progress panel stays hidden while it is parented and centred in the
                // container, then is shown on top with Stop focused.
                ucLoading.Visible = false;
                cAuditControl.Enabled = true;
                ucLoading.Parent = cAuditControl;
                ucLoading.CreateControl();
                ucLoading.Left = (cAuditControl.Width / 2) - (ucLoading.Width / 2);
                ucLoading.Top = (cAuditControl.Height / 2) - (ucLoading.Height / 2);

                ucLoading.Loading = true;
                ucLoading.lbCaption.Text = cCaptions.GetCaption(CaptionsID.CLOAD) + "...";
                ucLoading.gbLoading.Text = cCaptions.GetCaption(CaptionsID.CLOAD) + " " + "0%";
                ucLoading.pbLoading.Value = 0;
                ucLoading.BringToFront();
                ucLoading.Enabled = true;
                ucLoading.Show();
                ucLoading.btnStop.Focus();

            }
            AuditTable.Items.Clear();
            // The bar advances one percent per Count/100 records. Example: 250 records give a step
            // every 2 records, reaching 100% at record 200 and staying there. Under 100 records
            // the step size is 0, the counter never matches it, and the bar is set straight to
            // 100%.
            toDivision = Count / 100;
            ucLoading.pbLoading.Maximum = 100;
            ucLoading.pbLoading.Value = 0;
            if(toDivision == 0)
                ucLoading.pbLoading.Value = 100;
            // Sorting is off so rows keep file order as they are added.
            AuditTable.Sorting = SortOrder.None;
            // Sized for the case where every record passes; only the first FilterCount slots are
            // filled.
            ObjArray = new ListViewItem[Count];
            for (int i = 0; i < Count; i++)
            {
                Division ++;
                // The Stop button clears Loading; rows already matched are still added after the
                // loop.
                if (ucLoading.Loading == false)
                    break;
                if (Division == toDivision)
                {
                    Division = 0;
                    if (ucLoading.pbLoading.Value < 100)
                    {
                        ucLoading.pbLoading.Value += 1;
                        ucLoading.gbLoading.Text = cCaptions.GetCaption(CaptionsID.CLOAD) + " " + ucLoading.pbLoading.Value.ToString() + "%";
                        // DoEvents runs only at these steps, so this is where a Stop click is
                        // handled and the panel repaints.
                        Application.DoEvents();
                    }
                }

                bool Filter = true;
                Event item = GetItemEvent(i);
                // Role check on the record's user type. Administrator records need a supervisor or
                // administrator viewer; operator records need one of those or an operator;
                // supervisor records need a supervisor; each also needs its own filter flag. User
                // records need only FilterUser, and any other role passes.
                switch ((eUserType)item.UserType)
                {
                    case eUserType.Administrator:
                        if (currStatus.FilterAdministrator == false || (currStatus.UserType != eUserType.SuperVisor && currStatus.UserType != eUserType.Administrator))
                            Filter = false;
                        break;
                    case eUserType.Operator:
                        if (currStatus.FilterOperator == false || (currStatus.UserType != eUserType.SuperVisor && currStatus.UserType != eUserType.Administrator && currStatus.UserType != eUserType.Operator))
                            Filter = false;
                        break;
                    case eUserType.SuperVisor:
                        if (currStatus.FilterSuperVisor == false || currStatus.UserType != eUserType.SuperVisor)
                            Filter = false;
                        break;
                    case eUserType.User:
                        if (currStatus.FilterUser == false)
                            Filter = false;
                        break;
                }
                
                if (Filter)
                {
                    // Event types not listed here pass this check.
                    switch ((eEventType)item.EventType)
                    {
                        case eEventType.Error:
                            if (currStatus.FilterError == false)
                                Filter = false;
                            break;
                        case eEventType.Information:
                            if (currStatus.FilterInformation == false)
                                Filter = false;
                            break;
                        case eEventType.Warning:
                            if (currStatus.FilterWarning == false)
                                Filter = false;
                            break;
                    }
                }

                if (Filter)
                {
                    // IsAtOrAfter(A, B) is true when A is at or after B, so the kept range is open:
                    // an event exactly at StartTime or EndTime is dropped.
                    if (currStatus.FilterTimeStart == true && IsAtOrAfter(currStatus.StartTime, item.DT) == true)
                        Filter = false;
                    if (currStatus.FilterTimeEnd == true && Filter && IsAtOrAfter(item.DT, currStatus.EndTime) == true)
                        Filter = false;
                }

                if (Filter)
                {
                    // Each enabled ID filter keeps the record only if its ID is in the array, and
                    // an empty array drops every record. Setting j to the length ends the search
                    // at the first match.
                    if (currStatus.FilterOnAction == true)
                    {
                        bool Search = false;
                        for (int j = 0; j < ActionID.Length; j++)
                        {
                            if (item.ActionDesc == ActionID[j])
                            {
                                j = ActionID.Length;
                                Search = true;
                            }
                        }
                        if (Search == false)
                            Filter = false;
                        if (ActionID.Length == 0)
                            Filter = false;
                    }

                    if (currStatus.FilterOnResult == true)
                    {
                        bool Search = false;
                        for (int j = 0; j < ResultID.Length; j++)
                        {
                            if (item.ResultDesc == ResultID[j])
                            {
                                j = ResultID.Length;
                                Search = true;
                            }
                        }
                        if (Search == false)
                            Filter = false;
                        if (ResultID.Length == 0)
                            Filter = false;
                    }

                    if (currStatus.FilterOnUser == true)
                    {
                        bool Search = false;
                        for (int j = 0; j < UserID.Length; j++)
                        {
                            if (item.UserName == UserID[j])
                            {
                                j = UserID.Length;
                                Search = true;
                            }
                        }
                        if (Search == false)
                            Filter = false;
                        if (UserID.Length == 0)
                            Filter = false;
                    }
                }

                if (Filter)
                {
                    FilterCount++;

                    // A type or role outside the listed values gets an empty cell, not the
                    // previous row's caption.
                    Items[0] = "";
                    switch ((eEventType)item.EventType)
                    {
                        case eEventType.Error:
                            Items[0] = cCaptions.GetCaption(CaptionsID.CERROR);
                            break;
                        case eEventType.Information:
                            Items[0] = cCaptions.GetCaption(CaptionsID.CINFORMATION);
                            break;
                        case eEventType.Warning:
                            Items[0] = cCaptions.GetCaption(CaptionsID.CWARNINGS);
                            break;
                    }
                    // The DATETIME fields feed the DateTime constructor directly, and Items[1]
                    // uses the current culture's default format.
                    DateTime Date = new DateTime(item.DT.Year, item.DT.Month, item.DT.Day, item.DT.Hour, item.DT.Min, item.DT.Sec, item.DT.MSec);
                    Items[1] = Date.ToString();
                    // The callback maps stored IDs to text; eSearchOn tells it whether the ID is
                    // an action, result or user.
                    Items[2] = fGetItemDesc(item.ActionDesc, eSearchOn.Action);
                    Items[3] = fGetItemDesc(item.ResultDesc, eSearchOn.Result);
                    Items[4] = "";
                    switch ((eUserType)item.UserType)
                    {
                        case eUserType.SuperVisor:
                            Items[4] = cCaptions.GetCaption(CaptionsID.CSUPERVISOR);
                            break;
                        case eUserType.Administrator:
                            Items[4] = cCaptions.GetCaption(CaptionsID.CADMINISTRATOR);
                            break;
                        case eUserType.Operator:
                            Items[4] = cCaptions.GetCaption(CaptionsID.COPERATOR);
                            break;
                        case eUserType.User:
                            Items[4] = cCaptions.GetCaption(CaptionsID.CUSER);
                            break;
                    }
                    Items[5] = fGetItemDesc(item.UserName, eSearchOn.User);

                    // The row is built with image index 0, which error rows keep; warnings switch
                    // to 1, information to 2, and other types stay at 0.
                    ObjArray[FilterCount - 1] = new ListViewItem(Items, 0);
                    switch ((eEventType)item.EventType)
                    {
                        case eEventType.Error:
                            ObjArray[FilterCount - 1].ImageIndex = 0;
                            break;
                        case eEventType.Warning:
                            ObjArray[FilterCount - 1].ImageIndex = 1;
                            break;
                        case eEventType.Information:
                            ObjArray[FilterCount - 1].ImageIndex = 2;
                            break;
                    }
                    continue;
                }
            }

            // Trimmed to the rows that passed and added in a single AddRange call.
            ListViewItem[] NewArray = new ListViewItem[FilterCount];
            if (FilterCount != 0)
            {
                Array.Copy(ObjArray, NewArray, FilterCount);
                AuditTable.Items.AddRange(NewArray);
            }
            // The panel is disposed even when Count is 0 and it was never shown.
            if (ucLoading != null)
                ucLoading.Dispose();
            for (int i = 0; i < cAuditControl.Controls.Count; i++)
                cAuditControl.Controls[i].Enabled = true;

            // Equals FilterCount, since the table was cleared first.
            return AuditTable.Items.Count;

        }


        /// <summary>
        /// Finds the oldest record in a ring written in time order. It treats the last record as
        /// the predecessor of record 0 and returns the byte offset of the first record that is not
        /// later than its predecessor. Example: times 5, 6, 7, 2, 3, 4 give record 3 (time 2);
        /// times 1, 2, 3 give record 0, so writing wraps. Returns -1 if no such drop is found.
        /// </summary>
        private long FindEndEvent()
        {
            Event Current;
            Event Last;
            int Count;

            Count = GetCountEvent();
            Last = GetItemEvent(Count - 1);

            for (int i = 0; i < Count; i++)
            {
                Current = GetItemEvent(i);
                if (IsAtOrAfter(Last.DT, Current.DT) == true)
                    return (i * EventSize);
                Last = Current;
            }
            return -1;

        }


        /// <summary>
        /// Compares field by field from year down to milliseconds and returns true when A is at or
        /// after B, including equal times. Example: A at 10:05:00.000 and B at 10:04:59.999 differ
        /// first in minutes, so the result is true.
        /// </summary>
        private bool IsAtOrAfter(DATETIME A, DATETIME B)
        {
            if (A.Year > B.Year) { return true; }
            if (A.Year != B.Year) { return false; }
            if (A.Month > B.Month) { return true; }
            if (A.Month != B.Month) { return false; }
            if (A.Day > B.Day) { return true; }
            if (A.Day != B.Day) { return false; }
            if (A.Hour > B.Hour) { return true; }
            if (A.Hour != B.Hour) { return false; }
            if (A.Min > B.Min) { return true; }
            if (A.Min != B.Min) { return false; }
            if (A.Sec > B.Sec) { return true; }
            if (A.Sec != B.Sec) { return false; }
            if (A.MSec > B.MSec) { return true; }
            if (A.MSec != B.MSec) { return false; }
            return true;
        }

    }

}
