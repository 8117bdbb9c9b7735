/*
 * Drives the whole program through Ui for each file-level job: opening, switching groups, saving,
 * closing with and without a save, rolling back, sorting by the first column, and opening a
 * group's picture. Each test writes its own data file and runs steps on the shown editor. It then
 * checks control state captured in the steps, or the lines written back to disk. Ui.Shown records
 * what the user was told, and Ui.Answer decides how each confirmation closes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DataEditor.Tests
{
    /// <summary>Open, switch group, save, close, roll back, sort and image, each as a user does it.</summary>
    public class FileJobTests
    {
        /// <summary>
        /// Opens with a comment line and includes a Korean name, which must read and save unchanged
        /// in code page 949. The two groups have different column counts.
        /// </summary>
        static readonly string[] items =
        {
            "* weapons and armour",
            "[WEAPON]",
            "!ID\tNAME\tPRICE",
            "1\t검\t100",
            "2\tAxe\t150",
            "[ARMOR]",
            "!ID\tNAME",
            "10\tHelm",
            "11\tShield",
        };

        [Fact]
        public void OpenListsTheGroupsAndShowsTheFirst()
        {
            string[] groups = null, headers = null, names = null;
            Ui.Open(Ui.Data("items.txt", items), editor =>
            {
                groups = editor.Find<ComboBox>("GroupSelectCombo").Items.Cast<string>().ToArray();
                headers = editor.Grid().Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray();
                names = editor.Grid().Column(1);
            });
            Assert.Equal(new[] { "WEAPON", "ARMOR" }, groups);
            Assert.Equal(new[] { "ID", "NAME", "PRICE" }, headers);
            Assert.Equal(new[] { "검", "Axe" }, names);
        }

        [Fact]
        public void OpenWithoutGroupsShowsTheRowsWithTheComboOff()
        {
            bool combo = true;
            string[] ids = null;
            // With no [group] line, the rows are still shown but the group combo is disabled.
            Ui.Open(Ui.Data("plain.txt", "-- plain table", "!ID\tNAME", "1\ta", "2\tb"), editor =>
            {
                combo = editor.Find<ComboBox>("GroupSelectCombo").Enabled;
                ids = editor.Grid().Column(0);
            });
            Assert.False(combo);
            Assert.Equal(new[] { "1", "2" }, ids);
        }

        [Fact]
        public void SwitchingGroupShowsItsColumnsAndRows()
        {
            int columns = 0;
            string[] names = null;
            Ui.Open(Ui.Data("items.txt", items), editor =>
            {
                // Selecting ARMOR rebuilds the grid with its two columns and its two names.
                editor.Find<ComboBox>("GroupSelectCombo").SelectedIndex = 1;
                columns = editor.Grid().Columns.Count;
                names = editor.Grid().Column(1);
            });
            Assert.Equal(2, columns);
            Assert.Equal(new[] { "Helm", "Shield" }, names);
        }

        [Fact]
        public void SaveWritesTheEditAndKeepsEveryOtherLine()
        {
            string path = Ui.Data("items.txt", items);
            Ui.Open(path, editor =>
            {
                editor.Grid().Type(2, 1, "175");
                editor.Press("SaveBTn");
            });
            string[] expected = (string[])items.Clone();
            expected[4] = "2\tAxe\t175";
            Assert.Equal(expected, Ui.Lines(path));
        }

        [Fact]
        public void SaveWithAnEmptyCellWritesNothingAndMarksTheCells()
        {
            // Adds row 12 to ARMOR with an empty NAME. The save must refuse and leave the file
            // unchanged. It must also switch the combo to ARMOR (index 1) and select the empty
            // cell at column 1, row 2.
            string[] lines = items.Concat(new[] { "12\t" }).ToArray();
            string path = Ui.Data("items.txt", lines);
            int group = -1;
            bool selected = false;
            string[] shown = null;
            Ui.Open(path, editor =>
            {
                editor.Grid().Type(2, 1, "175");
                editor.Press("SaveBTn");
                shown = Ui.Shown.ToArray();
                group = editor.Find<ComboBox>("GroupSelectCombo").SelectedIndex;
                selected = editor.Grid()[1, 2].Selected;
            });
            Assert.Equal(lines, Ui.Lines(path));
            Assert.Equal(new[] { "Empty cells cannot be saved. Fill in the marked cells." }, shown);
            Assert.Equal(1, group);
            Assert.True(selected);
        }

        [Fact]
        public void SaveThatCannotReplaceTheFileSaysWhyAndStaysOn()
        {
            string path = Ui.Data("items.txt", items);
            bool save = false;
            string[] shown = null;
            Ui.Open(path, editor =>
            {
                editor.Grid().Type(2, 1, "175");
                // Holding the file with FileShare.None makes this save fail. The message names the
                // path and Save stays enabled. The second press, made after the lock is released,
                // writes the edit.
                using (File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    editor.Press("SaveBTn");
                shown = Ui.Shown.ToArray();
                save = editor.Find<Button>("SaveBTn").Enabled;
                editor.Press("SaveBTn");
            });
            Assert.Contains(path, Assert.Single(shown));
            Assert.True(save);
            Assert.Equal("2\tAxe\t175", Ui.Lines(path)[4]);
        }

        [Fact]
        public void CloseWithEditsSavesOnOkAndNotOnCancel()
        {
            string saved = Ui.Data("items.txt", items);
            Ui.Open(saved, editor =>
            {
                editor.Grid().Type(2, 1, "175");
                // OK answers the unsaved-changes question, so closing saves first. The second run
                // queues nothing, Ui answers Cancel, and the window closes without writing.
                Ui.Answer(DialogResult.OK);
                editor.Press("CloseBTN");
            });
            Assert.Equal("There are unsaved changes. Save them before closing?", Ui.Shown.Single());
            Assert.Equal("2\tAxe\t175", Ui.Lines(saved)[4]);

            string kept = Ui.Data("items.txt", items);
            bool closed = false;
            Ui.Open(kept, editor =>
            {
                editor.Grid().Type(2, 1, "175");
                editor.Press("CloseBTN");
                closed = !editor.Visible;
            });
            Assert.True(closed);
            Assert.Equal(items, Ui.Lines(kept));
        }

        [Fact]
        public void CloseWhoseSaveFailsKeepsTheWindow()
        {
            bool open = false;
            string[] shown = null;
            // The empty cell makes the save inside close fail, so the window stays open and the
            // last message is the empty-cell one.
            Ui.Open(Ui.Data("items.txt", items.Concat(new[] { "12\t" }).ToArray()), editor =>
            {
                editor.Grid().Type(2, 1, "175");
                Ui.Answer(DialogResult.OK);
                editor.Press("CloseBTN");
                shown = Ui.Shown.ToArray();
                open = editor.Visible;
            });
            Assert.True(open);
            Assert.Equal("Empty cells cannot be saved. Fill in the marked cells.", shown.Last());
        }

        [Fact]
        public void RollBackShowsTheRowsAsLoaded()
        {
            string[] prices = null;
            // The second row was loaded with fewer cells than the header has columns.
            Ui.Open(Ui.Data("items.txt", "[A]", "!ID\tNAME\tPRICE", "1\ta\t100", "2\tb"), editor =>
            {
                editor.Grid().Type(2, 0, "1");
                editor.Grid().Type(2, 1, "2");
                editor.Press("RollBackDataBTN");
                prices = editor.Grid().Column(2);
            });
            Assert.Equal(new[] { "100", "" }, prices);
        }

        static void ClickHeader(DataGridView grid)
        {
            // Column 0 with row -1 is a left click on the ID column header.
            Ui.Call(grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(0, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
        }

        [Fact]
        public void HeaderSortThenSaveWritesTheSortedOrder()
        {
            // The IDs 10, 9, 100 and 2 would sort as text to 10, 100, 2, 9. The saved order 2, 9,
            // 10, 100 shows a numeric sort.
            string path = Ui.Data("ids.txt", "[A]", "!ID\tNAME", "10\ta", "9\tb", "100\tc", "2\td");
            Ui.Open(path, editor =>
            {
                ClickHeader(editor.Grid());
                editor.Press("SaveBTn");
            });
            Assert.Equal(new[] { "[A]", "!ID\tNAME", "2\td", "9\tb", "10\ta", "100\tc" }, Ui.Lines(path));
        }

        [Fact]
        public void WithTheSortFlagOffColumnZeroDoesNotSort()
        {
            DataGridViewColumnSortMode mode = DataGridViewColumnSortMode.Automatic;
            string[] ids = null;
            Ui.Open(Ui.Data("ids.txt", "[A]", "!ID\tNAME", "10\ta", "9\tb"), editor =>
            {
                mode = editor.Grid().Columns[0].SortMode;
                ClickHeader(editor.Grid());
                ids = editor.Grid().Column(0);
            }, sort: false);
            Assert.Equal(DataGridViewColumnSortMode.NotSortable, mode);
            Assert.Equal(new[] { "10", "9" }, ids);
        }

        [Fact]
        public void SortCompareTakesNumbersAsNumbersElseShorterTextFirst()
        {
            Ui.Open(Ui.Data("ids.txt", "[A]", "!ID\tNAME", "1\ta"), editor =>
            {
                DataGridViewColumn column = editor.Grid().Columns[0];
                // Calls the form's private SortCompare handler with rows 0 and 1 and returns its
                // result; every call must mark the event handled.
                System.Func<object, object, int> compare = (a, b) =>
                {
                    var args = new DataGridViewSortCompareEventArgs(column, a, b, 0, 1);
                    Ui.Call(editor, "dataGridView_SortCompare", editor.Grid(), args);
                    Assert.True(args.Handled);
                    return args.SortResult;
                };
                // Numbers compare by value: 100 is after 9, 2.5 before 10, and 7 equals 7.0. Text
                // compares by length first, so zz (2 characters) comes before abc (3). Equal
                // lengths compare by character, so b comes after a.
                Assert.Equal(1, compare("100", "9"));
                Assert.Equal(-1, compare("2.5", "10"));
                Assert.Equal(0, compare("7", "7.0"));
                Assert.Equal(-1, compare("zz", "abc"));
                Assert.Equal(1, compare("b", "a"));
            });
        }

        [Fact]
        public void ImageButtonOpensTheGroupsBitmapAtItsSize()
        {
            string path = Ui.Data("items.txt", items);
            // A 240x180 bitmap is named after the first group and placed next to the data file.
            // ARMOR has no bitmap, so the button is disabled after switching to it.
            using (var bitmap = new Bitmap(240, 180))
                bitmap.Save(Path.Combine(Path.GetDirectoryName(path), "WEAPON.bmp"), ImageFormat.Bmp);
            bool weapon = false, armor = true;
            Size size = Size.Empty;
            string title = null;
            Ui.Open(path, editor =>
            {
                weapon = editor.Find<Button>("ImageViewerBTN").Enabled;
                editor.Press("ImageViewerBTN");
                // The viewer sizes its client area to the bitmap and takes the file name as its
                // title.
                ImageViewer viewer = Application.OpenForms.OfType<ImageViewer>().Single();
                size = viewer.ClientSize;
                title = viewer.Text;
                editor.Find<ComboBox>("GroupSelectCombo").SelectedIndex = 1;
                armor = editor.Find<Button>("ImageViewerBTN").Enabled;
            });
            Assert.True(weapon);
            Assert.False(armor);
            Assert.Equal(new Size(240, 180), size);
            Assert.Equal("WEAPON.bmp", title);
        }
    }
}
