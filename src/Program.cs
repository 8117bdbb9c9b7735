/*
 * Starts the editor: Main picks the title, file path, sort flag, size and language from the
 * arguments or from fixed defaults, loads the language messages, stops with a localized message
 * when the data file is missing, and runs MainForm as a resizable window.
 */
#define DISPLAY_DATA_EDITOR_LOG
using System;
using System.Windows.Forms;
using System.IO;

namespace DataEditor
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            MainForm mainFrm;

            string path;
            string title;
            bool sortEnable;
            int width;
            int height;
            string lang;

            // Exactly seven arguments select the launcher values: title, path, sort flag, height,
            // width, then language at index 6. Index 5 is never read. Any other non-empty list is
            // read as key=value arguments (-db=, -title=, -sort=enable, -lang=), and no arguments
            // use the fixed defaults below.
            if ( 7 == args.Length ) {
                title = args[0];
                path = args[1];
                lang = args[6];

                // bool.Parse accepts only "true" or "false" in any case, and int.Parse only
                // integers; other text throws before the form is created.
                sortEnable = bool.Parse(args[2]);

                height = int.Parse(args[3]);
                width = int.Parse(args[4]);
            }
            else if ( args.Length > 0 ) {
                ArgmentProcessor ap = new ArgmentProcessor(args);

                path = ap.getDBFilePath();
                title = ap.getTitleCaption();
                sortEnable = ap.isSort();
                width = ap.getWidth();
                height = ap.getHeight();
                lang = ap.getLangType();
            }
            else {
                title = "DATA_LIST_EXPANSION";
                path = @"C:\Data\Client\Tables\TableMediaDataMap.xml";
                lang = "ENG";

                sortEnable = false;

                width = 486;
                height = 892;

                
            }

            // The language is loaded before the file check, so the missing-file message uses it;
            // MainForm loads its own manager again.
            @global.Lang_Type = lang.ToUpper();
            @global.LangManager = new Language();
            @global.LangManager.ReadMsgFile(MainForm.LanguageFilePath, lang);

            if (!File.Exists(path)) {
                MessageBox.Show(@global.LangManager.GetLanguageString((int)MSG_LANG.NOFILE));
                return;
            }

            mainFrm = new MainForm(title, path, sortEnable, width, height, lang);
            mainFrm.MinimizeBox = true;
            mainFrm.MaximizeBox = true;
            mainFrm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;

            Application.Run(mainFrm);
        }
    }
}
