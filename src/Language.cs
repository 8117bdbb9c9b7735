/*
 * Loads a tab-separated message file into a list of msgGroup entries that keeps only the text of
 * one chosen language, then looks that text up by message number. ReadMsgFile must run before
 * GetLanguageString. Each MSG line closes the block collected so far and starts a new one, and the
 * last block is stored after the loop. Repeated reads append to the same list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;


namespace DataEditor
{
    class Language
    {
        /// <summary>
        /// Groups in file order; groups stored before a failed read stay here.
        /// </summary>
        List<msgGroup> MsgManager = new List<msgGroup>();
		/// <summary>
		/// Normalized code set by ReadMsgFile, used both to filter lines and to look text up; empty
		/// until a read.
		/// </summary>
		string LanguageType = "";

        public Language()
        {
        }

        /// <summary>
        /// Returns false for a missing file, a bad header, a MSG line without exactly three
        /// fields or a line of the chosen language without its text; unknown codes fall back
        /// to "E".
        /// </summary>
        public bool ReadMsgFile(string _path , string langType)
        {
			if(!File.Exists(_path))
				return false;

			// Upper-casing lets "e" match; an unlisted code such as "x" becomes "E".
			switch (langType.ToUpper())
			{
				case "K":
				case "E":
				case "J":
				case "C":
					LanguageType = langType.ToUpper();
					break;
				default:
					LanguageType = "E";
					break;
			}

			StreamReader sr;

			// Japanese files are read as Shift_JIS, every other language as ks_c_5601-1987.
			if (LanguageType == "J")
			{
				sr = new StreamReader(_path, Encoding.GetEncoding("Shift_JIS"));
			}
			else
				sr = new StreamReader(_path, Encoding.GetEncoding("ks_c_5601-1987"));

            string str_temp = "";
            bool isLanguageList = false;
            
            string strMsgName = "";
			int nMsgNum = 0;
            List<string> langList = new List<string>();
            List<string> langData = new List<string>();
            List<string> words = new List<string>();

            // The reader is closed however the loop ends, returns included.
            using (sr)
            while(!sr.EndOfStream)
            {
                str_temp = sr.ReadLine();

                if (str_temp.Length == 0)				
					continue;

				if (str_temp[0] == '!')				
					continue;
				
				// Empty fields are dropped, so runs of tabs act as one separator:
				// "MSG\t\t5\tTitle" gives MSG, 5, Title.
				string[] temp = str_temp.Split('\t');

                words.Clear();
                for (int nIdx = 0; nIdx < temp.Length; nIdx++)
                {
                  if (temp[nIdx] != "")
                      words.Add(temp[nIdx]);
                }

                if (words.Count == 0)
                    continue;

                // Only the first line that survives the skips is checked as the header.
                if(!isLanguageList)
                {
                    if (words.Count != 2)
                        return false;

                    if ((words[0] != "DBE_ID") || (words[1] != "LANGUAGE"))
                        return false;

                    isLanguageList = true;
				}
                    
                if (words[0] == "MSG")
                {
                    if (words.Count != 3)
                        return false;

                    // Both lists grow together, so a block is stored only if it had a line for the
                    // chosen language. Text lines placed before the first MSG are stored as number
                    // 0 with an empty name.
                    if ((langList.Count == langData.Count) && langList.Count > 0 && langData.Count > 0)
                    {
                        msgData msg = new msgData();
                        for(int nIdx = 0; nIdx < langList.Count; nIdx++)
                            msg.PutMsgData(langList[nIdx], langData[nIdx]);

						msgGroup group = new msgGroup();
						group.PutMsgGroup(nMsgNum, strMsgName, msg);
						MsgManager.Add(group);

						langList.Clear();
						langData.Clear();
                    }   

                    // A non-numeric number makes Convert.ToInt32 throw instead of returning false.
                    nMsgNum = Convert.ToInt32(words[1]);
                    strMsgName = words[2];
                }
                else if (LanguageType == words[0])
                {
                    // A language line without its text fails the read like a bad MSG line.
                    if (words.Count < 2)
                        return false;

                    // Several lines for the language in one block all reach msgData, where the
                    // last one wins.
                    langList.Add(words[0]);
                    langData.Add(words[1]);
                }
            }

			// No MSG line follows the last block, so it is flushed here.
			if ((langList.Count == langData.Count) && langList.Count > 0 && langData.Count > 0)
			{
				msgData msg = new msgData();
				for (int nIdx = 0; nIdx < langList.Count; nIdx++)
					msg.PutMsgData(langList[nIdx], langData[nIdx]);

				msgGroup group = new msgGroup();
				group.PutMsgGroup(nMsgNum, strMsgName, msg);
				MsgManager.Add(group);

				langList.Clear();
				langData.Clear();
			}
 
            return true;
        }

        public string GetLanguageString(int key)
        {
			string str = "";

			// With duplicate numbers the first group wins; an unknown key yields an empty string.
			for (int nIdx = 0; nIdx < MsgManager.Count; nIdx++ )
			{
				if (MsgManager[nIdx].GetMsgNumber() == key)
				{
					str = MsgManager[nIdx].GetLanguageString(LanguageType);
					break;
				}
			}

			return str;
        }
    }
}
