using System;
using System.Windows.Forms;
using System.IO;

namespace DataEditor
{
	static class Program
	{
		[STAThread]
		static void Main(string[] _args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			ArgmentProcessor ap = new ArgmentProcessor(_args);

			string filePath		= ap.getDBFilePath();
			string title		= ap.getTitleCaption();
			bool isSort		    = ap.isSort();
			int width			= ap.getWidth();
			int height			= ap.getHeight();
			string Lang			= ap.getLangType();
			
			// The language must be set before any lookup, including the missing-file message
			// below.
			@global.Lang_Type = Lang.ToUpper();
			
			// With no file, the error is shown in the chosen language and the program exits
			// without opening the editor.
			if (!File.Exists(filePath))
			{
				MessageBox.Show(@global.LangManager.GetLanguageString((int)MSG_LANG.NOFILE));
				return;
			}
			
			MainForm mainForm = new MainForm(title, filePath, isSort, width, height, Lang);
			Application.Run(mainForm);
		}
	}
}
