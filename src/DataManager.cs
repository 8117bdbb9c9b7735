/*
 * Loads a text database that "[name]" lines cut into groups, each with a "!" column-header line,
 * comment lines and delimited data rows, and keeps each group's rows twice: gridData for editing
 * and originGridData for rolling back. ReadFile must run first on a fresh instance, as it sets
 * filePathName and the shared splitor and builds Groups so that file group n is Groups[n]. Grid
 * edits come back through SetGroupData; Save stops at a group with blank cells, recording their
 * positions, else writes all groups to a temporary file and copies it over the loaded path.
 */
using System.Collections.Generic;
using System.IO;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataEditor
{
    /// <summary>
    /// One group: its header line as read and split into names, comment lines written after the
    /// header, head-line comments written after the rows, and rows as lists of cell strings;
    /// hasImage and imageFileName name a .bmp found beside the database file.
    /// </summary>
    public class GroupData
    {
        public string imageFileName;
        public string groupName;
        public string columnHeader;
        public string[] columnHeaderNames;
        public List<string> groupHeadLine = new List<string>();
        public List<string> groupComment = new List<string>();
        public List<List<string>> gridData;
        public List<List<string>> originGridData;
		public int columnCount;
        public int rowCount;
        public bool hasImage;
        public Point clientSize;
        public bool edited;

        public void AddRowCount() { rowCount++; }
        public void SetGroupName(string name) { groupName = name; }
        /// <summary>
        /// columnHeader must already hold non-empty text: a null one throws NullReferenceException
        /// and an empty one makes String.Replace throw ArgumentException; otherwise the result is
        /// simply header.
        /// </summary>
        public void SetColumnHeader(string header) { columnHeader = columnHeader.Replace(columnHeader.ToString(), header); }
        public void SetColumnHeaderNames(string[] name) { columnHeaderNames = name; }
        public void SetColumnHeaderCount(int count) { columnCount = count; }
    }

    public class DataManager
    {
        /// <summary>
        /// Shared by all groups: each header parsed by MakeColumnHeader overwrites it, data rows
        /// are split with the value current at that moment, and Save joins every group's cells with
        /// the last one set.
        /// </summary>
        private string splitor;	// 区切り文字
        private string filePathName;	// 現在のDBファイルパス
    	private List<string> comment = new List<string>();	// ヘッダコメント

        // DB内の全グループ
        private List<GroupData> Groups = new List<GroupData>();

        // エラーデータ
        private Dictionary<int, List<Point>> errorCellPoint = new Dictionary<int, List<Point>>();

        // エントリが登録されていないグループのインデックス
        private List<int> errorIncludeGroupIndex = new List<int>();

        public struct commentsList
        {
            public int pos;
            public string comment;
        }

        public DataManager()
        {

        }

        // ファイルから読み込む
        public bool ReadFile(string _filePathName)
        {
            // One block per file group plus block 0 for lines before the first '[' line; the loop
            // always yields groupCount + 1 blocks, even for an empty file or one ending on a '['
            // line, because the outer loop adds a block after the last break.
            List<List<string>> lineGroupList = new List<List<string>>();

            if (!System.IO.File.Exists(_filePathName))
            {
                System.Windows.Forms.MessageBox.Show("Path error");
                return false;
            }

            filePathName = _filePathName;

            // 言語ごとのエンコード方式に変更
            string LANG_TYPE = global.Lang_Type;

            StreamReader file;
            // Lang_Type "J" reads as Shift_JIS and any other value with the Korean ks_c_5601-1987
            // code page; Save writes with the same choice.
            if (LANG_TYPE == "J")
            {
                file = new StreamReader(_filePathName, System.Text.Encoding.GetEncoding("Shift_JIS"));
            }
            else
            {
                file = new StreamReader(_filePathName, System.Text.Encoding.GetEncoding("ks_c_5601-1987"));
            }

            bool fileread = true;
            int lineReadNum = 0;
            int groupCount = 0;

            // Cuts the file into blocks at each '[' line: block 0 holds lines before the first
            // group, block n the lines of group n. The reader is closed however the loop ends.
            using (file)
            while (fileread)
            {
                List<string> lineGroup = new List<string>();
                // A block stops only at the end of the file or at the next '[' line, so a group of
                // any length stays in one block.
                while (true)
                {
                    if (file.EndOfStream)
                    {
                        fileread = false;
                        break;
                    }
                    string RowLine = file.ReadLine();

                    // Blank and all-whitespace lines are dropped, so every stored line is
                    // non-empty and starts with a non-blank character; the Fill methods read index
                    // 0 relying on that.
                    if (RowLine.Length == 0) { continue; }

                    RowLine = CheckFirstBlank(RowLine);
                    if (RowLine.Length == 0) { continue; }
                    if (RowLine[0] == '[')
                    {
                        // Groups are registered as their '[' lines are met, so Groups is in file
                        // order before any block is parsed, and the '[' line itself goes into no
                        // block. Example: lines c1, [A], !x y, 1 2, [B], 3 4 give blocks {c1}, {!x
                        // y, 1 2}, {3 4} and groups A and B.
                        GroupData gdata = new GroupData();
                        gdata.rowCount = 0;
                        gdata.gridData = new List<List<string>>();
                        gdata.originGridData = new List<List<string>>();
                        gdata.groupName = GetGroupName(ref RowLine);
                        AddGroup(gdata);
                        groupCount++;
                        break;
                    }

                    lineGroup.Add(RowLine);
                }
                lineGroupList.Add(lineGroup);
            }

            // With no '[' line, block 0 is the whole file and becomes one group named <NONE>;
            // otherwise block 0 is kept verbatim as file comments and block n+1 fills Groups[n].
            if (groupCount == 0)
            {
                if (!FillNoneGroupInfo(lineGroupList[0], _filePathName))
                {
                    return false;
                }
            }
            else
            {
                // コメント行を読みとる
                for (int cnt = 0; cnt < lineGroupList[0].Count; cnt++)
                {
                    comment.Add(lineGroupList[0][cnt]);
                }

                lineReadNum = 1;
                for (int count = 0; count < groupCount; count++)
                {
                    // Stops at the first group that fails; groups already filled stay in Groups.
                    if (!FillGroupInfo(count, lineGroupList[lineReadNum], _filePathName))
                    {
                        return false;
                    }
                    lineReadNum++;
                }
            }
            return true;
        }

        private bool CheckRangeValue(ref string RowLine) { return true; }


        // グループ情報の設定
        private bool FillNoneGroupInfo(List<string> lineGroup, string _pathName)
        {
            // The image of a file without groups uses the database file's own name, so data.txt
            // looks for data.bmp in the same folder.
            GroupData nonedata = new GroupData();
            nonedata.rowCount = 0;
            nonedata.gridData = new List<List<string>>();
            nonedata.originGridData = new List<List<string>>();
            nonedata.groupName = "<NONE>";

            string dirName, fileName, imgPath;
            dirName = Path.GetDirectoryName(_pathName);
            fileName = Path.GetFileNameWithoutExtension(_pathName);
            imgPath = Path.Combine(dirName, fileName + ".bmp");
            if (File.Exists(imgPath))
            {
                nonedata.imageFileName = imgPath;
                nonedata.hasImage = true;
            }
            else
            {
                nonedata.hasImage = false;
            }

            for (int count = 0; count < lineGroup.Count; count++)
            {
                // Lines starting with "--", '*' or '"' become file comments; every other line is a
                // header or a data row.
                string firstTrimData = CheckFirstBlank(lineGroup[count]);
                // A lone '-' is not a "--" comment.
                if (firstTrimData[0] == '-' && firstTrimData.Length > 1 && firstTrimData[1] == '-' ||
                    firstTrimData[0] == '*' || firstTrimData[0] == '\"')
                {
                    comment.Add(lineGroup[count]);
                }
                else
                {
                    // ARCの関係上ヘッダをいじるかもしれないので重複させる
                    string RowLine = firstTrimData;

                    if (firstTrimData[0] == '!')
                    {
                        // A '!' line needs a following line to decide its role, so as the last
                        // line of the block it ends the read with false.
                        if (count + 1 >= lineGroup.Count)
                        {
                            System.Windows.Forms.MessageBox.Show("return false");
                            return false;
                        }
                        string nextRowLine = CheckFirstBlank(lineGroup[count + 1]);
                        // Only the last '!' line of a run becomes the header; a '!' line followed
                        // by another '!' line is kept as a file comment.
                        if (nextRowLine[0] == '!' || firstTrimData[0] == '-' ||
                            firstTrimData[0] == '*' || firstTrimData[0] == '\"')
                        {
                            comment.Add(lineGroup[count]);
                            continue;
                        }

                        // The raw line is kept for writing back, while the names come from its
                        // SpaceCheck form, which also sets splitor.
                        nonedata.columnHeader = lineGroup[count];
                        string str = SpaceCheck(RowLine);
                        nonedata.columnHeaderNames = MakeColumnHeader(ref str);
                        nonedata.columnCount = nonedata.columnHeaderNames.Length;
                    }
                    else
                    {
                        string str = SpaceCheck(RowLine);
                        List<string> linebuf = new List<string>();
                        // splitor is set by MakeColumnHeader, so a data row before any header
                        // fails the read with message 44.
                        if (splitor == null)
                        {
                            System.Windows.Forms.MessageBox.Show(filePathName + global.LangManager.GetLanguageString((int)MSG_LANG.NOHEADER));
                            return false;
                        }
                        // Example: header "! id name" sets a tab splitor, and the row "1  foo"
                        // becomes "1", a tab and "foo", so two cells.
                        string[] tmp = str.Split(splitor.ToCharArray());
                        foreach (string s in tmp)
                        {
                            linebuf.Add(s);
                        }
                        // The same row list goes into gridData and originGridData, so the two
                        // share each row until SetGroupData or RollBackGroupData gives gridData
                        // new lists.
                        nonedata.gridData.Add(linebuf);
                        nonedata.originGridData.Add(linebuf);

                        nonedata.AddRowCount();
                    }

                    continue;
                }

            }

            AddGroup(nonedata);
            return true;
        }

        /// <summary>
        /// Parses block GroupIndex into the already created Groups[GroupIndex]: the header and '!'
        /// runs, "BOM:" lines, lines starting '-', '*' or '"', and data rows split by splitor. The
        /// image is the group name plus .bmp beside the database file.
        /// </summary>
        private bool FillGroupInfo(int GroupIndex, List<string> lineGroup, string _pathName)
        {
            if (Groups.Count == 0)
            {
                return false;
            }
            string groupName = GetGroupName(GroupIndex);
            string dirName, imgPath;
            dirName = Path.GetDirectoryName(_pathName);
            imgPath = Path.Combine(dirName, groupName + ".bmp");
            if (File.Exists(imgPath))
            {
                Groups[GroupIndex].imageFileName = imgPath;
                Groups[GroupIndex].hasImage = true;
            }
            else
            {
                Groups[GroupIndex].hasImage = false;
            }


            bool existHeader = false;
            for (int count = 0; count < lineGroup.Count; count++)
            {

                string RowLine = CheckFirstBlank(lineGroup[count]);
                if (RowLine.Length == 0) { continue; }

                if (RowLine[0] == '!')
                {
                    // A '!' line ending the block is neither header nor comment, so it is dropped
                    // and not written back on save.
                    string nextRowLine = "";
                    if (count + 1 < lineGroup.Count)
                    {
                        nextRowLine = CheckFirstBlank(lineGroup[count + 1]);
                        // Only the last '!' line of a run becomes the header; earlier ones are
                        // kept as group comments and written just after the header on save.
                        if (nextRowLine[0] == '!' || RowLine[0] == '-' || RowLine[0] == '*' || RowLine[0] == '\"')
                        {
                            Groups[GroupIndex].groupComment.Add(lineGroup[count]);
                        }
                        else
                        {
                            Groups[GroupIndex].columnHeader = lineGroup[count];
                            string str = SpaceCheck(RowLine);
                            Groups[GroupIndex].columnHeaderNames = MakeColumnHeader(ref str);
                            Groups[GroupIndex].columnCount = Groups[GroupIndex].columnHeaderNames.Length;
                            existHeader = true;
                        }
                    }
                }
                else if (RowLine.IndexOf("BOM:") != -1)
                {
                    Groups[GroupIndex].groupComment.Add(RowLine);
                }
                else if (RowLine[0] == '!' || RowLine[0] == '-' || RowLine[0] == '*' || RowLine[0] == '\"')
                {
                    // These head-line comments are written after the group's rows on save, not at
                    // their original place.
                    Groups[GroupIndex].groupHeadLine.Add(lineGroup[count]);
                }
                else
                {
                    // Data before any header in the whole file: the last file comment line is used
                    // as the header to set splitor; without one the read fails.
                    if (splitor == null)
                    {
                        System.Windows.Forms.MessageBox.Show(filePathName + global.LangManager.GetLanguageString((int)MSG_LANG.NOHEADER));
                        if (comment.Count > 0)
                        {
                            Groups[GroupIndex].columnHeader = comment[comment.Count - 1];
                            string str2 = SpaceCheck(Groups[GroupIndex].columnHeader);
                            Groups[GroupIndex].columnHeaderNames = MakeColumnHeader(ref str2);
                            Groups[GroupIndex].columnCount = Groups[GroupIndex].columnHeaderNames.Length;
                            existHeader = true;
                        }
                        else
                        {
                            return false;
                        }
                    }

                    // データを分解して格納
                    string str3 = RowLine;
                    // A header split by spaces gives a tab splitor, so a row without tabs has its
                    // blanks turned into tabs as the header's were.
                    if (splitor == "\t" && str3.IndexOf('\t') == -1)
                    {
                        str3 = SpaceCheck(RowLine);
                    }

                    List<string> linebuf = new List<string>();
                    string[] tmp = str3.Split(splitor.ToCharArray());
                    foreach (string s in tmp)
                    {
                        linebuf.Add(s);
                    }
                    Groups[GroupIndex].gridData.Add(linebuf);
                    Groups[GroupIndex].originGridData.Add(linebuf);

                    Groups[GroupIndex].AddRowCount();
                }
            }

            //ヘッダは次グループに続く場合があるので
            //ヘッダがなかった場合は前グループからヘッダをコピーしてくる
            if (!existHeader)
            {
                // Group 0 has no earlier group to inherit from, so it fails with COLERROR; later
                // groups share the previous group's header string and the same names array.
                if (GroupIndex == 0)
                {
                    System.Windows.Forms.MessageBox.Show(global.LangManager.GetLanguageString((int)MSG_LANG.COLERROR));
                    return false;
                }
                Groups[GroupIndex].columnHeader = Groups[GroupIndex - 1].columnHeader;
                Groups[GroupIndex].columnHeaderNames = Groups[GroupIndex - 1].columnHeaderNames;
                Groups[GroupIndex].columnCount = Groups[GroupIndex].columnHeaderNames.Length;
            }

            return true;
        }

        // 最初の余分な空白などを削除する
        private string SpaceCheck(string strLine)
        {
            // Turns a line into tab-separated tokens: '!', '*', '"', tab and space each end the
            // current token, runs of them give one tab, leading and trailing ones vanish, and
            // commas stay inside tokens. Example: "!  id  name" plus a final tab gives "id", a
            // tab, "name"; "a,b c" gives "a,b", a tab, "c".
            string CommaSplitorSign = ",";
            string resultStr = "";
            string tmpStr = "";
            //先頭からつめていく 
            for (int count = 0; count < strLine.Length; count++)
            {
                //コメントアウト＆スペース＆タブの処理
                if (strLine[count] == '!' || strLine[count] == '*' || strLine[count] == '\"'
                    || strLine[count] == '\t' || strLine[count] == ' ')
                {
                    if (tmpStr.Length > 0)
                    {
                        resultStr += tmpStr;
                        // No tab follows when the separator is the line's last character, and tabs
                        // added before several trailing separators are removed by the trim below,
                        // so "a b  " gives "a", a tab, "b".
                        if (count < strLine.Length - 1)
                        {
                            resultStr += "\t";
                        }
                        tmpStr = "";
                    }
                }
                else
                {
                    tmpStr += strLine[count];
                }
            }

            if (tmpStr.Length > 0 && tmpStr[0] != '\t' && tmpStr[0] != ' ')
            {
                int len = tmpStr.Length - 1;
                for (int count = len; count >= 0; count--)
                {
                    if (tmpStr[count] != '\t' && tmpStr[count] != ' ')
                    {
                        break;
                    }
                    tmpStr = tmpStr.Remove(count, 1);
                }
                resultStr += tmpStr;
            }
            //後ろからつめていく
            // Trims trailing spaces and tabs; a trailing ',' stops the trim like any other
            // character.
            if (resultStr.Length > 0)
            {
                int len = resultStr.Length - 1;
                for (int count = len; count >= 0; count--)
                {
                    if (resultStr[count] == '\t' || resultStr[count] == ' ')
                    {
                    }
                    else if (resultStr[count] == CommaSplitorSign.ToCharArray()[0])
                    {
                        break;
                    }
                    else
                    {
                        break;
                    }
                    resultStr = resultStr.Remove(count, 1);
                }
            }
            return resultStr;
        }

        // 行頭のスペースやタブを削除
        private string CheckFirstBlank(string strLine)
        {
            // Strips only leading spaces and tabs; a line made only of them becomes empty, which
            // ReadFile then skips.
            bool isCheck = true;
            string str = strLine;
            while (isCheck)
            {
                if (str.Length == 0)
                {
                    break;
                }

                if (str[0] == '\t' || str[0] == ' ')
                {
                    str = str.Remove(0, 1);
                }
                else
                {
                    break;
                }
            }

            return str;
        }

        // 先頭に[]で囲まれた文字列を取得
        private string GetGroupName(ref string str)
        {
            // Splits on tabs only, and for each field starting with '[' drops every leading '['
            // and everything from the first ']'; the last such field wins. Example: "[[Items]]
            // note" gives "Items", and "[A]", a tab, "[B]" gives "B".
            if (str.Length == 0)
            {
                return "<NONE>";
            }

            string GroupNameBuf = "";
            string tabSign = "\t";
            string[] strs = str.Split(tabSign.ToCharArray());
            foreach (string s in strs)
            {
                if (s.Length == 0)
                {
                    continue;
                }

                if (s[0] == '[')
                {
                    GroupNameBuf = s;
                    while (GroupNameBuf.Length > 0 && GroupNameBuf[0] == '[')
                    {
                        GroupNameBuf = GroupNameBuf.Remove(0, 1);
                    }
                    // A field with no ']' keeps the whole rest as the name.
                    int begin = GroupNameBuf.IndexOf(']');
                    if (begin == -1)
                    {
                        begin = GroupNameBuf.Length;
                    }
                    int len = GroupNameBuf.Length - begin;
                    GroupNameBuf = GroupNameBuf.Remove(begin, len);
                }
            }

            return GroupNameBuf;
        }

        /// <summary>
        /// Splits a header into names and sets the shared splitor: a tab in the text selects tab,
        /// else a double space selects space, else comma. With the SpaceCheck output passed in
        /// here, two or more words give a tab, while a single token such as "id,name,qty" gives a
        /// comma and three names. An empty string returns null.
        /// </summary>
        private string[] MakeColumnHeader(ref string str)
        {
            if (str.Length == 0)
            {
                return null;
            }
            string CommaSplitorSign = ",";
            string[] columnHeaderNameBuf;

            string buff = str;
            while (buff[0] == '!')
            {
                buff = buff.Remove(0, 1);
            }

            if (buff.IndexOf('\t') != -1)
            {
                splitor = "\t";
            }
            else if (buff.IndexOf("  ") != -1)
            {
                splitor = " ";
            }
            else
            {
                splitor = CommaSplitorSign;
            }

            columnHeaderNameBuf = buff.Split(splitor.ToCharArray());

            List<string> arrayBuff = new List<string>();
            string blank = " ";
            foreach (string s in columnHeaderNameBuf)
            {
                // A field is split again on single spaces only when that yields more than two
                // parts, keeping the non-empty ones: "x  y" gives x and y, while "x y" stays one
                // name.
                string[] buf = s.Split(blank.ToCharArray());
                if (buf.Length > 2)
                {
                    for (int i = 0; i < buf.Length; i++)
                    {
                        if (buf[i].Length > 0)
                        {
                            arrayBuff.Add(buf[i]);
                        }
                    }
                }
                else
                {
                    arrayBuff.Add(s);
                }
            }

            columnHeaderNameBuf = new string[arrayBuff.Count];
            for (int i = 0; i < arrayBuff.Count; i++) { columnHeaderNameBuf[i] = arrayBuff[i]; }

            return columnHeaderNameBuf;
        }

        /// <summary>
        /// Groups without rows skip the blank-cell check; the first group that fails is recorded
        /// and ends the save with false. Otherwise writes the file comments, then per group its
        /// "[name]" line (omitted for &lt;NONE&gt;), header, group comments, rows joined by splitor
        /// and head-line comments to a temporary file, then copies it over the path ReadFile
        /// loaded.
        /// </summary>
        public bool Save()
        {
            errorIncludeGroupIndex.Clear();
            for (int count = 0; count < GetGroupCount(); count++)
            {
                if (Groups[count].gridData.Count != 0)
                {
                    if (!CheckCellData(count))
                    {
                        errorIncludeGroupIndex.Add(count);
                        return false;
                    }
                }
            }


            string LANG_TYPE = global.Lang_Type;

            // Writing everything to a separate temporary file first means the loaded file is only
            // replaced by the copy once writing has finished; the folder is created if absent.
            string CreateDir = @"C:\temp";
            string path = Path.Combine(CreateDir, "tempDB.dat");
            var tempDir = new DirectoryInfo(CreateDir);
            if (!tempDir.Exists)
            {
                tempDir.Create();
            }

            StreamWriter file;
            if (LANG_TYPE == "J")
            {
                file = new StreamWriter(path, false, System.Text.Encoding.GetEncoding("Shift_JIS"));
            }
            else
            {
                file = new StreamWriter(path, false, System.Text.Encoding.GetEncoding("ks_c_5601-1987"));
            }

            for (int index = 0; index < comment.Count; index++)
            {
                file.WriteLine(comment[index]);
            }

            for (int count = 0; count < GetGroupCount(); count++)
            {
                if (Groups[count].groupName != "<NONE>")
                {
                    file.WriteLine("[" + Groups[count].groupName + "]");
                }
                // Written for every group, so a header inherited from the previous group is also
                // written under this group.
                file.WriteLine(Groups[count].columnHeader);

                for (int i = 0; i < Groups[count].groupComment.Count; i++)
                {
                    file.WriteLine(Groups[count].groupComment[i]);
                }

                // Example with a tab splitor: cells "1", "" and "x" give "1", tab, "0", tab, "x"
                // once the single trailing splitor is removed; a row with no cells writes no line.
                for (int index = 0; index < Groups[count].gridData.Count; index++)
                {
                    string Row = "";
                    foreach (string s in Groups[count].gridData[index])  // データがない場合は0を代入しとく
                    {
                        if (s.Length == 0)
                        {
                            Row += "0";
                            Row += splitor;
                        }
                        else
                        {
                            Row += s;
                            Row += splitor;
                        }
                    }

                    if (Row.Length > 0)
                    {
                        Row = Row.Remove(Row.Length - 1, 1);
                        file.WriteLine(Row);
                    }
                }

                for (int i = 0; i < Groups[count].groupHeadLine.Count; i++)
                {
                    file.WriteLine(Groups[count].groupHeadLine[i]);
                }
            }

            // Closing releases the temporary file and ensures all text is written before it is
            // copied.
            file.Flush();
            file.Close();

            // A failed copy shows its reason and returns false with no error cells, so the caller
            // keeps the edits unsaved.
            try
            {
                File.Copy(path, filePathName, true);
            }
            catch (IOException e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }
            catch (UnauthorizedAccessException e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }

            return true;
        }

        // 指定したグループのデータを保存する
        public void SetGroupData(int groupIndex, DataGridViewRowCollection Rows)
        {
            // Rebuilds gridData with one new list per grid row and one string per cell in column
            // order; a null cell becomes "" through Convert.ToString, which CheckCellData later
            // reports. originGridData and columnCount are left unchanged.
            Groups[groupIndex].gridData.Clear();

            foreach(DataGridViewRow dr in Rows)
            {
                int newRow = AddEmptyRow(groupIndex);
                foreach (DataGridViewCell dc in dr.Cells)
                {
                    string cellVal = Convert.ToString(dc.Value);

                    Groups[groupIndex].gridData[newRow].Add(cellVal);
                }
            }

        }

        // 版権データに復元
        public void RollBackGroupData(int GroupIndex)
        {
            // An index past the end shows a message and changes nothing.
            if (Groups.Count <= GroupIndex)
            {
                System.Windows.Forms.MessageBox.Show("group num wrong");
                return;
            }

            // gridData is refilled with new row lists copied from originGridData, so later edits
            // to gridData rows do not reach the stored originals.
            List<List<string>> origDatatemp = Groups[GroupIndex].originGridData;
            List<List<string>> DataBuf = Groups[GroupIndex].gridData;
            DataBuf.Clear();

            for (int count = 0; count < origDatatemp.Count; count++)
            {
                DataBuf.Add(new List<string>()); // データ一個分格納する配列を追加

                // Copies every cell of the row as it was loaded, however many there are.
                for (int i = 0; i < origDatatemp[count].Count; i++)
                {
                    DataBuf[count].Add(origDatatemp[count][i]);
                }
            }
        }

        // 保存時のデータが不正でないか確認する（値を入れ忘れた場合など）
        private bool CheckCellData(int groupIndex)
        {
            // Collects every empty cell as a Point with X the column and Y the row, shows the
            // blank-cell message once, and files the list under the group index; a blank in row 2,
            // column 0 is stored as (0, 2).
            bool isConfirmed = true;

            List<Point> buffPointPosList = new List<Point>();

            for (int r = 0; r < Groups[groupIndex].gridData.Count; r++)
            {
                for (int c = 0; c < Groups[groupIndex].gridData[r].Count; c++)
                {
                    if (Groups[groupIndex].gridData[r][c].Length == 0)
                    {
                        if (isConfirmed)
                        {
                            System.Windows.Forms.MessageBox.Show(global.LangManager.GetLanguageString((int)MSG_LANG.BLANKCELL));
                            isConfirmed = false;
                        }

                        Point point = new Point(c, r);
                        buffPointPosList.Add(point);
                    }
                }
            }

            if (buffPointPosList.Count > 0)
            {
                errorCellPoint.Add(groupIndex, buffPointPosList);
            }

            return isConfirmed;
        }

        /// <summary>
        /// Must run before a save that can fail again for a group already listed, since
        /// CheckCellData adds entries with Dictionary.Add, which throws on a repeated key.
        /// </summary>
        public void ClearErrorList()
        {
            errorCellPoint.Clear();
        }

        // グループを新しく追加
        private int AddGroup(GroupData data)
        {
            Groups.Add(data);

            return Groups.Count - 1;
        }

        // 最後のグループのインデックスを取得
        private int GetLastGroupIndex()
        {
            return Groups.Count - 1;
        }

        public string GetGroupName(int GroupIndex) { return Groups[GroupIndex].groupName; }
        public string[] GetGroupHeaderNames(int index) { return Groups[index].columnHeaderNames; }
        public List<List<string>> GetGroupRowCol(int index) { return Groups[index].gridData; }
        public int GetGroupCount() { return Groups.Count; }
        public int GetGroupRowCount(int groupIndex) { return Groups[groupIndex].gridData.Count; }
        /// <summary>
        /// This is the count taken from the header, not checked against the number of cells in any
        /// row.
        /// </summary>
        public int GetGroupColumnCount(int groupIndex) { return Groups[groupIndex].columnCount; }

        // グループ名からインデックスを取得
        public int FindGroupIndexByName(string name)
        {
            // Returns the first group whose name compares equal under the current culture; when
            // none matches it returns 0, the same as a match on the first group.
            int buff = 0;
            for (int count = 0; count < Groups.Count; count++)
            {
                if (Groups[count].groupName.CompareTo(name) == 0)
                {
                    buff = count;
                    break;
                }
            }
            return buff;
        }


        public int RemoveGroup(int groupIndex)
        {
            // Returns the new last index, -1 once the list is empty; later groups move down by one
            // index.
            Groups.RemoveAt(groupIndex);
            return Groups.Count - 1;
        }

        public Point GetGroupClientSize(int groupIndex) { return Groups[groupIndex].clientSize; }

        public void SetGroupClientSize(int groupIndex, int width, int height)
        {
            Groups[groupIndex].clientSize.X = width;
            Groups[groupIndex].clientSize.Y = 830;
        }

        public Dictionary<int, List<Point>> GetErrorCellPoint() { return errorCellPoint; }

        /// <summary>
        /// Returns the stored list itself, so changes through it edit gridData and, right after
        /// loading, originGridData too.
        /// </summary>
        public List<string> GetGroupRow(int groupIndex, int rowIndex) { return Groups[groupIndex].gridData[rowIndex]; }
        public void SetGroupName(int groupIndex, string name) { Groups[groupIndex].SetGroupName(name); }
        public bool HasGroupImage(int groupIndex) { return Groups[groupIndex].hasImage; }
        public string GetGroupImage(int groupIndex) { return Groups[groupIndex].imageFileName; }
        public void Edited(int groupIndex, bool isEdit) { Groups[groupIndex].edited = isEdit; }
        public bool IsEditedGroup(int groupIndex) { return Groups[groupIndex].edited; }

        // 現在のグループに新しい行を追加
        private int AddEmptyRow(int groupIndex)
        {
            // Appends to gridData only; originGridData is not touched.
            Groups[groupIndex].gridData.Add(new List<string>());
            return Groups[groupIndex].gridData.Count - 1;
        }

        // 同列のデータをコピー
        public bool CopyGridData(int sourceIndex, int destIndex)
        {
            // Replaces the destination's rows and originals with copies of the source's current
            // rows in new lists, so later edits to one group do not show in the other; only
            // columnCount is copied from the header data. Out-of-range indexes return false
            // without changes.
            if (sourceIndex < 0 || sourceIndex >= Groups.Count
                || destIndex < 0 || destIndex >= Groups.Count)
            {
                return false;
            }

            Groups[destIndex].gridData.Clear();
            if (Groups[destIndex].originGridData == null)
            {
                Groups[destIndex].originGridData = new List<List<string>>();
            }
            else
            {
                Groups[destIndex].originGridData.Clear();
            }

            for (int r = 0; r < Groups[sourceIndex].gridData.Count; r++)
            {
                int newRow = AddEmptyRow(destIndex);
                Groups[destIndex].originGridData.Add(new List<string>());
                for (int c = 0; c < Groups[sourceIndex].gridData[r].Count; c++)
                {
                    string val = Groups[sourceIndex].gridData[r][c];

                    Groups[destIndex].gridData[newRow].Add(val);
                    Groups[destIndex].originGridData[newRow].Add(val);
                }
            }

            Groups[destIndex].columnCount = Groups[sourceIndex].columnCount;

            return true;
        }

        /// <summary>
        /// Appends the group at the end, not at groupIndex, with no rows, the header line and the
        /// same names array as group groupIndex; columnCount stays 0 and hasImage false until set,
        /// for example by CopyGridData. Returns the new index.
        /// </summary>
        public int AddNewGroup(string groupName, int groupIndex)
        {
            GroupData newData = new GroupData();
            newData.groupName = groupName;
            newData.gridData = new List<List<string>>();
            newData.originGridData = new List<List<string>>();
            newData.columnHeader = Groups[groupIndex].columnHeader;
            newData.columnHeaderNames = Groups[groupIndex].columnHeaderNames;

            Groups.Add(newData);
            return Groups.Count - 1;
        }
    }

}
