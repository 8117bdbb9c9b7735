/*
 * Edits grouped table data held by a DataManager in a grid: the constructor reads the file and
 * fills the group list, and each group selection rebuilds the grid from that group's header names
 * and rows. Every editing path (typing, paste, row insert, move, delete, sort, edit-all) writes
 * the whole grid back with SetGroupData, marks the group edited, and turns Save and RollBack on;
 * an enabled Save button is the unsaved-changes flag read at closing and rollback. Selection is
 * tracked alongside the grid's own: mouse-down hit tests set NowSelectionMode, which chooses what
 * Copy and Paste do, and mouse-up gathers cells or rows into MultiSelectedCellData or
 * MultiSelectedRowData. Copy and paste go through the system clipboard text, which
 * GetClipboardValue splits into lines and tab-separated values. A failed save jumps to the first
 * group with errors and selects its error cells in red.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Drawing;

namespace DataEditor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Holds every group; it stays null until the constructor creates it, and Resize checks for
        /// that.
        /// </summary>
        DataManager dataManager;

        /// <summary>
        /// 0 is cell mode, 1 is row mode and 2 is header or corner, which only a right click sets;
        /// Copy and Paste switch on it, and in mode 2 they do nothing.
        /// </summary>
        int NowSelectionMode;

        /// <summary>
        /// Rows gathered by clicks, with IndexList holding their grid indexes and indexListCount
        /// their number; row moves, row copy and the row context menu read it.
        /// </summary>
        MultiSelectedRow MultiSelectedRowData;
        /// <summary>
        /// Filled at each row copy. PasteRowEvent only checks its count; the pasted values come
        /// from the system clipboard.
        /// </summary>
        MultiSelectedRow RowClipboard;

        /// <summary>
        /// Cells gathered on left mouse-up in cell mode, plus their bounding rectangle
        /// (minCellIndexforRect, maxCellIndexForRect) as kept by CheckMinCellIndex.
        /// </summary>
        MultiSelectCell MultiSelectedCellData;
        /// <summary>
        /// Scratch list used when a Ctrl or Shift click rebuilds the cell record without the
        /// clicked cell.
        /// </summary>
        MultiSelectCell SwapCellData;
        /// <summary>
        /// Receives the recorded cells and the top-left corner of their rectangle at each cell
        /// copy.
        /// </summary>
        MultiSelectCell CellClipboard;

        /// <summary>
        /// A fresh style has empty colors, so assigning its BackColor to a cell's
        /// SelectionBackColor removes that cell's own highlight and the grid's default selection
        /// color shows again.
        /// </summary>
        DataGridViewCellStyle NormalCellStyle_;
        /// <summary>
        /// Marks cells that are selected in cell mode and cells just written by a paste.
        /// </summary>
        Color SelectionCellBackground_;
        Color NonSelectionCellBackground_;

        // Lang.msg beside DataEditor.exe; CodeBase is a file URI, so it is taken as a local path.
        internal static readonly string LanguageFilePath = Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath), "Lang.msg");

        /// <summary>
        /// Set on KeyDown when the modifiers are exactly Ctrl, and cleared on KeyUp of the Ctrl
        /// key; a left click with it set keeps the existing cell or row selection.
        /// </summary>
        bool isCTRL;
        /// <summary>
        /// Same as isCTRL, for the Shift key.
        /// </summary>
        bool isSHFT;

        /// <summary>
        /// Set when a group is added. A group switch falls back to this group's column count when
        /// the new group reports zero columns.
        /// </summary>
        int PrevGroupIndex;

        /// <summary>
        /// Comes from the command line; when false, no grid column can be sorted by a header click.
        /// </summary>
        bool isSortEnable;

        /// <summary>
        /// Last client width in the normal window state, stored per group on every resize.
        /// </summary>
        int iClientWidth;
        int iClientHeight;
        /// <summary>
        /// Lower limits for MinimumSize: the width is the column count × MinCellWidth but at least
        /// MinClientWidth, so 20 columns give 800 and 10 columns give 400, which is raised to 620.
        /// </summary>
        int MinClientWidth;
        int MinClientHeight;
        int MinCellWidth;

        /// <summary>
        /// The order matters: the language manager exists before ChangeLanguageType reads into it,
        /// and InitializeComponent creates the controls before they are relabelled.
        /// </summary>
        public MainForm(string _title, string _filePathName, bool _sortEnable, int _width, int _height, string _langType)
        {
            // Program.Main has already created and loaded a manager; this one replaces it and is
            // loaded by ChangeLanguageType with the same language type.
            @global.LangManager = new Language();
            InitializeComponent();
            ChangeLanguageType(_langType);
            isSortEnable = _sortEnable;
            this.Width          = _width;
            this.Height         = _height;

            MinCellWidth        = 40;
            MinClientWidth      = 620;
            MinClientHeight     = 750;

            // Created before the read, so Resize handlers raised by the Width and Height
            // assignments below can see it.
            dataManager = new DataManager();
            // On a read failure the editing controls are disabled and setup stops here; the
            // labels already come from the language file.
            if ( dataManager.ReadFile(_filePathName) == false)
            {
                AddGroupBTN.Enabled = false;
                SaveBTn.Enabled = false;
                RollBackDataBTN.Enabled = false;
                PasteItemBTN.Enabled = false;
                MoveDownSelectRowBTN.Enabled = false;
                MoveUpSelectRowBTN.Enabled = false;
                GroupSelectCombo.Enabled = false;
                FileSelectCombo.Enabled = false;
                CopyItemBTN.Enabled = false;
                PasteItemBTN.Enabled = false;
                DeleteGroupBTN.Enabled = false;
                ChangeGroupNameBTN.Enabled = false;
                ImageViewerBTN.Enabled = false;
                DeleteItemBTN.Enabled = false;

                return;
            }
            // The file combo stays disabled; the file name is only shown in the read-only text
            // box.
            FileSelectCombo.Enabled = false;
            FileNameEd.Text = Path.GetFileNameWithoutExtension(_filePathName);
            
            // Three startup cases: no groups leaves the grid empty with group controls off; a lone
            // group named "<NONE>" is shown directly with the combo disabled, so
            // GetCurrentGroupIndex returns 0; otherwise the combo lists the groups and selects the
            // first.
            if (dataManager.GetGroupCount() == 0) {
                GroupSelectCombo.Enabled = false;
                DeleteGroupBTN.Enabled = false;
                ChangeGroupNameBTN.Enabled = false;
            }
            else if (dataManager.GetGroupName(0) == "<NONE>" && dataManager.GetGroupCount() == 1) {
                GroupSelectCombo.Enabled = false;
                SetDataGridView(0);
                
            }
            else {
                GroupSelectCombo.Enabled = true;
                DeleteGroupBTN.Enabled = true;
                ChangeGroupNameBTN.Enabled = true;
                // Combo item i is group i, and rename, delete and GetCurrentGroupIndex rely on
                // that order.
                for (int i = 0; i < dataManager.GetGroupCount(); i++) {
                    GroupSelectCombo.Items.Add(dataManager.GetGroupName(i));
                    
                }
                // Setting SelectedIndex raises GroupSelectCombo_SelectedIndexChanged, which builds
                // the grid and turns Save on when the group has no rows.
                GroupSelectCombo.SelectedIndex = 0;
            }

            // The window width becomes 50 pixels per column of group 0, replacing the width
            // argument; for example, 12 columns give 600.
            int iCulCount = dataManager.GetGroupColumnCount(0);
            this.Width = iCulCount * 50;

            iClientWidth = (iCulCount * 50);
            iClientHeight = _height;

            // The edit buttons start off, so a Save enabled by an empty first group during the
            // combo selection is turned off again and a fresh load counts as unsaved-free.
            AddGroupBTN.Enabled = false;
            SaveBTn.Enabled = false;
            RollBackDataBTN.Enabled = false;
            PasteItemBTN.Enabled = false;

            Text = _title;
            // Height is set again after the Width changes above.
            Height = _height;
            NormalCellStyle_ = new DataGridViewCellStyle();
            SelectionCellBackground_ = Color.Tomato;
            NonSelectionCellBackground_ = NormalCellStyle_.SelectionBackColor;

            isCTRL = false;
            isSHFT = false;

            NowSelectionMode = 0;

            // These lists are created before any mouse or key handler can add to them.
            SwapCellData.CellList = new List<DataGridViewCell>();
            MultiSelectedCellData.CellList = new List<DataGridViewCell>();
            MultiSelectedRowData.selectedRowList = new List<DataGridViewRow>();
            CellClipboard.CellList = new List<DataGridViewCell>();
            RowClipboard.selectedRowList = new List<DataGridViewRow>();

            MultiSelectedRowData.IndexList = new List<int>();

            // Starts in cell mode with the row buttons and Paste disabled.
            CellSelectionMode();

            //메인폼 초기화 
        }

        /// <summary>
        /// Loads the messages of the given type from Lang.msg and relabels the buttons, group boxes
        /// and context menu items by their BTN_LANG or MSG_LANG ids. If the read fails, the
        /// designer texts stay and a message names the path.
        /// </summary>
        private void ChangeLanguageType(string type)
        {
            if (global.LangManager.ReadMsgFile(LanguageFilePath , type) == true)
            {
                label1.Text = global.LangManager.GetLanguageString((int)BTN_LANG.FILE_LABEL);
                AddGroupBTN.Text = global.LangManager.GetLanguageString((int)BTN_LANG.ADDGROUP_BTN);
                SaveBTn.Text = global.LangManager.GetLanguageString((int)BTN_LANG.SAVE_BTN);
                RollBackDataBTN.Text = global.LangManager.GetLanguageString((int)BTN_LANG.ROLLBACK_BTN);
                PasteItemBTN.Text = global.LangManager.GetLanguageString((int)BTN_LANG.PASTEITEM_BTN);
                MoveDownSelectRowBTN.Text = global.LangManager.GetLanguageString((int)BTN_LANG.MOVEDOWN_BTN);
                MoveUpSelectRowBTN.Text = global.LangManager.GetLanguageString((int)BTN_LANG.MOVEUP_BTN);
                CopyItemBTN.Text = global.LangManager.GetLanguageString((int)BTN_LANG.COPYITEM_BTN);
                DeleteGroupBTN.Text = global.LangManager.GetLanguageString((int)BTN_LANG.DELETEGROUP_BTN);
                ChangeGroupNameBTN.Text = global.LangManager.GetLanguageString((int)BTN_LANG.CHANGENAME_BTN);
                ImageViewerBTN.Text = global.LangManager.GetLanguageString((int)BTN_LANG.IMAGE_BTN);
                DeleteItemBTN.Text = global.LangManager.GetLanguageString((int)BTN_LANG.DELETEITEM_BTN);
                CloseBTN.Text = global.LangManager.GetLanguageString((int)BTN_LANG.CLOSE_BTN);
                AddRowBTN.Text = global.LangManager.GetLanguageString((int)BTN_LANG.ADDROW_BTN);
                CopyStripMenuItem_Row.Text = global.LangManager.GetLanguageString((int)BTN_LANG.COPYITEM_BTN);
                PasteStripMenuItem_Row.Text = global.LangManager.GetLanguageString((int)BTN_LANG.PASTEITEM_BTN);
                PasteAddToolStripMenuItem.Text = global.LangManager.GetLanguageString((int)BTN_LANG.ADDROW_BTN);
                Group_btn.Text = global.LangManager.GetLanguageString((int)BTN_LANG.GROUP_LABEL);
                Cell_gr.Text = global.LangManager.GetLanguageString((int)MSG_LANG.CELL_GR);
                CopyStripMenuItem_Cell.Text = global.LangManager.GetLanguageString((int)BTN_LANG.COPYITEM_BTN);
                PasteStripMenuItem_Cell.Text = global.LangManager.GetLanguageString((int)BTN_LANG.PASTEITEM_BTN);
                EditAllStripMenuItem_Cell.Text = global.LangManager.GetLanguageString((int)MSG_LANG.EDIT_ALL);
            }
            else
            {
                string msg = "Not exist File: " + LanguageFilePath;
                MessageBox.Show(msg);
            }
        }

        /// <summary>
        /// Rebuilds columns and rows for a group. Blank header names make no column, and only
        /// column 0 keeps a sort mode, and only while the sort flag is on, so header sorting is
        /// limited to the first column.
        /// </summary>
        private void SetDataGridView(int index)
        {
            // Rows are cleared before columns. A blank header name adds no column, so the grid can
            // have fewer columns than the group has names.
            dataGridView.Rows.Clear();
            dataGridView.Columns.Clear();

            string[] fields = dataManager.GetGroupHeaderNames(index);
            foreach (string field in fields) {
                if (field.Length == 0)
                    continue;
                int column = dataGridView.Columns.Add(field, field);
                if (column != 0 || !isSortEnable) {
                    dataGridView.Columns[column].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            // Rows are fetched with GetCurrentGroupIndex rather than index; the constructor calls
            // this with 0 while the combo is disabled, so both give group 0.
            for (int i = 0; i < dataManager.GetGroupRowCount(index); i++) {
                AddRow(dataManager.GetGroupRow(GetCurrentGroupIndex(), i));
            }

            // As in the constructor: 50 pixels per column for the width, and the MinimumSize rule
            // from MinCellWidth and MinClientWidth.
            int iCulCount = dataManager.GetGroupColumnCount(index);
            this.Width = iCulCount * 50;

            int width = iCulCount * MinCellWidth;
            if (width < MinClientWidth) {
                width = MinClientWidth;
            }
            this.MinimumSize = new System.Drawing.Size(width, MinClientHeight);

            if (dataManager.HasGroupImage(index)) {
                ImageViewerBTN.Enabled = true;
            }
            else {
                ImageViewerBTN.Enabled = false;
            }
        }

        /// <summary>
        /// Returns 0 when the combo is disabled, that is when there are no groups or only the
        /// "&lt;NONE&gt;" group; otherwise it returns the combo's SelectedIndex, which is -1 while
        /// nothing is selected.
        /// </summary>
        int GetCurrentGroupIndex() //Group Select Combo 박스에서 Index 뿌려줌
        {
            int iResult = 0;
            if (GroupSelectCombo.Enabled == true) {
                iResult = GroupSelectCombo.SelectedIndex;
                
            }

            return iResult;
        }

        /// <summary>
        /// A prompt appears only when Save is enabled, meaning there are unsaved edits. Cancel lets
        /// the window close without saving; OK saves and closes on success. On a failed save the
        /// close is cancelled and the errors are shown as in SaveBTn_Click.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            
            if (SaveBTn.Enabled == true)
            {
                if (DialogResult.OK != MessageBox.Show(global.LangManager.GetLanguageString((int)MSG_LANG.CLOSE_LABEL), global.LangManager.GetLanguageString((int)MSG_LANG.CLOSE_TITLE), MessageBoxButtons.OKCancel))
                {
                    e.Cancel = false;
                    return;
                }

                if (dataManager.Save() == false)
                {
                    dataGridView.ClearSelection();
                    MultiSelectedCellData.Reset();
                    // The keys are group indexes; each value lists error cells as points with X
                    // the column and Y the row.
                    Dictionary<int, List<System.Drawing.Point>> errorCellPoint = dataManager.GetErrorCellPoint();
                    List<int> numberList = new List<int>();
                    foreach (int Number in errorCellPoint.Keys)
                    numberList.Add(Number);
                    // The first key of the error dictionary picks the group to show. A save that
                    // failed while writing the file reports no group and only keeps the window.
                    if (numberList.Count == 0)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // Changing SelectedIndex raises the group switch, which rebuilds the grid, so
                    // the red marking below must come after it.
                    if (GetCurrentGroupIndex() != numberList[0])
                    {
                    GroupSelectCombo.SelectedIndex = numberList[0];
                    }

            
                    List<System.Drawing.Point> errorPoint = errorCellPoint[numberList[0]];
                    for (int nowErrorPoint = 0; nowErrorPoint < errorPoint.Count; nowErrorPoint++)
                    {
                        // Red replaces the Tomato highlight, and the error cells are added to the
                        // cell record so Copy and Edit All act on them.
                        dataGridView[errorPoint[nowErrorPoint].X, errorPoint[nowErrorPoint].Y].Style.SelectionBackColor = Color.Red;
                        dataGridView[errorPoint[nowErrorPoint].X, errorPoint[nowErrorPoint].Y].Selected = true;
                        MultiSelectedCellData.Add(dataGridView[errorPoint[nowErrorPoint].X, errorPoint[nowErrorPoint].Y]);
                    }
                    // Errors are cleared once shown, so the next save reports only fresh ones.
                    dataManager.ClearErrorList();

                    e.Cancel = true;
                }
            }
        }
        private void MainForm_SizeChange(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Size is recorded only in the normal window state, so a maximized size is never stored.
        /// It is kept per group for SelectedIndexChanged to restore. dataManager is checked because
        /// setting Width in the constructor raises Resize before dataManager exists, and the group
        /// count because a failed read of a file without groups leaves none.
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                //width
                iClientWidth = this.ClientRectangle.Right - this.ClientRectangle.Left;
                //height
                iClientHeight = this.ClientRectangle.Bottom - this.ClientRectangle.Top;
            }

            if (dataManager != null && dataManager.GetGroupCount() > 0)
            {
                dataManager.SetGroupClientSize(GetCurrentGroupIndex() , iClientWidth , iClientHeight);
            }
        }

        //셀 랑 Row Column 버튼 색상 변경
        private void CellSelectionMode()
        {
            // Enters cell mode: Paste is off until the next copy, the grid selects single cells,
            // and the row-only buttons (Up, Down, Delete) are disabled. Existing highlights are
            // left as they are.
            PasteItemBTN.Enabled = false;
            dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            MoveUpSelectRowBTN.Enabled = false;
            MoveDownSelectRowBTN.Enabled = false;
            DeleteItemBTN.Enabled = false;

            NowSelectionMode = 0;
        }

        /// <summary>
        /// Enters row mode. It first clears the Tomato highlight from the grid's selected cells and
        /// from every recorded cell, then empties the cell record, switches the grid to whole-row
        /// selection, and enables Up, Down and Delete.
        /// </summary>
        private void RowSelectionMode()
        {
            PasteItemBTN.Enabled = false;

            foreach (DataGridViewCell cell in dataGridView.SelectedCells)
                cell.Style.SelectionBackColor = NormalCellStyle_.BackColor;

            for (int i = 0; i < MultiSelectedCellData.GetCount(); i++)
            {
                // A cell with a negative column or row index is skipped, since the grid indexer
                // below would throw on it.
                if (MultiSelectedCellData.GetCellByIndex(i).ColumnIndex >= 0 &&
                    MultiSelectedCellData.GetCellByIndex(i).RowIndex >= 0)
                {
                    dataGridView[MultiSelectedCellData.GetCellByIndex(i).ColumnIndex, MultiSelectedCellData.GetCellByIndex(i).RowIndex].Style.SelectionBackColor = NormalCellStyle_.BackColor;
                }
            }
            MultiSelectedCellData.Reset();

            dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MoveUpSelectRowBTN.Enabled = true;
            MoveDownSelectRowBTN.Enabled = true;
            DeleteItemBTN.Enabled = true;

            NowSelectionMode = 1;
        }

        /// <summary>
        /// Clears highlights and switches the grid to whole-column selection; it leaves
        /// NowSelectionMode and the buttons unchanged.
        /// </summary>
        private void ColumnSelectionMode()
        {
            PasteItemBTN.Enabled = false;

            foreach (DataGridViewCell cell in dataGridView.SelectedCells)
                cell.Style.SelectionBackColor = NormalCellStyle_.BackColor;

            dataGridView.SelectionMode = DataGridViewSelectionMode.FullColumnSelect;
        }
        //셀 랑 Row Column 버튼 변경

        private Dictionary<int, Dictionary<int, string>> GetClipboardValue()
        {
            // Splits the clipboard text into lines on '\n' and each line into values on '\t',
            // keyed by 0-based line and value position. The '\r' of a "\r\n" line end stays on the
            // last value of its line, and text ending in a newline adds a final line with one
            // empty value. For example, "a\tb\r\nc\td\r\n" gives {0:{a, b\r}, 1:{c, d\r}, 2:{""}}.
            // Empty clipboard text gives {0:{""}}.
            string str = Clipboard.GetText();

            string[] rows = str.Split("\n".ToCharArray());
            Dictionary<int, Dictionary<int, string>> clipValue = new Dictionary<int, Dictionary<int, string>>();

            for (int i = 0; i < rows.Length; i++)
            {
                clipValue[i] = new Dictionary<int, string>();
                string[] cellValue = rows[i].Split("\t".ToCharArray());

                if (cellValue.Length == 0)
                {
                    clipValue[i][0] = string.Empty;
                    continue;
                }
                for (int j = 0; j <= cellValue.Length - 1; j++)
                {
                    clipValue[i][j] = cellValue[j];
                }
            }
            return clipValue;
        }

        private void FileSelectCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        //QUEST_INFO 그룹 이름이 바뀔때 선택
        private void GroupSelectCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the grid for the selected group and drops both selection records, since
            // their rows and cells belong to the old grid.
            dataGridView.Rows.Clear();
            dataGridView.Columns.Clear();

            MultiSelectedCellData.Reset();
            MultiSelectedRowData.Reset();

            // Columns and the edited flag come from the group found by the item's name, while
            // rows, size and image use the combo index; these match while the combo mirrors the
            // group order.
            int groupIndex = dataManager.FindGroupIndexByName(Convert.ToString(GroupSelectCombo.SelectedItem));
            if (dataManager.IsEditedGroup(groupIndex) == true)
            {
                RollBackDataBTN.Enabled = true;
            }
            else
            {
                RollBackDataBTN.Enabled = false;
            }
            
            string[] fields = dataManager.GetGroupHeaderNames(groupIndex);
            foreach (string field in fields) 
            {
                if (field.Length == 0) continue;

                

                int column = dataGridView.Columns.Add(field, field);
                if (column != 0 || !isSortEnable) 
                {
                    dataGridView.Columns[column].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                
            }
            for (int i = 0; i < dataManager.GetGroupRowCount(GetCurrentGroupIndex()); i++) 
            {
                AddRow(dataManager.GetGroupRow(GetCurrentGroupIndex(), i));
            }

            int iCulCount = 0;
            // A stored client size is restored when either dimension is positive. The width is
            // applied as a client width and the stored height as the outer Height. iCulCount stays
            // 0 on this branch, so the minimum width becomes MinClientWidth.
            if (dataManager.GetGroupClientSize(GetCurrentGroupIndex()).X > 0 || dataManager.GetGroupClientSize(GetCurrentGroupIndex()).Y > 0) 
            {
                // The stored width is a client width, so it is set as one.
                this.ClientSize = new System.Drawing.Size(dataManager.GetGroupClientSize(GetCurrentGroupIndex()).X, this.ClientSize.Height);
                this.Height = dataManager.GetGroupClientSize(GetCurrentGroupIndex()).Y;
            }
            else 
            {
                // Without a stored size, the width is 50 per column. A group reporting no columns
                // borrows the column count of PrevGroupIndex, for example 10 columns give 500.
                iCulCount = dataManager.GetGroupColumnCount(GetCurrentGroupIndex());
                if (iCulCount == 0) 
                {
                    iCulCount = dataManager.GetGroupColumnCount(PrevGroupIndex);
                }
                this.Width = iCulCount * 50;
            }
            
            int width = iCulCount * MinCellWidth;
            if (width < MinClientWidth) 
            {
                width = MinClientWidth;
            }
            this.MinimumSize = new System.Drawing.Size(width, MinClientHeight);

            // An empty group disables Copy and turns Save on.
            if (dataGridView.Rows.Count == 0) 
            {
                CopyItemBTN.Enabled = false;
                SaveBTn.Enabled = true;
            }
            else
            {
                CopyItemBTN.Enabled = true;
            }
            

            if (dataManager.HasGroupImage(GetCurrentGroupIndex()) == true) 
            {
                ImageViewerBTN.Enabled = true;
            }
            else {
                ImageViewerBTN.Enabled = false;
            }
            // The cell record was reset at the top, so its count is 0 here and Copy always ends
            // disabled after a group switch.
            dataGridView.ClearSelection();
            if (MultiSelectedCellData.GetCount() == 0) 
            {
                CopyItemBTN.Enabled = false;
            }
        }

        /// <summary>
        /// Appends one row and fills it by position. Extra values are ignored, and columns beyond
        /// the list stay empty: with 3 columns, ["a","b"] gives a, b and an empty cell.
        /// </summary>
        private void AddRow(List<string> columns)
        {
            dataGridView.Rows.Add(1);

            int row = dataGridView.Rows.Count - 1;
            for (int col = 0; col < dataGridView.Columns.Count; col++) {
                if (col <= columns.Count - 1) {
                    dataGridView[col, row].Value = columns[col];
                }
            }
        }

        /// <summary>
        /// Asks for a name and rejects one equal to any existing group name. The new group is
        /// created from the current group and receives its grid data, then it is appended to the
        /// combo and selected, which rebuilds the grid.
        /// </summary>
        void AddGroupBTN_Click(object sender, EventArgs e) //Group 추가하는 버튼, 추가하는 버튼 경로 잡아줌
        {
            string strName = "";
            if (DialogResult.OK == InputBox.Show(global.LangManager.GetLanguageString((int)MSG_LANG.ADDGROUP_DLG_TITLE), global.LangManager.GetLanguageString((int)MSG_LANG.NEWGROUPNAME_LABEL), ref strName)) {
                for (int i = 0; i < dataManager.GetGroupCount(); i++) {
                    if (strName == dataManager.GetGroupName(i)) {
                        MessageBox.Show(global.LangManager.GetLanguageString((int)MSG_LANG.GROUPNAMESAME_ERROR));
                        return;
                    }
                }

                PrevGroupIndex = GetCurrentGroupIndex();
                int newGroupIndex = dataManager.AddNewGroup(strName, GetCurrentGroupIndex());
                dataManager.CopyGridData(PrevGroupIndex, newGroupIndex);

                // While the combo is disabled it holds no items, so group 0's name is added first
                // to keep item i equal to group i.
                if (GroupSelectCombo.Enabled == false) {
                    GroupSelectCombo.Enabled = true;
                    GroupSelectCombo.Items.Add(dataManager.GetGroupName(0));
                }

                int index = GroupSelectCombo.Items.Add(strName);
                GroupSelectCombo.SelectedIndex = index;
                SaveBTn.Enabled = true;

            }
        }

        /// <summary>
        /// The prompt starts with the current name. Keeping that name counts as a duplicate, since
        /// it matches its own group.
        /// </summary>
        private void ChangeGroupNameBTN_Click(object sender, EventArgs e)
        {
            string strName = GroupSelectCombo.Text;
            if (DialogResult.OK == InputBox.Show(global.LangManager.GetLanguageString((int)MSG_LANG.GROUPNAMECHANGE_DLG_TITLE), global.LangManager.GetLanguageString((int)MSG_LANG.NEWGROUPNAME_LABEL), ref strName)) {
                for (int i = 0; i < dataManager.GetGroupCount(); i++) {
                    if (strName == dataManager.GetGroupName(i)) {
                        MessageBox.Show(global.LangManager.GetLanguageString((int)MSG_LANG.GROUPNAMESAME_ERROR));
                        return;
                    }
                }
                // The combo index is used as the group index for both the data and the combo item.
                dataManager.SetGroupName(GroupSelectCombo.SelectedIndex, strName);
                GroupSelectCombo.Items[GroupSelectCombo.SelectedIndex] = strName;
                SaveBTn.Enabled = true;
            }
        }

        /// <summary>
        /// Refuses when a single group is left. Otherwise the group is removed from the data and
        /// the combo, and the first remaining group is selected, which rebuilds the grid.
        /// </summary>
        private void DeleteGroupBTN_Click(object sender, EventArgs e)
        {
            if (dataManager.GetGroupCount() == 1) 
            {
                MessageBox.Show(global.LangManager.GetLanguageString((int)MSG_LANG.NOGROUP));
                return;
            }
            
            if (DialogResult.OK == MessageBox.Show(global.LangManager.GetLanguageString((int)MSG_LANG.DELGROUP_DLG_LABEL), global.LangManager.GetLanguageString((int)MSG_LANG.DELGROUP_DLG_TITLE), MessageBoxButtons.OKCancel)) {
                dataManager.RemoveGroup(GroupSelectCombo.SelectedIndex);
                GroupSelectCombo.Items.RemoveAt(GroupSelectCombo.SelectedIndex);
                if (GroupSelectCombo.Items.Count > 0) {
                    GroupSelectCombo.SelectedIndex = 0;
                }
                else
                {
                    dataGridView.Rows.Clear();
                    GroupSelectCombo.Enabled = false;
                }
                SaveBTn.Enabled = true;
            }
        }

        /// <summary>
        /// Moves the recorded rows up one place by swapping cell values with the row above; the row
        /// objects stay where they are and the selection moves with the values. It stops when the
        /// topmost recorded row is already row 0 or when Sort reports false.
        /// </summary>
        private void MoveUpSelectRowBTN_Click(object sender, EventArgs e)
        {
            if (dataGridView.SelectedRows.Count == 0) return;

            if (MultiSelectedRowData.minIndex == 0) return;

            if (MultiSelectedRowData.Sort() == false) return;

            int n = 0;
            int m = 0;

            // With rows visited top first, a block of rows 3 and 4 becomes: 3 swaps with 2, then 4
            // swaps with 3, so old rows 3 and 4 end at 2 and 3 and old row 2 ends at 4.
            for (int i = 0; i < MultiSelectedRowData.indexListCount; i++)
            {
                object obj;
                m = MultiSelectedRowData.GetRowByIndex(MultiSelectedRowData.IndexList[i]).Index;
                n = m - 1;
                dataGridView.Rows[m].Selected = false;
                dataGridView.Rows[n].Selected = true;
                for (int j = 0; j < dataGridView.Rows[n].Cells.Count; j++)
                {
                        obj = dataGridView.Rows[n].Cells[j].Value;
                        dataGridView.Rows[n].Cells[j].Value = dataGridView.Rows[m].Cells[j].Value;
                        dataGridView.Rows[m].Cells[j].Value = obj;
                }
            }
            // The record is rebuilt from the rows the grid now shows as selected, so later moves
            // start from the new positions.
            MultiSelectedRowData.Reset();
            
            foreach (DataGridViewRow row in dataGridView.SelectedRows)
            {
                MultiSelectedRowData.Add(row);
                MultiSelectedRowData.IndexList.Add(row.Index); //행의 index 저장
                MultiSelectedRowData.indexListCount = MultiSelectedRowData.selectedRowList.Count;  //행 개수저장
            }
            MultiSelectedRowData.Sort();
            // Writes the new order back to the group, turns Save and RollBack on, and marks the
            // group edited.
            dataManager.SetGroupData(GetCurrentGroupIndex(), dataGridView.Rows);
            SaveBTn.Enabled = true;
            RollBackDataBTN.Enabled = true;
            dataManager.Edited(GetCurrentGroupIndex(), true);
        }

        /// <summary>
        /// Mirror of the move up: it stops when the bottom recorded row is already the last grid
        /// row, and SortReverse makes the bottom row swap first so a block of rows moves down
        /// together.
        /// </summary>
        private void MoveDownSelectRowBTN_Click(object sender, EventArgs e)
        {
            if (dataGridView.SelectedRows.Count == 0) return;

            if (MultiSelectedRowData.maxIndex == dataGridView.Rows.Count - 1) return;

            if (MultiSelectedRowData.Sort() == false) return;

            int n = 0;
            int m = 0;
            MultiSelectedRowData.SortReverse();

            for (int i = 0; i < MultiSelectedRowData.indexListCount; i++)
            {
                object obj;
                m = MultiSelectedRowData.GetRowByIndex(MultiSelectedRowData.IndexList[i]).Index;
                n = m + 1;
                dataGridView.Rows[m].Selected = false;
                dataGridView.Rows[n].Selected = true;
                for (int j = 0; j < dataGridView.Rows[n].Cells.Count; j++)
                {
                    obj = dataGridView.Rows[n].Cells[j].Value;
                    dataGridView.Rows[n].Cells[j].Value = dataGridView.Rows[m].Cells[j].Value;
                    dataGridView.Rows[m].Cells[j].Value = obj;
                }
            }
            MultiSelectedRowData.Reset();

            foreach (DataGridViewRow row in dataGridView.SelectedRows)
            {
                MultiSelectedRowData.Add(row);
                MultiSelectedRowData.IndexList.Add(row.Index);
                MultiSelectedRowData.indexListCount = MultiSelectedRowData.selectedRowList.Count;
            }
            MultiSelectedRowData.Sort();
            dataManager.SetGroupData(GetCurrentGroupIndex(), dataGridView.Rows);
            SaveBTn.Enabled = true;
            RollBackDataBTN.Enabled = true;
            dataManager.Edited(GetCurrentGroupIndex(), true);
        }

        /// <summary>
        /// Copies in cell or row mode; in mode 2 it does nothing.
        /// </summary>
        private void CopyItemBTN_Click(object sender, EventArgs e)
        {
            switch (NowSelectionMode)
            {
                case 0: CopyCellEvent();
                    break;
                case 1: CopyRowEvent();
                    break;
                case 2:
                    break;
            }
        }

        /// <summary>
        /// Requires recorded cells. The grid puts its selected cells on the clipboard as text.
        /// Paste is enabled only when the recorded cells fill their bounding rectangle: cells
        /// (1,2), (2,2), (1,3) and (2,3) give a 2 × 2 area of 4 and match, while three of them
        /// leave the area at 4 and the count at 3, so a message shows and Paste stays off, although
        /// the text is still copied.
        /// </summary>
        private void CopyCellEvent()
        {
            if (MultiSelectedCellData.GetCount() == 0) 
            {
                MessageBox.Show(global.LangManager.GetLanguageString((int)MSG_LANG.NOTSELECTSOURCECELL_ERROR));
                dataGridView.ClearSelection();
                CopyItemBTN.Enabled = false;
                return;
            }

            // GetClipboardContent returns null when the grid has nothing selected, and then
            // nothing is copied.
            DataObject dataObject = dataGridView.GetClipboardContent();
            if (dataObject == null)
                return;

            Clipboard.SetDataObject(dataObject);

            int multiSelectedCellSize = MultiSelectedCellData.GetCount();
            int maxSize = (MultiSelectedCellData.maxCellIndexForRect.Y - MultiSelectedCellData.minCellIndexforRect.Y + 1) *
                          (MultiSelectedCellData.maxCellIndexForRect.X - MultiSelectedCellData.minCellIndexforRect.X + 1);
            if (multiSelectedCellSize != maxSize) 
            {
                MessageBox.Show(global.LangManager.GetLanguageString((int)MSG_LANG.MULTICOPYCELL_ERROR));
                PasteItemBTN.Enabled = false;
            }
            else {
                PasteItemBTN.Enabled = true;
            }

            // The recorded cells are added to CellClipboard and lose their highlight; afterwards
            // both the record and the grid selection are emptied.
            for (int i = 0; i < MultiSelectedCellData.GetCount(); i++)
            {
                CellClipboard.Add(MultiSelectedCellData.GetCellByIndex(i));
                CellClipboard.minCellIndexforRect = MultiSelectedCellData.minCellIndexforRect;
                dataGridView[MultiSelectedCellData.GetCellByIndex(i).ColumnIndex, MultiSelectedCellData.GetCellByIndex(i).RowIndex].Style.SelectionBackColor = NormalCellStyle_.BackColor;
            }
            MultiSelectedCellData.Reset();
            dataGridView.ClearSelection();
        }

        /// <summary>
        /// Puts the selected rows on the clipboard as text and lists the recorded rows in
        /// RowClipboard, whose count PasteRowEvent checks before pasting.
        /// </summary>
        private void CopyRowEvent()
        {
            DataObject dataObject = dataGridView.GetClipboardContent();
            if (dataObject == null)
                return;

            Clipboard.SetDataObject(dataObject);
            dataGridView.ClearSelection();

            RowClipboard.selectedRowList.Clear();
            for (int i = 0; i < MultiSelectedRowData.indexListCount; i++)
            {
                DataGridViewRow temp = MultiSelectedRowData.GetRowByIndex(MultiSelectedRowData.IndexList[i]);
                RowClipboard.selectedRowList.Add(temp);
                RowClipboard.indexListCount = RowClipboard.selectedRowList.Count;
            }
            PasteItemBTN.Enabled = true;
        }

        /// <summary>
        /// Pastes in cell or row mode; in mode 2 it does nothing.
        /// </summary>
        private void PasteItemBTN_Click(object sender, EventArgs e)
        {
            switch (NowSelectionMode)
            {
                case 0: PasteCellEvent();
                    break;
                case 1: PasteRowEvent();
                    break;
                case 2:
                    break;
            }
        }

        /// <summary>
        /// Overwrites rows with clipboard lines starting at the one selected row. It requires an
        /// earlier row copy and exactly one selected row; with more than one selected row the
        /// selection is cleared.
        /// </summary>
        private void PasteRowEvent()
        {
            Dictionary<int, Dictionary<int, string>> clipValue = GetClipboardValue();

            if (RowClipboard.indexListCount == 0)
            {
                MessageBox.Show(global.LangManager.GetLanguageString((int)MSG_LANG.NOCOPYSOURCE_ERROR));
                return;
            }

            if (dataGridView.SelectedRows.Count == 0)
            {
                MessageBox.Show(global.LangManager.GetLanguageString((int)MSG_LANG.PASTEROWSOURCE_ERROR));
                return;
            }
            if (dataGridView.SelectedRows.Count > 1)
            {
                MessageBox.Show(global.LangManager.GetLanguageString((int)MSG_LANG.MULTIPASTEROW_ERROR));
                dataGridView.ClearSelection();
                return;
            }

            List<int> newPasteIndexList = new List<int>();
            // With one selected row already checked for, this gives that row's index.
            int NowRowIndex = dataGridView.SelectedRows[0].Index;
            for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
            {
                if (NowRowIndex > dataGridView.SelectedRows[i].Index)
                {
                    NowRowIndex = dataGridView.SelectedRows[i].Index;
                }
            }

            // Each clipboard line overwrites one row, counting down from the selected row. Lines
            // that would fall past the last grid row, and lines with fewer values than a full row
            // such as the empty one after a closing newline, are dropped.
            for (int nowClipRow = 0; nowClipRow < clipValue.Count; nowClipRow++)
            {
                if (NowRowIndex + nowClipRow <= dataGridView.Rows.Count - 1 && clipValue[nowClipRow].Count > dataGridView.Columns.Count)
                {
                    // Clipboard text without '\n' is a single line and is written into the
                    // selected row; position 0 is skipped because it holds the row header value.
                    if (clipValue.Count == 1)
                    {
                        for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                        {
                            for (int nowClipColumn = 0; nowClipColumn < dataGridView.SelectedRows[i].Cells.Count; nowClipColumn++)
                            {
                                dataGridView[nowClipColumn, i + NowRowIndex].Value = clipValue[nowClipRow][nowClipColumn + 1];
                            }
                            newPasteIndexList.Add(i + NowRowIndex);
                        }
                    }
                    else
                    {
                        for (int nowClipColumn = 0; nowClipColumn < dataGridView.SelectedRows[0].Cells.Count; nowClipColumn++)
                        {
                            // Every line but the last ends in the '\r' of its line end, which is dropped.
                            dataGridView[nowClipColumn, nowClipRow + NowRowIndex].Value = clipValue[nowClipRow][nowClipColumn + 1].TrimEnd('\r');
                        }
                        newPasteIndexList.Add(nowClipRow + NowRowIndex);
                    }
                }
            }
            // The overwritten rows become the selection and the new row record.
            MultiSelectedRowData.Reset();
            dataGridView.ClearSelection();
            for (int i = 0; i < newPasteIndexList.Count; i++)
            {
                dataGridView.Rows[newPasteIndexList[i]].Selected = true;
                MultiSelectedRowData.Add(dataGridView.Rows[newPasteIndexList[i]]);
                MultiSelectedRowData.IndexList.Add(newPasteIndexList[i]);
                MultiSelectedRowData.indexListCount = MultiSelectedRowData.selectedRowList.Count;
            }
            dataManager.SetGroupData(GetCurrentGroupIndex(), dataGridView.Rows);
            SaveBTn.Enabled = true;
            RollBackDataBTN.Enabled = true;
            dataManager.Edited(GetCurrentGroupIndex(), true);
        }

        /// <summary>
        /// Writes clipboard values into cells in three ways. A single value goes into every
        /// selected cell. When the recorded cells do not fill their rectangle, the whole block is
        /// pasted with each recorded cell as its top-left corner. Otherwise the block is pasted
        /// once at the rectangle's top-left. Written cells are selected and highlighted.
        /// </summary>
        private void PasteCellEvent()
        {
            Dictionary<int, Dictionary<int, string>> clipValue = GetClipboardValue();
            // Empty clipboard text parses as one empty value and is rejected here.
            if (clipValue.Count == 0 || clipValue[0][0].Length == 0)
            {
                MessageBox.Show(global.LangManager.GetLanguageString((int)MSG_LANG.NOCOPYSOURCE_ERROR));
                return;
            }

            if (dataGridView.SelectedCells.Count < 1)
            {
                MessageBox.Show(global.LangManager.GetLanguageString((int)MSG_LANG.PASTEROWSOURCE_ERROR));
                return;
            }
            else
            {
                for (int i = 0; i < MultiSelectedCellData.GetCount(); i++)
                {
                    dataGridView[MultiSelectedCellData.GetCellByIndex(i).ColumnIndex, MultiSelectedCellData.GetCellByIndex(i).RowIndex].Style.SelectionBackColor = NormalCellStyle_.BackColor;
                }
            }

            int multiSelectedCellSize = MultiSelectedCellData.GetCount();
            int maxSize = (MultiSelectedCellData.maxCellIndexForRect.Y - MultiSelectedCellData.minCellIndexforRect.Y + 1) *
                          (MultiSelectedCellData.maxCellIndexForRect.X - MultiSelectedCellData.minCellIndexforRect.X + 1);

            System.Drawing.Point newIndex = new System.Drawing.Point();

            // The clipboard is parsed again; this copy is the one whose values lose their '\r'
            // below.
            Dictionary<int, Dictionary<int, string>> clipboardvalue = GetClipboardValue();
            if (clipboardvalue.Count == 1 && clipboardvalue[0].Count == 1) {
                for (int SelectedCellNumber = 0; SelectedCellNumber < dataGridView.SelectedCells.Count; SelectedCellNumber++) {
                    dataGridView.SelectedCells[SelectedCellNumber].Value = clipboardvalue[0][0];
                    dataGridView.SelectedCells[SelectedCellNumber].Selected = true; //The selected cell
                    dataGridView.SelectedCells[SelectedCellNumber].Style.SelectionBackColor = SelectionCellBackground_;
                }
            }
            else if (multiSelectedCellSize != maxSize)
            {
                dataGridView.ClearSelection();
                for (int SelectedCellNumber = 0; SelectedCellNumber < MultiSelectedCellData.GetCount(); SelectedCellNumber++)
                {
                    for (int nowClipboardvalue = 0; nowClipboardvalue < clipboardvalue.Count; nowClipboardvalue++)
                    {
                        for (int nowClip = 0; nowClip < clipboardvalue[nowClipboardvalue].Count; nowClip++)
                        {
                            // An empty value or a lone "\r" leaves its target cell unchanged
                            // rather than blanking it. Targets outside the grid are dropped.
                            if (clipboardvalue[nowClipboardvalue][nowClip].Length == 0)
                                continue;
                            if (clipboardvalue[nowClipboardvalue][nowClip] == "\r") continue;
                            newIndex.X = MultiSelectedCellData.GetCellByIndex(SelectedCellNumber).ColumnIndex + nowClip; //Access the X value of the selected cell
                            newIndex.Y = MultiSelectedCellData.GetCellByIndex(SelectedCellNumber).RowIndex + nowClipboardvalue;
                            if (newIndex.Y < dataGridView.Rows.Count && newIndex.Y >= 0 && newIndex.X < dataGridView.Columns.Count && newIndex.X >= 0)
                            {
                                if (clipboardvalue[nowClipboardvalue][nowClip].IndexOf("\r") != -1)
                                {
                                    int pasteCellValue = clipboardvalue[nowClipboardvalue][nowClip].IndexOf("\r");
                                    clipboardvalue[nowClipboardvalue][nowClip] = clipboardvalue[nowClipboardvalue][nowClip].Remove(pasteCellValue, 1);
                                }
                                dataGridView[newIndex.X, newIndex.Y].Value = clipboardvalue[nowClipboardvalue][nowClip];
                                dataGridView[newIndex.X, newIndex.Y].Selected = true;
                                dataGridView[newIndex.X, newIndex.Y].Style.SelectionBackColor = SelectionCellBackground_;
                            }
                        }
                    }
                }
            }
            else
            {
                dataGridView.ClearSelection();
                // For example, "1\t2\r\n3\t4" with the rectangle's top-left at column 2, row 5
                // writes 1 to (2,5), 2 to (3,5), 3 to (2,6) and 4 to (3,6).
                for (int nowClipboardvalue = 0; nowClipboardvalue < clipboardvalue.Count; nowClipboardvalue++)
                {
                    for (int nowClip = 0; nowClip < clipboardvalue[nowClipboardvalue].Count; nowClip++)
                    {
                        if (clipboardvalue[nowClipboardvalue][nowClip].Length == 0)
                            continue;
                        if (clipboardvalue[nowClipboardvalue][nowClip] == "\r")
                            continue;

                        newIndex.X = MultiSelectedCellData.minCellIndexforRect.X + nowClip;//Access the x value of the cell being copied
                        newIndex.Y = MultiSelectedCellData.minCellIndexforRect.Y + nowClipboardvalue;
                        if (newIndex.Y < dataGridView.Rows.Count && newIndex.Y >= 0 && newIndex.X < dataGridView.Columns.Count && newIndex.X >= 0)
                        {
                            // Only the first '\r' in a value is removed.
                            int pasteCellValue = clipboardvalue[nowClipboardvalue][nowClip].IndexOf('\r');
                            if (pasteCellValue != -1)
                            {
                                clipboardvalue[nowClipboardvalue][nowClip] = clipboardvalue[nowClipboardvalue][nowClip].Remove(pasteCellValue, 1);
                            }
                            dataGridView[newIndex.X, newIndex.Y].Value = clipboardvalue[nowClipboardvalue][nowClip];
                            dataGridView[newIndex.X, newIndex.Y].Selected = true;
                            dataGridView[newIndex.X, newIndex.Y].Style.SelectionBackColor = SelectionCellBackground_;
                        }
                    }
                }
            }
            dataManager.SetGroupData(GetCurrentGroupIndex(), dataGridView.Rows);
            SaveBTn.Enabled = true;
            RollBackDataBTN.Enabled = true;
            dataManager.Edited(GetCurrentGroupIndex(), true);
        }

        /// <summary>
        /// Stores the bounding rectangle of the recorded cells: cells at (column, row) (3,1) and
        /// (1,4) give a minimum of (1,1) and a maximum of (3,4). With no recorded cells, the
        /// previous rectangle is kept.
        /// </summary>
        private void CheckMinCellIndex()
        {
            System.Drawing.Point minIndex = new System.Drawing.Point(0, 0);
            System.Drawing.Point maxIndex = new System.Drawing.Point(0, 0);

            if (MultiSelectedCellData.GetCount() == 0)
                return;

            minIndex.X = MultiSelectedCellData.GetCellByIndex(0).ColumnIndex;
            minIndex.Y = MultiSelectedCellData.GetCellByIndex(0).RowIndex;
            maxIndex.X = MultiSelectedCellData.GetCellByIndex(0).ColumnIndex;
            maxIndex.Y = MultiSelectedCellData.GetCellByIndex(0).RowIndex;

            for (int i = 0; i <= MultiSelectedCellData.GetCount() - 1; i++)
            {
                if (minIndex.X > MultiSelectedCellData.GetCellByIndex(i).ColumnIndex)
                {
                    minIndex.X = MultiSelectedCellData.GetCellByIndex(i).ColumnIndex;
                }
                if (minIndex.Y > MultiSelectedCellData.GetCellByIndex(i).RowIndex)
                {
                    minIndex.Y = MultiSelectedCellData.GetCellByIndex(i).RowIndex;
                }
                if (maxIndex.X < MultiSelectedCellData.GetCellByIndex(i).ColumnIndex)
                {
                    maxIndex.X = MultiSelectedCellData.GetCellByIndex(i).ColumnIndex;
                }
                if (maxIndex.Y < MultiSelectedCellData.GetCellByIndex(i).RowIndex)
                {
                    maxIndex.Y = MultiSelectedCellData.GetCellByIndex(i).RowIndex;
                }
            }
            MultiSelectedCellData.minCellIndexforRect.X = minIndex.X;
            MultiSelectedCellData.minCellIndexforRect.Y = minIndex.Y;
            MultiSelectedCellData.maxCellIndexForRect.X = maxIndex.X;
            MultiSelectedCellData.maxCellIndexForRect.Y = maxIndex.Y;
        }

        /// <summary>
        /// Inserts rows below the selected row and needs exactly one selected row. When the first
        /// clipboard line has a single value, such as a copied cell or empty text, the selected row
        /// is duplicated below itself. Otherwise each full clipboard line becomes a new row.
        /// </summary>
        private void PasteAddRowBTN_Click(object sender, EventArgs e) //PasteAddRow 버튼 눌르면 Clipboard에 있는 Row이 붙여넣어짐
        {
            if (dataGridView.SelectedRows.Count == 0)
            {
                MessageBox.Show(global.LangManager.GetLanguageString((int)MSG_LANG.NOTSELROW));
                return;
            }

            Dictionary<int, Dictionary<int, string>> clipboardvalue = GetClipboardValue();

            // This is the lowest selected index, which is where the inserted rows go.
            int lowerLimit = dataGridView.SelectedRows[0].Index;
            int upperLimit = 0;
            for (int count = 0; count < dataGridView.SelectedRows.Count; count++)
            {
                if (lowerLimit > dataGridView.SelectedRows[count].Index)
                {
                    lowerLimit = dataGridView.SelectedRows[count].Index;
                }
                if (upperLimit < dataGridView.SelectedRows[count].Index)
                {
                    upperLimit = dataGridView.SelectedRows[count].Index;
                }
            }

            List<int> newPasteindexList = new List<int>();

            if (clipboardvalue[0].Count - 1 == 0) 
            {
                if (dataGridView.SelectedRows.Count > 1) 
                {
                    MessageBox.Show(global.LangManager.GetLanguageString((int)MSG_LANG.SELROWONE));
                    dataGridView.ClearSelection();
                    return;
                }
                // The new row at lowerLimit + 1 then gets each value of the selected row, one cell
                // at a time.
                dataGridView.Rows.InsertCopy(lowerLimit, lowerLimit + 1);
                for (int nowRowCell = 0; nowRowCell < dataGridView.Rows[lowerLimit + 1].Cells.Count; nowRowCell++)
                {
                    dataGridView.Rows[lowerLimit + 1].Cells[nowRowCell].Value = dataGridView.Rows[lowerLimit].Cells[nowRowCell].Value;
                }
                newPasteindexList.Add(lowerLimit + 1);
            }
            else 
            {
                if (dataGridView.SelectedRows.Count > 1) 
                {
                    MessageBox.Show(global.LangManager.GetLanguageString((int)MSG_LANG.SELROWONE));
                    dataGridView.ClearSelection();
                    return;
                }
                dataGridView.ClearSelection();
                for (int nowPasteRow = 0; nowPasteRow < clipboardvalue.Count; nowPasteRow++) 
                {
                    // An empty line, such as the one after a closing newline, or a line with fewer
                    // values than a full row ends the paste; the rows inserted so far are kept.
                    if (clipboardvalue[nowPasteRow].Count <= dataGridView.Columns.Count) 
                    { 
                        break; 
                    }
                    dataGridView.Rows.InsertCopy(lowerLimit, lowerLimit + 1);
                    for (int nowRowCell = 0; nowRowCell < dataGridView.Rows[lowerLimit + 1].Cells.Count; nowRowCell++) 
                    {
                        // Value 0 of each line is the row header column of a full-row copy, hence
                        // the + 1. The '\r' of a line end is dropped.
                        dataGridView.Rows[lowerLimit + 1].Cells[nowRowCell].Value = clipboardvalue[nowPasteRow][nowRowCell + 1].TrimEnd('\r');
                    }
                    newPasteindexList.Add(lowerLimit + 1);
                    // Each line goes below the one before it: with row 4 selected and three lines,
                    // the new rows are 5, 6 and 7.
                    lowerLimit++;
                }
            }
            // The inserted rows become the selection and the row record, then the grid is written
            // back and marked edited.
            dataGridView.ClearSelection();
            MultiSelectedRowData.Reset();
            for (int index = 0; index < newPasteindexList.Count; index++) 
            {
                dataGridView.Rows[newPasteindexList[index]].Selected = true;
                MultiSelectedRowData.Add(dataGridView.Rows[newPasteindexList[index]]);
                MultiSelectedRowData.IndexList.Add(newPasteindexList[index]);
                MultiSelectedRowData.indexListCount = newPasteindexList.Count;
            }
            dataManager.SetGroupData(GetCurrentGroupIndex(), dataGridView.Rows);
            SaveBTn.Enabled = true;
            RollBackDataBTN.Enabled = true;
            dataManager.Edited(GetCurrentGroupIndex(), true);
        }

        /// <summary>
        /// Inserts a blank row below the highest selected row, or after the last row when none is
        /// selected. The cells of the new row are set to null across the group's column count.
        /// </summary>
        private void AddItemBTN_Click(object sender, EventArgs e)
        {
            int index = 0;
            if (dataGridView.SelectedRows.Count > 0) 
            {
                for (int i = 0; i < dataGridView.SelectedRows.Count; i++) 
                {
                    if (index < dataGridView.SelectedRows[i].Index) 
                    {
                        index = dataGridView.SelectedRows[i].Index;
                    }
                }
                dataGridView.Rows.InsertCopy(index, index + 1);
                for (int i = dataManager.GetGroupColumnCount(GetCurrentGroupIndex()), j = 0; j < i; j++) 
                {
                    dataGridView.Rows[index + 1].Cells[j].Value = null;
                }
            }
            else 
            {
                // With rows present, index is the last row and the blank row goes after it; with
                // none, index is -1, so the row added at 0 is cleared.
                index = dataGridView.Rows.Count - 1;
                // A group without rows has no row to copy, so a plain row is added.
                if (index < 0)
                    dataGridView.Rows.Add();
                else
                    dataGridView.Rows.InsertCopy( index, index + 1);
                for (int i = dataManager.GetGroupColumnCount(GetCurrentGroupIndex()), j = 0; j < i; j++) 
                {
                    dataGridView.Rows[index + 1].Cells[j].Value = null;
                }
            }
            dataManager.SetGroupData(GetCurrentGroupIndex(), dataGridView.Rows);
            RollBackDataBTN.Enabled = true;
            SaveBTn.Enabled = true;
            dataManager.Edited(GetCurrentGroupIndex() , true);
        }

        /// <summary>
        /// Applies the dialog to every recorded cell: a value replaces each cell's text, while a
        /// step is added numerically. For example, step "5" turns "10" and "2.5" into "15" and
        /// "7.5". Filling both fields is rejected; leaving both empty with OK changes no cell but
        /// still writes back and marks the group edited.
        /// </summary>
        private void EditAllItemBTN_Click(object sender, EventArgs e)
        {
            string editValue = "";
            string stepValue = "";

            if (DialogResult.OK == CellDataEditBox.Show(global.LangManager.GetLanguageString((int)MSG_LANG.EDITENBLOC_DLG_TITLE), ref editValue, ref stepValue)) 
            {
                if (editValue.Length > 0 && stepValue.Length > 0) 
                {
                    MessageBox.Show(global.LangManager.GetLanguageString((int)MSG_LANG.EDITENBLOC_MULTIINPUT_ERROR));
                    return;
                }
                else if (editValue.Length > 0 && stepValue.Length == 0) 
                {
                    for (int i = 0; i < MultiSelectedCellData.GetCount(); i++) 
                    {
                        int X = MultiSelectedCellData.GetCellByIndex(i).ColumnIndex;
                        int Y = MultiSelectedCellData.GetCellByIndex(i).RowIndex;

                        dataGridView[X, Y].Value = editValue;
                    }
                }
                else if (editValue.Length == 0 && stepValue.Length > 0) 
                {
                    try
                    {
                        double step = Convert.ToDouble(stepValue);

                        for (int i = 0; i < MultiSelectedCellData.GetCount(); i++) 
                        {
                            int X = MultiSelectedCellData.GetCellByIndex(i).ColumnIndex;
                            int Y = MultiSelectedCellData.GetCellByIndex(i).RowIndex;
                            try {
                                // A cell that does not parse, or holds null, stops the loop with a
                                // message. Cells changed before it keep their new values, and the
                                // return skips the write-back and edited mark.
                                double originalValue = Convert.ToDouble(dataGridView[X, Y].Value.ToString());
                                originalValue += step;
                                dataGridView[X, Y].Value = originalValue.ToString();
                            }
                            catch {
                                MessageBox.Show(global.LangManager.GetLanguageString((int)MSG_LANG.EDITENBLOC_INPUTNUMBER_ERROR));
                                return;
                            }
                        }
                    }catch{
                        MessageBox.Show(global.LangManager.GetLanguageString((int)MSG_LANG.EDITENBLOC_INPUT_ERROR));
                        return;
                    }
                }
            }
            else
            {
                // A cancelled dialog changes nothing.
                return;
            }
            dataManager.SetGroupData(GetCurrentGroupIndex() , dataGridView.Rows );

            SaveBTn.Enabled = true;
            RollBackDataBTN.Enabled = true;
            dataManager.Edited(GetCurrentGroupIndex() , true);
        }

        /// <summary>
        /// Deletes whole selected rows only; a cell selection without selected rows does nothing.
        /// </summary>
        private void DeleteItemBTN_Click(object sender, EventArgs e)
        {
            if (dataGridView.SelectedCells.Count == 0 || dataGridView.SelectedRows.Count == 0) return;

            // Removing a row takes it out of SelectedRows, so walking from the end keeps the
            // remaining positions valid.
            for (int i = dataGridView.SelectedRows.Count - 1; i >= 0; i--)
            {
                dataGridView.Rows.Remove(dataGridView.SelectedRows[i]);
            }

            dataManager.SetGroupData(GetCurrentGroupIndex(), dataGridView.Rows);

            SaveBTn.Enabled = true;
            RollBackDataBTN.Enabled = true;
            dataManager.Edited(GetCurrentGroupIndex(), true);
        }

        /// <summary>
        /// Only column 0 keeps a sort mode, and only with the sort flag on, so this runs for header
        /// clicks on the first column, once per compared pair. When both values convert to double
        /// they compare as numbers. Otherwise the shorter text sorts first and equal lengths fall
        /// back to string.Compare, so "9" sorts before "10" and "ab" before "abc". Handled makes
        /// the grid use SortResult.
        /// </summary>
        private void dataGridView_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            bool isNumber = true;
            try
            {
                Convert.ToDouble(e.CellValue1);
                Convert.ToDouble(e.CellValue2);
            }
            catch
            {
                isNumber = false;
                if (e.CellValue1.ToString().Length > e.CellValue2.ToString().Length)
                {
                    e.SortResult = 1;
                }
                else if (e.CellValue1.ToString().Length < e.CellValue2.ToString().Length)
                {
                    e.SortResult = -1;
                }
                else
                {
                    e.SortResult = string.Compare(e.CellValue1.ToString(), e.CellValue2.ToString());
                }
            }

            if (isNumber)
            {
                if (Convert.ToDouble(e.CellValue1) > Convert.ToDouble(e.CellValue2))
                {
                    e.SortResult = 1;
                }
                else if (Convert.ToDouble(e.CellValue1) < Convert.ToDouble(e.CellValue2))
                {
                    e.SortResult = -1;
                }
                else
                {
                    e.SortResult = 0;
                }
            }

            e.Handled = true;
        }

        /// <summary>
        /// Runs once the rows have moved, so the data manager takes the sorted order.
        /// </summary>
        private void dataGridView_Sorted(object sender, EventArgs e)
        {
            MultiSelectedCellData.Reset();
            MultiSelectedRowData.Reset();
            dataGridView.ClearSelection();

            dataManager.SetGroupData(GetCurrentGroupIndex(), dataGridView.Rows);
            SaveBTn.Enabled = true;
            RollBackDataBTN.Enabled = true;
            dataManager.Edited(GetCurrentGroupIndex() , true);
        }

        /// <summary>
        /// Same insertion as AddItemBTN_Click: a blank row below the highest selected row, or at
        /// the end, with its cells cleared across the group's column count.
        /// </summary>
        private void AddRowBTN_Click(object sender, EventArgs e)
        {
            int index = 0;
            if (dataGridView.SelectedRows.Count > 0)
            {
                for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                {
                    if (index < dataGridView.SelectedRows[i].Index)
                    {
                        index = dataGridView.SelectedRows[i].Index;
                    }
                }
                dataGridView.Rows.InsertCopy(index, index + 1);
                for (int i = dataManager.GetGroupColumnCount(GetCurrentGroupIndex()), j = 0; j < i; j++)
                {
                    dataGridView.Rows[index + 1].Cells[j].Value = null;
                }
            }
            else
            {
                index = dataGridView.Rows.Count - 1;

                // A group without rows has no row to copy, so a plain row is added.
                if (index < 0)
                    dataGridView.Rows.Add();
                else
                    dataGridView.Rows.InsertCopy(index, index + 1);
                for (int i = dataManager.GetGroupColumnCount(GetCurrentGroupIndex()), j = 0; j < i; j++)
                {
                    dataGridView.Rows[index + 1].Cells[j].Value = null;
                }
            }

            dataManager.SetGroupData(GetCurrentGroupIndex(), dataGridView.Rows);
            RollBackDataBTN.Enabled = true;
            SaveBTn.Enabled = true;
            dataManager.Edited(GetCurrentGroupIndex() , true);
        }

        /// <summary>
        /// Acts only while Save is enabled, meaning there are unsaved edits. The group's data is
        /// rolled back, the grid is refilled from it, and the row record is left holding the first
        /// row. RollBack is then disabled in either case.
        /// </summary>
        private void RollBackDataBTN_Click(object sender, EventArgs e)
        {
            if (SaveBTn.Enabled == true)
            {
                while (dataGridView.Rows.Count != 0)
                {
                    dataGridView.Rows.Remove(dataGridView.Rows[0]);
                }
                dataManager.RollBackGroupData(GetCurrentGroupIndex());
                dataGridView.Rows.Clear();
                for (int i = 0; i < dataManager.GetGroupRowCount(GetCurrentGroupIndex()); i++)
                {
                    AddRow(dataManager.GetGroupRow(GetCurrentGroupIndex(), i));
                }
                MultiSelectedRowData.Reset();
                // A group loaded without rows has no first row to record.
                if (dataGridView.Rows.Count > 0)
                {
                    MultiSelectedRowData.Add(dataGridView.Rows[0]);
                    MultiSelectedRowData.IndexList.Add(dataGridView.Rows[0].Index);
                }
            }
            RollBackDataBTN.Enabled = false;
        }

        /// <summary>
        /// A successful save turns Save off, which clears the unsaved-changes state that closing
        /// and rollback test. On failure the first group with errors is shown, its error cells are
        /// selected in red and recorded, and Save stays on.
        /// </summary>
        private void SaveBTn_Click(object sender, EventArgs e)
        {
            if (dataManager.Save() == false)
            {
                dataGridView.ClearSelection();
                MultiSelectedCellData.Reset();
                Dictionary<int, List<System.Drawing.Point>> errorCellPoint = dataManager.GetErrorCellPoint();
                List<int> numberList = new List<int>();
                foreach (int Number in errorCellPoint.Keys)
                    numberList.Add(Number);
                // A save that failed while writing the file reports no group; Save stays on.
                if (numberList.Count == 0)
                    return;

                if (GetCurrentGroupIndex() != numberList[0])
                {
                    // Selecting the group rebuilds the grid before the error cells are marked.
                    GroupSelectCombo.SelectedIndex = numberList[0];
                }

                List<System.Drawing.Point> errorPoint = errorCellPoint[numberList[0]];
                for (int nowErrorPoint = 0; nowErrorPoint < errorPoint.Count; nowErrorPoint++)
                {
                    dataGridView[errorPoint[nowErrorPoint].X, errorPoint[nowErrorPoint].Y].Style.SelectionBackColor = Color.Red;
                    dataGridView[errorPoint[nowErrorPoint].X, errorPoint[nowErrorPoint].Y].Selected = true;
                    MultiSelectedCellData.Add(dataGridView[errorPoint[nowErrorPoint].X, errorPoint[nowErrorPoint].Y]);
                }
                dataManager.ClearErrorList();
                return;
            }
            SaveBTn.Enabled = false;
            return;
        }

        /// <summary>
        /// Close raises FormClosing, which asks about unsaved edits.
        /// </summary>
        private void CloseBTN_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Starts editing the double-clicked cell. A double click on a header has index -1 and
        /// skips editing, but every double click still writes the grid back and marks the group
        /// edited.
        /// </summary>
        private void dataGridview_CellDBClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != -1 && e.RowIndex != -1)
            {
                dataGridView.CurrentCell = dataGridView[e.ColumnIndex, e.RowIndex];
                dataGridView.BeginEdit(true);
            }

            dataManager.SetGroupData(GetCurrentGroupIndex(), dataGridView.Rows);

            SaveBTn.Enabled = true;
            RollBackDataBTN.Enabled = true;
            dataManager.Edited(GetCurrentGroupIndex(), true);
        }
        //셀 선택모드
        private void dataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != -1 && e.RowIndex != -1)
            {
                CellSelectionMode();
            }
            else if (e.ColumnIndex == -1 && e.RowIndex != -1)
            {
                RowSelectionMode();
            }
            else if (e.ColumnIndex != -1 && e.RowIndex == -1)
            {
                ColumnSelectionMode();
            }
        }
        //셀 수정 시작
        private void dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Save and RollBack are turned on as soon as editing starts, even if the value is not
            // changed.
            PasteItemBTN.Enabled = false;

            SaveBTn.Enabled = true;
            RollBackDataBTN.Enabled = true;
        }
        //셀 수정 완료(그룹 변경 포함)
        private void dataGridView_CellEditEnd(object sender, DataGridViewCellEventArgs e)
        {
            // A value holding a tab keeps only its text before the first tab, so "a\tb" becomes
            // "a". The grid is then written back and the group marked edited.
            int column = e.ColumnIndex;
            int row = e.RowIndex;

            if (dataGridView[column, row].Value != null)
            {
                string current = dataGridView[column, row].Value.ToString();
                if (current.IndexOf("\t") != -1)
                {
                    string[] bunhal = current.Split("\t".ToCharArray());
                    dataGridView[column, row].Value = bunhal[0];
                }
            }

            dataManager.SetGroupData(GetCurrentGroupIndex(), dataGridView.Rows);

            SaveBTn.Enabled = true;
            RollBackDataBTN.Enabled = true;
            dataManager.Edited(GetCurrentGroupIndex() , true);
        }
        //셀 Click Mode
        private void dataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            // HitTest returns -1 as the column for the row header and -1 as the row for the column
            // header. A plain left click on a cell clears highlights, selection and the cell
            // record. With Ctrl or Shift held, only the clicked cell is taken out of the record;
            // mouse-up adds it back if the grid still selects it. A plain click on a row header
            // leaves only that row selected.
            if (e.Button == MouseButtons.Left)
            {
                int X = dataGridView.HitTest(e.X, e.Y).ColumnIndex, Y = dataGridView.HitTest(e.X, e.Y).RowIndex;

                //셀 선택 모드
                if (X != -1 && Y != -1)
                {
                    if (NowSelectionMode != 0)
                    {
                        CellSelectionMode();
                    }
                    if (isCTRL == false && isSHFT == false)
                    {
                        for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
                            dataGridView.SelectedCells[i].Style.SelectionBackColor = NormalCellStyle_.BackColor;

                        dataGridView.ClearSelection();
                        MultiSelectedCellData.Reset();
                    }
                    else
                    {
                        SwapCellData.Reset();
                        for (int i = 0; i < MultiSelectedCellData.GetCount(); i++)
                        {
                            int subtractX = MultiSelectedCellData.CellList[i].ColumnIndex;
                            int subtractY = MultiSelectedCellData.CellList[i].RowIndex;
                            if (X != subtractX || Y != subtractY)
                            {
                                SwapCellData.Add(MultiSelectedCellData.CellList[i]);
                            }
                        }
                        MultiSelectedCellData = SwapCellData;
                        SwapCellData.Reset();
                        CheckMinCellIndex();
                    }
                }
                //Row 선택 모드
                else if (X == -1 && Y != -1)
                {
                    if (NowSelectionMode != 1)
                    {
                        RowSelectionMode();
                    }

                    if (isCTRL == false && isSHFT == false)
                    {
                        MultiSelectedRowData.Reset();
                        dataGridView.ClearSelection();
                        dataGridView.Rows[Y].Selected = true;
                    }
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // The right-click position decides the mode and which context menu the grid shows:
                // headers and the corner give mode 2 with no menu, the row header column gives row
                // mode with the row menu, and a data cell gives cell mode with the cell menu.
                int X = dataGridView.HitTest(e.X, e.Y).ColumnIndex, Y = dataGridView.HitTest(e.X, e.Y).RowIndex;

                if ((X == -1 && Y == -1) || (X != -1 && Y == -1))
                {
                    NowSelectionMode = 2;
                }
                else if (X == -1 && Y != -1)
                {
                    if (NowSelectionMode != 1)
                    {
                        RowSelectionMode();
                    }
                }
                else
                {
                    if (NowSelectionMode != 0)
                    {
                        CellSelectionMode();
                    }
                }
                bool isAlreadySelected = false;

                // Checks whether the clicked row is already among the grid's selected rows, so a
                // right click inside a row selection keeps it.
                for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                {
                    if (dataGridView.SelectedRows[i].Index == Y)
                    {
                        isAlreadySelected = true;
                        break;
                    }
                }

                switch (NowSelectionMode)
                {
                    case 0:
                        bool isExist = false;
                        for (int i = 0; i < MultiSelectedCellData.GetCount(); i++)
                        {
                            int subtractX = MultiSelectedCellData.CellList[i].ColumnIndex;
                            int subtractY = MultiSelectedCellData.CellList[i].RowIndex;
                            if (X == subtractX && Y == subtractY)
                            {
                                isExist = true;
                                break;
                            }
                        }
                        // A right click on a cell outside the record replaces the selection and
                        // the record with that one cell.
                        if (!isExist)
                        {
                            dataGridView.ClearSelection();
                            MultiSelectedCellData.Reset();
                            MultiSelectedCellData.Add(dataGridView.Rows[Y].Cells[X]);
                            CheckMinCellIndex();
                        }
                        dataGridView.ContextMenuStrip = CellContextMenu;
                        dataGridView.Rows[Y].Cells[X].Selected = true;
                        break;
                    case 1:
                        if (!isAlreadySelected)
                        {
                            MultiSelectedRowData.Reset();
                            dataGridView.ClearSelection();
                        }
                        dataGridView.Rows[Y].Selected = true;

                        // Selected rows are compared by reference with the recorded rows, and only
                        // new ones are added.
                        foreach (DataGridViewRow row in dataGridView.SelectedRows)
                        {
                            isAlreadySelected = false;
                            if (MultiSelectedRowData.IndexList.Count > 0)
                            {
                                for (int i = 0; i < MultiSelectedRowData.indexListCount; i++)
                                {
                                    if (MultiSelectedRowData.selectedRowList[i] == row)
                                    {
                                        isAlreadySelected = true;
                                        break;
                                    }
                                }
                            }
                            if (!isAlreadySelected)
                            {
                                MultiSelectedRowData.Add(row);
                                MultiSelectedRowData.IndexList.Add(row.Index);
                                MultiSelectedRowData.indexListCount = MultiSelectedRowData.selectedRowList.Count;
                            }
                        }
                        MultiSelectedRowData.Sort();
                        dataGridView.ContextMenuStrip = RowContextMenu;
                        break;

                    case 2:
                        
                        dataGridView.ContextMenuStrip = null;
                        break;
                }
            }
        }
        //셀 Click 취소(선택 해제)
        private void dataGridView_MouseUp(object sender, MouseEventArgs e)
        {
            // Any mouse release turns Copy on. In cell mode, a left release highlights each
            // selected cell, adds cells not yet recorded (compared by reference), and recomputes
            // the rectangle. In row mode, it adds the selected rows not yet recorded and sorts the
            // record.
            CopyItemBTN.Enabled = true;
            bool isAlreadySelected = false;

            //단일 셀
            if (e.Button == MouseButtons.Left)
            {
                switch (NowSelectionMode)
                {
                    case 0:
                        foreach (DataGridViewCell cell in dataGridView.SelectedCells)
                        {
                            isAlreadySelected = false;

                            cell.Style.SelectionBackColor = SelectionCellBackground_;

                            for (int i = 0; i < MultiSelectedCellData.CellList.Count; i++)
                            {
                                if (MultiSelectedCellData.CellList[i] == cell)
                                {
                                    isAlreadySelected = true;
                                    break;
                                }
                            }
                            if (!isAlreadySelected)
                            {
                                MultiSelectedCellData.CellList.Add(cell);
                            }
                            CheckMinCellIndex();
                        }
                        break;

                    case 1:
                        foreach (DataGridViewRow row in dataGridView.SelectedRows)
                        {
                            isAlreadySelected = false;
                            if (MultiSelectedRowData.IndexList.Count > 0)
                            {
                                for (int i = 0; i < MultiSelectedRowData.indexListCount; i++)
                                {
                                    if (MultiSelectedRowData.selectedRowList[i] == row)
                                    {
                                        isAlreadySelected = true;
                                        break;
                                    }
                                }
                            }
                            if (!isAlreadySelected)
                            {
                                MultiSelectedRowData.Add(row);
                                MultiSelectedRowData.IndexList.Add(row.Index);
                                MultiSelectedRowData.indexListCount = MultiSelectedRowData.selectedRowList.Count;
                            }
                        }
                        MultiSelectedRowData.Sort();
                        break;

                }
            }
        }

        //Short Cut
        private void dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+C and Ctrl+V work like the Copy and Paste buttons in cell and row mode and do
            // nothing in mode 2. Modifiers must be exactly Ctrl, so Ctrl+Shift sets neither flag.
            // Any exception from the copy or paste shows a wrong-input message.
            try
            {
                if (e.Modifiers == Keys.Control)
                {
                    isCTRL = true;
                    switch (e.KeyCode)
                    {
                        case Keys.C:
                            switch (NowSelectionMode)
                            {
                                case 0: CopyCellEvent();
                                    break;
                                case 1: CopyRowEvent();
                                    break;
                            }
                            break;
                        case Keys.V:
                            switch (NowSelectionMode)
                            {
                                case 0: PasteCellEvent();
                                    break;
                                case 1: PasteRowEvent();
                                    break;
                            }
                            break;
                    }
                }
                if (e.Modifiers == Keys.Shift)
                {
                    isSHFT = true;
                }
            }
            catch (Exception)
            {
                MessageBox.Show(global.LangManager.GetLanguageString((int)MSG_LANG.WRONGINPUT));
                return;
            }
        }

        /// <summary>
        /// A flag is cleared only on the KeyUp of its own key.
        /// </summary>
        private void dataGridView_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.ControlKey)
                {
                    isCTRL = false;
                }
                if (e.KeyCode == Keys.ShiftKey)
                {
                    isSHFT = false;
                }
            }
            catch (Exception)
            {
                MessageBox.Show(global.LangManager.GetLanguageString((int)MSG_LANG.WRONGINPUT));
                return;
            }
        }

        /// <summary>
        /// Draws 1-based row numbers zero-padded to the digit count of RowCount: with 120 rows, row
        /// 7 shows "007". The row header widens to fit the text plus 20 pixels but never narrows.
        /// The text is drawn 15 pixels from the row's left edge and centred vertically.
        /// </summary>
        private void dataGridView_DrawRowNumber(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            var digit = dataGridView.RowCount.ToString().Length;
            var rowWidthString = new StringBuilder(digit);

            rowWidthString.Append(e.RowIndex + 1);
            while (rowWidthString.Length < digit)
            {
                rowWidthString.Insert(0, "0");
            }

            SizeF size = e.Graphics.MeasureString(rowWidthString.ToString(), Font);

            if (dataGridView.RowHeadersWidth < (int)(size.Width + 20))
            {
                dataGridView.RowHeadersWidth = (int)(size.Width + 20);
            }

            e.Graphics.DrawString(rowWidthString.ToString(), Font, SystemBrushes.ControlText, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + ((e.RowBounds.Height - size.Height) / 2.0f));
        }

        /// <summary>
        /// Opens a new non-modal viewer with the current group's image, placed against the main
        /// window's right edge at the same top.
        /// </summary>
        private void ImageViewerBTN_Click(object sender, EventArgs e)
        {
            ImageViewer imageViewer = new ImageViewer();
            imageViewer.DisplayViewer(dataManager.GetGroupImage(GetCurrentGroupIndex()));
            Point newPosition = new Point(this.Location.X + this.Width, this.Location.Y);
            imageViewer.Location = newPosition;
            imageViewer.Show();
        }
    }
}
