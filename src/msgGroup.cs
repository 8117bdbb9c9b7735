/*
 * Pairs a message number and name with a list of msgData entries. PutMsgGroup overwrites the
 * number and name but appends the entry. GetLanguageString takes the text from the first entry
 * that has the language, or returns an empty string when none does.
 */
using System.Collections.Generic;

namespace DataEditor
{
    class msgGroup
    {
        int MsgNumber;
        string MsgName = "";
        List<msgData> DataList = new List<msgData>();

        public msgGroup()
        {

        }

        public void PutMsgGroup(int Num , string Name , msgData msg)
        {
            MsgNumber = Num;
            MsgName = Name;
            DataList.Add(msg);
        }

        public string GetLanguageString(string Lang)
        {
            string str = "";

            if (DataList.Count == 0)
                return str;

            for (int nIdx = 0; nIdx < DataList.Count; nIdx++)
            {
                // Entries without the language are skipped rather than yielding their empty text.
                if (DataList[nIdx].LanguageExist(Lang))
                {
                    str = DataList[nIdx].GetDataString(Lang);
                    break;
                }
            }
            return str;
        }

        public int GetMsgNumber() { return MsgNumber; }
        public string GetMsgName() { return MsgName; }
    }
}
