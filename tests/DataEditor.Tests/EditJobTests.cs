/*
 * Exercises cell and row editing in the running editor by sending mouse and key events to the grid
 * through reflection, then pressing Save and comparing the file. Edit writes the fixed rows file,
 * runs the steps inside Ui.Open, and returns the data lines that follow the group and header
 * lines. Spot, Mouse, Drag and Click turn a column and row into a point on screen, where column -1
 * means the row header. Key sends a Ctrl chord and Menu clicks a context-menu item by name.
 * Messages shown during the steps are read from Ui.Shown, which is cleared at each run.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DataEditor.Tests
{
    /// <summary>Cell and row editing, driven by the grid's mouse and key events, read back from the saved file.</summary>
    public class EditJobTests
    {
        /// <summary>
        /// One group with three columns and four rows; row 0 has a decimal price, so numeric edits
        /// show up. Each Edit call writes a fresh copy of these lines.
        /// </summary>
        static readonly string[] rows = { "[A]", "!ID\tNAME\tPRICE", "1\ta\t12.5", "2\tb\t20", "3\tc\t30", "4\td\t40" };

        /// <summary>Opens the rows, runs the steps, presses Save and returns the saved data rows.</summary>
        static string[] Edit(System.Action<MainForm, DataGridView> steps)
        {
            string path = Ui.Data("rows.txt", rows);
            Ui.Open(path, editor =>
            {
                steps(editor, editor.Grid());
                editor.Press("SaveBTn");
            });
            // Skip(2) drops the [A] and '!' lines, leaving only the data rows in their saved
            // order.
            return Ui.Lines(path).Skip(2).ToArray();
        }

        static Point Spot(DataGridView grid, int column, int row)
        {
            // For column -1, column 0's rectangle is used only for its Y. The X is set to the
            // middle of the row header instead, so with RowHeadersWidth 40 the point lands at X
            // 20.
            Rectangle cell = grid.GetCellDisplayRectangle(column < 0 ? 0 : column, row, false);
            return new Point(column < 0 ? grid.RowHeadersWidth / 2 : cell.X + cell.Width / 2, cell.Y + cell.Height / 2);
        }

        static void Mouse(DataGridView grid, string method, int column, int row, MouseButtons button)
        {
            Point spot = Spot(grid, column, row);
            Ui.Call(grid, method, new MouseEventArgs(button, 1, spot.X, spot.Y, 0));
        }

        /// <summary>
        /// Presses on one cell (column -1: its row header) and lets go on another. Mono's grid
        /// reads Shift from the keyboard itself, so the cells or rows between are selected as a
        /// shift-click selects them before the button comes up.
        /// </summary>
        static void Drag(DataGridView grid, int column, int row, int toColumn, int toRow, MouseButtons button = MouseButtons.Left)
        {
            Mouse(grid, "OnMouseDown", column, row, button);
            // Marks every cell of the inclusive rectangle, or every whole row when column is -1.
            // For example, Drag(1,1,2,2) selects (1,1), (2,1), (1,2) and (2,2).
            for (int r = System.Math.Min(row, toRow); r <= System.Math.Max(row, toRow); r++)
            {
                if (column < 0)
                    grid.Rows[r].Selected = true;
                else
                    for (int c = System.Math.Min(column, toColumn); c <= System.Math.Max(column, toColumn); c++)
                        grid[c, r].Selected = true;
            }
            // Mouse-up is sent only after the selection is complete.
            Mouse(grid, "OnMouseUp", toColumn, toRow, button);
        }

        static void Click(DataGridView grid, int column, int row, MouseButtons button = MouseButtons.Left)
        {
            Drag(grid, column, row, column, row, button);
        }

        static void Key(DataGridView grid, Keys key)
        {
            // Keys.Control | key puts the modifier into KeyData, so the grid sees for example
            // Ctrl+V. The ControlKey key-up then releases Ctrl.
            Ui.Call(grid, "OnKeyDown", new KeyEventArgs(Keys.Control | key));
            Ui.Call(grid, "OnKeyUp", new KeyEventArgs(Keys.ControlKey));
        }

        static void Menu(DataGridView grid, string item)
        {
            // Items[item] looks the item up by its Name; an unknown name gives null, and the click
            // then throws.
            grid.ContextMenuStrip.Items[item].PerformClick();
        }

        [Fact]
        public void TypedValueIsSavedAndTextAfterATabIsCut()
        {
            string[] saved = Edit((editor, grid) =>
            {
                grid.Type(1, 0, "axe");
                // Text after a tab is dropped, because the tab is the file's column separator:
                // "bow\tcut" is saved as "bow".
                grid.Type(1, 1, "bow\tcut");
            });
            Assert.Equal(new[] { "1\taxe\t12.5", "2\tbow\t20" }, saved.Take(2));
        }

        [Fact]
        public void SelectedRowsMoveUpThenDown()
        {
            string[] up = null;
            string[] saved = Edit((editor, grid) =>
            {
                // Selects rows 1 and 2 (IDs 2 and 3) by their row headers. Moving them up gives 2,
                // 3, 1, 4, and moving them down restores the file order.
                Drag(grid, -1, 1, -1, 2);
                editor.Press("MoveUpSelectRowBTN");
                up = grid.Column(0);
                editor.Press("MoveDownSelectRowBTN");
            });
            Assert.Equal(new[] { "2", "3", "1", "4" }, up);
            Assert.Equal(rows.Skip(2), saved);
        }

        [Fact]
        public void DeleteRemovesTheSelectedRows()
        {
            string[] saved = Edit((editor, grid) =>
            {
                // With rows 1 and 2 selected, Delete leaves only IDs 1 and 4.
                Drag(grid, -1, 1, -1, 2);
                editor.Press("DeleteItemBTN");
            });
            Assert.Equal(new[] { "1\ta\t12.5", "4\td\t40" }, saved);
        }
        [Fact]
        public void CopiedRowOverwritesTheOneSelectedRow()
        {
            string[] saved = Edit((editor, grid) =>
            {
                // Copies row 0 through the right-click menu, then selects row 2 and presses
                // Ctrl+V, so row 2 (ID 3) is overwritten with row 0's values.
                Click(grid, -1, 0, MouseButtons.Right);
                Menu(grid, "CopyStripMenuItem_Row");
                Click(grid, -1, 2);
                Key(grid, Keys.V);
            });
            Assert.Equal(new[] { "1\ta\t12.5", "2\tb\t20", "1\ta\t12.5", "4\td\t40" }, saved);

            string[] prices = null;
            saved = Edit((editor, grid) =>
            {
                Drag(grid, -1, 0, -1, 1);
                // Copies rows 0 and 1, then rewrites the clipboard with CRLF line ends and a
                // trailing CRLF. Pasting onto row 1 overwrites rows 1 and 2 with the two copies
                // and adds no empty row, giving 1, 1, 2, 4.
                Key(grid, Keys.C);
                // Another program ends every copied row with "\r\n".
                Clipboard.SetText(Clipboard.GetText().Replace("\n", "\r\n") + "\r\n");
                Click(grid, -1, 1);
                Key(grid, Keys.V);
                prices = grid.Column(2);
            });
            Assert.Equal(new[] { "12.5", "12.5", "20", "40" }, prices);
            Assert.Equal(new[] { "1\ta\t12.5", "1\ta\t12.5", "2\tb\t20", "4\td\t40" }, saved);
        }

        [Fact]
        public void RowPasteWithoutCopyOrOntoTwoRowsIsRefused()
        {
            string[] shown = null;
            string[] saved = Edit((editor, grid) =>
            {
                // Ctrl+V with nothing copied gives the first message. After row 0 is copied,
                // pasting onto two selected rows gives the second. Neither changes the file.
                Click(grid, -1, 0);
                Key(grid, Keys.V);
                Key(grid, Keys.C);
                Drag(grid, -1, 1, -1, 2);
                Key(grid, Keys.V);
                shown = Ui.Shown.ToArray();
            });
            Assert.Equal(new[] { "Nothing has been copied.", "Select only one row to paste over." }, shown);
            Assert.Equal(rows.Skip(2), saved);
        }

        [Fact]
        public void AddRowDuplicatesTheSelectedRowOrInsertsTheCopiedRows()
        {
            string[] saved = Edit((editor, grid) =>
            {
                // With the clipboard empty, Add Row inserts a duplicate of the selected row
                // directly below it.
                Clipboard.Clear();
                Click(grid, -1, 0);
                editor.Press("AddRowBTN");
            });
            Assert.Equal(new[] { "1\ta\t12.5", "1\ta\t12.5", "2\tb\t20" }, saved.Take(3));

            saved = Edit((editor, grid) =>
            {
                // With rows 0 and 1 copied, the paste-add menu item on row 3 appends both copies
                // after it.
                Drag(grid, -1, 0, -1, 1);
                Key(grid, Keys.C);
                Click(grid, -1, 3, MouseButtons.Right);
                Menu(grid, "PasteAddToolStripMenuItem");
            });
            Assert.Equal(new[] { "1\ta\t12.5", "2\tb\t20", "3\tc\t30", "4\td\t40", "1\ta\t12.5", "2\tb\t20" }, saved);

            // Rows copied from another program end in a newline.
            string[] prices = null;
            saved = Edit((editor, grid) =>
            {
                // The leading tab gives an empty first field that the added row does not keep, so
                // the new row below row 0 reads 5, e, 50.
                Clipboard.SetText("\t5\te\t50\r\n");
                Click(grid, -1, 0);
                editor.Press("AddRowBTN");
                prices = grid.Column(2);
            });
            Assert.Equal(new[] { "12.5", "50", "20", "30", "40" }, prices);
            Assert.Equal(new[] { "1\ta\t12.5", "5\te\t50", "2\tb\t20" }, saved.Take(3));
        }

        [Fact]
        public void AddRowWithNoRowSelectedSays36()
        {
            string[] shown = null;
            Edit((editor, grid) =>
            {
                // A click on a cell selects a cell, not a row, so Add Row is refused with a
                // message.
                Click(grid, 1, 1);
                editor.Press("AddRowBTN");
                shown = Ui.Shown.ToArray();
            });
            Assert.Equal(new[] { "Select a row first." }, shown);
        }

        [Fact]
        public void OneCopiedValueFillsEverySelectedCell()
        {
            string[] saved = Edit((editor, grid) =>
            {
                // One copied name pasted over the 2x2 selection of rows 1 and 2, columns 1 and 2,
                // fills all four cells with "a"; the IDs are untouched.
                Click(grid, 1, 0);
                Key(grid, Keys.C);
                Drag(grid, 1, 1, 2, 2);
                Key(grid, Keys.V);
            });
            Assert.Equal(new[] { "1\ta\t12.5", "2\ta\ta", "3\ta\ta", "4\td\t40" }, saved);
        }

        [Fact]
        public void CopiedBlockLandsAtTheSelectedTopLeftCell()
        {
            string[] saved = Edit((editor, grid) =>
            {
                // Copies the 2x2 block of names and prices from rows 0 and 1. Pasting with only
                // cell (1,2) selected writes the block into rows 2 and 3 from that cell.
                Drag(grid, 1, 0, 2, 1);
                Key(grid, Keys.C);
                Click(grid, 1, 2);
                Key(grid, Keys.V);
            });
            Assert.Equal(new[] { "1\ta\t12.5", "2\tb\t20", "3\ta\t12.5", "4\tb\t20" }, saved);
        }

        [Fact]
        public void RaggedCellCopySays23()
        {
            string[] shown = null;
            Edit((editor, grid) =>
            {
                // Cells (1,0) and (1,1) plus (2,1) form an L shape, so copying them gives the
                // not-a-rectangle message.
                Drag(grid, 1, 0, 1, 1);
                // A Ctrl-click keeps the selection and adds the cell; the handlers see Ctrl through
                // the grid's key events.
                DataGridViewCell[] kept = grid.SelectedCells.Cast<DataGridViewCell>().ToArray();
                // Ctrl goes down with no key-up, so it stays held through the click. The
                // mouse-down can clear the earlier selection, so the kept cells are selected again
                // before mouse-up.
                Ui.Call(grid, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.ControlKey));
                Mouse(grid, "OnMouseDown", 2, 1, MouseButtons.Left);
                foreach (DataGridViewCell cell in kept)
                    cell.Selected = true;
                Mouse(grid, "OnMouseUp", 2, 1, MouseButtons.Left);
                Key(grid, Keys.C);
                shown = Ui.Shown.ToArray();
            });
            Assert.Equal(new[] { "The selected cells are not a rectangle, so they cannot be pasted as a block." }, shown);
        }

        /// <summary>Selects the price cells of rows 0 and 1 and answers Edit All with the two boxes.</summary>
        static string[] EditAll(string replace, string amount, out string[] shown)
        {
            string[] seen = null;
            string[] saved = Edit((editor, grid) =>
            {
                // Selects the prices of rows 0 and 1 and right-clicks inside the selection, so the
                // menu acts on both cells.
                Drag(grid, 2, 0, 2, 1);
                Click(grid, 2, 1, MouseButtons.Right);
                // Queued before the menu click, so the Edit All dialog gets this answer. The first
                // text box is the value to replace with and the second is the amount to add.
                Ui.Answer(form =>
                {
                    TextBox[] boxes = form.Controls.OfType<TextBox>().ToArray();
                    boxes[0].Text = replace;
                    boxes[1].Text = amount;
                    return DialogResult.OK;
                });
                Menu(grid, "EditAllStripMenuItem_Cell");
                seen = Ui.Shown.ToArray();
            });
            shown = seen;
            return saved.Take(2).ToArray();
        }

        [Fact]
        public void EditAllReplacesOrAddsAndRefusesBadInput()
        {
            string[] shown;
            // Replace alone sets both prices to 9. Amount alone adds 3 (12.5 becomes 15.5, 20
            // becomes 23). Filling both boxes, or giving a non-number amount, is refused and the
            // prices stay as they were.
            Assert.Equal(new[] { "1\ta\t9", "2\tb\t9" }, EditAll("9", "", out shown));
            Assert.Equal(new[] { "1\ta\t15.5", "2\tb\t23" }, EditAll("", "3", out shown));
            Assert.Equal(new[] { "1\ta\t12.5", "2\tb\t20" }, EditAll("9", "3", out shown));
            Assert.Equal("Fill in only one of the two boxes.", shown.Last());
            EditAll("", "x", out shown);
            Assert.Equal("The amount to add must be a number.", shown.Last());
        }
    }
}
