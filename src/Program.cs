#define DISPLAY_DATA_EDITOR_LOG
using System;
using System.Windows.Forms;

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
            // width, then language at index 6. Index 5 is never read. Any other count uses the
            // fixed defaults below.
            if ( 7 == args.Length ) {
                title = args[0];
                path = args[1];
                lang = args[6];

                sortEnable = bool.Parse(args[2]);

                // Height comes before width in the argument order.
                height = int.Parse(args[3]);
                width = int.Parse(args[4]);
            }
            else {
                title = "DATA_LIST_EXPANSION";
                path = @"C:\Data\Client\Tables\TableMediaDataMap.xml";
                lang = "ENG";

                sortEnable = false;

                width = 486;
                height = 892;

                
            }

            mainFrm = new MainForm(title, path, sortEnable, width, height, lang);
            mainFrm.MinimizeBox = true;
            mainFrm.MaximizeBox = true;
            mainFrm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;

            Application.Run(mainFrm);
        }
    }
}
