/*
 * Turns audit event descriptions into small integer IDs using three string tables: actions,
 * results and users. Each table is held both as an in-memory array and as a .bin file in an AUDIT
 * folder beside the program. The constructor finds the program folder, and LoadList creates any
 * missing folder or files and reads each file into its array. GetEventID gives each string its
 * index in the array, appending unknown strings to both file and array, while GetItemDesc maps an
 * index back and SearchItems hands text searches to the files.
 */
using System;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

using System.IO;
using System.Reflection;

namespace AdminTools
{
    class cIDManager
    {
        /// <summary>
        /// Set only in the WinCE branch; on other platforms it keeps its default value.
        /// </summary>
        private aPlatform CurrPlatform;
        private String ProgFolder;

        //The current full path
        private String CurrFullPath;

        //The files to save.
        cIDFile ActionFile;
        cIDFile ResultFile;
        cIDFile UserFile;

        //The entries.
        String[] ActionList;
        String[] ResultList;
        String[] UserList;

        public cIDManager()
        {
            ActionList = new String[0];
            ResultList = new String[0];
            UserList = new String[0];
            OperatingSystem OSInfo = Environment.OSVersion;
            switch (OSInfo.Platform)
            {
                case PlatformID.WinCE:
                    CurrPlatform = aPlatform.WinCE;
                    // On WinCE the directory of the CodeBase is used as it comes.
                    ProgFolder = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
                    break;
                default:
                    ProgFolder = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
                    // CodeBase is a file URI here, so GetDirectoryName leaves the scheme prefix on
                    // the path and the first six characters are cut off to leave a plain folder
                    // path.
                    ProgFolder = ProgFolder.Remove(0, 6);
                    break;
            }
            // The arrays must be filled before GetEventID or GetItemDesc run, since both read them
            // directly.
            LoadList();
        }
        private void LoadList()
        {
            //check if the bin files exists.
            CurrFullPath = ProgFolder + "\\AUDIT\\";
            if (!Directory.Exists(CurrFullPath))
            {
                Directory.CreateDirectory(CurrFullPath);
            }
            //create and check the files.
            if (!File.Exists(CurrFullPath + GetMD5Name("Action") + ".bin"))
            {
                FileStream TmpFile = File.Create(CurrFullPath + GetMD5Name("Action") + ".bin");
                TmpFile.Close();
            }
            if (!File.Exists(CurrFullPath + GetMD5Name("Result") + ".bin"))
            {
                FileStream TmpFile = File.Create(CurrFullPath + GetMD5Name("Result") + ".bin");
                TmpFile.Close();
            }
            if (!File.Exists(CurrFullPath + GetMD5Name("User") + ".bin"))
            {
                FileStream TmpFile = File.Create(CurrFullPath + GetMD5Name("User") + ".bin");
                TmpFile.Close();
            }
            ResultFile = new cIDFile(CurrFullPath + GetMD5Name("Result") + ".bin");
            ActionFile = new cIDFile(CurrFullPath + GetMD5Name("Action") + ".bin");
            UserFile = new cIDFile(CurrFullPath + GetMD5Name("User") + ".bin");
            // From here on, lookups in GetEventID and GetItemDesc use these arrays, not the files.
            ActionList = ActionFile.ReadFromFile();
            ResultList = ResultFile.ReadFromFile();
            UserList = UserFile.ReadFromFile();
        }
        public EventID GetEventID(EventDesc Evnt)
        {
            EventID tmpEvent = new EventID();
            String[] HelpList = new String[0];
            //Check if the items is basically in the current list.
            int itmIndex = SearchID(ActionList, Evnt.Action);
            // Unknown action: it is written to the file first, then the array grows by one with a
            // copy, and its ID is the old length. For example, with 3 known actions, a new one
            // gets ID 3.
            if (itmIndex == -1)
            {
                ActionFile.SaveEvent(Evnt.Action);
                HelpList = ActionList;
                ActionList = new String[HelpList.Length + 1];
                Array.Copy(HelpList, ActionList, HelpList.Length);
                ActionList[ActionList.Length - 1] = Evnt.Action;
                tmpEvent.Action = ActionList.Length - 1;
            }
            else
            {
                tmpEvent.Action = itmIndex;
            }
            itmIndex = SearchID(ResultList, Evnt.Result);
            if (itmIndex == -1)
            {
                ResultFile.SaveEvent(Evnt.Result);
                HelpList = ResultList;
                ResultList = new String[HelpList.Length + 1];
                Array.Copy(HelpList, ResultList, HelpList.Length);
                ResultList[ResultList.Length - 1] = Evnt.Result;
                tmpEvent.Result = ResultList.Length - 1;
            }
            else
            {
                tmpEvent.Result = itmIndex;
            }
            itmIndex = SearchID(UserList, Evnt.User);
            if (itmIndex == -1)
            {
                UserFile.SaveEvent(Evnt.User);
                HelpList = UserList;
                UserList = new String[HelpList.Length + 1];
                Array.Copy(HelpList, UserList, HelpList.Length);
                UserList[UserList.Length - 1] = Evnt.User;
                tmpEvent.User = UserList.Length - 1;
            }
            else
            {
                tmpEvent.User = itmIndex;
            }
            return tmpEvent;
        }
        /// <summary>
        /// Linear, case-sensitive String.Equals scan that returns the first matching index, or -1
        /// for an empty or non-matching array.
        /// </summary>
        private int SearchID(String[] Source, String Value)
        {
            for (int i = 0; i < Source.Length; i++)
            {
                if (Value.Equals(Source[i]))
                {
                    return i;
                }
            }
            return -1;
        }
        public int[] SearchItems(String Desc, eSearchOn AddInf)
        {
            switch (AddInf)
            {
                case eSearchOn.Action:
                    return ActionFile.GetIndex(Desc);
                case eSearchOn.Result:
                    return ResultFile.GetIndex(Desc);
                case eSearchOn.User:
                    return UserFile.GetIndex(Desc);

            }
            // Reached only for an AddInf value the switch does not handle.
            return null;

        }
        public String GetItemDesc(int Item, eSearchOn AddInf)
        {
            switch (AddInf)
            {
                case eSearchOn.Action:
                    // An Item past the end of the array falls through to null rather than
                    // throwing.
                    if (ActionList.Length > Item)
                        return ActionList[Item];
                    break;
                case eSearchOn.Result:
                    if (ResultList.Length > Item)
                        return ResultList[Item];
                    break;
                case eSearchOn.User:
                    if (UserList.Length > Item)
                        return UserList[Item];
                    break;
            }
            return null;
        }
        private unsafe String GetMD5Name(String name)
        {

            MD5 md5 = new MD5CryptoServiceProvider();

            char charvalue;
            int i = 0;
            int l;
            // The buffer allows two bytes per character, and any part the loop leaves unfilled
            // stays zero and is hashed as well.
            Byte[] bytearray = new Byte[name.Length * 2];
            for (int j = 0; j < name.Length; j++)
            {
                charvalue = name[j];
                // Marshal.SizeOf on the boxed char gives its marshalled size, and that many bytes
                // of the char's in-memory value are copied through the pointer.
                for (l = 0; l < Marshal.SizeOf((object)charvalue); l++)
                {
                    bytearray[i] = ((byte*)&charvalue)[l];
                    i++;
                }
            }
            name = "";
            bytearray = md5.ComputeHash(bytearray);
            for (int j = 0; j < bytearray.Length; j++)
            {
                // X2 writes each of the 16 hash bytes as two uppercase hex digits, which yields
                // the 32-character file name.
                name += String.Format("{0:X2}", bytearray[j]);

            }
            return name;
        }

    }
}
