/*
 * Parses command-line arguments of the form key=value, such as -sort=enable, into a dictionary
 * when constructed, then returns the database path, title, sort flag and language code by key. The
 * window width and height are fixed numbers and are not read from the arguments.
 */
using System;
using System.Collections.Generic;

namespace DataEditor
{
    class ArgmentProcessor
    {
        private Dictionary<string, string> Args_ = new Dictionary<string, string>();

        public ArgmentProcessor(string[] _args)
        {
            foreach (string arg in _args)
            {
                // An argument without '=' makes spl[1] throw, and a repeated key makes Add throw.
                // The value is all that follows the first '='.
                var spl = arg.Split(new char[] { '=' }, 2);
                Args_.Add(spl[0], spl[1]);
            }
        }

        /// <summary>
        /// Each getter indexes the dictionary directly, so a key missing from the arguments throws
        /// KeyNotFoundException.
        /// </summary>
        public string getDBFilePath()
        {
            return Args_["-db"];
        }

        public string getTitleCaption()
        {
            return Args_["-title"];
        }

        public bool isSort()
        {
            // Only the exact lowercase value "enable" turns sorting on.
            if ("enable" == Args_["-sort"])
            {
                return true;
            }
            return false;
        }

        public int getWidth()
        {
            return 600;
        }

        public int getHeight()
        {
            return 830;
        }

        public string getLangType()
        {
            return Args_["-lang"];
        }
    }

}
