/*
 * Keeps descriptions in a Unicode text file, one per line, where a line's zero-based position
 * serves as its index. Lines are appended one at a time, read back up to Const.MAX_ITEM_COUNT, and
 * searched by substring.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace AdminTools
{
    class cIDFile
    {

        private string Path;


        public cIDFile(string Path)
        {
            this.Path = Path;
            
        }
        public string[] ReadFromFile()
        {
            // Reading stops at end of file or after MAX_ITEM_COUNT lines, and later lines are
            // ignored. The array grows by one copy per line.
            StreamReader TF = new StreamReader(Path, Encoding.Unicode);
            int Count = 0;
            string[] CopyData = new string[1];
            string[] Data = new string[0];
            string Buff = "";
            do
            {
                Buff = TF.ReadLine();
                if ((Buff == null) || (Count >= Const.MAX_ITEM_COUNT))
                    break;

                Count += 1;
                CopyData = Data;
                Data = new string[Data.Length + 1];
                Array.Copy(CopyData, Data, CopyData.Length);
                Data[Data.Length - 1] = Buff;

            } while (true);

            TF.Close();
            return Data;
        }


        public void SaveEvent(string Desc)
        {
            // Each call opens the file in append mode and closes it again.
            StreamWriter TF = new StreamWriter(Path, true, Encoding.Unicode);
            TF.WriteLine(Desc);
            TF.Close();
        }


        public int[] GetIndex(string Search)
        {
            int[] Result = new int[0];
            string[] Data = ReadFromFile();

            for (int i = 0; i < Data.Length; i++)
            {
                // IndexOf here is a case-sensitive, culture-sensitive substring match, and an
                // empty Search matches every line.
                if (Data[i].IndexOf(Search) >= 0)
                {
                    int[] CopyData = Result;
                    Result = new int[CopyData.Length + 1];
                    Array.Copy(CopyData, Result, CopyData.Length);
                    Result[Result.Length - 1] = i;
                }
            }

            return Result;
        }

    }
}
