/*
 * Holds one message's text per language code in a dictionary. PutMsgData adds a code or overwrites
 * it, so a repeated code keeps the last text; GetDataString returns an empty string for an unknown
 * code.
 */
using System.Collections.Generic;


namespace DataEditor
{
	class msgData
	{
		Dictionary<string , string> LanguageData = new Dictionary<string, string>();

		public msgData()
		{
		}

		// 동일 Key로 초기화가 들어왔다면 덮어 쓰는 것 처리 해줄 것.
		public void PutMsgData(string langKey , string dataString)
		{
			bool isLangExist = false;
			if (LanguageData.Count == 0)
			{
				LanguageData.Add(langKey, dataString);
				return;
			}
	
			// A key match replaces the text; no match falls through to Add.
			foreach (KeyValuePair<string , string> pair in LanguageData)
			{
				if (langKey == pair.Key)
				{
					LanguageData[langKey] = dataString;
					isLangExist = true;
					break;
				}
			}

			if (!isLangExist)
				LanguageData.Add(langKey, dataString);
		}

		public string GetDataString(string langKey) 
		{
			string dataString = "";
			if (LanguageData.Count == 0)
				return dataString;

			// Returns the matching text, or an empty string when no key matches.
			foreach (KeyValuePair<string, string> pair in LanguageData)
			{
				if (langKey == pair.Key)
				{
					dataString = pair.Value;
					break;
				}
			}
			return dataString;
		}

		public bool LanguageExist(string language)
		{
			bool isExist = false;
			foreach (KeyValuePair<string, string> pair in LanguageData)
			{
				if (language == pair.Key)
				{
					isExist = true;
					break;
				}
			}
			return isExist;
		}
	}
}
